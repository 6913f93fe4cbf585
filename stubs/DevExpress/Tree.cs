// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraTreeList and its Columns, Nodes, ViewInfo and
// Menu namespaces. A TreeList builds its nodes from the rows of its DataSource (each row's KeyFieldName value, its
// parent's in ParentFieldName; rows whose parent is RootValue, empty or absent are roots) and shows the expanded
// nodes on a virtual-mode DataGridView whose first column is indented and carries the expand box and the images.
// It keeps the focused node and the selection and raises its events. Written for Quest 2; not DevExpress's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
	public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
	public enum ScrollVisibility { Never, Always, Auto }
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
	public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, RowIndicator, Row, Column, ColumnEdge, Caption, Summary }

	public class GetStateImageEventArgs : EventArgs
	{
		internal GetStateImageEventArgs(TreeListNode node, int imageIndex) { Node = node; NodeImageIndex = imageIndex; }
		public TreeListNode Node { get; }
		public int NodeImageIndex { get; set; }
	}
	public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

	public class FocusedNodeChangedEventArgs : EventArgs
	{
		internal FocusedNodeChangedEventArgs() { }
	}

	public class TreeListOptionsBehavior
	{
		public bool AllowIncrementalSearch, KeepSelectedOnClick = true, ExpandNodesOnIncrementalSearch;
	}

	public class TreeListOptionsView
	{
		public bool ShowColumns = true, ShowHorzLines = true, ShowVertLines = true;
	}

	public class TreeListOptionsSelection
	{
		public bool MultiSelect, EnableAppearanceFocusedCell = true, UseIndicatorForSelection;
	}

	public class TreeListOptionsPrint
	{
		public bool PrintPageHeader = true, PrintReportFooter = true, PrintFilledTreeIndent, PrintHorzLines = true, PrintVertLines = true, PrintTree = true, PrintTreeButtons = true, PrintImages = true, PrintAllNodes = true, AutoWidth = true, AutoRowHeight = true;
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu = true, EnableFooterMenu = true;
	}

	/// <summary>The selected nodes of a tree list.</summary>
	public class TreeListMultiSelection : IEnumerable
	{
		readonly TreeList tree;
		internal readonly List<TreeListNode> Nodes = new List<TreeListNode>();
		internal TreeListMultiSelection(TreeList tree) { this.tree = tree; }
		public int Count { get { return Nodes.Count; } }
		public TreeListNode this[int index] { get { return index >= 0 && index < Nodes.Count ? Nodes[index] : null; } }
		public bool Contains(TreeListNode node) { return Nodes.Contains(node); }
		IEnumerator IEnumerable.GetEnumerator() { return Nodes.GetEnumerator(); }

		public void Add(TreeListNode node)
		{
			if (node == null || Nodes.Contains(node)) return;
			if (!tree.OptionsSelection.MultiSelect) Nodes.Clear();
			Nodes.Add(node);
			tree.OnSelectionChanged();
		}

		public void Remove(TreeListNode node) { if (Nodes.Remove(node)) tree.OnSelectionChanged(); }
		public void Clear() { if (Nodes.Count == 0) return; Nodes.Clear(); tree.OnSelectionChanged(); }
	}

	public class TreeListHitTest
	{
		internal TreeListHitTest() { }
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
		public HitInfoType HitInfoType { get; internal set; }
	}

	public class TreeListHitInfo : TreeListHitTest
	{
		internal TreeListHitInfo() { }
	}

	/// <summary>A tree of nodes with columns, bound to a list by KeyFieldName/ParentFieldName or filled with AppendNode.</summary>
	public class TreeList : EditorContainer, XtraPrinting.IPrintable
	{
		object dataSource;
		string dataMember = "";
		IBindingList boundList;
		internal IList list;
		internal PropertyDescriptorCollection props = PropertyDescriptorCollection.Empty;
		TreeListNode focusedNode;
		int lockReload, lockUpdate, unboundLoad;
		readonly TreeListDisplay display;
		readonly Dictionary<object, bool> expandedKeys = new Dictionary<object, bool>();

		public TreeList()
		{
			Columns = new TreeListColumnCollection(this);
			Nodes = new TreeListNodes(null);
			Selection = new TreeListMultiSelection(this);
			NodesIterator = new TreeListNodesIterator(this);
			display = new TreeListDisplay(this) { Dock = DockStyle.Fill };
			Controls.Add(display);
			Size = new Size(300, 200);
		}

		public TreeListColumnCollection Columns { get; }
		public TreeListNodes Nodes { get; }
		public TreeListMultiSelection Selection { get; }
		public TreeListNodesIterator NodesIterator { get; }
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public object StateImageList { get; set; }
		public object SelectImageList { get; set; }
		public string KeyFieldName { get; set; } = "ID";
		public string ParentFieldName { get; set; } = "ParentID";
		public object RootValue { get; set; } = 0;
		public string ImageIndexFieldName { get; set; } = "ImageIndex";
		public string PreviewFieldName { get; set; } = "";
		public int PreviewLineCount { get; set; } = -1;
		public int RowHeight { get; set; } = -1;
		public int ColumnPanelRowHeight { get; set; } = -1;
		public int CustomizationRowCount { get; set; } = 5;
		public int DragExpandDelay { get; set; } = 1000;
		public bool BestFitVisibleOnly { get; set; }
		public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
		public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
		public ShowButtonModeEnum ShowButtonMode { get; set; }

		public event GetStateImageEventHandler GetStateImage;
		public event EventHandler SelectionChanged;

		public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
		public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }

		/// <summary>Follows the changes of a binding list (a DataView, say) and rebuilds the nodes.</summary>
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

		#region building
		/// <summary>Rebuilds the nodes from the data source, keeping the expanded, focused and selected rows that remain.</summary>
		public void RefreshDataSource()
		{
			if (lockReload > 0 || dataSource == null && list == null) { if (lockReload == 0 && dataSource == null) ClearNodes(); return; }
			object focusedRow = focusedNode == null ? null : focusedNode.DataRow;
			List<object> selectedRows = new List<object>();
			foreach (TreeListNode n in Selection.Nodes) if (n.DataRow != null) selectedRows.Add(n.DataRow);
			RememberExpanded(Nodes);
			list = DataHelper.GetList(dataSource, dataMember);
			props = DataHelper.GetProperties(list);
			Nodes.Items.Clear();
			Selection.Nodes.Clear();
			TreeListNode newFocus = null;
			if (list != null)
			{
				Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
				List<TreeListNode> all = new List<TreeListNode>();
				for (int i = 0; i < list.Count; i++)
				{
					TreeListNode n = new TreeListNode(this) { DataRow = list[i] };
					all.Add(n);
					object key = KeyOf(n);
					if (key != null && !byKey.ContainsKey(key)) byKey[key] = n;
				}
				foreach (TreeListNode n in all)
				{
					object parent = DataHelper.GetValue(n.DataRow, ParentFieldName, props);
					TreeListNode p = null;
					if (parent != null && !(parent is DBNull) && !IsRoot(parent)) byKey.TryGetValue(Normalize(parent), out p);
					if (p == n) p = null;
					(p == null ? Nodes : p.Nodes).Items.Add(n);
					n.ParentNode = p;
					object key = KeyOf(n);
					if (key != null && expandedKeys.ContainsKey(key)) n.expanded = expandedKeys[key];
					if (focusedRow != null && ReferenceEquals(n.DataRow, focusedRow)) newFocus = n;
					if (selectedRows.Contains(n.DataRow)) Selection.Nodes.Add(n);
				}
				foreach (TreeListNode n in all) if (IsCycle(n)) { n.ParentNode.Nodes.Items.Remove(n); n.ParentNode = null; Nodes.Items.Add(n); }
				SortNodes(Nodes);
			}
			focusedNode = newFocus ?? (Nodes.Count > 0 ? Nodes[0] : null);
			Changed();
		}

		static bool IsCycle(TreeListNode n)
		{
			int depth = 0;
			for (TreeListNode p = n.ParentNode; p != null; p = p.ParentNode) if (p == n || ++depth > 10000) return true;
			return false;
		}

		object KeyOf(TreeListNode n) { return Normalize(DataHelper.GetValue(n.DataRow, KeyFieldName, props)); }

		static object Normalize(object key)
		{
			if (key == null || key is DBNull) return null;
			if (key is int || key is long || key is short || key is byte || key is uint || key is decimal) return Convert.ToInt64(key);
			return key;
		}

		bool IsRoot(object parent)
		{
			if (RootValue == null || RootValue is DBNull) return false;
			return Equals(Normalize(parent), Normalize(RootValue)) || Equals(parent, RootValue);
		}

		void RememberExpanded(TreeListNodes nodes)
		{
			foreach (TreeListNode n in nodes.Items)
			{
				if (n.DataRow != null) { object key = KeyOf(n); if (key != null) expandedKeys[key] = n.expanded; }
				RememberExpanded(n.Nodes);
			}
		}

		void SortNodes(TreeListNodes nodes)
		{
			List<TreeListColumn> sorts = new List<TreeListColumn>();
			foreach (TreeListColumn c in Columns) if (c.SortOrder != System.Windows.Forms.SortOrder.None) sorts.Add(c);
			if (sorts.Count == 0) return;
			SortRecursive(nodes, sorts);
		}

		void SortRecursive(TreeListNodes nodes, List<TreeListColumn> sorts)
		{
			List<TreeListNode> items = nodes.Items;
			TreeListNode[] arr = items.ToArray();
			int[] order = new int[arr.Length];
			for (int i = 0; i < order.Length; i++) order[i] = i;
			Array.Sort(order, delegate (int a, int b)
			{
				foreach (TreeListColumn c in sorts)
				{
					int r = DataHelper.Compare(arr[a].GetValue(c), arr[b].GetValue(c));
					if (r != 0) return c.SortOrder == System.Windows.Forms.SortOrder.Descending ? -r : r;
				}
				return a.CompareTo(b);
			});
			items.Clear();
			foreach (int i in order) { items.Add(arr[i]); SortRecursive(arr[i].Nodes, sorts); }
		}

		void ClearNodes()
		{
			list = null;
			Nodes.Items.Clear();
			Selection.Nodes.Clear();
			focusedNode = null;
			Changed();
		}

		internal void Changed() { if (lockUpdate == 0 && unboundLoad == 0) display.Rebuild(); }
		public void BeginUpdate() { lockUpdate++; }
		public void EndUpdate() { if (lockUpdate > 0) lockUpdate--; Changed(); }
		public void BeginUnboundLoad() { unboundLoad++; }
		public void EndUnboundLoad() { if (unboundLoad > 0) unboundLoad--; Changed(); }
		public void LockReloadNodes() { lockReload++; }
		public void UnlockReloadNodes() { if (lockReload > 0) lockReload--; if (lockReload == 0 && dataSource != null) RefreshDataSource(); }
		#endregion

		#region nodes and values
		public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.DataRow; }

		public TreeListNode FindNodeByKeyID(object keyID)
		{
			object key = Normalize(keyID);
			TreeListNode found = null;
			NodesIterator.DoOperation(delegate (TreeListNode n) { if (found == null && n.DataRow != null && Equals(KeyOf(n), key)) found = n; });
			return found;
		}

		internal object GetNodeValue(TreeListNode node, string fieldName) { return DataHelper.GetValue(node.DataRow, fieldName, props); }

		internal void SetNodeValue(TreeListNode node, string fieldName, object value)
		{
			DataHelper.SetValue(node.DataRow, fieldName, props, value);
			display.Invalidate();
		}

		internal Type GetColumnType(TreeListColumn c)
		{
			if (list != null) return DataHelper.GetFieldType(list, c.FieldName, props);
			return typeof(object);
		}

		/// <summary>The node's state image: -1, or what the GetStateImage handler says.</summary>
		internal int GetStateImageIndex(TreeListNode node)
		{
			GetStateImageEventArgs e = new GetStateImageEventArgs(node, -1);
			GetStateImage?.Invoke(this, e);
			return e.NodeImageIndex;
		}

		/// <summary>The node's image: the value of its row's ImageIndexFieldName, if an int.</summary>
		internal int GetSelectImageIndex(TreeListNode node)
		{
			object v = DataHelper.GetValue(node.DataRow, ImageIndexFieldName, props);
			return v is int ? (int)v : -1;
		}

		public void ExpandAll() { NodesIterator.DoOperation(delegate (TreeListNode n) { n.expanded = true; }); Changed(); }
		#endregion

		#region focus and selection
		public TreeListNode FocusedNode
		{
			get { return focusedNode; }
			set
			{
				if (focusedNode == value) return;
				focusedNode = value;
				for (TreeListNode p = value == null ? null : value.ParentNode; p != null; p = p.ParentNode)
					if (!p.expanded) { p.expanded = true; Changed(); }
				if (!OptionsSelection.MultiSelect) { Selection.Nodes.Clear(); if (value != null) Selection.Nodes.Add(value); }
				display.ApplyFocus();
				if (!OptionsSelection.MultiSelect) OnSelectionChanged();
			}
		}

		public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }

		internal void OnSelectionChanged()
		{
			display.ApplySelection();
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		internal List<TreeListNode> VisibleNodes()
		{
			List<TreeListNode> result = new List<TreeListNode>();
			AddVisible(Nodes, result);
			return result;
		}

		static void AddVisible(TreeListNodes nodes, List<TreeListNode> result)
		{
			foreach (TreeListNode n in nodes.Items) { result.Add(n); if (n.expanded) AddVisible(n.Nodes, result); }
		}

		public void MoveFirst() { FocusedNode = Nodes.Count > 0 ? Nodes[0] : null; }
		public void MoveNext() { List<TreeListNode> v = VisibleNodes(); int i = v.IndexOf(focusedNode); if (i + 1 < v.Count) FocusedNode = v[i + 1]; }
		public void MovePrev() { List<TreeListNode> v = VisibleNodes(); int i = v.IndexOf(focusedNode); if (i > 0) FocusedNode = v[i - 1]; }
		public bool PostEditor() { return display.EndEdit(); }

		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			TreeListHitInfo hi = new TreeListHitInfo();
			DataGridView.HitTestInfo h = display.HitTest(pt.X, pt.Y);
			List<TreeListNode> v = display.NodeRows;
			if (h.RowIndex >= 0 && h.RowIndex < v.Count) hi.Node = v[h.RowIndex];
			if (h.ColumnIndex >= 0) hi.Column = display.Columns[h.ColumnIndex].Tag as TreeListColumn;
			hi.HitInfoType = HitInfoType.None;
			if (h.Type == DataGridViewHitTestType.RowHeader) hi.HitInfoType = HitInfoType.RowIndicator;
			else if (h.Type == DataGridViewHitTestType.ColumnHeader) hi.HitInfoType = HitInfoType.Column;
			// the part of the first column's cell under the point (Mono's HitTestInfo.ColumnX is the point's own x)
			else if (h.Type == DataGridViewHitTestType.Cell && hi.Node != null) hi.HitInfoType = h.ColumnIndex == 0 ? display.PartAt(hi.Node, pt.X - display.GetCellDisplayRectangle(0, h.RowIndex, false).X) : HitInfoType.Cell;
			else if (h.Type == DataGridViewHitTestType.None) hi.HitInfoType = HitInfoType.Empty;
			return hi;
		}

		public override void Refresh() { display.Invalidate(); base.Refresh(); }

		internal void RaiseMouse(MouseEventArgs e, int kind)
		{
			if (kind == 0) OnMouseDown(e);
			else if (kind == 1) OnMouseUp(e);
			else if (kind == 2) { OnClick(e); OnMouseClick(e); }
			else { OnDoubleClick(e); OnMouseDoubleClick(e); }
		}

		internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
		internal void RaiseKeyUp(KeyEventArgs e) { OnKeyUp(e); }
		#endregion

		void XtraPrinting.IPrintable.CreateArea(string areaName, XtraPrinting.IBrickGraphics graph)
		{
			if (areaName != "Detail") return;
			List<TreeListColumn> cols = Columns.VisibleColumns;
			List<TreeListNode> nodes = new List<TreeListNode>();
			NodesIterator.DoOperation(delegate (TreeListNode n) { nodes.Add(n); });
			string[] headers = new string[cols.Count];
			int[] widths = new int[cols.Count];
			for (int i = 0; i < cols.Count; i++) { headers[i] = cols[i].HeaderText; widths[i] = cols[i].Width; }
			string[][] cells = new string[nodes.Count][];
			int[] indents = new int[nodes.Count];
			for (int r = 0; r < nodes.Count; r++)
			{
				cells[r] = new string[cols.Count];
				indents[r] = nodes[r].Level;
				for (int i = 0; i < cols.Count; i++) cells[r][i] = cols[i].GetDisplayText(nodes[r].GetValue(cols[i]));
			}
			XtraPrinting.BrickGraphics.PrintTable(graph, "", headers, widths, cells, indents);
		}
	}

	/// <summary>The DataGridView that shows a TreeList: one virtual row per visible node.</summary>
	internal sealed class TreeListDisplay : DataGridView
	{
		readonly TreeList tree;
		internal List<TreeListNode> NodeRows = new List<TreeListNode>();
		bool syncing, shown, closing;
		const int Indent = 16, Glyph = 9;

		public TreeListDisplay(TreeList tree)
		{
			this.tree = tree;
			VirtualMode = true;
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			RowHeadersWidth = 22;
			BackgroundColor = SystemColors.Window;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			StandardTab = true;
			DoubleBuffered = true;
			CellValueNeeded += OnCellValueNeeded;
			CellValuePushed += OnCellValuePushed;
			CellPainting += OnCellPainting;
			DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			CurrentCellChanged += delegate { if (!syncing && shown && !closing && CurrentCell != null && CurrentCell.RowIndex < NodeRows.Count) tree.FocusedNode = NodeRows[CurrentCell.RowIndex]; };
			SelectionChanged += delegate
			{
				if (syncing || !shown || closing || !tree.OptionsSelection.MultiSelect) return;
				tree.Selection.Nodes.Clear();
				foreach (DataGridViewRow r in SelectedRows) if (r.Index < NodeRows.Count) tree.Selection.Nodes.Add(NodeRows[r.Index]);
				tree.OnSelectionChanged();
			};
			CurrentCellDirtyStateChanged += delegate { if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit); };
			ColumnWidthChanged += delegate (object s, DataGridViewColumnEventArgs e) { TreeListColumn c = e.Column.Tag as TreeListColumn; if (c != null) c.Width = e.Column.Width; };
		}

		public void Rebuild()
		{
			syncing = true;
			try
			{
				List<TreeListColumn> cols = tree.Columns.VisibleColumns;
				bool same = Columns.Count == cols.Count;
				for (int i = 0; same && i < cols.Count; i++) same = Columns[i].Tag == cols[i];
				if (!same)
				{
					RowCount = 0;
					Columns.Clear();
					foreach (TreeListColumn c in cols) Columns.Add(CreateColumn(c));
				}
				foreach (DataGridViewColumn dc in Columns) { TreeListColumn c = (TreeListColumn)dc.Tag; dc.HeaderText = c.HeaderText; dc.Width = Math.Max(dc.MinimumWidth, c.Width); }
				ColumnHeadersVisible = tree.OptionsView.ShowColumns;
				MultiSelect = tree.OptionsSelection.MultiSelect;
				NodeRows = tree.VisibleNodes();
				RowCount = 0;
				RowCount = Columns.Count == 0 ? 0 : NodeRows.Count;
			}
			finally { syncing = false; }
			ApplyFocus();
			ApplySelection();
			Invalidate();
		}

		DataGridViewColumn CreateColumn(TreeListColumn c)
		{
			Type t = tree.GetColumnType(c);
			DataGridViewColumn dc = t == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
			dc.Tag = c;
			dc.Name = c.Name;
			dc.HeaderText = c.HeaderText;
			dc.MinimumWidth = Math.Max(2, c.MinWidth);
			dc.Width = Math.Max(dc.MinimumWidth, c.Width);
			dc.SortMode = DataGridViewColumnSortMode.NotSortable;
			dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
			return dc;
		}

		void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex >= NodeRows.Count) return;
			TreeListColumn c = (TreeListColumn)Columns[e.ColumnIndex].Tag;
			object v = NodeRows[e.RowIndex].GetValue(c);
			e.Value = Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)(v is bool && (bool)v) : c.GetDisplayText(v);
		}

		void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex >= NodeRows.Count) return;
			TreeListColumn c = (TreeListColumn)Columns[e.ColumnIndex].Tag;
			NodeRows[e.RowIndex].SetValue(c, DataHelper.ConvertTo(e.Value, tree.GetColumnType(c)));
		}

		int ContentLeft(TreeListNode n)
		{
			int x = (n.Level + 1) * Indent;
			if (Image(tree.StateImageList, tree.GetStateImageIndex(n)) != null) x += 18;
			if (Image(tree.SelectImageList, tree.GetSelectImageIndex(n)) != null) x += 18;
			return x;
		}

		internal HitInfoType PartAt(TreeListNode n, int x)
		{
			int left = n.Level * Indent;
			if (x >= left && x < left + Indent && n.HasChildren) return HitInfoType.Button;
			left += Indent;
			if (Image(tree.StateImageList, tree.GetStateImageIndex(n)) != null) { if (x >= left && x < left + 18) return HitInfoType.StateImage; left += 18; }
			if (Image(tree.SelectImageList, tree.GetSelectImageIndex(n)) != null) { if (x >= left && x < left + 18) return HitInfoType.SelectImage; }
			return HitInfoType.Cell;
		}

		static Image Image(object images, int index)
		{
			ImageList il = images as ImageList;
			if (il != null) return index >= 0 && index < il.Images.Count ? il.Images[index] : null;
			ImageCollection ic = images as ImageCollection;
			if (ic != null) return ic.Images[index];
			return null;
		}

		void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex != 0 || e.RowIndex >= NodeRows.Count) return;
			TreeListNode n = NodeRows[e.RowIndex];
			int left = ContentLeft(n);
			e.CellStyle.Padding = new Padding(left, 0, 0, 0);
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
			Rectangle b = e.CellBounds;
			int x = b.X + n.Level * Indent;
			if (n.HasChildren)
			{
				Rectangle g = new Rectangle(x + (Indent - Glyph) / 2, b.Y + (b.Height - Glyph) / 2, Glyph - 1, Glyph - 1);
				e.Graphics.FillRectangle(Brushes.White, g);
				e.Graphics.DrawRectangle(Pens.Gray, g);
				e.Graphics.DrawLine(Pens.Black, g.X + 2, g.Y + g.Height / 2, g.Right - 2, g.Y + g.Height / 2);
				if (!n.Expanded) e.Graphics.DrawLine(Pens.Black, g.X + g.Width / 2, g.Y + 2, g.X + g.Width / 2, g.Bottom - 2);
			}
			x += Indent;
			Image si = Image(tree.StateImageList, tree.GetStateImageIndex(n));
			if (si != null) { e.Graphics.DrawImage(si, x + 1, b.Y + (b.Height - 16) / 2, 16, 16); x += 18; }
			Image img = Image(tree.SelectImageList, tree.GetSelectImageIndex(n));
			if (img != null) e.Graphics.DrawImage(img, x + 1, b.Y + (b.Height - 16) / 2, 16, 16);
			e.Handled = true;
		}

		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseClick(e);
			if (e.RowIndex < 0 || e.ColumnIndex != 0 || e.RowIndex >= NodeRows.Count || e.Button != MouseButtons.Left) return;
			TreeListNode n = NodeRows[e.RowIndex];
			if (PartAt(n, e.X) == HitInfoType.Button) n.Expanded = !n.Expanded;
		}

		protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseDoubleClick(e);
			if (e.RowIndex >= 0 && e.RowIndex < NodeRows.Count && e.ColumnIndex == 0 && PartAt(NodeRows[e.RowIndex], e.X) == HitInfoType.Cell && NodeRows[e.RowIndex].HasChildren && ReadOnlyAt(e.ColumnIndex))
				NodeRows[e.RowIndex].Expanded = !NodeRows[e.RowIndex].Expanded;
		}

		bool ReadOnlyAt(int column) { return Columns[column].ReadOnly; }

		public void ApplyFocus()
		{
			if (tree.FocusedNode == null || Columns.Count == 0) return;
			int i = NodeRows.IndexOf(tree.FocusedNode);
			if (i < 0 || i >= RowCount) return;
			syncing = true;
			try
			{
				if (CurrentCell == null || CurrentCell.RowIndex != i) CurrentCell = this[CurrentCell != null ? CurrentCell.ColumnIndex : 0, i];
				if (!tree.OptionsSelection.MultiSelect) { ClearSelection(); Rows[i].Selected = true; }
			}
			catch (InvalidOperationException) { }
			finally { syncing = false; }
		}

		public void ApplySelection()
		{
			if (!tree.OptionsSelection.MultiSelect) return;
			syncing = true;
			try
			{
				ClearSelection();
				foreach (TreeListNode n in tree.Selection.Nodes) { int i = NodeRows.IndexOf(n); if (i >= 0 && i < RowCount) Rows[i].Selected = true; }
			}
			finally { syncing = false; }
		}

		protected override void Dispose(bool disposing) { closing = true; base.Dispose(disposing); }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!shown) { shown = true; ApplyFocus(); ApplySelection(); }
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); tree.RaiseMouse(e, 0); }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); tree.RaiseMouse(e, 1); }
		protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); tree.RaiseMouse(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta), 2); }
		protected override void OnMouseDoubleClick(MouseEventArgs e) { base.OnMouseDoubleClick(e); tree.RaiseMouse(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta), 3); }
		protected override void OnKeyDown(KeyEventArgs e) { tree.RaiseKeyDown(e); if (!e.Handled) base.OnKeyDown(e); }
		protected override void OnKeyUp(KeyEventArgs e) { tree.RaiseKeyUp(e); base.OnKeyUp(e); }
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	/// <summary>Marks the namespace that a screen imports; the hit information types are in DevExpress.XtraTreeList.</summary>
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
	/// <summary>Marks the namespace that screens import; format conditions of the tree list are not used by the callers.</summary>
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraTreeList.Menu
{
	public static class TreeListMenuImages
	{
		public static readonly ImageCollection Column = new ImageCollection();
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn
	{
		public bool AllowEdit = true, AllowFocus = true, ReadOnly, AllowSize = true, AllowSort = true, AllowMove = true, AllowMoveToCustomizationForm = true, ShowInCustomizationForm = true;
	}

	public class TreeListColumn : Component
	{
		int visibleIndex = -1;
		internal TreeList tree;

		public string Name { get; set; } = "";
		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public int Width { get; set; } = 75;
		public int MinWidth { get; set; } = 20;
		public System.Windows.Forms.SortOrder SortOrder { get; set; }
		public SummaryItemType SummaryFooter { get; set; } = SummaryItemType.None;
		public SummaryItemType RowFooterSummary { get; set; } = SummaryItemType.None;
		public string SummaryFooterStrFormat { get; set; } = "";
		public string RowFooterSummaryStrFormat { get; set; } = "";
		public bool AllNodesSummary { get; set; }
		public StringAlignment ImageAlignment { get; set; }
		public int ImageIndex { get; set; } = -1;
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
		internal bool Visible { get { return visibleIndex >= 0; } }

		public int VisibleIndex
		{
			get { return visibleIndex; }
			set { visibleIndex = value; if (tree != null) tree.Changed(); }
		}

		internal string HeaderText { get { return Caption != null && Caption.Length > 0 ? Caption : FieldName; } }

		internal string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return "";
			if (value is bool) return (bool)value ? "✔" : "";
			return value.ToString();
		}
	}

	public class TreeListColumnCollection : CollectionBase
	{
		readonly TreeList tree;
		internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }
		public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) if (!List.Contains(c)) List.Add(c); }
		internal int IndexOf(TreeListColumn column) { return List.IndexOf(column); }

		internal List<TreeListColumn> VisibleColumns
		{
			get
			{
				List<TreeListColumn> v = new List<TreeListColumn>();
				foreach (TreeListColumn c in List) if (c.Visible && c.VisibleIndex >= 0) v.Add(c);
				v.Sort(delegate (TreeListColumn a, TreeListColumn b) { int r = a.VisibleIndex.CompareTo(b.VisibleIndex); return r != 0 ? r : IndexOf(a).CompareTo(IndexOf(b)); });
				return v;
			}
		}

		protected override void OnInsertComplete(int index, object value) { ((TreeListColumn)value).tree = tree; tree.Changed(); }
		protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).tree = null; tree.Changed(); }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		internal bool expanded;
		internal object DataRow;

		internal TreeListNode(TreeList tree) { TreeList = tree; Nodes = new TreeListNodes(this); }

		public TreeList TreeList { get; }
		public TreeListNodes Nodes { get; }
		public TreeListNode ParentNode { get; internal set; }
		internal bool HasChildren { get { return Nodes.Count > 0; } }

		internal int Level
		{
			get { int l = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) l++; return l; }
		}

		public bool Expanded
		{
			get { return expanded; }
			set { if (expanded == value) return; expanded = value; TreeList.Changed(); }
		}

		/// <summary>The value of a field (by its name or by a TreeListColumn) of the node's row.</summary>
		public object GetValue(object column)
		{
			TreeListColumn c = column as TreeListColumn;
			return TreeList.GetNodeValue(this, c != null ? c.FieldName : Convert.ToString(column));
		}

		public void SetValue(object column, object value)
		{
			TreeListColumn c = column as TreeListColumn;
			TreeList.SetNodeValue(this, c != null ? c.FieldName : Convert.ToString(column), value);
		}

		public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
	}

	public class TreeListNodes : IEnumerable
	{
		internal readonly List<TreeListNode> Items = new List<TreeListNode>();
		internal TreeListNodes(TreeListNode parent) { }
		public int Count { get { return Items.Count; } }
		public TreeListNode this[int index] { get { return index >= 0 && index < Items.Count ? Items[index] : null; } }
		public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
	}
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
	public abstract class TreeListOperation
	{
		public abstract void Execute(TreeListNode node);
	}

	/// <summary>Visits every node (parents before children) with an operation.</summary>
	public class TreeListNodesIterator
	{
		readonly TreeList tree;
		internal TreeListNodesIterator(TreeList tree) { this.tree = tree; }

		public void DoOperation(TreeListOperation operation) { Visit(tree.Nodes, operation.Execute); }
		internal void DoOperation(Action<TreeListNode> action) { Visit(tree.Nodes, action); }

		static void Visit(TreeListNodes nodes, Action<TreeListNode> action)
		{
			foreach (TreeListNode n in new List<TreeListNode>(nodes.Items))
			{
				action(n);
				Visit(n.Nodes, action);
			}
		}
	}
}
