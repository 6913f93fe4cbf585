/*
 * Database access contract whose queries take a caller-created list or object as the receiver of
 * results instead of returning one. Three reading methods also come in a second form that adds a
 * spDBName string. Every member except SetModel reports through OperationResult, and SetModel
 * attaches an IModel to the provider.
 */
using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface IDatabaseProvider
	{
 
		/// <summary>
		/// The caller creates dbObjList before the call, since it is passed by value rather than as
		/// out.
		/// </summary>
		OperationResult GetObjectListByFilter( DatabaseRequest request, DatabaseObjectList dbObjList );
		OperationResult GetObjectListByFilter( DatabaseRequest request, DatabaseObjectList dbObjList, string spDBName );
		 
		OperationResult GetDatabaseObjectById(int id, DatabaseObject dbObj, string spDBName);
		OperationResult GetDatabaseObjectById( int id, DatabaseObject dbObj );
		OperationResult GetDatabaseObjectList(DatabaseObjectList dbObjList, string spDBName);
		OperationResult GetDatabaseObjectList(DatabaseObjectList dbObjList);
		OperationResult GetDatabaseObjectDeletedList(DatabaseObjectList dbObjList);
		OperationResult GetDatabaseObjectListLast(DatabaseObjectList dbObjList, int lastID );
		OperationResult GetDatabaseObjectListTop(DatabaseObjectList dbObjList, int topCount );
		 
		OperationResult SetDatabaseObjectById(DatabaseObject dbObj);
		 
		OperationResult AddDatabaseObject(DatabaseObject dbObj);
		 
		OperationResult RemoveDatabaseObjectById(Type dbObjType, int id, string eventAction);
		OperationResult RemoveDatabaseObjectList(Type dbObjType);
		OperationResult RemoveDatabaseObjectList(ArrayList item_list);

		OperationResult SetTaskConfig(TaskConfig taskConfig);
		 
		OperationResult GetAuthorizationInfo(ref AuthorizationInfo info);
		 
		OperationResult CloseConnection();
		 

		/// <summary>
		/// ref lets a caller-supplied version value go in and come back updated.
		/// </summary>
		OperationResult GetDbVersion(ref VersionComponent ver );

		/// <summary>
		/// ref here, where ILogicServerForWorkStation uses out for the same string.
		/// </summary>
		OperationResult GetSerializedObjectByType( Type objectType, ref string serializedObject );

		void SetModel(IModel model);

	}
}
