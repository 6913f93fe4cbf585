using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор разрешения доступа: название, описание и список точек доступа с расписаниями
	/// </summary>
	public class Editor_AccessRight : BaseEditor
	{
		private System.Windows.Forms.GroupBox groupBoxCommon;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.GroupBox groupBoxLinks;
		private System.Windows.Forms.ToolBar toolBarLinks;
		private System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		private System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		private System.Windows.Forms.Panel panelSchedule;
		private System.Windows.Forms.Label labelSchedule;
		private System.Windows.Forms.ComboBox comboBoxSchedule;
		public DevExpress.XtraGrid.GridControl gridControlLinks;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewLinks;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnScheduleName;
		private System.ComponentModel.IContainer components = null;

		protected View_Editor_AccessRight myView;

		/// <summary>
		/// редактируемое разрешение доступа
		/// </summary>
		public AccessRight editAccessRightObj;

		public Editor_AccessRight()
		{
			InitializeComponent();
			myView = new View_Editor_AccessRight(WSContext.wsModel);
			myView.MyEditor = this;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxCommon = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.groupBoxLinks = new System.Windows.Forms.GroupBox();
			this.gridControlLinks = new DevExpress.XtraGrid.GridControl();
			this.gridViewLinks = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnScheduleName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toolBarLinks = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
			this.panelSchedule = new System.Windows.Forms.Panel();
			this.labelSchedule = new System.Windows.Forms.Label();
			this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
			this.groupBoxCommon.SuspendLayout();
			this.groupBoxLinks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLinks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLinks)).BeginInit();
			this.panelSchedule.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCommon
			// 
			this.groupBoxCommon.Controls.Add(this.labelName);
			this.groupBoxCommon.Controls.Add(this.textBoxName);
			this.groupBoxCommon.Controls.Add(this.labelDescription);
			this.groupBoxCommon.Controls.Add(this.textBoxDescription);
			this.groupBoxCommon.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxCommon.Name = "groupBoxCommon";
			this.groupBoxCommon.Size = new System.Drawing.Size(634, 112);
			this.groupBoxCommon.TabIndex = 0;
			this.groupBoxCommon.TabStop = false;
			this.groupBoxCommon.Text = "Общие";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(200, 16);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "&Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(16, 32);
			this.textBoxName.MaxLength = 256;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(600, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 60);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(200, 16);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(16, 76);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(600, 20);
			this.textBoxDescription.TabIndex = 3;
			// 
			// groupBoxLinks
			// 
			this.groupBoxLinks.Controls.Add(this.gridControlLinks);
			this.groupBoxLinks.Controls.Add(this.panelSchedule);
			this.groupBoxLinks.Controls.Add(this.toolBarLinks);
			this.groupBoxLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxLinks.Name = "groupBoxLinks";
			this.groupBoxLinks.TabIndex = 1;
			this.groupBoxLinks.TabStop = false;
			this.groupBoxLinks.Text = "Точки доступа и расписания";
			// 
			// toolBarLinks
			// 
			this.toolBarLinks.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarLinks.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.toolBarButtonAdd,
																							this.toolBarButtonRemove});
			this.toolBarLinks.Divider = false;
			this.toolBarLinks.DropDownArrows = true;
			this.toolBarLinks.Name = "toolBarLinks";
			this.toolBarLinks.ShowToolTips = true;
			this.toolBarLinks.TabIndex = 0;
			this.toolBarLinks.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarLinks.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarLinks_ButtonClick);
			// 
			// toolBarButtonAdd
			// 
			this.toolBarButtonAdd.Text = "Добавить";
			this.toolBarButtonAdd.ToolTipText = "Добавить точки доступа с расписаниями";
			// 
			// toolBarButtonRemove
			// 
			this.toolBarButtonRemove.Text = "Удалить";
			this.toolBarButtonRemove.ToolTipText = "Удалить выбранные точки доступа";
			// 
			// gridControlLinks
			// 
			this.gridControlLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlLinks.EmbeddedNavigator.Name = "";
			this.gridControlLinks.MainView = this.gridViewLinks;
			this.gridControlLinks.Name = "gridControlLinks";
			this.gridControlLinks.TabIndex = 1;
			this.gridControlLinks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.gridViewLinks});
			// 
			// gridViewLinks
			// 
			this.gridViewLinks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								 this.gridColumnItemName,
																								 this.gridColumnScheduleName});
			this.gridViewLinks.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewLinks.GridControl = this.gridControlLinks;
			this.gridViewLinks.Name = "gridViewLinks";
			this.gridViewLinks.OptionsBehavior.Editable = false;
			this.gridViewLinks.OptionsSelection.MultiSelect = true;
			this.gridViewLinks.OptionsView.ShowGroupPanel = false;
			this.gridViewLinks.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnItemName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewLinks.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewLinks_FocusedRowChanged);
			// 
			// gridColumnItemName
			// 
			this.gridColumnItemName.Caption = "Точка доступа";
			this.gridColumnItemName.FieldName = "ItemName";
			this.gridColumnItemName.Name = "gridColumnItemName";
			this.gridColumnItemName.OptionsColumn.AllowEdit = false;
			this.gridColumnItemName.OptionsColumn.ReadOnly = true;
			this.gridColumnItemName.VisibleIndex = 0;
			this.gridColumnItemName.Width = 300;
			// 
			// gridColumnScheduleName
			// 
			this.gridColumnScheduleName.Caption = "Расписание";
			this.gridColumnScheduleName.FieldName = "ScheduleName";
			this.gridColumnScheduleName.Name = "gridColumnScheduleName";
			this.gridColumnScheduleName.OptionsColumn.AllowEdit = false;
			this.gridColumnScheduleName.OptionsColumn.ReadOnly = true;
			this.gridColumnScheduleName.VisibleIndex = 1;
			this.gridColumnScheduleName.Width = 280;
			// 
			// panelSchedule
			// 
			this.panelSchedule.Controls.Add(this.labelSchedule);
			this.panelSchedule.Controls.Add(this.comboBoxSchedule);
			this.panelSchedule.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSchedule.Name = "panelSchedule";
			this.panelSchedule.Size = new System.Drawing.Size(628, 32);
			this.panelSchedule.TabIndex = 2;
			// 
			// labelSchedule
			// 
			this.labelSchedule.Location = new System.Drawing.Point(8, 8);
			this.labelSchedule.Name = "labelSchedule";
			this.labelSchedule.Size = new System.Drawing.Size(220, 16);
			this.labelSchedule.TabIndex = 0;
			this.labelSchedule.Text = "&Расписание выбранных точек доступа:";
			// 
			// comboBoxSchedule
			// 
			this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSchedule.Location = new System.Drawing.Point(232, 5);
			this.comboBoxSchedule.Name = "comboBoxSchedule";
			this.comboBoxSchedule.Size = new System.Drawing.Size(384, 21);
			this.comboBoxSchedule.Sorted = true;
			this.comboBoxSchedule.TabIndex = 1;
			this.comboBoxSchedule.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSchedule_SelectionChangeCommitted);
			// 
			// Editor_AccessRight
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.groupBoxLinks);
			this.Controls.Add(this.groupBoxCommon);
			this.Name = "Editor_AccessRight";
			this.Text = "Разрешение доступа";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxCommon, 0);
			this.Controls.SetChildIndex(this.groupBoxLinks, 0);
			this.groupBoxCommon.ResumeLayout(false);
			this.groupBoxLinks.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLinks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLinks)).EndInit();
			this.panelSchedule.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			editAccessRightObj = dbObj as AccessRight;
			if (editAccessRightObj == null)
			{
				Quest2Logger.Write("Editor_AccessRight.DataToEditor received wrong-type obj");
				return;
			}
			textBoxName.Text = editAccessRightObj.Name;
			textBoxDescription.Text = editAccessRightObj.Description;

			comboBoxSchedule.Items.Clear();
			DatabaseObjectList schedules = WSContext.wsModel.GetDatabaseObjectList(typeof(Schedule));
			if (schedules != null)
			{
				foreach (Schedule schedule in schedules)
					comboBoxSchedule.Items.Add(schedule);
			}

			gridControlLinks.DataSource = editAccessRightObj.Link_ScheduleAndItemList;
			updateButtons();

			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			AccessRight accessRight = dbObj as AccessRight;
			if (accessRight == null)
				return;
			accessRight.Name = textBoxName.Text.Trim();
			accessRight.Description = textBoxDescription.Text.Trim();
			// привязки редактируются прямо в списке разрешения (editAccessRightObj == accessRight)
		}

		#region Точки доступа с расписаниями

		private void toolBarLinks_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			DatabaseObjectList links = editAccessRightObj.Link_ScheduleAndItemList;
			if (e.Button == toolBarButtonAdd)
			{
				Editor_AccessRight_AddLink editor = new Editor_AccessRight_AddLink(this);
				if (editor.exec((DatabaseObject)null, EditorOperation.Add))
				{
					DatabaseObjectList freeLinks = editor.gridControlAccessPointAndSchedule.DataSource as DatabaseObjectList;
					if (freeLinks != null)
					{
						foreach (Link_ScheduleAndItem link in freeLinks)
						{
							if (!link.Checked || editAccessRightObj.ContainsEntityById(link.ItemID))
								continue;
							link.Checked = false;
							link.AccessRightID = editAccessRightObj.Id;
							while (links.ContainsId(link.Id))
								link.Id--;
							links.Add(link);
						}
					}
				}
				editor.Dispose();
			}
			else if (e.Button == toolBarButtonRemove)
			{
				DatabaseObjectList selected = WSUtils.GetCurGridObjectList(gridViewLinks);
				if (selected != null)
					links.RemoveList(selected);
			}
			gridControlLinks.RefreshDataSource();
			updateButtons();
		}

		private void gridViewLinks_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			updateButtons();
		}

		/// <summary>
		/// Выбранное расписание назначается всем выделенным точкам доступа
		/// </summary>
		private void comboBoxSchedule_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Schedule schedule = comboBoxSchedule.SelectedItem as Schedule;
			DatabaseObjectList selected = WSUtils.GetCurGridObjectList(gridViewLinks);
			if (schedule == null || selected == null)
				return;
			foreach (Link_ScheduleAndItem link in selected)
				link.ScheduleID = schedule.Id;
			gridControlLinks.RefreshDataSource();
		}

		private void updateButtons()
		{
			Link_ScheduleAndItem link = WSUtils.GetCurGridObject(gridViewLinks) as Link_ScheduleAndItem;
			toolBarButtonRemove.Enabled = link != null;
			comboBoxSchedule.Enabled = link != null;
			comboBoxSchedule.SelectedItem = link == null ? null : link.MySchedule;
		}

		#endregion
	}
}
