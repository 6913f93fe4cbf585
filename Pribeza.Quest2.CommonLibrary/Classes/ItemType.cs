using System;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Тип объекта учета (используется в сообщениях)
	/// </summary>
    [Serializable]
	public class ItemType: DatabaseObjectWithName
	{
		/// <summary>
		/// Starts with an empty name, unlike Firm, which takes its default name from resources.
		/// </summary>
		public ItemType():base("", 256)
		{
		}
	}
}
