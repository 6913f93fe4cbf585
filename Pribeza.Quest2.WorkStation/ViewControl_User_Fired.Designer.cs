namespace Pribeza.Quest2.WorkStation
{
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.Data;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraPrinting;
    using QuestExtLanviTo;

	public partial class ViewControl_User_Fired
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Pribeza.Quest2.WorkStation.ViewControl_User_Fired));
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            // 
            // gridItems.EmbeddedNavigator
            // 
            this.gridItems.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridItems.EmbeddedNavigator.AccessibleDescription");
            this.gridItems.EmbeddedNavigator.AccessibleName = resources.GetString("gridItems.EmbeddedNavigator.AccessibleName");
            this.gridItems.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridItems.EmbeddedNavigator.Anchor")));
            this.gridItems.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridItems.EmbeddedNavigator.BackgroundImage")));
            this.gridItems.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridItems.EmbeddedNavigator.Enabled")));
            this.gridItems.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridItems.EmbeddedNavigator.ImeMode")));
            this.gridItems.EmbeddedNavigator.Name = "";
            this.gridItems.EmbeddedNavigator.Text = resources.GetString("gridItems.EmbeddedNavigator.Text");
            this.gridItems.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridItems.EmbeddedNavigator.TextLocation")));
            this.gridItems.EmbeddedNavigator.TextStringFormat = resources.GetString("gridItems.EmbeddedNavigator.TextStringFormat");
            this.gridItems.EmbeddedNavigator.ToolTip = resources.GetString("gridItems.EmbeddedNavigator.ToolTip");
            this.gridItems.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridItems.EmbeddedNavigator.ToolTipIconType")));
            this.gridItems.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridItems.EmbeddedNavigator.ToolTipTitle");
            // 
            // gridItems
            // 
            this.gridItems.Name = "gridItems";
            // 
            // gridItemView
            // 
            this.gridItemView.Name = "gridItemView";
            this.gridItemView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridItemView.OptionsDetail.AllowZoomDetail = false;
            this.gridItemView.OptionsDetail.EnableMasterViewMode = false;
            this.gridItemView.OptionsDetail.ShowDetailTabs = false;
            this.gridItemView.OptionsDetail.SmartDetailExpand = false;
            this.gridItemView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridItemView.OptionsFilter.AllowFilterEditor = false;
            this.gridItemView.OptionsSelection.MultiSelect = true;
            this.gridItemView.OptionsView.ShowAutoFilterRow = true;
            this.gridItemView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridItemView.OptionsView.ShowFooter = true;
            // 
            // gridColumnUserNumber
            // 
            this.gridColumnUserNumber.OptionsColumn.AllowEdit = false;
            this.gridColumnUserNumber.OptionsColumn.AllowFocus = false;
            this.gridColumnUserNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnUserNumber.OptionsColumn.ReadOnly = true;
            this.gridColumnUserNumber.SummaryItem.DisplayFormat = resources.GetString("gridColumnUserNumber.SummaryItem.DisplayFormat");
            this.gridColumnUserNumber.SummaryItem.FieldName = resources.GetString("gridColumnUserNumber.SummaryItem.FieldName");
            // 
            // gridColumnLastName
            // 
            this.gridColumnLastName.OptionsColumn.AllowEdit = false;
            this.gridColumnLastName.OptionsColumn.AllowFocus = false;
            this.gridColumnLastName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnLastName.OptionsColumn.ReadOnly = true;
            this.gridColumnLastName.SummaryItem.DisplayFormat = resources.GetString("gridColumnLastName.SummaryItem.DisplayFormat");
            this.gridColumnLastName.SummaryItem.FieldName = resources.GetString("gridColumnLastName.SummaryItem.FieldName");
            // 
            // gridColumnFirstName
            // 
            this.gridColumnFirstName.OptionsColumn.AllowEdit = false;
            this.gridColumnFirstName.OptionsColumn.AllowFocus = false;
            this.gridColumnFirstName.OptionsColumn.ReadOnly = true;
            this.gridColumnFirstName.SummaryItem.DisplayFormat = resources.GetString("gridColumnFirstName.SummaryItem.DisplayFormat");
            this.gridColumnFirstName.SummaryItem.FieldName = resources.GetString("gridColumnFirstName.SummaryItem.FieldName");
            // 
            // gridColumnMiddleName
            // 
            this.gridColumnMiddleName.OptionsColumn.AllowEdit = false;
            this.gridColumnMiddleName.OptionsColumn.AllowFocus = false;
            this.gridColumnMiddleName.OptionsColumn.ReadOnly = true;
            this.gridColumnMiddleName.SummaryItem.DisplayFormat = resources.GetString("gridColumnMiddleName.SummaryItem.DisplayFormat");
            this.gridColumnMiddleName.SummaryItem.FieldName = resources.GetString("gridColumnMiddleName.SummaryItem.FieldName");
            // 
            // gridColumnDepartmentName
            // 
            this.gridColumnDepartmentName.OptionsColumn.AllowEdit = false;
            this.gridColumnDepartmentName.OptionsColumn.AllowFocus = false;
            this.gridColumnDepartmentName.OptionsColumn.ReadOnly = true;
            this.gridColumnDepartmentName.SummaryItem.DisplayFormat = resources.GetString("gridColumnDepartmentName.SummaryItem.DisplayFormat");
            this.gridColumnDepartmentName.SummaryItem.FieldName = resources.GetString("gridColumnDepartmentName.SummaryItem.FieldName");
            // 
            // gridColumnPostName
            // 
            this.gridColumnPostName.OptionsColumn.AllowEdit = false;
            this.gridColumnPostName.OptionsColumn.AllowFocus = false;
            this.gridColumnPostName.OptionsColumn.ReadOnly = true;
            this.gridColumnPostName.SummaryItem.DisplayFormat = resources.GetString("gridColumnPostName.SummaryItem.DisplayFormat");
            this.gridColumnPostName.SummaryItem.FieldName = resources.GetString("gridColumnPostName.SummaryItem.FieldName");
            // 
            // gridColumnAccessRightName
            // 
            this.gridColumnAccessRightName.OptionsColumn.AllowEdit = false;
            this.gridColumnAccessRightName.OptionsColumn.AllowFocus = false;
            this.gridColumnAccessRightName.OptionsColumn.ReadOnly = true;
            this.gridColumnAccessRightName.SummaryItem.DisplayFormat = resources.GetString("gridColumnAccessRightName.SummaryItem.DisplayFormat");
            this.gridColumnAccessRightName.SummaryItem.FieldName = resources.GetString("gridColumnAccessRightName.SummaryItem.FieldName");
            // 
            // gridColumnKeyAssign
            // 
            this.gridColumnKeyAssign.OptionsColumn.AllowEdit = false;
            this.gridColumnKeyAssign.OptionsColumn.AllowFocus = false;
            this.gridColumnKeyAssign.OptionsColumn.ReadOnly = true;
            this.gridColumnKeyAssign.SummaryItem.DisplayFormat = resources.GetString("gridColumnKeyAssign.SummaryItem.DisplayFormat");
            this.gridColumnKeyAssign.SummaryItem.FieldName = resources.GetString("gridColumnKeyAssign.SummaryItem.FieldName");
            this.gridColumnKeyAssign.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // 
            // gridColumnWorkScheduleName
            // 
            this.gridColumnWorkScheduleName.OptionsColumn.AllowEdit = false;
            this.gridColumnWorkScheduleName.OptionsColumn.AllowFocus = false;
            this.gridColumnWorkScheduleName.OptionsColumn.ReadOnly = true;
            this.gridColumnWorkScheduleName.SummaryItem.DisplayFormat = resources.GetString("gridColumnWorkScheduleName.SummaryItem.DisplayFormat");
            this.gridColumnWorkScheduleName.SummaryItem.FieldName = resources.GetString("gridColumnWorkScheduleName.SummaryItem.FieldName");
            // 
            // gridColumnWorkTimeDoorGroupName
            // 
            this.gridColumnWorkTimeDoorGroupName.OptionsColumn.AllowEdit = false;
            this.gridColumnWorkTimeDoorGroupName.OptionsColumn.AllowFocus = false;
            this.gridColumnWorkTimeDoorGroupName.OptionsColumn.ReadOnly = true;
            this.gridColumnWorkTimeDoorGroupName.SummaryItem.DisplayFormat = resources.GetString("gridColumnWorkTimeDoorGroupName.SummaryItem.DisplayFormat");
            this.gridColumnWorkTimeDoorGroupName.SummaryItem.FieldName = resources.GetString("gridColumnWorkTimeDoorGroupName.SummaryItem.FieldName");
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete")));
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            // 
            // gridColumnWID
            // 
            this.gridColumnWID.OptionsColumn.AllowEdit = false;
            this.gridColumnWID.OptionsColumn.AllowFocus = false;
            this.gridColumnWID.OptionsColumn.ReadOnly = true;
            this.gridColumnWID.SummaryItem.DisplayFormat = resources.GetString("gridColumnWID.SummaryItem.DisplayFormat");
            this.gridColumnWID.SummaryItem.FieldName = resources.GetString("gridColumnWID.SummaryItem.FieldName");
            // 
            // gridColumnLanviToStatus
            // 
            this.gridColumnLanviToStatus.OptionsColumn.AllowEdit = false;
            this.gridColumnLanviToStatus.OptionsColumn.AllowFocus = false;
            this.gridColumnLanviToStatus.OptionsColumn.ReadOnly = true;
            this.gridColumnLanviToStatus.OptionsFilter.AllowFilter = false;
            this.gridColumnLanviToStatus.SummaryItem.DisplayFormat = resources.GetString("gridColumnLanviToStatus.SummaryItem.DisplayFormat");
            this.gridColumnLanviToStatus.SummaryItem.FieldName = resources.GetString("gridColumnLanviToStatus.SummaryItem.FieldName");
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Name = "tabPageGrid";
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
            // ViewControl_User_Fired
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
            this.Name = "ViewControl_User_Fired";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();

        }
		#endregion

	}
}
