/*
 * Lists the model's work schedules in a DevExpress grid with read-only name and year-schedule
 * columns, and adds new schedules through two dialogs in a row. The constructor gives the shared
 * list view the model's WorkSchedule list and the grid, then sets the editor and item types that
 * the base class and the add handler use. An add needs at least one base schedule to exist. The
 * user picks one, its year is copied into a new year entry, the schedule editor opens, and only
 * then is the object stored through the model's controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	public class ViewControl_WorkSchedule : Pribeza.Quest2.WorkStation.BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.GridControl gridControl_WorkSchedule;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Name;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ScheduleOfYear;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_WorkSchedule;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private System.ComponentModel.IContainer components = null;

		#region "Конструктороры"
		public ViewControl_WorkSchedule()
		{
			InitializeComponent();

			// The view is built after InitializeComponent because it needs the grid control
			// created there.
			myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(WorkSchedule)), gridControl_WorkSchedule);

			gridItemView = gridView_WorkSchedule;
			gridItems = gridControl_WorkSchedule;

			// buttonAdd_Click creates its second editor from myEditorType, so this must name the
			// schedule editor.
			myEditorType = typeof(Editor_WorkSchedule);
			itemsType = typeof(WorkSchedule);

			this.SetViewParam();
		}
		#endregion

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_WorkSchedule));
			this.gridControl_WorkSchedule = new DevExpress.XtraGrid.GridControl();
			this.gridView_WorkSchedule = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_ScheduleOfYear = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_WorkSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_WorkSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControl_WorkSchedule);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl_WorkSchedule, 0);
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
			// gridControl_WorkSchedule
			// 
			this.gridControl_WorkSchedule.AccessibleDescription = resources.GetString("gridControl_WorkSchedule.AccessibleDescription");
			this.gridControl_WorkSchedule.AccessibleName = resources.GetString("gridControl_WorkSchedule.AccessibleName");
			this.gridControl_WorkSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_WorkSchedule.Anchor")));
			this.gridControl_WorkSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_WorkSchedule.BackgroundImage")));
			this.gridControl_WorkSchedule.DataMember = resources.GetString("gridControl_WorkSchedule.DataMember");
			this.gridControl_WorkSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl_WorkSchedule.Dock")));
			// 
			// gridControl_WorkSchedule.EmbeddedNavigator
			// 
			this.gridControl_WorkSchedule.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_WorkSchedule.EmbeddedNavigator.AccessibleDescription");
			this.gridControl_WorkSchedule.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_WorkSchedule.EmbeddedNavigator.AccessibleName");
			this.gridControl_WorkSchedule.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_WorkSchedule.EmbeddedNavigator.Anchor")));
			this.gridControl_WorkSchedule.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_WorkSchedule.EmbeddedNavigator.BackgroundImage")));
			this.gridControl_WorkSchedule.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl_WorkSchedule.EmbeddedNavigator.Enabled")));
			this.gridControl_WorkSchedule.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_WorkSchedule.EmbeddedNavigator.ImeMode")));
			this.gridControl_WorkSchedule.EmbeddedNavigator.Name = "";
			this.gridControl_WorkSchedule.EmbeddedNavigator.Text = resources.GetString("gridControl_WorkSchedule.EmbeddedNavigator.Text");
			this.gridControl_WorkSchedule.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_WorkSchedule.EmbeddedNavigator.TextLocation")));
			this.gridControl_WorkSchedule.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl_WorkSchedule.EmbeddedNavigator.TextStringFormat");
			this.gridControl_WorkSchedule.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_WorkSchedule.EmbeddedNavigator.ToolTip");
			this.gridControl_WorkSchedule.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_WorkSchedule.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl_WorkSchedule.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_WorkSchedule.EmbeddedNavigator.ToolTipTitle");
			this.gridControl_WorkSchedule.Enabled = ((bool)(resources.GetObject("gridControl_WorkSchedule.Enabled")));
			this.gridControl_WorkSchedule.Font = ((System.Drawing.Font)(resources.GetObject("gridControl_WorkSchedule.Font")));
			this.gridControl_WorkSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_WorkSchedule.ImeMode")));
			this.gridControl_WorkSchedule.Location = ((System.Drawing.Point)(resources.GetObject("gridControl_WorkSchedule.Location")));
			this.gridControl_WorkSchedule.MainView = this.gridView_WorkSchedule;
			this.gridControl_WorkSchedule.Name = "gridControl_WorkSchedule";
			this.gridControl_WorkSchedule.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemTextEdit1});
			this.gridControl_WorkSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl_WorkSchedule.RightToLeft")));
			this.gridControl_WorkSchedule.Size = ((System.Drawing.Size)(resources.GetObject("gridControl_WorkSchedule.Size")));
			this.gridControl_WorkSchedule.TabIndex = ((int)(resources.GetObject("gridControl_WorkSchedule.TabIndex")));
			this.gridControl_WorkSchedule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView_WorkSchedule});
			this.gridControl_WorkSchedule.Visible = ((bool)(resources.GetObject("gridControl_WorkSchedule.Visible")));
			// 
			// gridView_WorkSchedule
			// 
			this.gridView_WorkSchedule.ChildGridLevelName = resources.GetString("gridView_WorkSchedule.ChildGridLevelName");
			this.gridView_WorkSchedule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn_Name,
				this.gridColumn_ScheduleOfYear});
			this.gridView_WorkSchedule.GridControl = this.gridControl_WorkSchedule;
			this.gridView_WorkSchedule.GroupFormat = resources.GetString("gridView_WorkSchedule.GroupFormat");
			this.gridView_WorkSchedule.GroupPanelText = resources.GetString("gridView_WorkSchedule.GroupPanelText");
			this.gridView_WorkSchedule.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", ((DevExpress.XtraGrid.Columns.GridColumn)(null)), "(Кол-во: {0})")});
			this.gridView_WorkSchedule.Name = "gridView_WorkSchedule";
			this.gridView_WorkSchedule.NewItemRowText = resources.GetString("gridView_WorkSchedule.NewItemRowText");
			this.gridView_WorkSchedule.OptionsView.ShowAutoFilterRow = true;
			this.gridView_WorkSchedule.PreviewFieldName = resources.GetString("gridView_WorkSchedule.PreviewFieldName");
			this.gridView_WorkSchedule.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Name, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView_WorkSchedule.VertScrollTipFieldName = resources.GetString("gridView_WorkSchedule.VertScrollTipFieldName");
			this.gridView_WorkSchedule.ViewCaption = resources.GetString("gridView_WorkSchedule.ViewCaption");
			// 
			// gridColumn_Name
			// 
			this.gridColumn_Name.Caption = resources.GetString("gridColumn_Name.Caption");
			this.gridColumn_Name.CustomizationCaption = resources.GetString("gridColumn_Name.CustomizationCaption");
			this.gridColumn_Name.FieldName = "Name";
			this.gridColumn_Name.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn_Name.Fixed")));
			this.gridColumn_Name.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn_Name.ImageAlignment")));
			this.gridColumn_Name.ImageIndex = ((int)(resources.GetObject("gridColumn_Name.ImageIndex")));
			this.gridColumn_Name.Name = "gridColumn_Name";
			this.gridColumn_Name.OptionsColumn.AllowEdit = false;
			this.gridColumn_Name.OptionsColumn.AllowFocus = false;
			this.gridColumn_Name.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn_Name.OptionsColumn.ReadOnly = true;
			this.gridColumn_Name.ToolTip = resources.GetString("gridColumn_Name.ToolTip");
			this.gridColumn_Name.Visible = ((bool)(resources.GetObject("gridColumn_Name.Visible")));
			this.gridColumn_Name.VisibleIndex = ((int)(resources.GetObject("gridColumn_Name.VisibleIndex")));
			this.gridColumn_Name.Width = ((int)(resources.GetObject("gridColumn_Name.Width")));
			// 
			// gridColumn_ScheduleOfYear
			// 
			this.gridColumn_ScheduleOfYear.Caption = resources.GetString("gridColumn_ScheduleOfYear.Caption");
			this.gridColumn_ScheduleOfYear.CustomizationCaption = resources.GetString("gridColumn_ScheduleOfYear.CustomizationCaption");
			this.gridColumn_ScheduleOfYear.FieldName = "GetScheduleOfYear";
			this.gridColumn_ScheduleOfYear.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn_ScheduleOfYear.Fixed")));
			this.gridColumn_ScheduleOfYear.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn_ScheduleOfYear.ImageAlignment")));
			this.gridColumn_ScheduleOfYear.ImageIndex = ((int)(resources.GetObject("gridColumn_ScheduleOfYear.ImageIndex")));
			this.gridColumn_ScheduleOfYear.Name = "gridColumn_ScheduleOfYear";
			this.gridColumn_ScheduleOfYear.OptionsColumn.AllowEdit = false;
			this.gridColumn_ScheduleOfYear.OptionsColumn.AllowFocus = false;
			this.gridColumn_ScheduleOfYear.OptionsColumn.ReadOnly = true;
			this.gridColumn_ScheduleOfYear.SummaryItem.DisplayFormat = resources.GetString("gridColumn_ScheduleOfYear.SummaryItem.DisplayFormat");
			this.gridColumn_ScheduleOfYear.SummaryItem.FieldName = resources.GetString("gridColumn_ScheduleOfYear.SummaryItem.FieldName");
			this.gridColumn_ScheduleOfYear.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumn_ScheduleOfYear.ToolTip = resources.GetString("gridColumn_ScheduleOfYear.ToolTip");
			this.gridColumn_ScheduleOfYear.Visible = ((bool)(resources.GetObject("gridColumn_ScheduleOfYear.Visible")));
			this.gridColumn_ScheduleOfYear.VisibleIndex = ((int)(resources.GetObject("gridColumn_ScheduleOfYear.VisibleIndex")));
			this.gridColumn_ScheduleOfYear.Width = ((int)(resources.GetObject("gridColumn_ScheduleOfYear.Width")));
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
			// ViewControl_WorkSchedule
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
			this.Name = "ViewControl_WorkSchedule";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_WorkSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_WorkSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion

		protected override void buttonAdd_Click(object sender, EventArgs e)
		{
			// Without an item type nothing can be created, so the click does nothing.
			if (itemsType == (Type)null) {
				return;
			}
			DatabaseObject newobj = (DatabaseObject)Activator.CreateInstance(itemsType);
			newobj.Model = (Pribeza.Quest2.CommonLibrary.Classes.ModelBase)WSContext.wsModel;
			if (newobj as DatabaseObjectWithName != null) {
				((DatabaseObjectWithName)newobj).uniqName();
			}

			// Проверим - есть ли в БД хотябы одия типовой график
			DatabaseObjectList baseWorkScheduleList = WSContext.wsModel.GetDatabaseObjectList(typeof(BaseWorkSchedule));
			// With no base schedules in the model, the user is warned and nothing is added.
			if (baseWorkScheduleList.Count == 0) {
				MessageBox.Show(WSContext.wsResourse.Message_Error_CanNotAddWorkSchedule, this.labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Выбор базового графика
			WorkSchedule.ScheduleOfYear curScheduleOfYear = new WorkSchedule.ScheduleOfYear();
			BaseEditor myEditor = (BaseEditor)Activator.CreateInstance(typeof(Editor_WorkSchedule_AddBaseSchedule));
			if ( myEditor.exec((DatabaseObject)curScheduleOfYear, BaseEditor.EditorOperation.Add) ) {
				// The chosen base schedule is looked up again by its id; null means it is no
				// longer in the model.
				BaseWorkSchedule curBaseWorkSchedule = (BaseWorkSchedule)WSContext.wsModel.GetDatabaseObjectByID(typeof(BaseWorkSchedule), curScheduleOfYear.baseScheduleId);
				if (curBaseWorkSchedule == (BaseWorkSchedule)null) {
					MessageBox.Show(WSContext.wsResourse.Message_Error_CanNotAddWorkSchedule_DeletedBWS, this.labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The year entry takes its year from the base schedule, not from the user.
				curScheduleOfYear.yearOfSchedule = curBaseWorkSchedule.Year;
				((WorkSchedule)newobj).ScheduleOfYearList.Add(curScheduleOfYear);

				BaseEditor myEditor2 = (BaseEditor)Activator.CreateInstance( myEditorType );
				if( myEditor2.exec(newobj, BaseEditor.EditorOperation.Add) ) {
					// Cancelling either editor leaves the model unchanged. Only a confirmed second
					// editor reaches the controller, and a false result is shown as an error with
					// its text.
					Pribeza.Quest2.CommonLibrary.OperationResult addRes = this.myView.wsModel.controller.Add(newobj);
					if (!(bool)addRes) {
						MessageBox.Show(addRes.ToString(), this.labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// PostAddObject runs only after the controller reports a successful add.
					PostAddObject(newobj);
				}
			}
		}
	}
}
