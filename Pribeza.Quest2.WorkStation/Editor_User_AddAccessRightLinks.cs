/*
 * Shows, in a multi-select grid, every access right from the workstation model that is not yet
 * linked to the user being edited, and closes with OK on a double-click. The constructor builds
 * the controls, creates the view and stores the user editor before filling the grid, because the
 * filling step reads that editor's access right group. Sorting keeps the grid's selection and
 * grouping across the re-sort. The view is disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.WorkStation
{
	public class Editor_User_AddAccessRightLinks : BaseEditor
	{
        #region Designer
        private System.Windows.Forms.GroupBox groupBoxFreeKey;
		private System.Windows.Forms.Panel panelFreeKey;
		private System.Windows.Forms.ToolBar toolBarFreeKey;
		private System.Windows.Forms.Label labelFreeKey;
		protected System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		protected System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		protected System.Windows.Forms.ToolBarButton toolBarButtonChange;
		private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
		private System.Windows.Forms.ImageList imageListToolBar;
        /// <summary>
        /// Source of the already-linked access rights that UpdateFreeAR leaves out of the grid.
        /// </summary>
        private Editor_User userEditor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSupportAPB;
        public DevExpress.XtraGrid.GridControl gridControlFreeAR;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewFreeAR;
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        public Editor_User_AddAccessRightLinks(Editor_User userEditor)
        {
            InitializeComponent();
            myView = new View_Editor_User_AddAccessRightLinks(WSContext.wsModel, this);
            // Must be assigned before UpdateFreeAR runs, which dereferences
            // userEditor.editAccessRightGroup.
            this.userEditor = userEditor;
            UpdateFreeAR();
            needDataBaseOblectCheckSelf = false;
        }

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


		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_User_AddAccessRightLinks));
            this.groupBoxFreeKey = new System.Windows.Forms.GroupBox();
            this.gridControlFreeAR = new DevExpress.XtraGrid.GridControl();
            this.gridViewFreeAR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSupportAPB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelFreeKey = new System.Windows.Forms.Panel();
            this.toolBarFreeKey = new System.Windows.Forms.ToolBar();
            this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonChange = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.labelFreeKey = new System.Windows.Forms.Label();
            this.groupBoxFreeKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFreeAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFreeAR)).BeginInit();
            this.panelFreeKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            // 
            // groupBoxFreeKey
            // 
            resources.ApplyResources(this.groupBoxFreeKey, "groupBoxFreeKey");
            this.groupBoxFreeKey.Controls.Add(this.gridControlFreeAR);
            this.groupBoxFreeKey.Controls.Add(this.panelFreeKey);
            this.groupBoxFreeKey.Name = "groupBoxFreeKey";
            this.groupBoxFreeKey.TabStop = false;
            // 
            // gridControlFreeAR
            // 
            resources.ApplyResources(this.gridControlFreeAR, "gridControlFreeAR");
            //
            // gridControlFreeAR.EmbeddedNavigator
            // 
            resources.ApplyResources(this.gridControlFreeAR.EmbeddedNavigator, "gridControlFreeAR.EmbeddedNavigator");
            this.gridControlFreeAR.EmbeddedNavigator.Name = "";
            this.gridControlFreeAR.MainView = this.gridViewFreeAR;
            this.gridControlFreeAR.Name = "gridControlFreeAR";
            this.gridControlFreeAR.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                             this.gridViewFreeAR});
            // 
            // gridViewFreeAR
            // 
            resources.ApplyResources(this.gridViewFreeAR, "gridViewFreeAR");
            this.gridViewFreeAR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                                  this.gridColumnName,
                                                                                                  this.gridColumnSupportAPB});
            this.gridViewFreeAR.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewFreeAR.GridControl = this.gridControlFreeAR;
            this.gridViewFreeAR.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewFreeAR.Name = "gridViewFreeAR";
			this.gridViewFreeAR.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewFreeAR.OptionsBehavior.Editable = false;
			this.gridViewFreeAR.OptionsCustomization.AllowFilter = false;
			this.gridViewFreeAR.OptionsDetail.AllowZoomDetail = false;
			this.gridViewFreeAR.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewFreeAR.OptionsDetail.ShowDetailTabs = false;
			this.gridViewFreeAR.OptionsSelection.MultiSelect = true;
			this.gridViewFreeAR.OptionsView.ShowAutoFilterRow = true;
			this.gridViewFreeAR.OptionsView.ShowDetailButtons = false;
			this.gridViewFreeAR.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																											new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewFreeAR.DoubleClick += new System.EventHandler(this.gridViewFreeAP_DoubleClick);
			this.gridViewFreeAR.StartSorting += new System.EventHandler(this.gridViewFreeAP_StartSorting);
			this.gridViewFreeAR.EndSorting += new System.EventHandler(this.gridViewFreeAP_EndSorting);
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
			// gridColumnSupportAPB
			// 
			resources.ApplyResources(this.gridColumnSupportAPB, "gridColumnSupportAPB");
			this.gridColumnSupportAPB.FieldName = "Content";
			this.gridColumnSupportAPB.Name = "gridColumnSupportAPB";
			this.gridColumnSupportAPB.OptionsColumn.AllowEdit = false;
			this.gridColumnSupportAPB.OptionsColumn.AllowFocus = false;
			this.gridColumnSupportAPB.OptionsColumn.ReadOnly = true;
			// 
			// panelFreeKey
			// 
			resources.ApplyResources(this.panelFreeKey, "panelFreeKey");
			this.panelFreeKey.Controls.Add(this.toolBarFreeKey);
			this.panelFreeKey.Controls.Add(this.labelFreeKey);
			this.panelFreeKey.Name = "panelFreeKey";
			// 
			// toolBarFreeKey
			// 
			resources.ApplyResources(this.toolBarFreeKey, "toolBarFreeKey");
			this.toolBarFreeKey.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {this.toolBarButtonAdd,
																							   this.toolBarButtonRemove,
																							   this.toolBarButtonChange,
																							   this.toolBarButtonRefresh});
			this.toolBarFreeKey.ImageList = this.imageListToolBar;
			this.toolBarFreeKey.Name = "toolBarFreeKey";
			// 
			// toolBarButtonAdd
			// 
			resources.ApplyResources(this.toolBarButtonAdd, "toolBarButtonAdd");
			// 
			// toolBarButtonRemove
			// 
			resources.ApplyResources(this.toolBarButtonRemove, "toolBarButtonRemove");
			// 
			// toolBarButtonChange
			// 
			resources.ApplyResources(this.toolBarButtonChange, "toolBarButtonChange");
			// 
			// toolBarButtonRefresh
			// 
			resources.ApplyResources(this.toolBarButtonRefresh, "toolBarButtonRefresh");
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.imageListToolBar, "imageListToolBar");
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// labelFreeKey
			// 
			resources.ApplyResources(this.labelFreeKey, "labelFreeKey");
			this.labelFreeKey.Name = "labelFreeKey";
			// 
			// Editor_User_AddAccessRightLinks
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBoxFreeKey);
			this.Name = "Editor_User_AddAccessRightLinks";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Editor_AccessPointGroup_APB_AddLinks_Closing);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxFreeKey, 0);
			this.groupBoxFreeKey.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlFreeAR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFreeAR)).EndInit();
			this.panelFreeKey.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation Base members: initialisation

		/// <summary>
		/// Created in the constructor, returned by GetCurrentView and disposed in the Closing
		/// handler.
		/// </summary>
		protected View_Editor_User_AddAccessRightLinks myView;

		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		#region Data to Editor Transfer
		/// <summary>
		/// Loads nothing from dbObj; it only moves focus to the grid so keyboard search works at
		/// once.
		/// </summary>
		protected override void DataToEditor(DatabaseObject dbObj)
		{
            this.gridControlFreeAR.Focus();
		}
		#endregion

        #region UpdateFreeAR
        public void UpdateFreeAR()
        {
            DatabaseObjectList freeAPs = WSContext.wsModel.GetDatabaseObjectList(typeof(AccessRight));
            DatabaseObjectList apbFreeList = new DatabaseObjectList(typeof(AccessRight));
            // When the model returns null, the grid is bound to the empty apbFreeList rather than
            // left unbound.
            if (freeAPs != null)
                foreach (AccessRight databaseObject in freeAPs)
                    if (!userEditor.editAccessRightGroup.ContainsEntityById(databaseObject.Id))
                        apbFreeList.Add(databaseObject.Clone());
            // The focused row handle is a position, not an entity, so after rebinding it restores
            // the same row index. For example, handle 3 still focuses the fourth row even if
            // linking has removed an earlier entry.
            int handle = this.gridViewFreeAR.FocusedRowHandle;
            gridControlFreeAR.DataSource = apbFreeList;
            this.gridViewFreeAR.FocusedRowHandle = handle;
        }
        #endregion
        #region gridViewFreeAP_DoubleClick
        private void gridViewFreeAP_DoubleClick(object sender, System.EventArgs e)
        {
            // Setting DialogResult ends a modally shown form with OK, like the OK button.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Sorting
        /// <summary>
        /// Null until the first sort starts; it holds the state captured just before a re-sort.
        /// </summary>
        private Hashtable savedSelectionAndGroup = null;
        private void gridViewFreeAP_StartSorting(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            savedSelectionAndGroup = WSUtils.SaveGridSelectionAndGroup(view);
        }
        private void gridViewFreeAP_EndSorting(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Restores the captured selection and grouping only when StartSorting has saved some.
            if (savedSelectionAndGroup != null)
                WSUtils.RestoreGridSelectionAndGroup(view, savedSelectionAndGroup);
        }
        #endregion
        
        #region Editor_AccessPointGroup_APB_AddLinks_Closing
        private void Editor_AccessPointGroup_APB_AddLinks_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Releases the view created in the constructor.
            myView.Dispose();
        }
        #endregion
	}
}
