/*
 * Holds licence limits and feature flags: counts of access points, keys, workstations and device
 * servers, a device-type bitmask and an additional-systems bitmask. Feature checks each test one
 * bit of these masks. PrepareToWork widens a trial licence. CopyValueTo and CheckLicenceFromPCS
 * copy values to another instance or compare with it, and ListDescription renders the licence as
 * category/name/value rows for a grid.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Pribeza.Quest2.CommonLibrary.Classes; 

namespace Pribeza.Quest2.CommonLibrary.Classes{
	/// <summary>
	/// Summary description for LicenceDescrition.
	/// </summary>
	[Serializable]
	public class LicenceDescrition
	{
		#region Values
		private uint hasp_id = 0;
		private en_Type type = en_Type.Unknown;
		private int ws_number = 0;
		private int ap_number = 0;
		private int key_number = 0;
		private int ds_number = 0;
		/// <summary>
		/// Bit i set means device type i+1 is licensed; see IsDeviceTypeAccessible.
		/// </summary>
		private int dev_types_mask = 0;
		private bool net = false;
		/// <summary>
		/// Defaults to -1, unlike the other counts; CopyValueTo copies it, but CheckLicenceFromPCS
		/// does not compare it.
		/// </summary>
		private int day_number = -1;
		/// <summary>
		/// Bitmask made of the AditionalSystemShift flags below.
		/// </summary>
		private int additional_systems = 0;
		#endregion

		public uint HaspID
		{
			get
			{
				return hasp_id;
			}
			set
			{
				hasp_id = value;
			}
		}

		public en_Type LicenceType
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public int WSNumber
		{
			get{return ws_number;}
			set{ws_number = value;}
		}
		public int APNumber
		{
			get{return ap_number;}
			set{ap_number = value;}
		}

		public int KeyNumber
		{
			get
			{
				return key_number;
			}
			set
			{
				key_number = value;
			}
		}

		public int DSNumber
		{
			get{return ds_number;}
			set{ds_number = value;}
		}

		public int DevTypesMask
		{
			get{return dev_types_mask;}
			set{dev_types_mask = value;}
		}

		public bool Net
		{
			get{return net;}
			set{net = value;}
		}

		public int DayNumber
		{
			get{return day_number;}
			set{day_number = value;}
		}

		public int AdditionalSystems
		{
			get{return additional_systems;}
			set{additional_systems = value;}
		}

		/// <summary>
		/// XmlIgnore keeps this computed flag out of XML serialization, since it is derived from
		/// AdditionalSystems.
		/// </summary>
		[XmlIgnore]
		public bool IsPhotoVerificationAccessible
		{
			get{return (this.AdditionalSystems & (int)AditionalSystemShift.PhotoVer) > 0;}
		}

		/// <summary>
		/// Bit values within AdditionalSystems; each feature check ANDs with one of them, so
		/// AdditionalSystems 0x06 enables PhotoVer and Integration_VN but not TimeControl.
		/// </summary>
		private enum AditionalSystemShift:int
		{
			TimeControl	= 1 << 0,
			PhotoVer	= 1 << 1,
			Integration_VN = 1 << 2,
			Integration_LanviTo = 1 << 3,
			TimeLimitedCard = 1 << 4
		}

		public bool IsTimeControlAccessible()
		{
			return (this.AdditionalSystems & (int)AditionalSystemShift.TimeControl) > 0;
		}

		public bool IsIntegration_VN_Accessible()
		{
			return (this.AdditionalSystems & (int)AditionalSystemShift.Integration_VN) > 0;
		}

		public bool IsIntegration_LanviTo_Accessible()
		{
			return (this.AdditionalSystems & (int)AditionalSystemShift.Integration_LanviTo) > 0;
		}

        /// <summary>
        /// Property wrapper over IsIntegration_LanviTo_Accessible, excluded from XML like the other
        /// computed flag.
        /// </summary>
        [XmlIgnore]
		public bool IsIntegrationLanviToAccessible
		{
			get
			{
				return this.IsIntegration_LanviTo_Accessible();
			}
		}

		public bool IsTimeLimitedCardAccessible
		{
			get
			{
				return (this.AdditionalSystems & (int)AditionalSystemShift.TimeLimitedCard) > 0;
			}
		}

		/// <summary>
		/// Device type n maps to bit n-1 of DevTypesMask; for example, a type whose value is 3 is
		/// allowed when mask bit 0x04 is set.
		/// </summary>
		public bool IsDeviceTypeAccessible(DeviceTypeEnum dev_type)
		{
			return (this.DevTypesMask >> ((int)dev_type - 1)  & 0x01) == 1;
		}
		//Trial ---> to Business
		public void PrepareToWork()
		{
			// Only a Trial licence is changed; any other type returns untouched.
			if(this.LicenceType != en_Type.Trial)
				return;
			//permit integration with LanviTo
			this.AdditionalSystems |= (int)AditionalSystemShift.Integration_LanviTo;
			// Time-limited cards are also enabled for every trial licence, before the limits check
			// below.
			this.AdditionalSystems |= (int)AditionalSystemShift.TimeLimitedCard;
			// Both ORs above leave AdditionalSystems nonzero, so the reset is triggered by a zero
			// APNumber, DevTypesMask or KeyNumber. It then sets the low sixteen bits of both masks
			// and the two counts, which ListDescription shows as 65535, and zeroes the workstation
			// and device-server counts.
			if(	this.APNumber == 0 ||
				this.DevTypesMask == 0 ||
				this.AdditionalSystems == 0 ||
				this.KeyNumber == 0)
			{
				this.APNumber = 0xFFFF;
				this.DevTypesMask = 0xFFFF;
				this.AdditionalSystems = 0xFFFF;
				this.KeyNumber = 0xFFFF;
				this.WSNumber = 0x00;
				this.DSNumber = 0x00;
			}
 		}

		/// <summary>
		/// Copies every value except HaspID, so the target keeps its own ID.
		/// </summary>
		public void CopyValueTo(LicenceDescrition lic)
		{
			lic.ap_number = this.ap_number;
			lic.dev_types_mask = this.dev_types_mask;
			lic.key_number = this.key_number;
			lic.net = this.net;
			lic.type = this.type;
			lic.ws_number = this.ws_number;
			lic.additional_systems = this.additional_systems;
			lic.day_number = this.day_number;
			lic.ds_number = this.ds_number;
		}

		/// <summary>
		/// Demo has the same value as Trial (1), so the two cannot be told apart at runtime.
		/// </summary>
		public enum en_Type:int
		{
			Unknown = 0,//не открылся ключ, недоступно
			Trial,//лицензия 30 дней и отдельное ПО вывод фото от 50 записей
			Light,//нет ПО вывод фото, трафика, террит, ускор управление, работа по сети
			Business,//только ПО трафик и террит нет возможности раб по сети
			Global,//(любой WS, доп Монитор) + все функционалы        
			Demo = Trial
		}

		/// <summary>
		/// Builds a new list on every read: six Yes/No feature rows, then four limit rows, with all
		/// texts taken from the library resources. A limit shows the no-limit text only when it is
		/// negative; zero and positive counts are printed as numbers.
		/// </summary>
		[XmlIgnore]
		public ArrayList ListDescription
		{
			get
			{
				ArrayList table = new ArrayList();

				GridRecord rec = null;
				//FUNCTIONS
				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Function;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Function_IntegrationVN;
				rec.Value = this.IsIntegration_VN_Accessible() ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_Yes : CommonLibraryContext.resResource.LicenceDescription_GridRecord_No;
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Function;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Function_IntegrationLanviTo;
				rec.Value = this.IsIntegration_LanviTo_Accessible() ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_Yes : CommonLibraryContext.resResource.LicenceDescription_GridRecord_No;
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Function;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Function_Photoverification;
				rec.Value = this.IsPhotoVerificationAccessible ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_Yes : CommonLibraryContext.resResource.LicenceDescription_GridRecord_No;
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Function;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Function_TimeControl;
				rec.Value = this.IsTimeControlAccessible() ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_Yes : CommonLibraryContext.resResource.LicenceDescription_GridRecord_No;
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Function;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Function_DeviceType_Quest;
				// Only the Quest device type gets a row; other bits of DevTypesMask are not shown.
				rec.Value = this.IsDeviceTypeAccessible(DeviceTypeEnum.Quest) ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_Yes : CommonLibraryContext.resResource.LicenceDescription_GridRecord_No;
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Function;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Function_TimeLimitedCard;
				rec.Value = this.IsTimeLimitedCardAccessible ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_Yes : CommonLibraryContext.resResource.LicenceDescription_GridRecord_No;
				table.Add(rec);

				//LIMITS
				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Limit;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Limit_AP;
				rec.Value = this.APNumber < 0 ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_NoLimit : this.APNumber.ToString();
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Limit;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Limit_Keys;
				rec.Value = this.KeyNumber < 0 ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_NoLimit : this.KeyNumber.ToString();
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Limit;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Limit_WS;
				rec.Value = this.WSNumber < 0 ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_NoLimit : this.WSNumber.ToString();
				table.Add(rec);

				rec = new GridRecord();
				rec.Category = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Category_Limit;
				rec.Name = CommonLibraryContext.resResource.LicenceDescription_GridRecord_Limit_DS;
				rec.Value = this.DSNumber < 0 ? CommonLibraryContext.resResource.LicenceDescription_GridRecord_NoLimit : this.DSNumber.ToString();
				table.Add(rec);
				return table;
			}
		}

		/// <summary>
		/// Compares limits, masks, HaspID and type field by field and returns false at the first
		/// difference; Net and DayNumber are not compared.
		/// </summary>
		public bool CheckLicenceFromPCS(LicenceDescrition lic)
		{
			if(lic.AdditionalSystems != this.AdditionalSystems) return false;
			if(lic.APNumber != this.APNumber) return false;
			if(lic.DevTypesMask != this.DevTypesMask) return false;
			if(lic.HaspID != this.HaspID) return false;
			if(lic.KeyNumber != this.KeyNumber) return false;
			if(lic.LicenceType != this.LicenceType) return false;
			if(lic.WSNumber != this.WSNumber) return false;
			if(lic.DSNumber != this.DSNumber) return false;
			return true;
		}
	}

}
