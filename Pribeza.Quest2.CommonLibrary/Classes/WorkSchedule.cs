using System;
using System.Collections.Generic;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Class contained wor schedule for users
	/// </summary>
	[Serializable]
	public class WorkSchedule : DatabaseObjectWithName
	{




		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public WorkSchedule()
            : base(CommonLibraryContext.lsResourse.DefaultValue_WorkSchedule_Name, 64)
		{
            // The list starts empty so that year lookups, GetDayDescription and DescriptionXML
            // work before any data is loaded.
            this.ScheduleOfYearList = new DatabaseObjectList(typeof(ScheduleOfYear));
		}

		#endregion

		#region Variables

		// ignoreDelayInterval
		private Int32 ignoreDelayInterval = 0;
		// ignoreOvertimeInterval
		private Int32 ignoreOvertimeInterval = 0;
 		/// <summary>
		/// Interval for offhour advent.
		/// </summary>
		private Int32 offhourAdventInterval = 0;
		/// <summary>
		/// Flexible flag 
		/// </summary>
		private Int32 flexibleScheduleFlag = 0;
		/// <summary>
		/// Flexible description XML 
		/// </summary>
		private String flexibleScheduleDescription_XML = "";

        /// <summary>
        /// Массив сведений по об интервале видимости
        /// </summary>
        public DatabaseObjectList ScheduleOfYearList = null;
		#endregion

		#region Properties


		#region Get from DB
		/// <summary>
		/// Код интервала временного отсутствия/персонала предприятия для корректной игнорации задержек на проходной в начале рабочего дня
		/// </summary>
		[GetFromDB, SetToDB]
		public Int32 IgnoreDelayInterval
		{
			get
			{
				return this.ignoreDelayInterval;
			}
			set
			{
				this.ignoreDelayInterval = value;
			}
		}
		/// <summary>
		/// Интервал временного отсутствия/персонала предприятия для корректной статистики работы в конце рабочего дня
		/// </summary>
		[GetFromDB, SetToDB]
		public Int32 IgnoreOvertimeInterval
		{
			get
			{
				return this.ignoreOvertimeInterval;
			}
			set
			{
				this.ignoreOvertimeInterval = value;
			}
		}
        /// <summary>
        /// Интервал доступа между проходами в нерабочее время.
        /// </summary>
        [GetFromDB, SetToDB]
        public Int32 OffhourAdventInterval
        {
            get
            {
                return this.offhourAdventInterval;
            }
			set
			{
				this.offhourAdventInterval = value;
			}
        }


		/// <summary>
		/// Flexible flag 
		/// </summary>
		[GetFromDB, SetToDB]
		public Int32 FlexibleScheduleFlag
		{
			get
			{
				return this.flexibleScheduleFlag;
			}
			set
			{
				this.flexibleScheduleFlag = value;
			}
		}
		/// <summary>
		/// Flexible description XML 
		/// </summary>
		[GetFromDB, SetToDB]
		public String FlexibleScheduleDescriptionXML
		{
			get
			{
				return flexibleScheduleDescription_XML;
			}
			set
			{
				flexibleScheduleDescription_XML = value;
			}
		}

		/// <summary>
		/// Строчка - список интервалов (XML строчка)
		/// </summary>
		[SetToDB,GetFromDB]
		public String DescriptionXML
		{
			get
			{
				// Clone and GetDifferenceString both go through this string, so any change to its
				// format affects copying and change detection.
				return SerializedObject.ToSerializedString(this.ScheduleOfYearList);
			}
			set
			{
				// Попытка десериализации
				try
				{
					// A value that fails to deserialize leaves an empty list in place of the
					// previous one, so a bad XML string drops all years without an error.
					this.ScheduleOfYearList = (DatabaseObjectList)SerializedObject.DeserializeFrom(value);
				}
				catch
				{
					// В любом случае определим ScheduleOfYearList
					this.ScheduleOfYearList = new DatabaseObjectList(typeof(ScheduleOfYear));
				}
			}
		}
		#endregion

		/// <summary>
		/// Получить интервал для анализа задержки при входе в рабочее время
		/// </summary>
		public TimeSpan IgnoreDelayTimeSpan
		{
			// The stored interval is in seconds, and the TimeSpan constructor carries the excess
			// over into minutes and hours. For example, 300 gives 5 minutes and 3600 gives 1 hour.
			get	{ return new TimeSpan(0, 0, 0, ignoreDelayInterval); }
		}
		/// <summary>
		/// Получить интервал для анализа задержки при уходе из рабочего времени
		/// </summary>
		public TimeSpan IgnoreOvertimeTimeSpan
		{
			get	{ return new TimeSpan(0, 0, 0, ignoreOvertimeInterval); }
		}
        /// <summary>
        /// Gets the offhour advent time span.
        /// </summary>
        /// <value>The offhour advent time span.</value>
        public TimeSpan OffhourAdventTimeSpan
        {
            get { return new TimeSpan(0, 0, 0, offhourAdventInterval); }
        }

        /// <summary>
        /// Года для графика
        /// </summary>
        public String GetScheduleOfYear
        {
            get
            {
                String res = "";
                // Создадим отсортированный список
                System.Collections.SortedList sortList = new System.Collections.SortedList();
                // SortedList.Add throws on a duplicate key, so two entries for the same year make
                // this getter throw. Keys come out ascending: entries for 2007 and 2005 give 2005,
                // then 2007, joined by Utils.AddWithSeparator.
                foreach (WorkSchedule.ScheduleOfYear sc in this.ScheduleOfYearList)
                {
                    sortList.Add(sc.yearOfSchedule, null);
                }
                // Сконструируем строчку
                foreach (Int32 key in sortList.Keys)
                {
                    res = Utils.AddWithSeparator(res, key);
                }

                return res;
            }
        }

        #endregion
        #region Доступ по годам

        /// <summary>
        /// Базовый график по дате
        /// </summary>
        /// <param name="day">дата</param>
        /// <returns>базовый график</returns>
        public BaseWorkSchedule GetBaseSchedule(DateTime day)
        {
            return GetBaseSchedule(day.Year);
        }

        /// <summary>
        /// Базовый график по году
        /// </summary>
        /// <param name="year">базовый график</param>
        /// <returns></returns>
        public BaseWorkSchedule GetBaseSchedule(Int32 year)
        {
            // The first entry whose year matches wins. Null is returned when no entry has that
            // year.
            foreach (WorkSchedule.ScheduleOfYear yearSC in ScheduleOfYearList)
            {
                if (yearSC.yearOfSchedule == year)
                {
                    return (BaseWorkSchedule)this.model.GetDatabaseObjectByID(typeof(BaseWorkSchedule), yearSC.baseScheduleId);
                }
            }
            return null;
        }

        /// <summary>
        /// Данные по году
        /// </summary>
        /// <param name="year">год</param>
        /// <returns>данные</returns>
        public WorkSchedule.ScheduleOfYear GetScheduleOfYearByYear(Int32 year)
        {
            foreach (WorkSchedule.ScheduleOfYear yearSC in ScheduleOfYearList)
            {
                if (yearSC.yearOfSchedule == year)
                {
                    return yearSC;
                }
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Получить описание дня
        /// </summary>
        /// <param name="day">день</param>
        /// <returns>описание дня</returns>
        public st_DayDescription GetDayDescription(DateTime day)
        {

            // Рабочие дни
            foreach (WorkSchedule.ScheduleOfYear year in ScheduleOfYearList)
            {
                // по годам
                if (year.yearOfSchedule == day.Year)
                {
                    // Рабочий день 
                    foreach (st_DayDescriptionWhithDate dayD in year.DayDescriptionWhithDateList)
                    {
                        if (dayD.dayDate.Date == day.Date)
                        {
                            // A listed date that the base schedule for its year marks as a weekend
                            // is skipped, so no description is returned for it.
                            if (this.GetBaseSchedule(dayD.dayDate).GetDayType(dayD.dayDate) != TimeControlDayEnum.WeekendDayType)
                            {
                                return dayD.dayDescription;
                            }
                        }
                    }
                }
            }

            // Null when the year has no entry, or when the date is not listed or is a weekend.
            return null;
        }
        #region Overrides

        /// <summary>
        /// Get the clone of the object
        /// </summary>
        /// <returns>cloned object</returns>
        public override object Clone()
		{
			WorkSchedule clone = base.Clone() as WorkSchedule;
			if (clone == null)
			{
				return clone;
			}
			// Clone
			clone.ignoreDelayInterval = this.ignoreDelayInterval;
			clone.ignoreOvertimeInterval = this.ignoreOvertimeInterval;
            clone.flexibleScheduleFlag = this.flexibleScheduleFlag;
            clone.flexibleScheduleDescription_XML = this.flexibleScheduleDescription_XML;

			clone.ScheduleOfYearList = new DatabaseObjectList(typeof(ScheduleOfYear));
            // Round-tripping through DescriptionXML gives the clone its own ScheduleOfYear
            // objects, so editing the clone's years does not change this instance.
            clone.ScheduleOfYearList = (DatabaseObjectList)SerializedObject.DeserializeFrom(this.DescriptionXML);

			return clone;
		}

		/// <summary>
		/// Get string difference with old object
		/// </summary>
		/// <param name="oldObject">old object</param>
		/// <returns>difference string</returns>
		public override String GetDifferenceString(DatabaseObject oldObject)
		{
			String res = base.GetDifferenceString(oldObject);

			WorkSchedule old = oldObject as WorkSchedule;
			if (old != null)
			{
                // Изменился список лет
                if (this.GetScheduleOfYear != old.GetScheduleOfYear)
                {
                    res += CommonLibraryContext.resEvent.Difference_WorkSchedule_ScheduleOfYear;
                }

				// Изменился список интервалов задержек
                if (this.DescriptionXML != old.DescriptionXML)
				{
					res += CommonLibraryContext.resEvent.Difference_WorkSchedule_ChangeInterval;
				}

			}
			return res;

		}
		#endregion


        /// <summary>
        /// Описание года
        /// </summary>
        [Serializable]
        public class ScheduleOfYear: DatabaseObject
        {
            /// <summary>
            /// Базовый график
            /// </summary>
            public Int32 baseScheduleId = -1;
            /// <summary>
            /// Год
            /// </summary>
            public Int32 yearOfSchedule = 2005;
            /// <summary>
            /// Список праздников
            /// </summary>
            public System.Collections.ArrayList DayDescriptionWhithDateList = new System.Collections.ArrayList();
            /// <summary>
            /// Базовый конструктор
            /// </summary>
            public ScheduleOfYear()
            {
                // The Id comes from a generator seeded with the truncated tick count, so objects
                // created with the same tick value get the same Id. Next() returns a value from 0
                // to Int32.MaxValue - 1.
                System.Random rnd = new System.Random((int)DateTime.Now.Ticks);
                this.Id = rnd.Next();
                this.DayDescriptionWhithDateList = new System.Collections.ArrayList();
            }
            /// <summary>
            /// Год
            /// </summary>
            public String YearString
            {
                get
                {
                    return this.ToString();
                }
            }
            /// <summary>
            /// В строку
            /// </summary>
            /// <returns>строка</returns>
            public override string ToString()
            {
                return this.yearOfSchedule.ToString();
            }
        }



	}
}
