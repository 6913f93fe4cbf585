// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraGrid, its Columns and Views namespaces.
// A GridControl shows the rows of its DataSource (an IList, ITypedList or IListSource, with DataMember) through its
// MainView: a GridView on a virtual-mode DataGridView, or a CardView painting one card per row. The view keeps the
// row order (filter by ActiveFilterString, sort by SortInfo), the focused and the selected rows, and raises its events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
	public enum FormatConditionEnum { None, Equal, NotEqual, Less, Greater, GreaterOrEqual, LessOrEqual }

	public class GridControl : EditorContainer, XtraPrinting.IPrintable
	{
		public const int InvalidRowHandle = -2147483648;

		object dataSource;
		string dataMember = "";
		BaseView mainView;
		IBindingList boundList;
		bool loaded;

		public GridControl() { Size = new Size(400, 200); }

		public event EventHandler DataSourceChanged;
		public event EventHandler Load;

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (dataSource == value) return;
				dataSource = value;
				Bind();
				DataSourceChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value ?? ""; Bind(); }
		}

		/// <summary>Follows the changes of a binding list (a DataView, say) and shows the rows.</summary>
		void Bind()
		{
			if (boundList != null) boundList.ListChanged -= OnListChanged;
			boundList = DataHelper.GetList(dataSource, dataMember) as IBindingList;
			if (boundList != null) boundList.ListChanged += OnListChanged;
			RefreshDataSource();
		}

		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (InvokeRequired) BeginInvoke(new MethodInvoker(RefreshDataSource)); else RefreshDataSource();
		}

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				if (mainView == value) return;
				if (mainView != null) mainView.Detach();
				mainView = value;
				if (value != null)
				{
					ViewCollection.Add(value);
					value.GridControl = this;
					value.Attach();
					RefreshDataSource();
				}
			}
		}

		public ViewCollection ViewCollection { get; } = new ViewCollection();
		public GridLevelNode LevelTree { get; } = new GridLevelNode();
		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
		public ViewStyleCollection Styles { get; } = new ViewStyleCollection();

		/// <summary>Re-reads the data source: the view rebuilds its rows and keeps its focus and selection where the rows remain.</summary>
		public void RefreshDataSource()
		{
			ColumnView v = mainView as ColumnView;
			if (v != null) v.DataChanged();
		}

		internal void RaiseViewClick(MouseEventArgs e, bool doubleClick)
		{
			if (doubleClick) { OnDoubleClick(e); OnMouseDoubleClick(e); }
			else { OnClick(e); OnMouseClick(e); }
		}

		internal void RaiseViewMouse(MouseEventArgs e, bool down) { if (down) OnMouseDown(e); else OnMouseUp(e); }
		internal void RaiseViewKeyDown(KeyEventArgs e) { OnKeyDown(e); }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (!loaded) { loaded = true; Load?.Invoke(this, EventArgs.Empty); }
		}

		void XtraPrinting.IPrintable.CreateArea(string areaName, XtraPrinting.IBrickGraphics graph)
		{
			ColumnView v = mainView as ColumnView;
			if (v != null && areaName == "Detail") v.Print(graph);
		}
	}

	public class ViewCollection : CollectionBase
	{
		internal void Add(BaseView view) { if (!List.Contains(view)) List.Add(view); }
		public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
	}

	/// <summary>A detail level of the grid (master-detail is not shown by the stand-in).</summary>
	public class GridLevelNode
	{
		public string RelationName { get; set; } = "";
		public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
	}

	public class GridLevelNodeCollection : CollectionBase
	{
		public void AddRange(GridLevelNode[] nodes) { foreach (GridLevelNode n in nodes) List.Add(n); }
	}

	public class GridSummaryItem
	{
		internal GridSummaryItem() { }
		internal GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
		{
			SummaryType = summaryType; FieldName = fieldName ?? ""; DisplayFormat = displayFormat ?? "";
		}
		public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
		public string FieldName { get; set; } = "";
		public string DisplayFormat { get; set; } = "";
	}

	public class GridGroupSummaryItem : GridSummaryItem
	{
		public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat)
			: base(summaryType, fieldName, displayFormat) { }
	}

	public class GridGroupSummaryItemCollection : CollectionBase
	{
		public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem i in items) List.Add(i); }
	}

	/// <summary>Colours the cells of Column (or the whole row) whose value equals Value1.</summary>
	public class StyleFormatCondition
	{
		public FormatConditionEnum Condition { get; set; }
		public GridColumn Column { get; set; }
		public object Tag { get; set; }
		public object Value1 { get; set; }
		public bool ApplyToRow { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		internal bool Fits(object value)
		{
			int c = DataHelper.Compare(value, DataHelper.ConvertTo(Value1, value == null ? null : value.GetType()));
			switch (Condition)
			{
				case FormatConditionEnum.Equal: return c == 0;
				case FormatConditionEnum.NotEqual: return c != 0;
				case FormatConditionEnum.Less: return c < 0;
				case FormatConditionEnum.Greater: return c > 0;
				case FormatConditionEnum.LessOrEqual: return c <= 0;
				case FormatConditionEnum.GreaterOrEqual: return c >= 0;
			}
			return false;
		}
	}

	public class StyleFormatConditionCollection : CollectionBase
	{
		public void AddRange(StyleFormatCondition[] items) { foreach (StyleFormatCondition i in items) List.Add(i); }
	}
}

