/*
 * Key-type records whose database ID is also their en_Type value, so record 2 is Wiengand_26.
 * CheckCode validates and normalizes a key code by passing it through a QuestKey of the given
 * type.
 */
using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using System.ComponentModel;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// типы ключей, поддерживаемые системой
	/// </summary>
    [Serializable]
    public class KeyType:DatabaseObjectWithName
    {
        public KeyType() : base("", 256) { }

        public enum en_Type { NotAssigned = 0, TouchMemory = 1, Wiengand_26 = 2, Magnetic = 3 };

       
        private string description="";
        [GetFromDB, SetToDB]
		public string Description{
			get{
				return this.description;
			}
			set{
				this.description=value;
			}
		}

        public en_Type MyType
        {
            // The record ID is cast directly, so an ID with no matching member still comes back as
            // that number typed as en_Type.
            get { return (en_Type)base.ID; }
        }


        /// <summary>
        /// For the three physical types, s is always replaced with the QuestKey's ASCII output,
        /// whatever SetAscii returned. For NotAssigned or any other value, s is left unchanged and
        /// the result is false.
        /// </summary>
        static public bool CheckCode(ref string s, en_Type type)
        {

            switch (type)
            {
                case en_Type.TouchMemory:
                case en_Type.Wiengand_26:
                case en_Type.Magnetic:
                    {
                        QuestKey qk = new QuestKey();
                        qk.keyType = type;
                        bool r = qk.SetAscii(s);
                        s = qk.GetAscii();
                        return r;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        public bool CheckCode(ref string s)
        {
            return CheckCode(ref s, MyType);
        }
        
    }
}
