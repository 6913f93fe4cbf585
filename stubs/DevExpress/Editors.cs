// Stand-in for DevExpress WinForms (DXperience 6.2): DevExpress.XtraEditors and its Controls, Mask, Repository and
// Container namespaces, the editors that the Quest 2 WorkStation calls, each built on a System.Windows.Forms control
// (TextBox, NumericUpDown, DateTimePicker, ComboBox, CheckBox, ProgressBar, a drop-down for popup containers).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
	public enum AutoCompleteType { Default, None, Strong, Optimistic }

	public class MaskProperties
	{
		public MaskType MaskType = MaskType.None;
		public string EditMask = "";
		public AutoCompleteType AutoComplete = AutoCompleteType.Default;
		public bool BeepOnError, IgnoreMaskBlank = true, SaveLiteral = true, ShowPlaceHolders = true, UseMaskAsDisplayFormat;
		public char PlaceHolder = '_';

		/// <summary>Whether text is acceptable under this mask (RegEx/Regular/Simple/Numeric masks are checked, others pass).</summary>
		internal bool IsValid(string text)
		{
			if (text == null || text.Length == 0) return IgnoreMaskBlank;
			switch (MaskType)
			{
				case MaskType.Numeric:
					decimal d;
					return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
				case MaskType.RegEx:
				case MaskType.Regular:
					if (EditMask == null || EditMask.Length == 0) return true;
					try { return Regex.IsMatch(text, "^(?:" + EditMask + ")$"); }
					catch (ArgumentException) { return true; }
				case MaskType.Simple:
					if (EditMask == null || text.Length != EditMask.Length) return false;
					for (int i = 0; i < text.Length; i++)
					{
						char m = EditMask[i], c = text[i];
						if ((m == '0' || m == '9' || m == '#') && !char.IsDigit(c) && !(m != '0' && c == ' ')) return false;
						if ((m == 'L' || m == '?') && !char.IsLetter(c)) return false;
						if ((m == 'A' || m == 'a') && !char.IsLetterOrDigit(c)) return false;
						if ("09#L?Aa&C".IndexOf(m) < 0 && m != c && m != '\\') return false;
					}
					return true;
			}
			return true;
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Ellipsis, Redo, Undo, Combo, Delete, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum EditValueChangedFiringMode { Default, Buffered }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical }
	public enum PopupBorderStyles { Default, Simple, Flat, Style3D, NoBorder }
	public enum ProgressViewStyle { Broken, Solid }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		internal ButtonPredefines Kind;
	}

	public class EditorButtonCollection : CollectionBase
	{
		internal EditorButton this[int index] { get { return (EditorButton)List[index]; } }
		public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) List.Add(b); }
	}

	public class SpinEventArgs : HandledEventArgs
	{
		public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
		public bool IsSpinUp { get; set; }
	}
	public delegate void SpinEventHandler(object sender, SpinEventArgs e);

	public class QueryResultValueEventArgs : EventArgs
	{
		internal QueryResultValueEventArgs() { }
	}
	public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

	public class ComboBoxItemCollection : CollectionBase
	{
		internal event EventHandler Changed;
		internal object this[int index] { get { return List[index]; } }
		public int Add(object item) { return List.Add(item); }
		public void AddRange(ICollection items) { foreach (object o in items) List.Add(o); }
		internal int IndexOf(object item) { return List.IndexOf(item); }
		protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnSetComplete(int index, object oldValue, object newValue) { Changed?.Invoke(this, EventArgs.Empty); }
	}
}

