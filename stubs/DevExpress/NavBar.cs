// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraNavBar, an explorer-bar style navigation
// control painted by itself: groups with a caption (and an expand button) over their item links; clicking a link
// selects it and raises the item's and the control's LinkClicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
	public enum NavBarImage { Default, Large, Small }
	[Flags]
	public enum NavBarDragDrop { None = 0, Default = 1, AllowDrag = 2, AllowDrop = 4, AllowOuterDrop = 8 }

	public class NavBarLinkEventArgs : EventArgs
	{
		internal NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
		public NavBarItemLink Link { get; }
	}
	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

	public class NavBarItem : Component
	{
		string caption = "";
		internal NavBarControl NavBar;
		internal NavBarItem() { }
		public string Caption { get { return caption; } set { caption = value ?? ""; if (NavBar != null) NavBar.Relayout(); } }
		public int SmallImageIndex { get; set; } = -1;
		public object Tag { get; set; }
		public event NavBarLinkEventHandler LinkClicked;
		internal void RaiseLinkClicked(NavBarItemLink link) { LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
	}

	public class NavBarItemLink
	{
		internal NavBarItemLink(NavBarItem item, NavBarGroup group) { Item = item; Group = group; }
		public NavBarItem Item { get; }
		internal NavBarGroup Group { get; }
	}

	public class NavLinkCollection : IEnumerable
	{
		readonly NavBarGroup group;
		readonly List<NavBarItemLink> links = new List<NavBarItemLink>();
		internal NavLinkCollection(NavBarGroup group) { this.group = group; }
		public int Count { get { return links.Count; } }
		public NavBarItemLink this[int index] { get { return links[index]; } }
		public NavBarItemLink Add(NavBarItem item) { NavBarItemLink l = new NavBarItemLink(item, group); links.Add(l); group.Changed(); return l; }
		internal void Clear() { links.Clear(); group.Changed(); }
		IEnumerator IEnumerable.GetEnumerator() { return links.GetEnumerator(); }
	}

	public class NavBarGroup : Component
	{
		string caption = "";
		bool expanded = true;
		internal NavBarControl NavBar;

		internal NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
		public NavLinkCollection ItemLinks { get; }
		public int SmallImageIndex { get; set; } = -1;
		public int LargeImageIndex { get; set; } = -1;
		public NavBarImage GroupCaptionUseImage { get; set; }
		public NavBarGroupStyle GroupStyle { get; set; }
		public object Tag { get; set; }
		public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
		public bool Expanded { get { return expanded; } set { if (expanded == value) return; expanded = value; Changed(); } }
		internal void Changed() { if (NavBar != null) NavBar.Relayout(); }
	}

	public class NavBarGroupCollection : CollectionBase
	{
		readonly NavBarControl navBar;
		internal NavBarGroupCollection(NavBarControl navBar) { this.navBar = navBar; }
		public NavBarGroup Add() { NavBarGroup g = new NavBarGroup(); List.Add(g); return g; }
		protected override void OnInsertComplete(int index, object value) { ((NavBarGroup)value).NavBar = navBar; navBar.Relayout(); }
		protected override void OnClearComplete() { navBar.Relayout(); }
		protected override void OnRemoveComplete(int index, object value) { navBar.Relayout(); }
	}

	public class NavItemCollection : CollectionBase
	{
		readonly NavBarControl navBar;
		internal NavItemCollection(NavBarControl navBar) { this.navBar = navBar; }
		public NavBarItem Add() { NavBarItem i = new NavBarItem { NavBar = navBar }; List.Add(i); return i; }
		protected override void OnClearComplete() { foreach (NavBarGroup g in navBar.Groups) g.ItemLinks.Clear(); }
	}

	/// <summary>The navigation bar: painted groups and links, scrolled vertically.</summary>
	public class NavBarControl : ScrollableControl, ISupportInitialize
	{
		const int CaptionHeight = 26, LinkHeight = 22, Margin4 = 6;
		readonly List<KeyValuePair<Rectangle, object>> layout = new List<KeyValuePair<Rectangle, object>>();
		NavBarItemLink selectedLink, hotLink;

		public NavBarControl()
		{
			Groups = new NavBarGroupCollection(this);
			Items = new NavItemCollection(this);
			AutoScroll = true;
			DoubleBuffered = true;
			BackColor = SystemColors.Window;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		public NavBarGroupCollection Groups { get; }
		public NavItemCollection Items { get; }
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }
		public NavBarGroup ActiveGroup { get; set; }
		public bool AllowSelectedLink { get; set; }
		public NavBarDragDrop DragDropFlags { get; set; }
		public Cursor HotTrackedGroupCursor { get; set; }
		public ViewInfo.XPExplorerBarViewInfoRegistrator View { get; set; }
		public string ViewName { get; set; } = "";
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { Relayout(); }
		public void ResetStyles() { Relayout(); }

		public NavBarItemLink SelectedLink
		{
			get { return selectedLink; }
			set { selectedLink = value; if (value != null && value.Group != null && !value.Group.Expanded) value.Group.Expanded = true; Invalidate(); }
		}

		static Image GetImage(object images, int index)
		{
			ImageList il = images as ImageList;
			return il != null && index >= 0 && index < il.Images.Count ? il.Images[index] : null;
		}

		internal void Relayout()
		{
			layout.Clear();
			int y = Margin4, w = Math.Max(40, ClientSize.Width - 2 * Margin4);
			foreach (NavBarGroup g in Groups)
			{
				layout.Add(new KeyValuePair<Rectangle, object>(new Rectangle(Margin4, y, w, CaptionHeight), g));
				y += CaptionHeight;
				if (g.Expanded)
				{
					y += 3;
					foreach (NavBarItemLink l in g.ItemLinks)
					{
						layout.Add(new KeyValuePair<Rectangle, object>(new Rectangle(Margin4, y, w, LinkHeight), l));
						y += LinkHeight;
					}
					y += 3;
				}
				y += Margin4;
			}
			AutoScrollMinSize = new Size(0, y);
			Invalidate();
		}

		protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics gr = e.Graphics;
			gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			using (Font bold = new Font(Font, FontStyle.Bold))
				foreach (KeyValuePair<Rectangle, object> p in layout)
				{
					Rectangle r = p.Key;
					NavBarGroup g = p.Value as NavBarGroup;
					if (g != null)
					{
						using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, SystemColors.ControlLightLight, SystemColors.ActiveCaption, 0f))
							gr.FillRectangle(b, r);
						int x = r.X + 4;
						Image img = g.GroupCaptionUseImage == NavBarImage.Large ? GetImage(LargeImages, g.LargeImageIndex) : GetImage(SmallImages, g.SmallImageIndex);
						if (img != null) { gr.DrawImage(img, x, r.Y + (r.Height - 16) / 2, 16, 16); x += 20; }
						TextRenderer.DrawText(gr, g.Caption, bold, new Rectangle(x, r.Y, r.Right - x - 20, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
						TextRenderer.DrawText(gr, g.Expanded ? "\u25B2" : "\u25BC", Font, ButtonRect(r), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
						continue;
					}
					NavBarItemLink l = (NavBarItemLink)p.Value;
					if (l == selectedLink && AllowSelectedLink) gr.FillRectangle(SystemBrushes.Highlight, r);
					int lx = r.X + 12;
					Image li = GetImage(SmallImages, l.Item.SmallImageIndex);
					if (li != null) { gr.DrawImage(li, lx, r.Y + (r.Height - 16) / 2, 16, 16); lx += 20; }
					Color c = l == selectedLink && AllowSelectedLink ? SystemColors.HighlightText : l == hotLink ? SystemColors.HotTrack : SystemColors.ControlText;
					using (Font f = l == hotLink ? new Font(Font, FontStyle.Underline) : (Font)Font.Clone())
						TextRenderer.DrawText(gr, l.Item.Caption, f, new Rectangle(lx, r.Y, r.Right - lx, r.Height), c, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				}
		}

		static Rectangle ButtonRect(Rectangle caption) { return new Rectangle(caption.Right - 20, caption.Y, 20, caption.Height); }

		public ViewInfo.NavBarHitInfo CalcHitInfo(Point pt)
		{
			ViewInfo.NavBarHitInfo hi = new ViewInfo.NavBarHitInfo();
			Point p = new Point(pt.X - AutoScrollPosition.X, pt.Y - AutoScrollPosition.Y);
			foreach (KeyValuePair<Rectangle, object> e in layout)
			{
				if (!e.Key.Contains(p)) continue;
				NavBarGroup g = e.Value as NavBarGroup;
				if (g != null) { hi.Group = g; hi.InGroupCaption = true; hi.InGroupButton = ButtonRect(e.Key).Contains(p); }
				else { hi.Link = (NavBarItemLink)e.Value; hi.Group = hi.Link.Group; }
				break;
			}
			return hi;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			ViewInfo.NavBarHitInfo hi = CalcHitInfo(e.Location);
			if (hi.Link != hotLink) { hotLink = hi.Link; Invalidate(); }
			Cursor = hi.InLink ? Cursors.Hand : hi.InGroupCaption && HotTrackedGroupCursor != null ? HotTrackedGroupCursor : Cursors.Default;
		}

		protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (hotLink != null) { hotLink = null; Invalidate(); } }

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left) return;
			ViewInfo.NavBarHitInfo hi = CalcHitInfo(e.Location);
			if (hi.InGroupButton) hi.Group.Expanded = !hi.Group.Expanded;
			else if (hi.InLink)
			{
				if (AllowSelectedLink) SelectedLink = hi.Link;
				hi.Link.Item.RaiseLinkClicked(hi.Link);
			}
		}
	}
}

namespace DevExpress.XtraNavBar.ViewInfo
{
	/// <summary>The explorer-bar look (the only one the stand-in paints).</summary>
	public class XPExplorerBarViewInfoRegistrator { }

	public class NavBarHitInfo
	{
		internal NavBarHitInfo() { }
		public NavBarGroup Group { get; internal set; }
		internal NavBarItemLink Link;
		public bool InGroupCaption { get; internal set; }
		public bool InGroupButton { get; internal set; }
		internal bool InLink { get { return Link != null; } }
	}
}
