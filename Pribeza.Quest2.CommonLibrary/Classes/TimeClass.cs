using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Структура "точки отсчета времени" рабочего времени (начало/конец интервала, начало/конец отсутствия и т.д.).
	/// </summary>
	public struct st_TimeMark 
	{
				/// <summary>
		/// Тип "точки отсчета".
		/// </summary>
		public enum en_Type 
		{
			iIntervalStart,		//начало интервала
			iIntervalEnd,		//конец интервала
			iAbsenceStart,		//начало отсутствия
			iAbsenceEnd,		//конец отсутствия
			iPresenceStart,		//начало присутствия
			iPresenceEnd		//конец присутствия
		};		
        /// <summary>
		/// Время точки.
		/// </summary>
		public DateTime tmTime;
		/// <summary>
		/// Тип точки.
		/// </summary>
		public en_Type iType;
		/// <summary>
		/// Комментарии.
		/// </summary>
		public string strComment;

		/// <summary>
		/// Для типа точки возвращает номер соответствующей строчки матрицы. Матрица состоит из target интервалов, и
		/// абсолютное время view интервалов(опущены интервалы absence) 
		///
		/// </summary>
		/// <param name="type">Тип точки.</param>
		/// <returns>Строчка матрицы.</returns>
		public static int GetMatrxIndex(en_Type type)
		{
			switch (type)
			{
				case en_Type.iIntervalStart:
					return 0;
				case en_Type.iIntervalEnd:
					return 1;
				case en_Type.iAbsenceStart:
					return 2;
				case en_Type.iAbsenceEnd:
					return 3;
				case en_Type.iPresenceStart:
					return 2;
				case en_Type.iPresenceEnd:
					return 3;
			}
			return -1;
		}
	}

	/// <summary>
	/// Структура "описание двери" обладает номером (для точек прохода(pass)), типом прохода(проход/выход)
	/// </summary>
	public class st_DoorDescription 
	{
		/// <summary>
		/// Номер двери.
		/// </summary>
		public int doorUN;
		/// <summary>
		/// Тип прохода для прихода.
		/// </summary>
		public PassType enterPassType;
		/// <summary>
		/// Тип прохода для ухода.
		/// </summary>
		public PassType exitPassType;
	}

	/// <summary>
	/// Структура "описание замечания смены" - возникает при анализе данных конкретного человека.	
	/// </summary>
	public class st_DelayRecord
	{
		/// <summary>
		/// Тип записи "замечания".
		/// </summary>
		public enum en_Type 
		{			
			enDelay = 0,		//опоздал
			enMiss = 1,			//пропустил смену
			enPrematurely = 2,	//покинул раньше времени
			enDelayAbsence = 3, //элемент упущенного отсутствия
		}

		/// <summary>
		/// Тип записи(опозданник,пропуск,признак отсутствия,ранний уход).
		/// </summary>
		public en_Type enType = en_Type.enDelay;
		/// <summary>
		/// Начало временной записи.
		/// </summary>
		public DateTime tmBegin = new DateTime();
		/// <summary>
		/// Конец временной записи.
		/// </summary>
		public DateTime tmEnd = new DateTime();
		/// <summary>
		/// Интервал.
		/// </summary>
		public string strDayInterval = "";
		/// <summary>
		/// För abscent element.
		/// </summary>
		public long ttAbsence = 0;
	}

    /// <summary>
    /// Класс, который описывает один день работы.
    /// </summary>
    [Serializable]
    public class st_DayDescription
    {
	    /// <summary>
	    /// Есть ли в дне рабочие интервалы.
	    /// </summary>
	    public bool bHasIntervals()
	    {
		    return (arrIntervals.Count != 0);
	    }

	    /// <summary>
	    /// Вычислить полное количество рабочего времени согласно всем интервалам дня.
	    /// </summary>
	    /// <returns>Полное количество времени.</returns>
	    public TimeSpan tsGetTotalWorkTime()
	    {
		    int count = arrIntervals.Count;
		    TimeSpan wholeTime = new TimeSpan(0);
		    for (int i = 0; i < count; i++)
		    	if( ((st_IntervalDescription)arrIntervals[i]).enType == st_IntervalDescription.en_Type.Work )
                    wholeTime += ((st_IntervalDescription)arrIntervals[i]).tmEnd - ((st_IntervalDescription)arrIntervals[i]).tmStart;

		    return wholeTime;
	    }
        #region Variables

	    /// <summary>
	    /// Интервалы внутри дня.
	    /// </summary>
	    public ArrayList arrIntervals = new ArrayList();

        #endregion
    }

    /// <summary>
    /// Класс, который описывает один день работы(с датой).
    /// </summary>
    [Serializable]
    public class st_DayDescriptionWhithDate
    {
        #region Variables

	    public st_DayDescription dayDescription;

	    public DateTime dayDate;

        #endregion
    }

    /// <summary>
    /// Класс, который описывает один интервал дня работы. Интервалы бывают рабочего времени
    /// и обеденного перерыва.
    /// </summary>
    [Serializable]
    public class st_IntervalDescription : DatabaseObject
    {
	    #region Types

	    /// <summary>
	    /// Тип интервала.
	    /// </summary>
	    public enum en_Type
	    {
		    Work = 0,     
		    Overlook = 1, 
	    }

	    #endregion

        #region Constructors

	    /// <summary>
	    /// Конструктор по умолчанию инициализирует идентификатор ID интервала,
	    /// который впоследствии будет использоваться как уникальный идентификатор последнего.
	    /// </summary>
	    public st_IntervalDescription()
	    {
		    lock (idRandom)
			    this.Id = idRandom.Next();
	    }

	    private static readonly Random idRandom = new Random();

        #endregion

        #region Properties

	    #region For DatabaseObject

	    /// <summary>
	    /// Начало интервала.
	    /// </summary>
	    public DateTime tmStart;

	    /// <summary>
	    /// Конец интервала.
	    /// </summary>
	    public DateTime tmEnd;

        /// <summary>
        /// Время начала интервала в строковой форме.
        /// </summary>
        public string TimeStart_ForGrid
        {
            get
            {
                return tmStart.ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// Время окончания интервала в строковом формате.
        /// </summary>
        public string TimeEnd_ForGrid
        {
            get
            {
                return tmEnd.ToString("HH:mm:ss");
            }
        }

	    /// <summary>
	    /// Имя интервала.
	    /// </summary>
	    public string name;

	    public string Name
	    {
		    get
		    {
			    return this.name;
		    }
		    set
		    {
			    this.name = value;
		    }
	    }

	    public DateTime Start 
	    {
		    get
		    {
			    return this.tmStart;
		    }
	    }

	    public DateTime End 
	    {
		    get
		    {
			    return this.tmEnd;
		    }
	    }

        #endregion

	    /// <summary>
	    /// Тип интервала(Work or Overlook).
	    /// </summary>
	    public en_Type enType;

        #endregion

        #region Methods

        #region Virtual methods of DatabaseObject

        /// <summary>
        /// Проверить правильность поля интервала.
        /// </summary>
        public override OperationResult CheckSelf()
        {
	        OperationResult result = base.CheckSelf();

	        if (result == false) return result;

	        if (result)
	        {
		        if (Utils.CheckClassField_StringEmpty(this.name) == false)
			        return new OperationResult
				        (false,CommonLibraryContext.lsResourse.Message_WrongData_Name_Empty(this.name));

		        if (this.End <= this.Start)
			        return new OperationResult
				        ( false ,CommonLibraryContext.lsResourse.Message_WrongData_StartAndEndInterval);
	        }
	        return result;
        }

	    #region For user

        /// <summary>
        /// Тип интервала: рабочее время или перерыв.
        /// </summary>
        public string IntervalType
        {
            get
            {
                if (this.enType == en_Type.Work)
                    return CommonLibraryContext.lsResourse.enDayIntervalType_Work;
                else
                    return CommonLibraryContext.lsResourse.enDayIntervalType_Overlook;
            }
        }

	    #endregion

        #endregion

        #endregion
    }

    /// <summary>
    /// Класс, который описывает внеурочную работу человека.
    /// </summary>
    public class st_AttendanceRecord
    {
	    public DateTime tmBegin;
	    /// <summary>
	    ///  Дата окончания внеурочной работы.
	    /// </summary>
	    public DateTime tmEnd;
	    /// <summary>
	    /// Учитывать ли внеурочную работу как рабочее время.
	    /// </summary>
	    public bool treatAsWorkTime;
    }

    /// <summary>
    /// Класс, который описывает период переработки (сверхурочной работы) человека.
    /// </summary>
    public class st_OvertimeRecord
    {
	    /// <summary>
	    /// Дата начала переработки.
	    /// </summary>
	    public DateTime tmBegin;
	    /// <summary>
	    /// Дата окончания переработки.
	    /// </summary>
	    public DateTime tmEnd;
    }


    /// <summary>
    /// Обработанное событие прохода.
    /// </summary>
    public class st_PassEvent 
    {
	    /// <summary>
	    /// Тип прохода(прход/выход)
	    /// </summary>
	    public PassType enType;

	    /// <summary>
	    /// Индекс события в m_arrItems(CMemoryBase).
	    /// </summary>
	    public int iEventIndex;

	    /// <summary>
	    /// Игнорировать событие.
	    /// </summary>
	    public bool bIgnore;
    }
    #region Time management related classes and enumerations

    /// <summary>
	/// Класс содержит константы, которые относятся к рабочему времени и времени управления.
	/// Класс - абстрактный, имеет только статические поля и методы.
	/// </summary>
	abstract internal class TimeControlConst
	{
      public const  int iWTDateCol            = 1;
      public const  int iWTTypeCol            = 2;
      public const  int iWTActualCol          = 3;
      public const  int iWTDueCol             = 4;
      public const  int iWTMissCol            = 5;
      public const  int iWTCalculatedCol      = 6;
      public const  int iWTTimeFirstEntranceCol=7;
      public const  int iWTTimeLastExitCol    = 8;

      public const  int iDelayTypeCol         = 1;
      public const  int iDelayIntervalCol     = 2;
      public const  int iDelayStartTimeCol    = 3;
      public const  int iDelayEndTimeCol      = 4;
      public const  int iDelayTimeCol         = 5;
      
      public const  int iOvertimeStartCol     = 1;
      public const  int iOvertimeEndCol       = 2;
      public const  int iOvertimeTotalCol     = 3;




		/// <summary>
		/// Получить название дня рабочего времени.
		/// </summary>
		/// <param name="day">Тип дня рабочего времени.</param>
		/// <returns>Локализованное имя дня.</returns>
		public static string GetDayTypeName( TimeControlDayEnum day )
		{
			switch( day )
			{
				case TimeControlDayEnum.UnknownDayType	: return CommonLibraryContext.resResource.WorkTime_DayType_UnknownDayType_Name;
				case TimeControlDayEnum.CommonDayType	: return CommonLibraryContext.resResource.WorkTime_DayType_CommonDayType_Name;
				case TimeControlDayEnum.WeekendDayType	: return CommonLibraryContext.resResource.WorkTime_DayType_WeekendDayType_Name;
				case TimeControlDayEnum.HolidayType		: return CommonLibraryContext.resResource.WorkTime_DayType_HolidayType_Name;
				case TimeControlDayEnum.PreHolidayType	: return CommonLibraryContext.resResource.WorkTime_DayType_PreHolidayType_Name;
				case TimeControlDayEnum.SpecialType1	: return CommonLibraryContext.resResource.WorkTime_DayType_SpecialType1_Name;
				case TimeControlDayEnum.SpecialType2	: return CommonLibraryContext.resResource.WorkTime_DayType_SpecialType2_Name;
				case TimeControlDayEnum.SpecialType3	: return CommonLibraryContext.resResource.WorkTime_DayType_SpecialType3_Name;
				case TimeControlDayEnum.SpecialType4	: return CommonLibraryContext.resResource.WorkTime_DayType_SpecialType4_Name;
			}
			return "";
		}
	}

	/// <summary>
	/// Класс содержит параметры, которые относятся к рабочему времени и времени управления.
	/// Можно использовать как параметры отчетов.
	/// </summary>
	[Serializable]
	public class TimeControlParams
	{
		/// <summary>
		/// Загрузить умолчательные значения.
		/// </summary>
		public void LoadDefaults()
		{
			// Параметры рабочего времени 
			worktimeReportIncludePrematurelyDelay = false;
			worktimeReportIncludeDateOfUser = true;
			worktimeReportExcludeNoScheduleDays = false;
			worktimeReportExcludeNoEventDays = false;
			worktimeReportGroupDoorsOnly = false;
			worktimeReportCorrectInvalidData = true;
			worktimeReportCorrectionMode = en_PassCorrectionMode.enLeaveLast;

			// Параметры анализа проходов 
			passReportDaytimeFiltering = false;
			passReportGroupDoorsOnly	= false;
			passReportExcludeNoEventDays = false;

// 			Параметры анализа присутствующих на предприятии
			presenceReportIncludePeopleWithNoPasses = false;

			//absence report
			absenceReportRecordsOfSingleTypeOnly = false;

			//Minuts of DelayPass 
			worktimeReportCorrectionMaxOffset = 10;
			worktimeReportCorrectionOffsetCheck = false;
			
			//Minuts of GorgPass
			worktimeReportCorrectionOffhourAdvent = 10;
			worktimeReportCorrectionOffhourAdventCheck = false;

			// Value of minimum absence time.
            worktimeReportMinTimeAbsence = 14400;

            // add 'The first pass' and 'The last pass' in report
            worktimeReportAddTimeBeginAndEnd = false;
		}

		/// <summary>
		/// Отображать в отчетах опаздывающих, пришедших рано и ушедших рано.
		/// </summary>
		public bool worktimeReportIncludePrematurelyDelay = false;

		/// <summary>
		/// Обрабатывать дату управления пользователя при анализе рабочего времени.
		/// </summary>
		public bool worktimeReportIncludeDateOfUser = true;

		/// <summary>
		/// Исключать из отчетов рабочего времени дни, в которые пользователь не работает.
		/// </summary>
		public bool worktimeReportExcludeNoScheduleDays = false;

		/// <summary>
		/// Исключать дни, в которые пользователь не проходил контроль, из отчетов о рабочем времени.
		/// </summary>
		public bool worktimeReportExcludeNoEventDays = false;

		/// <summary>
		/// Для анализа рабочего времени учитывать только входы на предприятие.
		/// </summary>
		public bool worktimeReportGroupDoorsOnly = false;

		/// <summary>
		/// При ошибках в проходах пытаться спасти ситуацию путем корректировки проходов.
		/// </summary>
		public bool worktimeReportCorrectInvalidData = true;

		/// <summary>
		/// Режим корректировки проходов.
		/// </summary>
		public en_PassCorrectionMode worktimeReportCorrectionMode = en_PassCorrectionMode.enLeaveLast;
	
		/// <summary>
		/// Исключать проходы, кторые находятся за пределами диапазона, заданного в расписании, из отчетов о проходах.
		/// </summary>
		public bool passReportDaytimeFiltering = false;

		/// <summary>
		/// Не учитывать выходы с предприятия в отчетах о проходах.
		/// </summary>
		public bool passReportGroupDoorsOnly = false;

		/// <summary>
		/// Не учитывать дни, в которые пользователь не проходил контроль, в отчетах о проходах.
		/// </summary>
		public bool passReportExcludeNoEventDays = false;

		/// <summary>
		/// Учитывать в отчете присутствующих на предприятии людей, которые не проходили контроль.
		/// </summary>
		public bool presenceReportIncludePeopleWithNoPasses = false;

        /// <summary>
        /// Прекратить текущее отсутствие при поступлении события о разрешении отсутствия.
        /// </summary>
        public bool absenceReportRecordsOfSingleTypeOnly = false;


		/// <summary>
		/// Получить Настройки Проходов Для Определения 
		/// Максимального смещения
		/// для задержек
		/// </summary>
		public int worktimeReportCorrectionMaxOffset = 10;

		/// <summary>
		/// Будет ли смещение проходов в случае опоздания <worktimeReportCorrectionOffhourAdvent>
		/// или прихода раньше<worktimeReportCorrectionOffhourAdvent>
		/// Индикатор
		/// для задержек
		/// </summary>
		public bool worktimeReportCorrectionOffsetCheck = false;


		/// <summary>
		/// Получить Настройки прохода. Проставлять проход или нет в случае опоздания
		/// Устанавливается в определенное время. Количество минут в настройках. Устанавливается в
		/// для задержек
		/// </summary>
		public int worktimeReportCorrectionOffhourAdvent = 10;

		/// <summary>
		/// Проставлять проход или нет в случае опоздания
		/// Устанавливается в определенное время. Количество минут в настройках. 
		/// для задержек
		/// </summary>
		public bool worktimeReportCorrectionOffhourAdventCheck = false;

        /// <summary>
        /// The value of the minimum time absence.
        /// </summary>
        public int worktimeReportMinTimeAbsence = 14400;

        /// <summary>
        /// add 'The first pass' and 'The last pass' in report
        /// </summary>
        public bool worktimeReportAddTimeBeginAndEnd = false;
    }
    #endregion
        
    #region Absence

	/// <summary>
	/// Класс описывает отдельное Отсутствие
	/// </summary>
	[Serializable]
	public class Absence : DatabaseObject
	{
        #region Constructors

		/// <summary>
		/// Конструктор по умолчанию инициализирует поля объекта "Отсутствие" значениями по умолчанию.
		/// </summary>
		public Absence():base()
		{}

        #endregion

        #region Properties

        #region For DatabaseObject

		/// <summary>
		/// Знак типа(букво-цифровой).
		/// </summary>
		public string SignOfType
		{
			get 
			{
				if( this.AbsenceType != null )
					return this.AbsenceType.SignOfType;
				return "";
			}
		}

		/// <summary>
		/// Степень отработки.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		public int WorktimeRate
		{
			get { return this.worktimeRate; }
			set { this.worktimeRate = value; }
		}
		private int worktimeRate = 100;

		/// <summary>
		/// Id пользователя, к которому имеет отношение данное отсутствие. В случае ошибки присваивает "-1".
		/// </summary>
		[GetFromDB]
		[SetToDB]
		public int UserId
		{
			get { return this.userId; }
			set 
			{				
				if( value < 1 )
					this.userId = -1;
				else
					this.userId = value;
			}
		}
		private int userId = -1;

		/// <summary>
		/// Id типа отсутствия. В случае ошибки присваивает "-1".
		/// </summary>
		[SetToDB]
		[GetFromDB]
		public int AbsenceTypeId
		{
			get { return this.absenceTypeId; }
			set 
			{
				if( value < 1 )
					this.absenceTypeId = -1;
				else
					this.absenceTypeId = value;
			}
		}
		private int absenceTypeId = -1;

		/// <summary>
		/// Дата начала действия отсутствия.
		/// </summary>
		[SetToDB]
		[GetFromDB]
		public DateTime AbsenceBegin
		{
			get { return this.absenceBegin; }
			set { this.absenceBegin = value; }
		}

		/// <summary>
		/// Дата начала действия отсутствия в сторковом формате.
		/// </summary>
		public string AbsenceBeginForGrid
		{
			get { return absenceBegin.ToString("G"); }
		}
		private DateTime absenceBegin = DateTime.Now;

		/// <summary>
		/// Дата окончания действия отсутствия.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		public DateTime AbsenceEnd
		{
			get { return this.absenceEnd; }
			set { this.absenceEnd = value; }
		}

		/// <summary>
		/// Дата окончания действия отсутствия в строковом формате.
		/// </summary>
		public string AbsenceEndForGrid
		{
			get { return absenceEnd.ToString("G"); }
		}
		private DateTime absenceEnd = DateTime.Now;

		#endregion

		#region For GUI

		/// <summary>
		/// Фамилия пользователя.
		/// </summary>
		public string UserName
		{
			get 
			{
				return getVisibleNameForDialogsByType(typeof(User), userId, DatabaseObject.en_VisibleType.ForList);
			}
		}

		public User User 
		{
			get
			{
				return this.getEntityByType(typeof(User), userId) as User;
			}
		}

		/// <summary>
		/// Наименование типа отсутствия.
		/// </summary>
		public string AbsenceTypeName
		{
			get
			{
				return getVisibleNameForDialogsByType(typeof(AbsenceType), absenceTypeId, DatabaseObject.en_VisibleType.ForList);
			}
		}

		public AbsenceType AbsenceType
		{
			get
			{
				return this.getEntityByType(typeof(AbsenceType), absenceTypeId) as AbsenceType;
			}
		}

        #endregion

        #endregion

        #region Methods

        #region Virtual methods of DatabaseObject

		/// <summary>
		/// Получить представление объекта в строковом формате - для использования при сообщении об ошибках и предупреждениях.
		/// </summary>
		public override string ToString()
		{
			return CommonLibraryContext.lsResourse.Absence_Format(
																	this.AbsenceTypeName,
				                                                      this.UserName,
				                                                      this.AbsenceBegin.ToString(),
				                                                      this.AbsenceEnd.ToString(),
				                                                      this.WorktimeRate.ToString()												
															);
		}

        /// <summary>
        /// Клонировать объект (включая все сущности, привязанные к объекту).
        /// </summary>
        public override object Clone() 
        {
            Absence temp = base.Clone() as Absence;
            if (temp == null) return temp;

            temp.AbsenceBegin = this.AbsenceBegin;
            temp.AbsenceEnd = this.AbsenceEnd;
            temp.AbsenceTypeId = this.AbsenceTypeId;
            temp.UserId = this.UserId;
            temp.WorktimeRate = this.WorktimeRate;

            return temp;
        }

		/// <summary>
		/// Получить отличия объекта от аналогичного ему объекта, требуется для записи событий. 
		/// </summary>		
		public override string GetDifferenceString(DatabaseObject oldObject) 
		{
			string temp = base.GetDifferenceString(oldObject);

			Absence oldAbsence = oldObject as Absence;
			if( oldAbsence != null )
			{
				if( this.AbsenceBegin != oldAbsence.AbsenceBegin )
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_AbsenceBegin,
																	oldAbsence.AbsenceBegin.ToString(),
																	this.AbsenceBegin.ToString() );

				if( this.AbsenceEnd != oldAbsence.AbsenceEnd )
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_AbsenceEnd,
																	oldAbsence.AbsenceEnd.ToString(),
																	this.AbsenceEnd.ToString() );

				if( this.AbsenceTypeName != oldAbsence.AbsenceTypeName )
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_AbsenceTypeName,
																	oldAbsence.AbsenceTypeName,
																	this.AbsenceTypeName );

				if( this.UserName != oldAbsence.UserName )
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_User,
																	oldAbsence.UserName,
																	this.UserName );

				if( this.WorktimeRate != oldAbsence.WorktimeRate )
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_WorktimeRate,
                                                                    oldAbsence.WorktimeRate.ToString(),
																	this.WorktimeRate.ToString() );
			}

			return temp ;
		}
		
		/// <summary>
		/// Проверка целостности объекта "Отсутствие".
		/// Вызывается при изменении объекта.
		/// </summary>		
		public override OperationResult CheckSelf()
		{
			OperationResult result = base.CheckSelf();

			if( result == true )
			{
				if( this.AbsenceBegin >= this.AbsenceEnd )
					return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_BeginNotLessEnd(
                                                                this.AbsenceBegin.ToString(),
                                                                this.AbsenceEnd.ToString()));

                if (result == true && UserId == -1)
					return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NoUser);

                if (result == true && AbsenceTypeId == -1)
					return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NoAbsenceType);
			
				if( result == true )
				{
					if( WorktimeRate < 0 || WorktimeRate > 100 )
					return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_BadWorktimeRate(this.WorktimeRate.ToString()));				
				}
			
	
				// У пользователя не должно быть совпадений по времени отсутствия с другими отсутствиями этого пользователя.
				DatabaseObjectList doAbsences = model.GetDatabaseObjectList(typeof(Absence));
				foreach(Absence item in doAbsences)
				{
					if( item.ID != this.ID && item.UserId == this.UserId )
					{
						if( this.AbsenceEnd.Ticks >= item.AbsenceBegin.Ticks && this.AbsenceEnd.Ticks <= item.AbsenceEnd.Ticks ||
							this.AbsenceBegin.Ticks >= item.AbsenceBegin.Ticks && this.AbsenceBegin.Ticks <= item.AbsenceEnd.Ticks ||
							this.AbsenceBegin.Ticks <= item.AbsenceBegin.Ticks && this.AbsenceEnd.Ticks >= item.AbsenceEnd.Ticks)
							return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Absence_TimeIsUsed(item.ToString()));
					}
				}
			}

			return result;
		}

		#endregion

		#endregion				
	}
		#endregion
	
	#region Absences

	/// <summary>
	/// Класс описывает отдельный тип Отсутствия
	/// </summary>
	[Serializable]
	public class AbsenceType : DatabaseObjectWithName
	{
        #region Constructors

		/// <summary>
		/// Конструктор по умолчанию инициализирует "новое" состояние,
		/// присваивает поле Name умолчательное значение -- "Новый тип".
		/// </summary>
		public AbsenceType() 
			: base(CommonLibraryContext.lsResourse.DefaultValue_AbsenceType_Name,64)
		{			
		}
        #endregion

        #region Properties

        #region For DatabaseObject

		[GetFromDB]
		[SetToDB]
		public string SignOfType
		{
			get { return this.sign_of_type;}
			set { this.sign_of_type = value; }
		}
		private string sign_of_type = "";

		/// <summary>
		/// Степень отработки.
		/// </summary>
		[SetToDB]
		[GetFromDB]
		public int WorktimeRate
		{
			get { return this.worktimeRate; }
			set { this.worktimeRate = value; }
		}
		private int worktimeRate = 100;

		/// <summary>
		/// Описание типа.
		/// </summary>
		[SetToDB]
		[GetFromDB]
		public string Description 
		{
			get { return this.description; }
			set { this.description = value; }
		}
		private string description;

		private int max_len_desc = 256;

		#endregion

		#region For GUI

		/// <summary>
		/// Описание типа для выведения в таблицы.
		/// </summary>
		public string GridDescription
		{
			get
			{
				if (this.description == "")
					return null;
				return this.description;
			}
		}

        #endregion

        #endregion

        #region Methods

        #region Virtual methods of DatabaseObject

		/// <summary>
		/// Получить отличия объекта от аналогичного ему объекта, требуется для записи событий. 
		/// </summary>		
		public override string GetDifferenceString(DatabaseObject oldObject) 
		{
			string temp = base.GetDifferenceString(oldObject);

			AbsenceType oldAbsenceType = oldObject as AbsenceType;
			if (oldAbsenceType != null)
			{
				if (this.Description != oldAbsenceType.Description)								
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description,
							oldAbsenceType.Description,this.Description );

				if (this.SignOfType != oldAbsenceType.SignOfType)								
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_SignOfType,
							oldAbsenceType.SignOfType,this.SignOfType );

				if (this.WorktimeRate != oldAbsenceType.WorktimeRate)								
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_WorktimeRate,
                            oldAbsenceType.WorktimeRate.ToString(), this.WorktimeRate.ToString());
			}

			return temp;
		}

		/// <summary>
		/// Клонировать объект (включая все сущности, привязанные к объекту).
		/// </summary>
		public override object Clone() 
		{
			AbsenceType temp = base.Clone() as AbsenceType;
			if( temp == null ) return temp;

			temp.Description = this.Description;
			temp.WorktimeRate = this.WorktimeRate;

			return temp;
		}
				
		/// <summary>
		/// Проверка целостности объекта "Отсутствие".
		/// Вызывается при изменении объекта.
		/// </summary>
		public override OperationResult CheckSelf()
		{
			OperationResult result = base.CheckSelf();

			if( result == true )
			{
				if( result == true )
				{
					if( WorktimeRate < 0 || WorktimeRate > 100 )
						result = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_BadWorktimeRate(this.WorktimeRate.ToString()));
				}

				if( result == true && !Utils.CheckClassField_StringLong(Description, max_len_desc) )
					result = new OperationResult(false,CommonLibraryContext.lsResourse.Message_WrongData_Description_Long(this.Description,max_len_desc.ToString()));

				if( result == true && !Utils.CheckClassField_StringLong(SignOfType, 3) )
					result = new OperationResult(false,CommonLibraryContext.lsResourse.Message_WrongData_Description_Long(this.SignOfType,"3"));
			}

			return result;
		}

        #endregion

        #endregion
	}
	#endregion
    #region DatabaseObjectState

	/// <summary>
    /// класс описывает структуру управляемого объекта, имеющего состояния	
    /// Этот объект является производным от DatabaseObjectWithName, потому как на сегодняшний день все известные нам объекты с состояниями тоже имеют индентификация по строковому полю.
	/// </summary>
	[Serializable]
	public class DatabaseObjectWithState : DatabaseObjectWithName
	{
        #region Constructors

		/// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public DatabaseObjectWithState(string name, int maxNameLenght) : base(name, maxNameLenght)
		{			
		}

        #endregion

        #region Properties

        #region For DatabaseObject

		// Состояния объекта.
		protected ArrayList states = new ArrayList();
		public ArrayList States
		{
			get { return this.states; } 
			set { this.states = value; }
		}

        #endregion

        #endregion

        #region Methods

        #region Virtual methods of DatabaseObject

		/// <summary>
		/// Получить описание конфигурационной ошибки.
		/// </summary>
		public virtual string GetConfigErrorTypeDescription(int type)
		{
			return "";
		}

		/// <summary>
		/// Получить описание неверного пароля при выполнении команды.
		/// </summary>
		public virtual string GetCommandDoneErrorTypeDescription(int type)
		{
			return "";
		}

        public virtual string GetEventDescrtion_StateTake(Event.StateTaken_Description descr)
        {
            return "";
        }
    
		/// <summary>
		/// Обработать событие поступившее из базы данных.
		/// </summary>
		public override OperationResult TreatEvent(Event ev, DatabaseObject.TreatEventResult result)
		{
			OperationResult opResult = base.TreatEvent(ev, result);
			
			// если объект не работает с этим событием
			if (opResult.ResultType == OperationResultType.IShouldntTreatThatEvent)
				return opResult;
			
			// Передаем событием состояниям объекта.
			foreach (DatabaseObjectState item in states)
				item.TreatEvent(ev, result);
			
            return new OperationResult(true);
		}

        #endregion

        #region Other functions

		/// <summary>
		/// Получить состояние объекта указанного типа, если такое состояние найдено. 
		/// </summary>
		/// <param name="type">тип состояния объекта</param>
		/// <returns>найденное в списке состояний состояние; null, если состояние не найдено.</returns>
		protected DatabaseObjectState GetStateByType(Type type) 
		{
			if (states != null)
			{
				foreach(DatabaseObjectState _do in states)
				{
					if (_do.GetType() == type || _do.GetType().IsSubclassOf(type))
					{
						return _do;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Получить строку с именем текущего состояния элемента данных типа, определенного параметром.
		/// Строка пустая, если объект не обладает состоянием данного типа.
		/// </summary>
		protected string getStateNameByType(Type type) 
		{
			string stateName = "";
			if (states != null)
			{
				foreach(DatabaseObjectState _do in states)
				{
					if (_do.GetType() == type || _do.GetType().IsSubclassOf(type))
					{
						stateName = _do.GetCurrentStateName();
						break;
					}
				}
			}
			return stateName;
		}

        #endregion

        #endregion
	}
    #endregion
    #region Item
	/// <summary>
	/// Класс, описывающий элемент данных QUEST-2000
	/// (контроллер/дверь/считыватель/расчетная зона)
	/// </summary>	
	[Serializable]
    public class Item : DatabaseObjectWithState
	{
        #region Constructors

        /// <summary>
		/// Конструктор по умолчанию инициализирует "новое" состояние элемента,
		/// присваивает полю Name умолчательное значение-- "Новый элемент".
		/// </summary>
		public Item() 
			: base (CommonLibraryContext.lsResourse.DefaultValue_Item_Name,64)
		{			
		}

		/// <summary>
		/// Конструктор, предназначенный для наследования Item неабстрактными классами.
		/// </summary>
		/// <param name="name">Имя элемента данных.</param>
		/// <param name="maxName">Максимальная длина имени элемента данных.</param>
		public Item(string name, int maxName) : base(name, maxName) 
		{
		}

		#endregion

		#region GUI

		#region DatabaseObject

		/// <summary>
		/// Параметр "описание" для объекта. 
		/// </summary>
		[GetFromDB]
		[SetToDB]
		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}
		protected string description = "";
		
		/// <summary>
		/// "идентификатор типа элемента данных" для объекта.
		/// </summary>
		[SetToDB]
		[GetFromDB]
		[SetToXML]
		public int ItemTypeId
		{
			get { return this.itemTypeId; }
			set { this.itemTypeId = value; }
		}
		protected int itemTypeId = -1;

		/// <summary>
		/// "ID устройства" для объекта.
		/// </summary>
		[SetToDB]
		[GetFromDB]
		[SetToXML]
		public int DeviceID
		{
			get { return this.deviceID; }
			set { this.deviceID = value; }
		}
		protected int deviceID = -1;

		/// <summary>
		/// "ID родительского объекта" для объекта.
		/// </summary>
		[SetToDB]
		[GetFromDB]
		public int ParentID
		{
			get { return this.parentID; }
			set { this.parentID = value; }
		}
		protected int parentID = -1;

		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[SetToDB]
		[SetToXML]
		[GetFromDB]
		protected int Integer_01
		{
			get { return this.integer_01; }
			set { this.integer_01 = value; }
		}
		private int integer_01 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		[SetToXML]
		protected int Integer_02
		{
			get { return this.integer_02; }
			set { this.integer_02 = value; }
		}
		private int integer_02 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		[SetToXML]
		protected int Integer_03
		{
			get { return this.integer_03; }
			set { this.integer_03 = value; }
		}
		private int integer_03 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		protected int Integer_04
		{
			get { return this.integer_04; }
			set { this.integer_04 = value; }
		}
		private int integer_04 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		[SetToXML]
		protected int Integer_05
		{
			get { return this.integer_05; }
			set { this.integer_05 = value; }
		}
		private int integer_05 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		protected int Integer_06
		{
			get { return this.integer_06; }
			set { this.integer_06 = value; }
		}
		private int integer_06 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		[SetToXML]
		protected int Integer_07
		{
			get { return this.integer_07; }
			set { this.integer_07 = value; }
		}
		private int integer_07 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[SetToDB]
		[GetFromDB]
		protected int Integer_08
		{
			get { return this.integer_08; }
			set { this.integer_08 = value; }
		}
		private int integer_08 = -1;
		/// <summary>
		/// Целые числовые параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		protected int Integer_09
		{
			get { return this.integer_09; }
			set { this.integer_09 = value; }
		}
		private int integer_09 = -1;

		/// <summary>
		/// Логические параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		protected bool Word_01
		{
			get { return this.word_01; }
			set { this.word_01 = value; }
		}
		private bool word_01 = false;
		/// <summary>
		/// Логические параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		protected bool Word_02
		{
			get { return this.word_02; }
			set { this.word_02 = value; }
		}
		private bool word_02 = false;
		/// <summary>
		/// Логические параметры.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		protected bool Word_03
		{
			get { return this.word_03; }
			set { this.word_03 = value; }
		}
		private bool word_03 = false;

		#endregion

		#endregion

        #region Properties

		#region For DatabaseObject

		/// <summary>
		/// Возвращает ID сервера устройств (для наследников от этого класса).
		/// </summary>
		/// <remarks>
		///		Разработчики наследников этого класса должны использовать в них это свойство.
		///		Конкретные наследники получают ID сервера устройств через свойство DeviceMy.DeviceServerID.
		/// </remarks>
		public int DeviceServerID
		{
			get 
			{
				if( this.model == null ) return -1;
				if( this.DeviceID == -1 ) return -1;

				Device device = this.model.GetDatabaseObjectByID(typeof(Device),this.DeviceID) as Device;
				if( device == null ) return -1;

				return device.DeviceServerID;
			}
		}

		/// <summary>
		/// Возвращает имя сервера устройств (для наследников от этого класса).
		/// </summary>
		/// <remarks>
		///		Разработчики наследников этого класса должны использовать в них это свойство.
		///		Конкретные наследники получают ID сервера устройств через свойство DeviceMy.DeviceServerName.
		/// </remarks>
		public string DeviceServerName
		{
			get { return this.getNameByType(typeof(DeviceServer),this.DeviceServerID); }
		}

		/// <summary>
		/// Возвращает объект сервера устройств (для наследников от этого класса).
		/// </summary>
		public DeviceServer DeviceServerMy
		{
			get { return this.model.GetDatabaseObjectByID(typeof(DeviceServer),this.DeviceServerID) as DeviceServer; }
		}

		/// <summary>
		/// Возвращает ID сервера бизнес-логики (для наследников от этого класса).
		/// </summary>
		/// <remarks>
		///		Разработчики наследников этого класса должны использовать в них это свойство.
		///		Конкретные наследники получают ID сервера бизнес-логики через свойство DeviceMy.DeviceServerMy.BusinessLogicServerID.
		/// </remarks>
		public int BusinessLogicServerID
		{
			get 
			{
				DeviceServer deviceServer = this.DeviceServerMy;
				if( deviceServer == null ) return -1;

				return deviceServer.BusinessLogicServerID; 
			}
		}

		/// <summary>
		/// Возвращает ID типа устройства (для наследников от этого класса).
		/// </summary>
		/// <remarks>
		///		Разработчики наследников этого класса должны использовать в них это свойство.
		///		Конкретные наследники получают ID типа устройства через свойство DeviceMy.DeviceTypeID.
		/// </remarks>
		public int DeviceTypeID
		{
			get 
			{
				Device device = this.DeviceMy;
				if( device == null ) return -1;
	
				return device.DeviceTypeID; 
			}
		}

		/// <summary>
		/// Считываем объект устройства которым владеет объект доступа
		/// </summary>
		public Device DeviceMy
		{
			get
			{
				if( this.model == null ) return null;
				if( this.deviceID < 0 ) return null;

                return this.model.GetDatabaseObjectByID(typeof(Device), this.DeviceID) as Device;
			}
		}

        #endregion

        #endregion

        #region Methods

        #region Virtual methods of DatabaseObject

		/// <summary>
		/// Получить отличия объекта от аналогичного ему объекта, требуется для записи событий. 
		/// </summary>		
		public override string GetDifferenceString(DatabaseObject oldObject) 
		{
			string temp = base.GetDifferenceString(oldObject);

			Item oldItem = oldObject as Item;
			if( oldItem != null )
			{
				if( this.Description != oldItem.Description )
					temp += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description,
																oldItem.Description, this.Description );
			}

			return temp;
		}

        #endregion

		#region Other

		/// <summary>
		/// Возвращает подобъекты и контроллеры-родители
		/// </summary>
		public DatabaseObjectList Children
		{
			get
			{
				DatabaseObjectList doaChild = new DatabaseObjectList(typeof(Item));

				// Индексация отображаемых типов для быстродействия
				QuestDataSource qdsAll = new QuestDataSource(typeof(Item), new Type[]{
																					  typeof(AccessPointQuest),
																					  typeof(AccessPointQuest2),
																					  typeof(Controller_Quest)},
															 (IModel)this.model);
				foreach(Item item in qdsAll)
				{
					if( item != null && item.parentID == this.ID) 
						doaChild.Add(item); // Привязка объекта через parentID
				}
				
				return doaChild;
			}
		}

        /// <summary>
        /// Создает поверхностную копию данного элемента.
        /// </summary>
        /// <returns>the clone of the item.</returns>
        public override object Clone()
        {
            Item temp = this.MemberwiseClone() as Item;
            return temp;
        }

		#endregion

        #endregion
    }
	#endregion
}
