/*
 * Shows the model's User list in a DevExpress grid and adds badge printing to the list toolbar.
 * The constructor builds the designer controls, hands the grid, view, editor type and item type to
 * the base list class, then reads the current licence and removes the columns of features it does
 * not grant. The print handler turns each user that has a badge into a filled badge copy and
 * previews them. The refresh handler reloads five related lists before running the base refresh.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.Data;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// List view of users.
	/// </summary>
    public class ViewControl_User : BaseControl_ItemsList
	{
		protected DevExpress.XtraGrid.GridControl gridControl;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnUserNumber;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnLastName;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnFirstName;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnMiddleName;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartmentName;
	    protected DevExpress.XtraGrid.Columns.GridColumn gridColumnPostName;
	    protected DevExpress.XtraGrid.Columns.GridColumn gridColumnAccessRightName;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnKeyAssign;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnWorkScheduleName;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnWorkTimeDoorGroupName;
		protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnWID;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnLanviToStatus;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnCompany;
		protected DevExpress.XtraGrid.Columns.GridColumn gridColumnUserID;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColumnAccessTimeLimited_Till;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColumnPhotoSet;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.IContainer components = null;

		public ViewControl_User()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must come after InitializeComponent, because gridControl is only created there and
			// is passed in as the grid this view binds the User list to.
			myView = new View_BaseControl_ItemsList((Model)WSContext.wsModel,
                                                    WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.User)),
                                                    this.gridControl);
			gridItemView = gridView;
			gridItems = gridControl;
            myEditorType = typeof(Editor_User);
			itemsType = typeof(Pribeza.Quest2.CommonLibrary.Classes.User);

			// may be editor cannot change list
			// look if new editor is instanced
			BaseEditor edInst = (BaseEditor)Activator.CreateInstance(myEditorType);
			canChangeList = edInst.CanChangeList;

			SetViewParam();

		    // licence stays null when LSforWS is null; every check below treats a null licence as
		    // granting nothing, so all optional columns are then removed.
		    LicenceDescrition licence = null;
		    if (WSContext.LSforWS != null) WSContext.LSforWS.GetCurrentLicence(out licence);

            // The four integration columns share one licence test and are removed together.
            if (licence == null || !licence.IsIntegration_LanviTo_Accessible())
		    {
		        // Each column is removed through its own View, which is gridView, so it leaves the
		        // view's column collection rather than only being hidden.
		        gridColumnLanviToStatus.View.Columns.Remove(gridColumnLanviToStatus);
                gridColumnWID.View.Columns.Remove(gridColumnWID);
                gridColumnCompany.View.Columns.Remove(gridColumnCompany);
                gridColumnUserID.View.Columns.Remove(gridColumnUserID);
            }

		    if (licence == null || !licence.IsPhotoVerificationAccessible)
		    {
		        gridColumnPhotoSet.View.Columns.Remove(gridColumnPhotoSet);
		    }

            if (licence == null || !licence.IsTimeControlAccessible())
		    {
                gridColumnWorkScheduleName.View.Columns.Remove(gridColumnWorkScheduleName);
                gridColumnWorkTimeDoorGroupName.View.Columns.Remove(gridColumnWorkTimeDoorGroupName);
		    }

            if (licence == null || !licence.IsTimeLimitedCardAccessible)
            {
                gridColumnAccessTimeLimited_Till.View.Columns.Remove(gridColumnAccessTimeLimited_Till);
            }
    	}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_User));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnUserNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnLastName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMiddleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDepartmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPostName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAccessTimeLimited_Till = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAccessRightName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnWorkScheduleName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnWorkTimeDoorGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKeyAssign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPhotoSet = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnUserID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnWID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnLanviToStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.gridControl);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex(this.gridControl, 0);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Name = "tabPagePreview";
            // 
            // tabControlItemList
            // 
            this.tabControlItemList.Name = "tabControlItemList";
            // 
            // toolBar
            // 
            this.toolBar.Name = "toolBar";
            // 
            // questPrintPreviewControl
            // 
            this.questPrintPreviewControl.Name = "questPrintPreviewControl";
            // 
            // gridControl
            // 
            this.gridControl.AccessibleDescription = resources.GetString("gridControl.AccessibleDescription");
            this.gridControl.AccessibleName = resources.GetString("gridControl.AccessibleName");
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
            this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
            this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
            this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
            this.gridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl.EmbeddedNavigator.AccessibleDescription");
            this.gridControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl.EmbeddedNavigator.AccessibleName");
            this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
            this.gridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImage")));
            this.gridControl.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl.EmbeddedNavigator.Enabled")));
            this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.EmbeddedNavigator.ImeMode")));
            this.gridControl.EmbeddedNavigator.Name = "";
            this.gridControl.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControl.EmbeddedNavigator.SuperTip")));
            this.gridControl.EmbeddedNavigator.Text = resources.GetString("gridControl.EmbeddedNavigator.Text");
            this.gridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl.EmbeddedNavigator.TextLocation")));
            this.gridControl.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl.EmbeddedNavigator.TextStringFormat");
            this.gridControl.EmbeddedNavigator.ToolTip = resources.GetString("gridControl.EmbeddedNavigator.ToolTip");
            this.gridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl.EmbeddedNavigator.ToolTipTitle");
            this.gridControl.Enabled = ((bool)(resources.GetObject("gridControl.Enabled")));
            this.gridControl.Font = ((System.Drawing.Font)(resources.GetObject("gridControl.Font")));
            this.gridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.ImeMode")));
            this.gridControl.Location = ((System.Drawing.Point)(resources.GetObject("gridControl.Location")));
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                    this.repositoryItemTextEdit1});
            this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
            this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
            this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                    this.gridView});
            this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
            // 
            // gridView
            // 
            this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                    this.gridColumnUserNumber,
                    this.gridColumnLastName,
                    this.gridColumnFirstName,
                    this.gridColumnMiddleName,
                    this.gridColumnDepartmentName,
                    this.gridColumnPostName,
                    this.gridColumnAccessTimeLimited_Till,
                    this.gridColumnAccessRightName,
                    this.gridColumnWorkScheduleName,
                    this.gridColumnWorkTimeDoorGroupName,
                    this.gridColumnKeyAssign,
                    this.gridColumnPhotoSet,
                    this.gridColumnUserID,
                    this.gridColumnWID,
                    this.gridColumnLanviToStatus,
                    this.gridColumnCompany});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
            this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
            this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridView.Name = "gridView";
            this.gridView.NewItemRowText = resources.GetString("gridView.NewItemRowText");
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsDetail.AllowZoomDetail = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsDetail.ShowDetailTabs = false;
            this.gridView.OptionsDetail.SmartDetailExpand = false;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                    new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnLastName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
            this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
            // 
            // gridColumnUserNumber
            // 
            this.gridColumnUserNumber.Caption = resources.GetString("gridColumnUserNumber.Caption");
            this.gridColumnUserNumber.CustomizationCaption = resources.GetString("gridColumnUserNumber.CustomizationCaption");
            this.gridColumnUserNumber.FieldName = "UserNumber";
            this.gridColumnUserNumber.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUserNumber.Fixed")));
            this.gridColumnUserNumber.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUserNumber.ImageAlignment"))));
            this.gridColumnUserNumber.ImageIndex = ((int)(resources.GetObject("gridColumnUserNumber.ImageIndex")));
            this.gridColumnUserNumber.Name = "gridColumnUserNumber";
            this.gridColumnUserNumber.OptionsColumn.AllowEdit = false;
            this.gridColumnUserNumber.OptionsColumn.AllowFocus = false;
            this.gridColumnUserNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnUserNumber.OptionsColumn.ReadOnly = true;
            this.gridColumnUserNumber.ToolTip = resources.GetString("gridColumnUserNumber.ToolTip");
            this.gridColumnUserNumber.Visible = ((bool)(resources.GetObject("gridColumnUserNumber.Visible")));
            this.gridColumnUserNumber.VisibleIndex = ((int)(resources.GetObject("gridColumnUserNumber.VisibleIndex")));
            this.gridColumnUserNumber.Width = ((int)(resources.GetObject("gridColumnUserNumber.Width")));
            // 
            // gridColumnLastName
            // 
            this.gridColumnLastName.Caption = resources.GetString("gridColumnLastName.Caption");
            this.gridColumnLastName.CustomizationCaption = resources.GetString("gridColumnLastName.CustomizationCaption");
            this.gridColumnLastName.FieldName = "GridLastName";
            this.gridColumnLastName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnLastName.Fixed")));
            this.gridColumnLastName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnLastName.ImageAlignment"))));
            this.gridColumnLastName.ImageIndex = ((int)(resources.GetObject("gridColumnLastName.ImageIndex")));
            this.gridColumnLastName.Name = "gridColumnLastName";
            this.gridColumnLastName.OptionsColumn.AllowEdit = false;
            this.gridColumnLastName.OptionsColumn.AllowFocus = false;
            this.gridColumnLastName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnLastName.OptionsColumn.ReadOnly = true;
            this.gridColumnLastName.ToolTip = resources.GetString("gridColumnLastName.ToolTip");
            this.gridColumnLastName.Visible = ((bool)(resources.GetObject("gridColumnLastName.Visible")));
            this.gridColumnLastName.VisibleIndex = ((int)(resources.GetObject("gridColumnLastName.VisibleIndex")));
            this.gridColumnLastName.Width = ((int)(resources.GetObject("gridColumnLastName.Width")));
            // 
            // gridColumnFirstName
            // 
            this.gridColumnFirstName.Caption = resources.GetString("gridColumnFirstName.Caption");
            this.gridColumnFirstName.CustomizationCaption = resources.GetString("gridColumnFirstName.CustomizationCaption");
            this.gridColumnFirstName.FieldName = "GridFirstName";
            this.gridColumnFirstName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnFirstName.Fixed")));
            this.gridColumnFirstName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnFirstName.ImageAlignment"))));
            this.gridColumnFirstName.ImageIndex = ((int)(resources.GetObject("gridColumnFirstName.ImageIndex")));
            this.gridColumnFirstName.Name = "gridColumnFirstName";
            this.gridColumnFirstName.OptionsColumn.AllowEdit = false;
            this.gridColumnFirstName.OptionsColumn.AllowFocus = false;
            this.gridColumnFirstName.OptionsColumn.ReadOnly = true;
            this.gridColumnFirstName.ToolTip = resources.GetString("gridColumnFirstName.ToolTip");
            this.gridColumnFirstName.Visible = ((bool)(resources.GetObject("gridColumnFirstName.Visible")));
            this.gridColumnFirstName.VisibleIndex = ((int)(resources.GetObject("gridColumnFirstName.VisibleIndex")));
            this.gridColumnFirstName.Width = ((int)(resources.GetObject("gridColumnFirstName.Width")));
            // 
            // gridColumnMiddleName
            // 
            this.gridColumnMiddleName.Caption = resources.GetString("gridColumnMiddleName.Caption");
            this.gridColumnMiddleName.CustomizationCaption = resources.GetString("gridColumnMiddleName.CustomizationCaption");
            this.gridColumnMiddleName.FieldName = "GridMiddleName";
            this.gridColumnMiddleName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnMiddleName.Fixed")));
            this.gridColumnMiddleName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnMiddleName.ImageAlignment"))));
            this.gridColumnMiddleName.ImageIndex = ((int)(resources.GetObject("gridColumnMiddleName.ImageIndex")));
            this.gridColumnMiddleName.Name = "gridColumnMiddleName";
            this.gridColumnMiddleName.OptionsColumn.AllowEdit = false;
            this.gridColumnMiddleName.OptionsColumn.AllowFocus = false;
            this.gridColumnMiddleName.OptionsColumn.ReadOnly = true;
            this.gridColumnMiddleName.ToolTip = resources.GetString("gridColumnMiddleName.ToolTip");
            this.gridColumnMiddleName.Visible = ((bool)(resources.GetObject("gridColumnMiddleName.Visible")));
            this.gridColumnMiddleName.VisibleIndex = ((int)(resources.GetObject("gridColumnMiddleName.VisibleIndex")));
            this.gridColumnMiddleName.Width = ((int)(resources.GetObject("gridColumnMiddleName.Width")));
            // 
            // gridColumnDepartmentName
            // 
            this.gridColumnDepartmentName.Caption = resources.GetString("gridColumnDepartmentName.Caption");
            this.gridColumnDepartmentName.CustomizationCaption = resources.GetString("gridColumnDepartmentName.CustomizationCaption");
            this.gridColumnDepartmentName.FieldName = "DepartmentName";
            this.gridColumnDepartmentName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDepartmentName.Fixed")));
            this.gridColumnDepartmentName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDepartmentName.ImageAlignment"))));
            this.gridColumnDepartmentName.ImageIndex = ((int)(resources.GetObject("gridColumnDepartmentName.ImageIndex")));
            this.gridColumnDepartmentName.Name = "gridColumnDepartmentName";
            this.gridColumnDepartmentName.OptionsColumn.AllowEdit = false;
            this.gridColumnDepartmentName.OptionsColumn.AllowFocus = false;
            this.gridColumnDepartmentName.OptionsColumn.ReadOnly = true;
            this.gridColumnDepartmentName.ToolTip = resources.GetString("gridColumnDepartmentName.ToolTip");
            this.gridColumnDepartmentName.Visible = ((bool)(resources.GetObject("gridColumnDepartmentName.Visible")));
            this.gridColumnDepartmentName.VisibleIndex = ((int)(resources.GetObject("gridColumnDepartmentName.VisibleIndex")));
            this.gridColumnDepartmentName.Width = ((int)(resources.GetObject("gridColumnDepartmentName.Width")));
            // 
            // gridColumnPostName
            // 
            this.gridColumnPostName.Caption = resources.GetString("gridColumnPostName.Caption");
            this.gridColumnPostName.CustomizationCaption = resources.GetString("gridColumnPostName.CustomizationCaption");
            this.gridColumnPostName.FieldName = "PostName";
            this.gridColumnPostName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnPostName.Fixed")));
            this.gridColumnPostName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnPostName.ImageAlignment"))));
            this.gridColumnPostName.ImageIndex = ((int)(resources.GetObject("gridColumnPostName.ImageIndex")));
            this.gridColumnPostName.Name = "gridColumnPostName";
            this.gridColumnPostName.OptionsColumn.AllowEdit = false;
            this.gridColumnPostName.OptionsColumn.AllowFocus = false;
            this.gridColumnPostName.OptionsColumn.ReadOnly = true;
            this.gridColumnPostName.ToolTip = resources.GetString("gridColumnPostName.ToolTip");
            this.gridColumnPostName.Visible = ((bool)(resources.GetObject("gridColumnPostName.Visible")));
            this.gridColumnPostName.VisibleIndex = ((int)(resources.GetObject("gridColumnPostName.VisibleIndex")));
            this.gridColumnPostName.Width = ((int)(resources.GetObject("gridColumnPostName.Width")));
            // 
            // gridColumnAccessTimeLimited_Till
            // 
            this.gridColumnAccessTimeLimited_Till.Caption = resources.GetString("gridColumnAccessTimeLimited_Till.Caption");
            this.gridColumnAccessTimeLimited_Till.CustomizationCaption = resources.GetString("gridColumnAccessTimeLimited_Till.CustomizationCaption");
            this.gridColumnAccessTimeLimited_Till.FieldName = "AccessTimeLimited_Till_Description";
            this.gridColumnAccessTimeLimited_Till.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAccessTimeLimited_Till.Fixed")));
            this.gridColumnAccessTimeLimited_Till.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAccessTimeLimited_Till.ImageAlignment"))));
            this.gridColumnAccessTimeLimited_Till.ImageIndex = ((int)(resources.GetObject("gridColumnAccessTimeLimited_Till.ImageIndex")));
            this.gridColumnAccessTimeLimited_Till.Name = "gridColumnAccessTimeLimited_Till";
            this.gridColumnAccessTimeLimited_Till.OptionsColumn.AllowEdit = false;
            this.gridColumnAccessTimeLimited_Till.OptionsColumn.AllowFocus = false;
            this.gridColumnAccessTimeLimited_Till.OptionsColumn.ReadOnly = true;
            this.gridColumnAccessTimeLimited_Till.ToolTip = resources.GetString("gridColumnAccessTimeLimited_Till.ToolTip");
            this.gridColumnAccessTimeLimited_Till.Visible = ((bool)(resources.GetObject("gridColumnAccessTimeLimited_Till.Visible")));
            this.gridColumnAccessTimeLimited_Till.VisibleIndex = ((int)(resources.GetObject("gridColumnAccessTimeLimited_Till.VisibleIndex")));
            this.gridColumnAccessTimeLimited_Till.Width = ((int)(resources.GetObject("gridColumnAccessTimeLimited_Till.Width")));
            // 
            // gridColumnAccessRightName
            // 
            this.gridColumnAccessRightName.Caption = resources.GetString("gridColumnAccessRightName.Caption");
            this.gridColumnAccessRightName.CustomizationCaption = resources.GetString("gridColumnAccessRightName.CustomizationCaption");
            this.gridColumnAccessRightName.FieldName = "AccessRightListName";
            this.gridColumnAccessRightName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAccessRightName.Fixed")));
            this.gridColumnAccessRightName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAccessRightName.ImageAlignment"))));
            this.gridColumnAccessRightName.ImageIndex = ((int)(resources.GetObject("gridColumnAccessRightName.ImageIndex")));
            this.gridColumnAccessRightName.Name = "gridColumnAccessRightName";
            this.gridColumnAccessRightName.OptionsColumn.AllowEdit = false;
            this.gridColumnAccessRightName.OptionsColumn.AllowFocus = false;
            this.gridColumnAccessRightName.OptionsColumn.ReadOnly = true;
            this.gridColumnAccessRightName.ToolTip = resources.GetString("gridColumnAccessRightName.ToolTip");
            this.gridColumnAccessRightName.Visible = ((bool)(resources.GetObject("gridColumnAccessRightName.Visible")));
            this.gridColumnAccessRightName.VisibleIndex = ((int)(resources.GetObject("gridColumnAccessRightName.VisibleIndex")));
            this.gridColumnAccessRightName.Width = ((int)(resources.GetObject("gridColumnAccessRightName.Width")));
            // 
            // gridColumnWorkScheduleName
            // 
            this.gridColumnWorkScheduleName.Caption = resources.GetString("gridColumnWorkScheduleName.Caption");
            this.gridColumnWorkScheduleName.CustomizationCaption = resources.GetString("gridColumnWorkScheduleName.CustomizationCaption");
            this.gridColumnWorkScheduleName.FieldName = "WorkScheduleName";
            this.gridColumnWorkScheduleName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnWorkScheduleName.Fixed")));
            this.gridColumnWorkScheduleName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnWorkScheduleName.ImageAlignment"))));
            this.gridColumnWorkScheduleName.ImageIndex = ((int)(resources.GetObject("gridColumnWorkScheduleName.ImageIndex")));
            this.gridColumnWorkScheduleName.Name = "gridColumnWorkScheduleName";
            this.gridColumnWorkScheduleName.OptionsColumn.AllowEdit = false;
            this.gridColumnWorkScheduleName.OptionsColumn.AllowFocus = false;
            this.gridColumnWorkScheduleName.OptionsColumn.ReadOnly = true;
            this.gridColumnWorkScheduleName.ToolTip = resources.GetString("gridColumnWorkScheduleName.ToolTip");
            this.gridColumnWorkScheduleName.Visible = ((bool)(resources.GetObject("gridColumnWorkScheduleName.Visible")));
            this.gridColumnWorkScheduleName.VisibleIndex = ((int)(resources.GetObject("gridColumnWorkScheduleName.VisibleIndex")));
            this.gridColumnWorkScheduleName.Width = ((int)(resources.GetObject("gridColumnWorkScheduleName.Width")));
            // 
            // gridColumnWorkTimeDoorGroupName
            // 
            this.gridColumnWorkTimeDoorGroupName.Caption = resources.GetString("gridColumnWorkTimeDoorGroupName.Caption");
            this.gridColumnWorkTimeDoorGroupName.CustomizationCaption = resources.GetString("gridColumnWorkTimeDoorGroupName.CustomizationCaption");
            this.gridColumnWorkTimeDoorGroupName.FieldName = "WorkTimeDoorGroupName";
            this.gridColumnWorkTimeDoorGroupName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnWorkTimeDoorGroupName.Fixed")));
            this.gridColumnWorkTimeDoorGroupName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnWorkTimeDoorGroupName.ImageAlignment"))));
            this.gridColumnWorkTimeDoorGroupName.ImageIndex = ((int)(resources.GetObject("gridColumnWorkTimeDoorGroupName.ImageIndex")));
            this.gridColumnWorkTimeDoorGroupName.Name = "gridColumnWorkTimeDoorGroupName";
            this.gridColumnWorkTimeDoorGroupName.OptionsColumn.AllowEdit = false;
            this.gridColumnWorkTimeDoorGroupName.OptionsColumn.AllowFocus = false;
            this.gridColumnWorkTimeDoorGroupName.OptionsColumn.ReadOnly = true;
            this.gridColumnWorkTimeDoorGroupName.ToolTip = resources.GetString("gridColumnWorkTimeDoorGroupName.ToolTip");
            this.gridColumnWorkTimeDoorGroupName.Visible = ((bool)(resources.GetObject("gridColumnWorkTimeDoorGroupName.Visible")));
            this.gridColumnWorkTimeDoorGroupName.VisibleIndex = ((int)(resources.GetObject("gridColumnWorkTimeDoorGroupName.VisibleIndex")));
            this.gridColumnWorkTimeDoorGroupName.Width = ((int)(resources.GetObject("gridColumnWorkTimeDoorGroupName.Width")));
            // 
            // gridColumnKeyAssign
            // 
            this.gridColumnKeyAssign.Caption = resources.GetString("gridColumnKeyAssign.Caption");
            this.gridColumnKeyAssign.CustomizationCaption = resources.GetString("gridColumnKeyAssign.CustomizationCaption");
            this.gridColumnKeyAssign.FieldName = "KeyAssign";
            this.gridColumnKeyAssign.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnKeyAssign.Fixed")));
            this.gridColumnKeyAssign.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnKeyAssign.ImageAlignment"))));
            this.gridColumnKeyAssign.ImageIndex = ((int)(resources.GetObject("gridColumnKeyAssign.ImageIndex")));
            this.gridColumnKeyAssign.MinWidth = 10;
            this.gridColumnKeyAssign.Name = "gridColumnKeyAssign";
            this.gridColumnKeyAssign.OptionsColumn.AllowEdit = false;
            this.gridColumnKeyAssign.OptionsColumn.AllowFocus = false;
            this.gridColumnKeyAssign.OptionsColumn.ReadOnly = true;
            this.gridColumnKeyAssign.SummaryItem.DisplayFormat = resources.GetString("gridColumnKeyAssign.SummaryItem.DisplayFormat");
            this.gridColumnKeyAssign.SummaryItem.FieldName = resources.GetString("gridColumnKeyAssign.SummaryItem.FieldName");
            this.gridColumnKeyAssign.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnKeyAssign.ToolTip = resources.GetString("gridColumnKeyAssign.ToolTip");
            this.gridColumnKeyAssign.Visible = ((bool)(resources.GetObject("gridColumnKeyAssign.Visible")));
            this.gridColumnKeyAssign.VisibleIndex = ((int)(resources.GetObject("gridColumnKeyAssign.VisibleIndex")));
            this.gridColumnKeyAssign.Width = ((int)(resources.GetObject("gridColumnKeyAssign.Width")));
            // 
            // gridColumnPhotoSet
            // 
            this.gridColumnPhotoSet.Caption = resources.GetString("gridColumnPhotoSet.Caption");
            this.gridColumnPhotoSet.CustomizationCaption = resources.GetString("gridColumnPhotoSet.CustomizationCaption");
            this.gridColumnPhotoSet.FieldName = "PhotoSet";
            this.gridColumnPhotoSet.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnPhotoSet.Fixed")));
            this.gridColumnPhotoSet.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnPhotoSet.ImageAlignment"))));
            this.gridColumnPhotoSet.ImageIndex = ((int)(resources.GetObject("gridColumnPhotoSet.ImageIndex")));
            this.gridColumnPhotoSet.Name = "gridColumnPhotoSet";
            this.gridColumnPhotoSet.OptionsColumn.AllowEdit = false;
            this.gridColumnPhotoSet.OptionsColumn.AllowFocus = false;
            this.gridColumnPhotoSet.OptionsColumn.ReadOnly = true;
            this.gridColumnPhotoSet.ToolTip = resources.GetString("gridColumnPhotoSet.ToolTip");
            this.gridColumnPhotoSet.Visible = ((bool)(resources.GetObject("gridColumnPhotoSet.Visible")));
            this.gridColumnPhotoSet.VisibleIndex = ((int)(resources.GetObject("gridColumnPhotoSet.VisibleIndex")));
            this.gridColumnPhotoSet.Width = ((int)(resources.GetObject("gridColumnPhotoSet.Width")));
            // 
            // gridColumnUserID
            // 
            this.gridColumnUserID.Caption = resources.GetString("gridColumnUserID.Caption");
            this.gridColumnUserID.CustomizationCaption = resources.GetString("gridColumnUserID.CustomizationCaption");
            this.gridColumnUserID.FieldName = "ID";
            this.gridColumnUserID.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUserID.Fixed")));
            this.gridColumnUserID.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUserID.ImageAlignment"))));
            this.gridColumnUserID.ImageIndex = ((int)(resources.GetObject("gridColumnUserID.ImageIndex")));
            this.gridColumnUserID.Name = "gridColumnUserID";
            this.gridColumnUserID.OptionsColumn.AllowEdit = false;
            this.gridColumnUserID.OptionsColumn.AllowFocus = false;
            this.gridColumnUserID.OptionsColumn.ReadOnly = true;
            this.gridColumnUserID.ToolTip = resources.GetString("gridColumnUserID.ToolTip");
            this.gridColumnUserID.Visible = ((bool)(resources.GetObject("gridColumnUserID.Visible")));
            this.gridColumnUserID.VisibleIndex = ((int)(resources.GetObject("gridColumnUserID.VisibleIndex")));
            this.gridColumnUserID.Width = ((int)(resources.GetObject("gridColumnUserID.Width")));
            // 
            // gridColumnWID
            // 
            this.gridColumnWID.Caption = resources.GetString("gridColumnWID.Caption");
            this.gridColumnWID.CustomizationCaption = resources.GetString("gridColumnWID.CustomizationCaption");
            this.gridColumnWID.FieldName = "WID";
            this.gridColumnWID.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnWID.Fixed")));
            this.gridColumnWID.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnWID.ImageAlignment"))));
            this.gridColumnWID.ImageIndex = ((int)(resources.GetObject("gridColumnWID.ImageIndex")));
            this.gridColumnWID.Name = "gridColumnWID";
            this.gridColumnWID.OptionsColumn.AllowEdit = false;
            this.gridColumnWID.OptionsColumn.AllowFocus = false;
            this.gridColumnWID.OptionsColumn.ReadOnly = true;
            this.gridColumnWID.ToolTip = resources.GetString("gridColumnWID.ToolTip");
            this.gridColumnWID.Visible = ((bool)(resources.GetObject("gridColumnWID.Visible")));
            this.gridColumnWID.VisibleIndex = ((int)(resources.GetObject("gridColumnWID.VisibleIndex")));
            this.gridColumnWID.Width = ((int)(resources.GetObject("gridColumnWID.Width")));
            // 
            // gridColumnLanviToStatus
            // 
            this.gridColumnLanviToStatus.Caption = resources.GetString("gridColumnLanviToStatus.Caption");
            this.gridColumnLanviToStatus.CustomizationCaption = resources.GetString("gridColumnLanviToStatus.CustomizationCaption");
            this.gridColumnLanviToStatus.FieldName = "LanviToUserStatusDescription";
            this.gridColumnLanviToStatus.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnLanviToStatus.Fixed")));
            this.gridColumnLanviToStatus.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnLanviToStatus.ImageAlignment"))));
            this.gridColumnLanviToStatus.ImageIndex = ((int)(resources.GetObject("gridColumnLanviToStatus.ImageIndex")));
            this.gridColumnLanviToStatus.Name = "gridColumnLanviToStatus";
            this.gridColumnLanviToStatus.OptionsColumn.AllowEdit = false;
            this.gridColumnLanviToStatus.OptionsColumn.AllowFocus = false;
            this.gridColumnLanviToStatus.OptionsColumn.ReadOnly = true;
            this.gridColumnLanviToStatus.ToolTip = resources.GetString("gridColumnLanviToStatus.ToolTip");
            this.gridColumnLanviToStatus.Visible = ((bool)(resources.GetObject("gridColumnLanviToStatus.Visible")));
            this.gridColumnLanviToStatus.VisibleIndex = ((int)(resources.GetObject("gridColumnLanviToStatus.VisibleIndex")));
            this.gridColumnLanviToStatus.Width = ((int)(resources.GetObject("gridColumnLanviToStatus.Width")));
            // 
            // gridColumnCompany
            // 
            this.gridColumnCompany.Caption = resources.GetString("gridColumnCompany.Caption");
            this.gridColumnCompany.CustomizationCaption = resources.GetString("gridColumnCompany.CustomizationCaption");
            this.gridColumnCompany.FieldName = "CompanyDescriptionForGrid";
            this.gridColumnCompany.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCompany.Fixed")));
            this.gridColumnCompany.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCompany.ImageAlignment"))));
            this.gridColumnCompany.ImageIndex = ((int)(resources.GetObject("gridColumnCompany.ImageIndex")));
            this.gridColumnCompany.Name = "gridColumnCompany";
            this.gridColumnCompany.OptionsColumn.AllowEdit = false;
            this.gridColumnCompany.OptionsColumn.AllowFocus = false;
            this.gridColumnCompany.OptionsColumn.ReadOnly = true;
            this.gridColumnCompany.ToolTip = resources.GetString("gridColumnCompany.ToolTip");
            this.gridColumnCompany.Visible = ((bool)(resources.GetObject("gridColumnCompany.Visible")));
            this.gridColumnCompany.VisibleIndex = ((int)(resources.GetObject("gridColumnCompany.VisibleIndex")));
            this.gridColumnCompany.Width = ((int)(resources.GetObject("gridColumnCompany.Width")));
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AccessibleDescription = resources.GetString("repositoryItemTextEdit1.AccessibleDescription");
            this.repositoryItemTextEdit1.AccessibleName = resources.GetString("repositoryItemTextEdit1.AccessibleName");
            this.repositoryItemTextEdit1.AutoHeight = ((bool)(resources.GetObject("repositoryItemTextEdit1.AutoHeight")));
            this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete")));
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.NullText = resources.GetString("repositoryItemTextEdit1.NullText");
            // 
            // ViewControl_User
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ViewControl_User";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


		#region override ToolBar Handlers

		protected override void buttonPrint_Click(object sender, System.EventArgs e)
		{
		    LicenceDescrition licence = null;
            if (WSContext.LSforWS != null)
                WSContext.LSforWS.GetCurrentLicence(out licence);

            // A null or empty list returns at once with no message.
            DatabaseObjectList users = GetCurObjectList();

				if(users == null ||
                    users.Count == 0)
					return;

                ArrayList printObjList = new ArrayList();
                foreach (User user in users)
                {
                    // Users with no Badge are skipped; if every user is skipped, the warning
                    // branch below runs instead of a preview.
                    if (user == null || user.Badge == null) continue;

                    // The badge is filled from a Clone of the user's badge, after the user's photo
                    // is loaded, and the licence is passed on even when it is null.
                    Badge badge = (Badge)user.Badge.Clone();

                    user.LoadUserPhoto(WSContext.LSforWS);
					badge.FillFromDatabaseObject(user, licence);
                    printObjList.Add(badge);
                }

				if(printObjList.Count > 0)
				{
					// Printing goes through the preview control's PrintingSystem; the page header
					// and footer editing command is hidden, and each click adds one more link to
					// ps.Links.
					PrintingSystem ps = questPrintPreviewControl.PrintControl.PrintingSystem;
					ps.SetCommandVisibility(PrintingSystemCommand.EditPageHF, DevExpress.XtraPrinting.CommandVisibility.None);
					PrintableComponentLink printableComponentLink = new PrintableComponentLink(ps);
					ps.Links.AddRange(new DevExpress.XtraPrinting.Link[] {printableComponentLink});
					printableComponentLink.Component = new BadgeListPrint(printObjList);
					printableComponentLink.ShowPreview();
				}
				else
				{            
                    // Reached only when the list had users but none of them had a badge.
                    string message = WSContext.wsResourse.Message_Warning_UsersDontHaveBages;

					MessageBox.Show(message,
						this.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

        } // end of protected override void buttonPrint_Click(object sender, System.EventArgs e)
        
		protected override void buttonRefresh_Click(object sender, System.EventArgs e)
		{
            // The Key, Post, Department, AccessRight and Badge lists are reloaded before the base
            // handler runs, so the base refresh comes last.
            WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Key));
            WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Post));
            WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Department));
            WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessRight));
            WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Badge));

            base.buttonRefresh_Click(sender, e);
		} // end of protected override void buttonRefresh_Click(object sender, System.EventArgs e)
		#endregion
        
	} // end of public class ViewControl_User:BaseControl_ItemsList
} // end of namespace