namespace DevExpress.XtraEditors.Container
{
	/// <summary>Base of the controls that host in-place editors (GridControl, TreeList, VGridControl).</summary>
	public class EditorContainer : Control, ISupportInitialize
	{
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemCollection : CollectionBase
	{
		public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) List.Add(i); }
	}

	/// <summary>Settings of an editor, shared by a standalone editor (its Properties) and in-place cells (ColumnEdit, RowEdit).</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name = "";
		public bool AutoHeight = true, ReadOnly, AllowFocused = true;
		public string AccessibleName, AccessibleDescription;
		public AccessibleRole AccessibleRole = AccessibleRole.Default;
		public readonly AppearanceObject Appearance = new AppearanceObject();
		public string NullText = "";
		internal readonly FormatInfo DisplayFormat = new FormatInfo();
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Text that a cell showing value through this item displays.</summary>
		internal virtual string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return NullText ?? "";
			return DisplayFormat.GetDisplayText(value);
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		public readonly MaskProperties Mask = new MaskProperties();
		public DefaultBoolean AllowNullInput = DefaultBoolean.Default;
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public readonly EditorButtonCollection Buttons = new EditorButtonCollection();
		public TextEditStyles TextEditStyle = TextEditStyles.Standard;
		public BorderStyles ButtonsStyle = BorderStyles.Default;
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public bool CloseOnOuterMouseClick = true, ShowPopupCloseButton = true;
		public PopupBorderStyles PopupBorderStyle = PopupBorderStyles.Default;
	}

	public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
	{
		public PopupContainerControl PopupControl { get; set; }
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		public readonly ComboBoxItemCollection Items = new ComboBoxItemCollection();
		public bool Sorted, AutoComplete = true, ImmediatePopup;
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public decimal MinValue, MaxValue;
		public bool IsFloatValue = true;
		public EditValueChangedFiringMode EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
	}

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		public DateTime MinValue = DateTime.MinValue, MaxValue = DateTime.MinValue;
		public bool ShowWeekNumbers;
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
	{
		public EditValueChangedFiringMode EditValueChangedFiringMode = EditValueChangedFiringMode.Default;

		internal override string GetDisplayText(object value)
		{
			if (value is DateTime) return ((DateTime)value).ToString(Mask.EditMask != null && Mask.EditMask.Length > 0 ? Mask.EditMask : "T");
			return base.GetDisplayText(value);
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public string Caption = "";
		internal object ValueChecked = true, ValueUnchecked = false;
		internal override string GetDisplayText(object value) { return Equals(value, ValueChecked) ? "\u2714" : ""; }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public PictureSizeMode SizeMode = PictureSizeMode.Clip;
		internal override string GetDisplayText(object value) { return ""; }
	}

	public class RepositoryItemImageEdit : RepositoryItemPopupBase
	{
		internal override string GetDisplayText(object value) { return ""; }
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		public int Maximum = 100, Step = 10;
		public ProgressViewStyle ProgressViewStyle = ProgressViewStyle.Broken;
	}
}

namespace DevExpress.XtraEditors
{
	public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

	/// <summary>Base of the DevExpress editors: a Control with tool tip properties.</summary>
	public class BaseControl : Control
	{
		static readonly ToolTip toolTips = new ToolTip();
		string toolTip = "";
		public string ToolTip { get { return toolTip; } set { toolTip = value ?? ""; toolTips.SetToolTip(this, toolTip); } }
		public string ToolTipTitle { get; set; }
		public ToolTipIconType ToolTipIconType { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class SimpleButton : Button
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class LabelControl : Label { }

	public class NavigatorBase : BaseControl
	{
		public string TextStringFormat { get; set; }
		public NavigatorButtonsTextLocation TextLocation { get; set; }
	}

	/// <summary>The data navigator of a grid (the stand-in keeps its button settings and shows no navigator).</summary>
	public class ControlNavigator : NavigatorBase
	{
		internal ControlNavigator() { }
		public NavigatorButtons Buttons { get; } = new NavigatorButtons();
	}

	public class NavigatorButton
	{
		public bool Visible { get; set; } = true;
	}

	public class NavigatorButtons
	{
		public NavigatorButton First { get; } = new NavigatorButton();
		public NavigatorButton PrevPage { get; } = new NavigatorButton();
		public NavigatorButton Prev { get; } = new NavigatorButton();
		public NavigatorButton Next { get; } = new NavigatorButton();
		public NavigatorButton NextPage { get; } = new NavigatorButton();
		public NavigatorButton Last { get; } = new NavigatorButton();
		public NavigatorButton Append { get; } = new NavigatorButton();
		public NavigatorButton Remove { get; } = new NavigatorButton();
		public NavigatorButton Edit { get; } = new NavigatorButton();
		public NavigatorButton EndEdit { get; } = new NavigatorButton();
		public NavigatorButton CancelEdit { get; } = new NavigatorButton();
	}

	/// <summary>Base of the editors: EditValue with its change event, and a Properties object of settings.</summary>
	public class BaseEdit : BaseControl
	{
		object editValue;
		private protected bool updating;
		readonly RepositoryItem properties;
		private protected Control Inner;

		public BaseEdit() { properties = CreateRepositoryItem(); }

		/// <summary>Makes the Properties object; an editor derived from one of these returns its own kind of settings here.</summary>
		protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
		protected RepositoryItem PropertiesCore { get { return properties; } }
		public event EventHandler EditValueChanged;

		public virtual object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				editValue = value;
				UpdateDisplay();
				OnEditValueChanged();
			}
		}

