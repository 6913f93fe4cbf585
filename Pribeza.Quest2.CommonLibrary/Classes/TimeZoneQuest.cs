/*
 * Holds a weekly schedule made of seven day flags plus a begin and end DateTime, as a serializable
 * DatabaseObject. CheckSelf validates the schedule and returns an OperationResult carrying a
 * resource message on failure. Clone copies the nine schedule fields onto the object produced by
 * base.Clone. GetDifferenceString compares the same nine fields against an older object and
 * reports the result as "Yes" or "No".
 */
using System;
using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable()]
    public class TimeZoneQuest : DatabaseObject
    {
        /// <summary>
        /// CheckSelf rejects the object unless at least one of the seven day flags below is true.
        /// </summary>
        private bool monday;
        public bool Monday
        {
            get { return monday; }
            set { monday = value; }
        }

        private bool tuesday;
        public bool Tuesday
        {
            get { return tuesday; }
            set { tuesday = value; }
        }
        private bool wednesday;
        public bool Wednesday
        {
            get { return wednesday; }
            set { wednesday = value; }
        }
        private bool thursday;
        public bool Thursday
        {
            get { return thursday; }
            set { thursday = value; }
        }
        private bool friday;
        public bool Friday
        {
            get { return friday; }
            set { friday = value; }
        }
        private bool saturday;
        public bool Saturday
        {
            get { return saturday; }
            set { saturday = value; }
        }
        private bool sunday;
        public bool Sunday
        {
            get { return sunday; }
            set { sunday = value; }
        }
        /// <summary>
        /// Compared as a full DateTime, date included, so CheckSelf needs DateTimeBegin strictly
        /// earlier than DateTimeEnd and treats equal values as invalid.
        /// </summary>
        private DateTime dateTimeBegin;
        public DateTime DateTimeBegin
        {
            get { return dateTimeBegin; }
            set { dateTimeBegin = value; }
        }

        private DateTime dateTimeEnd;
        public DateTime DateTimeEnd
        {
            get { return dateTimeEnd; }
            set { dateTimeEnd = value; }
        }


        public override OperationResult CheckSelf()
        {
            // The interval check runs first, so an object with both a bad interval and no days
            // checked reports only the interval message.
            if (this.dateTimeBegin >= this.dateTimeEnd)
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_TimeZoneQuest_WrongInterval);
            if (!this.monday && !this.tuesday && !this.wednesday && !this.thursday && !this.friday && !this.saturday && !this.sunday)
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_TimeZoneQuest_NotCheckedDay);

            return new OperationResult(true);
        }

        public override object Clone()
        {
            // If base.Clone yields something other than a TimeZoneQuest, the as-cast gives null
            // and null is returned without copying.
            TimeZoneQuest retVal = base.Clone() as TimeZoneQuest;
            if (retVal == null)
                return retVal;

            retVal.monday = this.monday;
            retVal.tuesday = this.tuesday;
            retVal.wednesday = this.wednesday;
            retVal.thursday = this.thursday;
            retVal.friday = this.friday;
            retVal.saturday = this.saturday;
            retVal.sunday = this.sunday;
            retVal.dateTimeBegin = this.dateTimeBegin;
            retVal.dateTimeEnd = this.dateTimeEnd;

            return retVal;
        }

        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            // Defaults to "Yes", so a null old object or one of another type counts as changed;
            // the result is "No" only when all nine fields match.
            string retVal = "Yes";

            TimeZoneQuest old = oldObject as TimeZoneQuest;

            if (old != null && old.monday == this.monday && old.tuesday == this.tuesday && old.wednesday == this.wednesday && old.thursday == this.thursday && old.friday == this.friday && old.saturday == this.saturday && old.sunday == this.sunday && old.dateTimeBegin == this.dateTimeBegin && old.dateTimeEnd == this.dateTimeEnd)
                retVal = "No";

            return retVal;
        }

    }
}
