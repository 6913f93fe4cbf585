/*
 * Serializable record of one user change, holding identity, job details, security groups and a
 * status saying what changed, with a one-line text summary.
 */
using System;
using System.Collections;

using QuestExtLanviTo.Utils;

namespace Daldenor.Quest2.QuestExtLanvito
{
    [Serializable]
    public class LanviToUser
    {
        public int                  QuestUserID;
        public string               WID;
        public int                  TableID;
        public int                  CompanyID;
        public int                  WorkerType;
        public string               LastName;
        public string               FirstName;
        public string               MiddleName;
        public string               Post;
        public string               OrgUnit;
        /// <summary>
        /// Stored as DateTime ticks, so the value must fit DateTime's range or ToString throws.
        /// </summary>
        public long                 ChangeDateTicks;
        public ArrayList            SecurityGroups;
        public bool                 UpdateSecurityGroups;
        public LanviToUserStatus   Status;


        /// <summary>
        /// Prints the names, the tick count converted to a DateTime, and the status name; an
        /// undefined status value prints as its number.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Update {0} {1} {2}, Date:{3}, Status:{4}",
                FirstName, LastName, MiddleName, new DateTime(ChangeDateTicks), Status.ToString());
        }
    }
}
