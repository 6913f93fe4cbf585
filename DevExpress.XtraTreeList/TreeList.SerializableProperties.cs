/*
 * Exposes the tree list's settings for the designer and for layout serialization, along with
 * accessors for its focus, scroll, data-binding and view state. Most setters first clamp or
 * normalize the incoming value and return early when nothing changes. Only after that do they call
 * LayoutChanged or notify a dependent object such as the customization form or view info. The
 * older flag-based properties always read as None, and they write only while IsLoading, where they
 * convert into the option objects. Focus and scroll positions are clamped against RowCount, which
 * is cached and recomputed lazily from the node tree. FocusedNode and FocusedRow are likewise
 * resolved on first access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Drawing;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.Frames;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Printing;
using DevExpress.XtraTreeList.Scrolling;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Implementation;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraTreeList.Nodes.State;
using DevExpress.XtraTreeList.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Frames;
using System.Drawing.Design;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Accessibility;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.ViewStyles;
using DevExpress.Utils.Design;
using DevExpress.Utils.Paint;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using DevExpress.Utils.Drawing.Animation;

namespace DevExpress.XtraTreeList {
    #region TreeList
    public partial class TreeList : EditorContainer, IPrintable, IXtraSerializable, INavigatableControl, IToolTipControlClient, IAppearanceOwner, ISupportLookAndFeel, IDXManagerPopupMenu, IAccessibleGrid, IXtraSerializableLayout {
        #region options
        [Obsolete("You must use the OptionsBehavior property instead"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BehaviorOptionsFlags BehaviorOptions {
            // Always reports None, so the flag form carries no state of its own. The real values
            // live in OptionsBehavior and OptionsSelection.
            get {
                return BehaviorOptionsFlags.None;
            }
            set {
                // Flags are applied only while the control is loading. At any other time an
                // assignment is silently ignored. The MultiSelect bit goes to OptionsSelection,
                // not OptionsBehavior, so it needs its own conversion step.
                if(IsLoading) {
                    OptionsBehavior.ConvertFromFlags(value);
                    OptionsSelection.SetMultiSelect((value & BehaviorOptionsFlags.MultiSelect) != 0);
                }
            }
        }
        /// <summary>
        /// Lets the options object decide whether it differs from its defaults. It receives this
        /// control so it can take the owner's state into account.
        /// </summary>
        private bool ShouldSerializeOptionsBehavior() {
            return OptionsBehavior.ShouldSerializeCore(this);
        }
        [ Category("Options"), Description("Provides access to the tree list's behavior options."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), XtraSerializableProperty(XtraSerializationVisibility.Content,XtraSerializationFlags.DefaultValue)]
        public TreeListOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        [Obsolete("You must use the OptionsPrint property instead"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrintOptionsFlags PrintOptions {
            // Like BehaviorOptions, reads as None and only forwards the flags into OptionsPrint
            // during loading.
            get {
                return PrintOptionsFlags.None;
            }
            set {
                if(IsLoading) {
                    OptionsPrint.ConvertFromFlags(value);
                }
            }
        }
        private bool ShouldSerializeOptionsPrint() {
            return OptionsPrint.ShouldSerializeCore(this);
        }
        [ Category("Options"), Description("Provides access to the tree list's printing options."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), XtraSerializableProperty(XtraSerializationVisibility.Content,XtraSerializationFlags.DefaultValue)]
        public TreeListOptionsPrint OptionsPrint { get { return optionsPrint; } }
        [ Obsolete("You must use the OptionsMenu property instead"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MenuOptionsFlags MenuOptions {
            // Reads as None; an assigned flag set reaches OptionsMenu only while IsLoading is
            // true.
            get {
                return MenuOptionsFlags.None;
            }
            set {
                if(IsLoading) {
                    OptionsMenu.ConvertFromFlags(value);
                }
            }
        }
        /// <summary>
        /// Serialization of OptionsMenu is decided by the options object itself, given this
        /// control.
        /// </summary>
        private bool ShouldSerializeOptionsMenu() {
            return OptionsMenu.ShouldSerializeCore(this);
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), XtraSerializableProperty(XtraSerializationVisibility.Content, XtraSerializationFlags.DefaultValue), Description("Provides access to the tree list's menu options."), Category("Options")]
        public TreeListOptionsMenu OptionsMenu { get { return optionsMenu; } }
        #endregion
        #region Readded (Serialisale)
        [Category("Appearance"), DefaultValue(BorderStyles.Default), XtraSerializableProperty, Description("Gets or sets the border style for the tree list.")]
        public BorderStyles BorderStyle {
            get { return borderStyle; }
            // The equality check avoids a needless LayoutChanged when the same style is assigned
            // again.
            set {
                if(BorderStyle == value) return;
                borderStyle = value;
                LayoutChanged();
            }
        }
        /// <summary>
        /// ShowButtonMode is serialized and localizable. A change triggers LayoutChanged only when
        /// the mode actually differs.
        /// </summary>
        [XtraSerializableProperty, Description("Gets or sets a value determining the manner in which the editor buttons of TreeList cells are displayed."), Category("Appearance"), DefaultValue(ShowButtonModeEnum.ShowForFocusedCell), Localizable(true)]
        public ShowButtonModeEnum ShowButtonMode {
            get { return showButtonMode; }
            set {
                if(ShowButtonMode == value) return;
                showButtonMode = value;
                LayoutChanged();
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete, Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GroupButtonSize { get { return -1; } set { } }
        [XtraSerializableProperty, Description("Gets or sets the node indicator's width."), DefaultValue(-1), Category("Appearance")]
        public virtual int IndicatorWidth {
            get { return indicatorWidth; }
            // Any value below 4 collapses to -1. For example, 2 becomes -1, while 4 is stored as
            // is. This means tiny widths and the default share one value.
            set {
                if(value < 4) value = -1;
                if(IndicatorWidth == value) return;
                indicatorWidth = value;
                LayoutChanged();
            }
        }
        [ Description("Gets or sets the number of text lines within preview sections."), DefaultValue(1), Localizable(true), XtraSerializableProperty, Category("Appearance")]
        public int PreviewLineCount {
            get { return previewLineCount; }
            // Clamped to the range 1 to 10 before the comparison. For example, 0 becomes 1 and 15
            // becomes 10, so out-of-range input never reaches the layout.
            set {
                if(value < 1) value = 1;
                if(value > 10) value = 10;
                if(PreviewLineCount == value) return;
                previewLineCount = value;
                LayoutChanged();
            }
        }
        [XtraSerializableProperty, Localizable(true), Description("Gets or sets the number column headers that can be simultaneously visible in the customization form."), Category("Appearance"), DefaultValue(7)]
        public int CustomizationRowCount {
            get { return customizationRowCount; }
            // Clamped to 3 to 30; 50 is stored as 30. An open customization form is resized right
            // away, and when no form exists only the field changes.
            set {
                if(value < 3) value = 3;
                if(value > 30) value = 30;
                if(customizationRowCount != value) {
                    customizationRowCount = value;
                    if(CustomizationForm != null) CustomizationForm.UpdateSize();
                }
            }
        }
        /// <summary>
        /// Virtual lower bound for explicit row heights; derived controls can raise or lower it.
        /// </summary>
        protected virtual int MinRowHeight { get { return 8; } }
        /// <summary>
        /// Leaves -1 untouched, whatever MinRowHeight is. Any other value below MinRowHeight is
        /// raised to it. For example, with the base minimum of 8, 5 becomes 8 while 12 and -1 pass
        /// through unchanged.
        /// </summary>
        internal int CheckRowHeight(int value) {
            if(value < MinRowHeight && value != -1) value = MinRowHeight;
            return value;
        }
        [ Description("Gets or sets the height of cells in pixels."), Category("Appearance"), XtraSerializableProperty, DefaultValue(-1), Localizable(true)]
        public int RowHeight {
            get { return rowHeight; }
            // The value is normalized by CheckRowHeight before the comparison. As a result,
            // assigning 3 and then 5 counts as no change the second time, since both become 8.
            set {
                value = CheckRowHeight(value);
                if(RowHeight == value) return;
                rowHeight = value;
                // Sets the view info's RC.NeedsRestore flag before the layout pass, on top of
                // LayoutChanged.
                viewInfo.RC.NeedsRestore = true;
                LayoutChanged();
            }
        }
        [ Description("Gets or sets the column panel height in pixels."), XtraSerializableProperty, DefaultValue(-1), Localizable(true), Category("Appearance")]
        public int ColumnPanelRowHeight {
            get { return columnPanelRowHeight; }
            // Anything below -1 is forced to -1. No upper limit is applied here.
            set {
                if(value < -1) value = -1;
                if(ColumnPanelRowHeight == value) return;
                columnPanelRowHeight = value;
                // Like RowHeight, marks RC for restore before LayoutChanged runs.
                viewInfo.RC.NeedsRestore = true;
                LayoutChanged();
            }
        }
        [ XtraSerializableProperty, Category("Behavior"), Description("Gets or sets the amount of time (in milliseconds) before the node is expanded when another node is dragged over it."), DefaultValue(1000), Localizable(true)]
        public int DragExpandDelay {
            get { return dragExpandDelay; }
            // Clamped to 5 through TimerAction4000 milliseconds. For example, 0 becomes 5 and
            // 10000 becomes 4000. There is no change check and no layout call, because the value
            // only affects drag timing.
            set {
                if(value < 5) value = 5;
                if(value > TimerAction4000) value = TimerAction4000;
                dragExpandDelay = value;
            }
        }
		/// <summary>
		/// Upper bound, in milliseconds, for DragExpandDelay.
		/// </summary>
		const int TimerAction4000 = 4000;
        [Browsable(false)]
        public TreeListCustomizationForm CustomizationForm { get { return customizationForm; } }
        [Browsable(false)]
        public TreeListNodesIterator NodesIterator { get { return nodesIterator; } }
        [Browsable(false)]
        public TreeListPainter Painter { get { return painter; } }
        /// <summary>
        /// Read from the handler rather than stored on the control, so it always mirrors the
        /// handler's current state.
        /// </summary>
        [Browsable(false)]
        public TreeListState State { get { return Handler.State; } }
        [Browsable(false)]
        public bool IsUnboundMode { get { return Data.IsUnboundMode; } }
        [Browsable(false)]
        public virtual bool CanShowEditor {
            // Each check can veto editing. The control must be idle or have a node pressed, and
            // the tree must be editable. The focused row and cell indexes must lie inside RowCount
            // and VisibleColumnCount, and the focused column must allow editing. Only then is the
            // ShowingEditor event raised, and a handler that sets cancel still blocks the editor.
            // Reading this property can therefore raise that event.
            get {
                if(State != TreeListState.Idle && State != TreeListState.NodePressed) return false;
                if(!OptionsBehavior.Editable) return false;
                if(FocusedRowIndex < 0 || FocusedRowIndex > RowCount - 1 || FocusedCellIndex < 0 || FocusedCellIndex > VisibleColumnCount - 1) return false;
                if(!FocusedColumn.OptionsColumn.AllowEdit) return false;
                bool showEditorCancel = false;
                RaiseShowingEditor(ref showEditorCancel);
                return !showEditorCancel;
            }
        }
        [ Description("Gets or sets a value specifying which nodes take part in calculations when applying best fit to columns."), XtraSerializableProperty, DefaultValue(false), Category("Behavior"), Localizable(true)]
        public bool BestFitVisibleOnly { get { return bestFitVisibleOnly; } set { bestFitVisibleOnly = value; } }
		#endregion
		/// <summary>
		/// True only when the control sits on a form that is currently disposing. Without a parent
		/// form it is false.
		/// </summary>
		private bool TreeListFormDisposing { get { Form form = FindForm(); return form != null && form.Disposing; } }
        [Browsable(false)]
        public bool TreeListDisposing { get { return treeListDisposing; } }
        [Browsable(false)]
        public TreeListMultiSelection Selection { get { return selection; } }
        /// <summary>
        /// LookAndFeel is serialized only when its own ShouldSerialize reports a change.
        /// </summary>
        private bool ShouldSerializeLookAndFeel() { return LookAndFeel.ShouldSerialize(); }
        [Category("Appearance"), Description("Provides access to settings which control the tree list's look and feel."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        protected internal UserLookAndFeel ElementsLookAndFeel { get { return elementsLookAndFeel; } }
        [Description("Gets or sets a value specifying when the horizontal scrollbar should be displayed. "), Localizable(true), Category("Layout"), DefaultValue(ScrollVisibility.Auto), XtraSerializableProperty]
        public ScrollVisibility HorzScrollVisibility {
            get { return horzScrollVisibility; }
            set {
                // LayoutChanged runs only when the visibility mode actually changes.
                if(HorzScrollVisibility != value) {
                    horzScrollVisibility = value;
                    LayoutChanged();
                }
            }
        }
        [Category("Behavior"), Description("Gets or sets the offset by which the tree list is scrolled horizontally when the scrollbar buttons are clicked."), DefaultValue(3), XtraSerializableProperty]
        public int HorzScrollStep {
            get { return horzScrollStep; }
            // Kept between 1 and 100 inclusive. For example, 0 becomes 1 and 250 becomes 100.
            set {
                value = Math.Min(100, Math.Max(value, 1));
                if(HorzScrollStep == value) return;
                horzScrollStep = value;
                LayoutChanged();
            }
        }
        [Localizable(true), Description("Gets or sets a value specifying when the tree list's vertical scrollbar is visible."), DefaultValue(ScrollVisibility.Auto), XtraSerializableProperty, Category("Layout")]
        public ScrollVisibility VertScrollVisibility {
            get { return vertScrollVisibility; }
            set {
                if(VertScrollVisibility != value) {
                    vertScrollVisibility = value;
                    LayoutChanged();
                }
            }
        }
        [ Browsable(false)]
        public int SortedColumnCount {
            // While lockSort is zero, the SortedColumns list is trusted. While sorting is locked,
            // that list may lag behind, so the count is rebuilt by scanning every column for a
            // SortOrder other than None.
            get {
                if(lockSort == 0) return SortedColumns.Count;
                int result = 0;
                foreach(TreeListColumn column in Columns) {
                    if(column.SortOrder != SortOrder.None) result++;
                }
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListNode FocusedNode {
            get {
                // The focused node is resolved lazily. If only FocusedRowIndex is known, the node
                // at that visible index is looked up and cached before being returned.
                if(focusedNode == null && FocusedRowIndex != -1) SetFocusedNodeCore(GetNodeByVisibleIndex(FocusedRowIndex));
                return focusedNode;
            }
            set {
                // SetFocusedNode runs only for a different node. Reading FocusedNode here may
                // itself trigger the lazy lookup first.
                if(FocusedNode != value) SetFocusedNode(value);
            }
        }
        /// <summary>
        /// Empty bounds are treated as "not set" and are left out of serialization.
        /// </summary>
        private bool ShouldSerializeCustomizationFormBounds() { return CustomizationFormBounds != Rectangle.Empty; }
        [ XtraSerializableProperty, Browsable(false)]
        public Rectangle CustomizationFormBounds {
            get { return customizationFormBounds; }
            set {
                // The incoming rectangle is normalized by
                // TreeListCustomizationForm.CheckCustomizationFormBounds before any comparison.
                // The stored value is therefore always the checked one.
                value = TreeListCustomizationForm.CheckCustomizationFormBounds(value);
                if(CustomizationFormBounds == value) return;
                customizationFormBounds = value;
                // Pushed to the form only while a form exists and the bounds are non-empty.
                // Otherwise the value is kept for later use.
                if(CustomizationForm != null && !value.IsEmpty) CustomizationForm.Bounds = CustomizationFormBounds;
            }
        }
        protected internal TreeListData Data {
            get { return data; }
            // The previous data object is disposed before the new one replaces it. This makes the
            // control the owner of whatever instance is assigned.
            set {
                if(Data != null) Data.Dispose();
                data = value;
            }
        }
        protected CurrencyManager CurrencyManager {
            get { return currencyManager; }
            // Handlers are detached from the old manager before the new one is attached. This way
            // PositionChanged and ItemChanged arrive from only one source, and the old manager is
            // not left holding references to this control.
            set {
                if(CurrencyManager == value) return;
                if(CurrencyManager != null) {
                    CurrencyManager.PositionChanged -= new EventHandler(CurrencyManager_PositionChanged);
                    CurrencyManager.ItemChanged -= new ItemChangedEventHandler(CurrencyManager_ItemChanged);
                }
                currencyManager = value;
                if(CurrencyManager != null) {
                    CurrencyManager.PositionChanged += new EventHandler(CurrencyManager_PositionChanged);
                    CurrencyManager.ItemChanged += new ItemChangedEventHandler(CurrencyManager_ItemChanged);
                }
            }
        }
        protected int Position {
            // Reports -1 when no currency manager is bound.
            get { return CurrencyManager == null ? -1 : CurrencyManager.Position; }
            set {
                if(CurrencyManager == null) return;
                // Clamped to -1 through List.Count - 1. For example, with 5 items, 9 becomes 4 and
                // -3 becomes -1. The manager's Position is written only when it differs.
                if(value < -1) value = -1;
                if(value > CurrencyManager.List.Count - 1) value = CurrencyManager.List.Count - 1;
                if(CurrencyManager.Position == value) return;
                CurrencyManager.Position = value;
            }
        }
        internal ScrollInfo ScrollInfo { get { return scrollInfo; } }
        /// <summary>
        /// True only while a printer exists and is in its printing phase.
        /// </summary>
        internal bool IsCellPrinting { get { return printer != null && printer.isPrinting; } }
        [Browsable(false)]
        public virtual bool HasFocus {
            get {
                // Focus counts as held in three cases: when the control contains focus, when the
                // container helper holds an internal focus lock, or when an active editor reports
                // that it has focus.
                if(ContainsFocus || ContainerHelper.InternalFocusLock != 0) return true;
                return ActiveEditor != null && ActiveEditor.EditorContainsFocus;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LeftCoord {
            get { return leftCoord; }
            // The upper bound is ColumnTotalWidth and the lower bound is 0, applied in that order.
            // Any active editor is closed before the offset changes and DoLeftCoordChanged runs.
            set {
                if(value > viewInfo.ViewRects.ColumnTotalWidth) value = viewInfo.ViewRects.ColumnTotalWidth;
                if(value < 0) value = 0;
                if(LeftCoord == value) return;
                CloseEditor();
                leftCoord = value;
                DoLeftCoordChanged();
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TopVisibleNodeIndex {
            get { return topVisibleNodeIndex; }
            set {
                // Clamped to RowCount - 1 and then to 0. With no rows, -1 is raised back to 0, so
                // the index is never negative.
                if(value >= RowCount) value = RowCount - 1;
                if(value < 0) value = 0;
                if(value == TopVisibleNodeIndex) return;
                InternalSetTopVisibleNodeIndex(value);
            }
        }
        [ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int VisibleNodesCount { get { return RowCount; } }
        [ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AllNodesCount {
            get {
                if(allNodesCount < Nodes.Count) allNodesCount = CalcAllNodesCount();
                return allNodesCount;
            }
        }
        [ Description("Gets or sets the version of the control's layout."), DefaultValue(""), XtraSerializableProperty, Category("Data")]
        public virtual string LayoutVersion {
            get { return layoutVersion; }
            // A null version is stored as an empty string, so the serialized layout never holds
            // null.
            set {
                if(value == null) value = string.Empty;
                layoutVersion = value;
            }
        }
        protected TreeListHandler Handler { get { return handler; } }
        protected internal virtual int FocusedRowIndex {
            get { return focusedRowIndex; }
            // Range is -1 through RowCount - 1, where -1 means no focused row. For example, with
            // 10 rows, 25 becomes 9.
            set {
                if(value < -1) value = -1;
                if(value >= RowCount) value = RowCount - 1;
                if(value == FocusedRowIndex) return;
                InternalSetFocusedRowIndex(value);
            }
        }
        protected internal virtual RowInfo FocusedRow {
            get {
                RowInfo result = null;
                // Converts the absolute focused row into a position within the rows currently laid
                // out. For example, FocusedRowIndex 12 with TopVisibleNodeIndex 10 gives index 2.
                // The view info is recalculated first if it is stale.
                int index = FocusedRowIndex - TopVisibleNodeIndex;
                if(!ViewInfo.IsValid)
                    ViewInfo.CalcViewInfo();
                if(index > -1 && index < ViewInfo.RowsInfo.Rows.Count) result = ViewInfo.RowsInfo.Rows[index] as RowInfo;
                return result;
            }
        }
        protected internal virtual int FocusedCellIndex {
            get { return focusedCellIndex; }
            set {
                // With AutoMoveRowFocus, moving past either edge wraps into the neighbouring row.
                // For example, with 3 visible columns, row 2 focused and 5 rows, a value of 3
                // moves i to row 3 and resets the cell to 0. A value of -1 from row 2 moves to row
                // 1 and cell 2. Without AutoMoveRowFocus, a value past the end is capped at the
                // last column.
                int i = FocusedRowIndex;
                if(value >= VisibleColumns.Count) {
                    if(OptionsBehavior.AutoMoveRowFocus) {
                        i = Math.Min(i + 1, RowCount - 1);
                        if(i > FocusedRowIndex) value = 0;
                    } else value = VisibleColumns.Count - 1;
                }
                if(value < 0 && OptionsBehavior.AutoMoveRowFocus) {
                    i = Math.Max(i - 1, 0);
                    if(i < FocusedRowIndex) value = VisibleColumns.Count - 1;
                }
                if(value == FocusedCellIndex) return;
                InternalSetFocusedCellIndex(value);
                // The cell is set before the row, so the row update happens with the new cell
                // already in place. Math.Min keeps the row within range.
                FocusedRowIndex = Math.Min(i, RowCount - 1);
            }
        }
        protected internal virtual TreeListColumn PressedColumn {
            get { return pressedColumn; }
            set {
                // Changing the pressed column refreshes the column header info.
                if(PressedColumn != value) {
                    pressedColumn = value;
                    if(value == null) value = null;
                    RefreshColumnsInfo();
                }
            }
        }
        protected internal virtual TreeListNode PressedNode {
            get { return pressedNode; }
            set {
                if(PressedNode != value) pressedNode = value;
            }
        }
        protected internal virtual TreeListColumn SizedColumn {
            get { return sizedColumn; }
            set {
                if(SizedColumn != value) sizedColumn = value;
            }
        }
        /// <summary>
        /// Null is normalized to an empty string, so callers can compare without a null check.
        /// </summary>
        protected internal virtual string IncrementalText {
            get { return incrementalText; }
            set {
                if(value == null) value = "";
                if(IncrementalText == value) return;
                incrementalText = value;
            }
        }
        protected internal bool IsAutoWidth { get { return OptionsView.AutoWidth; } }
        /// <summary>
        /// Returns null when EditorHelper is not a TreeListContainerHelper.
        /// </summary>
        protected internal TreeListContainerHelper ContainerHelper {
            get { return EditorHelper as TreeListContainerHelper; }
        }
        [Description("Obtains the collection of nodes within the XtraTreeList."), Category("Data"), Browsable(true), EditorAttribute("DevExpress.XtraTreeList.Design.NodesEditor, DevExpress.XtraTreeList.v6.2.Design", typeof(System.Drawing.Design.UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListNodes Nodes { get { return nodes; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Browsable(false),
        XtraSerializableProperty(true, true, true)]
        public TreeListColumnCollection Columns { get { return columns; } }
        [Browsable(false)]
        public TreeListViewInfo ViewInfo { get { return viewInfo; } }
        protected int ClientWidth {
            get {
                // Subtracts the vertical scrollbar width when it is shown, then the border width,
                // floored at 0. For example, a width of 400 with a 17-pixel scrollbar and a
                // 2-pixel border gives 381.
                int result = base.ClientSize.Width - (scrollInfo.VScrollVisible ? scrollInfo.ScrollSize : 0);
                return Math.Max(0, result - ViewInfo.BorderSize.Width);
            }
        }
        protected int ClientHeight {
            get {
                int result = base.ClientSize.Height - (scrollInfo.HScrollVisible ? scrollInfo.ScrollSize : 0);
                return Math.Max(0, result - ViewInfo.BorderSize.Height);
            }
        }
        protected internal virtual bool IsNeededHScrollBar {
            get {
                // Never and Always decide the answer outright. In auto-width mode the minimum
                // widths of all columns are compared against the client width less the indicator.
                // Otherwise the total column width is compared against the client width.
                if(HorzScrollVisibility == ScrollVisibility.Never) return false;
                if(HorzScrollVisibility == ScrollVisibility.Always) return true;
                if(IsAutoWidth) return GetMinColumnsWidthRight(0, false) > ClientWidth - viewInfo.ViewRects.IndicatorWidth;
                return viewInfo.ViewRects.ColumnTotalWidth > ClientWidth;
            }
        }
        protected internal virtual bool IsNeededVScrollBar {
            get {
                if(VertScrollVisibility == ScrollVisibility.Never) return false;
                if(VertScrollVisibility == ScrollVisibility.Always) return true;
                // An empty tree never needs the scrollbar, and any scroll offset always needs it.
                // With valid view info, it is needed if rows overflow in height or in count, or if
                // the last row's footer is cut off. Without valid view info, the number of nodes
                // that fit in the height left after the column panel and footer is estimated
                // instead.
                if(Nodes.Count == 0) return false;
                if(TopVisibleNodeIndex != 0) return true;
                if(ViewInfo.IsValid)
                    return viewInfo.ViewRects.RowsTotalHeight > viewInfo.ViewRects.Rows.Height || RowCount > viewInfo.VisibleRowCount || !LowestRowFooterIsVisible;
                else return VisibleNodesCount > ViewInfo.CalcVisibleNodeCount(TopVisibleNode, ClientHeight - ViewInfo.ColumnPanelHeight - ViewInfo.FooterPanelHeight);
            }
        }
        /// <summary>
        /// True when the column collection resolves PreviewFieldName to a column.
        /// </summary>
        internal bool PreviewColumnExists { get { return Columns[PreviewFieldName] != null; } }
        /// <summary>
        /// The lowest row's footer counts as visible only when no footer lines fall outside the
        /// view.
        /// </summary>
        private bool LowestRowFooterIsVisible { get { return LowestRowFooterLines == 0; } }
        protected internal virtual int RowCount {
            get {
                // The cached count is recomputed only when it is below the root node count. A
                // stale cache at or above that count is returned as is, until RecalcRowCount is
                // called.
                if(rowCount < Nodes.Count) rowCount = CalcRowCount();
                return rowCount;
            }
            set {
                if(rowCount != value) {
                    rowCount = value;
                    LayoutChanged();
                }
            }
        }
        /// <summary>
        /// Forces a full recount, bypassing the lazy check in the RowCount getter.
        /// </summary>
        protected internal void RecalcRowCount() {
            rowCount = CalcRowCount();
        }
        protected override Size DefaultSize { get { return new Size(400, 200); } }
        /// <summary>
        /// True during loading and also before initialization has completed.
        /// </summary>
        protected internal bool IsIniting { get { return IsLoading || !IsInitialized; } }
        /// <summary>
        /// Nodes may be force-loaded only while the tree has no root nodes.
        /// </summary>
        protected virtual bool CanForceLoadNodes { get { return Nodes.Count == 0; } }
        private bool CanUseTab { get { return OptionsBehavior.UseTabKey; } }
        [Browsable(false)]
        public virtual bool IsDesignMode { get { return DesignMode; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual StyleFormatConditionCollection FormatConditions { get { return formatConditionsCore; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual FilterConditionCollection FilterConditions { get { return filterConditionsCore; } }
        /// <summary>
        /// An appearance change can alter fonts and sizes, so every dependent cache is invalidated.
        /// This includes appearance, RC, footer rects, auto heights and column fit, and it happens
        /// before LayoutChanged and the customization form refresh.
        /// </summary>
        void OnAppearanceChanged(object sender, EventArgs e) {
            FireChanged();
            viewInfo.SetAppearanceDirty();
            viewInfo.RC.NeedsRestore = true;
            viewInfo.SummaryFooterInfo.NeedsRecalcRects = true;
            ClearAutoHeights();
            FitColumns();
            LayoutChanged();
            RefreshCustomizationForm();
        }
        [ Description("Gets or sets the minimum allowed width of all the columns in a tree list."), DefaultValue(0), Category("Layout")]
        public int MinWidth {
            get { return minWidthCore; }
            // Stored without validation or a layout call.
            set {
                minWidthCore = value;
            }
        }
        protected override AccessibleObject CreateAccessibilityInstance() {
            // Falls back to the standard accessible object when no DX accessible object is
            // available.
            if(DXAccessible == null)
                return base.CreateAccessibilityInstance();
            return DXAccessible.Accessible;
        }
        protected internal virtual Accessibility.TreeListControlAccessible CreateAccessibleInstance() {
            return new DevExpress.XtraTreeList.Accessibility.TreeListControlAccessible(this);
        }
    }
    #endregion
}
