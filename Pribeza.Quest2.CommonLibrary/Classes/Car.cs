/*
 * Represents a car with its model, colour, plate number, four parking numbers, a pass expiry time,
 * an owning user and a badge, plus read-only properties that pass through to the owning User for
 * badge printing. Properties marked UseInBadge return the attribute's public name instead of data
 * when DesignMode is set, read by reflection in GetDefaultName, while date properties return a
 * fixed time. The parking numbers live in park_numbers, an ArrayList persisted as serialized text
 * through ParkNumbers. Owner and Badge are resolved by id on each read.
 */
using System;
using System.Collections;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public class Car : DatabaseObject
    {
        #region [Конструктор]
        public Car()
        {
            // Starts with four empty parking numbers so the ParkNumber getters and setters have a
            // full-size list before any data is loaded.
            InitParkNumbers();
        }
        #endregion [Конструктор]

        #region [Свойства]
        protected string car_model = "";
        [UseInBadge("Модель автомобиля", null)]
        [GetFromDB, SetToDB]
        public string CarModel
        {
            get 
            {
                // In design mode the getter returns the UseInBadge public name instead of the
                // stored value; every string property marked UseInBadge follows this pattern.
                if (!DesignMode) 
                    return car_model; 
                return GetDefaultName("CarModel");
            }
            set { this.car_model = value; }
        }

        protected string color = "";
        [UseInBadge("Цвет автомобиля", null)]
        [SetToDB, GetFromDB]
        public string Color
        {
            get
            {
                if (!DesignMode)
                    return color;
                return GetDefaultName("Color");
            }
            set { this.color = value; }
        }

        protected string number = "";
        [UseInBadge("Номер автомобиля", null)]
        [GetFromDB, SetToDB]
        public string Number
        {
            get
            {
                if (!DesignMode) 
                    return number; 
                return GetDefaultName("Number");
            }
            set { this.number = value; }
        }

        /// <summary>
        /// Holds the parking numbers as strings; after construction it is null only briefly inside
        /// the ParkNumbers setter, before InitParkNumbers runs.
        /// </summary>
        private ArrayList park_numbers = null;
        protected string park_numbers_xml = "";
        /// <summary>
        /// Read by every UseInBadge property; when true they return labels or a fixed time instead
        /// of real data.
        /// </summary>
        public bool DesignMode = false;

        /// <summary>
        /// Number of parking slots; the ParkNumber getters require at least this many entries
        /// before indexing.
        /// </summary>
        private static int park_number_count = 4;
        [GetFromDB, SetToDB]
        public string ParkNumbers
        {
            get
            {
                if (park_numbers != null)
                    return SerializedObject.ToSerializedString(park_numbers);
                return "";
            }
            // Empty text, or text that does not deserialize to an ArrayList, leaves a fresh list
            // of four empty strings. A deserialized list shorter than four is kept as is, and the
            // getters then return empty strings.
            set
            {
                park_numbers = value == "" ? null : SerializedObject.DeserializeFrom(value) as ArrayList;
                if (park_numbers == null)
                    InitParkNumbers();
            }
        }

        private void InitParkNumbers()
        {
            park_numbers = new ArrayList();
            for (int i = 0; i < park_number_count; i++)
                park_numbers.Add("");
        }

        [UseInBadge("Парковочный номер 1", null)]
        public string ParkNumber1
        {
            get 
            {
                if (DesignMode) 
                    return GetDefaultName("ParkNumber1");
                // Reads only when the list has at least four entries; with a shorter list, for
                // example of two, all four getters return an empty string, even for slots that
                // exist.
                if (park_numbers != null && park_numbers.Count >= Car.park_number_count)
                    return park_numbers[0] as string;
                return "";
            }
            set 
            {
                // Recreates the list if it is null so the assignment at index 0 has a slot to
                // write to.
                if (park_numbers == null)
                    InitParkNumbers();
                park_numbers[0] = value;
            }
        }
        [UseInBadge("Парковочный номер 2", null)]
        public string ParkNumber2
        {
            get 
            {
                if (DesignMode) 
                    return GetDefaultName("ParkNumber2");
                if (park_numbers != null && park_numbers.Count >= Car.park_number_count)
                    return park_numbers[1] as string;
                return "";
            }
            set 
            {
                if (park_numbers == null)
                    InitParkNumbers();
                park_numbers[1] = value;
            }
        }
        [UseInBadge("Парковочный номер 3", null)]
        public string ParkNumber3
        {
            get 
            {
                if (DesignMode) 
                    return GetDefaultName("ParkNumber3");
                if (park_numbers != null && park_numbers.Count >= Car.park_number_count)
                    return park_numbers[2] as string;
                return "";
            }
            set 
            {
                if (park_numbers == null)
                    InitParkNumbers();
                park_numbers[2] = value;
            }
        }
        [UseInBadge("Парковочный номер 4", null)]
        public string ParkNumber4
        {
            get 
            {
                if (DesignMode) 
                    return GetDefaultName("ParkNumber4");
                if (park_numbers != null && park_numbers.Count >= Car.park_number_count)
                    return park_numbers[3] as string;
                return "";
            }
            set 
            {
                if (park_numbers == null)
                    InitParkNumbers();
                park_numbers[3] = value;
            }
        }

        /// <summary>
        /// Looks up the named property on the runtime type and returns the PublicName of its
        /// UseInBadge attribute; the name passed in must match a property carrying that attribute.
        /// </summary>
        private string GetDefaultName(string propname)
        {
            System.Reflection.PropertyInfo prop = this.GetType().GetProperty(propname);
            UseInBadgeAttribute attrUseInBadge = (UseInBadgeAttribute)Attribute.GetCustomAttribute(prop, typeof(UseInBadgeAttribute));

            return attrUseInBadge.PublicName;
        }

        /// <summary>
        /// Returns one fixed constant time for design-mode date fields, so design-mode output does
        /// not depend on the clock.
        /// </summary>
        private DateTime GetDefaultTime()
        {
            return new DateTime(2000, 1, 1);
        }

        // время действия пропуска на карту.
        protected DateTime access_granted_till = DateTime.Now;
        [UseInBadge("Окончание действия пропуска автомобиля", null)]
        [GetFromDB, SetToDB]
        public DateTime AccessGranted_Till
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultTime();
                return access_granted_till; 
            }
            set { access_granted_till = value; }
        }

        protected int user_id = -1;
        [SetToDB, GetFromDB]
        public int UserID
        {
            get { return user_id; }
            set { user_id = value; }
        }

        protected int badgeId = -1;
        [GetFromDB, SetToDB]
        public int BadgeID
        {
            get { return badgeId; }
            // Any value below 1 is stored as -1, the same as the default; for example 0 becomes -1
            // while 5 stays 5.
            set { badgeId = value < 1 ? -1 : value; }
        }

        [UseInBadge("Фамилия", null)]
        public string LastName
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("LastName");
                // A user_id of -1 means no owner, so the owner-derived getters return null, or the
                // extreme DateTime values for the two access dates, without touching the model.
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.LastName;
            }
        }

        [UseInBadge("Имя", null)]
        public string FirstName
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("FirstName");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.FirstName;
            }
        }

        [UseInBadge("Отчество", null)]
        public string MiddleName
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("MiddleName");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.MiddleName;
            }
        }

        [UseInBadge("Таб. номер", null)]
        public string UserNumber
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("UserNumber");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.UserNumber;
            }
        }

        [UseInBadge("Компания", null)]
        public string FirmName
        {
            get 
            {
                if (DesignMode) 
                    return GetDefaultName("FirmName");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.FirmName;
            }
        }

        [UseInBadge("Подразделение", null)]
        public string DepartmentName
        {
            get 
            {
                if (DesignMode) 
                    return GetDefaultName("DepartmentName");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.DepartmentName;
            }
        }

        [UseInBadge("Должность", null)]
        public string PostName
        {
            get 
            {
                if (DesignMode) 
                    return GetDefaultName("PostName");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.PostName;
            }
        }

        [UseInBadge("Начало действия", "IsTimeLimitedCardAccessible")]
        public DateTime AccessTimeLimited_From_ForBadge
        {
            get
            {
                if (DesignMode)
                    return GetDefaultTime();
                if (user_id == -1)
                {
                    // With no owner the from-date is DateTime.MinValue and the till-date below is
                    // DateTime.MaxValue, giving an unbounded range.
                    return DateTime.MinValue;
                }
                return Owner.AccessTimeLimited_From_ForBadge;
            }
        }

        [UseInBadge("Окончание действия", "IsTimeLimitedCardAccessible")]
        public DateTime AccessTimeLimited_Till_ForBadge
        {
            get
            {
                if (DesignMode)
                    return GetDefaultTime();
                if (user_id == -1)
                {
                    return DateTime.MaxValue;
                }
                return Owner.AccessTimeLimited_Till_ForBadge;
            }
        }

        [UseInBadge("Last name", null)]
        public string LastNameEng
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("LastNameEng");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.LastNameEng;
            }
        }

        [UseInBadge("First name", null)]
        public string FirstNameEng
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("FirstNameEng");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.FirstNameEng;
            }
        }

        [UseInBadge("Company", null)]
        public string FirmNameEng
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("FirmNameEng");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.FirmNameEng;
            }
        }

        [UseInBadge("Department", null)]
        public string DepartmentNameEng
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("DepartmentNameEng");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.DepartmentNameEng;
            }
        }

        [UseInBadge("Position", null)]
        public string PostNameEng
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("PostNameEng");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.PostNameEng;
            }
        }

        [UseInBadge("Комментарий", null)]
        public string Description
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("Description");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.Description;
            }
        }

        [UseInBadge("Quest ID", "IsIntegrationLanviToAccessible")]
        public string QuestID
        {
            get
            {
                if (DesignMode) 
                    return GetDefaultName("QuestID");
                if (user_id == -1)
                {
                    return null;
                }
                return this.Owner.QuestID;
            }
        }

        public string OwnerName
        {
            get
            {
                // Checks both the id and the resolved Owner, so a missing user yields an empty
                // string instead of a call on null.
                if (this.user_id != -1 && Owner != null)
                {
                    return Owner.getVisibleNameForDialogsByType(typeof(User), user_id, DatabaseObject.en_VisibleType.ForList);
                }
                return "";
            }
        }

        public User Owner
        {
            get
            {
                // Looks the user up in the model by user_id on every read; the result is cast with
                // as, so anything that is not a User gives null.
                return this.model.GetDatabaseObjectByID(typeof(User), user_id) as User;
            }
            set
            {
                // Only the id is kept; assigning null stores -1.
                this.user_id = (value == null) ? -1 : value.ID;
            }
        }

        public Badge Badge
        {
            get
            {
                return getEntityByType(typeof(Badge), badgeId) as Badge;
            }
        }

        public string BadgeName
        {
            get
            {
                return getNameByType(typeof(Badge), this.BadgeID);
            }
        }

        /// <summary>
        /// Builds a change log against an older Car. Each differing field adds a formatted line
        /// with the old value, then the new one; the access-till time is compared by ticks and
        /// shown as dd.MM.yy HH:mm. Parking numbers are compared slot by slot with the slot number
        /// appended, so a change in the second slot is reported under the parking label plus №2,
        /// and a different list size adds one extra line before the slot checks.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string result = base.GetDifferenceString(oldObject);

            Car entity = oldObject as Car;
            if (entity == null) return result;

            #region Основные свойства
            if (this.Number != entity.Number)
            {
                result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Car_Number, entity.Number, this.Number);
            }
            if (this.Color != entity.Color)
            {
                result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Car_Color, entity.Color, this.Color);
            }
            if (this.OwnerName != entity.OwnerName)
            {
                result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Car_Owner, entity.OwnerName, this.OwnerName);
            }
            if (this.CarModel != entity.CarModel)
            {
                result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Car_Model, entity.CarModel, this.CarModel);
            }
            if (this.BadgeName != entity.BadgeName)
            {
                result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Car_Badge, entity.BadgeName, this.BadgeName);
            }
            if (this.AccessGranted_Till.Ticks != entity.AccessGranted_Till.Ticks)
            {
                result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Car_AccessGrantedTill, entity.AccessGranted_Till.ToString("dd.MM.yy HH:mm"), this.AccessGranted_Till.ToString("dd.MM.yy HH:mm"));
            }
            #endregion
            if (park_numbers.Count != entity.park_numbers.Count)
            {
                result += CommonLibraryContext.resEvent.Difference_Car_ParkNumbers;
            }
            for (int i = 0; i < park_numbers.Count; i++)
            {
                if (park_numbers[i] as string != entity.park_numbers[i] as string)
                {
                    result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Car_ParkNumbers + " №" + (i + 1), entity.park_numbers[i] as string, park_numbers[i] as string);                    
                }
            }
            return result;
        }

        protected override bool ShouldITreatEvent(Event ev)
        {
            // Cars decline every event passed to this hook.
            return (false);
        }
        #endregion [Свойства]

        #region [Методы]

        public override string ToString()
        {
            return this.Number;
        }

        #endregion [Методы]

        #region [Проверки на корректность данных]

        public override OperationResult CheckSelf()
        {
            OperationResult res = base.CheckSelf();
            if (!res)
                return res;
            // Number, colour and model must be non-empty and are checked in that order, so the
            // first empty field decides the message.
            if (this.Number.Length == 0)
            {
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Car_Number_Empty);
            }
            if (this.Color.Length == 0)
            {
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Car_Color_Empty);
            }
            if (this.CarModel.Length == 0)
            {
                return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Car_Model_Empty);
            }
            // The plate number must be unique among cars in the model: another car with a
            // different Id and the same Number fails with a message naming the number. String
            // equality here is exact and case-sensitive.
            DatabaseObjectList cars = model.GetDatabaseObjectList (this.GetType ());
            foreach (DatabaseObject dbo in cars)
            {
                Car car = dbo as Car;
                if (car == null) continue;
                if (car.Id != this.Id && car.Number == this.Number)
                {
                    return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Car_CarNumber_Exist (this.Number)); 
                }
            }
            return res;
        }

        public override object Clone()
        {
            Car res = base.Clone () as Car;
            if (res == null)
                return res;

            // Копируем только то, что есть в DBO, остальное мы не копируем, так как переключение между DBO не приводит к перерисовывке некоторых данных и прочему.
            res.UserID = UserID;

            // The badge id is set through the field, bypassing the below-1 rule of the BadgeID
            // setter; the other values go through their setters.
            res.badgeId = badgeId;
            res.CarModel = CarModel;
            res.Color = Color;
            res.Number = Number;
            res.ParkNumbers = res.ParkNumbers;

            return res; 
        }
        #endregion [Проверки на корректность данных]

        #region [Печать]

        public override bool CanPrint
        {
            get
            {
                return true;
            }
        }

        public override bool VisiblePrint
        {
            get
            {
                return true;
            }
        }

        public string ParkNumbers_Description
        {
            get
            {
                // Joins the non-empty parking numbers with a semicolon and a space, and Trim
                // removes only the trailing space, so A1, empty, B2, empty gives A1; B2; and an
                // all-empty list gives an empty string.
                if (park_numbers == null || park_numbers.Count == 0)
                    return "";
                string res = "";
                foreach (string num in park_numbers)
                {
                    if (num != null && num.Length > 0)
                        res += num + "; ";
                }
                return res.Trim();
            }
        }

        public string AccessGranted_Till_Description
        {
            get
            {
                // Formats the stored field directly, so unlike AccessGranted_Till it ignores
                // DesignMode.
                return access_granted_till.ToString("dd.MM.yy HH:mm");
            }
        }

        #endregion [Печать]
    }
}