namespace DevExpress.XtraGrid.Repository
{
	/// <summary>Marks the namespace that designer files import; the stand-in keeps the grid's repository items in XtraEditors.Repository.</summary>
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	/// <summary>Marks the namespace that designer files import; banded views are not used by the callers.</summary>
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Menu
{
	using DevExpress.Utils;

	/// <summary>Images of the grid's column menu, which the callers replace with localized ones.</summary>
	public static class GridMenuImages
	{
		public static readonly ImageCollection Column = new ImageCollection();
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle { None, Left, Right }

	public class OptionsColumn
	{
		public bool AllowEdit = true, AllowFocus = true, ReadOnly, AllowSize = true, AllowMove = true, FixedWidth, ShowInCustomizationForm = true, AllowIncrementalSearch = true;
		public DefaultBoolean AllowGroup = DefaultBoolean.Default, AllowSort = DefaultBoolean.Default;
	}

	public class OptionsColumnFilter
	{
		public bool AllowFilter = true, AllowAutoFilter = true, ImmediateUpdateAutoFilter = true;
	}

	/// <summary>One column of a GridView or CardView: the field it shows, caption, place, width, format and options.</summary>
	public class GridColumn : Component
	{
		bool visible;
		int visibleIndex = -1;
		ColumnSortOrder sortOrder = ColumnSortOrder.None;

		public string Name { get; set; } = "";
		public string Caption { get; set; } = "";
		public string CustomizationCaption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public string ToolTip { get; set; } = "";
		public int Width { get; set; } = 75;
		public int MinWidth { get; set; } = 20;
		public FixedStyle Fixed { get; set; }
		public StringAlignment ImageAlignment { get; set; }
		public int ImageIndex { get; set; } = -1;
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public UnboundColumnType UnboundType { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
		public ColumnView View { get; internal set; }

		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value) return;
				visible = value;
				if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.VisibleColumnCount();
				if (!value) visibleIndex = -1;
				if (View != null) View.LayoutChanged();
			}
		}

		public int VisibleIndex
		{
			get { return visibleIndex; }
			set { visibleIndex = value; visible = value >= 0; if (View != null) View.LayoutChanged(); }
		}

		internal ColumnSortOrder SortOrder
		{
			get { return sortOrder; }
			set
			{
				if (sortOrder == value) return;
				sortOrder = value;
				if (View != null) View.SortInfo.SetColumnOrder(this, value);
			}
		}

		internal void SetSortOrderCore(ColumnSortOrder order) { sortOrder = order; }

		// as the real grid: a column whose FieldName names a property of the rows is bound to it whatever its UnboundType
		internal bool IsUnbound { get { return UnboundType != UnboundColumnType.Bound && (View == null || View.props.Find(FieldName, false) == null); } }

		internal string GetDisplayText(object value)
		{
			if (ColumnEdit != null) return ColumnEdit.GetDisplayText(value);
			if (value == null || value is DBNull) return "";
			if (value is bool) return (bool)value ? "\u2714" : "";
			return DisplayFormat.GetDisplayText(value);
		}

		internal string HeaderText { get { return Caption != null && Caption.Length > 0 ? Caption : FieldName; } }
	}

