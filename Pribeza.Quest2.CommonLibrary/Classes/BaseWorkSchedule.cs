/*
 * Holds a named work schedule for one year as a list of st_SpecialDay entries, each pairing a date
 * with a day-type code from TimeControlDayEnum. The list lives in dayAndTypeList and reaches the
 * database through DescriptionXML, which serializes it on read and rebuilds it on write.
 * SetDefaultYearCalendar fills the list, SetDayType overwrites existing entries and GetDayType
 * looks them up. Clone and GetDifferenceString both work from the list's contents, so copies and
 * change logs reflect the day types and not only the year.
 */
using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public class BaseWorkSchedule : DatabaseObjectWithName
    {
        #region [Конструктор]
        /// <summary>
        /// The day list starts empty so that DescriptionXML and GetDayType work before anything is
        /// loaded.
        /// </summary>
        public BaseWorkSchedule() : base(CommonLibraryContext.lsResourse.DefaultValue_BaseWorkSchedule_Name, 64)
        {
            dayAndTypeList = new ArrayList();
        }
        #endregion [Конструктор]

        #region [Свойства]

        /// <summary>
        /// Defaults to the current year at construction; nothing here limits the day list to dates
        /// of this year.
        /// </summary>
        private int year = DateTime.Now.Year;
        [GetFromDB, SetToDB]
        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        public string YearString
        {
            get { return year.ToString(); }
        }

        private int calendarId = -1;
        [GetFromDB, SetToDB]
        public int СalendarId
        {
            get { return calendarId; }
            set { calendarId = value; }
        }

        /// <summary>
        /// Defaults to the current day-of-year at construction time and is only stored and copied
        /// here, never computed from the day list.
        /// </summary>
        private int totalDays = DateTime.Now.DayOfYear;
        [GetFromDB, SetToDB]
        public int TotalDays
        {
            get { return totalDays; }
            set { totalDays = value; }
        }

        [GetFromDB, SetToDB]
        public string DescriptionXML
        {
            get { return SerializedObject.ToSerializedString(dayAndTypeList); }
            // An empty string gives a fresh empty list instead of a deserialization attempt; any
            // other text is deserialized and cast to ArrayList.
            set 
            {
                if (value != "")
                    dayAndTypeList = (ArrayList)SerializedObject.DeserializeFrom(value);
                else
                    dayAndTypeList = new ArrayList();
            }
        }
        #endregion [Свойства]

        #region [Методы]

        /// <summary>
        /// Scans the list in order and returns the type of the first entry whose date part equals
        /// the date part of day, ignoring time of day, so an entry stored at midnight matches a
        /// query at 15:30 on the same date. Returns UnknownDayType when nothing matches, including
        /// on an empty list.
        /// </summary>
        public TimeControlDayEnum GetDayType(DateTime day)
        {
            TimeControlDayEnum resType = TimeControlDayEnum.UnknownDayType;
            foreach (QuestWindowsControlLibrary.st_SpecialDay dateandtype in dayAndTypeList)
                if (dateandtype.date.Date == day.Date)
                {
                    resType = (TimeControlDayEnum)dateandtype.type;
                    return resType;
                }
            return resType;
        }

        /// <summary>
        /// Replaces the first entry whose DateTime equals the new entry's date exactly, time
        /// included; if none matches, the list is left unchanged and nothing is added.
        /// </summary>
        public void SetDayType(QuestWindowsControlLibrary.st_SpecialDay newDayAndType)
        {
            for (int i = 0; i < dayAndTypeList.Count; i++)
                if (((QuestWindowsControlLibrary.st_SpecialDay)dayAndTypeList[i]).date == newDayAndType.date)
                {
                    dayAndTypeList[i] = newDayAndType;
                    return;
                }
        }

        /// <summary>
        /// Appends one entry per day of the given year, Saturdays and Sundays as WeekendDayType and
        /// other days as CommonDayType, 365 or 366 entries in all. It does not clear the list first
        /// and uses the argument, not the Year property.
        /// </summary>
        public void SetDefaultYearCalendar(int year)
        {
            DateTime today = new DateTime(year, 1, 1);
            DateTime end = new DateTime(year, 12, 31);
            while (today <= end)
            {
                QuestWindowsControlLibrary.st_SpecialDay dayAndType;
                dayAndType.date = today;
                if ((today.DayOfWeek == DayOfWeek.Sunday) ||
                     (today.DayOfWeek == DayOfWeek.Saturday))
                {
                    dayAndType.type = (int)TimeControlDayEnum.WeekendDayType;
                }
                else
                {
                    dayAndType.type = (int)TimeControlDayEnum.CommonDayType;
                }
                dayAndTypeList.Add(dayAndType);
                today = today.AddDays(1);
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Adds a year change line and a single generic schedule change line to the base
        /// differences when the old object is a BaseWorkSchedule; any other type gets only the base
        /// text.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string result = base.GetDifferenceString(oldObject);
            BaseWorkSchedule entity = oldObject as BaseWorkSchedule;
            if (entity != null)
            {
                if (this.Year != entity.Year)
                {
                    result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Year, entity.Year.ToString(), this.Year.ToString());
                }
                if (!QuestWindowsControlLibrary.st_SpecialDay.SpecialDayListEquals(this.dayAndTypeList, entity.dayAndTypeList))
                {
                    result += CommonLibraryContext.resEvent.Difference_BaseWorkSchedule;
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the day list by serializing and deserializing it through DescriptionXML, so the
        /// copy gets its own list; returns null if the base clone is not a BaseWorkSchedule.
        /// </summary>
        public override object Clone()
        {
            BaseWorkSchedule workScheduleCopy = base.Clone() as BaseWorkSchedule;
            if (workScheduleCopy == null)
                return null;

            workScheduleCopy.Year = this.Year;
            workScheduleCopy.calendarId = this.calendarId;
            workScheduleCopy.totalDays = this.totalDays;

            workScheduleCopy.dayAndTypeList = new ArrayList();
            if (DescriptionXML != "")
                workScheduleCopy.dayAndTypeList = (ArrayList)SerializedObject.DeserializeFrom(DescriptionXML);

            return workScheduleCopy;
        }
        #endregion [Методы]

        #region [Проверки на корректность данных]

        public override OperationResult CheckSelf()
        {
            OperationResult res = base.CheckSelf();
            if (!res)
                return res;

            return res;
        }
        #endregion [Проверки на корректность данных]

        #region [Поля]

        /// <summary>
        /// Public, so other code can read or replace it directly; DescriptionXML serializes
        /// whatever it holds at the moment of reading.
        /// </summary>
        public ArrayList dayAndTypeList;

        #endregion [Поля]
    }
}
