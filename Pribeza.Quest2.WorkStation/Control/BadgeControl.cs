using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation.Control
{
	/// <summary>
	/// Показывает пропуск: шаблон Badge (размер и поля в миллиметрах, фон)
	/// с полями, заполненными из объекта (Badge.FillFromDatabaseObject).
	/// </summary>
	public class BadgeControl : DevExpress.XtraEditors.BaseControl
	{
		/// <summary>
		/// миллиметров в типографском пункте
		/// </summary>
		private const float MMPerPoint = 25.4f / 72f;

		private Badge badge = null;

		public BadgeControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// Показываемый пропуск (null - пусто)
		/// </summary>
		[Browsable(false)]
		public Badge Badge
		{
			get
			{
				return badge;
			}
			set
			{
				badge = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color back = Appearance.Options.UseBackColor ? Appearance.BackColor : BackColor;
			using (Brush br = new SolidBrush(back))
			{
				e.Graphics.FillRectangle(br, ClientRectangle);
			}
			if (badge != null && badge.badgeData != null && badge.badgeData.Width > 0 && badge.badgeData.Height > 0)
			{
				float k = Math.Min((float)(ClientSize.Width - 1) / badge.badgeData.Width, (float)(ClientSize.Height - 1) / badge.badgeData.Height);
				float w = badge.badgeData.Width * k;
				float h = badge.badgeData.Height * k;
				DrawBadge(e.Graphics, new RectangleF((ClientSize.Width - 1 - w) / 2, (ClientSize.Height - 1 - h) / 2, w, h), badge);
			}
			base.OnPaint(e);
		}

		/// <summary>
		/// Рисует пропуск в прямоугольнике bounds
		/// </summary>
		public static void DrawBadge(Graphics g, RectangleF bounds, Badge badge)
		{
			BadgeData data = badge.badgeData;
			float k = Math.Min(bounds.Width / data.Width, bounds.Height / data.Height);

			using (Brush br = new SolidBrush(data.colorBack))
			{
				g.FillRectangle(br, bounds);
			}
			Image background = ImageFromValue(badge.Background);
			if (background != null)
			{
				g.DrawImage(background, bounds);
			}

			foreach (BadgeField field in data.Fields)
			{
				if (!field.InUse)
					continue;
				float x = bounds.X + field.Left * k;
				float y = bounds.Y + field.Top * k;

				BadgeFieldImage fieldImage = field.MoreData as BadgeFieldImage;
				if (fieldImage != null)
				{
					Image image = ImageFromValue(field.Value);
					RectangleF rect = new RectangleF(x, y, fieldImage.Width * k, fieldImage.Height * k);
					if (image != null)
						g.DrawImage(image, rect);
					else
						g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
					continue;
				}

				string text;
				Font font;
				Color color;
				BadgeFieldDateTime fieldDate = field.MoreData as BadgeFieldDateTime;
				BadgeFieldText fieldText = field.MoreData as BadgeFieldText;
				if (fieldDate != null)
				{
					text = (field.Value is DateTime) ? ((DateTime)field.Value).ToString(fieldDate.Format) : "";
					font = fieldDate.font;
					color = fieldDate.color;
				}
				else
				{
					text = (field.Value == null) ? "" : field.Value.ToString();
					font = (fieldText != null) ? fieldText.font : SystemFonts.DefaultFont;
					color = (fieldText != null) ? fieldText.color : Color.Black;
				}
				float size = Math.Max(1f, font.SizeInPoints * MMPerPoint * k);
				using (Font scaled = new Font(font.FontFamily, size, font.Style, GraphicsUnit.Pixel))
				using (Brush br = new SolidBrush(color))
				{
					g.DrawString(text, scaled, br, x, y);
				}
			}
			g.DrawRectangle(Pens.Black, bounds.X, bounds.Y, bounds.Width, bounds.Height);
		}

		/// <summary>
		/// Картинка из значения поля: UserPhoto, Image или байты изображения
		/// </summary>
		private static Image ImageFromValue(object value)
		{
			if (value is UserPhoto)
				return ((UserPhoto)value).Image;
			if (value is Image)
				return (Image)value;
			byte[] bytes = value as byte[];
			if (bytes != null && bytes.Length > 0)
			{
				try
				{
					return Image.FromStream(new MemoryStream(bytes));
				}
				catch (ArgumentException)
				{
				}
			}
			return null;
		}
	}
}
