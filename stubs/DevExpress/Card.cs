// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraGrid.Views.Card, a view that paints one card
// per row (caption, then "field: value" lines and images), MaximumCardColumns cards a line, scrolled vertically.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
	public class CardView : ColumnView
	{
		readonly HashSet<object> collapsed = new HashSet<object>();

		public CardView() { }
		public int CardWidth { get; set; } = 200;
		internal int CardInterval = 10;
		public int MaximumCardColumns { get; set; } = -1;
		public int MaximumCardRows { get; set; } = -1;
		public int PrintMaximumCardColumns { get; set; } = -1;
		public int DetailHeight { get; set; } = 350;
		public int FocusedCardTopFieldIndex { get; set; }
		public string CardCaptionFormat { get; set; } = "Record N {0}";

		public void SetCardCollapsed(int rowHandle, bool collapse)
		{
			object row = GetRow(rowHandle);
			if (row == null) return;
			if (collapse) collapsed.Add(row); else collapsed.Remove(row);
			LayoutChanged();
		}

		public bool GetCardCollapsed(int rowHandle) { object row = GetRow(rowHandle); return row != null && collapsed.Contains(row); }

		/// <summary>The card caption: CardCaptionFormat with {0} the record number and {1}, {2}... the visible fields' texts.</summary>
		internal string GetCardCaption(int rowHandle)
		{
			GridColumn[] cols = VisibleColumns;
			object[] args = new object[cols.Length + 1];
			args[0] = rowHandle + 1;
			for (int i = 0; i < cols.Length; i++) args[i + 1] = GetRowCellDisplayText(rowHandle, cols[i]);
			try { return string.Format(CardCaptionFormat ?? "", args); }
			catch (FormatException) { return CardCaptionFormat; }
		}

		public ViewInfo.CardHitInfo CalcHitInfo(Point pt)
		{
			CardViewDisplay d = Display as CardViewDisplay;
			ViewInfo.CardHitInfo hi = new ViewInfo.CardHitInfo();
			if (d != null) { int h = d.CardAt(pt); if (h >= 0) { hi.RowHandle = h; hi.InCard = true; } }
			return hi;
		}

		internal override Control CreateDisplay() { return new CardViewDisplay(this); }
		internal override void RefreshDisplay() { CardViewDisplay d = Display as CardViewDisplay; if (d != null) d.Relayout(); }
		internal override void ApplyFocusToDisplay() { CardViewDisplay d = Display as CardViewDisplay; if (d != null) { d.ScrollToCard(FocusedRowHandle); d.Invalidate(); } }
		internal override void ApplySelectionToDisplay() { InvalidateDisplay(); }
	}

	internal sealed class CardViewDisplay : ScrollableControl
	{
		readonly CardView view;
		readonly List<Rectangle> cards = new List<Rectangle>();
		const int LineHeight = 18, CaptionHeight = 20, ImageHeight = 120;

		public CardViewDisplay(CardView view)
		{
			this.view = view;
			AutoScroll = true;
			DoubleBuffered = true;
			BackColor = SystemColors.AppWorkspace;
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			TabStop = true;
		}

		int CardHeight(int rowHandle)
		{
			if (view.GetCardCollapsed(rowHandle)) return CaptionHeight;
			int h = CaptionHeight + 4;
			foreach (GridColumn c in view.VisibleColumns) h += IsImage(c) ? ImageHeight : LineHeight;
			return h + 4;
		}

		bool IsImage(GridColumn c)
		{
			return c.ColumnEdit is XtraEditors.Repository.RepositoryItemPictureEdit || c.ColumnEdit is XtraEditors.Repository.RepositoryItemImageEdit || typeof(Image).IsAssignableFrom(view.GetColumnType(c)) || view.GetColumnType(c) == typeof(byte[]);
		}

		public void Relayout()
		{
			cards.Clear();
			int gap = view.CardInterval, width = Math.Max(80, view.CardWidth);
			int perLine = Math.Max(1, (ClientSize.Width - gap) / (width + gap));
			if (view.MaximumCardColumns > 0) perLine = Math.Min(perLine, view.MaximumCardColumns);
			int x = gap, y = gap, lineHeight = 0, inLine = 0;
			for (int h = 0; h < view.RowCount; h++)
			{
				int ch = CardHeight(h);
				if (inLine == perLine) { x = gap; y += lineHeight + gap; lineHeight = 0; inLine = 0; }
				cards.Add(new Rectangle(x, y, width, ch));
				x += width + gap;
				lineHeight = Math.Max(lineHeight, ch);
				inLine++;
			}
			AutoScrollMinSize = new Size(0, y + lineHeight + gap);
			Invalidate();
		}

		protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

		public int CardAt(Point pt)
		{
			Point p = new Point(pt.X - AutoScrollPosition.X, pt.Y - AutoScrollPosition.Y);
			for (int i = 0; i < cards.Count; i++) if (cards[i].Contains(p)) return i;
			return -1;
		}

		public void ScrollToCard(int rowHandle)
		{
			if (rowHandle < 0 || rowHandle >= cards.Count) return;
			Rectangle r = cards[rowHandle];
			if (r.Top + AutoScrollPosition.Y < 0 || r.Bottom + AutoScrollPosition.Y > ClientSize.Height)
				AutoScrollPosition = new Point(0, Math.Max(0, r.Top - view.CardInterval));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			Font bold = new Font(Font, FontStyle.Bold);
			GridColumn[] cols = view.VisibleColumns;
			for (int h = 0; h < cards.Count && h < view.RowCount; h++)
			{
				Rectangle r = cards[h];
				bool selected = view.IsRowSelected(h), focused = h == view.FocusedRowHandle;
				g.FillRectangle(SystemBrushes.Window, r);
				Rectangle cap = new Rectangle(r.X, r.Y, r.Width, CaptionHeight);
				g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Control, cap);
				TextRenderer.DrawText(g, view.GetCardCaption(h), bold, cap, selected ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				g.DrawRectangle(focused ? Pens.Black : SystemPens.ControlDark, r);
				if (view.GetCardCollapsed(h)) continue;
				int y = r.Y + CaptionHeight + 4, labelWidth = r.Width * 2 / 5;
				foreach (GridColumn c in cols)
				{
					object v = view.GetRowCellValue(h, c);
					if (IsImage(c))
					{
						Image img = v as Image;
						if (img == null && v is byte[]) try { img = Image.FromStream(new System.IO.MemoryStream((byte[])v)); } catch (ArgumentException) { }
						if (img != null)
						{
							Rectangle ir = new Rectangle(r.X + 4, y, r.Width - 8, ImageHeight - 4);
							float k = Math.Min((float)ir.Width / img.Width, (float)ir.Height / img.Height);
							g.DrawImage(img, ir.X + (ir.Width - img.Width * k) / 2, ir.Y, img.Width * k, img.Height * k);
						}
						y += ImageHeight;
						continue;
					}
					TextRenderer.DrawText(g, c.HeaderText + ":", Font, new Rectangle(r.X + 4, y, labelWidth - 4, LineHeight), SystemColors.GrayText, TextFormatFlags.EndEllipsis);
					TextRenderer.DrawText(g, c.GetDisplayText(v), Font, new Rectangle(r.X + labelWidth, y, r.Width - labelWidth - 4, LineHeight), SystemColors.WindowText, TextFormatFlags.EndEllipsis);
					y += LineHeight;
				}
			}
			bold.Dispose();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			int h = CardAt(e.Location);
			if (h >= 0 && e.Button == MouseButtons.Left)
			{
				if (view.OptionsSelection.MultiSelect)
				{
					if ((ModifierKeys & Keys.Control) != 0) { if (view.IsRowSelected(h)) view.UnselectRow(h); else view.SelectRow(h); }
					else if ((ModifierKeys & Keys.Shift) != 0 && view.FocusedRowHandle >= 0) view.SelectRange(view.FocusedRowHandle, h);
					else { view.ClearSelection(); view.SelectRow(h); }
				}
				view.FocusedRowHandle = h;
				Invalidate();
			}
			base.OnMouseDown(e);
			view.RaiseMouseDown(e);
			if (view.GridControl != null) view.GridControl.RaiseViewMouse(e, true);
		}


		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			DXMouseEventArgs dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
			if (view.GridControl != null) view.GridControl.RaiseViewClick(dx, false);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			DXMouseEventArgs dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
			view.RaiseDoubleClick(dx);
			if (view.GridControl != null) view.GridControl.RaiseViewClick(dx, true);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys k = keyData & Keys.KeyCode;
			return k == Keys.Left || k == Keys.Right || k == Keys.Up || k == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			view.RaiseKeyDown(e);
			if (!e.Handled)
			{
				if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down) view.MoveNext();
				else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up) view.MovePrev();
				else if (e.KeyCode == Keys.Home) view.MoveFirst();
				else if (e.KeyCode == Keys.End) view.MoveLast();
				if (view.GridControl != null) view.GridControl.RaiseViewKeyDown(e);
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e) { view.RaiseKeyUp(e); base.OnKeyUp(e); }
	}
}

namespace DevExpress.XtraGrid.Views.Card.ViewInfo
{
	public class CardHitInfo
	{
		public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
		public bool InCard { get; internal set; }
	}
}
