// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraPrinting. A PrintableComponentLink asks its
// component (an IPrintable: GridControl, TreeList, or the caller's own) to draw "bricks" (texts, images, frames)
// through IBrickGraphics; the PrintingSystem lays them out on pages and prints or previews them through
// System.Drawing.Printing (PrintDocument, PrintPreviewControl, PrintPreviewDialog).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraPrinting
{
	public enum CommandVisibility { None, Menu, Toolbar, All }
	public enum PrintingSystemCommand { None, Print, PrintDirect, PageSetup, EditPageHF, Scale, Pointer, HandTool, Magnifier, Zoom, ZoomIn, ZoomOut, ViewWholePage, FillBackground, Watermark, ExportFile, SendFile, ClosePreview, StopPageBuilding, ScalePageCortrols = Scale, DocumentMap, Find, FirstPage, PreviousPage, NextPage, LastPage, MultiplePages }

	[Flags]
	public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }

	/// <summary>A component that a PrintableComponentLink can print: it draws each area ("PageHeader", "DetailHeader", "Detail", ...).</summary>
	public interface IPrintable
	{
		void CreateArea(string areaName, IBrickGraphics graph);
	}

	/// <summary>Drawing surface of a document, in hundredths of an inch; y grows down the whole document, which is paged afterwards.</summary>
	public interface IBrickGraphics
	{
		Font Font { get; set; }
		Color BackColor { get; set; }
		Color BorderColor { get; set; }
		StringFormat StringFormat { get; set; }
		SizeF ClientPageSize { get; }
		void DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides);
		void DrawImage(Image image, RectangleF rect, BorderSide sides, Color backColor);
		void DrawRect(RectangleF rect, BorderSide sides, Color backColor, Color borderColor);
	}

	internal sealed class Brick
	{
		public RectangleF Rect;
		public string Text;
		public Image Image;
		public Font Font;
		public Color ForeColor, BackColor, BorderColor;
		public StringFormat Format;
		public BorderSide Sides;
	}

	/// <summary>Records the bricks that a component draws.</summary>
	internal class BrickGraphics : IBrickGraphics
	{
		internal readonly List<Brick> Bricks = new List<Brick>();
		internal float Offset;
		readonly SizeF pageSize;

		internal BrickGraphics(SizeF pageSize) { this.pageSize = pageSize; }

		public Font Font { get; set; } = SystemFonts.DefaultFont;
		public Color BackColor { get; set; } = Color.Transparent;
		public Color BorderColor { get; set; } = Color.Black;
		public StringFormat StringFormat { get; set; } = new StringFormat(StringFormatFlags.LineLimit) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center };
		public SizeF ClientPageSize { get { return pageSize; } }

		Brick Add(RectangleF rect, BorderSide sides, Color backColor, Color borderColor)
		{
			Brick b = new Brick { Rect = new RectangleF(rect.X, rect.Y + Offset, rect.Width, rect.Height), Font = Font, BackColor = backColor, BorderColor = borderColor, Sides = sides, Format = StringFormat };
			Bricks.Add(b);
			return b;
		}

		public void DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides) { Brick b = Add(rect, sides, BackColor, BorderColor); b.Text = text; b.ForeColor = foreColor; }
		public void DrawImage(Image image, RectangleF rect, BorderSide sides, Color backColor) { Add(rect, sides, backColor, BorderColor).Image = image; }
		public void DrawRect(RectangleF rect, BorderSide sides, Color backColor, Color borderColor) { Add(rect, sides, backColor, borderColor); }

		internal float Bottom { get { float y = Offset; foreach (Brick b in Bricks) y = Math.Max(y, b.Rect.Bottom); return y; } }

		/// <summary>Draws a caption, a header line and the rows as a table of framed cells, columns scaled to the page width.</summary>
		internal static void PrintTable(IBrickGraphics graph, string caption, string[] headers, int[] widths, string[][] cells, int[] indents)
		{
			float total = 0;
			foreach (int w in widths) total += w;
			if (total <= 0) return;
			float k = graph.ClientPageSize.Width / total, y = 0, h = 20;
			Font font = graph.Font;
			if (caption != null && caption.Length > 0)
			{
				graph.Font = new Font(font.FontFamily, font.Size * 1.3f, FontStyle.Bold);
				graph.DrawString(caption, Color.Black, new RectangleF(0, 0, graph.ClientPageSize.Width, 28), BorderSide.None);
				y += 32;
			}
			graph.Font = new Font(font, FontStyle.Bold);
			graph.BackColor = Color.Gainsboro;
			float x = 0;
			for (int i = 0; i < headers.Length; i++) { graph.DrawString(headers[i], Color.Black, new RectangleF(x, y, widths[i] * k, h), BorderSide.All); x += widths[i] * k; }
			y += h;
			graph.Font = font;
			graph.BackColor = Color.Transparent;
			for (int r = 0; r < cells.Length; r++)
			{
				x = 0;
				for (int i = 0; i < headers.Length; i++)
				{
					float indent = i == 0 && indents != null ? indents[r] * 12 : 0;
					graph.DrawString(cells[r][i], Color.Black, new RectangleF(x + indent, y, widths[i] * k - indent, h), BorderSide.All);
					x += widths[i] * k;
				}
				y += h;
			}
		}
	}

	public class XtraPageSettings
	{
		readonly PrintingSystem ps;
		internal XtraPageSettings(PrintingSystem ps) { this.ps = ps; }
		bool landscape;
		public bool Landscape { get { return landscape; } set { landscape = value; ps.OnDocumentChanged(); } }
		internal System.Drawing.Printing.PaperKind PaperKind = System.Drawing.Printing.PaperKind.A4;
		internal Margins Margins = new Margins(50, 50, 50, 50);

		/// <summary>Takes the orientation and paper of the default printer (none installed: A4 portrait stays).</summary>
		public void AssignDefaultPrinterSettings()
		{
			try
			{
				PrinterSettings s = new PrinterSettings();
				landscape = s.DefaultPageSettings.Landscape;
				PaperKind = s.DefaultPageSettings.PaperSize.Kind;
			}
			catch (Exception) { }
		}

		internal SizeF PageSize
		{
			get
			{
				Size s = PaperKind == System.Drawing.Printing.PaperKind.Letter ? new Size(850, 1100) : new Size(827, 1169);
				return Landscape ? new SizeF(s.Height, s.Width) : new SizeF(s.Width, s.Height);
			}
		}

		internal SizeF ClientSize { get { SizeF p = PageSize; return new SizeF(p.Width - Margins.Left - Margins.Right, p.Height - Margins.Top - Margins.Bottom); } }
	}

	public class ExportOptions
	{
		public bool XlsNativeFormat { get; set; }
	}

	public class LinkCollection : CollectionBase
	{
		readonly PrintingSystem ps;
		internal LinkCollection(PrintingSystem ps) { this.ps = ps; }
		public void AddRange(object[] links) { foreach (object o in links) if (o is Link && !List.Contains(o)) { ((Link)o).PrintingSystem = ps; List.Add(o); } }
	}

	/// <summary>Holds the document (the bricks of the last link that created it), the page settings, and prints or previews it.</summary>
	public class PrintingSystem : Component, ISupportInitialize
	{
		internal List<Brick> Bricks = new List<Brick>();
		readonly Hashtable commands = new Hashtable();

		internal PrintingSystem() { PageSettings = new XtraPageSettings(this); Links = new LinkCollection(this); }
		public PrintingSystem(IContainer container) : this() { if (container != null) container.Add(this); }

		public void BeginInit() { }
		public void EndInit() { }
		public XtraPageSettings PageSettings { get; }
		public LinkCollection Links { get; }
		public ExportOptions ExportOptions { get; } = new ExportOptions();
		internal event EventHandler DocumentChanged;

		/// <summary>Kept for the preview's tool bar (the stand-in's bar has print and zoom only).</summary>
		public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility) { commands[command] = visibility; }

		internal void OnDocumentChanged() { DocumentChanged?.Invoke(this, EventArgs.Empty); }

		internal void SetDocument(List<Brick> bricks) { Bricks = bricks; OnDocumentChanged(); }

		/// <summary>Splits the document into pages: a brick that does not fit the rest of a page starts the next one.</summary>
		internal List<List<Brick>> Paginate(out float scale)
		{
			SizeF client = PageSettings.ClientSize;
			float width = 1;
			foreach (Brick b in Bricks) width = Math.Max(width, b.Rect.Right);
			scale = Math.Min(1f, client.Width / width);
			List<Brick> sorted = new List<Brick>(Bricks);
			sorted.Sort(delegate (Brick a, Brick b) { return a.Rect.Top.CompareTo(b.Rect.Top); });
			List<List<Brick>> pages = new List<List<Brick>>();
			List<Brick> page = new List<Brick>();
			float top = 0, height = client.Height / scale;
			foreach (Brick b in sorted)
			{
				if (b.Rect.Bottom - top > height && page.Count > 0 && b.Rect.Top > top)
				{
					pages.Add(page);
					page = new List<Brick>();
					top = b.Rect.Top;
				}
				Brick moved = new Brick { Rect = new RectangleF(b.Rect.X, b.Rect.Y - top, b.Rect.Width, b.Rect.Height), Text = b.Text, Image = b.Image, Font = b.Font, ForeColor = b.ForeColor, BackColor = b.BackColor, BorderColor = b.BorderColor, Format = b.Format, Sides = b.Sides };
				page.Add(moved);
			}
			pages.Add(page);
			return pages;
		}

		/// <summary>A PrintDocument that prints the pages of the current document.</summary>
		internal PrintDocument CreatePrintDocument()
		{
			PrintDocument doc = new PrintDocument();
			List<List<Brick>> pages = null;
			float scale = 1;
			int index = 0;
			doc.DefaultPageSettings.Landscape = PageSettings.Landscape;
			doc.DefaultPageSettings.Margins = PageSettings.Margins;
			doc.BeginPrint += delegate { pages = Paginate(out scale); index = 0; };
			doc.PrintPage += delegate (object s, PrintPageEventArgs e)
			{
				DrawPage(e.Graphics, pages[index], scale, e.MarginBounds, index, pages.Count);
				index++;
				e.HasMorePages = index < pages.Count;
			};
			return doc;
		}

		static void DrawPage(Graphics g, List<Brick> page, float scale, Rectangle margins, int index, int count)
		{
			g.TranslateTransform(margins.Left, margins.Top);
			g.ScaleTransform(scale, scale);
			foreach (Brick b in page) DrawBrick(g, b);
			g.ResetTransform();
			string number = (index + 1) + " / " + count;
			g.DrawString(number, SystemFonts.DefaultFont, Brushes.Gray, margins.Right - g.MeasureString(number, SystemFonts.DefaultFont).Width, margins.Bottom + 10);
		}

		/// <summary>The pages as images at 100 dots an inch (no printer needed).</summary>
		internal Image[] RenderPages()
		{
			float scale;
			List<List<Brick>> pages = Paginate(out scale);
			SizeF size = PageSettings.PageSize;
			Margins m = PageSettings.Margins;
			Rectangle margins = new Rectangle(m.Left, m.Top, (int)size.Width - m.Left - m.Right, (int)size.Height - m.Top - m.Bottom);
			Image[] images = new Image[pages.Count];
			for (int i = 0; i < pages.Count; i++)
			{
				Bitmap bmp = new Bitmap((int)size.Width, (int)size.Height);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.PageUnit = GraphicsUnit.Pixel;
					DrawPage(g, pages[i], scale, margins, i, pages.Count);
				}
				images[i] = bmp;
			}
			return images;
		}

		static void DrawBrick(Graphics g, Brick b)
		{
			RectangleF r = b.Rect;
			if (b.BackColor != Color.Transparent && b.BackColor != Color.Empty) using (Brush br = new SolidBrush(b.BackColor)) g.FillRectangle(br, r);
			if (b.Image != null)
			{
				float k = Math.Min(r.Width / b.Image.Width, r.Height / b.Image.Height);
				g.DrawImage(b.Image, r.X + (r.Width - b.Image.Width * k) / 2, r.Y + (r.Height - b.Image.Height * k) / 2, b.Image.Width * k, b.Image.Height * k);
			}
			if (b.Text != null)
				using (Brush br = new SolidBrush(b.ForeColor == Color.Empty ? Color.Black : b.ForeColor))
					g.DrawString(b.Text, b.Font ?? SystemFonts.DefaultFont, br, new RectangleF(r.X + 2, r.Y, Math.Max(0, r.Width - 4), r.Height), b.Format);
			using (Pen p = new Pen(b.BorderColor == Color.Empty ? Color.Black : b.BorderColor))
			{
				if ((b.Sides & BorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom);
				if ((b.Sides & BorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
				if ((b.Sides & BorderSide.Right) != 0) g.DrawLine(p, r.Right, r.Top, r.Right, r.Bottom);
				if ((b.Sides & BorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
			}
		}

		/// <summary>Prints on the printer chosen in the print dialog.</summary>
		internal void Print()
		{
			try
			{
				using (PrintDialog d = new PrintDialog { Document = CreatePrintDocument(), UseEXDialog = true })
					if (d.ShowDialog() == DialogResult.OK) d.Document.Print();
			}
			catch (InvalidPrinterException ex) { MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
		}

		internal void PreviewFormShow()
		{
			using (Form f = new Form { Text = "Preview", Width = 900, Height = 700, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
			{
				f.Controls.Add(new Control.PrintControl { Dock = DockStyle.Fill, PrintingSystem = this });
				f.ShowDialog();
			}
		}
	}

	/// <summary>Builds a document for a PrintingSystem.</summary>
	public abstract class Link : Component
	{
		private protected Link(IContainer container) { if (container != null) container.Add(this); }
		private protected Link(PrintingSystem ps) { PrintingSystem = ps; }
		public PrintingSystem PrintingSystem { get; set; }
		public ImageCollectionStreamer ImageStream { get; set; }

		private protected abstract void CreateAreas(BrickGraphics graph);

		public void CreateDocument() { CreateDocument(PrintingSystem ?? (PrintingSystem = new PrintingSystem())); }

		public void CreateDocument(PrintingSystem ps)
		{
			PrintingSystem = ps;
			BrickGraphics graph = new BrickGraphics(ps.PageSettings.ClientSize);
			CreateAreas(graph);
			ps.SetDocument(graph.Bricks);
		}

		public void ShowPreview() { CreateDocument(); PrintingSystem.PreviewFormShow(); }
	}

	/// <summary>A link that prints an IPrintable component (a grid, a tree list, or a badge list).</summary>
	public class PrintableComponentLink : Link
	{
		public PrintableComponentLink(IContainer container) : base(container) { }
		public PrintableComponentLink(PrintingSystem ps) : base(ps) { }
		public IPrintable Component { get; set; }

		private protected override void CreateAreas(BrickGraphics graph)
		{
			if (Component == null) return;
			foreach (string area in new string[] { "ReportHeader", "PageHeader", "DetailHeader", "Detail", "DetailFooter", "ReportFooter", "PageFooter" })
			{
				graph.Offset = graph.Bottom;
				Component.CreateArea(area, graph);
			}
		}
	}
}

namespace DevExpress.XtraPrinting.Control
{
	/// <summary>Shows the pages of its PrintingSystem's document, one under another, with a tool bar (print, zoom).</summary>
	public class PrintControl : UserControl
	{
		readonly Panel pagesPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
		PrintingSystem ps;
		Image[] pages = new Image[0];
		float zoom = 0.75f;

		public PrintControl()
		{
			ToolStrip bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
			bar.Items.Add("Print", null, delegate { if (ps != null) ps.Print(); });
			bar.Items.Add("+", null, delegate { zoom *= 1.25f; ShowPages(); });
			bar.Items.Add("-", null, delegate { zoom /= 1.25f; ShowPages(); });
			Controls.Add(pagesPanel);
			Controls.Add(bar);
			PrintingSystem = new PrintingSystem();
		}

		void ShowPages()
		{
			pagesPanel.SuspendLayout();
			foreach (System.Windows.Forms.Control c in new ArrayList(pagesPanel.Controls)) c.Dispose();
			int y = 10;
			foreach (Image img in pages)
			{
				PictureBox box = new PictureBox { Image = img, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Size = new Size((int)(img.Width * zoom), (int)(img.Height * zoom)), Location = new Point(10, y) };
				pagesPanel.Controls.Add(box);
				y += box.Height + 10;
			}
			pagesPanel.ResumeLayout();
		}

		public PrintingSystem PrintingSystem
		{
			get { return ps; }
			set
			{
				if (ps != null) ps.DocumentChanged -= OnDocumentChanged;
				ps = value;
				if (ps != null) ps.DocumentChanged += OnDocumentChanged;
				OnDocumentChanged(this, EventArgs.Empty);
			}
		}

		void OnDocumentChanged(object sender, EventArgs e)
		{
			pages = ps == null ? new Image[0] : ps.RenderPages();
			ShowPages();
		}
	}
}

namespace DevExpress.XtraPrintingLinks
{
	/// <summary>Marks the namespace that a report screen imports; the links it uses are in DevExpress.XtraPrinting.</summary>
	internal static class NamespaceMarker { }
}
