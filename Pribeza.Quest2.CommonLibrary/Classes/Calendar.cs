/*
 * Represents a yearly calendar of day types, kept as a list of st_SpecialDay entries that is
 * stored as serialized text through DayAndTypeList. SetDefaultYearCalendar fills the list for the
 * Year field, Clone deep-copies it by a serialization round trip, and GetDifferenceString reports
 * year and list changes. CheckSelf rejects a calendar whose year is already used by another
 * calendar in the model.
 */
using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public class Calendar : DatabaseObject
    {
        #region [Конструктор]
        public Calendar()
        {
            dayAndTypeList = new ArrayList();
        }
        #endregion [Конструктор]

        #region [Свойства]

        private int year = System.DateTime.Now.Year;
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

        [GetFromDB, SetToDB]
        public string DayAndTypeList
        {
            get { return SerializedObject.ToSerializedString(dayAndTypeList); }
            // Replaces the whole list with the deserialized value, which the cast requires to be
            // an ArrayList.
            set { dayAndTypeList = (ArrayList)SerializedObject.DeserializeFrom(value); }
        }
        #endregion [Свойства]

        #region [Методы]

        /// <summary>
        /// Appends one entry per day of the year held in the field, weekends as WeekendDayType and
        /// weekdays as CommonDayType, giving 366 entries in a leap year. Existing entries are kept,
        /// so a second call appends a second full set.
        /// </summary>
        public void SetDefaultYearCalendar()
        {
            DateTime today = new DateTime(year, 1, 1);
            DateTime end = new DateTime(year, 12, 31);
            while (today <= end)
            {
                QuestWindowsControlLibrary.st_SpecialDay dayAndType;
                dayAndType.date = today;
                if (((today.DayOfWeek == DayOfWeek.Saturday)) ||
                    ((today.DayOfWeek == DayOfWeek.Sunday)))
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
            // The year alone is the display text, so calendars appear in lists by their year.
            return this.year.ToString();
        }

        /// <summary>
        /// Adds a year change line and, when SpecialDayListEquals reports that the lists differ,
        /// one generic calendar change line.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string result = base.GetDifferenceString(oldObject);
            Calendar entity = oldObject as Calendar;
            if (entity != null)
            {
                if (this.Year != entity.Year)
                {
                    result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Year, entity.Year.ToString(), this.Year.ToString());
                }
                if (!QuestWindowsControlLibrary.st_SpecialDay.SpecialDayListEquals(this.dayAndTypeList, entity.dayAndTypeList))
                {
                    result += CommonLibraryContext.resEvent.Difference_Calendar;
                }
            }
            return result;
        }

        public override object Clone()
        {
            Calendar calendarCopy =  base.Clone() as Calendar;
            if (calendarCopy == null)
                return null;

            calendarCopy.Year = this.Year;

            calendarCopy.dayAndTypeList = new ArrayList();
            // Serializing this list and deserializing it gives the copy its own list and entries,
            // so edits to one do not reach the other.
            calendarCopy.dayAndTypeList = (ArrayList)SerializedObject.DeserializeFrom(this.DayAndTypeList);

            return calendarCopy;            
        }
        #endregion [Методы]

        #region [Проверки на корректность данных]

        public override OperationResult CheckSelf()
        {
            OperationResult res = base.CheckSelf();
            if (!res)
                return res;

            // The year must be unique: another calendar with the same Year and a different Id
            // fails the check with a message naming the year, while the object itself passes
            // because its Id matches. The check is skipped when no model is attached.
            if (res && model != null)
            {
                DatabaseObjectList calendarList = model.GetDatabaseObjectList(this.GetType());
                foreach (Calendar cal in calendarList)
                {
                    if (cal.Year == this.Year && cal.Id != this.Id)
                    {
                        return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_CalendarYear(this.Year.ToString()));
                    }
                }
            }
            return res;
        }
        #endregion [Проверки на корректность данных]

        #region [Поля]

        public ArrayList dayAndTypeList;

        #endregion [Поля]
    }
}
