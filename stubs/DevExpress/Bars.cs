// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraBars and XtraBars.Docking. A BarManager turns its
// bars into tool strips in its BarDockControls (the main menu a MenuStrip, the status bar a StatusStrip, others
// ToolStrips); each item link becomes a menu item, button or label whose click raises the BarItem's ItemClick.
// Sub-menus are built when they open, so links added later show up. Dock panels sit at a side of the form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarButtonStyle { Default, Check, DropDown }
	public enum BarCanDockStyle { Floating = 1, Top = 2, Bottom = 4, Left = 8, Right = 16, Standalone = 32, All = 63 }
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
	[Flags]
	public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, PaintStyleCheck = 8, Width = 16 }

	public class ItemClickEventArgs : EventArgs
	{
		internal ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ListItemClickEventArgs : EventArgs
	{
		internal ListItemClickEventArgs() { }
	}

	public class BarShortcut
	{
		internal BarShortcut() { }
		public BarShortcut(Keys key) { Key = key; }
		internal Keys Key { get; }
	}

	/// <summary>An item placed on a bar or a menu: LinkPersistInfo(item) or LinkPersistInfo(item, beginGroup).</summary>
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) { Item = item; }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) { Item = item; }
		public BarItem Item { get; }
		internal bool BeginGroup { get; }
	}

	public class LinksInfo : CollectionBase
	{
		internal event EventHandler Changed;
		internal void Add(LinkPersistInfo info) { List.Add(info); }
		public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) InnerList.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>A placed item: which item, and the sub-item (menu) it sits in.</summary>
	public class BarItemLink
	{
		internal BarItemLink(BarItem item, BarItem owner) { Item = item; OwnerItem = owner; }
		public BarItem Item { get; }
		public BarItem OwnerItem { get; }
	}

	/// <summary>Base of the bar items: caption, image, state, and the tool strip items that show it.</summary>
	public class BarItem : Component
	{
		string caption = "";
		bool enabled = true;
		int imageIndex = -1;
		BarItemVisibility visibility;
		readonly List<ToolStripItem> views = new List<ToolStripItem>();
		internal BarManager Manager;

		public string Name { get; set; } = "";
		public int Id { get; set; } = -1;
		public string Description { get; set; } = "";
		public string Hint { get; set; } = "";
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }
		public Guid CategoryGuid { get; set; }
		public object Tag { get; set; }
		public Shortcut Shortcut { get; set; }
		public BarShortcut ItemShortcut { get; set; } = new BarShortcut();
		public BarItemPaintStyle PaintStyle { get; set; }
		public Font OwnFont { get; set; }
		public bool UseOwnFont { get; set; }
		public StringAlignment TextAlignment { get; set; }
		public event ItemClickEventHandler ItemClick;

		public string Caption { get { return caption; } set { caption = value ?? ""; Update(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Update(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }

		internal virtual void OnClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

		Image GetImage()
		{
			ImageList il = Manager == null ? null : Manager.Images as ImageList;
			return il != null && imageIndex >= 0 && imageIndex < il.Images.Count ? il.Images[imageIndex] : null;
		}

		/// <summary>Makes the tool strip item that shows this item's link, in a menu or on a bar.</summary>
		internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			t.Click += delegate { OnClick(link); };
			return t;
		}

		internal ToolStripItem CreateBoundView(BarItemLink link, bool inMenu)
		{
			ToolStripItem t = CreateView(link, inMenu);
			views.Add(t);
			t.Disposed += delegate { views.Remove(t); };
			UpdateView(t);
			return t;
		}

		internal virtual void UpdateView(ToolStripItem t)
		{
			t.Text = caption.Replace("&&", "&");
			t.ToolTipText = Hint;
			t.Enabled = enabled;
			t.Visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
			t.Image = GetImage();
			if (UseOwnFont && OwnFont != null) t.Font = OwnFont;
			if (!(t is ToolStripMenuItem) && t.Image != null && PaintStyle != BarItemPaintStyle.CaptionGlyph && PaintStyle != BarItemPaintStyle.Caption) t.DisplayStyle = ToolStripItemDisplayStyle.Image;
			ToolStripMenuItem mi = t as ToolStripMenuItem;
			if (mi != null && ItemShortcut != null && ItemShortcut.Key != Keys.None && ToolStripManager.IsValidShortcut(ItemShortcut.Key)) mi.ShortcutKeys = ItemShortcut.Key;
		}

		internal void Update() { foreach (ToolStripItem t in views.ToArray()) UpdateView(t); }
	}

	public class BarButtonItem : BarItem
	{
		bool down;
		public BarButtonItem() { }
		public BarButtonItem(BarManager manager, string caption) { Caption = caption; if (manager != null) manager.Items.Add(this); }
		public BarButtonStyle ButtonStyle { get; set; }
		public int GroupIndex { get; set; }
		public bool AllowAllUp { get; set; }

		/// <summary>The pressed state of a check button; pressing one of a GroupIndex releases the others.</summary>
		public bool Down
		{
			get { return down; }
			set
			{
				if (down == value) return;
				down = value;
				if (value && GroupIndex != 0 && Manager != null)
					foreach (BarItem i in Manager.Items) { BarButtonItem b = i as BarButtonItem; if (b != null && b != this && b.GroupIndex == GroupIndex) b.Down = false; }
				Update();
			}
		}

		internal override void OnClick(BarItemLink link)
		{
			if (ButtonStyle == BarButtonStyle.Check && (!down || AllowAllUp || GroupIndex == 0)) Down = !down;
			base.OnClick(link);
		}

		internal override void UpdateView(ToolStripItem t)
		{
			base.UpdateView(t);
			if (t is ToolStripMenuItem) ((ToolStripMenuItem)t).Checked = down;
			else if (t is ToolStripButton) ((ToolStripButton)t).Checked = down;
		}
	}

	public class BarCheckItem : BarItem
	{
		bool isChecked;
		public event ItemClickEventHandler CheckedChanged;

		public bool Checked
		{
			get { return isChecked; }
			set { if (isChecked == value) return; isChecked = value; Update(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
		}

		internal override void OnClick(BarItemLink link)
		{
			isChecked = !isChecked;
			Update();
			CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, link));
			base.OnClick(link);
		}

		internal override void UpdateView(ToolStripItem t)
		{
			base.UpdateView(t);
			if (t is ToolStripMenuItem) ((ToolStripMenuItem)t).Checked = isChecked;
			else if (t is ToolStripButton) ((ToolStripButton)t).Checked = isChecked;
		}
	}

	/// <summary>A text (the status bar's current operator).</summary>
	public class BarStaticItem : BarItem
	{
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripStatusLabel();
			t.Click += delegate { OnClick(link); };
			return t;
		}

		internal override void UpdateView(ToolStripItem t)
		{
			base.UpdateView(t);
			t.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			t.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
		}
	}

	/// <summary>An item holding an in-place editor (Edit); shown as a text box.</summary>
	public class BarEditItem : BarItem
	{
		public RepositoryItem Edit { get; set; }
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu) { return new ToolStripTextBox(); }

		internal override void UpdateView(ToolStripItem t)
		{
			t.Enabled = Enabled;
			t.Visible = Visibility != BarItemVisibility.Never;
		}
	}

	/// <summary>A list of strings in a menu (the callers fill none: it shows its caption).</summary>
	public class BarListItem : BarItem { }

	/// <summary>A menu of links: a drop-down whose items are built from LinksPersistInfo and AddItem when it opens.</summary>
	public class BarSubItem : BarItem
	{
		public BarSubItem() { LinksPersistInfo.Changed += delegate { if (Manager != null) Manager.OnLinksChanged(); }; }
		public BarSubItem(BarManager manager, string caption) : this() { Caption = caption; if (manager != null) manager.Items.Add(this); }
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public BarItemLink AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); return new BarItemLink(item, this); }
		public void ClearLinks() { LinksPersistInfo.Clear(); }

		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton { ShowDropDownArrow = false };
			t.DropDownOpening += delegate
			{
				foreach (ToolStripItem old in new ArrayList(t.DropDownItems)) old.Dispose();
				t.DropDownItems.Clear();
				BarManager.AddLinks(t.DropDownItems, LinksPersistInfo, this, true);
			};
			t.DropDownItems.Add(new ToolStripMenuItem());
			return t;
		}
	}

	public class BarItems : CollectionBase
	{
		readonly BarManager manager;
		internal BarItems(BarManager manager) { this.manager = manager; }
		internal void Add(BarItem item) { if (List.Contains(item)) return; item.Manager = manager; List.Add(item); }
		public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization = true, DisableClose, DisableCustomization, DrawDragBorder = true, DrawSizeGrip, UseWholeRow, Hidden;
	}

	/// <summary>A tool bar (or the main menu, or the status bar) of a BarManager.</summary>
	public class Bar
	{
		bool visible = true;
		internal ToolStrip Strip;
		internal BarManager Manager;

		public Bar() { LinksPersistInfo.Changed += delegate { if (Manager != null) Manager.OnLinksChanged(); }; }
		public string BarName { get; set; } = "";
		public string Text { get; set; } = "";
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public BarOptions OptionsBar { get; } = new BarOptions();
		public bool Visible { get { return visible; } set { visible = value; if (Strip != null) Strip.Visible = value && !OptionsBar.Hidden; } }
	}

	public class Bars : CollectionBase
	{
		readonly BarManager manager;
		internal Bars(BarManager manager) { this.manager = manager; }
		public void AddRange(Bar[] bars) { foreach (Bar b in bars) { b.Manager = manager; List.Add(b); } }
	}

	/// <summary>The area at one side of the form (Top, Bottom, Left, Right, in the order added to DockControls) holding the bars docked there.</summary>
	public class BarDockControl : Panel
	{
		internal BarDockStyle DockStyle;
		public BarDockControl() { Height = 0; Width = 0; }

		internal void Arrange()
		{
			int size = 0;
			bool horizontal = DockStyle == BarDockStyle.Top || DockStyle == BarDockStyle.Bottom;
			foreach (Control c in Controls) if (c.Visible) size += horizontal ? c.PreferredSize.Height : c.PreferredSize.Width;
			if (horizontal) Height = size; else Width = size;
		}

		protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.VisibleChanged += delegate { Arrange(); }; Arrange(); }
	}

	public class BarDockControls : CollectionBase
	{
		public void Add(BarDockControl control)
		{
			BarDockStyle[] order = { BarDockStyle.Top, BarDockStyle.Bottom, BarDockStyle.Left, BarDockStyle.Right };
			control.DockStyle = Count < order.Length ? order[Count] : BarDockStyle.Top;
			control.Dock = control.DockStyle == BarDockStyle.Top ? DockStyle.Top : control.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : control.DockStyle == BarDockStyle.Left ? DockStyle.Left : DockStyle.Right;
			List.Add(control);
		}

		internal BarDockControl Find(BarDockStyle style) { foreach (BarDockControl c in List) if (c.DockStyle == style) return c; return null; }
	}

	public class BarAndDockingControllerProperties
	{
		public bool AllowLinkLighting = true;
	}

	/// <summary>The paint style of bars (Default, Office2000, OfficeXP, Office2003, WindowsXP): chooses the tool strip renderer.</summary>
	public class BarAndDockingController : Component, ISupportInitialize
	{
		internal event EventHandler StyleChanged;
		public BarAndDockingController(IContainer container) { if (container != null) container.Add(this); }
		public string PaintStyleName { get; set; } = "Default";
		public BarAndDockingControllerProperties PropertiesBar { get; } = new BarAndDockingControllerProperties();
		public void ResetStyleDefaults() { StyleChanged?.Invoke(this, EventArgs.Empty); }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		internal ToolStripRenderMode RenderMode
		{
			get
			{
				string s = (PaintStyleName ?? "").ToLowerInvariant();
				return s.Contains("office") || s.Contains("xp") ? ToolStripRenderMode.Professional : ToolStripRenderMode.System;
			}
		}
	}

	public class BarManager : Component, ISupportInitialize
	{
		BarAndDockingController controller;
		bool initializing, built;

		public BarManager() { Bars = new Bars(this); Items = new BarItems(this); }
		public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

		public Bars Bars { get; }
		public BarItems Items { get; }
		public BarDockControls DockControls { get; } = new BarDockControls();
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public object Images { get; set; }
		public int MaxItemId { get; set; }
		public bool AllowCustomization { get; set; } = true;
		public bool AllowQuickCustomization { get; set; } = true;
		public Docking.DockManager DockManager { get; set; }
		public Control Form { get; set; }

		public BarAndDockingController Controller
		{
			get { return controller; }
			set { if (controller != null) controller.StyleChanged -= OnStyleChanged; controller = value; if (controller != null) controller.StyleChanged += OnStyleChanged; }
		}

		public BarAndDockingController GetController()
		{
			if (controller == null) Controller = new BarAndDockingController(null);
			return controller;
		}

		void OnStyleChanged(object sender, EventArgs e) { foreach (Bar b in Bars) if (b.Strip != null) b.Strip.RenderMode = GetController().RenderMode; }

		public int GetNewItemId() { return MaxItemId++; }
		void ISupportInitialize.BeginInit() { initializing = true; }
		void ISupportInitialize.EndInit() { initializing = false; Build(); }

		internal void OnLinksChanged() { if (built && !initializing) Build(); }

		/// <summary>(Re)creates the strips of all bars in their dock controls.</summary>
		void Build()
		{
			built = true;
			foreach (Bar bar in Bars)
			{
				BarDockControl dock = DockControls.Find(bar.DockStyle == BarDockStyle.None || bar.DockStyle == BarDockStyle.Standalone ? BarDockStyle.Top : bar.DockStyle);
				if (bar.Strip != null) { if (bar.Strip.Parent != null) bar.Strip.Parent.Controls.Remove(bar.Strip); bar.Strip.Dispose(); bar.Strip = null; }
				if (dock == null) continue;
				ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip { SizingGrip = bar.OptionsBar.DrawSizeGrip } : new ToolStrip();
				strip.Text = bar.Text;
				strip.Dock = bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
				strip.GripStyle = bar.OptionsBar.DrawDragBorder && bar != MainMenu && bar != StatusBar ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
				strip.RenderMode = GetController().RenderMode;
				AddLinks(strip.Items, bar.LinksPersistInfo, null, strip is MenuStrip);
				strip.Visible = bar.Visible && !bar.OptionsBar.Hidden;
				bar.Strip = strip;
				dock.Controls.Add(strip);
				if (bar.DockRow == 0) strip.SendToBack(); else strip.BringToFront();
				Form f = Form as Form;
				if (bar == MainMenu && f != null && f.MainMenuStrip == null) f.MainMenuStrip = (MenuStrip)strip;
			}
			foreach (BarDockControl d in DockControls) d.Arrange();
		}

		internal static void AddLinks(ToolStripItemCollection target, LinksInfo links, BarItem owner, bool inMenu)
		{
			foreach (LinkPersistInfo info in links)
			{
				if (info.Item == null) continue;
				if (info.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(info.Item.CreateBoundView(new BarItemLink(info.Item, owner), inMenu));
			}
		}
	}

	/// <summary>A context menu of links (the callers define one and do not show it).</summary>
	public class PopupMenu : Component, ISupportInitialize
	{
		public BarManager Manager { get; set; }
		public string Name { get; set; } = "";
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}

namespace DevExpress.XtraBars.Docking
{
	public enum DockVisibility { Visible, Hidden, AutoHide }
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

	public class DockPanelEventArgs : EventArgs
	{
		internal DockPanelEventArgs() { }
	}
	public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

	/// <summary>The client area of a dock panel.</summary>
	public class ControlContainer : Panel
	{
		public ControlContainer() { Dock = System.Windows.Forms.DockStyle.Fill; }
	}

	/// <summary>A panel docked at a side of the form with a splitter, and a caption bar whose button closes (hides) it.</summary>
	public class DockPanel : Panel
	{
		readonly Label caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
		readonly Button close = new Button { Dock = System.Windows.Forms.DockStyle.Right, Width = 20, Text = "\u00D7", FlatStyle = FlatStyle.Flat, TabStop = false };
		readonly Splitter splitter = new Splitter();
		DockVisibility visibility = DockVisibility.Visible;
		DockingStyle dock = DockingStyle.Left;

		public DockPanel()
		{
			close.FlatAppearance.BorderSize = 0;
			close.Click += delegate { Visibility = DockVisibility.Hidden; ClosedPanel?.Invoke(this, new DockPanelEventArgs()); };
			caption.Controls.Add(close);
			Controls.Add(caption);
			Width = 200;
			base.Dock = System.Windows.Forms.DockStyle.Left;
		}

		public Guid ID { get; set; } = Guid.NewGuid();
		public string Hint { get; set; } = "";
		public string TabText { get; set; } = "";
		public event DockPanelEventHandler ClosedPanel;

		public override string Text { get { return base.Text; } set { base.Text = value; caption.Text = value; } }

		public new DockingStyle Dock
		{
			get { return dock; }
			set
			{
				dock = value;
				base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill : value == DockingStyle.Float ? System.Windows.Forms.DockStyle.None : System.Windows.Forms.DockStyle.Left;
				PlaceSplitter();
			}
		}

		public DockVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; Visible = value != DockVisibility.Hidden; splitter.Visible = Visible; }
		}

		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceSplitter(); }

		void PlaceSplitter()
		{
			if (Parent == null || dock == DockingStyle.Fill || dock == DockingStyle.Float) return;
			splitter.Dock = base.Dock;
			if (splitter.Parent != Parent) Parent.Controls.Add(splitter);
			Parent.Controls.SetChildIndex(splitter, Parent.Controls.GetChildIndex(this));
		}
	}

	public class DockPanelCollection : CollectionBase
	{
		public void AddRange(DockPanel[] panels) { foreach (DockPanel p in panels) List.Add(p); }
	}

	/// <summary>Keeps the dock panels of a form and saves or restores their place, size and visibility as XML.</summary>
	public class DockManager : Component, ISupportInitialize
	{
		public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
		public System.Collections.Specialized.StringCollection TopZIndexControls { get; } = new System.Collections.Specialized.StringCollection();
		public BarAndDockingController Controller { get; set; }
		public ContainerControl Form { get; set; }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		public void SaveToXml(string path)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement root = doc.CreateElement("DockManager");
			doc.AppendChild(root);
			foreach (DockPanel p in RootPanels)
			{
				System.Xml.XmlElement e = doc.CreateElement("Panel");
				e.SetAttribute("ID", p.ID.ToString());
				e.SetAttribute("Dock", p.Dock.ToString());
				e.SetAttribute("Visibility", p.Visibility.ToString());
				e.SetAttribute("Width", p.Width.ToString());
				e.SetAttribute("Height", p.Height.ToString());
				root.AppendChild(e);
			}
			doc.Save(path);
		}

		public void RestoreFromXml(string path)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(path);
			foreach (System.Xml.XmlElement e in doc.DocumentElement.SelectNodes("Panel"))
				foreach (DockPanel p in RootPanels)
				{
					if (p.ID.ToString() != e.GetAttribute("ID")) continue;
					p.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), e.GetAttribute("Dock"));
					p.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), e.GetAttribute("Visibility"));
					p.Width = int.Parse(e.GetAttribute("Width"));
					p.Height = int.Parse(e.GetAttribute("Height"));
				}
		}
	}
}

namespace DevExpress.XtraTab
{
	/// <summary>Marks the namespace that a screen imports; XtraTab controls are not used by the callers.</summary>
	internal static class NamespaceMarker { }
}