		private protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

		/// <summary>Takes the value the user entered without re-showing it.</summary>
		private protected void SetValueFromUser(object value)
		{
			if (updating) return;
			updating = true;
			try { EditValue = value; }
			finally { updating = false; }
		}

		private protected virtual void UpdateDisplay() { }

		public override string Text
		{
			get { return properties.GetDisplayText(EditValue); }
			set { EditValue = value; }
		}

		/// <summary>Puts the WinForms control that does the editing inside, passing its keyboard and mouse events on.</summary>
		private protected void SetInner(Control inner)
		{
			Inner = inner;
			inner.Dock = DockStyle.Fill;
			inner.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
			inner.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
			inner.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
			inner.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
			inner.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
			inner.MouseWheel += delegate (object s, MouseEventArgs e) { OnMouseWheel(e); };
			inner.Click += delegate { OnClick(EventArgs.Empty); };
			inner.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
			Controls.Add(inner);
			Height = Math.Max(20, Math.Max(inner.Height, inner.PreferredSize.Height));
		}

		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateDisplay(); }
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Inner != null && Inner.CanFocus) Inner.Focus(); }
		protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (Inner != null) Inner.BackColor = BackColor; }
		protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (Inner != null) Inner.ForeColor = ForeColor; }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); UpdateDisplay(); }
	}

	/// <summary>One-line text editor on a TextBox; a text that breaks the mask of its Properties is undone when the editor is left.</summary>
	public class TextEdit : BaseEdit
	{
		private protected readonly TextBox Box;
		string lastValid = "";

		public TextEdit()
		{
			Box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D };
			Box.TextChanged += delegate { if (!updating) OnTextTyped(); };
			Box.Validating += delegate
			{
				if (Properties.Mask.IsValid(Box.Text)) return;
				if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
				updating = true; Box.Text = lastValid; updating = false;
				OnTextTyped();
			};
			Box.KeyPress += delegate (object s, KeyPressEventArgs e)
			{
				if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
					&& CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(e.KeyChar) < 0 && e.KeyChar != '-')
					e.Handled = true;
			};
			SetInner(Box);
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
		public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)PropertiesCore; } }

		void OnTextTyped()
		{
			if (Properties.Mask.IsValid(Box.Text)) lastValid = Box.Text;
			SetValueFromUser(Box.Text);
		}

		private protected override void UpdateDisplay()
		{
			if (Box == null || updating) return;
			updating = true;
			try
			{
				RepositoryItemButtonEdit b = Properties as RepositoryItemButtonEdit;
				Box.ReadOnly = Properties.ReadOnly || b != null && b.TextEditStyle != TextEditStyles.Standard;
				Box.Text = Properties.GetDisplayText(EditValue);
				lastValid = Box.Text;
			}
			finally { updating = false; }
		}

		public override string Text
		{
			get { return Box.Text; }
			set { EditValue = value; }
		}

		public void SelectAll() { Box.SelectAll(); }
	}

	/// <summary>A text editor with a button at its right side that opens the drop-down.</summary>
	public class ButtonEdit : TextEdit
	{
		readonly Button button;

		public ButtonEdit()
		{
			button = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BE", TabStop = false, FlatStyle = FlatStyle.System };
			button.Click += delegate { EditorButtonCollection b = ((RepositoryItemButtonEdit)PropertiesCore).Buttons; OnButtonClick(b.Count > 0 ? b[0] : new EditorButton(ButtonPredefines.Combo)); };
			Controls.Add(button);
			button.BringToFront();
			Box.BringToFront();
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
		private protected virtual void OnButtonClick(EditorButton b) { }

		private protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
			if (button != null) button.Enabled = Enabled && !Properties.ReadOnly;
		}
	}

	/// <summary>An editor that opens a drop-down window (F4, Alt+Down, its first button whatever its kind, or a click on the text it does not let the user type).</summary>
	public class PopupBaseEdit : ButtonEdit
	{
		ToolStripDropDown dropDown;

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
		public event CancelEventHandler QueryPopUp;
		public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }

		private protected override void OnButtonClick(EditorButton b)
		{
			if (IsPopupOpen) ClosePopup(); else ShowPopup();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (((RepositoryItemPopupBase)PropertiesCore).TextEditStyle != TextEditStyles.Standard) OnButtonClick(null);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
		}

		private protected virtual Control GetPopupContent() { return null; }
		private protected virtual void OnBeforePopup() { }
		private protected virtual void OnPopupClosed(Control content) { }
		private protected virtual void AcceptPopupValue() { }

		void ShowPopup()
		{
			RepositoryItemPopupBase p = (RepositoryItemPopupBase)PropertiesCore;
			if (IsPopupOpen || p.ReadOnly || !Enabled) return;
			OnBeforePopup();
			CancelEventArgs ce = new CancelEventArgs();
			QueryPopUp?.Invoke(this, ce);
			Control content = GetPopupContent();
			if (ce.Cancel || content == null) { OnPopupClosed(content); return; }
			content.Visible = true;
			ToolStripControlHost host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
			host.Size = new Size(Math.Max(Width, content.Width), Math.Max(content.Height, 20));
			ToolStripDropDown d = new ToolStripDropDown { AutoClose = p.CloseOnOuterMouseClick, Padding = Padding.Empty };
			d.Items.Add(host);
			d.Closed += delegate
			{
				// not disposed: the host would dispose the content with it, which opens again
				d.Items.Remove(host);
				OnPopupClosed(content);
			};
			dropDown = d;
			d.Show(this, new Point(0, Height));
		}

		/// <summary>Closes the drop-down and accepts the value chosen in it.</summary>
		public void ClosePopup()
		{
			AcceptPopupValue();
			if (dropDown != null) { ToolStripDropDown d = dropDown; dropDown = null; d.Close(); }
		}
	}

	/// <summary>Hosts a PopupContainerControl in its drop-down; EditValue is whatever the popup puts there.</summary>
	public class PopupContainerEdit : PopupBaseEdit
	{
		public PopupContainerEdit() { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
		public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)PropertiesCore; } }
		public event QueryResultValueEventHandler QueryResultValue;

		private protected override void OnBeforePopup()
		{
			if (Properties.PopupControl != null) Properties.PopupControl.OwnerEdit = this;
		}

		private protected override Control GetPopupContent()
		{
			PopupContainerControl pc = Properties.PopupControl;
			if (pc != null) pc.InPopup = true;
			return pc;
		}

		private protected override void OnPopupClosed(Control content)
		{
			PopupContainerControl pc = content as PopupContainerControl;
			if (pc == null) return;
			pc.InPopup = false;
			pc.Visible = false;
			if (pc.SavedParent != null && pc.Parent == null) pc.SavedParent.Controls.Add(pc);
			pc.OwnerEdit = null;
		}

		private protected override void AcceptPopupValue() { QueryResultValue?.Invoke(this, new QueryResultValueEventArgs()); }
	}

	/// <summary>The panel that a PopupContainerEdit shows in its drop-down; hidden where it is placed on the form.</summary>
	public class PopupContainerControl : Panel, ISupportInitialize
	{
		internal bool InPopup;
		internal Control SavedParent;
		public PopupContainerControl() { Visible = false; }
		public PopupContainerEdit OwnerEdit { get; internal set; }
		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null && !(Parent is ToolStrip)) SavedParent = Parent;
		}

		protected override void SetVisibleCore(bool value) { base.SetVisibleCore(value && (InPopup || DesignMode)); }
	}

	/// <summary>Numeric editor on a NumericUpDown: Value between MinValue and MaxValue (both 0: no limit).</summary>
	public class SpinEdit : BaseEdit
	{
		readonly NumericUpDown box = new NumericUpDown();

		public SpinEdit()
		{
			box.Minimum = decimal.MinValue; box.Maximum = decimal.MaxValue;
			box.ValueChanged += delegate { if (!updating) SetValueFromUser(box.Value); };
			box.TextChanged += delegate
			{
				decimal d;
				if (!updating && Properties.EditValueChangedFiringMode == EditValueChangedFiringMode.Default && decimal.TryParse(box.Text, out d)) SetValueFromUser(d);
			};
			SetInner(box);
			EditValue = 0m;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
		public RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)PropertiesCore; } }

		public decimal Value
		{
			get { try { return Convert.ToDecimal(EditValue); } catch (Exception) { return 0m; } }
			set { EditValue = value; }
		}

		public override object EditValue
		{
			get { return base.EditValue; }
			set { base.EditValue = value is string && ((string)value).Length == 0 ? (object)0m : value is IConvertible && !(value is decimal) ? Convert.ToDecimal(value) : value; }
		}

		private protected override void UpdateDisplay()
		{
			if (updating) return;
			updating = true;
			try
			{
				RepositoryItemSpinEdit p = Properties;
				bool limited = p.MinValue != 0 || p.MaxValue != 0;
				box.Minimum = limited ? p.MinValue : decimal.MinValue;
				box.Maximum = limited ? p.MaxValue : decimal.MaxValue;
				box.DecimalPlaces = p.IsFloatValue ? 2 : 0;
				box.ReadOnly = p.ReadOnly;
				box.Value = Math.Min(box.Maximum, Math.Max(box.Minimum, Value));
			}
			finally { updating = false; }
		}
	}

	/// <summary>Date editor on a DateTimePicker (short date); EditValue is a DateTime, or null where AllowNullInput is True.</summary>
	public class DateEdit : BaseEdit
	{
		readonly DateTimePicker picker = new DateTimePicker();

		public DateEdit()
		{
			picker.Format = DateTimePickerFormat.Short;
			picker.ValueChanged += delegate { if (!updating) SetValueFromUser(picker.Checked || !picker.ShowCheckBox ? (object)picker.Value.Date : null); };
			SetInner(picker);
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
		public RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)PropertiesCore; } }

		private protected override void UpdateDisplay()
		{
			if (updating) return;
			updating = true;
			try
			{
				RepositoryItemDateEdit p = Properties;
				picker.MinDate = p.MinValue > DateTimePicker.MinimumDateTime ? p.MinValue : DateTimePicker.MinimumDateTime;
				picker.MaxDate = p.MaxValue > DateTimePicker.MinimumDateTime ? p.MaxValue : DateTimePicker.MaximumDateTime;
				picker.ShowCheckBox = p.AllowNullInput == DefaultBoolean.True;
				picker.Enabled = Enabled && !p.ReadOnly;
				if (p.Mask.EditMask != null && p.Mask.EditMask.Length > 0) { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = p.Mask.EditMask; }
				if (EditValue is DateTime)
				{
					DateTime d = (DateTime)EditValue;
					picker.Value = d < picker.MinDate ? picker.MinDate : d > picker.MaxDate ? picker.MaxDate : d;
					picker.Checked = true;
				}
				else picker.Checked = false;
			}
			finally { updating = false; }
		}
	}

	/// <summary>Time editor on a DateTimePicker with up-down buttons; the format is the mask's EditMask.</summary>
	public class TimeEdit : BaseEdit
	{
		readonly DateTimePicker picker = new DateTimePicker();

		public TimeEdit()
		{
			picker.Format = DateTimePickerFormat.Custom;
			picker.CustomFormat = "HH:mm:ss";
			picker.ShowUpDown = true;
			picker.ValueChanged += delegate { if (!updating) SetValueFromUser(picker.Value); };
			SetInner(picker);
			EditValue = DateTime.Today;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
		public RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)PropertiesCore; } }
		public DateTime Time { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }

		private protected override void UpdateDisplay()
		{
			if (updating) return;
			updating = true;
			try
			{
				string mask = Properties.Mask.EditMask;
				picker.CustomFormat = mask != null && mask.Length > 0 ? mask : "HH:mm:ss";
				picker.Enabled = Enabled && !Properties.ReadOnly;
				if (EditValue is DateTime && (DateTime)EditValue >= DateTimePicker.MinimumDateTime) picker.Value = (DateTime)EditValue;
				else if (EditValue is TimeSpan) picker.Value = DateTime.Today + (TimeSpan)EditValue;
			}
			finally { updating = false; }
		}
	}

	/// <summary>Drop-down list editor on a ComboBox; TextEditStyles.Standard lets the user type free text.</summary>
	public class ComboBoxEdit : BaseEdit
	{
		readonly ComboBox box = new ComboBox();

		public ComboBoxEdit()
		{
			box.SelectedIndexChanged += delegate { if (!updating) SetValueFromUser(box.SelectedItem); };
			box.TextChanged += delegate { if (!updating && box.DropDownStyle == ComboBoxStyle.DropDown && box.SelectedIndex < 0) SetValueFromUser(box.Text); };
			Properties.Items.Changed += delegate { UpdateDisplay(); };
			SetInner(box);
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
		public RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)PropertiesCore; } }
		public object SelectedItem { get { return EditValue; } set { EditValue = value; } }

		private protected override void UpdateDisplay()
		{
			if (updating) return;
			updating = true;
			try
			{
				box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				box.Enabled = Enabled && !Properties.ReadOnly;
				box.Sorted = Properties.Sorted;
				box.Items.Clear();
				foreach (object o in Properties.Items) box.Items.Add(o);
				int i = EditValue == null ? -1 : box.Items.IndexOf(EditValue);
				box.SelectedIndex = i;
				if (i < 0 && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = EditValue == null ? "" : EditValue.ToString();
			}
			finally { updating = false; }
		}
	}

	/// <summary>Check box editor; EditValue is true or false.</summary>
	public class CheckEdit : BaseEdit
	{
		readonly CheckBox box = new CheckBox();

		public CheckEdit()
		{
			box.CheckedChanged += delegate { if (!updating) SetValueFromUser(box.Checked); };
			SetInner(box);
			EditValue = false;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
		public RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)PropertiesCore; } }
		public bool Checked { get { return Equals(EditValue, true); } set { EditValue = value; } }

		private protected override void UpdateDisplay()
		{
			if (updating) return;
			updating = true;
			try
			{
				box.Text = Properties.Caption;
				box.Enabled = Enabled && !Properties.ReadOnly;
				box.Checked = Checked;
			}
			finally { updating = false; }
		}
	}

	/// <summary>Progress bar: Position up to Properties.Maximum, PerformStep by Properties.Step.</summary>
	public class ProgressBarControl : BaseEdit
	{
		readonly ProgressBar bar = new ProgressBar();
		public ProgressBarControl() { SetInner(bar); EditValue = 0; }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
		public RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)PropertiesCore; } }
		public int Position { get { return Convert.ToInt32(EditValue); } set { EditValue = Math.Min(Properties.Maximum, Math.Max(0, value)); } }

		public override object EditValue
		{
			get { return base.EditValue; }
			set { int i; base.EditValue = value is int ? value : int.TryParse(Convert.ToString(value), out i) ? i : 0; }
		}
		public void PerformStep() { Position = Position + Properties.Step; }

		private protected override void UpdateDisplay()
		{
			bar.Maximum = Math.Max(0, Properties.Maximum);
			bar.Style = Properties.ProgressViewStyle == ProgressViewStyle.Solid ? ProgressBarStyle.Continuous : ProgressBarStyle.Blocks;
			bar.Value = Math.Min(bar.Maximum, Math.Max(0, Convert.ToInt32(EditValue)));
			bar.Refresh();
		}
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	/// <summary>Marks the namespace that a screen imports; editor view infos are not used by the callers.</summary>
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.Drawing
{
	/// <summary>Marks the namespace that a designer file imports; editor painters are not used by the callers.</summary>
	internal static class NamespaceMarker { }
}
