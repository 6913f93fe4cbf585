/*
 * Turns filter settings into an XML string that is rebuilt from the current state whenever it is
 * read or prepared for the database.
 */
using System;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Summary description for CBaseFilter.
	/// </summary>
	[Serializable]
	public class BaseFilter
	{
		protected string xmlData = "";

		public BaseFilter()
		{
		}

		[SetParamToDB]
		public string XmlData
		{
			get
			{
				ParseToXmlData();
				return xmlData;
			}
		}

		public virtual bool PrepareForSendToDB()
		{
			return ParseToXmlData();
		}

		/// <summary>
		/// The base version writes only an empty Root element and always succeeds.
		/// </summary>
		protected virtual bool ParseToXmlData()
		{

			xmlData="<Root> </Root>";
			return true;
		}

	}
}
