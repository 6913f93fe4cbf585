/*
 * Organization record holding a name and an English name, both kept in the database. The number of
 * users in a firm is found by scanning the model's whole User list, and that count decides whether
 * the firm is read-only. Clone and GetDifferenceString extend the base versions so that NameEng is
 * also copied and compared.
 */
using System;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Организация, к которой может быть отнесен сотрудник
	/// </summary>
    [Serializable]
	public class Firm:DatabaseObjectWithName
	{
		public Firm():base(CommonLibraryContext.lsResourse.DefaultValue_Firm_Name,255)
		{
		}

        [GetFromDB, SetToDB]
		public string NameEng {
			get {
                return _nameEng;
			}
			set {
                _nameEng = value; 
			}
		}
		private string _nameEng = "";

        /// <summary>
        /// Walks every User in the model on each read and counts those whose FirmId equals this Id,
        /// so the cost grows with the size of the user list.
        /// </summary>
        public int firmUserCount
        {
            get
            {
                int res = 0;
                DatabaseObjectList ul = model.GetDatabaseObjectList(typeof(User));
                foreach (User u in ul)
                {
                    if( u.FirmId == Id)
                    {
                        res++;
                    }
                }

                return res;
            }
        }


        /// <summary>
        /// A firm that has any users cannot be edited: 0 users gives false, 3 users gives true.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return (firmUserCount == 0) ? false : true;
            }
        }

        public override object Clone()
        {
            Firm f = base.Clone() as Firm;

            // If the base clone is not a Firm, the result is null and is returned as is.
            if (f == null)
                return f;

            f.NameEng = NameEng;

            return f;
        }


        /// <summary>
        /// Adds an English-name change line after the base text, but only when the old object is a
        /// Firm and the two names differ.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string res = base.GetDifferenceString(oldObject);

            Firm f = oldObject as Firm;

            if (f != null)
            {
                if (NameEng != f.NameEng)
                    res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_FirmEng, f.NameEng, NameEng);
            }

            return res;
        }
	}
}
