namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Тип отчета для построения в БД
    /// </summary>
    public enum en_TimeControlReportType
    {
	    /// <summary>
	    /// enPass (2) and enPassReport (6) carry the same description but are distinct values;
	    /// numbering starts at 1.
	    /// </summary>
	    enAbsence				= 1,	// Отлучки
	    enPass					= 2,	// Проходы
	    enWorktimeReport       	= 3,	// Отработанное время
	    enDelayReport			= 4,	// Опоздания
	    enOvertimeReport     	= 5,	// Переработки
	    enPassReport          	= 6,	// Проходы
	    enPresenceReport        = 7,	// Присутствие на объекте
        enAbsenceReport         = 8,	// Отсутствующие на объекте
        enPassAndTimeReport     = 9,	// Проходы и время
        enMissReport            = 10,	// Неявки
        enT13Report             = 11	// Т13
    }
}
