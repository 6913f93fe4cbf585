/*
 * Shows the access points that the edited access right does not yet contain, each paired with a
 * schedule in a grid, so the user can tick rows before confirming. The constructor builds the view
 * and stores the parent editor, then calls UpdateFreeAP. UpdateFreeAP reads schedules and access
 * points from WSContext.wsModel and creates one unsaved link object per free access point. The
 * select and clear buttons set Checked on every row. The overridden timer tick re-enables buttons
 * from the current ticks.
 */
namespace Pribeza.Quest2.WorkStation
{
    using CommonLibrary.Classes;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Editor_AccessRight_AddLink : BaseEditor
    {
        private GroupBox groupBoxDepartment;
        public DevExpress.XtraGrid.GridControl gridControlAccessPointAndSchedule;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchaduleAndItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AccessPoint;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Schedule;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Schedule;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Check;
        /// <summary>
        /// Shared by all instances and seeded from the clock ticks cast to int; it only supplies
        /// temporary link ids.
        /// </summary>
        private static System.Random rnd = new System.Random((int) DateTime.Now.Ticks);
        protected View_Editor_AccessRight_AddLink myView;
        private System.ComponentModel.IContainer components = null;
        private Panel panelFreeAP;
        private Label labelFreeAP;
        private DevExpress.XtraEditors.SimpleButton m_btnUnselectAll;
        private DevExpress.XtraEditors.SimpleButton m_btnSelectAll;
        private Editor_AccessRight arEditor;

        public Editor_AccessRight_AddLink(Editor_AccessRight arEditor)
        {
            this.InitializeComponent();
            this.myView = new View_Editor_AccessRight_AddLink(WSContext.wsModel);
            this.myView.MyEditor = this;
            // Must be assigned before UpdateFreeAP, which reads arEditor.editAccessRightObj to
            // skip points that are already linked.
            this.arEditor = arEditor;
            this.UpdateFreeAP();
            base.needDataBaseOblectCheckSelf = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override View GetCurrentView()
        {
            return this.myView;
        }

        private void InitializeComponent()
        {
            this.groupBoxDepartment = new GroupBox();
            this.gridControlAccessPointAndSchedule = new DevExpress.XtraGrid.GridControl();
            this.gridViewSchaduleAndItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Check = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_AccessPoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Schedule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_Schedule = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panelFreeAP = new Panel();
            this.m_btnUnselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.labelFreeAP = new Label();
            this.groupBoxDepartment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridControlAccessPointAndSchedule).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewSchaduleAndItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemComboBox_Schedule).BeginInit();
            this.panelFreeAP.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 2;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonOK.Name = "buttonOK";
            this.groupBoxDepartment.Controls.Add(this.gridControlAccessPointAndSchedule);
            this.groupBoxDepartment.Controls.Add(this.panelFreeAP);
            this.groupBoxDepartment.Dock = DockStyle.Fill;
            this.groupBoxDepartment.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.groupBoxDepartment.Location = new Point(0, 0);
            this.groupBoxDepartment.Name = "groupBoxDepartment";
            this.groupBoxDepartment.Size = new Size(0x27a, 400);
            this.groupBoxDepartment.TabIndex = 3;
            this.groupBoxDepartment.TabStop = false;
            this.groupBoxDepartment.Text = "&Список доступных точек доступа";
            this.gridControlAccessPointAndSchedule.Dock = DockStyle.Fill;
            this.gridControlAccessPointAndSchedule.EmbeddedNavigator.Name = "";
            this.gridControlAccessPointAndSchedule.Location = new Point(3, 0x48);
            this.gridControlAccessPointAndSchedule.MainView = this.gridViewSchaduleAndItem;
            this.gridControlAccessPointAndSchedule.Name = "gridControlAccessPointAndSchedule";
            this.gridControlAccessPointAndSchedule.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemComboBox_Schedule });
            this.gridControlAccessPointAndSchedule.Size = new Size(0x274, 0x145);
            this.gridControlAccessPointAndSchedule.TabIndex = 4;
            this.gridControlAccessPointAndSchedule.TabStop = false;
            this.gridControlAccessPointAndSchedule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSchaduleAndItem });
            this.gridViewSchaduleAndItem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn_Check, this.gridColumn_AccessPoint, this.gridColumn_Schedule });
            this.gridViewSchaduleAndItem.GridControl = this.gridControlAccessPointAndSchedule;
            this.gridViewSchaduleAndItem.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})") });
            this.gridViewSchaduleAndItem.Name = "gridViewSchaduleAndItem";
            this.gridViewSchaduleAndItem.OptionsView.ShowAutoFilterRow = true;
            this.gridViewSchaduleAndItem.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_AccessPoint, DevExpress.Data.ColumnSortOrder.Ascending) });
            this.gridColumn_Check.Caption = "Выбрать";
            this.gridColumn_Check.FieldName = "Checked";
            this.gridColumn_Check.Name = "gridColumn_Check";
            this.gridColumn_Check.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.gridColumn_Check.Visible = true;
            this.gridColumn_Check.VisibleIndex = 0;
            this.gridColumn_Check.Width = 0x36;
            this.gridColumn_AccessPoint.Caption = "Точка доступа";
            this.gridColumn_AccessPoint.FieldName = "ItemName";
            this.gridColumn_AccessPoint.Name = "gridColumn_AccessPoint";
            this.gridColumn_AccessPoint.OptionsColumn.AllowFocus = false;
            this.gridColumn_AccessPoint.Visible = true;
            this.gridColumn_AccessPoint.VisibleIndex = 1;
            this.gridColumn_AccessPoint.Width = 0x117;
            this.gridColumn_Schedule.Caption = "Расписание";
            this.gridColumn_Schedule.ColumnEdit = this.repositoryItemComboBox_Schedule;
            this.gridColumn_Schedule.FieldName = "MySchedule";
            this.gridColumn_Schedule.Name = "gridColumn_Schedule";
            this.gridColumn_Schedule.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gridColumn_Schedule.Visible = true;
            this.gridColumn_Schedule.VisibleIndex = 2;
            this.gridColumn_Schedule.Width = 0x11f;
            this.repositoryItemComboBox_Schedule.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemComboBox_Schedule.AutoHeight = false;
            this.repositoryItemComboBox_Schedule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemComboBox_Schedule.Name = "repositoryItemComboBox_Schedule";
            this.repositoryItemComboBox_Schedule.Sorted = true;
            this.repositoryItemComboBox_Schedule.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.panelFreeAP.Controls.Add(this.m_btnUnselectAll);
            this.panelFreeAP.Controls.Add(this.m_btnSelectAll);
            this.panelFreeAP.Controls.Add(this.labelFreeAP);
            this.panelFreeAP.Dock = DockStyle.Top;
            this.panelFreeAP.Location = new Point(3, 0x10);
            this.panelFreeAP.Name = "panelFreeAP";
            this.panelFreeAP.Size = new Size(0x274, 0x38);
            this.panelFreeAP.TabIndex = 5;
            this.m_btnUnselectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnUnselectAll.Location = new Point(0x68, 0x18);
            this.m_btnUnselectAll.Name = "m_btnUnselectAll";
            this.m_btnUnselectAll.Size = new Size(0x58, 0x17);
            this.m_btnUnselectAll.TabIndex = 5;
            this.m_btnUnselectAll.Text = "Очистить все";
            this.m_btnUnselectAll.Click += new EventHandler(this.m_btnUnselectAll_Click);
            this.m_btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnSelectAll.Location = new Point(8, 0x18);
            this.m_btnSelectAll.Name = "m_btnSelectAll";
            this.m_btnSelectAll.Size = new Size(0x58, 0x17);
            this.m_btnSelectAll.TabIndex = 4;
            this.m_btnSelectAll.Text = "Выделить все";
            this.m_btnSelectAll.Click += new EventHandler(this.m_btnSelectAll_Click);
            this.labelFreeAP.Dock = DockStyle.Fill;
            this.labelFreeAP.Location = new Point(0, 0);
            this.labelFreeAP.Name = "labelFreeAP";
            this.labelFreeAP.Size = new Size(0x274, 0x38);
            this.labelFreeAP.TabIndex = 0;
            this.labelFreeAP.Text = "Выберите одну или несколько точек доступа с расписаниями для добавления их в группу доступа.";
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x27a, 0x1c0);
            base.Controls.Add(this.groupBoxDepartment);
            base.Name = "Editor_AccessRight_AddLink";
            this.Text = "Точки доступа с расписаниями";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            base.Controls.SetChildIndex(this.groupBoxDepartment, 0);
            this.groupBoxDepartment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridControlAccessPointAndSchedule).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewSchaduleAndItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemComboBox_Schedule).EndInit();
            this.panelFreeAP.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void m_btnSelectAll_Click(object sender, EventArgs e)
        {
            this.setChecked(true);
        }

        private void m_btnUnselectAll_Click(object sender, EventArgs e)
        {
            this.setChecked(false);
        }

        protected override void DataToEditor(DatabaseObject dbObj)
        {
            if (this.gridControlAccessPointAndSchedule.CanFocus)
            {
                this.gridControlAccessPointAndSchedule.Focus();
            }
        }

        /// <summary>
        /// Changes the link objects directly rather than the grid cells, so RefreshDataSource is
        /// needed for the grid to redraw the new values.
        /// </summary>
        private void setChecked(bool check)
        {
            DatabaseObjectList list = this.gridControlAccessPointAndSchedule.DataSource as DatabaseObjectList;
            foreach (Link_ScheduleAndItem item in list)
            {
                item.Checked = check;
            }
            this.gridControlAccessPointAndSchedule.RefreshDataSource();
        }

        public void UpdateFreeAP()
        {
            DatabaseObjectList list = WSContext.wsModel.GetDatabaseObjectList(typeof(Schedule));
            // The first schedule returned becomes the default for every new row; with no
            // schedules, no rows are built at all.
            Schedule selSchedule = (list.Count == 0) ? null : (list[0] as Schedule);
            this.repositoryItemComboBox_Schedule.Items.Clear();
            if (list != null)
            {
                this.repositoryItemComboBox_Schedule.Items.AddRange(list);
            }
            DatabaseObjectList accessPoints = WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointBase));
            DatabaseObjectList links = new DatabaseObjectList(typeof(Link_ScheduleAndItem));
            if (((selSchedule != null) && (accessPoints != null)) && (accessPoints.Count != 0))
            {
                foreach (AccessPointBase ap in accessPoints)
                {
                    // Matching is by access point id, so only points not already in the access
                    // right appear.
                    if (!this.arEditor.editAccessRightObj.ContainsEntityById(ap.Id))
                    {
                        Link_ScheduleAndItem item = new Link_ScheduleAndItem(this.arEditor.editAccessRightObj.Model);
                        // Draws ids until one is unused in this list: rnd.Next() gives 0 to
                        // int.MaxValue-1, so a draw of 5 yields -5, and all temporary ids are zero
                        // or negative.
                        do
                        {
                            item.Id = (int)(-1 * rnd.Next());
                        }
                        while (links.ContainsId(item.Id));
                        item.ItemID = ap.Id;
                        item.ScheduleID = selSchedule.Id;
                        links.Add(item);
                    }
                }
            }
            // The focused row handle is saved and restored so that replacing the data source
            // leaves the cursor at the same row position.
            int focusedRowHandle = this.gridViewSchaduleAndItem.FocusedRowHandle;
            this.gridControlAccessPointAndSchedule.DataSource = links;
            this.gridViewSchaduleAndItem.FocusedRowHandle = focusedRowHandle;
        }

        protected override void timerCheckChange_Tick(object sender, EventArgs e)
        {
            // Commits any open checkbox edit into its link object first, so the count below sees
            // the latest tick.
            this.gridViewSchaduleAndItem.PostEditor();
            bool allChecked = true;
            bool noneChecked = true;
            foreach (Link_ScheduleAndItem item in this.gridControlAccessPointAndSchedule.DataSource as DatabaseObjectList)
            {
                if (item.Checked)
                {
                    noneChecked = false;
                }
                else
                {
                    allChecked = false;
                }
            }
            this.m_btnSelectAll.Enabled = !allChecked;
            this.m_btnUnselectAll.Enabled = !noneChecked;
            // OK follows the clear button and is enabled only while at least one row is ticked.
            // With an empty list, both flags stay true, so all three buttons are disabled.
            this.buttonOK.Enabled = this.m_btnUnselectAll.Enabled;
        }
    }
}
