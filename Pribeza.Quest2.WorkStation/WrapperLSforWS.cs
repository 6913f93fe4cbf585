/*
 * Wraps a remote logic-server proxy so each workstation call is forwarded to it and any exception
 * comes back as an OperationResult instead of propagating. WSContext.Init builds one instance
 * around the object from Utils.FindServer and stores it in LSforWS, which StartSBLPinging and
 * LoadConfig then use. Methods returning database objects set each object's Model to the shared
 * WSContext.wsModel before handing them back. Most catches log through Quest2Logger, report
 * OperationResultType.SBLIsntFound and set out values to null or 0.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Interface;


namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Класс обʸртка для взаймодействия WorkStation с LogicServer'ом
	/// добавляет локально настройки приложения к методам.
	/// </summary>
	
	public class WrapperLSforWS:ILogicServerForWorkStation,IAuthorization,ISend,IPing
	{
		/// <summary>
		/// Set only in the constructor; if it is null, every call throws inside its try and returns
		/// SBLIsntFound.
		/// </summary>
		private ILogicServerForWorkStation RemotingLSforWS=null;
		
		public WrapperLSforWS(ILogicServerForWorkStation remotingLSforWS)
		{
			RemotingLSforWS=remotingLSforWS;
			
		}
			#region ILogicServerForWorkStation Members

		public OperationResult IsConfigOk()
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.IsConfigOk();
			}
			catch(Exception e)
			{
				// Any exception from the remote call, whatever its cause, is reported as
				// SBLIsntFound rather than passed on to the caller.
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		
		public OperationResult GetDatabaseObjectById(Type dbObjType, int id, out DatabaseObject dbObj)
		{
			OperationResult res;
			try
			{
				// If the server hands back a null object, assigning Model throws, so the catch
				// replaces the server's result with SBLIsntFound and dbObj with null.
				res=RemotingLSforWS.GetDatabaseObjectById(dbObjType, id, out dbObj);
				//присваеваем модель созданому объекту
				
				dbObj.Model=WSContext.wsModel;
				
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				// An out parameter must be assigned on every path, so each catch sets it before
				// returning.
				dbObj=null;
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		public OperationResult GetDatabaseObjectStatesById(Type dbObjType, int id, out ArrayList states)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.GetDatabaseObjectStatesById(dbObjType, id, out states);
				
				
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				// Only the server's result is forwarded here; the states are not attached to the
				// model.
				states=null;
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		public OperationResult SetDatabaseObjectById(DatabaseObject dbObj)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.SetDatabaseObjectById(dbObj);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		
		/// <summary>
		/// Overload for a whole list; same forwarding and fallback as the single-object version.
		/// </summary>
		public OperationResult SetDatabaseObjectById(DatabaseObjectList dbObjList)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.SetDatabaseObjectById(dbObjList);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		public OperationResult RemoveDatabaseObjectById(Type dbObjType, int id, string eventAction)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.RemoveDatabaseObjectById(dbObjType, id, eventAction);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		
		public OperationResult GetDatabaseObjectListTop(Type dbObjType, int topCount, out DatabaseObjectList dbObjList)
		{
			
			
			OperationResult res;
			try
			{
				// The loop runs only after the call returns; a null list makes foreach throw, so
				// the caller gets SBLIsntFound and a null list.
				res=RemotingLSforWS.GetDatabaseObjectListTop(dbObjType,topCount, out dbObjList);	
				//присваеваем модель  созданым объектам
				foreach (DatabaseObject dbObj in dbObjList)
				{
					
					dbObj.Model= WSContext.wsModel;
				}
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				dbObjList=null;
				Quest2Logger.Write(e, false);
			}
			return res;
		}

		public OperationResult GetDatabaseObjectListLast(Type dbObjType, int lastID, out DatabaseObjectList dbObjList)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.GetDatabaseObjectListLast(dbObjType,lastID, out dbObjList);	
				//присваеваем модель  созданым объектам
				
				foreach (DatabaseObject dbObj in dbObjList)
				{
					
					dbObj.Model= WSContext.wsModel;
				}
			}
			catch(Exception)
			{
				// Exceptions here become SBLIsntFound without being written to Quest2Logger.
				res=new OperationResult(OperationResultType.SBLIsntFound);
				dbObjList=null;
			}
			return res;
		}


		public OperationResult RemoveDatabaseObjectList(System.Collections.ArrayList item_list)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.RemoveDatabaseObjectList(item_list);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}

		/// <summary>
		/// Takes only a type, so the whole list of that type is sent for removal in one remote
		/// call.
		/// </summary>
		public OperationResult RemoveDatabaseObjectList(Type dbObjType)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.RemoveDatabaseObjectList(dbObjType);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}
	
		public OperationResult GetSerializedObjectByType(Type objectType, out string serializedObject)
		{
			OperationResult res;
			try
			{
				// WSContext.LoadConfig fetches the serialized TaskConfig through this and
				// deserializes serializedObject only when the returned result tests true.
				res=RemotingLSforWS.GetSerializedObjectByType(objectType, out serializedObject);

			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				serializedObject=null;
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		public OperationResult AddDatabaseObject( DatabaseObject dbObj, out int id)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.AddDatabaseObject(dbObj, out id);
			}
			catch(System.Net.Sockets.SocketException e)
			{
				// This catch must come before the general one, which would otherwise take every
				// exception; only a SocketException is reported as SBLIsntFound.
				res=new OperationResult(OperationResultType.SBLIsntFound);
				id=0;
				Quest2Logger.Write(e, false);
			}
			catch(Exception e)
			{
				// Any other exception is wrapped whole into the result instead of being mapped to
				// SBLIsntFound; id is 0 on both failure paths.
				res=new OperationResult(e);
				id=0;
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		

		public OperationResult GetObjectListByFilter(DatabaseRequest request, out DatabaseObjectList dbObjList)
		{
			OperationResult res;
			try
			{
				// Each object matching the request is attached to wsModel, the same way as the
				// list-by-type methods.
				res=RemotingLSforWS.GetObjectListByFilter(request, out dbObjList);	
				//присваеваем модель  созданым объектам
				foreach (DatabaseObject dbObj in dbObjList)
				{
					dbObj.Model=WSContext.wsModel;
				}
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				dbObjList=null;
				Quest2Logger.Write(e, false);
			}
			return res;
		}

		public OperationResult GetDatabaseObjectList(Type dbObjType, out DatabaseObjectList dbObjList)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.GetDatabaseObjectList(dbObjType,out dbObjList);
				foreach (DatabaseObject dbObj in dbObjList)
				{
					dbObj.Model=WSContext.wsModel;
				}
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				dbObjList=null;
				Quest2Logger.Write(e, false);
			}
			return res;
		}

		public OperationResult GetDatabaseObjectDeletedList(Type dbObjType, out DatabaseObjectList dbObjList)
		{
			OperationResult res;
			try
			{
				// Deleted objects are attached to wsModel as well, so they are handled like the
				// live lists returned by the other methods.
				res=RemotingLSforWS.GetDatabaseObjectDeletedList(dbObjType,out dbObjList);
				foreach (DatabaseObject dbObj in dbObjList)
				{
					dbObj.Model=WSContext.wsModel;
				}
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				dbObjList=null;
				Quest2Logger.Write(e, false);
			}
			return res;
		}
		#endregion

		#region IAuthorization Members

		public OperationResult GetAuthorizationInfo(ref AuthorizationInfo info)
		{
			OperationResult res;
			try
			{
				// Unlike the out-parameter methods, the catch does not reset info.
				res= RemotingLSforWS.GetAuthorizationInfo(ref info);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}

		public OperationResult Logoff_Operator(LogoffOperatorInfo info)
		{
			
			OperationResult res;
			try
			{
				// On failure the caller gets SBLIsntFound; nothing here retries the logoff.
				res= RemotingLSforWS.Logoff_Operator(info);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
				
			
			return res;
		}

		#endregion
		#region ISend Members

		public OperationResult  SendCommand(Order order)
		{
			OperationResult res;
			try
			{
				// Orders and events get no model attachment; only the server's result is
				// forwarded.
				res=RemotingLSforWS.SendCommand(order);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;	

		}

		public OperationResult SendEvent(Event ev)
		{
			OperationResult res;
			try
			{
				res=RemotingLSforWS.SendEvent(ev);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;	
		}
		#endregion

		#region IPing Members

		public OperationResult Ping(string host)
		{
			OperationResult res;
			try
			{
				// The host argument is not forwarded; the server always receives
				// WSContext.HostName, which Dns.GetHostName resolved once when WSContext's static
				// fields were initialized.
				res=RemotingLSforWS.Ping(WSContext.HostName);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;	
		}

		#endregion

		#region ILogicServerForWorkStation Members


		public OperationResult GetCurrentLicence(out LicenceDescrition licence)
		{
			

			// Assigned before the try because the catch leaves licence untouched and an out
			// parameter must be set on every path; on failure the caller gets null.
			licence = null;
			OperationResult res;
			try
			{
				res=RemotingLSforWS.GetCurrentLicence(out licence);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}

		public OperationResult GetCurrentVersion(out Pribeza.Quest2.CommonLibrary.Classes.ConfigData.VersionComponent ver)
		{
			// Same pre-assignment as the licence lookup, so a failed call returns SBLIsntFound
			// with ver null.
			ver = null;
			OperationResult res;
			try
			{
				res=RemotingLSforWS.GetCurrentVersion(out ver);
			}
			catch(Exception e)
			{
				res=new OperationResult(OperationResultType.SBLIsntFound);
				Quest2Logger.Write(e, false);
			}
			return res;
		}

		#endregion
	}
}
