// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.Utils, DevExpress.Data and DevExpress.LookAndFeel,
// the members that the Quest 2 WorkStation calls, built on System.Windows.Forms and System.Drawing.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

	[Flags]
	public enum StyleOptions
	{
		None = 0, UseBackColor = 1, UseDrawFocusRect = 2, UseFont = 4, UseForeColor = 8, UseHorzAlignment = 16,
		UseImage = 32, UseVertAlignment = 64, UseWordWrap = 128, UseDrawEndEllipsis = 256, UseTextOptions = 512,
		UseWrapMode = 1024, StyleEnabled = 2048
	}

	/// <summary>Format of a displayed value: String.Format with FormatString for numbers and dates.</summary>
	public class FormatInfo
	{
		public FormatType FormatType = FormatType.None;
		public string FormatString = "";

		internal string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return "";
			if (FormatString != null && FormatString.Length > 0 && FormatType != FormatType.None)
			{
				try
				{
					if (FormatString.IndexOf('{') >= 0) return string.Format(FormatString, value);
					IFormattable f = value as IFormattable;
					if (f != null) return f.ToString(FormatString, null);
				}
				catch (FormatException) { }
			}
			return value.ToString();
		}
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment = HorzAlignment.Default;
		public VertAlignment VAlignment = VertAlignment.Default;
		public WordWrap WordWrap = WordWrap.Default;
	}

	public class AppearanceOptions
	{
		public bool UseBackColor, UseForeColor, UseFont, UseTextOptions;
	}

	/// <summary>Colours, font and text alignment of one element (cells of a column take them).</summary>
	public class AppearanceObject
	{
		public Color BackColor = Color.Empty, ForeColor = Color.Empty;
		public Font Font;
		public readonly TextOptions TextOptions = new TextOptions();
		public readonly AppearanceOptions Options = new AppearanceOptions();
	}

	/// <summary>Style of the XtraGrid 2/3 API (before Appearance): a named set of colours; kept, not painted.</summary>
	public class ViewStyle
	{
		internal string StyleName = "", ParentName = "";
		internal Color BackColor = Color.Empty, ForeColor = Color.Empty;
	}

	public class ViewStyleEx : ViewStyle
	{
		public ViewStyleEx(string name, string parent, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradient)
		{
			StyleName = name; ParentName = parent; BackColor = backColor; ForeColor = foreColor;
		}

		public ViewStyleEx(string name, string parent, string unused, StyleOptions options, bool wordWrap, bool endEllipsis, bool drawFocus,
			HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradient)
			: this(name, parent, backColor, foreColor, backColor2, gradient) { }
	}

	/// <summary>Named styles of a control (XtraGrid 2/3 API).</summary>
	public class ViewStyleCollection : DictionaryBase
	{
		public void AddReplace(string name, ViewStyle style) { Dictionary[name] = style; }
		public void AddReplace(string name, string sourceName) { Dictionary[name] = (ViewStyle)Dictionary[sourceName] ?? new ViewStyle { StyleName = name, ParentName = sourceName }; }
	}

	/// <summary>Rich tool tip (designer files set it from resources, as null).</summary>
	[Serializable]
	public class SuperToolTip
	{
	}

	public class DXMouseEventArgs : MouseEventArgs
	{
		internal DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }

		/// <summary>The mouse event of e, or (for a plain EventArgs) the mouse position in control's client coordinates.</summary>
		public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
		{
			DXMouseEventArgs dx = e as DXMouseEventArgs;
			if (dx != null) return dx;
			MouseEventArgs me = e as MouseEventArgs;
			if (me != null) return new DXMouseEventArgs(me.Button, me.Clicks, me.X, me.Y, me.Delta);
			Point p = control.PointToClient(Control.MousePosition);
			return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
		}
	}

	/// <summary>A list of images, like ImageList but keeping the images' own sizes.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		readonly ArrayList images = new ArrayList();
		internal ImageCollection() { }
		public ImageCollection(IContainer container) { if (container != null) container.Add(this); }
		public Size ImageSize = new Size(16, 16);
		public Color TransparentColor = Color.Transparent;
		public ImageCollectionImages Images { get { return new ImageCollectionImages(images); } }

		public ImageCollectionStreamer ImageStream
		{
			get { return new ImageCollectionStreamer(images); }
			set { images.Clear(); if (value != null) images.AddRange(value.Images); }
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class ImageCollectionImages
	{
		readonly ArrayList list;
		internal ImageCollectionImages(ArrayList list) { this.list = list; }
		public Image this[int index]
		{
			get { return index >= 0 && index < list.Count ? (Image)list[index] : null; }
			set { while (list.Count <= index) list.Add(null); list[index] = value; }
		}
	}

	/// <summary>Serialized images of an ImageCollection (.resx): each image kept as PNG bytes.</summary>
	[Serializable]
	public class ImageCollectionStreamer : ISerializable
	{
		internal readonly ArrayList Images = new ArrayList();
		internal ImageCollectionStreamer(ArrayList images) { Images.AddRange(images); }

		protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
		{
			byte[][] data = (byte[][])info.GetValue("Images", typeof(byte[][]));
			foreach (byte[] bytes in data) Images.Add(Image.FromStream(new MemoryStream(bytes)));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			byte[][] data = new byte[Images.Count][];
			for (int i = 0; i < data.Length; i++)
			{
				MemoryStream ms = new MemoryStream();
				((Image)Images[i]).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				data[i] = ms.ToArray();
			}
			info.AddValue("Images", data);
		}
	}
}

namespace DevExpress.Utils.Menu
{
	/// <summary>Marks the namespace that screens import; the menu images are ImageCollections of the grid and the tree list.</summary>
	internal static class NamespaceMarker { }
}

namespace DevExpress.Data
{
	public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
	public enum ColumnSortOrder { None, Ascending, Descending }
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

	public class SelectionChangedEventArgs : EventArgs
	{
		internal SelectionChangedEventArgs() { }
	}

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public class UserLookAndFeel
	{
		public LookAndFeelStyle Style = LookAndFeelStyle.Flat;
		public bool UseWindowsXPTheme;
	}

	/// <summary>Look and feel of the application's DevExpress controls; the stand-in paints with the system look.</summary>
	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}
}
