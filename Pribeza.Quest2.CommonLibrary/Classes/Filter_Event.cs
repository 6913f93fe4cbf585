using System;
using System.Collections;
using System.Text;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Фильтр событий журнала: период и списки Id объектов по типам
	/// (пустой список - без ограничения по этому типу).
	/// XmlData: &lt;Root Begin="yyyy-MM-dd HH:mm:ss" End="..."&gt;&lt;User&gt;&lt;Id&gt;1&lt;/Id&gt;...&lt;/User&gt;...&lt;/Root&gt;
	/// </summary>
	[Serializable]
	public class Filter_Event : BaseFilter
	{
		private DateTime beginDateTime = DateTime.Today;
		private DateTime endDateTime = DateTime.Today.AddDays(1D).AddSeconds(-1D);
		private Hashtable listObjID = new Hashtable();

		public DateTime BeginDateTime
		{
			get { return beginDateTime; }
			set { beginDateTime = value; }
		}

		public DateTime EndDateTime
		{
			get { return endDateTime; }
			set { endDateTime = value; }
		}

		public Hashtable ListObjID
		{
			get { return listObjID; }
			set { listObjID = value; }
		}

		protected override bool ParseToXmlData()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<Root Begin=\"{0:yyyy-MM-dd HH:mm:ss}\" End=\"{1:yyyy-MM-dd HH:mm:ss}\">", beginDateTime, endDateTime);
			foreach (DictionaryEntry de in listObjID)
			{
				ArrayList list = de.Value as ArrayList;
				if (list == null || list.Count == 0) continue;
				sb.AppendFormat("<{0}>", ((Type)de.Key).Name);
				foreach (int id in list)
					sb.AppendFormat("<Id>{0}</Id>", id);
				sb.AppendFormat("</{0}>", ((Type)de.Key).Name);
			}
			sb.Append("</Root>");
			xmlData = sb.ToString();
			return true;
		}
	}
}
