/*
 * Model contract that answers lookups keyed by System.Type directly, returning lists, single
 * objects, link lists and filtered lists. It also accepts events, orders and added objects, and
 * those three calls report through OperationResult.
 */
using System.Collections;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface IModel
	{
		/// <summary>
		/// Lookups return their values directly, with no OperationResult, unlike IDatabaseProvider.
		/// </summary>
		DatabaseObjectList GetDatabaseObjectList(  System.Type type );
		DatabaseObject GetDatabaseObjectByID( System.Type type, int id );
		DatabaseObject GetDatabaseObjectByID( System.Type type, int id,bool deleted );
		ArrayList GetDatabaseObjectLinkList(System.Type type);
		bool CheckEntityDatabaseObjectLinkByID( System.Type type, int id );
		DatabaseObjectList GetFiltredObjectList( DatabaseRequest request );

		OperationResult TreatEvent( Event ev );
		OperationResult SendOrder( Order order );
		 

		OperationResult AddDatabaseObject( DatabaseObject obj, int oper_id, int ext_system_type);


	}
}
