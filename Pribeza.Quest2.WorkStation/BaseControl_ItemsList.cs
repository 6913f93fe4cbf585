/*
 * Shows a list of database objects in a card view, grid view or tree list, and ties add, remove,
 * change, refresh and print actions to the current selection. A subclass assigns one of the view
 * fields before SetViewParam runs. SetViewParam then hooks that view's events, and every later
 * selection change recomputes toolbar state through SetButtonStateBySelList. Remove and change
 * read the selection through WSUtils, confirm or edit it, and send it to
 * myView.wsModel.controller, showing an error box when the result is false. Activation keeps the
 * column customization form open across view switches, the sort handlers share savedFocusedRow,
 * and choosing the preview tab builds a print preview.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Card;
using Pribeza.Quest2;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace Pribeza.Quest2.WorkStation {
    /// <summary>
    /// Each view check runs in the same order: card view first, then grid view, then tree list. If
    /// a subclass sets more than one view, only the first in that order is wired up and used.
    /// </summary>
    public class BaseControl_ItemsList : BaseControl {
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem btnAdd;
        private DevExpress.XtraBars.BarButtonItem btnRemove;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarButtonItem btnChange;
        private DevExpress.XtraBars.PopupMenu popupMenuNew;
        private DevExpress.XtraBars.BarManager barManagerNew;
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The grid, card and tree fields start as null and are set by subclasses. Null means that
        /// kind of view is not in use.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridItems = null;
        public GridView gridItemView = null;
        public CardView cardItemView = null;
        protected TreeList treeListItems = null;
        /// <summary>
        /// Loaded in SetViewParam for itemsType. Its count drives whether Remove and Change start
        /// enabled, and whether they are disabled after a removal.
        /// </summary>
        protected DatabaseObjectList mainList = null;
        /// <summary>
        /// The value -999999 means no row handle is saved. gridView_StartSorting sets a real handle
        /// and gridView_EndSorting resets it to this value.
        /// </summary>
        private int savedFocusedRow = -999999;
        /// <summary>
        /// Records whether the grid's column customization form was open when the view was
        /// deactivated, so ActivateView can reopen it.
        /// </summary>
        private bool customizationOpened = false;
        /// <summary>
        /// defaultCanAdd and defaultCanPrint set the Add and Print buttons when there is no
        /// selection list to read flags from.
        /// </summary>
        protected bool defaultCanAdd = true;
        protected bool defaultCanPrint = false;

        public BaseControl_ItemsList() : base() {
            InitializeComponent();
        }
        
        /// <summary>
        /// Returns early unless myView is a View_BaseControl_ItemsList. Because handlers are added
        /// with +=, calling this twice would attach each handler twice.
        /// </summary>
        public override void SetViewParam() {
            View_BaseControl_ItemsList p = myView as View_BaseControl_ItemsList;
            if (p == null) return;
            // Must be assigned before buttonRemove_Click runs, because that method reads
            // mainList.Count after every removal.
            mainList = WSContext.wsModel.GetDatabaseObjectList(this.itemsType);
            // Setting properties
            if (cardItemView != null) {
                cardItemView.DoubleClick += new EventHandler(cardView_DoubleClick);
                cardItemView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(cardView_SelectionChanged);
                cardItemView.OptionsSelection.MultiSelect = true;
                cardItemView.MoveFirst();
            } else if (gridItemView != null) {
                gridItemView.DoubleClick += new EventHandler(gridView_DoubleClick);
                gridItemView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridView_SelectionChanged);
                // The sorting pair keeps the focused row handle across a sort. This is only done
                // for the grid view.
                gridItemView.StartSorting +=new EventHandler(gridView_StartSorting);
                gridItemView.EndSorting +=new EventHandler(gridView_EndSorting);
                gridItemView.OptionsView.ShowFooter = true;
                gridItemView.OptionsSelection.MultiSelect = true;
                gridItemView.MoveFirst();
            } else if (treeListItems != null) {
                treeListItems.DoubleClick += new EventHandler(treeList_DoubleClick);
                treeListItems.SelectionChanged += new EventHandler(treeList_SelectionChanged);
                treeListItems.KeyDown += new KeyEventHandler(treeListItems_KeyDown);
                treeListItems.OptionsSelection.MultiSelect = true;
            }

            if (mainList != null) {
                // A fresh object is created only to read the type-level CanAdd, CanPrint and
                // VisiblePrint flags. Remove and Change wait for a non-empty list.
                DatabaseObject obj = CreateNewObject();
                toolBarButtonAdd.Enabled = obj.CanAdd;
                toolBarButtonPrint.Enabled = obj.CanPrint;
                toolBarButtonPrint.Visible = obj.VisiblePrint;
				bool anyList = mainList.Count > 0;
                toolBarButtonRemove.Enabled = anyList;
                toolBarButtonChange.Enabled = anyList;
			}
			// The preview is built lazily, only when its tab is selected.
			if (tabControlItemList != null) {
			    tabControlItemList.SelectedIndexChanged += new EventHandler(tabControlItemList_SelectedIndexChanged);
			}
        }

		/// <summary>
		/// Releases the designer components, then lets the base control dispose the rest.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null)  {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup. Most properties come from the localized resource set. The popup menu
		/// lists Add, Remove, Refresh and Change, with separators before Refresh and Change. The
		/// shortcuts are Alt+Insert for Add, Delete for Remove and Ctrl+Alt+R for Refresh. Each bar
		/// item forwards to the matching toolbar handler.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseControl_ItemsList));
			this.popupMenuNew = new DevExpress.XtraBars.PopupMenu();
			this.btnAdd = new DevExpress.XtraBars.BarButtonItem();
			this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
			this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.btnChange = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerNew = new DevExpress.XtraBars.BarManager();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.labelTaslConfigCaption.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerNew)).BeginInit();
			this.SuspendLayout();
			//
			//label
			//
			this.labelTaslConfigCaption.AccessibleDescription = ((string)(resources.GetObject("labelTaslConfigCaption.AccessibleDescription")));
			this.labelTaslConfigCaption.AccessibleName = ((string)(resources.GetObject("labelTaslConfigCaption.AccessibleName")));
			this.labelTaslConfigCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTaslConfigCaption.Anchor")));
			this.labelTaslConfigCaption.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTaslConfigCaption.ImageAlign")));
			this.labelTaslConfigCaption.ImageIndex = ((int)(resources.GetObject("labelTaslConfigCaption.ImageIndex")));
			this.labelTaslConfigCaption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTaslConfigCaption.ImeMode")));
			this.labelTaslConfigCaption.Location = ((System.Drawing.Point)(resources.GetObject("labelTaslConfigCaption.Location")));
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			this.labelTaslConfigCaption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTaslConfigCaption.RightToLeft")));
			this.labelTaslConfigCaption.Size = ((System.Drawing.Size)(resources.GetObject("labelTaslConfigCaption.Size")));
			this.labelTaslConfigCaption.TabIndex = ((int)(resources.GetObject("labelTaslConfigCaption.TabIndex")));
			this.labelTaslConfigCaption.Text = resources.GetString("labelTaslConfigCaption.Text");
			this.labelTaslConfigCaption.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTaslConfigCaption.TextAlign")));
			this.labelTaslConfigCaption.Visible = ((bool)(resources.GetObject("labelTaslConfigCaption.Visible")));
			//
			//tabPageGrid
			//
			this.tabPageGrid.AccessibleDescription = ((string)(resources.GetObject("tabPageGrid.AccessibleDescription")));
			this.tabPageGrid.AccessibleName = ((string)(resources.GetObject("tabPageGrid.AccessibleName")));
			this.tabPageGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageGrid.Anchor")));
			this.tabPageGrid.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.AutoScrollMargin")));
			this.tabPageGrid.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.AutoScrollMinSize")));
			this.tabPageGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageGrid.BackgroundImage")));
			this.tabPageGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageGrid.Dock")));
			this.tabPageGrid.Enabled = ((bool)(resources.GetObject("tabPageGrid.Enabled")));
			this.tabPageGrid.Font = ((System.Drawing.Font)(resources.GetObject("tabPageGrid.Font")));
			this.tabPageGrid.ImageIndex = ((int)(resources.GetObject("tabPageGrid.ImageIndex")));
			this.tabPageGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageGrid.ImeMode")));
			this.tabPageGrid.Location = ((System.Drawing.Point)(resources.GetObject("tabPageGrid.Location")));
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageGrid.RightToLeft")));
			this.tabPageGrid.Size = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.Size")));
			this.tabPageGrid.TabIndex = ((int)(resources.GetObject("tabPageGrid.TabIndex")));
			this.tabPageGrid.Text = resources.GetString("tabPageGrid.Text");
			this.tabPageGrid.ToolTipText = resources.GetString("tabPageGrid.ToolTipText");
			this.tabPageGrid.Visible = ((bool)(resources.GetObject("tabPageGrid.Visible")));
			this.tabPageGrid.Click += new System.EventHandler(this.tabPageGrid_Click);
			//
			//tabPagePreview
			//
			this.tabPagePreview.AccessibleDescription = ((string)(resources.GetObject("tabPagePreview.AccessibleDescription")));
			this.tabPagePreview.AccessibleName = ((string)(resources.GetObject("tabPagePreview.AccessibleName")));
			this.tabPagePreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPagePreview.Anchor")));
			this.tabPagePreview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPagePreview.AutoScrollMargin")));
			this.tabPagePreview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPagePreview.AutoScrollMinSize")));
			this.tabPagePreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPagePreview.BackgroundImage")));
			this.tabPagePreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPagePreview.Dock")));
			this.tabPagePreview.Enabled = ((bool)(resources.GetObject("tabPagePreview.Enabled")));
			this.tabPagePreview.Font = ((System.Drawing.Font)(resources.GetObject("tabPagePreview.Font")));
			this.tabPagePreview.ImageIndex = ((int)(resources.GetObject("tabPagePreview.ImageIndex")));
			this.tabPagePreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPagePreview.ImeMode")));
			this.tabPagePreview.Location = ((System.Drawing.Point)(resources.GetObject("tabPagePreview.Location")));
			this.tabPagePreview.Name = "tabPagePreview";
			this.tabPagePreview.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("tabPagePreview.Padding")));
			this.tabPagePreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPagePreview.RightToLeft")));
			this.tabPagePreview.Size = ((System.Drawing.Size)(resources.GetObject("tabPagePreview.Size")));
			this.tabPagePreview.TabIndex = ((int)(resources.GetObject("tabPagePreview.TabIndex")));
			this.tabPagePreview.Text = resources.GetString("tabPagePreview.Text");
			this.tabPagePreview.ToolTipText = resources.GetString("tabPagePreview.ToolTipText");
			this.tabPagePreview.Visible = ((bool)(resources.GetObject("tabPagePreview.Visible")));
			//
			//tabControlItemList
			//
			this.tabControlItemList.AccessibleDescription = ((string)(resources.GetObject("tabControlItemList.AccessibleDescription")));
			this.tabControlItemList.AccessibleName = ((string)(resources.GetObject("tabControlItemList.AccessibleName")));
			this.tabControlItemList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlItemList.Anchor")));
			this.tabControlItemList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlItemList.Dock")));
			this.tabControlItemList.Enabled = ((bool)(resources.GetObject("tabControlItemList.Enabled")));
			this.tabControlItemList.Font = ((System.Drawing.Font)(resources.GetObject("tabControlItemList.Font")));
			this.tabControlItemList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlItemList.ImeMode")));
			this.tabControlItemList.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControlItemList.ItemSize")));
			this.tabControlItemList.Location = ((System.Drawing.Point)(resources.GetObject("tabControlItemList.Location")));
			this.tabControlItemList.Name = "tabControlItemList";
			this.tabControlItemList.Padding = ((System.Drawing.Point)(resources.GetObject("tabControlItemList.Padding")));
			this.tabControlItemList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlItemList.RightToLeft")));
			this.tabControlItemList.SelectedIndex = ((int)(resources.GetObject("tabControlItemList.SelectedIndex")));
			this.tabControlItemList.ShowToolTips = ((bool)(resources.GetObject("tabControlItemList.ShowToolTips")));
			this.tabControlItemList.Size = ((System.Drawing.Size)(resources.GetObject("tabControlItemList.Size")));
			this.tabControlItemList.TabIndex = ((int)(resources.GetObject("tabControlItemList.TabIndex")));
			this.tabControlItemList.Text = resources.GetString("tabControlItemList.Text");
			this.tabControlItemList.Visible = ((bool)(resources.GetObject("tabControlItemList.Visible")));
			//
			//toolBar
			//
			this.toolBar.AccessibleDescription = ((string)(resources.GetObject("toolBar.AccessibleDescription")));
			this.toolBar.AccessibleName = ((string)(resources.GetObject("toolBar.AccessibleName")));
			this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar.Anchor")));
			this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
			this.toolBar.Divider = ((bool)(resources.GetObject("toolBar.Divider")));
			this.toolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar.DropDownArrows")));
			this.toolBar.Enabled = ((bool)(resources.GetObject("toolBar.Enabled")));
			this.toolBar.ImageList = null;
			this.toolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar.ImeMode")));
			this.toolBar.Location = ((System.Drawing.Point)(resources.GetObject("toolBar.Location")));
			this.toolBar.Name = "toolBar";
			this.toolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar.RightToLeft")));
			this.toolBar.ShowToolTips = ((bool)(resources.GetObject("toolBar.ShowToolTips")));
			this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
			this.toolBar.TabIndex = ((int)(resources.GetObject("toolBar.TabIndex")));
			this.toolBar.Text = resources.GetString("toolBar.Text");
			this.toolBar.Visible = ((bool)(resources.GetObject("toolBar.Visible")));
			this.toolBar.Wrappable = ((bool)(resources.GetObject("toolBar.Wrappable")));
			//
			//popupMenuNew
			//
			this.popupMenuNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																									   new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd),
																									   new DevExpress.XtraBars.LinkPersistInfo(this.btnRemove),
																									   new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh, true),
																									   new DevExpress.XtraBars.LinkPersistInfo(this.btnChange, true)});
			this.popupMenuNew.Manager = null;
			this.popupMenuNew.Name = "popupMenuNew";
			//
			//btnAdd
			//
			this.btnAdd.AccessibleDescription = ((string)(resources.GetObject("btnAdd.AccessibleDescription")));
			this.btnAdd.AccessibleName = ((string)(resources.GetObject("btnAdd.AccessibleName")));
			this.btnAdd.Caption = ((string)(resources.GetObject("btnAdd.Caption")));
			this.btnAdd.CategoryGuid = new System.Guid("30fd3556-d818-4890-be69-d32b856042aa");
			this.btnAdd.Description = ((string)(resources.GetObject("btnAdd.Description")));
			this.btnAdd.Hint = ((string)(resources.GetObject("btnAdd.Hint")));
			this.btnAdd.Id = 2;
			this.btnAdd.ImageIndex = 0;
			this.btnAdd.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Insert))));
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("btnAdd.Shortcut")));
			this.btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAdd_ItemClick);
			//
			//btnRemove
			//
			this.btnRemove.AccessibleDescription = ((string)(resources.GetObject("btnRemove.AccessibleDescription")));
			this.btnRemove.AccessibleName = ((string)(resources.GetObject("btnRemove.AccessibleName")));
			this.btnRemove.Caption = ((string)(resources.GetObject("btnRemove.Caption")));
			this.btnRemove.CategoryGuid = new System.Guid("30fd3556-d818-4890-be69-d32b856042aa");
			this.btnRemove.Description = ((string)(resources.GetObject("btnRemove.Description")));
			this.btnRemove.Hint = ((string)(resources.GetObject("btnRemove.Hint")));
			this.btnRemove.Id = 3;
			this.btnRemove.ImageIndex = 1;
			this.btnRemove.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("btnRemove.Shortcut")));
			this.btnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemove_ItemClick);
			//
			//btnRefresh
			//
			this.btnRefresh.AccessibleDescription = ((string)(resources.GetObject("btnRefresh.AccessibleDescription")));
			this.btnRefresh.AccessibleName = ((string)(resources.GetObject("btnRefresh.AccessibleName")));
			this.btnRefresh.Caption = ((string)(resources.GetObject("btnRefresh.Caption")));
			this.btnRefresh.CategoryGuid = new System.Guid("30fd3556-d818-4890-be69-d32b856042aa");
			this.btnRefresh.Description = ((string)(resources.GetObject("btnRefresh.Description")));
			this.btnRefresh.Hint = ((string)(resources.GetObject("btnRefresh.Hint")));
			this.btnRefresh.Id = 4;
			this.btnRefresh.ImageIndex = 3;
			this.btnRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R))));
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("btnRefresh.Shortcut")));
			this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
			//
			//btnChange
			//
			this.btnChange.AccessibleDescription = ((string)(resources.GetObject("btnChange.AccessibleDescription")));
			this.btnChange.AccessibleName = ((string)(resources.GetObject("btnChange.AccessibleName")));
			this.btnChange.Caption = ((string)(resources.GetObject("btnChange.Caption")));
			this.btnChange.CategoryGuid = new System.Guid("30fd3556-d818-4890-be69-d32b856042aa");
			this.btnChange.Description = ((string)(resources.GetObject("btnChange.Description")));
			this.btnChange.Hint = ((string)(resources.GetObject("btnChange.Hint")));
			this.btnChange.Id = 5;
			this.btnChange.ImageIndex = 2;
			this.btnChange.Name = "btnChange";
			this.btnChange.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("btnChange.Shortcut")));
			this.btnChange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnChange_ItemClick);
			//
			//barManagerNew
			//
			this.barManagerNew.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																					this.barSubItem1,
																					this.barStaticItem1,
																					this.btnAdd,
																					this.btnRemove,
																					this.btnRefresh,
																					this.btnChange});
			this.barManagerNew.MaxItemId = 2;
			//
			//barSubItem1
			//
			this.barSubItem1.AccessibleDescription = ((string)(resources.GetObject("barSubItem1.AccessibleDescription")));
			this.barSubItem1.AccessibleName = ((string)(resources.GetObject("barSubItem1.AccessibleName")));
			this.barSubItem1.Caption = ((string)(resources.GetObject("barSubItem1.Caption")));
			this.barSubItem1.Description = ((string)(resources.GetObject("barSubItem1.Description")));
			this.barSubItem1.Hint = ((string)(resources.GetObject("barSubItem1.Hint")));
			this.barSubItem1.Id = 0;
			this.barSubItem1.Name = "barSubItem1";
			this.barSubItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("barSubItem1.Shortcut")));
			//
			//barStaticItem1
			//
			this.barStaticItem1.AccessibleDescription = ((string)(resources.GetObject("barStaticItem1.AccessibleDescription")));
			this.barStaticItem1.AccessibleName = ((string)(resources.GetObject("barStaticItem1.AccessibleName")));
			this.barStaticItem1.Caption = ((string)(resources.GetObject("barStaticItem1.Caption")));
			this.barStaticItem1.Description = ((string)(resources.GetObject("barStaticItem1.Description")));
			this.barStaticItem1.Hint = ((string)(resources.GetObject("barStaticItem1.Hint")));
			this.barStaticItem1.Id = 1;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			//
			//BaseControl_ItemsList
			//
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AccessibleRole = ((System.Windows.Forms.AccessibleRole)(resources.GetObject("$this.AccessibleRole")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BaseControl_ItemsList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.labelTaslConfigCaption.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerNew)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Fills the view and refreshes button state and data before the base activation runs, so
		/// the control is current when shown.
		/// </summary>
		public override void ActivateView(Task tItem) {
            myView.Fill();
            refreshControl();
            base.ActivateView(tItem);
            // Reopens the customization form that DeactivateView closed.
            if (gridItemView != null && customizationOpened) gridItemView.ColumnsCustomization();
            if (cardItemView != null) cardItemView.Focus();
			if (gridItemView != null) gridItems.Focus();
			if (treeListItems != null) treeListItems.Focus();
        }

		/// <summary>
		/// Closes the grid's customization form on deactivation and records whether it was open, so
		/// ActivateView can restore it.
		/// </summary>
		public override void DeactivateView(Task tItem) {
			base.DeactivateView(tItem);
			if (gridItemView != null) {
				customizationOpened = gridItemView.CustomizationForm != null;
				if (customizationOpened) gridItemView.DestroyCustomization();
			}
		}

        /// <summary>
        /// Returns the selected objects from whichever view is in use, or null when no view is set.
        /// </summary>
        protected DatabaseObjectList GetCurObjectList() {
            if (cardItemView != null) {
                return WSUtils.GetCurGridObjectList(cardItemView);
            } else if (gridItemView != null) {
                return WSUtils.GetCurGridObjectList(gridItemView);
            } else if (treeListItems != null) {
                return WSUtils.GetCurTreeObjectList(treeListItems);
            } else {
                return null;
            }
        }
        
        /// <summary>
        /// Same lookup as GetCurObjectList, but returns an ArrayList that buttonRemove_Click can
        /// index and count.
        /// </summary>
        protected ArrayList GetCurObjectArrayList() {
            if (cardItemView != null) {
                return WSUtils.GetCurGridObjectArrayList(cardItemView);
            } else if (gridItemView != null) {
                return WSUtils.GetCurGridObjectArrayList(gridItemView);
            } else if (treeListItems != null) {
                return WSUtils.GetCurTreeObjectArrayList(treeListItems);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Removes the selected objects after a confirmation prompt. A single object uses MsgDelete
        /// and several use MsgGroupDelete. Afterwards the button state is recomputed.
        /// </summary>
        protected override void buttonRemove_Click(object sender, EventArgs e) {
            ArrayList objs = GetCurObjectArrayList();
            if (objs != null) {
                // Saves the selection and grouping state before the removal. The returned snapshot
                // is not kept here.
                if (cardItemView != null) {
                    WSUtils.SaveCardSelectionAndGroup(cardItemView);
                } else if (gridItemView != null) {
                    WSUtils.SaveGridSelectionAndGroup(gridItemView);
                } else if (treeListItems != null) {
                    WSUtils.SaveTreeSelectionAndGroup(treeListItems);
                }
                bool isGroup = objs.Count > 1;
                bool ok = true;
                string m = "";
                if (isGroup) {
                    string objNames = "";
                    // Names at most 16 objects in the prompt. For example, with 20 selected, 16
                    // names are listed and the overflow message receives "4".
                    for (int i=0; i<objs.Count && i<16; i++) {
                        DatabaseObject to = objs[i] as DatabaseObject;
                        if (to != null) objNames = Utils.AddWithSeparator(objNames, to, ",\n\r");
                    }
                    if (objs.Count > 16)
                        objNames += WSContext.wsResourse.MsgGroupOverflowList((objs.Count-16).ToString());
                    m = WSContext.wsResourse.MsgGroupDelete(objNames);
                } else {
                    DatabaseObject to = objs[0] as DatabaseObject;
                    if (to != null) m = WSContext.wsResourse.MsgDelete(to.ToString());
                }
                ok = DialogResult.Yes == MessageBox.Show(
                    m, 
                    labelTaslConfigCaption.Text, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question
                );
                // Check_CanRemove runs only if the user answered Yes, because && short-circuits.
                ok = ok && this.Check_CanRemove(objs);
                if (ok) {
                    OperationResult myModelBaseResult = new OperationResult(true);
                    // The removal list is typed by the first object's runtime type, and null
                    // entries are skipped.
                    DatabaseObject to = objs[0] as DatabaseObject;
					if (to != null) {
						DatabaseObjectList dbList = new DatabaseObjectList(to.GetType());
						foreach (DatabaseObject dbo in objs)
						{
							if (dbo != null)
								dbList.Add(dbo);
						}
                        myModelBaseResult = myView.wsModel.controller.Remove(dbList);
                    } else {
                        myModelBaseResult = new OperationResult(false);
                    }
                    // The OperationResult is tested as a boolean. False means failure, and its
                    // text is shown.
                    if (!myModelBaseResult) {     
                        MessageBox.Show(myModelBaseResult.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                    } else {
                        // Clears the selection only after a successful removal.
                        if (cardItemView != null) {
                            cardItemView.ClearSelection();
                        } else if (gridItemView != null) {
                            gridItemView.ClearSelection();
                        } else if (treeListItems != null) {
                            treeListItems.Selection.Clear();
                        }
                    }
                }
                
            }
            // An empty list disables Remove and Change. Otherwise the view's selection handler is
            // called directly with null arguments to recompute the buttons.
            if (mainList.Count == 0) {
                toolBarButtonRemove.Enabled = false;
                toolBarButtonChange.Enabled = false;
            } else {
                if (gridItems != null) {
                    if (cardItemView != null) {
                        cardView_SelectionChanged(null, null);
                    } else {
                        gridView_SelectionChanged(null, null);
                    }
                }
                if (treeListItems != null) {
                    treeList_SelectionChanged(null, null);
                }
            }
        }

        /// <summary>
        /// After the base refresh, refreshControl re-reads the selection and reloads the grid or
        /// tree data.
        /// </summary>
        protected override void buttonRefresh_Click(object sender, EventArgs e) {
            base.buttonRefresh_Click(sender, e);
            refreshControl();
        }

        /// <summary>
        /// Updates the buttons before reloading the controls, using the selection as it stands at
        /// that moment.
        /// </summary>
        private void refreshControl() {
            SetButtonStateBySelList(GetCurObjectList());
            if (gridItems != null) WSUtils.UpdateGridControl(gridItems);
            if (treeListItems != null) WSUtils.UpdateTreeList(treeListItems);
        }

        /// <summary>
        /// Edits the selection. With none selected it does nothing. With one object it uses the
        /// single-object editor, and with several it edits the whole list, which requires
        /// canChangeList.
        /// </summary>
        protected override void buttonChange_Click(object sender, EventArgs e) {
            DatabaseObjectList objList = GetCurObjectList();
            if (objList == null || objList.Count == 0) {
                return;
            } else if (objList.Count == 1) {
                DatabaseObject obj = objList[0] as DatabaseObject;
                if (obj == null) return;
                // The editor is created by reflection from myEditorType, so that type needs a
                // public parameterless constructor.
                BaseEditor editor = (BaseEditor) Activator.CreateInstance(myEditorType);

                // The editor works on a clone, so a cancelled edit leaves the listed object
                // unchanged. Only the edited copy is passed to controller.Change.
                DatabaseObject editObj = obj.Clone() as DatabaseObject;
                if (editor.exec(editObj, BaseEditor.EditorOperation.Change, this)) {
                    OperationResult modelResult = myView.wsModel.controller.Change(editObj);
                    if (!modelResult) {
                        MessageBox.Show(modelResult.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            } else {
                if (!canChangeList) return;
                // The selection and grouping state is saved so it can be restored after the
                // controller changes the objects.
                Hashtable selGroupInfo = null;
                if (gridItemView != null) {
                    selGroupInfo = WSUtils.SaveGridSelectionAndGroup(gridItemView);
                } else {
                    selGroupInfo = WSUtils.SaveTreeSelectionAndGroup(treeListItems);
                }
				// Every selected object is cloned into a list typed by itemsType, so a cancelled
				// group edit changes nothing.
				DatabaseObjectList objEditList = new DatabaseObjectList(itemsType);
				foreach(DatabaseObject dbo in objList) {
					if (dbo != null) {
						DatabaseObject editObj = dbo.Clone() as DatabaseObject;
						objEditList.Add(editObj);
					}
				}
				BaseEditor editor = (BaseEditor)Activator.CreateInstance(myEditorType);

                if (editor.exec(objEditList, BaseEditor.EditorOperation.Change, this)) {
					// Shows a wait cursor while the controller applies the group change.
					Cursor oldCursor = this.Cursor;
					this.Cursor  = System.Windows.Forms.Cursors.WaitCursor;
					OperationResult modelResult = myView.wsModel.controller.Change(objEditList);
					if (!modelResult) {
						MessageBox.Show(modelResult.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					this.Cursor = oldCursor;
				}
				// The selection is restored whether the edit was accepted, cancelled or failed.
				if (gridItemView != null) {
					WSUtils.RestoreGridSelectionAndGroup(gridItemView, selGroupInfo);
					gridItemView.RefreshData();
				} else {
					WSUtils.RestoreTreeSelectionAndGroup(treeListItems, selGroupInfo);
				}
			}
        }

        /// <summary>
        /// Selection handlers for the grid and card views feed the current selection into
        /// SetButtonStateBySelList.
        /// </summary>
        protected virtual void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            SetButtonStateBySelList(WSUtils.GetCurGridObjectList(gridItemView));
        }

        protected virtual void cardView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            SetButtonStateBySelList(WSUtils.GetCurGridObjectList(cardItemView));
        }

        /// <summary>
        /// Remove is enabled only when every object allows removal. Add needs exactly one object
        /// with CanAdd. Print takes its flags from the first object. Change needs canChangeList or
        /// a single object. For example, three removable objects with canChangeList false give
        /// Remove on, Add off and Change off.
        /// </summary>
        protected virtual void SetButtonStateBySelList(DatabaseObjectList objList) {
            if (objList != null) {
                bool ok = true;
                foreach (DatabaseObject obj in objList) {
                    if (!obj.CanRemove) {
                        ok = false;
                        break;
                    }
                }
                toolBarButtonRemove.Enabled = ok;
                toolBarButtonAdd.Enabled = (objList.Count == 1) && ((objList[0] as DatabaseObject).CanAdd);
                toolBarButtonPrint.Enabled = (objList[0] as DatabaseObject).CanPrint;
                toolBarButtonPrint.Visible = (objList[0] as DatabaseObject).VisiblePrint;
                toolBarButtonChange.Enabled = canChangeList || (objList.Count == 1);
            } else {
                toolBarButtonRemove.Enabled = false;
                toolBarButtonAdd.Enabled = defaultCanAdd;
                toolBarButtonPrint.Enabled = defaultCanPrint;
                toolBarButtonChange.Enabled = false;
            }
        }
        
        /// <summary>
        /// Selection handler for the tree list, using the same button rules.
        /// </summary>
        protected virtual void treeList_SelectionChanged(object sender, EventArgs e) {
            SetButtonStateBySelList(WSUtils.GetCurTreeObjectList(treeListItems));
        }

        /// <summary>
        /// Right expands and Left collapses the focused node. The exact KeyData comparison means a
        /// key pressed with modifiers is ignored.
        /// </summary>
        protected virtual void treeListItems_KeyDown(object sender, KeyEventArgs e) {
            if (treeListItems.FocusedNode == null) return;
            if (e.KeyData == Keys.Right) {
                treeListItems.FocusedNode.Expanded = true;
            }
            else if (e.KeyData == Keys.Left){
                treeListItems.FocusedNode.Expanded = false;
            }
        }

        /// <summary>
        /// Opens the editor only when the double-click lands on a row cell, so clicks on headers or
        /// empty space do nothing.
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e) {
            if (gridItemView != null && gridItems != null) {
                DevExpress.Utils.DXMouseEventArgs ea = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(gridItems, e);
                if (gridItemView.CalcHitInfo(new Point(ea.X, ea.Y)).InRowCell) {
                    buttonChange_Click(sender, e);
                }
            }
        }

        private void cardView_DoubleClick(object sender, EventArgs e) {
        }

        /// <summary>
        /// In the tree, the editor opens only when the hit test finds both a node and a column.
        /// </summary>
        private void treeList_DoubleClick(object sender, EventArgs e) {
            if (treeListItems != null) {
                DevExpress.Utils.DXMouseEventArgs ea = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(treeListItems, e);
                TreeListHitTest ht = treeListItems.CalcHitInfo(new Point(ea.X, ea.Y));
                if (ht.Node != null && ht.Column != null) {
                    buttonChange_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// The bar item handlers forward to the same methods as the toolbar buttons.
        /// </summary>
        private void btnChange_ItemClick(object sender, ItemClickEventArgs e) {
            this.buttonChange_Click(sender, e);
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e) {
            this.buttonRefresh_Click(sender, e);
        }

        private void btnRemove_ItemClick(object sender, ItemClickEventArgs e) {
            this.buttonRemove_Click(sender, e);
        }

        private void btnAdd_ItemClick(object sender, ItemClickEventArgs e) {
            this.buttonAdd_Click(sender, e);
        }

        /// <summary>
        /// After an add, the last row by handle order is selected, and in the grid it is also
        /// focused.
        /// </summary>
        protected override void PostAddObject(DatabaseObject obj) {
            base.PostAddObject(obj);
            if (cardItemView != null) {
                cardItemView.ClearSelection();
                cardItemView.SelectRow(cardItemView.GetRowHandle(cardItemView.RowCount-1));
            } else if (gridItemView != null) {
                gridItemView.ClearSelection();
                gridItemView.SelectRow(gridItemView.GetRowHandle(gridItemView.RowCount-1));
                gridItemView.FocusedRowHandle = gridItemView.GetRowHandle(gridItemView.RowCount - 1);
            }
        }

		/// <summary>
		/// Shows a wait cursor while the preview document is built from the grid or tree, then
		/// restores the previous cursor.
		/// </summary>
		private void tabControlItemList_SelectedIndexChanged(object sender, EventArgs e) {
			if (tabControlItemList.SelectedTab == tabPagePreview) {
			    Cursor cr = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// печать не очень хорошо обрабатывает выборку, выбранную пользователем
				// поэтому здесь передадим вьюк не выбранную часть но - весь
				if (gridItems != null) {
					// задать весь вьюк
					questPrintPreviewControl.PrintableComponentLink.Component = gridItems;
				} else if (treeListItems != null) {
				    // задать всё дерево
					questPrintPreviewControl.PrintableComponentLink.Component = treeListItems;
				}
				// Hides the stop-page-building command, builds the document, sets landscape page
				// settings and shows the preview.
				questPrintPreviewControl.PrintControl.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.StopPageBuilding, DevExpress.XtraPrinting.CommandVisibility.None);
				((DevExpress.XtraPrinting.Link)questPrintPreviewControl.PrintableComponentLink).CreateDocument(questPrintPreviewControl.PrintControl.PrintingSystem);
				questPrintPreviewControl.PrintControl.PrintingSystem.PageSettings.Landscape = true;
				questPrintPreviewControl.PrintControl.Show();
				System.Windows.Forms.Cursor.Current = cr;
			}
		}

		private void tabPageGrid_Click(object sender, EventArgs e) {
		
		}

		/// <summary>
		/// Saves the focused row handle before the sort so gridView_EndSorting can put focus back
		/// on it.
		/// </summary>
		private void gridView_StartSorting(object sender, EventArgs e) {
			GridView senderGridView = sender as GridView;
			savedFocusedRow = senderGridView.FocusedRowHandle;
		}

		/// <summary>
		/// Restores the saved handle only if one was recorded, then resets the -999999 sentinel.
		/// </summary>
		private void gridView_EndSorting(object sender, EventArgs e) {
			GridView senderGridView = sender as GridView;
			if (savedFocusedRow != -999999) {
				senderGridView.FocusedRowHandle = savedFocusedRow;
				savedFocusedRow = -999999;
			}
		}
	}
}