	public class GridColumnCollection : CollectionBase
	{
		readonly ColumnView view;
		internal GridColumnCollection(ColumnView view) { this.view = view; }
		public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) if (!List.Contains(c)) List.Add(c); }
		public void Remove(GridColumn column) { List.Remove(column); }
		internal int IndexOf(GridColumn column) { return List.IndexOf(column); }

		internal GridColumn ColumnByFieldName(string fieldName)
		{
			foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
			return null;
		}

		protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).View = view; view.LayoutChanged(); }
		protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).View = null; view.SortInfo.Remove((GridColumn)value); view.LayoutChanged(); }
		protected override void OnClearComplete() { view.SortInfo.Clear(); view.LayoutChanged(); }
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		internal GridColumn Column { get; }
		internal ColumnSortOrder SortOrder { get; set; }
	}

	public class GridColumnSortInfoCollection : CollectionBase
	{
		readonly ColumnView view;
		internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
		internal GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }

		public void AddRange(GridColumnSortInfo[] infos)
		{
			foreach (GridColumnSortInfo s in infos) { RemoveColumn(s.Column); InnerList.Add(s); s.Column.SetSortOrderCore(s.SortOrder); }
			Changed();
		}

		internal void Remove(GridColumn column) { if (RemoveColumn(column)) Changed(); }

		internal int IndexOfColumn(GridColumn column)
		{
			for (int i = 0; i < Count; i++) if (this[i].Column == column) return i;
			return -1;
		}

		internal void SetColumnOrder(GridColumn column, ColumnSortOrder order)
		{
			int i = IndexOfColumn(column);
			if (order == ColumnSortOrder.None) { if (i >= 0) InnerList.RemoveAt(i); }
			else if (i >= 0) this[i].SortOrder = order;
			else InnerList.Add(new GridColumnSortInfo(column, order));
			Changed();
		}

		bool RemoveColumn(GridColumn column)
		{
			int i = IndexOfColumn(column);
			if (i < 0) return false;
			InnerList.RemoveAt(i);
			column.SetSortOrderCore(ColumnSortOrder.None);
			return true;
		}

		protected override void OnClearComplete() { Changed(); }
		void Changed() { if (view != null) view.SortChanged(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, OnlyInEditor }
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }
	public enum ScrollVisibility { Never, Always, Auto }

	public class FocusedRowChangedEventArgs : EventArgs
	{
		internal FocusedRowChangedEventArgs() { }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class CustomColumnSortEventArgs : EventArgs
	{
		internal CustomColumnSortEventArgs(int row1, int row2) { ListSourceRowIndex1 = row1; ListSourceRowIndex2 = row2; }
		public int ListSourceRowIndex1 { get; }
		public int ListSourceRowIndex2 { get; }
		public int Result { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

	/// <summary>The filter of a view: its ActiveFilterString and the auto filter row's conditions.</summary>
	public class ViewFilter
	{
		readonly ColumnView view;
		internal ViewFilter(ColumnView view) { this.view = view; }

		/// <summary>A filter string applied besides ActiveFilterString.</summary>
		public string NonColumnFilter { get { return view.NonColumnFilterString; } set { view.NonColumnFilterString = value; } }
	}

	public class ColumnViewOptionsBehavior
	{
		public bool Editable = true, AllowIncrementalSearch, AutoFocusNewCard, AutoHorzWidth, FieldAutoHeight;
		public EditorShowMode EditorShowMode = EditorShowMode.Default;
	}

	public class ColumnViewOptionsSelection
	{
		public bool MultiSelect, InvertSelection, EnableAppearanceFocusedCell = true;
	}

	public class ColumnViewOptionsView
	{
		public bool ShowAutoFilterRow, ShowGroupPanel = true, ShowFooter, ShowDetailButtons = true, RowAutoHeight, ShowIndicator = true, ShowColumnHeaders = true, ShowCardExpandButton = true, ShowQuickCustomizeButton = true;
		public ShowFilterPanelMode ShowFilterPanelMode = ShowFilterPanelMode.Default;
	}

	public class ColumnViewOptionsPrint
	{
		public bool PrintFilterInfo, UsePrintStyles, AutoHorzWidth, PrintEmptyFields = true;
	}

	public class ColumnViewOptionsDetail
	{
		public bool AllowZoomDetail = true, EnableMasterViewMode = true, ShowDetailTabs = true, SmartDetailExpand = true;
	}

	public class ColumnViewOptionsCustomization
	{
		public bool AllowFilter = true, AllowGroup = true, AllowColumnResizing = true, AllowColumnMoving = true;
	}

	public class ColumnViewOptionsFilter
	{
		public bool AllowColumnMRUFilterList = true, AllowMRUFilterList = true, AllowFilterEditor = true;
	}

	public class ColumnViewOptionsMenu
	{
		public bool EnableGroupPanelMenu = true, EnableFooterMenu = true, EnableColumnMenu = true;
	}

	public class ViewAppearances
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject CardCaption { get; } = new AppearanceObject();
	}

	/// <summary>Base of the grid views.</summary>
	public abstract class BaseView : Component, ISupportInitialize
	{
		GridControl grid;
		public string Name { get; set; } = "";
		public string ViewCaption { get; set; } = "";
		public string ChildGridLevelName { get; set; } = "";
		public ViewStyleCollection ViewStyles { get; } = new ViewStyleCollection();
		public bool SynchronizeClones { get; set; } = true;
		public void BeginInit() { }
		public void EndInit() { LayoutChanged(); }

		public GridControl GridControl
		{
			get { return grid; }
			set
			{
				if (grid == value) return;
				grid = value;
				if (value != null && value.MainView == null) value.MainView = this;
				else if (value != null && value.MainView == this) Attach();
			}
		}

		internal abstract void Attach();
		internal abstract void Detach();
		internal virtual void LayoutChanged() { }
		public virtual void RefreshData() { }
		public virtual void Focus() { if (grid != null) grid.Focus(); }
	}

	/// <summary>A view of columns over the rows of the grid's data source: row order, focus, selection, filter, sort.</summary>
	public abstract class ColumnView : BaseView
	{
		internal IList list;
		internal PropertyDescriptorCollection props = PropertyDescriptorCollection.Empty;
		internal readonly List<int> rows = new List<int>();
		readonly Hashtable selection = new Hashtable(new SameRow());	// the selected rows themselves: rows may be equal
		readonly Dictionary<GridColumn, Hashtable> unboundValues = new Dictionary<GridColumn, Hashtable>();
		int focused = GridControl.InvalidRowHandle;
		string filterString = "", nonColumnFilterString = "";
		CriteriaFilter filter, nonColumnFilter;
		internal Control Display;

		protected ColumnView()
		{
			Columns = new GridColumnCollection(this);
			SortInfo = new GridColumnSortInfoCollection(this);
			ActiveFilter = new ViewFilter(this);
		}

		public GridColumnCollection Columns { get; }
		public GridColumnSortInfoCollection SortInfo { get; }
		public ViewFilter ActiveFilter { get; }
		public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
		public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
		public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
		public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
		public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
		public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
		public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
		public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
		public ViewAppearances Appearance { get; } = new ViewAppearances();
		public ViewAppearances AppearancePrint { get; } = new ViewAppearances();
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event SelectionChangedEventHandler SelectionChanged;
		public event CustomColumnSortEventHandler CustomColumnSort;
		public event EventHandler StartSorting, EndSorting, RowCountChanged;
		public event EventHandler DoubleClick, GotFocus, LostFocus;
		public event KeyEventHandler KeyDown, KeyUp;
		public event MouseEventHandler MouseDown;

		internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
		internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }
		internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }
		internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
		internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
		internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }

		#region rows
		public int RowCount { get { return rows.Count; } }
		public int DataRowCount { get { return rows.Count; } }
		public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
		public int GetVisibleRowHandle(int rowVisibleIndex) { return IsValidRowHandle(rowVisibleIndex) ? rowVisibleIndex : GridControl.InvalidRowHandle; }
		public int GetRowHandle(int dataSourceIndex) { int i = rows.IndexOf(dataSourceIndex); return i >= 0 ? i : GridControl.InvalidRowHandle; }
		public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : GridControl.InvalidRowHandle; }
		public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? list[rows[rowHandle]] : null; }
		internal object GetRowCellValue(int rowHandle, GridColumn column)
		{
			object row = GetRow(rowHandle);
			if (row == null || column == null) return null;
			if (column.IsUnbound)
			{
				Hashtable h;
				if (unboundValues.TryGetValue(column, out h) && h.ContainsKey(row)) return h[row];
				return column.UnboundType == UnboundColumnType.Boolean ? (object)false : null;
			}
			return DataHelper.GetValue(row, column.FieldName, props);
		}

		internal string GetRowCellDisplayText(int rowHandle, GridColumn column) { return column.GetDisplayText(GetRowCellValue(rowHandle, column)); }

		internal void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			object row = GetRow(rowHandle);
			if (row == null || column == null) return;
			if (column.IsUnbound)
			{
				Hashtable h;
				if (!unboundValues.TryGetValue(column, out h)) unboundValues[column] = h = new Hashtable();
				h[row] = value;
			}
			else if (!DataHelper.SetValue(row, column.FieldName, props, value)) return;
			InvalidateDisplay();
		}

		internal Type GetColumnType(GridColumn column)
		{
			if (column.UnboundType == UnboundColumnType.Boolean) return typeof(bool);
			if (column.IsUnbound) return typeof(object);
			return DataHelper.GetFieldType(list, column.FieldName, props);
		}
		#endregion

		#region data
		internal void DataChanged()
		{
			GridControl grid = GridControl;
			object focusedRow = GetRow(focused);
			int oldCount = rows.Count;
			list = grid == null ? null : DataHelper.GetList(grid.DataSource, grid.DataMember);
			props = DataHelper.GetProperties(list);
			BuildRows();
			Hashtable keep = new Hashtable(new SameRow()), replaced = new Hashtable(selection, new SameRow());
			for (int i = 0; i < rows.Count; i++) { object r = list[rows[i]]; if (r != null && selection.ContainsKey(r)) { keep[r] = true; replaced.Remove(r); } }
			// a selected row read anew (an equal object in its place) stays selected
			foreach (object s in replaced.Keys) for (int i = 0; i < rows.Count; i++) { object r = list[rows[i]]; if (Equals(r, s) && !keep.ContainsKey(r)) { keep[r] = true; break; } }
			selection.Clear();
			foreach (object r in keep.Keys) selection[r] = true;
			int h = focusedRow == null ? -1 : IndexOfRow(focusedRow);
			if (h < 0) h = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(focused, rows.Count - 1));
			int prev = focused;
			focused = h;
			RefreshDisplay();
			if (prev != focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
			if (oldCount != rows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
		}

		int IndexOfRow(object row)
		{
			for (int i = 0; i < rows.Count; i++) if (ReferenceEquals(list[rows[i]], row)) return i;
			for (int i = 0; i < rows.Count; i++) if (Equals(list[rows[i]], row)) return i;
			return -1;
		}

		void BuildRows()
		{
			rows.Clear();
			if (list == null) return;
			for (int i = 0; i < list.Count; i++)
			{
				if (filter != null || nonColumnFilter != null)
				{
					object row = list[i];
					bool fit;
					CriteriaFilter.FieldReader read = delegate (string field) { return FieldValue(row, field); };
					try { fit = (filter == null || filter.Fit(read)) && (nonColumnFilter == null || nonColumnFilter.Fit(read)); }
					catch (Exception) { fit = false; }
					if (!fit) continue;
				}
				rows.Add(i);
			}
			if (SortInfo.Count > 0) SortRows();
		}

		object FieldValue(object row, string field)
		{
			GridColumn c = Columns.ColumnByFieldName(field);
			if (c != null && c.IsUnbound)
			{
				Hashtable h;
				return unboundValues.TryGetValue(c, out h) ? h[row] : null;
			}
			return DataHelper.GetValue(row, field, props);
		}

		void SortRows()
		{
			GridColumnSortInfo[] sorts = new GridColumnSortInfo[SortInfo.Count];
			for (int i = 0; i < sorts.Length; i++) sorts[i] = SortInfo[i];
			int n = rows.Count;
			object[][] keys = new object[n][];
			for (int r = 0; r < n; r++)
			{
				keys[r] = new object[sorts.Length];
				for (int s = 0; s < sorts.Length; s++) keys[r][s] = FieldValue(list[rows[r]], sorts[s].Column.FieldName);
			}
			int[] order = new int[n];
			for (int i = 0; i < n; i++) order[i] = i;
			List<int> src = new List<int>(rows);
			Array.Sort(order, delegate (int a, int b)
			{
				for (int s = 0; s < sorts.Length; s++)
				{
					int c;
					GridColumn col = sorts[s].Column;
					CustomColumnSortEventArgs e = null;
					if (col.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
					{
						e = new CustomColumnSortEventArgs(src[a], src[b]);
						CustomColumnSort(this, e);
					}
					if (e != null && e.Handled) c = e.Result;
					else if (col.SortMode == ColumnSortMode.DisplayText) c = string.Compare(col.GetDisplayText(keys[a][s]), col.GetDisplayText(keys[b][s]), StringComparison.CurrentCultureIgnoreCase);
					else c = DataHelper.Compare(keys[a][s], keys[b][s]);
					if (c != 0) return sorts[s].SortOrder == ColumnSortOrder.Descending ? -c : c;
				}
				return a.CompareTo(b);
			});
			rows.Clear();
			foreach (int i in order) rows.Add(src[i]);
		}

		internal void SortChanged()
		{
			if (list == null) return;
			StartSorting?.Invoke(this, EventArgs.Empty);
			DataChanged();
			EndSorting?.Invoke(this, EventArgs.Empty);
		}

		public string ActiveFilterString
		{
			get { return filterString; }
			set
			{
				value = value ?? "";
				if (filterString == value) return;
				filter = CriteriaFilter.Parse(value);
				filterString = value;
				if (list != null) DataChanged();
			}
		}

		internal string NonColumnFilterString
		{
			get { return nonColumnFilterString; }
			set
			{
				value = value ?? "";
				if (nonColumnFilterString == value) return;
				nonColumnFilter = CriteriaFilter.Parse(value);
				nonColumnFilterString = value;
				if (list != null) DataChanged();
			}
		}

		public void ClearColumnsFilter() { ActiveFilterString = ""; }
		public void ClearSorting() { SortInfo.Clear(); }
		public override void RefreshData() { DataChanged(); }
		public bool PostEditor() { return Display is GridViewDisplay ? ((GridViewDisplay)Display).PostEdit() : true; }
		#endregion

		#region focus and selection
		public int FocusedRowHandle
		{
			get { return focused; }
			set
			{
				if (!IsValidRowHandle(value)) value = rows.Count == 0 || value == GridControl.InvalidRowHandle || value < 0 ? GridControl.InvalidRowHandle : rows.Count - 1;
				if (focused == value) { ApplyFocusToDisplay(); return; }
				int prev = focused;
				focused = value;
				ApplyFocusToDisplay();
				FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
				if (!OptionsSelection.MultiSelect) RaiseSelectionChanged(CollectionChangeAction.Refresh, focused);
			}
		}

		internal void SetFocusedFromDisplay(int rowHandle)
		{
			if (focused == rowHandle) return;
			int prev = focused;
			focused = rowHandle;
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
			if (!OptionsSelection.MultiSelect) RaiseSelectionChanged(CollectionChangeAction.Refresh, focused);
		}

		public int TopRowIndex
		{
			get { DataGridView d = Display as DataGridView; return d != null && d.FirstDisplayedScrollingRowIndex >= 0 ? d.FirstDisplayedScrollingRowIndex : 0; }
			set { DataGridView d = Display as DataGridView; if (d != null && value >= 0 && value < d.RowCount) try { d.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { } }
		}

		public void MoveFirst() { FocusedRowHandle = rows.Count > 0 ? 0 : GridControl.InvalidRowHandle; }
		internal void MoveLast() { FocusedRowHandle = rows.Count - 1; }
		public void MoveNext() { if (focused + 1 < rows.Count) FocusedRowHandle = focused < 0 ? 0 : focused + 1; }
		public void MovePrev() { if (focused > 0) FocusedRowHandle = focused - 1; }

		public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

		public int[] GetSelectedRows()
		{
			if (!OptionsSelection.MultiSelect) return IsValidRowHandle(focused) ? new int[] { focused } : new int[0];
			List<int> result = new List<int>();
			if (selection.Count > 0) for (int i = 0; i < rows.Count; i++) if (IsSelectedRow(list[rows[i]])) result.Add(i);
			return result.ToArray();
		}

		bool IsSelectedRow(object row) { return row != null && selection.ContainsKey(row); }

		sealed class SameRow : IEqualityComparer
		{
			public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
			public int GetHashCode(object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
		}

		public bool IsRowSelected(int rowHandle)
		{
			if (!OptionsSelection.MultiSelect) return rowHandle == focused && IsValidRowHandle(rowHandle);
			return IsSelectedRow(GetRow(rowHandle));
		}

		public void SelectRow(int rowHandle)
		{
			object row = GetRow(rowHandle);
			if (row == null) return;
			if (!OptionsSelection.MultiSelect) { FocusedRowHandle = rowHandle; return; }
			if (selection.ContainsKey(row)) return;
			selection[row] = true;
			ApplySelectionToDisplay();
			RaiseSelectionChanged(CollectionChangeAction.Add, rowHandle);
		}

		public void UnselectRow(int rowHandle)
		{
			object row = GetRow(rowHandle);
			if (row == null || !selection.ContainsKey(row)) return;
			selection.Remove(row);
			ApplySelectionToDisplay();
			RaiseSelectionChanged(CollectionChangeAction.Remove, rowHandle);
		}

		internal void SelectRange(int startRowHandle, int endRowHandle)
		{
			for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) { object r = GetRow(h); if (r != null) selection[r] = true; }
			ApplySelectionToDisplay();
			RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
		}

		public void SelectAll()
		{
			if (!OptionsSelection.MultiSelect) return;
			for (int i = 0; i < rows.Count; i++) { object r = list[rows[i]]; if (r != null) selection[r] = true; }
			ApplySelectionToDisplay();
			RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
		}

		public void ClearSelection()
		{
			if (selection.Count == 0) return;
			selection.Clear();
			ApplySelectionToDisplay();
			RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
		}

		internal void SetSelectionFromDisplay(IEnumerable<int> rowHandles)
		{
			selection.Clear();
			foreach (int h in rowHandles) { object r = GetRow(h); if (r != null) selection[r] = true; }
			RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
		}

		void RaiseSelectionChanged(CollectionChangeAction action, int rowHandle)
		{
			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
		}
		#endregion

		#region display
		internal int VisibleColumnCount() { int n = 0; foreach (GridColumn c in Columns) if (c.Visible) n++; return n; }

		/// <summary>The visible columns in VisibleIndex order.</summary>
		internal GridColumn[] VisibleColumns
		{
			get
			{
				List<GridColumn> v = new List<GridColumn>();
				foreach (GridColumn c in Columns) if (c.Visible && c.VisibleIndex >= 0) v.Add(c);
				v.Sort(delegate (GridColumn a, GridColumn b) { int r = a.VisibleIndex.CompareTo(b.VisibleIndex); return r != 0 ? r : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b)); });
				return v.ToArray();
			}
		}

		internal abstract Control CreateDisplay();
		internal virtual void RefreshDisplay() { }
		internal virtual void ApplyFocusToDisplay() { }
		internal virtual void ApplySelectionToDisplay() { }
		internal virtual void InvalidateDisplay() { if (Display != null) Display.Invalidate(); }
		internal override void LayoutChanged() { if (Display != null) RefreshDisplay(); }

		internal override void Attach()
		{
			GridControl grid = GridControl;
			if (grid == null || Display != null && Display.Parent == grid) return;
			Display = CreateDisplay();
			Display.Dock = DockStyle.Fill;
			grid.Controls.Clear();
			grid.Controls.Add(Display);
			Display.Click += delegate (object s, EventArgs e) { };
			Display.GotFocus += delegate { RaiseGotFocus(); };
			Display.LostFocus += delegate { RaiseLostFocus(); };
			RefreshDisplay();
		}

		internal override void Detach()
		{
			if (Display != null && Display.Parent != null) Display.Parent.Controls.Remove(Display);
			Display = null;
		}

		public override void Focus() { if (Display != null) Display.Focus(); else base.Focus(); }

		/// <summary>Prints the visible columns of every row as a table.</summary>
		internal virtual void Print(XtraPrinting.IBrickGraphics graph)
		{
			GridColumn[] cols = VisibleColumns;
			string[] headers = new string[cols.Length];
			int[] widths = new int[cols.Length];
			for (int i = 0; i < cols.Length; i++) { headers[i] = cols[i].HeaderText; widths[i] = cols[i].Width; }
			string[][] cells = new string[rows.Count][];
			for (int r = 0; r < rows.Count; r++)
			{
				cells[r] = new string[cols.Length];
				for (int i = 0; i < cols.Length; i++) cells[r][i] = GetRowCellDisplayText(r, cols[i]);
			}
			XtraPrinting.BrickGraphics.PrintTable(graph, ViewCaption, headers, widths, cells, null);
		}
		#endregion
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

	public class GridOptionsView : ColumnViewOptionsView { }

	/// <summary>A table of rows and columns, shown on a virtual-mode DataGridView.</summary>
	public class GridView : ColumnView
	{
		readonly Hashtable expandedGroups = new Hashtable();
		Form customizationForm;

		public new GridOptionsView OptionsView { get; } = new GridOptionsView();
		public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();
		public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
		public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
		public string GroupFormat { get; set; } = "";
		public string GroupPanelText { get; set; } = "";
		public string NewItemRowText { get; set; } = "";
		public string PreviewFieldName { get; set; } = "";
		public string VertScrollTipFieldName { get; set; } = "";

		public void SetRowExpanded(int rowHandle, bool expanded) { if (rowHandle < 0) expandedGroups[rowHandle] = expanded; }
		public bool GetRowExpanded(int rowHandle) { return rowHandle < 0 && expandedGroups[rowHandle] is bool && (bool)expandedGroups[rowHandle]; }
		public void ClearGrouping() { }

		public ViewInfo.GridHitInfo CalcHitInfo(Point pt)
		{
			ViewInfo.GridHitInfo hi = new ViewInfo.GridHitInfo();
			GridViewDisplay d = Display as GridViewDisplay;
			if (d == null) return hi;
			DataGridView.HitTestInfo h = d.HitTest(pt.X, pt.Y);
			hi.HitPoint = pt;
			if (h.RowIndex >= 0) hi.RowHandle = h.RowIndex;
			if (h.ColumnIndex >= 0) hi.Column = d.Columns[h.ColumnIndex].Tag as GridColumn;
			switch (h.Type)
			{
				case DataGridViewHitTestType.Cell: hi.HitTest = ViewInfo.GridHitTest.RowCell; break;
				case DataGridViewHitTestType.RowHeader: hi.HitTest = ViewInfo.GridHitTest.RowIndicator; break;
				case DataGridViewHitTestType.ColumnHeader: hi.HitTest = ViewInfo.GridHitTest.Column; break;
				case DataGridViewHitTestType.None: hi.HitTest = ViewInfo.GridHitTest.EmptyRow; break;
				default: hi.HitTest = ViewInfo.GridHitTest.None; break;
			}
			return hi;
		}

		/// <summary>Opens a window listing the columns that can be shown or hidden.</summary>
		public void ColumnsCustomization()
		{
			if (customizationForm != null) { customizationForm.Activate(); return; }
			Form f = new Form { Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(200, 260), StartPosition = FormStartPosition.CenterParent };
			CheckedListBox box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
			List<GridColumn> cols = new List<GridColumn>();
			foreach (GridColumn c in Columns)
				if (c.OptionsColumn.ShowInCustomizationForm) { cols.Add(c); box.Items.Add(c.CustomizationCaption.Length > 0 ? c.CustomizationCaption : c.HeaderText, c.Visible); }
			box.ItemCheck += delegate (object s, ItemCheckEventArgs e) { cols[e.Index].Visible = e.NewValue == CheckState.Checked; };
			f.Controls.Add(box);
			f.FormClosed += delegate { customizationForm = null; };
			customizationForm = f;
			Form owner = GridControl == null ? null : GridControl.FindForm();
			if (owner != null) f.Show(owner); else f.Show();
		}

		public void DestroyCustomization() { if (customizationForm != null) customizationForm.Close(); customizationForm = null; }
		public Form CustomizationForm { get { return customizationForm; } }

		internal override Control CreateDisplay() { return new GridViewDisplay(this); }
		internal override void RefreshDisplay() { GridViewDisplay d = Display as GridViewDisplay; if (d != null) d.Rebuild(); }
		internal override void ApplyFocusToDisplay() { GridViewDisplay d = Display as GridViewDisplay; if (d != null) d.ApplyFocus(); }
		internal override void ApplySelectionToDisplay() { GridViewDisplay d = Display as GridViewDisplay; if (d != null) d.ApplySelection(); }
	}

	/// <summary>The DataGridView that shows a GridView: one virtual row per row handle, one column per visible GridColumn.</summary>
	internal sealed class GridViewDisplay : DataGridView
	{
		readonly GridView view;
		bool syncing, shown, closing;
		string columnKey = "";
		// the items of a combo box column's editor, in the order that the editing combo box lists their texts
		object[] listed = new object[0];

		public GridViewDisplay(GridView view)
		{
			this.view = view;
			VirtualMode = true;
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			AllowUserToOrderColumns = true;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			RowHeadersWidth = 22;
			RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			BackgroundColor = SystemColors.Window;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			StandardTab = true;
			DoubleBuffered = true;
			// Mono's combo box cell asks for the BindingContext as it begins editing: a form that has none makes one then,
			// and the grid, rebinding, moves its current cell off the cell being edited; so the grid has its own at once
			BindingContext = new BindingContext();
			CellValueNeeded += OnCellValueNeeded;
			CellValuePushed += OnCellValuePushed;
			CurrentCellChanged += delegate { if (!syncing && shown && !closing && CurrentCell != null) view.SetFocusedFromDisplay(CurrentCell.RowIndex); };
			SelectionChanged += delegate
			{
				if (syncing || !shown || closing || !view.OptionsSelection.MultiSelect) return;
				List<int> handles = new List<int>();
				foreach (DataGridViewRow r in SelectedRows) handles.Add(r.Index);
				view.SetSelectionFromDisplay(handles);
			};
			CurrentCellDirtyStateChanged += delegate { if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit); };
			EditingControlShowing += OnEditingControlShowing;
			ColumnHeaderMouseClick += OnHeaderClick;
			ColumnWidthChanged += delegate (object s, DataGridViewColumnEventArgs e) { GridColumn c = e.Column.Tag as GridColumn; if (c != null) c.Width = e.Column.Width; };
			DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			CellFormatting += OnCellFormatting;
		}

		public void Rebuild()
		{
			syncing = true;
			try
			{
				GridColumn[] cols = view.VisibleColumns;
				string key = "";
				foreach (GridColumn c in cols) key += c.GetHashCode() + ":" + c.Width + ":" + c.HeaderText + ":" + view.GetColumnType(c).Name + ";";
				key += view.OptionsView.ShowColumnHeaders + "/" + view.OptionsView.ShowIndicator + "/" + view.OptionsBehavior.Editable;
				MultiSelect = view.OptionsSelection.MultiSelect;
				if (key != columnKey)
				{
					RowCount = 0;
					Columns.Clear();
					foreach (GridColumn c in cols) Columns.Add(CreateColumn(c));
					columnKey = key;
				}
				ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
				RowHeadersVisible = view.OptionsView.ShowIndicator;
				int n = Columns.Count == 0 ? 0 : view.RowCount;
				if (RowCount != n || n > 0) { RowCount = 0; RowCount = n; }
				foreach (DataGridViewColumn dc in Columns)
				{
					GridColumn c = (GridColumn)dc.Tag;
					int si = view.SortInfo.IndexOfColumn(c);
					dc.HeaderCell.SortGlyphDirection = si < 0 ? System.Windows.Forms.SortOrder.None : view.SortInfo[si].SortOrder == ColumnSortOrder.Descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;
				}
			}
			finally { syncing = false; }
			ApplyFocus();
			ApplySelection();
			Invalidate();
		}

		DataGridViewColumn CreateColumn(GridColumn c)
		{
			Type t = view.GetColumnType(c);
			DataGridViewColumn dc;
			if (c.ColumnEdit is RepositoryItemCheckEdit || t == typeof(bool)) dc = new DataGridViewCheckBoxColumn();
			else if (c.ColumnEdit is RepositoryItemPictureEdit || c.ColumnEdit is RepositoryItemImageEdit || typeof(Image).IsAssignableFrom(t))
				dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
			else if (c.ColumnEdit is RepositoryItemComboBox) dc = new DataGridViewComboBoxColumn();
			else dc = new DataGridViewTextBoxColumn();
			dc.Tag = c;
			dc.Name = c.Name;
			dc.HeaderText = c.HeaderText;
			dc.ToolTipText = c.ToolTip;
			dc.Width = Math.Max(c.MinWidth, c.Width);
			dc.MinimumWidth = Math.Max(2, c.MinWidth);
			dc.Frozen = c.Fixed == FixedStyle.Left;
			dc.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
			dc.SortMode = DataGridViewColumnSortMode.Programmatic;
			dc.ReadOnly = !view.OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || (c.ColumnEdit != null && c.ColumnEdit.ReadOnly);
			if (c.AppearanceCell.Options.UseTextOptions || c.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default)
			{
				HorzAlignment a = c.AppearanceCell.TextOptions.HAlignment;
				dc.DefaultCellStyle.Alignment = a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
				if (c.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap) dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			}
			if (c.AppearanceCell.BackColor != Color.Empty) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
			if (c.AppearanceCell.ForeColor != Color.Empty) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
			return dc;
		}

		void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			GridColumn c = Columns[e.ColumnIndex].Tag as GridColumn;
			object v = view.GetRowCellValue(e.RowIndex, c);
			if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
			{
				RepositoryItemCheckEdit ce = c.ColumnEdit as RepositoryItemCheckEdit;
				e.Value = ce != null ? Equals(v, ce.ValueChecked) || v is bool && (bool)v : v is bool && (bool)v;
			}
			else if (Columns[e.ColumnIndex] is DataGridViewImageColumn)
			{
				Image img = v as Image;
				if (img == null && v is byte[]) try { img = Image.FromStream(new System.IO.MemoryStream((byte[])v)); } catch (ArgumentException) { }
				e.Value = img;
			}
			else if (Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) e.Value = c.GetDisplayText(v);
			else e.Value = IsCurrentCellInEditMode && CurrentCell != null && CurrentCell.RowIndex == e.RowIndex && CurrentCell.ColumnIndex == e.ColumnIndex ? Convert.ToString(v) : c.GetDisplayText(v);
		}

		void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			GridColumn c = Columns[e.ColumnIndex].Tag as GridColumn;
			object v = e.Value;
			RepositoryItemCheckEdit ce = c.ColumnEdit as RepositoryItemCheckEdit;
			if (ce != null && v is bool) v = (bool)v ? ce.ValueChecked : ce.ValueUnchecked;
			else if (c.ColumnEdit is RepositoryItemComboBox)
			{
				// the cell takes the item chosen from the list itself, not its text; nothing chosen leaves the value
				ComboBox box = EditingControl as ComboBox;
				if (box == null || box.SelectedIndex < 0 || box.SelectedIndex >= listed.Length) return;
				v = DataHelper.ConvertTo(listed[box.SelectedIndex], view.GetColumnType(c));
			}
			else v = DataHelper.ConvertTo(v, view.GetColumnType(c));
			view.SetRowCellValue(e.RowIndex, c, v);
		}

		/// <summary>A combo box column's editing control lists the texts of its editor's Items as they are now (sorted if the editor is).</summary>
		void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox box = e.Control as ComboBox;
			GridColumn c = CurrentCell == null ? null : Columns[CurrentCell.ColumnIndex].Tag as GridColumn;
			RepositoryItemComboBox ce = c == null ? null : c.ColumnEdit as RepositoryItemComboBox;
			if (box == null || ce == null) return;
			box.SelectedIndexChanged -= OnComboPicked;
			listed = new ArrayList(ce.Items).ToArray();
			string[] texts = Array.ConvertAll(listed, ce.GetDisplayText);
			if (ce.Sorted) Array.Sort(texts, listed, StringComparer.CurrentCulture);
			box.Items.Clear();
			box.Items.AddRange(texts);
			object v = view.GetRowCellValue(CurrentCell.RowIndex, c);
			int i = Array.IndexOf(listed, v);
			box.SelectedIndex = i >= 0 ? i : Array.IndexOf(texts, c.GetDisplayText(v));
			box.SelectedIndexChanged += OnComboPicked;
		}

		// as a check box, a pick from the list goes to the row at once
		void OnComboPicked(object sender, EventArgs e) { PostEdit(); }

		/// <summary>As the real PostEditor: the value being edited goes to the row and the editor stays open (a form's timer may post it often).</summary>
		public bool PostEdit() { return !IsCurrentCellInEditMode || CommitEdit(DataGridViewDataErrorContexts.Commit); }

		void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (view.FormatConditions.Count == 0 || e.RowIndex < 0) return;
			GridColumn col = Columns[e.ColumnIndex].Tag as GridColumn;
			foreach (StyleFormatCondition f in view.FormatConditions)
			{
				if (f.Column == null || !(f.ApplyToRow || f.Column == col)) continue;
				if (!f.Fits(view.GetRowCellValue(e.RowIndex, f.Column))) continue;
				if (f.Appearance.BackColor != Color.Empty) e.CellStyle.BackColor = f.Appearance.BackColor;
				if (f.Appearance.ForeColor != Color.Empty) e.CellStyle.ForeColor = f.Appearance.ForeColor;
				if (f.Appearance.Font != null) e.CellStyle.Font = f.Appearance.Font;
			}
		}

		void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			GridColumn c = Columns[e.ColumnIndex].Tag as GridColumn;
			if (c == null || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
			ColumnSortOrder order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			if ((ModifierKeys & Keys.Shift) == 0)
				foreach (GridColumn other in view.Columns) if (other != c && other.SortOrder != ColumnSortOrder.None) view.SortInfo.Remove(other);
			c.SortOrder = order;
		}

		public void ApplyFocus()
		{
			int h = view.FocusedRowHandle;
			if (h < 0 || h >= RowCount || Columns.Count == 0) return;
			syncing = true;
			try
			{
				if (CurrentCell == null || CurrentCell.RowIndex != h)
				{
					int col = CurrentCell != null ? CurrentCell.ColumnIndex : FirstVisibleColumn();
					if (col >= 0) CurrentCell = this[col, h];
				}
				if (!view.OptionsSelection.MultiSelect) { ClearSelection(); Rows[h].Selected = true; }
			}
			catch (InvalidOperationException) { }
			finally { syncing = false; }
		}

		int FirstVisibleColumn()
		{
			DataGridViewColumn c = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
			return c == null ? -1 : c.Index;
		}

		public void ApplySelection()
		{
			if (!view.OptionsSelection.MultiSelect) return;
			syncing = true;
			try
			{
				ClearSelection();
				foreach (int h in view.GetSelectedRows()) if (h < RowCount) Rows[h].Selected = true;
			}
			finally { syncing = false; }
		}

		/// <summary>The grid picks a current cell of its own when it is first shown: the view's focus and selection are put back then.</summary>
		protected override void Dispose(bool disposing) { closing = true; base.Dispose(disposing); }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!shown) { shown = true; ApplyFocus(); ApplySelection(); }
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); view.RaiseMouseDown(e); if (view.GridControl != null) view.GridControl.RaiseViewMouse(e, true); }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (view.GridControl != null) view.GridControl.RaiseViewMouse(e, false); }
		protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); Forward(e, false); }
		protected override void OnMouseDoubleClick(MouseEventArgs e) { base.OnMouseDoubleClick(e); Forward(e, true); }
		protected override void OnKeyDown(KeyEventArgs e) { view.RaiseKeyDown(e); if (!e.Handled) ForwardKey(e); if (!e.Handled) base.OnKeyDown(e); }
		protected override void OnKeyUp(KeyEventArgs e) { view.RaiseKeyUp(e); base.OnKeyUp(e); }

		void Forward(MouseEventArgs e, bool doubleClick)
		{
			DXMouseEventArgs dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
			if (doubleClick) view.RaiseDoubleClick(dx);
			GridControl g = view.GridControl;
			if (g != null) g.RaiseViewClick(dx, doubleClick);
		}

		void ForwardKey(KeyEventArgs e) { GridControl g = view.GridControl; if (g != null) g.RaiseViewKeyDown(e); }
	}

}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	internal enum GridHitTest { None, Column, RowCell, RowIndicator, EmptyRow }

	public class GridHitInfo
	{
		internal Point HitPoint;
		internal int RowHandle = GridControl.InvalidRowHandle;
		internal GridColumn Column;
		internal GridHitTest HitTest;
		public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
	}
}
