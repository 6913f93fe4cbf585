/*
 * Edits a Role: DataToEditor copies its name, description and items table into the controls, and
 * EditorToData writes them back and passes the role to the view to prepare it for the database.
 * The constructor builds a View_Editor_Role over WSContext.wsModel. The operator tab moves
 * DatabaseObject items between the view's listOperators and listOperatorsSelected. The policy tree
 * draws a three-state image for each node. A left click on that image, allowed only while readOnly
 * is false, toggles the node, copies the new state to every descendant and recomputes each
 * ancestor. DataToEditor sets readOnly, so it must run before tree clicks are blocked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary.Classes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using System.Data;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Summary description for Editor_Role.
    /// </summary>
	public class Editor_Role : BaseEditor
    {
        #region Designer Variables

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPageLinks;
        private System.Windows.Forms.TabPage tabPageOperators;
        public DevExpress.XtraGrid.GridControl gridControlOperators;
        public DevExpress.XtraGrid.GridControl gridControlOperatorsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOperator;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOperatorsSelected;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOperators;
        private ImageList imageListCheking;
        public DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnIncl;
        /// <summary>
        /// Created once in the constructor and returned by GetCurrentView. It owns the two operator
        /// lists that the set and unset handlers change.
        /// </summary>
        protected View_Editor_Role myView;
        private GroupBox groupBoxCommon;
        private DevExpress.XtraEditors.SimpleButton buttonSetRole;
        private DevExpress.XtraEditors.SimpleButton buttonUnsetRole;
        private System.Windows.Forms.TabPage tabPageFilter;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn checkColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ItemColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        public DevExpress.XtraGrid.GridControl gridControlItems;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Becomes true in DataToEditor when the object is ReadOnly, and treeList_MouseDown checks
        /// it. Nothing shown sets it back to false.
        /// </summary>
        private bool readOnly = false;

        #endregion

        public Editor_Role()
        {
            // The controls are built before the view is made, and the view gets this editor
            // through MyEditor before Fill runs. Anything Fill reaches through MyEditor therefore
            // finds the controls already in place.
            InitializeComponent();
            myView = new View_Editor_Role(WSContext.wsModel);
            myView.MyEditor = this;
            myView.Fill();
        }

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

        protected override View GetCurrentView()
        {
            return myView;
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_Role));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageLinks = new System.Windows.Forms.TabPage();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnIncl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageListCheking = new System.Windows.Forms.ImageList(this.components);
            this.tabPageFilter = new System.Windows.Forms.TabPage();
            this.gridControlItems = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ItemColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageOperators = new System.Windows.Forms.TabPage();
            this.buttonUnsetRole = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSetRole = new DevExpress.XtraEditors.SimpleButton();            
            this.gridControlOperatorsSelected = new DevExpress.XtraGrid.GridControl();
            this.gridViewOperatorsSelected = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlOperators = new DevExpress.XtraGrid.GridControl();
            this.gridViewOperators = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBoxCommon = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.tabPageFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.tabPageOperators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOperatorsSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperatorsSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOperators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperators)).BeginInit();
            this.groupBoxCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 403);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(552, 10);
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(464, 10);
            this.buttonOK.Name = "buttonOK";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageLinks);
            this.tabControl1.Controls.Add(this.tabPageFilter);
            this.tabControl1.Controls.Add(this.tabPageOperators);
            this.tabControl1.Location = new System.Drawing.Point(3, 120);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(629, 280);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.Controls.Add(this.treeList);
            this.tabPageLinks.Location = new System.Drawing.Point(4, 22);
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(621, 254);
            this.tabPageLinks.TabIndex = 0;
            this.tabPageLinks.Text = "Политики безопасности";
            // 
            // treeList
            // 
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnIncl});
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.Size = new System.Drawing.Size(621, 254);
            this.treeList.StateImageList = this.imageListCheking;
            this.treeList.TabIndex = 2;
            this.treeList.TabStop = false;
            this.treeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDown);
            this.treeList.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList_GetStateImage);
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Политика";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.MinWidth = 258;
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowFocus = false;
            this.treeListColumnName.OptionsColumn.ReadOnly = true;
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnName.Width = 88;
            // 
            // treeListColumnIncl
            // 
            this.treeListColumnIncl.Caption = "Check";
            this.treeListColumnIncl.FieldName = "CurrCheckState";
            this.treeListColumnIncl.Name = "treeListColumnIncl";
            // 
            // imageListCheking
            // 
            this.imageListCheking.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListCheking.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCheking.ImageStream")));
            this.imageListCheking.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // tabPageFilter
            // 
            this.tabPageFilter.Controls.Add(this.gridControlItems);
            this.tabPageFilter.Location = new System.Drawing.Point(4, 22);
            this.tabPageFilter.Name = "tabPageFilter";
            this.tabPageFilter.Size = new System.Drawing.Size(621, 254);
            this.tabPageFilter.TabIndex = 2;
            this.tabPageFilter.Text = "Фильтрация событий мониторинга";
            // 
            // gridControlItems
            // 
            this.gridControlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControlItems.EmbeddedNavigator
            // 
            this.gridControlItems.EmbeddedNavigator.Name = "";
            this.gridControlItems.Location = new System.Drawing.Point(0, 0);
            this.gridControlItems.MainView = this.gridView1;
            this.gridControlItems.Name = "gridControlItems";
            this.gridControlItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControlItems.Size = new System.Drawing.Size(621, 254);
            this.gridControlItems.TabIndex = 1;
            this.gridControlItems.TabStop = false;
            this.gridControlItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.checkColumn,
            this.ItemColumn});
            this.gridView1.GridControl = this.gridControlItems;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "", null, "(Кол-во: {0})")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.ItemColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // checkColumn
            // 
            this.checkColumn.Caption = "Разрешена";
            this.checkColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.checkColumn.FieldName = "checkColumn";
            this.checkColumn.Name = "checkColumn";
            this.checkColumn.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.checkColumn.Visible = true;
            this.checkColumn.VisibleIndex = 0;
            this.checkColumn.Width = 91;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // ItemColumn
            // 
            this.ItemColumn.Caption = "Точка доступа";
            this.ItemColumn.FieldName = "ItemColumn";
            this.ItemColumn.Name = "ItemColumn";
            this.ItemColumn.OptionsColumn.AllowEdit = false;
            this.ItemColumn.OptionsColumn.ReadOnly = true;
            this.ItemColumn.Visible = true;
            this.ItemColumn.VisibleIndex = 1;
            this.ItemColumn.Width = 514;
            // 
            // tabPageOperators
            // 
            this.tabPageOperators.Controls.Add(this.buttonUnsetRole);
            this.tabPageOperators.Controls.Add(this.buttonSetRole);
            this.tabPageOperators.Controls.Add(this.gridControlOperatorsSelected);
            this.tabPageOperators.Controls.Add(this.gridControlOperators);
            this.tabPageOperators.Location = new System.Drawing.Point(4, 22);
            this.tabPageOperators.Name = "tabPageOperators";
            this.tabPageOperators.Size = new System.Drawing.Size(621, 254);
            this.tabPageOperators.TabIndex = 1;
            this.tabPageOperators.Text = "Операторы";
            // 
            // buttonUnsetRole
            // 
            this.buttonUnsetRole.Location = new System.Drawing.Point(254, 76);
            this.buttonUnsetRole.Name = "buttonUnsetRole";
            this.buttonUnsetRole.Size = new System.Drawing.Size(112, 32);
            this.buttonUnsetRole.TabIndex = 3;
            this.buttonUnsetRole.Text = "Снять назначение";
            this.buttonUnsetRole.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonSetRole
            // 
            this.buttonSetRole.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetRole.Appearance.Options.UseFont = true;
            this.buttonSetRole.Location = new System.Drawing.Point(254, 32);
            this.buttonSetRole.Name = "buttonSetRole";
            this.buttonSetRole.Size = new System.Drawing.Size(112, 32);
            this.buttonSetRole.TabIndex = 2;
            this.buttonSetRole.Text = "Назначить роль";
            this.buttonSetRole.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // gridControlOperatorsSelected
            // 
            this.gridControlOperatorsSelected.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // gridControlOperatorsSelected.EmbeddedNavigator
            // 
            this.gridControlOperatorsSelected.EmbeddedNavigator.Name = "";
            this.gridControlOperatorsSelected.Location = new System.Drawing.Point(373, 0);
            this.gridControlOperatorsSelected.MainView = this.gridViewOperatorsSelected;
            this.gridControlOperatorsSelected.Name = "gridControlOperatorsSelected";
            this.gridControlOperatorsSelected.Size = new System.Drawing.Size(248, 254);
            this.gridControlOperatorsSelected.TabIndex = 1;
            this.gridControlOperatorsSelected.TabStop = false;
            this.gridControlOperatorsSelected.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOperatorsSelected});
            // 
            // gridViewOperatorsSelected
            // 
            this.gridViewOperatorsSelected.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnOperator});
            this.gridViewOperatorsSelected.GridControl = this.gridControlOperatorsSelected;
            this.gridViewOperatorsSelected.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "", null, "(Кол-во: {0})")});
            this.gridViewOperatorsSelected.Name = "gridViewOperatorsSelected";
            this.gridViewOperatorsSelected.OptionsSelection.MultiSelect = true;
            this.gridViewOperatorsSelected.OptionsView.ShowAutoFilterRow = true;
            this.gridViewOperatorsSelected.OptionsView.ShowGroupPanel = false;
            this.gridViewOperatorsSelected.DoubleClick += new System.EventHandler(this.gridViewOperatorsSelected_DoubleClick);
            this.gridViewOperatorsSelected.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewOperatorsSelected_FocusedRowChanged);
            // 
            // gridColumnOperator
            // 
            this.gridColumnOperator.Caption = "Выбранные операторы";
            this.gridColumnOperator.FieldName = "FullName";
            this.gridColumnOperator.Name = "gridColumnOperator";
            this.gridColumnOperator.OptionsColumn.AllowFocus = false;
            this.gridColumnOperator.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnOperator.OptionsColumn.AllowMove = false;
            this.gridColumnOperator.OptionsColumn.AllowSize = false;
            this.gridColumnOperator.OptionsColumn.ReadOnly = true;
            this.gridColumnOperator.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnOperator.Visible = true;
            this.gridColumnOperator.VisibleIndex = 0;
            // 
            // gridControlOperators
            // 
            this.gridControlOperators.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // gridControlOperators.EmbeddedNavigator
            // 
            this.gridControlOperators.EmbeddedNavigator.Name = "";
            this.gridControlOperators.Location = new System.Drawing.Point(0, 0);
            this.gridControlOperators.MainView = this.gridViewOperators;
            this.gridControlOperators.Name = "gridControlOperators";
            this.gridControlOperators.Size = new System.Drawing.Size(248, 254);
            this.gridControlOperators.TabIndex = 0;
            this.gridControlOperators.TabStop = false;
            this.gridControlOperators.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOperators});
            // 
            // gridViewOperators
            // 
            this.gridViewOperators.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName});
            this.gridViewOperators.GridControl = this.gridControlOperators;
            this.gridViewOperators.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "", null, "(Кол-во: {0})")});
            this.gridViewOperators.Name = "gridViewOperators";
            this.gridViewOperators.OptionsSelection.MultiSelect = true;
            this.gridViewOperators.OptionsView.ShowAutoFilterRow = true;
            this.gridViewOperators.OptionsView.ShowGroupPanel = false;
            this.gridViewOperators.DoubleClick += new System.EventHandler(this.gridViewOperators_DoubleClick);
            this.gridViewOperators.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewOperators_FocusedRowChanged);
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Свободные операторы";
            this.gridColumnName.FieldName = "FullName";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowFocus = false;
            this.gridColumnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnName.OptionsColumn.AllowMove = false;
            this.gridColumnName.OptionsColumn.AllowSize = false;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            this.gridColumnName.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 0;
            this.gridColumnName.Width = 113;
            // 
            // groupBoxCommon
            // 
            this.groupBoxCommon.Controls.Add(this.label2);
            this.groupBoxCommon.Controls.Add(this.label1);
            this.groupBoxCommon.Controls.Add(this.textBoxDescription);
            this.groupBoxCommon.Controls.Add(this.textBoxName);
            this.groupBoxCommon.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxCommon.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCommon.Name = "groupBoxCommon";
            this.groupBoxCommon.Size = new System.Drawing.Size(634, 120);
            this.groupBoxCommon.TabIndex = 0;
            this.groupBoxCommon.TabStop = false;
            this.groupBoxCommon.Text = "Общая &информация";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Описание:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Имя:";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(16, 80);
            this.textBoxDescription.MaxLength = 256;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(600, 20);
            this.textBoxDescription.TabIndex = 3;
            this.textBoxDescription.Text = "textBoxDescription";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(16, 32);
            this.textBoxName.MaxLength = 64;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(600, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.Text = "textBoxName";
            // 
            // Editor_Role
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(634, 448);
            this.Controls.Add(this.groupBoxCommon);
            this.Controls.Add(this.tabControl1);
            this.Name = "Editor_Role";
            this.Text = "Роль";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.groupBoxCommon, 0);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageLinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.tabPageFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.tabPageOperators.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOperatorsSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperatorsSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOperators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperators)).EndInit();
            this.groupBoxCommon.ResumeLayout(false);
            this.groupBoxCommon.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Get Value Functions

        /// <summary>
        /// Casts to Role. Any other type is logged and returns with the controls unchanged.
        /// </summary>
        protected override void DataToEditor(DatabaseObject dbObj)
        {
            Role curRole = dbObj as Role;
            if (curRole == null)
            {
                Quest2Logger.Write("Editor_Role.DataToEditor received wrong-type obj");
                return;
            }
            this.textBoxName.Text = curRole.Name;
            this.textBoxDescription.Text = curRole.Description;

            // A read-only object disables only the two text boxes. The tree is blocked through
            // readOnly, and the operator buttons follow each row's own ReadOnly flag.
            if (dbObj.ReadOnly)
            {
                readOnly = true;
                this.textBoxDescription.Enabled = false;
                this.textBoxName.Enabled = false;
            }

            // Selecting the whole name means the first keystroke replaces it rather than appending
            // to it.
            this.textBoxName.SelectAll();
            this.textBoxName.Focus();

            // The grid is bound to the role's own DataTable, so ticking checkColumn writes
            // straight into that table.
            gridControlItems.DataSource = curRole.ItemsTable;
        }

        /// <summary>
        /// Mirrors DataToEditor. A non-Role is logged and nothing is written back.
        /// </summary>
        protected override void EditorToData(DatabaseObject dbObj)
        {
            Role curRole = dbObj as Role;
            if (curRole == null)
            {
                Quest2Logger.Write("Editor_Role.EditorToData received wrong-type obj");
                return;
            }
            curRole.Name = this.textBoxName.Text;
            curRole.Description = this.textBoxDescription.Text;
            // Assigns the same DataTable reference that DataToEditor bound. The as-cast yields
            // null if DataSource holds something other than a DataTable.
            curRole.ItemsTable = gridControlItems.DataSource as DataTable;
            // Commits any cell still being edited into the data source. Because ItemsTable already
            // points at that same table, the committed value lands in the role before the view
            // prepares it.
            gridView1.PostEditor();
            myView.PrepareDataForTransmiteToDB(curRole);
        }

        #endregion

        #region Events

        /// <summary>
        /// When a соответствующий оператор selected and Click to button
        /// </summary>
        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            // Gets the grid row handles of every selected free operator. Handles equal to
            // InvalidRowHandle are skipped, and read-only operators stay where they are. For
            // example, selecting three rows where one is ReadOnly moves only two.
            int[] curRows = gridViewOperators.GetSelectedRows();
            if (curRows == null)
                return;
            // Handles are processed from the last selected to the first, while the grid is not
            // refreshed until the loop ends.
            for (int i = curRows.Length - 1; i > -1; i--)
            {
                if (curRows[i] == DevExpress.XtraGrid.GridControl.InvalidRowHandle) continue;
                DatabaseObject currow = gridViewOperators.GetRow(curRows[i]) as DatabaseObject;
                if ((currow != null) && (!currow.ReadOnly))
                {
                    myView.listOperators.Remove(currow);
                    myView.listOperatorsSelected.Add(currow);
                }
            }
            // Both grids show the lists that were changed underneath them, so both are refreshed.
            gridControlOperators.RefreshDataSource();
            gridControlOperatorsSelected.RefreshDataSource();
        }

        /// <summary>
        /// When a соответствующий оператор selected and Click to button
        /// </summary>
        private void buttonRemove_Click(object sender, System.EventArgs e)
        {
            // The reverse of buttonAdd_Click. Selected assigned operators that are not ReadOnly go
            // back to listOperators.
            int[] curRows = gridViewOperatorsSelected.GetSelectedRows();
            if (curRows == null)
                return;
            for (int i = curRows.Length - 1; i > -1; i--)
            {
                if (curRows[i] == DevExpress.XtraGrid.GridControl.InvalidRowHandle) continue;
                DatabaseObject currow = gridViewOperatorsSelected.GetRow(curRows[i]) as DatabaseObject;
                if ((currow != null) && (!currow.ReadOnly))
                {
                    myView.listOperators.Add(currow);
                    myView.listOperatorsSelected.Remove(currow);
                }
            }
            gridControlOperators.RefreshDataSource();
            gridControlOperatorsSelected.RefreshDataSource();
        }

        /// <summary>
        /// Add соответствующий оператор by DoubleClick
        /// </summary>
        private void gridViewOperators_DoubleClick(object sender, System.EventArgs e)
        {
            // A double-click counts only when it lands in a row cell, so double-clicking the
            // header or the auto-filter row does nothing. When it does count, it moves the whole
            // selection, not just the clicked row.
            DevExpress.Utils.DXMouseEventArgs ea = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(gridControlOperators, e);
            GridHitInfo info = gridViewOperators.CalcHitInfo(new Point(ea.X, ea.Y));
            if (info.InRowCell) buttonAdd_Click(sender, e);
        }

        /// <summary>
        /// Remove соответствующий оператор by DoubleClick
        /// </summary>
        private void gridViewOperatorsSelected_DoubleClick(object sender, System.EventArgs e)
        {
            // Same hit test as the free-operator grid, but it triggers removal from the assigned
            // list.
            DevExpress.Utils.DXMouseEventArgs ea = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(gridControlOperatorsSelected, e);
            GridHitInfo info = gridViewOperatorsSelected.CalcHitInfo(new Point(ea.X, ea.Y));
            if (info.InRowCell) buttonRemove_Click(sender, e);
        }


        private void gridViewOperatorsSelected_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Enables the unset button only for a focused operator that is not ReadOnly. If no
            // object is focused, the button keeps its previous state.
            DatabaseObject curOperator = WSUtils.GetCurGridObject(gridViewOperatorsSelected);
            if (curOperator != null)
                buttonUnsetRole.Enabled = !curOperator.ReadOnly;
        }

        private void gridViewOperators_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Same rule for the set button, based on the focused free operator.
            DatabaseObject curOperator = WSUtils.GetCurGridObject(gridViewOperators);
            if (curOperator != null)
                buttonSetRole.Enabled = !curOperator.ReadOnly;
        }
    
        #endregion

        #region TreeView events
        private void treeList_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Reads the node's CurrCheckState, which must hold an en_Check value for the cast to
            // work.
            SecurityPolicy.en_Check curState
                = (SecurityPolicy.en_Check)e.Node.GetValue("CurrCheckState");
            switch (curState)
            {
                // Image 0 means Checked, 1 means Unchecked, and any other value, such as
                // Indeterminate, shows image 2. These indexes must match the order of the images
                // in imageListCheking.
                case SecurityPolicy.en_Check.Checked:
                    e.NodeImageIndex = 0;
                    break;
                case SecurityPolicy.en_Check.Unchecked:
                    e.NodeImageIndex = 1;
                    break;
                default:
                    e.NodeImageIndex = 2;
                    break;
            }
        }

		// ----------------------------------------- AUXILIARY FUNCTIONS ------------------------------------
		// если левая кнопка мышки была нажата на кнопке, соответствующей одной из политик безопасности, 
		// то устанавливается состояние нажатой кнопки по одному из следующих принципов:
		// -- если состояние "включено" или "не включено", нажатие кнопки устанавливает состояние "выключено"
		// -- если состояние "выключено", нажатие кнопки устанавливает состояние "включено"
		// Событие не инициируется, если редактор предназначен только для просмотра, без возможности записи 
		// --------------------------------------------------------------------------------------------------
        private void treeList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (readOnly == false))
            {
                // Only a left-button hit on the state image toggles a node. Clicks on the text or
                // the indent are ignored.
                TreeListHitInfo curHitInfo = treeList.CalcHitInfo (new Point(e.X, e.Y));
                if (curHitInfo.HitInfoType == HitInfoType.StateImage)
                    SetCheckedNode(curHitInfo.Node);
            }
        }

		// ----------------------------------------- AUXILIARY FUNCTIONS ------------------------------------
		// функция изменяет состояние политики безопасности по одному из следующих принципов:
		// -- если состояние "включено" или "не включено", нажатие кнопки устанавливает состояние "выключено"
		// -- если состояние "выключено", нажатие кнопки устанавливает состояние "включено"
		// Событие не инициируется, если редактор предназначен только для просмотра, без возможности записи 
		// --------------------------------------------------------------------------------------------------
        private void SetCheckedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            SecurityPolicy.en_Check newChecked;
            SecurityPolicy.en_Check oldChecked = (SecurityPolicy.en_Check)node.GetValue("CurrCheckState");

            // Checked and Indeterminate both become Unchecked, and Unchecked becomes Checked. A
            // partially included policy therefore turns fully off on its first click.
            if (oldChecked == SecurityPolicy.en_Check.Indeterminate || oldChecked == SecurityPolicy.en_Check.Checked)
                newChecked = SecurityPolicy.en_Check.Unchecked;
            else
                newChecked = SecurityPolicy.en_Check.Checked;

            // Focuses the clicked node, then groups every state change between BeginUpdate and
            // EndUpdate so the tree redraws only once.
            treeList.SetFocusedNode(node);

            treeList.BeginUpdate();
            node["CurrCheckState"] = newChecked;
            SetCheckedChildNodes(node, newChecked);
            SetCheckedParentNodes(node, newChecked);
            treeList.EndUpdate();
        }

		// ----------------------------------------- AUXILIARY FUNCTIONS ------------------------------------
		// функция изменяет состояние дочерних политик безопасности для политики, у которой было 
		// инициировано событие MouseDown для левой кнопки
		// Событие не инициируется, если редактор предназначен только для просмотра, без возможности записи 
		// --------------------------------------------------------------------------------------------------
        private void SetCheckedChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, SecurityPolicy.en_Check check)
        {
            // Depth-first recursion gives every descendant, at any depth, the same state as the
            // clicked node. A leaf ends the recursion with zero iterations.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i]["CurrCheckState"] = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

		// ----------------------------------------- AUXILIARY FUNCTIONS ------------------------------------
		// функция изменяет состояние родительских политик безопасности для политики, у которой было 
		// инициировано событие MouseDown для левой кнопки
		// Событие не инициируется, если редактор предназначен только для просмотра, без возможности записи 
		// --------------------------------------------------------------------------------------------------
        private void SetCheckedParentNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, SecurityPolicy.en_Check check)
        {
            // Stops at a root node. Otherwise the parent becomes check only if all its children
            // equal check, and Indeterminate as soon as one differs.
            if (node.ParentNode != null)
            {
                bool b = false;

                // The assignment inside the if keeps the result of the last comparison, so b is
                // true only if the loop broke on a mismatch. For example, with two Checked
                // siblings and the clicked node now Checked, b stays false and the parent becomes
                // Checked.
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                    if (b = (check != (SecurityPolicy.en_Check)node.ParentNode.Nodes[i]["CurrCheckState"]))
                        break;

                node.ParentNode["CurrCheckState"] = b ? SecurityPolicy.en_Check.Indeterminate : check;
                // The clicked node's state, not the parent's new state, is passed upward. A parent
                // set to Indeterminate therefore differs from check, which makes every higher
                // ancestor Indeterminate too.
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        #endregion
    }
}
