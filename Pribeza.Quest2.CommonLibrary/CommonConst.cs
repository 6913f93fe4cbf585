namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Summary description for CommonConst.
	/// </summary>
	public abstract class CommonConst
	{
		/// <summary>
		/// Const for DB. Identifier of uninitialized records.
		/// </summary>
		public const int DB_NOID = -1;

        /// <summary>
        /// Codes are explicit and not contiguous; a member added without a value would take the
        /// previous code plus one.
        /// </summary>
        public enum EventKindES
        {	Enter_Key						= 75,	// Вход с ключом
			Exit_Key						= 76,	// Выход с ключом
			Connect							= 80,	// Соединение с контроллером
			Disconnect						= 81,	// Разъединение с контроллером
			AccessGranted_Button			= 86,	// Проход разрешен - кнопка
			AccessGranted_Key				= 87,	// Проход разрешен - ключ
			AccessDenied_Block				= 88,	// Проход запрещен - блокировка
			Alarm_Broken					= 89,	// Тревога - вскрытие двери
			Alarm_Sensor					= 90,	// Тревога - датчик ДУТ
			AccessDenied_Schedule			= 91,	// Проход запрещен - расписание
			AccessDenied					= 92,	// Проход запрещен
			AccessDenied_UnknownKey			= 93,	// Проход запрещен - неизвестный ключ
			AccessGranted_Command			= 94,	// Проход разрешен - удаленная команда
			AccessDenied_APB				= 95,	// Проход запрещен (АПБ)
			Enter_Button					= 96,	// Вход по кнопке
			Exit_Button						= 97,	// Выход по кнопке
			
			Enter_Command					= 98,	// Вход - удаленная команда
			Exit_Command					= 99,	// Выход - удаленная команда
			CloseTimeout					= 100,	// Закрылась по таймауту
			Pass							= 114,	// Проход
			Pass_Command					= 117	// Проход по удаленной команде
		}

		/// <summary>
		/// const for LogicServer
		/// </summary>
        public enum LogicServiceCustomCommand { EditTaskConfig = 129, GarbageCollectorGetTotalMemory = 130 };

        /// <summary>
        /// Just custom constants
        /// </summary>
        public const int EmptyValue = -2;

	    /// <summary>
	    /// Each service has a short name without spaces and a separate display text in the matching
	    /// ApplicationName constant.
	    /// </summary>
	    public const string Quest2LogicServiceName = "Quest2LogicService";

        public const string Quest2LogicServiceApplicationName = "Сервер бизнес-логики Quest II";

        public const string Quest2DeviceServiceName = "Quest2DeviceService";

        public const string Quest2DeviceServiceApplicationName = "Сервер устройств Quest";

        public const int MaxControllerQuestInLine = 63;

        public const int MaxControllerQuestTimeToFind = 900;

        public const int MaxControllerQuestTimeToTransfer = 3000;

        public const int WaitTimeOut = 15000;

        public const int DB_DeletedRecordFlag = 1;

        public const int MaxQuestTimeZoneNumber = 7;

		//Password for hash insitialization.
        public const string HashProvider_Password = "HashProvider";

		/// <summary>
		/// These match the Win32 error codes of the same names.
		/// </summary>
		public const int ERROR_EVENTLOG_FILE_CORRUPT = 1500;
		public const int ERROR_EVENTLOG_CANT_START = 1501;
		public const int ERROR_LOG_FILE_FULL = 1502;
		public const int ERROR_EVENTLOG_FILE_CHANGED = 1503;

        public const string Quest2DatabaseName = "Quest2";

        public const int MaxRemovedListCount = 16;
    }//CommonConst
}//namespace
