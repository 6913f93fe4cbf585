namespace Pribeza.Quest2.QuestWindowsControlLibrary
{
	using System;
	using System.Collections;
	using System.Drawing;

	/// <summary>
	/// Особый день календаря: дата и тип дня
	/// </summary>
	[Serializable]
	public struct st_SpecialDay
	{
		public DateTime date;
		public int type;

		/// <summary>
		/// Списки особых дней совпадают (те же даты с теми же типами)
		/// </summary>
		public static bool SpecialDayListEquals(ArrayList list1, ArrayList list2)
		{
			if (list1 == null || list2 == null) return list1 == list2;
			if (list1.Count != list2.Count) return false;
			Hashtable days = new Hashtable();
			foreach (st_SpecialDay day in list1) days[day.date] = day.type;
			foreach (st_SpecialDay day in list2)
			{
				if (days[day.date] == null || (int)days[day.date] != day.type) return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Тип особого дня: имя и оформление
	/// </summary>
	[Serializable]
	public class st_SpecialDayType
	{
		public int type;
		public string name;
		public bool need_field;
		public bool need_frame;
		public bool need_color_font;
		public Color colorField;
		public Color colorFrame;
		public Color colorFont;
		public int context_menu_order;
	}

	/// <summary>
	/// День, обводимый рамкой
	/// </summary>
	[Serializable]
	public struct st_FrameDay
	{
		public DateTime date;
		public bool needFrame;
	}
}
