namespace Pribeza.Quest2.QuestWindowsControlLibrary
{
	using System;

	/// <summary>
	/// Конструктор календаря (в исходной части класса его нет): кнопки года и контекстное меню дня
	/// создает InitializeComponent; по умолчанию показывается текущий год.
	/// </summary>
	public partial class CalendarTimeControl
	{
		public CalendarTimeControl()
		{
			InitializeComponent();
			dateStart = new DateTime(1900, 1, 1);
			dateEnd = new DateTime(2200, 1, 1);
			dateSelected = DateTime.Today;
		}
	}
}
