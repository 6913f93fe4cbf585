/*
 * The core of the TreeList control: it builds and tears down the helper objects the control
 * depends on, and exposes data-binding, image-list, field-name and option properties plus events
 * backed by the Events list. The instance constructor creates the appearance, look-and-feel,
 * painter, view info, input handler, printer, scroll bars, node and column collections, data
 * helper, option objects and style tables, and hooks the control's handlers to their change
 * events. Dispose detaches those handlers and disposes the same objects. Property setters compare
 * against the current value and only then reload data, update a service column or recalculate
 * layout.
 */
#region usings
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Scrolling;
using DevExpress.XtraTreeList.Dragging;
using DevExpress.XtraTreeList.Accessibility;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Container;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;
#endregion

namespace DevExpress.XtraTreeList {
	#region TreeList
	public partial class TreeList : EditorContainer, IPrintable, IXtraSerializable, INavigatableControl, IToolTipControlClient, IAppearanceOwner, DevExpress.LookAndFeel.ISupportLookAndFeel, IDXManagerPopupMenu, IAccessibleGrid, IXtraSerializableLayout {
		/// <summary>
		/// Factory calls such as CreatePainterCore, CreateViewInfo and CreateColumns are virtual
		/// and run from this constructor, so an override executes before any derived class's
		/// constructor body has run. Order matters in several places: ElementsLookAndFeel must
		/// exist before the scroll bars take it as their parent, SortedColumns before the comparer
		/// that receives it, optionsBehavior before AllowDrop reads it, and viewStyles before
		/// SetUpViewStyles fills it.
		/// </summary>
		public TreeList() {
			#region prop inits
			// License validation comes first. LicenseManager.Validate throws when no valid license
			// is found, so construction fails before any component is allocated.
			System.ComponentModel.LicenseManager.Validate(GetType());
			appearance = new TreeListAppearanceCollection(this);
			appearance.Changed += new EventHandler(OnAppearanceChanged);
			this.lookAndFeel = new DevExpress.LookAndFeel.Helpers.ControlUserLookAndFeel(this);
			this.lookAndFeel.StyleChanged += new EventHandler(OnLookAndFeel_StyleChanged);
			this.elementsLookAndFeel = new DevExpress.LookAndFeel.Helpers.EmbeddedLookAndFeel();
			// The embedded look-and-feel is brought in sync here, before the painter, view info
			// and scroll bars are created on top of it.
			UpdateElementsLookAndFeel();
			this.painter = CreatePainterCore();
			this.viewInfo = CreateViewInfo();
			this.handler = CreateHandler();
			this.printer = CreatePrinter();
			this.customizationForm = null;
			this.navigationHelper = new NavigatableControlHelper();
			this.scrollInfo = new ScrollInfo(this);
			// Scroll bar value changes are routed to OnVScroll and OnHScroll. Dispose removes
			// exactly these two handlers.
			this.scrollInfo.VScroll.ValueChanged += new EventHandler(OnVScroll);
			this.scrollInfo.HScroll.ValueChanged += new EventHandler(OnHScroll);
			this.scrollInfo.VScroll.LookAndFeel.ParentLookAndFeel = ElementsLookAndFeel;
			this.scrollInfo.HScroll.LookAndFeel.ParentLookAndFeel = ElementsLookAndFeel;
			// Both scroll bars become child controls, so they paint and take mouse input as
			// separate windows inside the tree list.
			this.Controls.AddRange(new Control[] { this.scrollInfo.VScroll, this.scrollInfo.HScroll });
			this.horzScrollVisibility = ScrollVisibility.Auto;
			this.vertScrollVisibility = ScrollVisibility.Auto;
			this.nodes = new TreeListNodes(this);
			// Columns come from a virtual factory. Their CollectionChanged event drives
			// Columns_Changed, which Dispose unhooks before clearing the collection.
			this.columns = CreateColumns();
			this.columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(Columns_Changed);
			this.dataSource = null;
			this.dataMember = string.Empty;
			this.currencyManager = null;
			this.data = CreateDataCore();
			this.VisibleColumns = new VisibleColumnsList();
			this.SortedColumns = new VisibleColumnsList();
			// The comparer is handed the SortedColumns list created on the line above, so that
			// list must be assigned first.
			this.nodesComparer = new NodesComparer(this, SortedColumns);
			this.nodesIterator = CreateNodesIterator();
			this.selection = new TreeListMultiSelection(this);
			this.errorInfo = new ErrorInfo();
			this.errorInfo.Changed += new System.EventHandler(OnErrorInfo_Changed);
			this.cloneInfoList = new CloneInfoCollection();
			// Zero matches the DefaultValue(0) attribute on RootValue, so an untouched control is
			// not serialized by the designer.
			this.rootValue = 0;
			this.deletingNodeID = -1;
			// The chained assignment sets the three image lists and the pressed and sized column
			// fields to null in one statement.
			this.selectImageList = this.stateImageList = this.columnsImageList = pressedColumn = sizedColumn = null;
			this.pressedNode = null;
			this.currentSetFocus = null;
			// Every lock counter starts at zero. BeginUpdate and EndUpdate in SetUpViewStyles
			// below work against this initial state.
			this.lockUpdate = 0;
			this.lockScrollUpdate = 0;
			this.lockSort = 0;
			this.lockListChanged = 0;
			this.lockUpdateDataSource = 0;
			this.lockUnbound = 0;
			this.lockReloadNodes = 0;
			this.lockDelete = 0;
			this.lockRefresh = 0;
			this.lockDeserializing = 0;
			this.lockExpandCollapse = 0;
			// The DefaultValue attributes on KeyFieldName, ParentFieldName and ImageIndexFieldName
			// hold literal strings. These constants must stay equal to those strings, or the
			// designer will treat defaults as changed values and write them out.
			this.keyFieldName = defKeyFieldName;
			this.parentFieldName = defParentFieldName;
			this.imageIndexFieldName = defImageIndexFieldName;
			// The empty string matches PreviewFieldName's DefaultValue(""), and its setter also
			// normalizes null to empty.
			this.previewFieldName = "";
			this.borderStyle = BorderStyles.Default;
			this.showButtonMode = ShowButtonModeEnum.ShowForFocusedCell;
			autoHeights = new Hashtable();
			this.optionsView = CreateOptionsView();
			// Each option object gets its own Changed handler. Dispose removes the view, behavior,
			// print and selection handlers again. The menu options created below get no handler
			// here.
			this.optionsView.Changed += new BaseOptionChangedEventHandler(OnOptionsViewChanged);
			this.optionsBehavior = CreateOptionsBehavior();
			this.optionsBehavior.Changed += new BaseOptionChangedEventHandler(OnOptionsBehaviorChanged);
			this.optionsPrint = CreateOptionsPrint();
			this.optionsPrint.Changed += new BaseOptionChangedEventHandler(OnOptionsPrintChanged);
			this.optionsSelection = CreateOptionsSelection();
			this.optionsSelection.Changed += new BaseOptionChangedEventHandler(OnOptionsSelectionChanged);
			this.optionsMenu = CreateOptionsMenu();
			ClearInternalSettings();
			this.rowHeight = -1;
			this.columnPanelRowHeight = -1;
			this.previewLineCount = 1;
			this.customizationRowCount = 7;
			this.indicatorWidth = -1;
			this.rowAsFooterCount = 0;
			this.dragExpandDelay = 1000;
			this.horzScrollStep = 3;
			this.treeLevelWidth = 18;
			this.treeLineStyle = LineStyle.Percent50;
			this.viewStyles = new StyleHashTable(this);
			this.viewStylesInfo = CreateViewStylesInfo();
			this.bestFitVisibleOnly = false;
			this.treeListDisposing = false;
			this.mouseIn = false;
			this.blending = null;
			this.styles = new DevExpress.Utils.ViewStyleHashtable();
			this.styles.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(OnStyleCollectionChanged);
			this.styles.IsNeedSerializeStyle += new CheckIsNeedSerializeStyleEventHandler(OnCheckIsNeedSerializeStyle);
			this.customizationFormBounds = System.Drawing.Rectangle.Empty;
			this.layoutVersion = string.Empty;
			// Initial drag-and-drop support follows OptionsBehavior.DragNodes, so this line must
			// stay after optionsBehavior is created above.
			this.AllowDrop = OptionsBehavior.DragNodes;
			this.incrementalText = "";
			this.formatConditionsCore = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatConditionCollection(this);
			this.filterConditionsCore = new FilterConditionCollection(this);
			// Format and filter condition changes are routed to OnFormatConditionChanged and
			// OnFilterCollectionChanged. Both handlers ignore changes while IsLoading is true.
			this.formatConditionsCore.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(OnFormatConditionChanged);
			this.filterConditionsCore.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(OnFilterCollectionChanged);
			#endregion prop inits
			// Control styles and view styles are applied last, once every collection and style
			// table they touch exists.
			SetUpControlStyles();
			SetUpViewStyles();
		}
		/// <summary>
		/// Each event key is a distinct object instance. The Events list matches handlers to keys
		/// by reference, so every key must be unique and created exactly once. The static
		/// constructor guarantees this by running once, before the type is first used. It then
		/// checks the license for the type: when none is returned, or the license type is Trial,
		/// AboutProductsEx.ShowStatic is called.
		/// </summary>
		static TreeList() {
			cellValueChanging = new object();
			cellValueChanged = new object();
			columnChanged = new object();
			getStateImage = new object();
			getSelectImage = new object();
			getPreviewText = new object();
			getPrintPreviewText = new object();
			getPrintCustomSummaryValue = new object();
			getCustomSummaryValue = new object();
			customNodeCellEdit = new object();
			nodeCellStyle = new object();
			getNodeDisplayValue = new object();
			beforeExpand = new object();
			beforeCollapse = new object();
			beforeDragNode = new object();
			beforeFocusNode = new object();
			afterExpand = new object();
			afterCollapse = new object();
			afterDragNode = new object();
			afterFocusNode = new object();
			calcNodeHeight = new object();
			calcNodeDragImageIndex = new object();
			nodeChanged = new object();
			focusedNodeChanged = new object();
			focusedColumnChanged = new object();
			columnWidthChanged = new object();
			compareNodeValues = new object();
			validatingEditor = new object();
			validateNode = new object();
			invalidValueException = new object();
			invalidNodeException = new object();
			selectionChanged = new object();
			stateChanged = new object();
			dragCancelNode = new object();
			showCustomizationForm = new object();
			hideCustomizationForm = new object();
			columnButtonClick = new object();
			shownEditor = new object();
			hiddenEditor = new object();
			customDrawNodeIndicator = new object();
			customDrawNodeImages = new object();
			customDrawColumnHeader = new object();
			customDrawNodePreview = new object();
			customDrawNodeButton = new object();
			customDrawNodeCell = new object();
			customDrawFooter = new object();
			customDrawRowFooter = new object();
			customDrawFooterCell = new object();
			customDrawRowFooterCell = new object();
			customDrawEmptyArea = new object();
			customDrawNodeIndent = new object();
			treelistMenuItemClick = new object();
			showTreeListMenu = new object();
			leftCoordChanged = new object();
			topVisibleNodeIndexChanged = new object();
			stateImageClick = new object();
			selectImageClick = new object();
			defaultPaintHelperChanged = new object();
			showingEditor = new object();
			nodesReloaded = new object();
			createCustomNode = new object();
			startSorting = new object();
			endSorting = new object();
			layoutUpdated = new object();
			layoutUpgrade = new object();
			beforeLoadLayout = new object();
			virtualTreeGetChildNodes = new object();
			virtualTreeGetCellValue = new object();
			filterNode = new object();
			Utils.About.DXLicense license = System.ComponentModel.LicenseManager.Validate(typeof(TreeList), null) as Utils.About.DXLicense;
			if(license == null || license.LicType == Utils.About.DXLicenseType.Trial)
				Utils.About.AboutProductsEx.ShowStatic();
		}
		/// <summary>
		/// Returning false means look-and-feel changes are also applied to child controls, such as
		/// the scroll bars added in the constructor.
		/// </summary>
		bool DevExpress.LookAndFeel.ISupportLookAndFeel.IgnoreChildren { get { return false; } }
		/// <summary>
		/// With UserPaint and AllPaintingInWmPaint, the control draws everything itself in WM_PAINT
		/// and skips the separate background erase. DoubleBuffer renders each frame off screen to
		/// avoid flicker. SupportsTransparentBackColor lets BackColor carry an alpha below 255.
		/// </summary>
		void SetUpControlStyles() {
			this.SetStyle(
				System.Windows.Forms.ControlStyles.UserPaint |
				System.Windows.Forms.ControlStyles.SupportsTransparentBackColor |
				System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
				System.Windows.Forms.ControlStyles.DoubleBuffer
				, true);
		}
		/// <summary>
		/// Defaults are restored before FillViewStyles fills viewStyles, so filled values are not
		/// overwritten. The try/finally pairs EndUpdate with BeginUpdate even when either call
		/// throws, so the update lock counter cannot stay raised.
		/// </summary>
		void SetUpViewStyles() {
			BeginUpdate();
			try {
				RestoreDefaultStyles();
				FillViewStyles(viewStyles);
			}
			finally {
				EndUpdate();
			}
		}
		/// <summary>
		/// While IsLoading is true, for example during designer initialization, condition changes
		/// are ignored. Otherwise the layout is recomputed first and then FireChanged reports the
		/// change.
		/// </summary>
		protected virtual void OnFormatConditionChanged(object sender, CollectionChangeEventArgs e) {
			if(!IsLoading) {
				LayoutChanged();
				FireChanged();
			}
		}
		/// <summary>
		/// Nodes are filtered again before LayoutChanged, so the layout is computed from the new
		/// set of visible nodes.
		/// </summary>
		protected virtual void OnFilterCollectionChanged(object sender, CollectionChangeEventArgs e) {
			if(!IsLoading) {
				PerformFilteringNodes();
				LayoutChanged();
				FireChanged();
			}
		}
		/// <summary>
		/// treeListDisposing records the disposing flag before teardown starts. The !IsDisposed
		/// guard keeps a second Dispose call from disposing the helpers again. Handlers are removed
		/// with new delegate instances; this works because delegate equality compares target and
		/// method. Helper objects are disposed only when disposing is true. base.Dispose runs in
		/// both cases.
		/// </summary>
		protected override void Dispose(bool disposing) {
			this.treeListDisposing = disposing;
			if(disposing && !IsDisposed) {
				DestroyCustomization();
				Data.Dispose();
				// Assigning null goes through the CurrencyManager property setter rather than the
				// field, so any detaching that setter does also happens here.
				CurrencyManager = null;
				this.lookAndFeel.StyleChanged -= new EventHandler(OnLookAndFeel_StyleChanged);
				this.lookAndFeel.Dispose();
				this.elementsLookAndFeel.Dispose();
				this.appearance.Changed -= new System.EventHandler(OnAppearanceChanged);
				this.styles.CollectionChanged -= new System.ComponentModel.CollectionChangeEventHandler(OnStyleCollectionChanged);
				this.styles.IsNeedSerializeStyle -= new CheckIsNeedSerializeStyleEventHandler(OnCheckIsNeedSerializeStyle);
				this.styles.Clear();
				this.columns.CollectionChanged -= new System.ComponentModel.CollectionChangeEventHandler(this.Columns_Changed);
				this.scrollInfo.VScroll.ValueChanged -= new EventHandler(OnVScroll);
				this.scrollInfo.HScroll.ValueChanged -= new EventHandler(OnHScroll);
				this.errorInfo.Changed -= new System.EventHandler(this.OnErrorInfo_Changed);
				// Errors are cleared after the Changed handler is removed, so clearing them does
				// not call back into a control that is being disposed.
				errorInfo.ClearErrors();
				this.cloneInfoList.Clear();
				optionsView.Changed -= new BaseOptionChangedEventHandler(OnOptionsViewChanged);
				optionsBehavior.Changed -= new BaseOptionChangedEventHandler(OnOptionsBehaviorChanged);
				optionsPrint.Changed -= new BaseOptionChangedEventHandler(OnOptionsPrintChanged);
				optionsSelection.Changed -= new BaseOptionChangedEventHandler(OnOptionsSelectionChanged);
				// The printer, view info, painter and handler were built by factories in the
				// constructor; here they are disposed in that order.
				printer.Dispose();
				viewInfo.Dispose();
				painter.Dispose();
				handler.Dispose();
				viewStyles.Clear();
				VisibleColumns.Clear();
				Columns.Clear();
				ClearAutoHeights();
			}
			base.Dispose(disposing);
		}
		#region About
		/// <summary>
		/// Shows the about form for this control type as a registered DXperienceWin product.
		/// </summary>
		public static void About() {
			Utils.About.AboutForm.Show(typeof(TreeList), Utils.About.ProductKind.DXperienceWin, Utils.About.ProductInfoStage.Registered);
		}
		#endregion
		#region IAccessibleGrid Members
		/// <summary>
		/// The base implementation does nothing. The method is virtual, so a derived control can
		/// override it to send accessibility notifications.
		/// </summary>
		public virtual void AccessibleNotifyClients(AccessibleEvents accEvent, int objectId, int childId) {
		}
		#endregion
		#region Properties
		#region DataBinding
		[
		Category("Data"),
		DefaultValue(null),
		Description("Gets or sets the object used as the data source for the current TreeList control."),
		TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design"),
		]
		public object DataSource {
			get { return dataSource; }
			set {
				// For object, == is reference equality, so assigning the same instance again
				// returns early. A different instance reloads binding through
				// UpdateDataSourceOnChangeDataSource and then sorts the root Nodes collection with
				// DoSort.
				if(DataSource == value) return; 
				dataSource = value;
				UpdateDataSourceOnChangeDataSource();
				DoSort(Nodes, true);
			}
		}
		[
		Category("Data"),
		DefaultValue(""),
		Description("Gets or sets a specific list in a data source whose data is displayed by the TreeList control."),
		Localizable(true),
		Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor)),
		]
		public string DataMember {
			get { return dataMember; }
			set {
				// Null is normalized to empty, so assigning null when the member is already ""
				// returns early instead of reloading the data source.
				if(value == null) value = string.Empty;
				if(DataMember == value) return; 
				dataMember = value;
				UpdateDataSourceOnChangeDataSource();
			}
		}
		[
		Category("Data"),
		DefaultValue(0),
		Localizable(true),
		XtraSerializableProperty,
		Description("Gets or sets the value that root nodes contain in the field specified by the TreeList.ParentFieldName property."),
		Editor("DevExpress.Utils.Editors.UIObjectEditor, DevExpress.Utils" + AssemblyInfo.VSuffix, typeof(UITypeEditor))
		]
		public object RootValue {
			get { return rootValue; }
			// The setter only stores the value. Unlike the field-name setters, it starts no
			// reload, update or layout pass.
			set { rootValue = value; }
		}
		#endregion
		#region ImageLists
		[
		Description("Gets or sets the source of the images that indicate a node's state."),
		Category("Appearance"),
		DefaultValue(null),
		TypeConverter("DevExpress.Utils.Design.ImageCollectionImagesConverter, DevExpress.Utils" + AssemblyInfo.VSuffix),
		]
		public object StateImageList {
			get { return stateImageList; }
			set { 
				// Image lists are compared by reference. A new list sets ViewInfo.RC.NeedsRestore
				// before LayoutChanged, so the next layout pass runs with that flag set.
				if(StateImageList != value) {
					stateImageList = value;
					this.ViewInfo.RC.NeedsRestore = true;
					LayoutChanged();
				}
			}
		}
		[
		Description("Gets or sets the source of the images displayed within selected nodes."),
		Category("Appearance"),
		DefaultValue(null),
		TypeConverter("DevExpress.Utils.Design.ImageCollectionImagesConverter, DevExpress.Utils" + AssemblyInfo.VSuffix),
		]
		public object SelectImageList {
			get { return selectImageList; }
			set { 
				if(SelectImageList != value) {
					selectImageList = value;
					this.ViewInfo.RC.NeedsRestore = true;
					LayoutChanged();
				}
			}
		}
		[
		Description("Gets or sets the source of images that can be displayed within column headers."),
		Category("Appearance"),
		DefaultValue(null),
		TypeConverter("DevExpress.Utils.Design.ImageCollectionImagesConverter, DevExpress.Utils" + AssemblyInfo.VSuffix),
		]
		public object ColumnsImageList {
			get { return columnsImageList; }
			set { 
				if(ColumnsImageList != value) {
					columnsImageList = value;
					this.ViewInfo.RC.NeedsRestore = true;
					LayoutChanged();
				}
			}
		}
		#endregion
		#region Data
		[
		Category("Data"),
		DefaultValue("ImageIndex"),
		Localizable(true),
		XtraSerializableProperty,
		Description("Gets or sets the name of the field whose values represent select image indexes for corresponding nodes."),
		TypeConverter("DevExpress.XtraTreeList.Design.TypeConverters.FieldNameTypeConverter, DevExpress.XtraTreeList" + AssemblyInfo.VSuffix + ".Design")
		]
		public string ImageIndexFieldName {
			get { return imageIndexFieldName; }
			set { 
				// After null is normalized to empty, string != compares by value. For example,
				// changing "ImageIndex" to "Img" calls ServiceColumnChanged with
				// ImageIndexFieldName and "Img", while assigning "ImageIndex" again does nothing.
				if(value == null) value = string.Empty;
				if(ImageIndexFieldName != value) {
					imageIndexFieldName = value;
					ServiceColumnChanged(ServiceColumnEnum.ImageIndexFieldName, ImageIndexFieldName);	
				}
			}
		}
		[
		Category("Data"),
		DefaultValue("ID"),
		Localizable(true),
		XtraSerializableProperty,
		Description("Gets or sets a value specifying the key field of the data source bound to the XtraTreeList control."),
		TypeConverter("DevExpress.XtraTreeList.Design.TypeConverters.FieldNameTypeConverter, DevExpress.XtraTreeList" + AssemblyInfo.VSuffix + ".Design")
		]
		public string KeyFieldName {
			get { return keyFieldName; }
			set { 
				// Like ImageIndexFieldName, the key field name goes through ServiceColumnChanged,
				// with the enum member naming which service field changed. Null and "" count as
				// the same value.
				if(value == null) value = string.Empty;
				if(KeyFieldName != value) {
					keyFieldName = value;
					ServiceColumnChanged(ServiceColumnEnum.KeyFieldName, KeyFieldName);	
				}
			}
		}
		[
		Category("Data"),
		DefaultValue("ParentID"),
		Localizable(true),
		XtraSerializableProperty,
		Description("Gets or sets a value representing the data source field identifying the parent record in this data source."),
		TypeConverter("DevExpress.XtraTreeList.Design.TypeConverters.FieldNameTypeConverter, DevExpress.XtraTreeList" + AssemblyInfo.VSuffix + ".Design")
		]
		public string ParentFieldName {
			get { return parentFieldName; }
			set { 
				// The parent field name follows the same normalize, compare and
				// ServiceColumnChanged steps, using the ParentFieldName enum member.
				if(value == null) value = string.Empty;
				if(ParentFieldName != value) {
					parentFieldName = value;
					ServiceColumnChanged(ServiceColumnEnum.ParentFieldName, ParentFieldName);	
				}
			}
		}
		[
		Category("Data"),
		DefaultValue(""),
		Localizable(true),
		XtraSerializableProperty,
		Description("Gets or sets the name of the field used to display the preview."),
		TypeConverter("DevExpress.XtraTreeList.Design.TypeConverters.FieldNameTypeConverter, DevExpress.XtraTreeList" + AssemblyInfo.VSuffix + ".Design")
		]
		public string PreviewFieldName {
			get { return previewFieldName; }
			set { 
				// Changing the preview field only triggers LayoutChanged; it is not routed through
				// ServiceColumnChanged like the key, parent and image index fields.
				if(value == null) value = string.Empty; 
				if(PreviewFieldName != value) {
					previewFieldName = value; 
					LayoutChanged();
				}
			}
		}
		#endregion Data
		#region ViewOptions
		[
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Obsolete("You must use the OptionsView property instead")]
		public ViewOptionsFlags ViewOptions {
			// The getter always returns None. The setter converts flags into OptionsView only
			// while IsLoading is true, so older designer code that assigns ViewOptions still
			// loads. At run time, setting it has no effect.
			get { 
				return ViewOptionsFlags.None;
			}
			set {
				if(IsLoading)
					OptionsView.ConvertFromFlags(value);
			}
		}
		/// <summary>
		/// The designer finds this private ShouldSerialize method by reflection and writes
		/// OptionsView only when it returns true.
		/// </summary>
		bool ShouldSerializeOptionsView() {
			return OptionsView.ShouldSerializeCore(this);
		}
		/// <summary>
		/// Content visibility makes the designer and the XtraSerializable layout save the members
		/// of OptionsView rather than replacing the object. DefaultValueBased limits layout saving
		/// to changed values.
		/// </summary>
		[
		Category("Options"),
		Description("Provides access to the tree list's display options."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		XtraSerializableProperty(XtraSerializationVisibility.Content, XtraSerializationFlags.DefaultValueBased)
		]
		public TreeListOptionsView OptionsView { get { return optionsView; } }
		#endregion ViewOptions
		#region SelectionOptions
		[
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Obsolete("You must use the OptionsSelection property instead")]
		public SelectionOptionsFlags SelectionOptions {
			// As with ViewOptions, reading always yields None, and writing only converts flags
			// into OptionsSelection while IsLoading is true.
			get { 
				return SelectionOptionsFlags.None;
			}
			set {
				if(IsLoading)
					OptionsSelection.ConvertFromFlags(value);
			}
		}
		/// <summary>
		/// The designer calls this by naming convention to decide whether OptionsSelection is
		/// written out.
		/// </summary>
		bool ShouldSerializeOptionsSelection() {
			return OptionsSelection.ShouldSerializeCore(this);
		}
		[
		Category("Options"),
		Description("Provides access to the tree list's selection options. "),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		XtraSerializableProperty(XtraSerializationVisibility.Content, XtraSerializationFlags.DefaultValueBased)
		]
		public TreeListOptionsSelection OptionsSelection { get { return optionsSelection; } }
		#endregion SelectionOptions
		#endregion Properties
		#region Events
		#region CustomDraw
		/// <summary>
		/// Each event stores its handlers in the inherited Events list, under the static key
		/// created in the static constructor, rather than in a delegate field. Raising it means
		/// looking up that key and invoking the delegate found there.
		/// </summary>
		[
		Category("CustomDraw"),
		Description("Gives you the ability to perform custom painting of expanding/collapsing node buttons.")]
		public event CustomDrawNodeButtonEventHandler CustomDrawNodeButton {
			add { this.Events.AddHandler(customDrawNodeButton, value); }
			remove { this.Events.RemoveHandler(customDrawNodeButton, value); }
		}
		#endregion
		#region MenuItemClick
		[
		Category("Behavior"),
		Description("Provides the ability to perform custom handling of a context menu item click.")
		]
		public event TreeListMenuItemClickEventHandler TreeListMenuItemClick {
			// Menu item click handlers are kept under the treelistMenuItemClick key in the Events
			// list.
			add { Events.AddHandler(treelistMenuItemClick, value); }
			remove { Events.RemoveHandler(treelistMenuItemClick, value); }
		}
		#endregion
		#region ShowTreeListMenu
		[
		Category("Behavior"),
		Description("Fires before a context menu is displayed.")
		]
		public event TreeListMenuEventHandler ShowTreeListMenu {
			add { Events.AddHandler(showTreeListMenu, value); }
			remove { Events.RemoveHandler(showTreeListMenu, value); }
		}
		#endregion
		#region LeftCoordChanged
		[
		Category("Property Changed"),
		Description("Fires when the control's content is scrolled horizontally.")
		]
		public event EventHandler LeftCoordChanged {
			add { this.Events.AddHandler(leftCoordChanged, value); }
			remove { this.Events.RemoveHandler(leftCoordChanged, value); }
		}
		#endregion
		#region TopVisibleNodeIndexChanged
		[
		Category("Property Changed"),
		Description("Fires when the control's content is scrolled vertically.")
		]
		public event EventHandler TopVisibleNodeIndexChanged {
			add { this.Events.AddHandler(topVisibleNodeIndexChanged, value); }
			remove { this.Events.RemoveHandler(topVisibleNodeIndexChanged, value); }
		}
		#endregion
		#region DefaultPaintHelperChanged
		[
		Category("Property Changed"),
		Description("Fires when a different paint helper is assigned to the TreeList control.")
		]
		public event EventHandler DefaultPaintHelperChanged {
			add { this.Events.AddHandler(defaultPaintHelperChanged, value); }
			remove { this.Events.RemoveHandler(defaultPaintHelperChanged, value); }
		}
		#endregion DefaultPaintHelperChanged
		#region CellValueChanging
		[
		Category("Property Changed"),
		Description("Fires when an end user starts to edit a cell value.")
		]
		public event CellValueChangedEventHandler CellValueChanging {
			add { this.Events.AddHandler(cellValueChanging, value); }
			remove { this.Events.RemoveHandler(cellValueChanging, value); }
		}
		#endregion
		#region CellValueChanged
		[
		Category("Property Changed"),
		Description("Fires immediately after a cell editor is closed if a cell's value has been modified.")
		]
		public event CellValueChangedEventHandler CellValueChanged {
			add { this.Events.AddHandler(cellValueChanged, value); }
			remove { this.Events.RemoveHandler(cellValueChanged, value); }
		}
		#endregion
		#region ShowingEditor
		[
		Category("Editor"),
		Description("Fires before the TreeList is switched to edit mode.")
		]
		public event System.ComponentModel.CancelEventHandler ShowingEditor {
			// ShowingEditor uses the standard CancelEventHandler, so handlers signal refusal by
			// setting Cancel on the arguments.
			add { this.Events.AddHandler(showingEditor, value); }
			remove { this.Events.RemoveHandler(showingEditor, value); }
		}
		#endregion
		#region NodesReloaded
		[
		Category("Appearance"),
		Description("Fires when the tree list control reloads all nodes.")
		]
		public event EventHandler NodesReloaded {
			add { this.Events.AddHandler(nodesReloaded, value); }
			remove { this.Events.RemoveHandler(nodesReloaded, value); }
		}
		#endregion
		#region StartSorting
		[
		Category("Sorting"),
		Description("Fires  before a sorting operation is started.")
		]
		public event EventHandler StartSorting {
			add { this.Events.AddHandler(startSorting, value); }
			remove { this.Events.RemoveHandler(startSorting, value); }
		}
		#endregion
		#region EndSorting
		[
		Category("Sorting"),
		Description("Fires after a sorting operation has finished. ")
		]
		public event EventHandler EndSorting {
			add { this.Events.AddHandler(endSorting, value); }
			remove { this.Events.RemoveHandler(endSorting, value); }
		}
		#endregion
		#region LayoutUpdated
		[
		Category("Layout"),
		Description("Fires after a tree list's layout has been changed.")
		]
		public event EventHandler LayoutUpdated {
			add { Events.AddHandler(layoutUpdated, value); }
			remove { Events.RemoveHandler(layoutUpdated, value); }
		}
		#endregion
		#region LayoutUpgrade
		[Category("Layout"), Description("Occurs after a layout the version of which doesn't match the current layout version used has been loaded from storage (a stream, xml file or system registry).")]
		public event LayoutUpgadeEventHandler LayoutUpgrade {
			add { Events.AddHandler(layoutUpgrade, value); }
			remove { Events.RemoveHandler(layoutUpgrade, value); }
		}
		#endregion
		#region BeforeLoadLayout 
		[Category("Layout"), Description("Occurs before a layout is restored from storage (a stream, xml file or the system registry).")]
		public event LayoutAllowEventHandler BeforeLoadLayout {
			add { Events.AddHandler(beforeLoadLayout, value); }
			remove { Events.RemoveHandler(beforeLoadLayout, value); }
		}
		#endregion
		#region Virtual Tree
		[Description("Enables to create and initialize the child nodes of the processed node.")]
		public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue {
			add { Events.AddHandler(virtualTreeGetCellValue, value); }
			remove { Events.RemoveHandler(virtualTreeGetCellValue, value); }
		}
		[Description("Enables the processed node's cell values to be initialized.")]
		public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes {
			add { Events.AddHandler(virtualTreeGetChildNodes, value); }
			remove { Events.RemoveHandler(virtualTreeGetChildNodes, value); }
		}
		#endregion
		#region FilterNode
		[Description("Enables you to hide particular nodes.")]
		public event FilterNodeEventHandler FilterNode {
			// FilterNode handlers are stored under the filterNode key, the last key created in the
			// static constructor.
			add { Events.AddHandler(filterNode, value); }
			remove { Events.RemoveHandler(filterNode, value); }
		}
		#endregion
		#endregion Events
		#region Fields
		/// <summary>
		/// These fields use plain initializers, which run before the constructor body, so the
		/// constructor does not assign them.
		/// </summary>
		int minWidthCore = 0;
		TreeListControlAccessible treeListAccesible = null;
		int closingEditor = 0;
		bool refreshFired = false;
		bool lockRaiseCellValueChangedEvent = false;
		int focusedNodeChangedCounter = 0;
		/// <summary>
		/// The context menu point starts at DragWindow.InvisiblePoint rather than Point.Empty.
		/// </summary>
		Point contextMenuPoint = DragWindow.InvisiblePoint;
		TreeListNode focusedNodeCandidate = null;
		bool visible = true;
		TreeListVirtualDataHelper virtualDataHelper = null;
		#endregion
		#region PerformanceFixes
		/// <summary>
		/// canFilterNodes starts false when the control is created.
		/// </summary>
		bool canFilterNodes = false;
		#endregion
	}
	#endregion
}
