/*
 * User key record. Its code is normalized on every assignment and validated against its key type
 * before saving. CheckSelf rejects a code that its KeyType does not accept, a code that fails the
 * string-field check, a code already used by another key, and an undefined type. ChangePost reacts
 * to a change of code or type by sending a NeedLoad event for each access-point schedule in the
 * owning user's access-right group.
 */
using System;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Ключ (идентификатор) пользователя
	/// </summary>
	[Serializable]
	public class Key:DatabaseObject
	{
        public Key()
        {}

		private string keyCode="";
		private string description="";
		/// <summary>
		/// New keys start with type ID 1.
		/// </summary>
		private int keyTypeID=1;
		/// <summary>
		/// -1 means the key belongs to no user.
		/// </summary>
		private int userID=-1;

        [SetToDB, GetFromDB]
		public string KeyCode{
			get{
				return keyCode;
			}
			set{
				// Trims whitespace, strips leading zeros, then prefixes "0" when the result is
				// empty or starts with a character that is not a hex digit. Examples: " 00A1 "
				// becomes "A1"; "000" becomes "" and then "0"; "-5" becomes "0-5".
				keyCode=value.Trim();
                keyCode = keyCode.TrimStart('0');
				if((keyCode.Length==0)||
					((keyCode[0]<'0' || keyCode[0]>'9') && (keyCode[0]<'a' || keyCode[0]>'f') && (keyCode[0]<'A' || keyCode[0]>'F') )
					)
				{
					keyCode="0"+keyCode;
				}
			}
		}
        [GetFromDB, SetToDB]
		public string Description{
			get{
				return this.description;
			}
			set{
				this.description=value;
			}
		}
        [GetFromDB, SetToDB]
        public int KeyTypeID  {
			get{
				return this.keyTypeID;
			}
			set{
				this.keyTypeID=value;
			}

		}
        [SetToDB, GetFromDB]
		public int UserID{
			get{
				return this.userID;
			}
			set{
                // Any value below 1, including 0, is stored as -1, which marks the key as
                // unassigned.
                userID = (value < 1) ? - 1 : value;
            }
		}
        public KeyType MyKeyType
        {
            get
            {
                // Looks the type record up by KeyTypeID on every read; the result is null when no
                // KeyType has that ID.
                return model.GetDatabaseObjectByID(typeof(KeyType), KeyTypeID) as KeyType;
            }
        }

        public KeyType.en_Type MyKeyTypeEnum
        {
            get
            {
                // An ID of -1 maps to NotAssigned; any other ID returns the record's MyType, which
                // is its ID cast to en_Type. The setter stores the enum number, so Magnetic gives
                // ID 3.
                if(KeyTypeID!=-1)
                    return MyKeyType.MyType;

                return KeyType.en_Type.NotAssigned;
            }
            set
            {
                KeyTypeID = (int)value;
            }
        }

        protected override bool ShouldITreatEvent(Event ev)
        {

 	        // Keys never handle events passed to them.
 	        return false;
        }

        public string MyKeyTypeName{get{
			return this.getNameByType(typeof(KeyType),KeyTypeID);
		}}

        public string GridDescription
        {
            get
            {
                // An empty description is shown as null rather than as an empty string.
                if (description != "")
                {
                    return description;
                }
                else
                {
                    return null;
                }
            }
        }

        

        public override bool ReadOnly
        {
            get
            {
                // A key that belongs to a user (UserID other than -1) is read-only. The setter
                // stores its value in readOnly, but this getter depends on UserID alone.
                return (UserID == -1) ? false : true;
            }
            set
            {
                this.readOnly = value;
            }
        }

		public string MyUserName{
			get{
				return this.getVisibleNameForDialogsByType(typeof(User),
                    this.UserID, en_VisibleType.ForList);
                    
			}

		}

        public override object Clone()
        {
            // The copy is filled through the properties, so the KeyCode normalization and the
            // UserID mapping run again on the clone.
            Key k = base.Clone() as Key;

            if (k == null)
                return k;

            k.KeyTypeID = KeyTypeID;
            k.Description = Description;
            k.KeyCode = KeyCode;
            k.UserID = UserID;

            return k;
        }
        public override string ToString()
        {
            return KeyCode;
        }

        public override OperationResult CheckSelf()
        {
            OperationResult res = base.CheckSelf();

            if (res == false)
                return res;

            // keyCode is passed by ref, so the key type can replace the field with its own ASCII
            // form without going through the KeyCode setter. Any type ID outside 1 to 3 fails at
            // this point.
            if (!KeyType.CheckCode(ref keyCode, (KeyType.en_Type)KeyTypeID))
            {
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Key_KeyCode);
            }

            if (!Utils.CheckClassField_String(KeyCode, 64))
            {
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Key_KeyCode);
            }

            // Compares the code with every other key in the model, skipping this one by Id. The
            // comparison uses string equality, which is case-sensitive, so "a1" and "A1" count as
            // different codes.
            DatabaseObjectList l = model.GetDatabaseObjectList(this.GetType());
            foreach (DatabaseObject obj in l)
            {
                Key k = obj as Key;

                if (k == null)
                    continue;

                if (k.Id != Id)
                {
                    if (k.KeyCode == KeyCode)
                    {
                        return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Key_KeyCode_Exist(KeyCode));
                    }
                }
            }

            if (KeyTypeID == -1)
            {
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Key_KeyType_NotDefined);  
            }

            return res;
        }

        /// <summary>
        /// Adds one line for each changed field after the base text, showing the type and user by
        /// name rather than by ID. When the old object is not a Key, only the base text is
        /// returned.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string res = base.GetDifferenceString(oldObject);

            Key k = oldObject as Key;

            if (k == null)
                return res;

            if (KeyCode != k.KeyCode)
            {
                res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Key_KeyCode, k.KeyCode, KeyCode);
            }
            if (KeyTypeID != k.KeyTypeID)
            {
                res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Key_KeyType, k.MyKeyTypeName, MyKeyTypeName);
            }
            if (UserID != k.UserID)
            {
                res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Key_User, k.MyUserName, MyUserName);
            }
            if (Description != k.Description)
            {
                res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description, k.Description, Description);
            }
            return res;

        }

        /// <summary>
        /// After the base handling, nothing more happens if obj is not a Key, there is no model, or
        /// obj has the same code and type as this key.
        /// </summary>
        public override void ChangePost(DatabaseObject obj)
        {
            base.ChangePost(obj);

            Key k = obj as Key;

            if (k == null)
                return;

            if (this.Model == null)
                return;

            if ((k.KeyCode == KeyCode) && (k.KeyTypeID == KeyTypeID))
            {
                return;
            }

            // If no user is found for UserID, no reload events are sent.
            User u = model.GetDatabaseObjectByID(typeof(User), UserID) as User;

            if (u == null)
                return;

            DatabaseObjectList ap_li = u.AccessRightGroup.AP_Schedule_ARList;

            foreach (DatabaseObject ap_s in ap_li)
            {
                // Each event names the schedule link's Id as an Item entity and is handed to the
                // model for processing.
                Event ev = new Event(EventTypeEnum.NeedLoad, SubEventTypeEnum.NotDefined, base.model);
                ev.SetEntity(Classes.Event.en_EntityType.Item, ap_s.Id);
                model.TreatEvent(ev);
            }
        }
	}
}
