/*
 * Serializable value record holding item_id, event_descr and an item System.Type.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	[Serializable]
	public struct RemoveItem
	{
		public int item_id;
		public string event_descr;
		public System.Type item_type;
	}
}
