using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevExpress.XtraPrinting;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation.Control;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Печать списка пропусков (шаблонов Badge, заполненных данными сотрудников или автомобилей):
	/// пропуска в натуральную величину (размеры шаблона в миллиметрах) рядами по ширине страницы.
	/// </summary>
	public class BadgeListPrint : IPrintable
	{
		/// <summary>
		/// точек на дюйм в картинке пропуска
		/// </summary>
		private const float Dpi = 300f;

		/// <summary>
		/// промежуток между пропусками, сотые доли дюйма
		/// </summary>
		private const float Gap = 10f;

		private ArrayList badges;

		/// <param name="badges">список Badge, заполненных FillFromDatabaseObject</param>
		public BadgeListPrint(ArrayList badges)
		{
			this.badges = (badges != null) ? badges : new ArrayList();
		}

		/// <summary>
		/// Рисует пропуска в области "Detail" (в сотых долях дюйма)
		/// </summary>
		public void CreateArea(string areaName, IBrickGraphics graph)
		{
			if (areaName != "Detail")
				return;

			float pageWidth = graph.ClientPageSize.Width;
			float x = 0, y = 0, rowHeight = 0;
			foreach (Badge badge in badges)
			{
				if (badge == null || badge.badgeData == null || badge.badgeData.Width <= 0 || badge.badgeData.Height <= 0)
					continue;
				// размер пропуска: миллиметры -> сотые доли дюйма
				float width = badge.badgeData.Width * 100f / 25.4f;
				float height = badge.badgeData.Height * 100f / 25.4f;
				if (x > 0 && x + width > pageWidth)
				{
					x = 0;
					y += rowHeight + Gap;
					rowHeight = 0;
				}
				graph.DrawImage(RenderBadge(badge), new RectangleF(x, y, width, height), BorderSide.None, Color.White);
				x += width + Gap;
				rowHeight = Math.Max(rowHeight, height);
			}
		}

		/// <summary>
		/// Фотография из БД приходит в поле как SqlBinary: BadgeControl рисует массив байт
		/// </summary>
		internal static void PrepareImageValues(Badge badge)
		{
			foreach (BadgeField field in badge.badgeData.Fields)
			{
				if (field.Value is SqlBinary)
				{
					SqlBinary data = (SqlBinary)field.Value;
					field.Value = data.IsNull ? null : data.Value;
				}
			}
		}

		/// <summary>
		/// Картинка пропуска в разрешении Dpi
		/// </summary>
		private static Image RenderBadge(Badge badge)
		{
			PrepareImageValues(badge);
			int width = (int)Math.Ceiling(badge.badgeData.Width * Dpi / 25.4f);
			int height = (int)Math.Ceiling(badge.badgeData.Height * Dpi / 25.4f);
			Bitmap bitmap = new Bitmap(width, height);
			bitmap.SetResolution(Dpi, Dpi);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				g.PageUnit = GraphicsUnit.Pixel;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				BadgeControl.DrawBadge(g, new RectangleF(0, 0, width, height), badge);
				// рамка пропуска (линия реза) толщиной 0,25 мм, внутри картинки
				using (Pen pen = new Pen(Color.Black, 3))
				{
					g.DrawRectangle(pen, 1.5f, 1.5f, width - 3, height - 3);
				}
			}
			return bitmap;
		}
	}
}
