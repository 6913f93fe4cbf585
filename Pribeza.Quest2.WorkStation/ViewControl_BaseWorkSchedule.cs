/*
 * Shows the base work schedules in a grid and changes how they are added and removed. The
 * constructor hands the grid to the inherited list machinery, bound to the model's
 * BaseWorkSchedule list. Adding runs two editors in turn before the new object is stored. Removing
 * is refused while any WorkSchedule still uses the schedule for its year.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary;


using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// вид календарных графиков
	/// </summary>
	public class ViewControl_BaseWorkSchedule : Pribeza.Quest2.WorkStation.BaseControl_ItemsList
	{

		private DevExpress.XtraGrid.GridControl gridControl_BaseWorkSchedule;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnYear;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_BaseWorkSchedule;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewControl_BaseWorkSchedule() :
			base()
		{
			// InitializeComponent must run first so that the grid control and view exist before
			// they are passed to the view object and stored in gridItemView and gridItems.
			InitializeComponent();
	
			// связываемся с данными
			myView = new View_BaseControl_ItemsList(
				WSContext.wsModel,
				WSContext.wsModel.GetDatabaseObjectList(typeof(BaseWorkSchedule)),
				gridControl_BaseWorkSchedule);
			gridItemView = gridView_BaseWorkSchedule;
			gridItems = gridControl_BaseWorkSchedule;

			// задаем редактор объектов, с которым работаем 
			this.myEditorType = typeof(Editor_BaseWorkSchedule);
			this.itemsType = typeof(BaseWorkSchedule);
			// SetViewParam is called only after the editor type and item type have been set.
			this.SetViewParam();

		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pribeza.Quest2.WorkStation.ViewControl_BaseWorkSchedule));
			this.gridControl_BaseWorkSchedule = new DevExpress.XtraGrid.GridControl();
			this.gridView_BaseWorkSchedule = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnYear = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_BaseWorkSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_BaseWorkSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			resources.ApplyResources(this.labelTaslConfigCaption, "labelTaslConfigCaption");
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.gridControl_BaseWorkSchedule});
			resources.ApplyResources(this.tabPageGrid, "tabPageGrid");
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl_BaseWorkSchedule, 0);
			// 
			// tabPagePreview
			// 
			resources.ApplyResources(this.tabPagePreview, "tabPagePreview");
			// 
			// tabControlItemList
			// 
			resources.ApplyResources(this.tabControlItemList, "tabControlItemList");
			// 
			// toolBar
			// 
			resources.ApplyResources(this.toolBar, "toolBar");
			// 
			// questPrintPreviewControl
			// 
			resources.ApplyResources(this.questPrintPreviewControl, "questPrintPreviewControl");
			// 
			// gridControl_BaseWorkSchedule
			// 
			resources.ApplyResources(this.gridControl_BaseWorkSchedule, "gridControl_BaseWorkSchedule");
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_BaseWorkSchedule.EmbeddedNavigator.AccessibleDescription");
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_BaseWorkSchedule.EmbeddedNavigator.AccessibleName");
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_BaseWorkSchedule.EmbeddedNavigator.Anchor")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_BaseWorkSchedule.EmbeddedNavigator.BackgroundImage")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.Append.Visible = ((bool)(resources.GetObject("resource.Visible")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.CancelEdit.Visible = ((bool)(resources.GetObject("resource.Visible1")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.Edit.Visible = ((bool)(resources.GetObject("resource.Visible2")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.EndEdit.Visible = ((bool)(resources.GetObject("resource.Visible3")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.First.Visible = ((bool)(resources.GetObject("resource.Visible4")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.Last.Visible = ((bool)(resources.GetObject("resource.Visible5")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.Next.Visible = ((bool)(resources.GetObject("resource.Visible6")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.NextPage.Visible = ((bool)(resources.GetObject("resource.Visible7")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.Prev.Visible = ((bool)(resources.GetObject("resource.Visible8")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.PrevPage.Visible = ((bool)(resources.GetObject("resource.Visible9")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Buttons.Remove.Visible = ((bool)(resources.GetObject("resource.Visible10")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl_BaseWorkSchedule.EmbeddedNavigator.Enabled")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_BaseWorkSchedule.EmbeddedNavigator.ImeMode")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Name = "";
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.Text = resources.GetString("gridControl_BaseWorkSchedule.EmbeddedNavigator.Text");
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_BaseWorkSchedule.EmbeddedNavigator.TextLocation")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl_BaseWorkSchedule.EmbeddedNavigator.TextStringFormat");
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_BaseWorkSchedule.EmbeddedNavigator.ToolTip");
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_BaseWorkSchedule.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl_BaseWorkSchedule.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_BaseWorkSchedule.EmbeddedNavigator.ToolTipTitle");
			this.gridControl_BaseWorkSchedule.MainView = this.gridView_BaseWorkSchedule;
			this.gridControl_BaseWorkSchedule.Name = "gridControl_BaseWorkSchedule";
			this.gridControl_BaseWorkSchedule.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																									this.repositoryItemTextEdit1});
			this.gridControl_BaseWorkSchedule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																						this.gridView_BaseWorkSchedule});
			// 
			// gridView_BaseWorkSchedule
			// 
			this.gridView_BaseWorkSchedule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumnName,
																							 this.gridColumnYear});
			this.gridView_BaseWorkSchedule.GridControl = this.gridControl_BaseWorkSchedule;
			this.gridView_BaseWorkSchedule.GroupFormat = resources.GetString("gridView_BaseWorkSchedule.GroupFormat");
			this.gridView_BaseWorkSchedule.GroupPanelText = resources.GetString("gridView_BaseWorkSchedule.GroupPanelText");
			this.gridView_BaseWorkSchedule.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridView_BaseWorkSchedule.Name = "gridView_BaseWorkSchedule";
			this.gridView_BaseWorkSchedule.NewItemRowText = resources.GetString("gridView_BaseWorkSchedule.NewItemRowText");
			this.gridView_BaseWorkSchedule.OptionsView.ShowAutoFilterRow = true;
			this.gridView_BaseWorkSchedule.PreviewFieldName = resources.GetString("gridView_BaseWorkSchedule.PreviewFieldName");
			this.gridView_BaseWorkSchedule.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																						  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gridView_BaseWorkSchedule.VertScrollTipFieldName = resources.GetString("gridView_BaseWorkSchedule.VertScrollTipFieldName");
			this.gridView_BaseWorkSchedule.ViewCaption = resources.GetString("gridView_BaseWorkSchedule.ViewCaption");
			// 
			// gridColumnName
			// 
			resources.ApplyResources(this.gridColumnName, "gridColumnName");
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.AllowFocus = false;
			this.gridColumnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			// 
			// gridColumnYear
			// 
			resources.ApplyResources(this.gridColumnYear, "gridColumnYear");
			this.gridColumnYear.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumnYear.FieldName = "YearString";
			this.gridColumnYear.Name = "gridColumnYear";
			this.gridColumnYear.OptionsColumn.AllowFocus = false;
			this.gridColumnYear.OptionsColumn.ReadOnly = true;
			this.gridColumnYear.SummaryItem.DisplayFormat = resources.GetString("gridColumnYear.SummaryItem.DisplayFormat");
			this.gridColumnYear.SummaryItem.FieldName = resources.GetString("gridColumnYear.SummaryItem.FieldName");
			this.gridColumnYear.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			// 
			// repositoryItemTextEdit1
			// 
			resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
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
			// ViewControl_BaseWorkSchedule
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
			this.Name = "ViewControl_BaseWorkSchedule";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_BaseWorkSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_BaseWorkSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		protected override void buttonAdd_Click(object sender, System.EventArgs e)
		{

			// Without an item type there is nothing to create, so the click does nothing.
			if(itemsType == null) return;

			// создаем объект
			DatabaseObject tmp		= (DatabaseObject)Activator.CreateInstance(itemsType);
			tmp.Model				= WSContext.wsModel;

			// Only objects that carry a name get uniqName applied; other types skip this step.
			DatabaseObjectWithName name_tmp = tmp as DatabaseObjectWithName;
			if (name_tmp != null)
				name_tmp.uniqName();

			// сооздаем форму тарифного календарного графика
			BaseEditor editSet = (BaseEditor)Activator.CreateInstance(
				typeof(Editor_SetBaseWorkSchedule));
			// The setup editor runs first. The main editor opens only if it returns true, and the
			// controller sees the object only if both return true, so cancelling either one stores
			// nothing.
			if(editSet.exec(tmp, BaseEditor.EditorOperation.Add))
			{
				BaseEditor edit = (BaseEditor)Activator.CreateInstance(myEditorType);
				if(edit.exec(tmp, BaseEditor.EditorOperation.Add))
				{
					OperationResult addResult		= myView.wsModel.controller.Add(tmp);
					// A failed Add shows the result text as an error and returns, so PostAddObject
					// runs only for stored objects.
					if(!addResult)
					{
						MessageBox.Show(addResult.ToString(), 
							labelTaslConfigCaption.Text, 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
						return;
					}
					PostAddObject(tmp);
				}

			}
		}

		protected override void buttonRemove_Click(object sender, System.EventArgs e)
		{
			DatabaseObject objRemove		= null;
			if(gridItemView != null)
				objRemove	= WSUtils.GetCurGridObject(gridItemView);

			if(objRemove == null) return;

			BaseWorkSchedule bws	= (BaseWorkSchedule)objRemove;
			// если есть календ. графики которые ссылаются на этот 
			// тарифный календ. график выдаем сообщение
			string str_mess				= "";
			DatabaseObjectList calendarWorkScheduleList	= 
				WSContext.wsModel.GetDatabaseObjectList(typeof(WorkSchedule));
			if(calendarWorkScheduleList != null)
			{
				BaseWorkSchedule curBase;
				foreach(WorkSchedule ws in calendarWorkScheduleList)
				{
					// Each WorkSchedule is asked for its base schedule for the removed schedule's
					// year. A match by Id adds that schedule's name as one line of the message, so
					// two referring schedules give two lines.
					curBase	= ws.GetBaseSchedule(bws.Year);
					if(curBase			!= null &&
						curBase.Id		== bws.Id)
						str_mess		+= ws.Name + "\n";
				}
			}
			// Any collected name blocks removal with a warning. An empty string lets the inherited
			// removal go ahead.
			if(str_mess != "")
			{
				str_mess					= WSContext.wsResourse.Message_Error_CanNotDeletedBaseWorkSchedule +
					"\n"+ str_mess;
				MessageBox.Show(str_mess, labelTaslConfigCaption.Text, MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
				return;
			}
			// ok
			base.buttonRemove_Click(sender, e);
		}
	}
}
