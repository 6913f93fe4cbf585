using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation.Control;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор шаблона пропуска: размер (мм), фон, набор полей сотрудника (автомобиля),
	/// положение (мм), шрифт и цвет каждого поля. Справа - образец пропуска.
	/// </summary>
	public class Editor_Badge : BaseEditor
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelTypeValue;
		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.Label labelFields;
		private System.Windows.Forms.Label labelLeftTop;
		private System.Windows.Forms.Label labelFieldSize;
		private System.Windows.Forms.Label labelFormat;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.NumericUpDown numericWidth;
		private System.Windows.Forms.NumericUpDown numericHeight;
		private System.Windows.Forms.Button buttonBackColor;
		private System.Windows.Forms.Button buttonBackground;
		private System.Windows.Forms.Button buttonClearBackground;
		private System.Windows.Forms.CheckedListBox checkedListBoxFields;
		private System.Windows.Forms.GroupBox groupBoxField;
		private System.Windows.Forms.NumericUpDown numericLeft;
		private System.Windows.Forms.NumericUpDown numericTop;
		private System.Windows.Forms.NumericUpDown numericFieldWidth;
		private System.Windows.Forms.NumericUpDown numericFieldHeight;
		private System.Windows.Forms.Button buttonFont;
		private System.Windows.Forms.Button buttonFieldColor;
		private System.Windows.Forms.TextBox textBoxFormat;
		private BadgeControl badgeControlPreview;
		protected View_Editor_Badge myView;

		/// <summary>
		/// редактируемый шаблон
		/// </summary>
		private Badge editBadge = null;

		/// <summary>
		/// поля шаблона в порядке строк checkedListBoxFields
		/// </summary>
		private ArrayList fields = new ArrayList();

		/// <summary>
		/// контролы заполняются из данных: их события не меняют шаблон
		/// </summary>
		private bool filling = false;

		public Editor_Badge()
		{
			InitializeComponent();
			myView = new View_Editor_Badge(WSContext.wsModel);
			myView.MyEditor = this;
		}

		#region Windows Form Designer generated code
		private NumericUpDown NewNumeric(string name, int x, int y, int tabIndex)
		{
			NumericUpDown numeric = new NumericUpDown();
			numeric.Location = new Point(x, y);
			numeric.Maximum = 500;
			numeric.Name = name;
			numeric.Size = new Size(60, 20);
			numeric.TabIndex = tabIndex;
			numeric.ValueChanged += new EventHandler(this.control_ValueChanged);
			return numeric;
		}

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.labelTypeValue = new System.Windows.Forms.Label();
			this.labelSize = new System.Windows.Forms.Label();
			this.labelFields = new System.Windows.Forms.Label();
			this.labelLeftTop = new System.Windows.Forms.Label();
			this.labelFieldSize = new System.Windows.Forms.Label();
			this.labelFormat = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.numericWidth = NewNumeric("numericWidth", 136, 92, 3);
			this.numericHeight = NewNumeric("numericHeight", 204, 92, 4);
			this.numericWidth.Minimum = 10;
			this.numericHeight.Minimum = 10;
			this.buttonBackColor = new System.Windows.Forms.Button();
			this.buttonBackground = new System.Windows.Forms.Button();
			this.buttonClearBackground = new System.Windows.Forms.Button();
			this.checkedListBoxFields = new System.Windows.Forms.CheckedListBox();
			this.groupBoxField = new System.Windows.Forms.GroupBox();
			this.numericLeft = NewNumeric("numericLeft", 120, 20, 0);
			this.numericTop = NewNumeric("numericTop", 188, 20, 1);
			this.numericFieldWidth = NewNumeric("numericFieldWidth", 120, 46, 2);
			this.numericFieldHeight = NewNumeric("numericFieldHeight", 188, 46, 3);
			this.buttonFont = new System.Windows.Forms.Button();
			this.buttonFieldColor = new System.Windows.Forms.Button();
			this.textBoxFormat = new System.Windows.Forms.TextBox();
			this.badgeControlPreview = new BadgeControl();
			this.groupBoxField.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(120, 16);
			this.labelName.Text = "&Наименование:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(136, 12);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(220, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(12, 43);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(120, 16);
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(136, 40);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(220, 20);
			this.textBoxDescription.TabIndex = 2;
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(12, 69);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(120, 16);
			this.labelType.Text = "Пропуск для:";
			// 
			// labelTypeValue
			// 
			this.labelTypeValue.Location = new System.Drawing.Point(136, 69);
			this.labelTypeValue.Name = "labelTypeValue";
			this.labelTypeValue.Size = new System.Drawing.Size(220, 16);
			// 
			// labelSize
			// 
			this.labelSize.Location = new System.Drawing.Point(12, 95);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(120, 16);
			this.labelSize.Text = "&Размер, мм:";
			// 
			// buttonBackColor
			// 
			this.buttonBackColor.Location = new System.Drawing.Point(12, 122);
			this.buttonBackColor.Name = "buttonBackColor";
			this.buttonBackColor.Size = new System.Drawing.Size(110, 23);
			this.buttonBackColor.TabIndex = 5;
			this.buttonBackColor.Text = "&Цвет фона...";
			this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click);
			// 
			// buttonBackground
			// 
			this.buttonBackground.Location = new System.Drawing.Point(128, 122);
			this.buttonBackground.Name = "buttonBackground";
			this.buttonBackground.Size = new System.Drawing.Size(110, 23);
			this.buttonBackground.TabIndex = 6;
			this.buttonBackground.Text = "&Фон...";
			this.buttonBackground.Click += new System.EventHandler(this.buttonBackground_Click);
			// 
			// buttonClearBackground
			// 
			this.buttonClearBackground.Location = new System.Drawing.Point(244, 122);
			this.buttonClearBackground.Name = "buttonClearBackground";
			this.buttonClearBackground.Size = new System.Drawing.Size(112, 23);
			this.buttonClearBackground.TabIndex = 7;
			this.buttonClearBackground.Text = "&Убрать фон";
			this.buttonClearBackground.Click += new System.EventHandler(this.buttonClearBackground_Click);
			// 
			// labelFields
			// 
			this.labelFields.Location = new System.Drawing.Point(12, 154);
			this.labelFields.Name = "labelFields";
			this.labelFields.Size = new System.Drawing.Size(344, 16);
			this.labelFields.Text = "По&ля пропуска (отмечены печатаемые):";
			// 
			// checkedListBoxFields
			// 
			this.checkedListBoxFields.CheckOnClick = true;
			this.checkedListBoxFields.IntegralHeight = false;
			this.checkedListBoxFields.Location = new System.Drawing.Point(12, 172);
			this.checkedListBoxFields.Name = "checkedListBoxFields";
			this.checkedListBoxFields.Size = new System.Drawing.Size(344, 130);
			this.checkedListBoxFields.TabIndex = 8;
			this.checkedListBoxFields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFields_ItemCheck);
			this.checkedListBoxFields.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxFields_SelectedIndexChanged);
			// 
			// groupBoxField
			// 
			this.groupBoxField.Controls.Add(this.labelLeftTop);
			this.groupBoxField.Controls.Add(this.numericLeft);
			this.groupBoxField.Controls.Add(this.numericTop);
			this.groupBoxField.Controls.Add(this.labelFieldSize);
			this.groupBoxField.Controls.Add(this.numericFieldWidth);
			this.groupBoxField.Controls.Add(this.numericFieldHeight);
			this.groupBoxField.Controls.Add(this.buttonFont);
			this.groupBoxField.Controls.Add(this.buttonFieldColor);
			this.groupBoxField.Controls.Add(this.labelFormat);
			this.groupBoxField.Controls.Add(this.textBoxFormat);
			this.groupBoxField.Location = new System.Drawing.Point(12, 308);
			this.groupBoxField.Name = "groupBoxField";
			this.groupBoxField.Size = new System.Drawing.Size(344, 104);
			this.groupBoxField.TabIndex = 9;
			this.groupBoxField.TabStop = false;
			this.groupBoxField.Text = "Поле";
			// 
			// labelLeftTop
			// 
			this.labelLeftTop.Location = new System.Drawing.Point(8, 23);
			this.labelLeftTop.Name = "labelLeftTop";
			this.labelLeftTop.Size = new System.Drawing.Size(110, 16);
			this.labelLeftTop.Text = "Слева, сверху, мм:";
			// 
			// labelFieldSize
			// 
			this.labelFieldSize.Location = new System.Drawing.Point(8, 49);
			this.labelFieldSize.Name = "labelFieldSize";
			this.labelFieldSize.Size = new System.Drawing.Size(110, 16);
			this.labelFieldSize.Text = "Размер фото, мм:";
			// 
			// buttonFont
			// 
			this.buttonFont.Location = new System.Drawing.Point(256, 18);
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Size = new System.Drawing.Size(80, 23);
			this.buttonFont.TabIndex = 4;
			this.buttonFont.Text = "Ш&рифт...";
			this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
			// 
			// buttonFieldColor
			// 
			this.buttonFieldColor.Location = new System.Drawing.Point(256, 44);
			this.buttonFieldColor.Name = "buttonFieldColor";
			this.buttonFieldColor.Size = new System.Drawing.Size(80, 23);
			this.buttonFieldColor.TabIndex = 5;
			this.buttonFieldColor.Text = "Ц&вет...";
			this.buttonFieldColor.Click += new System.EventHandler(this.buttonFieldColor_Click);
			// 
			// labelFormat
			// 
			this.labelFormat.Location = new System.Drawing.Point(8, 77);
			this.labelFormat.Name = "labelFormat";
			this.labelFormat.Size = new System.Drawing.Size(110, 16);
			this.labelFormat.Text = "Формат даты:";
			// 
			// textBoxFormat
			// 
			this.textBoxFormat.Location = new System.Drawing.Point(120, 74);
			this.textBoxFormat.Name = "textBoxFormat";
			this.textBoxFormat.Size = new System.Drawing.Size(128, 20);
			this.textBoxFormat.TabIndex = 6;
			this.textBoxFormat.TextChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// badgeControlPreview
			// 
			this.badgeControlPreview.Location = new System.Drawing.Point(368, 12);
			this.badgeControlPreview.Name = "badgeControlPreview";
			this.badgeControlPreview.Size = new System.Drawing.Size(400, 400);
			this.badgeControlPreview.TabIndex = 10;
			// 
			// Editor_Badge
			// 
			this.ClientSize = new System.Drawing.Size(780, 472);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.labelTypeValue);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.numericWidth);
			this.Controls.Add(this.numericHeight);
			this.Controls.Add(this.buttonBackColor);
			this.Controls.Add(this.buttonBackground);
			this.Controls.Add(this.buttonClearBackground);
			this.Controls.Add(this.labelFields);
			this.Controls.Add(this.checkedListBoxFields);
			this.Controls.Add(this.groupBoxField);
			this.Controls.Add(this.badgeControlPreview);
			this.Name = "Editor_Badge";
			this.Text = "Шаблон пропуска";
			this.groupBoxField.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		#region Data

		/// <summary>
		/// Тип шаблона (сотрудник или автомобиль) задает View_Editor_Badge при добавлении
		/// </summary>
		protected override void DataToEditor(DatabaseObject dbObj)
		{
			editBadge = dbObj as Badge;
			if (editBadge == null)
				return;
			if (editBadge.badgeData == null)
			{
				editBadge.badgeData = new BadgeData();
				if (editBadge.Type == 2)
				{
					editBadge.badgeData.Width = BadgeData.DefaultWidthCar;
					editBadge.badgeData.Height = BadgeData.DefaultHeightCar;
				}
			}

			// поля шаблона - свойства сотрудника (автомобиля) с UseInBadge, разрешенные лицензией;
			// значения полей образца - их названия
			LicenceDescrition licence = null;
			if (WSContext.LSforWS != null)
				WSContext.LSforWS.GetCurrentLicence(out licence);
			DatabaseObject sample;
			if (editBadge.Type == 2)
			{
				Car car = new Car();
				car.DesignMode = true;
				sample = car;
			}
			else
			{
				User user = new User();
				user.DesignMode = true;
				sample = user;
			}
			try
			{
				editBadge.FillFromDatabaseObject(sample, licence);
				BadgeListPrint.PrepareImageValues(editBadge);
			}
			catch (Exception ex)
			{
				Quest2Logger.Write(ex);
			}

			filling = true;
			textBoxName.Text = editBadge.Name;
			textBoxDescription.Text = editBadge.DescriptionEnt;
			labelTypeValue.Text = editBadge.TypeForGrid;
			numericWidth.Value = Clamp(numericWidth, editBadge.badgeData.Width);
			numericHeight.Value = Clamp(numericHeight, editBadge.badgeData.Height);

			fields.Clear();
			checkedListBoxFields.Items.Clear();
			foreach (BadgeField field in editBadge.badgeData.Fields)
			{
				fields.Add(field);
				checkedListBoxFields.Items.Add(field.PublicName, field.InUse);
			}
			filling = false;
			if (checkedListBoxFields.Items.Count > 0)
				checkedListBoxFields.SelectedIndex = 0;
			else
				ShowField(null);

			badgeControlPreview.Badge = editBadge;
			textBoxName.SelectAll();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Badge badge = dbObj as Badge;
			if (badge == null)
				return;
			badge.Name = textBoxName.Text.Trim();
			badge.DescriptionEnt = textBoxDescription.Text.Trim();
			// размеры, фон и поля уже изменены в badge.badgeData и badge.Background
		}

		private static decimal Clamp(NumericUpDown numeric, int value)
		{
			return Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, value));
		}

		private BadgeField CurrentField
		{
			get
			{
				int index = checkedListBoxFields.SelectedIndex;
				return (index >= 0 && index < fields.Count) ? fields[index] as BadgeField : null;
			}
		}

		/// <summary>
		/// Показывает параметры выбранного поля
		/// </summary>
		private void ShowField(BadgeField field)
		{
			filling = true;
			groupBoxField.Enabled = (field != null);
			BadgeFieldImage image = (field != null) ? field.MoreData as BadgeFieldImage : null;
			BadgeFieldDateTime date = (field != null) ? field.MoreData as BadgeFieldDateTime : null;
			if (field != null)
			{
				groupBoxField.Text = field.PublicName;
				numericLeft.Value = Clamp(numericLeft, field.Left);
				numericTop.Value = Clamp(numericTop, field.Top);
			}
			numericFieldWidth.Enabled = numericFieldHeight.Enabled = (image != null);
			buttonFont.Enabled = buttonFieldColor.Enabled = (field != null && image == null);
			textBoxFormat.Enabled = (date != null);
			if (image != null)
			{
				numericFieldWidth.Value = Clamp(numericFieldWidth, image.Width);
				numericFieldHeight.Value = Clamp(numericFieldHeight, image.Height);
			}
			textBoxFormat.Text = (date != null) ? date.Format : "";
			filling = false;
		}

		#endregion

		#region Handlers

		private void checkedListBoxFields_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ShowField(CurrentField);
		}

		private void checkedListBoxFields_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (filling || e.Index < 0 || e.Index >= fields.Count)
				return;
			((BadgeField)fields[e.Index]).InUse = (e.NewValue == CheckState.Checked);
			badgeControlPreview.Invalidate();
		}

		/// <summary>
		/// Размер пропуска и параметры выбранного поля
		/// </summary>
		private void control_ValueChanged(object sender, System.EventArgs e)
		{
			if (filling || editBadge == null)
				return;
			editBadge.badgeData.Width = (int)numericWidth.Value;
			editBadge.badgeData.Height = (int)numericHeight.Value;
			BadgeField field = CurrentField;
			if (field != null)
			{
				field.Left = (int)numericLeft.Value;
				field.Top = (int)numericTop.Value;
				BadgeFieldImage image = field.MoreData as BadgeFieldImage;
				if (image != null)
				{
					image.Width = (int)numericFieldWidth.Value;
					image.Height = (int)numericFieldHeight.Value;
				}
				BadgeFieldDateTime date = field.MoreData as BadgeFieldDateTime;
				if (date != null && textBoxFormat.Text.Length > 0)
					date.Format = textBoxFormat.Text;
			}
			badgeControlPreview.Invalidate();
		}

		private void buttonFont_Click(object sender, System.EventArgs e)
		{
			BadgeField field = CurrentField;
			if (field == null)
				return;
			BadgeFieldText text = field.MoreData as BadgeFieldText;
			BadgeFieldDateTime date = field.MoreData as BadgeFieldDateTime;
			if (text == null && date == null)
				return;
			using (FontDialog dialog = new FontDialog())
			{
				dialog.Font = (text != null) ? text.font : date.font;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				if (text != null)
					text.font = dialog.Font;
				else
					date.font = dialog.Font;
			}
			badgeControlPreview.Invalidate();
		}

		private void buttonFieldColor_Click(object sender, System.EventArgs e)
		{
			BadgeField field = CurrentField;
			if (field == null)
				return;
			BadgeFieldText text = field.MoreData as BadgeFieldText;
			BadgeFieldDateTime date = field.MoreData as BadgeFieldDateTime;
			if (text == null && date == null)
				return;
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = (text != null) ? text.color : date.color;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				if (text != null)
					text.color = dialog.Color;
				else
					date.color = dialog.Color;
			}
			badgeControlPreview.Invalidate();
		}

		private void buttonBackColor_Click(object sender, System.EventArgs e)
		{
			if (editBadge == null)
				return;
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = editBadge.badgeData.colorBack;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				editBadge.badgeData.colorBack = dialog.Color;
			}
			badgeControlPreview.Invalidate();
		}

		private void buttonBackground_Click(object sender, System.EventArgs e)
		{
			if (editBadge == null)
				return;
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Изображения (*.jpg;*.bmp;*.png;*.gif)|*.jpg;*.jpeg;*.bmp;*.png;*.gif|Все файлы (*.*)|*.*";
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					byte[] data = File.ReadAllBytes(dialog.FileName);
					// проверяем, что это картинка
					using (Image image = Image.FromStream(new MemoryStream(data)))
					{
					}
					editBadge.Background = data;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			badgeControlPreview.Invalidate();
		}

		private void buttonClearBackground_Click(object sender, System.EventArgs e)
		{
			if (editBadge == null)
				return;
			editBadge.Background = null;
			badgeControlPreview.Invalidate();
		}

		#endregion
	}
}
