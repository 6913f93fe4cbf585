/*
 * Holds shared calendar day-type descriptors as static fields, all null until Init runs. Init
 * builds nine st_SpecialDayType objects and fills eight of them with a menu order, a type code, a
 * field colour, a localized name and a black font colour. Unknown keeps its constructor defaults.
 * Because the names come from WSContext.wsResourse, Init must run after those resources are
 * available. Each call replaces every instance, so references taken earlier keep pointing at the
 * old objects.
 */
using System.Windows.Forms;
using System.Drawing;

using Pribeza.Quest2.QuestWindowsControlLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for WSTimeControlContext.
	/// </summary>
	public class WSTimeControlContext
	{
		#region Types of special day

		/// <summary>
		/// Init only creates this one and never fills it, so its values are whatever
		/// st_SpecialDayType starts with.
		/// </summary>
		public static st_SpecialDayType SpecialDayType_Unknown = null;
		/// <summary>
		/// This field and the seven below hold the filled day types, in context menu order 1 to 8.
		/// </summary>
		public static st_SpecialDayType SpecialDayType_Common = null;
		public static st_SpecialDayType SpecialDayType_Weekend = null;
		public static st_SpecialDayType SpecialDayType_Holiday = null;
		public static st_SpecialDayType SpecialDayType_PreHoliday = null;
		public static st_SpecialDayType SpecialDayType_Special1 = null;
		public static st_SpecialDayType SpecialDayType_Special2 = null;
		public static st_SpecialDayType SpecialDayType_Special3 = null;
		public static st_SpecialDayType SpecialDayType_Special4 = null;

		/// <summary>
		/// Can be called again, but it allocates fresh objects rather than updating the existing
		/// ones.
		/// </summary>
		public static void Init()
		{
			SpecialDayType_Unknown = new st_SpecialDayType();

			SpecialDayType_Common = new st_SpecialDayType();
			SpecialDayType_Weekend = new st_SpecialDayType();
			SpecialDayType_Holiday = new st_SpecialDayType();
			SpecialDayType_PreHoliday = new st_SpecialDayType();
			SpecialDayType_Special1 = new st_SpecialDayType();
			SpecialDayType_Special2 = new st_SpecialDayType();
			SpecialDayType_Special3 = new st_SpecialDayType();
			SpecialDayType_Special4 = new st_SpecialDayType();

			// For every filled type the type code equals its context_menu_order, here 1, so menu
			// position and code stay aligned. Keep them in step when adding a type.
			SpecialDayType_Common.context_menu_order = 1;
			SpecialDayType_Common.type = 1;
			SpecialDayType_Common.need_field = true;
			// Field colour is light grey, RGB 230,230,230.
			SpecialDayType_Common.colorField = Color.FromArgb( 230, 230, 230 );
			SpecialDayType_Common.name = WSContext.wsResourse.CommonDayType;
			SpecialDayType_Common.need_color_font = true;
			SpecialDayType_Common.colorFont = Color.Black;

			SpecialDayType_Weekend.context_menu_order = 2;
			SpecialDayType_Weekend.type = 2;
			SpecialDayType_Weekend.need_field = true;
			// Field colour is orange-red, RGB 243,108,84.
			SpecialDayType_Weekend.colorField = Color.FromArgb( 243, 108, 84 );
			SpecialDayType_Weekend.name = WSContext.wsResourse.WeekendDayType;
			SpecialDayType_Weekend.need_color_font = true;
			SpecialDayType_Weekend.colorFont = Color.Black;

			SpecialDayType_Holiday.context_menu_order = 3;
			SpecialDayType_Holiday.type = 3;
			SpecialDayType_Holiday.need_field = true;
			// Field colour is pure red, RGB 255,0,0.
			SpecialDayType_Holiday.colorField = Color.FromArgb( 255, 0, 0 );
			SpecialDayType_Holiday.name = WSContext.wsResourse.HolidayType;
			SpecialDayType_Holiday.need_color_font = true;
			SpecialDayType_Holiday.colorFont = Color.Black;

			SpecialDayType_PreHoliday.context_menu_order = 4;
			SpecialDayType_PreHoliday.type = 4;
			SpecialDayType_PreHoliday.need_field = true;
			// Field colour is dark green, RGB 0,128,0.
			SpecialDayType_PreHoliday.colorField = Color.FromArgb( 0, 128, 0 );
			SpecialDayType_PreHoliday.name = WSContext.wsResourse.PreHolidayType;
			SpecialDayType_PreHoliday.need_color_font = true;
			SpecialDayType_PreHoliday.colorFont = Color.Black;

			// The four spare types continue the numbering at 5 to 8. Special1 is mid grey,
			// 100,100,100, and Special2 to Special4 raise the red, green and blue channel to 200
			// in turn.
			SpecialDayType_Special1.context_menu_order = 5;
			SpecialDayType_Special1.type = 5;
			SpecialDayType_Special1.need_field = true;
			SpecialDayType_Special1.colorField = Color.FromArgb( 100, 100, 100 );
			SpecialDayType_Special1.name = WSContext.wsResourse.SpecialType1;
			SpecialDayType_Special1.need_color_font = true;
			SpecialDayType_Special1.colorFont = Color.Black;

			SpecialDayType_Special2.context_menu_order = 6;
			SpecialDayType_Special2.type = 6;
			SpecialDayType_Special2.need_field = true;
			SpecialDayType_Special2.colorField = Color.FromArgb( 200, 100, 100 );
			SpecialDayType_Special2.name = WSContext.wsResourse.SpecialType2;
			SpecialDayType_Special2.need_color_font = true;
			SpecialDayType_Special2.colorFont = Color.Black;

			SpecialDayType_Special3.context_menu_order = 7;
			SpecialDayType_Special3.type = 7;
			SpecialDayType_Special3.need_field = true;
			SpecialDayType_Special3.colorField = Color.FromArgb( 100, 200, 100 );
			SpecialDayType_Special3.name = WSContext.wsResourse.SpecialType3;
			SpecialDayType_Special3.need_color_font = true;
			SpecialDayType_Special3.colorFont = Color.Black;

			SpecialDayType_Special4.context_menu_order = 8;
			SpecialDayType_Special4.type = 8;
			SpecialDayType_Special4.need_field = true;
			SpecialDayType_Special4.colorField = Color.FromArgb( 100, 100, 200 );
			SpecialDayType_Special4.name = WSContext.wsResourse.SpecialType4;
			SpecialDayType_Special4.need_color_font = true;
			// Every filled type uses a black font, so need_color_font is set to true for all
			// eight.
			SpecialDayType_Special4.colorFont = Color.Black;

		}

		#endregion
		
	}
}
