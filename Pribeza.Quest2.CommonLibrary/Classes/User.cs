/*
 * Holds one employee record as a serializable DatabaseObject. Its fields are personal, passport,
 * phone and access-window values, carried through properties tagged GetFromDB and SetToDB.
 * Department, post, badge, firm, schedule and door group are stored as integer ids and resolved on
 * demand through getEntityByType and getNameByType. The access-right, key and car groups are built
 * lazily from the model and the user's ID. CheckSelf validates the record, PrepareForSendToBD
 * packs the group links into strings, and GetDifferenceString builds a change log. AddPost,
 * ChangePost and DelPre send NeedLoad events for affected access points, and FullBadge fills a
 * badge template by reflection over the properties.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	using System;
	using System.Data.SqlTypes;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Reflection;

	using Daldenor.Quest2.QuestExtLanvito;

	using Pribeza.Quest2.CommonLibrary.Classes;

	using CommonLibrary;


	/// <summary>
	/// Integer reference ids in this class use -1 for "not set". Several setters turn any value
	/// below 1 into -1, so 0 and negative ids all collapse to that one marker.
	/// </summary>
	[Serializable]
	public class User : DatabaseObject
	{
		/// <summary>
		/// When true, every getter tagged UseInBadge returns sample content instead of real data.
		/// Text getters return the attribute's PublicName, dates return a fixed time, and the photo
		/// returns the default image. This is what a badge layout shows while it is being edited.
		/// </summary>
		public bool DesignMode = false;

		private string lastName;
		private string firstName;
		private string lastNameEng;
		private string firstNameEng;
		private string middleName;
		private string userNumber;
		private string description;
		/// <summary>
		/// Reference ids into other entity lists. getEntityByType resolves them, and -1 means no
		/// link.
		/// </summary>
		private int departmentId;
		private int postId;
		private int badgeId;
		private int workTimeDoorGroupId;
		private int workScheduleId;
		private string comment1;
		private string comment2;
		private string comment3;
		private string comment4;
		private string comment5;
		private string comment6;
		private string comment7;
		private string comment8;
		private string comment9;
		private string comment10;
		private string comment11;
		private string comment12;
		private DateTime lastTimePhotoModification;
		private int groupUpdateFlag;
		private string passportSerial;
		private string passportNumber;
		private string passportProvider;
		private string passportProviderCode;
		private DateTime passportReceiptDate;
		private string pnoneNumberWork;
		private string pnoneNumberPersonal;
		private string pnoneNumberAdditional1;
		private string pnoneNumberAdditional2;
		/// <summary>
		/// Switches the access window on or off. When it is off, the From and Till values are kept
		/// but the badge getters, the description and CheckSelf ignore them.
		/// </summary>
		private bool accessTimeLimited_On;
		private DateTime accessTimeLimited_From;
		private DateTime accessTimeLimited_Till;
		private string wid;
		private int companyID;
		private int firmId;
		/// <summary>
		/// Set from the database through the write-only PS property and exposed read-only as
		/// PhotoSet.
		/// </summary>
		private bool photo_set;
		/// <summary>
		/// The raw status value. It is read and written as an int through LanviToStatus and as the
		/// enum through UserLanviToStatus. Neither path checks that the value is a defined member.
		/// </summary>
		private LanviToUserStatus lanviToStatus;
		private int workTypeID;
		private DateTime dateChange;
		/// <summary>
		/// Marks a changed photo. Callers set it through Dirty, and GetDifferenceString adds a
		/// photo-changed line while it is true.
		/// </summary>
		private bool dirtyUserPhoto;
		/// <summary>
		/// The three group objects are null until their property is first read. Clone resets them
		/// to null so that a copy builds its own groups instead of sharing the original's.
		/// </summary>
		private AccessRightGroup_User accessRightGroup;
		private KeyGroup_User keyGroup;
		private CarGroup_User carGroup;
		/// <summary>
		/// Cached photo bytes. SetUserPhoto and LoadUserPhoto fill it, while UserPhotoStream and
		/// FullBadge read it. Null means the photo has not been loaded yet.
		/// </summary>
		private byte[] userPhotoBinaryData;
		/// <summary>
		/// Length limits used only by CheckSelf. The constructor sets them to 255 for names,
		/// passport serial, number and provider code, and phones, and to 1024 for description and
		/// passport provider.
		/// </summary>
		private int max_len_fio;
		private int max_len_desc;
		private int max_len_passport_serial;
		private int max_len_passport_number;
		private int max_len_passport_provider;
		private int max_len_passport_provider_code;
		private int max_len_phone;
		/// <summary>
		/// Link strings taken from the groups by PrepareForSendToBD and published through the
		/// SetToDB properties KeyLinks, CarLinks and AccessRightLinks. They stay null until that
		/// method runs for a non-remove operation.
		/// </summary>
		protected string keyLinks;
		protected string carLinks;
		protected string аccessRightLinks;

		/// <summary>
		/// Новый сотрудник: пустые строки, ссылки не заданы (-1), предельные длины полей - как в БД
		/// </summary>
		public User()
		{
			// Text fields start as empty strings, not null. Later code relies on this, for example
			// the Grid* properties that map "" to null and the Trim inside the UserNumber setter.
			lastName = firstName = lastNameEng = firstNameEng = middleName = userNumber = description = wid = "";
			comment1 = comment2 = comment3 = comment4 = comment5 = comment6 = comment7 = comment8 = comment9 = comment10 = comment11 = comment12 = "";
			passportSerial = passportNumber = passportProvider = passportProviderCode = "";
			pnoneNumberWork = pnoneNumberPersonal = pnoneNumberAdditional1 = pnoneNumberAdditional2 = "";
			// FirmId, CompanyID and WorkTypeID also start at -1, but their setters store any value
			// as given, without the below-1 normalization.
			departmentId = postId = badgeId = workTimeDoorGroupId = workScheduleId = firmId = companyID = workTypeID = -1;
			lanviToStatus = LanviToUserStatus.Unknown;
			// From and Till both start at today's midnight. A new user who only switches
			// AccessTimeLimited_On on therefore fails the From >= Till check in CheckSelf until
			// the dates are changed.
			passportReceiptDate = accessTimeLimited_From = accessTimeLimited_Till = DateTime.Today;
			// DateChange and the photo time take the current moment including the time of day,
			// unlike the date-only values above.
			dateChange = lastTimePhotoModification = DateTime.Now;
			max_len_fio = max_len_passport_serial = max_len_passport_number = max_len_passport_provider_code = max_len_phone = 255;
			max_len_desc = max_len_passport_provider = 1024;
		}

		/// <summary>
		/// Finds the property with the given name by reflection and returns the PublicName of its
		/// UseInBadgeAttribute. Every caller in this class passes the name of its own property, and
		/// each of those carries the attribute. A name without it would give a null attribute and
		/// throw on the return line.
		/// </summary>
		private string GetDefaultName(string propname)
		{
			PropertyInfo property = this.GetType().GetProperty(propname);
			UseInBadgeAttribute attribute = (UseInBadgeAttribute)Attribute.GetCustomAttribute(
				property, typeof(UseInBadgeAttribute));
			return attribute.PublicName;
		}

		/// <summary>
		/// Fixed placeholder time returned by the date badge getters in design mode, so a layout
		/// preview has a concrete value to show.
		/// </summary>
		private DateTime GetDefaultTime()
		{
			return new DateTime(2000, 1, 1);
		}

		/// <summary>
		/// Serializes CommonLibraryContext.DefaultPhoto to BMP in memory. The byte array from
		/// GetBuffer is returned and converted implicitly to SqlBinary, which gives design mode an
		/// image to preview.
		/// </summary>
		private SqlBinary GetDefaultUserPhoto()
		{
			Image photo = CommonLibraryContext.DefaultPhoto;
			MemoryStream stream = new MemoryStream();
			photo.Save(stream, ImageFormat.Bmp);
			return stream.GetBuffer();
		}

		#region Поля

		[UseInBadge("Фамилия", null)]
		[GetFromDB]
		[SetToDB]
		public string LastName
		{
			get
			{
				// All properties tagged UseInBadge share this pattern: real data normally, and in
				// design mode the attribute label fetched by the property's own name.
				if (!DesignMode)
					return this.lastName;
				else
					return GetDefaultName("LastName");
			}
			set
			{
				this.lastName = value;
			}
		}

		[UseInBadge("Имя", null)]
		[GetFromDB]
		[SetToDB]
		public string FirstName
		{
			get
			{
				if (!DesignMode)
					return this.firstName;
				else
					return GetDefaultName("FirstName");
			}
			set
			{
				this.firstName = value;
			}
		}

		[UseInBadge("Отчество", null)]
		[GetFromDB]
		[SetToDB]
		public string MiddleName
		{
			get
			{
				if (!DesignMode)
					return this.middleName;
				else
					return GetDefaultName("MiddleName");
			}
			set
			{
				this.middleName = value;
			}
		}

		/// <summary>
		/// Это индивидуальный табельный номер
		/// </summary>
		[UseInBadge("Таб. номер", null)]
		[GetFromDB]
		[SetToDB]
		public string UserNumber
		{
			get
			{
				if (!DesignMode)
					return this.userNumber;
				else
					return GetDefaultName("UserNumber");
			}
			set
			{
				this.userNumber = value;
				// Leading and trailing spaces are dropped on every assignment. For example, " 0042
				// " is stored as "0042". Assigning null throws here, because Trim is called on the
				// stored value.
				this.userNumber = this.userNumber.Trim();
			}
		}

		[UseInBadge("Компания (Lanvito)", "IsIntegrationLanviToAccessible")]
		public string CompanyDescription
		{
			get
			{
				if (!DesignMode)
				{
					// Without a company (-1) this returns an empty string. Otherwise the id is
					// cast to the Company enum and its resource text is returned through
					// CompanyDescriptionForGrid.
					if (-1 != this.companyID)
						return this.CompanyDescriptionForGrid;
					else
						return "";
				}
				else
					return GetDefaultName("CompanyDescription");
			}
		}

		public string CompanyDescriptionForGrid
		{
			get
			{
				// Casts companyID directly to the enum and looks up its resource text. Unlike
				// CompanyDescription, it does not test for -1 first.
				return QuestExtLanviTo.Utils.EnumDescription.GetResourceByEnum(
					(Daldenor.Quest2.QuestExtLanvito.Company)companyID);
			}
		}

		[UseInBadge("Компания", null)]
		public string FirmName
		{
			get
			{
				// Resolves the display name of the linked firm by type and id through
				// getNameByType.
				if (!DesignMode)
					return this.getNameByType(typeof(Firm),
						this.firmId);
				else
					return GetDefaultName("FirmName");
			}
		}

		[GetFromDB]
		[SetToDB]
		public int DepartmentId
		{
			get
			{
				return this.departmentId;
			}
			set
			{
				// Any id below 1 is stored as -1. For example, 0 becomes -1 and 7 stays 7.
				this.departmentId = value < 1 ? -1 : value;
			}
		}

		[UseInBadge("Подразделение", null)]
		public string DepartmentName
		{
			get
			{
				if (!DesignMode)
					return this.getNameByType(typeof(Department),
						this.departmentId);
				else
					return GetDefaultName("DepartmentName");
			}
		}

		[UseInBadge("Должность", null)]
		public string PostName
		{
			get
			{
				if (!DesignMode)
					return this.getNameByType(typeof(Post),
						this.postId);
				else
					return GetDefaultName("PostName");
			}
		}

		[UseInBadge("Фото", "IsPhotoVerificationAccessible")]
		[SetToDB]
		public SqlBinary UserPhotoStream
		{
			get
			{
				// In normal mode this returns the cached bytes, converted implicitly to SqlBinary.
				// If nothing has been loaded it yields whatever that conversion gives for null.
				// Call LoadUserPhoto first when the photo is needed.
				if (!DesignMode)
					return this.userPhotoBinaryData;
				else
					return GetDefaultUserPhoto();
			}
		}

		[GetFromDB]
		[SetToDB]
		[UseInBadge("WID", "IsIntegrationLanviToAccessible")]
		public string WID
		{
			get
			{
				if (!DesignMode)
					return this.wid;
				else
					return GetDefaultName("WID");
			}
			set
			{
				this.wid = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public DateTime AccessTimeLimited_From
		{
			get
			{
				return this.accessTimeLimited_From;
			}
			set
			{
				this.accessTimeLimited_From = value;
			}
		}

		[UseInBadge("Начало действия",
			"IsTimeLimitedCardAccessible")]
		public DateTime AccessTimeLimited_From_ForBadge
		{
			get
			{
				if (!DesignMode)
				{
					// With the window off, the badge receives DateTime.MinValue, the earliest
					// possible date, as an open start.
					if (true == accessTimeLimited_On)
						return accessTimeLimited_From;
					else
						return DateTime.MinValue;
				}
				else
					return GetDefaultTime();
			}
		}

		[GetFromDB]
		[SetToDB]
		public DateTime AccessTimeLimited_Till
		{
			get
			{
				return this.accessTimeLimited_Till;
			}
			set
			{
				this.accessTimeLimited_Till = value;
			}
		}

		[UseInBadge("Окончание действия",
			"IsTimeLimitedCardAccessible")]
		public DateTime AccessTimeLimited_Till_ForBadge
		{
			get
			{
				if (!DesignMode)
				{
					// With the window off, the badge receives DateTime.MaxValue, the latest
					// possible date, as an open end, mirroring the From getter.
					if (true == accessTimeLimited_On)
						return accessTimeLimited_Till;
					else
						return DateTime.MaxValue;
				}
				else
					return GetDefaultTime();
			}
		}

		[GetFromDB]
		[SetToDB]
		public bool AccessTimeLimited_On
		{
			get
			{
				return this.accessTimeLimited_On;
			}
			set
			{
				this.accessTimeLimited_On = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public int PostId
		{
			get
			{
				return this.postId;
			}
			set
			{
				this.postId = value < 1 ? -1 : value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public int BadgeId
		{
			get
			{
				return this.badgeId;
			}
			set
			{
				this.badgeId = value < 1 ? -1 : value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public int WorkTimeDoorGroupId
		{
			get
			{
				return this.workTimeDoorGroupId;
			}
			set
			{
				this.workTimeDoorGroupId = value < 1 ? -1 : value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public int WorkScheduleId
		{
			get
			{
				return this.workScheduleId;
			}
			set
			{
				this.workScheduleId = value < 1 ? -1 : value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string Comment1
		{
			get
			{
				return this.comment1;
			}
			set
			{
				this.comment1 = value;
			}
		}


		[GetFromDB]
		[SetToDB]
		public string Comment2
		{
			get
			{
				return this.comment2;
			}
			set
			{
				this.comment2 = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string Comment3
		{
			get
			{
				return this.comment3;
			}
			set
			{
				this.comment3 = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string Comment4
		{
			get
			{
				return this.comment4;
			}
			set
			{
				this.comment4 = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string Comment5
		{
			get
			{
				return this.comment5;
			}
			set
			{
				this.comment5 = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string Comment6
		{
			get
			{
				return this.comment6;
			}
			set
			{
				this.comment6 = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string Comment7
		{
			get
			{
				return this.comment7;
			}
			set
			{
				this.comment7 = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string Comment8
		{
			get
			{
				return this.comment8;
			}
			set
			{
				this.comment8 = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string Comment9
		{
			get
			{
				return this.comment9;
			}
			set
			{
				this.comment9 = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string Comment10
		{
			get
			{
				return this.comment10;
			}
			set
			{
				this.comment10 = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string Comment11
		{
			get
			{
				return this.comment11;
			}
			set
			{
				this.comment11 = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string Comment12
		{
			get
			{
				return this.comment12;
			}
			set
			{
				this.comment12 = value;
			}
		}

		/// <summary>
		/// Write-only, fed by the database loader. Nothing in this class reads the stored value
		/// back.
		/// </summary>
		[GetFromDB]
		public DateTime PhotoTime
		{
			set
			{
				this.lastTimePhotoModification = value;
			}
		}

		[GetFromDB]
		public int PS
		{
			set
			{
				// The database supplies an int flag: 1 means a photo is set, and any other value,
				// 0 included, means it is not.
				this.photo_set = value == 1;
			}
		}

		public bool PhotoSet
		{
			get
			{
				return this.photo_set;
			}
		}

		/// <summary>
		/// Tagged only SetToDB, so the value is sent on save but not filled from the database by
		/// the GetFromDB path.
		/// </summary>
		[SetToDB]
		public int GroupUpdateFlag
		{
			get
			{
				return this.groupUpdateFlag;
			}
			set
			{
				this.groupUpdateFlag = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string PassportSerial
		{
			get
			{
				return passportSerial;
			}
			set
			{
				passportSerial = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string PassportNumber
		{
			get
			{
				return passportNumber;
			}
			set
			{
				passportNumber = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string PassportProvider
		{
			get
			{
				return passportProvider;
			}
			set
			{
				passportProvider = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string PassportProviderCode
		{
			get
			{
				return passportProviderCode;
			}
			set
			{
				passportProviderCode = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public DateTime PassportReceiptDate
		{
			get
			{
				return passportReceiptDate;
			}
			set
			{
				passportReceiptDate = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string PnoneNumberWork
		{
			get
			{
				return pnoneNumberWork;
			}
			set
			{
				pnoneNumberWork = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string PnoneNumberPersonal
		{
			get
			{
				return pnoneNumberPersonal;
			}
			set
			{
				pnoneNumberPersonal = value;
			}
		}

		[SetToDB]
		[GetFromDB]
		public string PnoneNumberAdditional1
		{
			get
			{
				return pnoneNumberAdditional1;
			}
			set
			{
				pnoneNumberAdditional1 = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public string PnoneNumberAdditional2
		{
			get
			{
				return pnoneNumberAdditional2;
			}
			set
			{
				pnoneNumberAdditional2 = value;
			}
		}

		[GetFromDB]
		[SetToDB]
		public int FirmId
		{
			get
			{
				return this.firmId;
			}
			set
			{
				this.firmId = value;
			}
		}

		[UseInBadge("Last name", null)]
		[GetFromDB]
		[SetToDB]
		public string LastNameEng
		{
			get
			{
				if (!DesignMode)
					return this.lastNameEng;
				else
					return GetDefaultName("LastNameEng");
			}
			set
			{
				this.lastNameEng = value;
			}
		}

		[UseInBadge("First name", null)]
		[GetFromDB]
		[SetToDB]
		public string FirstNameEng
		{
			get
			{
				if (!DesignMode)
					return this.firstNameEng;
				else
					return GetDefaultName("FirstNameEng");
			}
			set
			{
				this.firstNameEng = value;
			}
		}

		[UseInBadge("Company", null)]
		public string FirmNameEng
		{
			get
			{
				if (!DesignMode)
				{
					// Returns null, not an empty string, when firmId does not resolve to a Firm.
					// The Department and Post variants below behave the same way.
					if (null == this.Firm)
						return null;
					else
						return this.Firm.NameEng;
				}
				else
					return GetDefaultName("FirmNameEng");
			}
		}

		[UseInBadge("Department", null)]
		public string DepartmentNameEng
		{
			get
			{
				if (!DesignMode)
				{
					if (null == this.Department)
						return null;
					else
						return this.Department.NameEng;
				}
				else
					return GetDefaultName("DepartmentNameEng");
			}
		}

		[UseInBadge("Position", null)]
		public string PostNameEng
		{
			get
			{
				if (!DesignMode)
				{
					if (null == this.Post)
						return null;
					else
						return this.Post.NameEng;
				}
				else
					return GetDefaultName("PostNameEng");
			}
		}

		[UseInBadge("Комментарий", null)]
		[GetFromDB]
		[SetToDB]
		public string Description
		{
			get
			{
				if (!DesignMode)
					return description;
				else
					return GetDefaultName("Description");
			}
			set
			{
				description = value;
			}
		}

		public string LanviToUserStatusDescription
		{
			get
			{
				return QuestExtLanviTo.Utils.EnumDescription.GetResourceByEnum(
					lanviToStatus);
			}
		}

		[GetFromDB]
		[SetToDB]
		public int LanviToStatus
		{
			get { return (int)lanviToStatus; }
			// Any int is accepted and cast, so a value from the database that is outside the enum
			// is kept as it is.
			set { lanviToStatus = (LanviToUserStatus)value; }
		}

		public LanviToUserStatus UserLanviToStatus
		{
			get { return lanviToStatus; }
			set { lanviToStatus = (LanviToUserStatus)value; }
		}

		[GetFromDB]
		[SetToDB]
		public int WorkTypeID
		{
			get { return workTypeID; }
			set { workTypeID = value; }
		}

		[GetFromDB]
		[SetToDB]
		public DateTime DateChange
		{
			get { return dateChange; }
			set { dateChange = value; }
		}

		#endregion

		public override bool CanPrint
		{
			get { return true; }
		}

		public override bool VisiblePrint
		{
			get { return true; }
		}

		#region COM-объекты (доп. таблицы)

		public AccessRightGroup_User AccessRightGroup
		{
			get
			{
				if (accessRightGroup == null)
				{
					// Created on first access with the current model and ID. An object cloned or
					// built before it had an ID gets groups bound to the ID it has at that first
					// access.
					accessRightGroup = new AccessRightGroup_User(model, this.ID);
				}

				return accessRightGroup;
			}
		}

		public KeyGroup_User KeyGroup
		{
			get
			{
				if (keyGroup == null)
				{
					keyGroup = new KeyGroup_User(model, this.ID);
				}

				return keyGroup;
			}
		}

		public CarGroup_User CarGroup
		{
			get
			{
				if (carGroup == null)
				{
					carGroup = new CarGroup_User(model, this.ID);
				}

				return carGroup;
			}
		}
		#endregion

		#region Дополнительные поля для удобства

		public string AccessTimeLimited_Till_Description
		{
			get
			{
				// Formats the end of the window as two-digit day, month and year plus 24-hour
				// time. With the window off, it returns the resource message for an undefined end
				// instead.
				if (true == accessTimeLimited_On)
					return accessTimeLimited_Till.ToString("dd.MM.yy HH:mm");
				else
					return CommonLibraryContext.lsResourse.Message_AccessTimeLimited_Till_NotDefined;
			}
		}
		/// <summary>
		/// Доп. поле для отображен.
		/// </summary>
		public string AccessRightListName
		{
			get
			{
				string resValue;

				// The text comes from the access-right list's ToString. An empty result becomes
				// null, and reading it creates the group if it does not exist yet.
				resValue = this.AccessRightGroup.EntityList.ToString();
				if (resValue == "")
					return null;
				else
					return resValue;
			}
		}

		public string GridLastName
		{
			get
			{
				// Returns the raw field with "" mapped to null, so grid columns get null for names
				// that were never filled.
				if (lastName == "")
					return null;
				else
					return lastName;
			}
		}

		public string GridFirstName
		{
			get
			{
				if (firstName == "")
					return null;
				else
					return firstName;
			}
		}

		public string GridMiddleName
		{
			get
			{
				if (middleName == "")
					return null;
				else
					return middleName;
			}
		}

		public void SetUserPhoto(UserPhoto userPhoto)
		{
			// Caches only the bytes of the photo. Passing null clears the cache, so the next
			// LoadUserPhoto goes back to the database.
			if (null != userPhoto)
				userPhotoBinaryData = userPhoto.BinaryData;
			else
				userPhotoBinaryData = null;
		}

		#endregion

		/// <summary>
		/// User objects answer false for every event offered through this hook.
		/// </summary>
		protected override bool ShouldITreatEvent(Event ev)
		{
			return false;
		}

		public UserPhoto LoadUserPhoto(Pribeza.Quest2.CommonLibrary.Interface.ILogicServerForWorkStation logicServerConnection)
		{
			// With cached bytes, a new UserPhoto is built around them and no server call is made.
			// Otherwise the photo is fetched by Id through the given connection and cached through
			// SetUserPhoto, so repeated calls hit the server only once after a successful load.
			if (null != userPhotoBinaryData)
			{
				UserPhoto userPhoto = new UserPhoto();
				if (null != userPhoto) userPhoto.UserPhotoStream = this.userPhotoBinaryData;
				return userPhoto;
			}
			else
			{
				UserPhoto userPhoto = UserPhoto.GetUserPhotoFromDB(
					logicServerConnection, this.Id);
				SetUserPhoto(userPhoto);
				return userPhoto;
			}
		}

		public bool Dirty
		{
			// Set by callers when the photo changed. It is read only by GetDifferenceString, which
			// reports it without comparing any image data.
			get { return dirtyUserPhoto; }
			set { dirtyUserPhoto = value; }
		}

		#region Присланы с контроллера - расшифровки

		public Department Department
		{
			get
			{
				// Looks up the linked entity each time it is read. An id of -1 or one missing from
				// the model gives null through the "as" cast, and Post, Firm, Badge,
				// WorkTimeDoorGroup and WorkSchedule work the same way.
				return getEntityByType(typeof(Department),
					this.departmentId) as Department;
			}
		}

		public Post Post
		{
			get
			{
				return getEntityByType(typeof(Post),
					this.postId) as Post;
			}
		}

		public Firm Firm
		{
			get
			{
				return getEntityByType(typeof(Firm),
					this.firmId) as Firm;
			}
		}

		[UseInBadge("Quest ID", "IsIntegrationLanviToAccessible")]
		public string QuestID
		{
			get
			{
				if (!DesignMode)
				{
					// A negative Id, as on an object not yet saved, gives null instead of a
					// number.
					if (Id < 0) return null;
					return Id.ToString();
				}
				else
					return GetDefaultName("QuestID");
			}
		}

		[GetFromDB]
		[SetToDB]
		public int CompanyID
		{
			get { return companyID; }
			set { companyID = value; }
		}

		public Badge Badge
		{
			get
			{
				return getEntityByType(typeof(Badge),
					this.badgeId) as Badge;
			}
		}

		/// <summary>
		/// Доп. поле для отображен.
		/// </summary>
		public string BadgeName
		{
			get { return getNameByType(typeof(Badge), BadgeId); }
		}

		public WorkTimeDoorGroup WorkTimeDoorGroup
		{
			get
			{
				return getEntityByType(typeof(WorkTimeDoorGroup),
					this.workTimeDoorGroupId) as WorkTimeDoorGroup;
			}
		}

		/// <summary>
		/// Список входов, с которыми пользователь может пользоваться системой
		/// учета рабочего времени
		/// </summary>
		public string WorkTimeDoorGroupName
		{
			get
			{
				return getNameByType(typeof(WorkTimeDoorGroup),
					this.WorkTimeDoorGroupId);
			}
		}

		/// <summary>
		/// График работы, по которому оценивается рабочее время
		/// </summary>
		public WorkSchedule WorkSchedule
		{
			get
			{
				return getEntityByType(typeof(WorkSchedule),
					this.workScheduleId) as WorkSchedule;
			}
		}

		/// <summary>
		/// Название графика работы для вывода в сетку
		/// </summary>
		public string WorkScheduleName
		{
			get
			{
				return getNameByType(typeof(WorkSchedule),
					this.WorkScheduleId);
			}
		}

		/// <summary>
		/// Always returns null. The access groups are now a list reachable through
		/// AccessRightGroup.EntityList.
		/// </summary>
		[Obsolete("Теперь у пользователя не одна группа доступа, а список! См. AccessRightGroup.EntityList")]
		public AccessRight AccessRight
		{
			get
			{
				return null;
			}
		}
		public bool KeyAssign
		{
			// True when at least one key link exists. Reading it creates the KeyGroup if needed.
			get { return KeyGroup.Link_EntityAndGroupList.Count > 0; }
		}

		public bool CarAssign
		{
			get { return this.CarGroup.Link_EntityAndGroupList.Count > 0; }
		}

		#endregion

		/// <summary>
		/// Можно ли относительно этого работника строить отчеты учета
		/// рабочего времени?
		/// </summary>
		public bool CanBuildWorkTimeReport()
		{
			// Both links have to resolve to existing entities, since a dangling id counts the same
			// as -1.
			return this.WorkSchedule != null &&
				this.WorkTimeDoorGroup != null;
		}

		public st_DoorDescription GetDoorDescription(int door_id)
		{
			// Forwards to the door group's lookup, or returns null when the user has no resolvable
			// door group.
			if (WorkTimeDoorGroup != null) return WorkTimeDoorGroup.GetDoorDescription(door_id);
			return null;
		}

		public override object Clone()
		{
			// Starts from the base clone and reassigns the values below through the public
			// setters. The id setters therefore apply their normalization again, and UserNumber is
			// trimmed again.
			User o = base.Clone() as User;
			if (o == null) return o;
			o.LastName = this.LastName;
			o.FirstName = this.FirstName;
			o.MiddleName = this.MiddleName;
			o.UserNumber = this.UserNumber;
			o.Description = this.Description;
			o.DepartmentId = this.DepartmentId;
			o.PostId = this.PostId;
			o.BadgeId = this.BadgeId;
			o.WorkTimeDoorGroupId = this.WorkTimeDoorGroupId;
			o.WorkScheduleId = this.WorkScheduleId;
			o.Comment1 = this.Comment1;
			o.Comment2 = this.Comment2;
			o.Comment3 = this.Comment3;
			o.Comment4 = this.Comment4;
			o.Comment5 = this.Comment5;
			o.Comment6 = this.Comment6;
			o.Comment7 = this.Comment7;
			o.Comment8 = this.Comment8;
			o.Comment9 = this.Comment9;
			o.Comment10 = this.Comment10;
			o.Comment11 = this.Comment11;
			o.Comment12 = this.Comment12;
			// The clone must not share lazily created groups with the original. Clearing them
			// makes the clone rebuild its own on first access.
			o.accessRightGroup = null;
			o.keyGroup = null;
			o.carGroup = null;
			o.PassportSerial = this.PassportSerial;
			o.PassportNumber = this.PassportNumber;
			o.PassportProvider = this.PassportProvider;
			o.PassportProviderCode = this.PassportProviderCode;
			o.PassportReceiptDate = this.PassportReceiptDate;
			o.PnoneNumberWork = this.PnoneNumberWork;
			o.PnoneNumberPersonal = this.PnoneNumberPersonal;
			o.PnoneNumberAdditional1 = this.PnoneNumberAdditional1;
			o.PnoneNumberAdditional2 = this.PnoneNumberAdditional2;
			o.FirmId = this.FirmId;
			o.FirstNameEng = this.FirstNameEng;
			o.LastNameEng = this.LastNameEng;
			return o;
		}

		[SetToDB]
		public string KeyLinks
		{
			get { return keyLinks; }
		}

		[SetToDB]
		public string CarLinks
		{
			get { return carLinks; }
		}

		[SetToDB]
		public string AccessRightLinks
		{
			get { return аccessRightLinks; }
		}


		public override void PrepareForSendToBD(ObjectOperation objOper, int operatorId,
			int extSystemTypeID)
		{
			// On removal the groups are not read, so the three link strings keep whatever they
			// held before.
			if (objOper != ObjectOperation.Remove)
			{
				// The links are gathered before the base call, so any use of the SetToDB
				// properties KeyLinks, CarLinks and AccessRightLinks during it sees the current
				// group contents.
				this.аccessRightLinks = this.AccessRightGroup.Links;
				this.keyLinks = this.KeyGroup.Links;
				this.carLinks = this.CarGroup.Links;
			}
			base.PrepareForSendToBD(objOper, operatorId, extSystemTypeID);
		}

		public override OperationResult CheckSelf()
		{
			// Runs the base check, then the checks below one by one. Each runs only while the
			// result is still successful, so the first failure's message is the one returned.
			OperationResult operationResult = base.CheckSelf();

			if (operationResult)
			{
				// The three conditions are joined with &&, so the name error comes up only when
				// the helper fails for last, first and middle name alike. A single usable name
				// part is enough to pass.
				if (false == Utils.CheckClassField_StringEmpty(this.LastName) &&
					false == Utils.CheckClassField_StringEmpty(this.FirstName) &&
					false == Utils.CheckClassField_StringEmpty(this.MiddleName))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_FIO(this.ToString()));
			}
			if (operationResult)
			{
				// Each length check compares the value with its max_len_* limit. For example, a
				// last name of 256 characters fails against the 255 limit, and the message reports
				// both the value and the limit.
				if (false == Utils.CheckClassField_StringLong(this.LastName, max_len_fio))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_LastName_Long(this.LastName, max_len_fio.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.FirstName, max_len_fio))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_FirstName_Long(this.FirstName, max_len_fio.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.MiddleName, max_len_fio))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_MiddleName_Long(this.MiddleName, max_len_fio.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.Description, max_len_desc))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_Description_Long(this.Description, max_len_desc.ToString()));
			}
			if (operationResult)
			{
				// The English names reuse the messages of the native last and first name checks,
				// with the English value passed in.
				if (false == Utils.CheckClassField_StringLong(this.LastNameEng, max_len_fio))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_LastName_Long(this.LastNameEng, max_len_fio.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.FirstNameEng, max_len_fio))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_FirstName_Long(this.FirstNameEng, max_len_fio.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PassportSerial, max_len_passport_serial))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PassportSerial_Long(this.PassportSerial, max_len_passport_serial.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PassportNumber, max_len_passport_number))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PassportNumber_Long(this.PassportNumber, max_len_passport_number.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PassportProvider, max_len_passport_provider))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PassportProvider_Long(this.PassportProvider, max_len_passport_provider.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PassportProviderCode, max_len_passport_provider_code))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PassportProviderCode_Long(this.PassportProviderCode, max_len_passport_provider_code.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PnoneNumberWork, max_len_phone))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PnoneNumberWork_Long(this.PnoneNumberWork, max_len_phone.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PnoneNumberPersonal, max_len_phone))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PnoneNumberPersonal_Long(this.PnoneNumberPersonal, max_len_phone.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PnoneNumberAdditional1, max_len_phone))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PnoneNumberAdditional1_Long(this.PnoneNumberAdditional1, max_len_phone.ToString()));
			}
			if (operationResult)
			{
				if (false == Utils.CheckClassField_StringLong(this.PnoneNumberAdditional2, max_len_phone))
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PnoneNumberAdditional2_Long(this.PnoneNumberAdditional2, max_len_phone.ToString()));
			}
			if (operationResult)
			{
				// Only dates after today fail. A receipt date of today, the constructor default,
				// passes.
				if (this.PassportReceiptDate > DateTime.Today)
					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_PassportReceiptDate_FutureDate(this.PassportReceiptDate.ToShortDateString()));
			}
			if (operationResult)
			{
				// Checked only when the window is on. Equal From and Till values fail as well, so
				// the window must have a positive length.
				if (this.AccessTimeLimited_On == true &&
					this.AccessTimeLimited_From >= this.AccessTimeLimited_Till)
				{

					operationResult = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_AccessTimeLimited(
						this.AccessTimeLimited_From.ToString(), this.AccessTimeLimited_Till.ToString()));
				}
			}
			return operationResult;
		}

		public override string ToString()
		{
			// Joins the three names with single spaces and trims the ends. For example, "Doe",
			// "John", "" gives "Doe John". An empty first name between two filled ones leaves a
			// double space inside.
			return (this.LastName + " " +
				this.FirstName + " " +
				this.MiddleName).Trim();
		}

		public override string getVisibleNameForDialogsByType(Type type, int id, en_VisibleType visible)
		{
			string resName = "";
			// For these three types, the linked entity's own ToString is used, and an id that does
			// not resolve leaves an empty string. All other types go to the base implementation.
			if (type == typeof(Department) || type == typeof(Post) || type == typeof(AccessRight))
			{
				DatabaseObject obj = this.getEntityByType(type, id);
				if (obj != null) resName = obj.ToString();
			}
			else
			{
				resName = base.getVisibleNameForDialogsByType(type, id, visible);
			}
			return resName;
		}

		/// <summary>
		/// Аналогично VisibleName, но после имени только первая буква отчества(если имеется)
		/// </summary>
		public string VisibleNameFIO
		{
			// Builds the last name, then a space and the first letter of the first name, then
			// directly the first letter of the middle name. For example, "Doe", "John", "Paul"
			// gives "Doe JP". The middle initial is added only when a first name exists. The
			// values are not trimmed, because the Trim results are discarded.
			get
			{
				string tmpStr;
				string resStr; resStr = "";
				tmpStr = ""; tmpStr += this.lastName;
				tmpStr.Trim(); resStr += this.lastName;
				tmpStr = ""; tmpStr += this.firstName;
				tmpStr.Trim();
				if (tmpStr.Length > 0)
				{
					resStr += ' ';
					resStr += tmpStr[0];
					tmpStr = ""; tmpStr += this.middleName;
					tmpStr.Trim();
					if (tmpStr.Length > 0) resStr += tmpStr[0];
				}

				return resStr;
			}
		}

		/// <summary>
		/// Аналогично VisibleNameFIO, но после отчества еще и должность
		/// (если есть)
		/// </summary>
		public string VisibleNameForT13
		{
			get
			{
				string tmpStr;
				string resStr;
				resStr = "";
				tmpStr = ""; tmpStr += this.lastName;
				tmpStr.Trim(); resStr += lastName;

				tmpStr = ""; tmpStr += firstName;
				tmpStr.Trim();
				if (tmpStr.Length > 0)
				{
					resStr += ' ';
					resStr += tmpStr[0];
					tmpStr = ""; tmpStr += this.middleName;
					tmpStr.Trim();
					if (tmpStr.Length > 0) resStr += tmpStr[0];
				}

				// Appends ", " and the post name when PostName resolves to non-empty text. For
				// example, "Doe JP" becomes "Doe JP, Engineer".
				if (this.PostName != null)
				{
					tmpStr = ""; tmpStr += this.PostName;
					tmpStr.Trim();
					if (tmpStr.Length > 0)
					{
						resStr += ", ";
						resStr += tmpStr;
					}
				}

				return resStr;
			}
		}

		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			// Starts from the base difference text and appends one formatted old-to-new entry for
			// each changed field. When oldObject is not a User, only the base text is returned.
			string s = base.GetDifferenceString(oldObject);
			User oldObj = oldObject as User;

			if (oldObj != null)
			{
				if (this.LastName != oldObj.LastName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_LastName, oldObj.LastName, LastName);
				if (this.FirstName != oldObj.FirstName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_FirstName, oldObj.FirstName, FirstName);
				// The English name entries reuse the LastName and FirstName labels, so the log
				// tells them apart only by their values.
				if (this.LastNameEng != oldObj.LastNameEng)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_LastName, oldObj.LastNameEng, LastNameEng);
				if (this.FirstNameEng != oldObj.FirstNameEng)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_FirstName, oldObj.FirstNameEng, FirstNameEng);
				if (this.MiddleName != oldObj.MiddleName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_MiddleName, oldObj.MiddleName, MiddleName);
				if (this.Description != oldObj.Description)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_Description, oldObj.Description, Description);
				// Linked entities are compared by their resolved display names, not by id.
				// Relinking to a different entity that has the same name is not reported.
				if (this.PostName != oldObj.PostName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_Post, oldObj.PostName, PostName);
				if (this.BadgeName != oldObj.BadgeName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_Badge, oldObj.BadgeName, BadgeName);
				if (this.DepartmentName != oldObj.DepartmentName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_Department, oldObj.DepartmentName, DepartmentName);
				if (this.UserNumber != oldObj.UserNumber)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_UserNumber, oldObj.UserNumber.ToString(),
						UserNumber.ToString());
				if (this.FirmName != oldObj.FirmName)
					s += CommonLibraryContext.resEvent.Difference_Format(
												 CommonLibraryContext.resEvent.Difference_Firm, oldObj.FirmName, FirmName);
				// Each group appends its own difference text. Reading these properties creates the
				// groups on both objects if they did not exist yet.
				s += this.AccessRightGroup.GetDifferenceString(oldObj.AccessRightGroup);
				s += this.KeyGroup.GetDifferenceString(oldObj.KeyGroup);
				s += this.CarGroup.GetDifferenceString(oldObj.CarGroup);

				// Any change to the access window adds one fixed message without the old and new
				// values.
				if (this.AccessTimeLimited_On != oldObj.AccessTimeLimited_On ||
					this.AccessTimeLimited_From != oldObj.AccessTimeLimited_From ||
					this.AccessTimeLimited_Till != oldObj.AccessTimeLimited_Till)
				{
					s += CommonLibraryContext.resEvent.Difference_TimeLimitedPropeties_Changed;
				}

				if (this.WorkScheduleName != oldObj.WorkScheduleName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_WorkSchedule,
												oldObj.WorkScheduleName, this.WorkScheduleName);
				if (this.WorkTimeDoorGroupName != oldObj.WorkTimeDoorGroupName)
					s += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_WorkTimeDoorGroup,
						oldObj.WorkTimeDoorGroupName, this.WorkTimeDoorGroupName);
				// Photo changes come only from this object's Dirty flag. No image data is
				// compared.
				if (this.dirtyUserPhoto)
					s += CommonLibraryContext.resEvent.Difference_UserPhoto;
				if (PassportSerial != oldObj.PassportSerial)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PassportSerial,
						oldObj.PassportSerial, this.PassportSerial));
				}
				if (PassportNumber != oldObj.PassportNumber)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PassportNumber,
						oldObj.PassportNumber, this.PassportNumber));
				}
				if (PassportProvider != oldObj.PassportProvider)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PassportProvider,
						oldObj.PassportProvider, this.PassportProvider));
				}
				if (PassportProviderCode != oldObj.PassportProviderCode)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PassportProviderCode,
						oldObj.PassportProviderCode, this.PassportProviderCode));
				}
				if (PassportReceiptDate != oldObj.PassportReceiptDate)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PassportReceiptDate,
						oldObj.PassportReceiptDate.ToShortDateString(), this.PassportReceiptDate.ToShortDateString()));
				}
				if (PnoneNumberWork != oldObj.PnoneNumberWork)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PnoneNumberWork,
						oldObj.PnoneNumberWork, this.PnoneNumberWork));
				}
				if (PnoneNumberPersonal != oldObj.PnoneNumberPersonal)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PnoneNumberPersonal,
						oldObj.PnoneNumberPersonal, this.PnoneNumberPersonal));
				}
				if (PnoneNumberAdditional1 != oldObj.PnoneNumberAdditional1)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PnoneNumberAdditional1,
						oldObj.PnoneNumberAdditional1, this.PnoneNumberAdditional1));
				}
				if (PnoneNumberAdditional2 != oldObj.PnoneNumberAdditional2)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PnoneNumberAdditional2,
						oldObj.PnoneNumberAdditional2, this.PnoneNumberAdditional2));
				}
				// These last entries use literal field names as labels instead of resource
				// strings, and ints are shown through ToString.
				if (LanviToStatus != oldObj.LanviToStatus)
				{
					s +=
						(
						CommonLibraryContext.resEvent.Difference_Format("LanviToStatus",
						oldObj.LanviToStatus.ToString(), this.LanviToStatus.ToString()));

				}
				if (WID != oldObj.WID)
				{
					s += (
						CommonLibraryContext.resEvent.Difference_Format("WID",
						oldObj.WID, this.WID));
				}
				if (WorkTypeID != oldObj.WorkTypeID)
				{
					s += (
						CommonLibraryContext.resEvent.Difference_Format("WorkTypeID",
						oldObj.WorkTypeID.ToString(), this.WorkTypeID.ToString()));
				}
				if (CompanyID != oldObj.CompanyID)
				{
					s += (
						CommonLibraryContext.resEvent.Difference_Format("CompanyID",
						oldObj.CompanyID.ToString(), this.CompanyID.ToString()));
				}
				// Compared through their default string form. With the usual formats, two times
				// that differ only below a second produce the same text and are not reported.
				if (DateChange.ToString().Equals(oldObj.DateChange.ToString()) == false)
				{
					s += (
						CommonLibraryContext.resEvent.Difference_Format("DateChange",
						oldObj.DateChange.ToString(), this.DateChange.ToString()));
				}

			}
			return s;
		}



		public override string GetDescriptionString()
		{
			string descriptionString = this.ToString();

			return descriptionString;
		}

		#region Для совместимости. Вернуть их старые названия и потом проверить все использующие их обьекты

		public string VisibleNameForComboBox
		{
			get
			{
				// With a model, the name comes from getVisibleNameForDialogsByType for the User
				// type, which here reaches the base implementation. Without a model it falls back
				// to ToString.
				if (Model != null)
					return this.getVisibleNameForDialogsByType(this.GetType(),
						this.Id, en_VisibleType.ForComboBox);
				else
					return this.ToString();
			}
			set
			{
				// Assigning a value overwrites the last name.
				this.LastName = value;
			}
		}
		public string VisibleNameForList
		{
			get
			{
				if (Model != null)
					return this.getVisibleNameForDialogsByType(this.GetType(),
						this.Id, en_VisibleType.ForList);
				else
					return ToString();
			}
		}

		#endregion

		public bool CheckFlag
		{
			get
			{
				// Reports whether this user's id is in the model's User link list. Without a model
				// the answer is always false.
				if (this.Model != null)
					return this.model.CheckEntityDatabaseObjectLinkByID(typeof(User), this.id);
				else
					return false;
			}
			set
			{
				if (this.model == null)
					return;

				// Adds or removes the id only when membership actually changes, so the list never
				// gets a duplicate id and a missing id is never removed. Without a model the
				// setter does nothing.
				if (value == true)
				{
					if (this.model.CheckEntityDatabaseObjectLinkByID(typeof(User), this.id) == false)
						this.model.GetDatabaseObjectLinkList(typeof(User)).Add(this.id);
				}
				else
				{
					if (this.model.CheckEntityDatabaseObjectLinkByID(typeof(User), this.id) == true)
						this.model.GetDatabaseObjectLinkList(typeof(User)).Remove(this.id);
				}
			}
		}

		//перед изменением: привязки ключей и разрешений берутся, пока модель не перезагрузила их списки
		public override void ChangePre(DatabaseObject obj)
		{
			DatabaseObjectList keyLinks = KeyGroup.Link_EntityAndGroupList;
			DatabaseObjectList accessRightLinks = AccessRightGroup.Link_EntityAndGroupList;
		}

		public override void ChangePost(DatabaseObject obj)
		{
			User oldObj = obj as User;
			bool needLoad = false;
			// Access points must be reloaded for unchanged access rights as well when the key
			// links differ or the access window moved in any way. Ticks are compared, so even a
			// one-tick change counts.
			needLoad = needLoad || KeyGroup.Equals(oldObj.KeyGroup) == false;
			needLoad = needLoad || oldObj.AccessTimeLimited_On != AccessTimeLimited_On;
			needLoad = needLoad || oldObj.AccessTimeLimited_From.Ticks != AccessTimeLimited_From.Ticks;
			needLoad = needLoad || oldObj.AccessTimeLimited_Till.Ticks != AccessTimeLimited_Till.Ticks;
            
			// Access points whose assignment differs between the old and new access-right groups
			// are always reloaded, whatever needLoad says.
			DatabaseObjectList linkList = AccessRightGroup.GetChangedAP(oldObj.AccessRightGroup);

			foreach (DatabaseObject linkObj in linkList)
			{
				// Each reload request is a NeedLoad event that names the access point as its Item
				// entity and is handed to model.TreatEvent right away.
				Event ev = new Event(Classes.EventTypeEnum.NeedLoad,
					Classes.SubEventTypeEnum.NotDefined,
					model);
				ev.SetEntity(Classes.Event.en_EntityType.Item, linkObj.Id);
				model.TreatEvent(ev);
			}

			//Если пришлось перезагружать ключи, то перезагружаем и все непоменявшиеся
			//точки доступа, поскольку там могли измениться ключи для загрузки
			if (needLoad == true)
			{
				DatabaseObjectList notChangedLinkList = AccessRightGroup.GetNotChangedAP(oldObj.AccessRightGroup);
                
				foreach (DatabaseObject linkObj in notChangedLinkList)
				{
					Event ev = new Event(Classes.EventTypeEnum.NeedLoad,
						Classes.SubEventTypeEnum.NotDefined,
						model);
					ev.SetEntity(Classes.Event.en_EntityType.Item, linkObj.Id);
					model.TreatEvent(ev);
				}
			}
		}

		public override void DelPre()
		{
			// Access points are collected only if the user has keys, because only then do they
			// carry data for this user. The list is taken here, before the deletion, while the
			// links still exist.
			if (this.KeyAssign == true)
			{
				// Запоминаем точки доступа, в которых были ключи ДО удаления
				DatabaseObjectList oldPointsForLoad = this.AccessRightGroup.AP_Schedule_ARList;

				foreach (DatabaseObject linkObj in oldPointsForLoad)
				{
					Event ev = new Event(Classes.EventTypeEnum.NeedLoad,
						Classes.SubEventTypeEnum.NotDefined,
						this.model);
					ev.SetEntity(Classes.Event.en_EntityType.Item, linkObj.Id);
					this.model.TreatEvent(ev);
				}
			}

			// Проверяем, есть ли Автомобили, привязанные к пользователю
			DatabaseObjectList carList = model.GetDatabaseObjectList(typeof(Car));
			// Every car whose UserID matches this user is unlinked by sending a changed copy with
			// UserID -1 through the controller. The cached object itself is not edited. A copy
			// that is not a Car ends the whole method at once.
			if (carList != null)
				foreach (Car car in carList)
				{
					if (car != null && car.UserID == ID)
					{
						Car newCar = car.Clone() as Car;
						if (newCar == null) return;

						// Отменяем привязку
						newCar.UserID = -1;
						this.model.controller.Change(newCar);
					}
				}
		}

		public override void AddPost()
		{
			// Mirror of DelPre for a new user: once the user is added, the points reached by the
			// user's keys get a NeedLoad event, and nothing is sent when there are no keys.
			if (this.KeyAssign == true)
			{
				// Перезагружаем точки доступа, в которые попадают ключи нового пользователя
				DatabaseObjectList newPointsForLoad = this.AccessRightGroup.AP_Schedule_ARList;

				foreach (DatabaseObject linkObj in newPointsForLoad)
				{
					Event ev = new Event(Classes.EventTypeEnum.NeedLoad,
						Classes.SubEventTypeEnum.NotDefined,
						this.model);
					ev.SetEntity(Classes.Event.en_EntityType.Item, linkObj.Id);
					this.model.TreatEvent(ev);
				}
			}
		}

		/// <summary>
		/// Создает новый бадж на основе потомона
		/// </summary>
		public Badge FullBadge(LicenceDescrition lic)
		{
			// With no linked badge template this returns null. Otherwise it works on a clone, so
			// the shared template stays unchanged.
			Badge poslBadge = this.Badge;
			if (poslBadge == null) return null;

			Badge newBadge = poslBadge.Clone() as Badge;
			newBadge.Parameters_XML = newBadge.Parameters_XML;
			// FillFromDatabaseObject sets up the clone from this user and the licence first. The
			// loop below then writes values into the fields that are in use.
			newBadge.FillFromDatabaseObject(this, lic);
			object value;

			// Заполним данные простых полей.
			foreach (BadgeField field in newBadge.badgeData.Fields)
			{
				if (field.InUse)
				{
					// FieldName must name a public property of User, such as "LastName", or
					// GetProperty returns null and GetValue throws. A null value leaves the field
					// as FillFromDatabaseObject set it.
					value = typeof(User).GetProperty(field.FieldName).GetValue(this, null);
					if (value != null)
					{
						if (field.MoreData is BadgeFieldText)
						{
							// Text fields receive the value's ToString, so dates or numbers placed
							// in a text field appear in their default string form.
							field.Value = value.ToString();
						}
						else if (field.MoreData is BadgeFieldDateTime)
						{
							field.Value = value;
						}
						else if (field.MoreData is BadgeFieldImage)
						{
							if (userPhotoBinaryData != null)
							{
								// Image fields ignore the property value and copy the cached
								// bytes, so the badge does not share the user's array. With no
								// cached photo the field is set to null.
								field.Value = (byte[])userPhotoBinaryData.Clone();
							}
							else
							{
								field.Value = null;
							}
						}
					}
				}
			}

			return newBadge;
		}

		public override int CompareTo(Object obj)
		{
			// Only User arguments are accepted. Null and any other type throw ArgumentException.
			// Users are ordered by their list display names with the default string comparison.
			if (obj is User == false)
				throw new ArgumentException(
					"User.CompareTo(object obj): (obj as User) is null");

			User u = (User)obj;

			return this.VisibleNameForList.CompareTo(u.VisibleNameForList);
		}
	}
}
