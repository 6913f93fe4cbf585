namespace Pribeza.Quest2.CommonLibrary.Classes
{
    #region Описание типов объектов отчета

    /// <summary>
    /// Values start at 1; a zero value matches no report object type.
    /// </summary>
    public enum en_WTReportObject
	{
		enWTRPerson		= 1,	//	Сотрудник		
		enWTRGroup		= 2,	//	Группа сотрудников
		enWTRSchedule	= 3,	//	Расписание сотрудников
		enWTRDept		= 4,	//	Подразделение
		enWTRPosition	= 5,	//	Должность
		enWTREveryone	= 6,	// Всем пользователям
	}

	#endregion

}
