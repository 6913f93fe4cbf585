/*
 * Describes one controller reached through a COM port: its QuestAddress, controller and reader
 * types, door count and event bank size. From these it derives display texts and capacity limits.
 * Enum values become localized text through Utils.GetResourceByEnum, and DoorCountName also maps
 * such text back to a value. There are two kinds of equality. Equals and GetHashCode compare only
 * the hardware description, while IsEquals also requires the same address.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// ÕÓÏÂ¡ÓÍÍÚÓÎÎÂˇ1, ÔÓÚÓÍ1, ¬‡Ì©¬ÌÓÚÓÎÛ
	/// 1024 ÒËÏ‚ÓÎÓ‚ Ò ÍÓÌÂˆ Ú‡ÌÌ˚ı ‰‡ÎÂÂÏÓÏ
	/// </summary>
	[Serializable()]
	public class ControllerInfo
	{
		/// <summary>
		/// Access Point Controller type
		/// </summary>
		public enum ControllerType
		{
			[CommonLibraryEnumDescription("EMPTY", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Unknown = 0,
			[CommonLibraryEnumDescription("CONTROLLER", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Normal = 1,
			[CommonLibraryEnumDescription("APB_CONTROLLER", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			APB = 2,
		};

		/// <summary>
		/// Access Point Reader type
		/// </summary>
		public enum ReaderType
		{
			[CommonLibraryEnumDescription("EMPTY", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Unknown = 0,
			[CommonLibraryEnumDescription("DALLAS", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Dallas = 1,
			[CommonLibraryEnumDescription("PROXIMITY", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Proximity = 2,
			[CommonLibraryEnumDescription("MAGNETIC", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Magnetic = 3,
		};

		public enum DoorCountType
		{
			[CommonLibraryEnumDescription("EMPTY", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Unknown = 0,
			[CommonLibraryEnumDescription("ONE", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Single = 1,
			[CommonLibraryEnumDescription("TWO", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Twin = 2,
		};

		/// <summary>
		/// Formatter-based serialization skips this field, so a copy made that way does not carry
		/// the value set here.
		/// </summary>
		[NonSerialized()]
		public DoorCountType doorCount = DoorCountType.Single;
		public QuestAddress address = new QuestAddress();
		/// <summary>
		/// Type of controller
		/// </summary>
		public ControllerType controllerType = ControllerType.Unknown;
		/// <summary>
		/// Bank size in 1000 events (1,2,4,...)
		/// </summary>
		public int bankSize = -1;
		/// <summary>
		/// Type of reader attached to controller
		/// </summary>
		public ControllerInfo.ReaderType readerType = ControllerInfo.ReaderType.Unknown;
		/// <summary>
		/// PortNumber name
		/// </summary>
		public string PortNumberName
		{
			// Port number 3 gives "COM3"; the default -1 gives "COM-1".
			get { return "COM" + address.portNumber.ToString(); }
		}
		/// <summary>
		/// BaudRate
		/// </summary>
		public int BaudRate
		{
			get { return address.baudRate; }
		}
		/// <summary>
		/// Number in line
		/// </summary>
		public int NumberInLine
		{
			get { return address.number; }
		}
		/// <summary>
		/// string from controllerType
		/// </summary>
		public string ControllerTypeName
		{
			get { return Utils.GetResourceByEnum(this.controllerType); }
		}
		/// <summary>
		/// string from doorCount
		/// </summary>
		public string DoorCountName
		{
			get { return Utils.GetResourceByEnum(this.doorCount); }
			set
			{
				// Picks the first value whose localized text equals the given string. Text that
				// matches no value leaves doorCount as it was.
				foreach (DoorCountType type in Enum.GetValues(typeof(DoorCountType)))
				{
					if (value == Utils.GetResourceByEnum(type))
					{
						this.doorCount = type;
						break;
					}
				}
			}
		}
		/// <summary>
		/// string from readerType
		/// </summary>
		public string ReaderTypeName
		{
			get { return Utils.GetResourceByEnum(this.readerType); }
		}

		/// <summary>
		/// BankSize
		/// </summary>
		public string BankSizeName
		{
			// Counts in thousands here, so bankSize 2 shows "2000", while the two limits below
			// multiply by 1024. A size of zero or less shows a fixed literal text instead.
			get { return bankSize > 0 ? (bankSize * 1000).ToString() : "Неизвестно"; }
		}

        /// <summary>
        /// Max key number
        /// </summary>
        public int MaxKeyNumber
        {
            get
            {
                // bankSize 2 gives 2 * 1024 - 24 = 2024. The result is -1 while the bank size is
                // not known.
                if (bankSize > 0)
                    return bankSize * 1024 - 24;
                return -1;
            }
        }

        /// <summary>
		/// Max event number
		/// </summary>
		public int MaxEventNumber
		{
			get
			{
				// bankSize 2 gives 2048, and the result is -1 while the bank size is not known.
				if (bankSize > 0)
					return bankSize * 1024;
				return -1;
			}
		}

		/// <summary>
		/// Determ Unknown controller
		/// </summary>
		public bool IsUnknown
		{
			get
			{
				// True when any one of the three hardware fields is still at its unknown default.
				return controllerType == ControllerType.Unknown || bankSize == -1 || readerType == ControllerInfo.ReaderType.Unknown;
			}
		}

		public bool IsAPB
		{
			get { return this.controllerType == ControllerType.APB; }
		}

		/// <summary>
		/// Ëïîîó˜Â
		/// </summary>
		public bool IsEquals(object obj)
		{
			// Same test as Equals plus an equal address, so it tells apart identical controllers
			// on different lines.
			ControllerInfo item = obj as ControllerInfo;
			if (item == null) return false;
			return
				this.address.Equals(item.address)
				&& this.bankSize == item.bankSize
				&& this.controllerType == item.controllerType
				&& this.readerType == item.readerType;
		}

		public override bool Equals(object obj)
		{
			ControllerInfo item = obj as ControllerInfo;
			if (item == null) return false;
			// The address is left out, so controllers of the same kind on different lines compare
			// equal here.
			return
				this.bankSize == item.bankSize
				&& this.controllerType == item.controllerType
				&& this.readerType == item.readerType;
		}

		public override int GetHashCode()
		{
			// Built from the same three fields as Equals, so equal objects share a hash. For
			// example, APB (2), Proximity (2) and bank 4 give (2 << 16) ^ (2 << 8) ^ 4 = 131588.
			return ((int)this.controllerType << 16) ^ ((int)this.readerType << 8) ^ (this.bankSize);
		}

		public override string ToString()
		{
			// The line number, bank size text, type name and reader name are placed into a
			// localized format string.
			return CommonLibraryContext.resResource.ControllerInfo_ToString(this.NumberInLine.ToString(), this.BankSizeName, this.ControllerTypeName, this.ReaderTypeName);
		}
	}
}
