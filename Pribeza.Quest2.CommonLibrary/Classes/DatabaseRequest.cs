/*
 * Carries the parameters of a database query: an optional filter, the type to build results as,
 * and a timeout that defaults to 1.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseRequest
	{
		protected BaseFilter filter = null;
		protected System.Type destType = typeof(System.Object);
		protected int queryTimeout = 1;
		public DatabaseRequest()
		{
			
		}
		#region Properies
		public BaseFilter Filter{ get{return filter;} set{filter = value;}}
		public System.Type DestType{ get{return destType;} set{destType = value;}}
		public int QueryTimeout{ get{return queryTimeout;} set{queryTimeout = value;}}

		#endregion
	}
}
