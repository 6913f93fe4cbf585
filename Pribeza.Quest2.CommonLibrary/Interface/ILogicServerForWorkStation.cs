/*
 * Combines the authorization, send and ping contracts with a set of database calls. Unlike
 * IDatabaseProvider, these calls name the object kind by System.Type and hand results back through
 * out parameters, so callers need not pre-create lists or objects. Each member reports through
 * OperationResult.
 */
using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface ILogicServerForWorkStation : IAuthorization, ISend, IPing
	{

		//authorization interface functions see IAuthorization
		//ping interface functions see IPing
		//send interface functions see ISend

		//interface functions for DB
		OperationResult IsConfigOk();
		/// <summary>
		/// dbObjList is out, so any list the caller held beforehand is replaced.
		/// </summary>
		OperationResult GetObjectListByFilter( DatabaseRequest request, out DatabaseObjectList dbObjList );
		OperationResult GetDatabaseObjectList( Type dbObjType, out DatabaseObjectList dbObjList );
		OperationResult GetDatabaseObjectDeletedList( Type dbObjType, out DatabaseObjectList dbObjList );
		OperationResult GetDatabaseObjectListLast( Type dbObjType, int lastID, out DatabaseObjectList dbObjList );
		OperationResult GetDatabaseObjectListTop( Type dbObjType, int topCount, out DatabaseObjectList dbObjList );
		OperationResult GetDatabaseObjectById( Type dbObjType, int id, out DatabaseObject dbObj );
		/// <summary>
		/// states comes back as an untyped ArrayList, so callers must cast its entries themselves.
		/// </summary>
		OperationResult GetDatabaseObjectStatesById( Type dbObjType, int id, out ArrayList states );
		OperationResult SetDatabaseObjectById( DatabaseObject dbObj );
		/// <summary>
		/// Overload taking a whole DatabaseObjectList instead of a single object.
		/// </summary>
		OperationResult SetDatabaseObjectById(DatabaseObjectList dbObj);

		/// <summary>
		/// id comes back as an out value alongside the OperationResult.
		/// </summary>
		OperationResult AddDatabaseObject( DatabaseObject dbObj, out int id );
		OperationResult RemoveDatabaseObjectById( Type dbObjType, int id, string eventAction );

		/// <summary>
		/// Two removal overloads: one takes an untyped ArrayList, the other takes only a Type.
		/// </summary>
		OperationResult RemoveDatabaseObjectList(ArrayList item_list);
		OperationResult RemoveDatabaseObjectList(Type dbObjType);

		OperationResult GetSerializedObjectByType( Type objectType, out string serializedObject );
		OperationResult GetCurrentLicence(out LicenceDescrition licence);

		OperationResult GetCurrentVersion( out VersionComponent ver);
	}
}
