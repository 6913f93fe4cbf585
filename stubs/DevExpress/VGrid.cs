// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraVerticalGrid, a property grid of rows: category
// rows (bold headers) over editor rows showing "caption | value"; editable values are typed in and kept in
// Properties.Value. Shown on a DataGridView with a caption column and a value column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
	public enum ShowButtonModeEnum { ShowAllButtons, ShowForFocusedRow, ShowOnlyInEditor }

	public class VGridOptionsBehavior { public bool Editable = true; }
	public class VGridOptionsView { public bool AutoScaleBands; }

	public class VGridRows : CollectionBase
	{
		readonly VGridControl grid;
		readonly BaseRow parent;
		internal VGridRows(VGridControl grid, BaseRow parent) { this.grid = grid; this.parent = parent; }
		public void AddRange(BaseRow[] rows) { foreach (BaseRow r in rows) List.Add(r); }
		internal VGridControl Grid { get { return grid ?? (parent == null ? null : parent.Grid); } }
		protected override void OnInsertComplete(int index, object value) { ((BaseRow)value).ParentRow = parent; ((BaseRow)value).OwnerGrid = grid; Changed(); }
		protected override void OnRemoveComplete(int index, object value) { Changed(); }
		protected override void OnClearComplete() { Changed(); }
		void Changed() { VGridControl g = Grid; if (g != null) g.Relayout(); }
	}

	public class VGridControl : EditorContainer
	{
		readonly VGridDisplay display;

		public VGridControl()
		{
			Rows = new VGridRows(this, null);
			display = new VGridDisplay(this) { Dock = DockStyle.Fill };
			Controls.Add(display);
			Size = new Size(300, 200);
		}

		public VGridRows Rows { get; }
		public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
		public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
		public ViewStyleCollection Styles { get; } = new ViewStyleCollection();
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public int RecordWidth { get; set; } = 100;
		public int RowHeaderWidth { get { return display.HeaderWidth; } set { display.HeaderWidth = value; } }
		public override void EndInit() { Relayout(); }

		internal void Relayout() { display.Rebuild(); }
		internal void Invalidated(BaseRow row) { display.Invalidate(); }
	}

	internal sealed class VGridDisplay : DataGridView
	{
		readonly VGridControl grid;
		readonly List<BaseRow> rows = new List<BaseRow>();
		int headerWidth = 100;

		public VGridDisplay(VGridControl grid)
		{
			this.grid = grid;
			VirtualMode = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			ColumnHeadersVisible = false;
			SelectionMode = DataGridViewSelectionMode.CellSelect;
			MultiSelect = false;
			BackgroundColor = SystemColors.Window;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			EditMode = DataGridViewEditMode.EditOnEnter;
			Columns.Add(new DataGridViewTextBoxColumn { ReadOnly = true, Width = headerWidth, SortMode = DataGridViewColumnSortMode.NotSortable, DefaultCellStyle = { BackColor = SystemColors.Control } });
			Columns.Add(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, SortMode = DataGridViewColumnSortMode.NotSortable, DefaultCellStyle = { WrapMode = DataGridViewTriState.True } });
			CellValueNeeded += OnCellValueNeeded;
			CellValuePushed += OnCellValuePushed;
			CellBeginEdit += delegate (object s, DataGridViewCellCancelEventArgs e) { e.Cancel = e.ColumnIndex != 1 || !IsEditable(rows[e.RowIndex]); };
			CellFormatting += OnCellFormatting;
			DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
		}

		public int HeaderWidth { get { return headerWidth; } set { headerWidth = value; Columns[0].Width = Math.Max(10, value); } }

		bool IsEditable(BaseRow r) { return r is EditorRow && grid.OptionsBehavior.Editable && !r.Properties.ReadOnly && !(r.Properties.RowEdit != null && r.Properties.RowEdit.ReadOnly); }

		public void Rebuild()
		{
			rows.Clear();
			Add(grid.Rows, 0);
			RowCount = 0;
			RowCount = rows.Count;
			for (int i = 0; i < rows.Count; i++) if (rows[i].Height > 0) Rows[i].Height = Math.Max(rows[i].Height + 4, 18);
			Invalidate();
		}

		void Add(VGridRows list, int level)
		{
			foreach (BaseRow r in list)
			{
				if (!r.Visible) continue;
				r.Level = level;
				rows.Add(r);
				Add(r.ChildRows, level + 1);
			}
		}

		void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex >= rows.Count) return;
			BaseRow r = rows[e.RowIndex];
			if (e.ColumnIndex == 0) e.Value = r.Properties.Caption;
			else if (r is CategoryRow) e.Value = "";
			else
			{
				object v = r.Properties.Value;
				RepositoryItem edit = r.Properties.RowEdit;
				e.Value = IsCurrentCellInEditMode ? Convert.ToString(v) : edit != null ? edit.GetDisplayText(v) : r.Properties.Format.GetDisplayText(v);
			}
		}

		void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			BaseRow r = rows[e.RowIndex];
			object old = r.Properties.Value;
			object v = old == null ? e.Value : DataHelper.ConvertTo(e.Value, old.GetType());
			r.Properties.Value = v;
		}

		void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex >= rows.Count) return;
			BaseRow r = rows[e.RowIndex];
			if (r is CategoryRow) { e.CellStyle.Font = new Font(Font, FontStyle.Bold); e.CellStyle.BackColor = SystemColors.ControlDark; e.CellStyle.ForeColor = SystemColors.ControlLightLight; }
			else if (e.ColumnIndex == 0) e.CellStyle.Padding = new Padding(r.Level * 10, 0, 0, 0);
			else if (!IsEditable(r)) e.CellStyle.ForeColor = SystemColors.ControlText;
		}
	}
}

namespace DevExpress.XtraVerticalGrid.Rows
{
	public class RowProperties
	{
		readonly BaseRow row;
		object value;
		string caption = "";
		internal RowProperties(BaseRow row) { this.row = row; }
		public string FieldName { get; set; } = "";
		public bool ReadOnly { get; set; }
		public RepositoryItem RowEdit { get; set; }
		public FormatInfo Format { get; } = new FormatInfo();
		public string Caption { get { return caption; } set { caption = value ?? ""; row.Invalidate(); } }
		public object Value { get { return value; } set { this.value = value; row.Invalidate(); } }
	}

	public abstract class BaseRow
	{
		bool visible = true;
		internal VGridControl OwnerGrid;
		internal BaseRow ParentRow;
		internal int Level;

		private protected BaseRow() { ChildRows = new VGridRows(null, this); Properties = new RowProperties(this); }
		public VGridRows ChildRows { get; }
		public RowProperties Properties { get; }
		public string Name { get; set; } = "";
		public int Height { get; set; } = -1;
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (Grid != null) Grid.Relayout(); } }
		internal VGridControl Grid { get { return OwnerGrid ?? (ParentRow == null ? null : ParentRow.Grid); } }
		internal void Invalidate() { if (Grid != null) Grid.Invalidated(this); }
	}

	public class EditorRow : BaseRow { }
	public class CategoryRow : BaseRow { }
}
