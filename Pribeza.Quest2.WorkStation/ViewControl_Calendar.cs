/*
 * Lists Calendar database objects in a grid inside the workstation's item-list control and adds
 * new calendars in two editor steps. The constructor hands the designer-built grid, a view over
 * the model's Calendar list and the editor type to the base class fields, then calls SetViewParam.
 * Adding runs the year editor, fills the default day grid, then runs the full editor. Only if both
 * editors confirm is the item sent to the controller and posted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;


namespace Pribeza.Quest2.WorkStation
{
	public class ViewControl_Calendar : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.GridControl gridControlCalendar;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnYear;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Calendar;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewControl_Calendar()
		{
			// Этот вызов требуется для поддержки конструктора(Windows Form Designer)
			InitializeComponent();

			// The view is bound to the model's Calendar object list and shows it in
			// gridControlCalendar.
			myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Calendar)), this.gridControlCalendar);
			gridItemView = gridView_Calendar;
			gridItems = gridControlCalendar;
			myEditorType = typeof(Pribeza.Quest2.WorkStation.Editor_Calendar);
			itemsType = typeof(Calendar);
			SetViewParam();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Calendar));
			this.gridControlCalendar = new DevExpress.XtraGrid.GridControl();
			this.gridView_Calendar = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnYear = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlCalendar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Calendar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControlCalendar);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.gridControlCalendar, 0);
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
			// gridControlCalendar
			// 
			this.gridControlCalendar.AccessibleDescription = resources.GetString("gridControlCalendar.AccessibleDescription");
			this.gridControlCalendar.AccessibleName = resources.GetString("gridControlCalendar.AccessibleName");
			this.gridControlCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlCalendar.Anchor")));
			this.gridControlCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlCalendar.BackgroundImage")));
			this.gridControlCalendar.DataMember = resources.GetString("gridControlCalendar.DataMember");
			this.gridControlCalendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlCalendar.Dock")));
			// 
			// gridControlCalendar.EmbeddedNavigator
			// 
            this.gridControlCalendar.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlCalendar.EmbeddedNavigator.AccessibleDescription");
            this.gridControlCalendar.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlCalendar.EmbeddedNavigator.AccessibleName");
            this.gridControlCalendar.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlCalendar.EmbeddedNavigator.Anchor")));
            this.gridControlCalendar.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlCalendar.EmbeddedNavigator.BackgroundImage")));
            this.gridControlCalendar.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlCalendar.EmbeddedNavigator.Enabled")));
            this.gridControlCalendar.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlCalendar.EmbeddedNavigator.ImeMode")));
            this.gridControlCalendar.EmbeddedNavigator.Name = "";
            this.gridControlCalendar.EmbeddedNavigator.Text = resources.GetString("gridControlCalendar.EmbeddedNavigator.Text");
            this.gridControlCalendar.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlCalendar.EmbeddedNavigator.TextLocation")));
            this.gridControlCalendar.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlCalendar.EmbeddedNavigator.TextStringFormat");
            this.gridControlCalendar.EmbeddedNavigator.ToolTip = resources.GetString("gridControlCalendar.EmbeddedNavigator.ToolTip");
            this.gridControlCalendar.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlCalendar.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlCalendar.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlCalendar.EmbeddedNavigator.ToolTipTitle");
            this.gridControlCalendar.Enabled = ((bool)(resources.GetObject("gridControlCalendar.Enabled")));
            this.gridControlCalendar.Font = ((System.Drawing.Font)(resources.GetObject("gridControlCalendar.Font")));
            this.gridControlCalendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlCalendar.ImeMode")));
            this.gridControlCalendar.Location = ((System.Drawing.Point)(resources.GetObject("gridControlCalendar.Location")));
            this.gridControlCalendar.MainView = this.gridView_Calendar;
            this.gridControlCalendar.Name = "gridControlCalendar";
            this.gridControlCalendar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridControlCalendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlCalendar.RightToLeft")));
            this.gridControlCalendar.Size = ((System.Drawing.Size)(resources.GetObject("gridControlCalendar.Size")));
            this.gridControlCalendar.TabIndex = ((int)(resources.GetObject("gridControlCalendar.TabIndex")));
            this.gridControlCalendar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Calendar});
            this.gridControlCalendar.Visible = ((bool)(resources.GetObject("gridControlCalendar.Visible")));
            // 
            // gridView_Calendar
            // 
            this.gridView_Calendar.ChildGridLevelName = resources.GetString("gridView_Calendar.ChildGridLevelName");
            this.gridView_Calendar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnYear});
            this.gridView_Calendar.GridControl = this.gridControlCalendar;
            this.gridView_Calendar.GroupFormat = resources.GetString("gridView_Calendar.GroupFormat");
            this.gridView_Calendar.GroupPanelText = resources.GetString("gridView_Calendar.GroupPanelText");
            this.gridView_Calendar.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridView_Calendar.Name = "gridView_Calendar";
            this.gridView_Calendar.NewItemRowText = resources.GetString("gridView_Calendar.NewItemRowText");
            this.gridView_Calendar.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Calendar.PreviewFieldName = resources.GetString("gridView_Calendar.PreviewFieldName");
            this.gridView_Calendar.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnYear, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView_Calendar.VertScrollTipFieldName = resources.GetString("gridView_Calendar.VertScrollTipFieldName");
            this.gridView_Calendar.ViewCaption = resources.GetString("gridView_Calendar.ViewCaption");
            // 
            // gridColumnYear
            // 
            this.gridColumnYear.Caption = resources.GetString("gridColumnYear.Caption");
            this.gridColumnYear.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnYear.CustomizationCaption = resources.GetString("gridColumnYear.CustomizationCaption");
            this.gridColumnYear.FieldName = "YearString";
            this.gridColumnYear.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnYear.Fixed")));
            this.gridColumnYear.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnYear.ImageAlignment")));
            this.gridColumnYear.ImageIndex = ((int)(resources.GetObject("gridColumnYear.ImageIndex")));
            this.gridColumnYear.Name = "gridColumnYear";
            this.gridColumnYear.OptionsColumn.AllowFocus = false;
            this.gridColumnYear.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnYear.OptionsColumn.ReadOnly = true;
            this.gridColumnYear.SummaryItem.DisplayFormat = resources.GetString("gridColumnYear.SummaryItem.DisplayFormat");
            this.gridColumnYear.SummaryItem.FieldName = resources.GetString("gridColumnYear.SummaryItem.FieldName");
            this.gridColumnYear.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnYear.ToolTip = resources.GetString("gridColumnYear.ToolTip");
            this.gridColumnYear.Visible = ((bool)(resources.GetObject("gridColumnYear.Visible")));
            this.gridColumnYear.VisibleIndex = ((int)(resources.GetObject("gridColumnYear.VisibleIndex")));
            this.gridColumnYear.Width = ((int)(resources.GetObject("gridColumnYear.Width")));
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
            // ViewControl_Calendar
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
            this.Name = "ViewControl_Calendar";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Events

		protected override void buttonAdd_Click(object sender, EventArgs e)
		{
			// Without an item type there is nothing to instantiate, so the click does nothing.
			if(itemsType==null) return;
			DatabaseObject newItem = (DatabaseObject)Activator.CreateInstance(itemsType);
			newItem.Model = WSContext.wsModel;
			// Named objects get a unique name before any editor sees them.
			if(newItem is DatabaseObjectWithName) ((DatabaseObjectWithName)newItem).uniqName();

			// The year is chosen first because the default day grid set next is built for that
			// year; cancelling here creates nothing.
			BaseEditor firstEditor = (BaseEditor)Activator.CreateInstance(typeof(Editor_SetCalendarYear));
			if(firstEditor.exec(newItem, BaseEditor.EditorOperation.Add))
			{

				((Calendar)newItem).SetDefaultYearCalendar(); // установка сетки дней для нового года в соотв. с год базовым календарем
			
				BaseEditor editor = (BaseEditor)Activator.CreateInstance(myEditorType);

			if(editor.exec(newItem, BaseEditor.EditorOperation.Add))
			{
				OperationResult operationResult = myView.wsModel.controller.Add(newItem);
				// When the controller rejects the add, its result text is shown as an error and
				// the item is not posted to the list.
				if(!operationResult)
				{
					MessageBox.Show(operationResult.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				PostAddObject(newItem);
			}

			}
		}

		#endregion
	}
}
