/*
 * Maps database objects to SQL Server stored procedures through an Enterprise Library Database
 * named "Quest2", and builds each procedure name from the object's type name. Outgoing parameters
 * come from properties that carry the SetToDB, SetParamToDB, OutFromDB or ReturnFromDB attributes.
 * Incoming rows are copied by reflection into properties that carry GetFromDB, matched by property
 * name. Each public method builds a parameter list and passes it, with an optional reader
 * delegate, to the five-argument ExecuteStoredProc, which runs the procedure, feeds the reader to
 * the delegate and then copies output and return parameters back. The list-reading and add paths
 * also apply licence limits, using the model supplied through SetModel for current counts and
 * state templates.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Collections;
using System.Net;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary.Interface;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Pribeza.Quest2.DatabaseProvider
{
	/// <summary>
	/// Keeps one Database instance and one optional model for its whole lifetime; the licence can
	/// be replaced later through the write-only Licence property.
	/// </summary>
	public class SQLDatabaseProvider : IDatabaseProvider
	{
		private LicenceDescrition licence = null;
		/// <summary>
		/// Upper-cased so that comparisons with device server hosts, which are upper-cased as well,
		/// ignore case.
		/// </summary>
		private string hostName = Dns.GetHostName().ToUpper();
		/// <summary>
		/// Starts as the upper-cased host name; the constructor replaces it with a resolved address
		/// when resolution returns any.
		/// </summary>
		private string hostIP   = Dns.GetHostName().ToUpper();

		public LicenceDescrition Licence
		{
			set { licence = value; }
		}

		private string HostName
		{
			get { return this.hostName; }
		}

		private string HostIP
		{
			get { return this.hostIP; }
		}

		/// <summary>
		/// Reads only the first row and copies its GetFromDB columns into the receiver; an empty
		/// result gives QueryReturnsNoData and leaves the receiver unchanged.
		/// </summary>
		private OperationResult FillDatabaseObjectFromReader(IDataReader sender, ref object reciever)
		{
			OperationResult result;
			if (sender.Read())
			{
                SetObjectFromDataReader(reciever, sender);
				result = new OperationResult(true);
			}
			else
			{
				result = new OperationResult(OperationResultType.QueryReturnsNoData);
			}

			return result;			
		}

		/// <summary>
		/// Expects a RecieverObject and stores the first row's column named after its objectType
		/// plus "XML", so a type named T reads column TXML; the string cast throws if the value is
		/// DBNull.
		/// </summary>
		private OperationResult FillSerializedObjectFromReader(IDataReader sender, ref object reciever)
		{
			OperationResult result;

			if (sender.Read())
			{
				RecieverObject outObject = (RecieverObject)reciever;
				outObject.serializedObject = (string)sender.GetValue(sender.GetOrdinal(outObject.objectType.Name + "XML"));

				result = new OperationResult(true);
				
			}
			else
			{
				result = new OperationResult(OperationResultType.QueryReturnsNoData);
			}

			return result;
			
		}

		/// <summary>
		/// Unlike the other loaders, this one replaces the caller's receiver through ref with a
		/// newly deserialized object; an empty string gives QueryReturnsEmptyData and keeps the old
		/// receiver.
		/// </summary>
		private OperationResult FillObjectFromReaderByXML(IDataReader sender, ref object reciever)
		{
			OperationResult result;
			if (sender.Read())
			{
				Type recieverType = reciever.GetType();

				string serializedObject = (string)sender.GetValue(sender.GetOrdinal(recieverType.Name + "XML"));

				if (serializedObject != "")
				{
					reciever = (object)SerializedObject.DeserializeFrom(serializedObject);
					result = new OperationResult(true);
				}
				else
				{
					result = new OperationResult(OperationResultType.QueryReturnsEmptyData);
				}
			}
			else
			{
				result = new OperationResult(OperationResultType.QueryReturnsNoData);
			}

			return result;
		}

		/// <summary>
		/// Works on a raw SqlParameterCollection and sets only the first property that carries
		/// ReturnFromDB or OutFromDB, because the loop breaks after it; a failing assignment is
		/// logged and the method returns false instead of throwing.
		/// </summary>
		[Obsolete]
		private bool FillDatabaseObjectFromParameters(SqlParameterCollection sqlPars, object reciever)
		{
			bool result = false;

			PropertyInfo[] recieverProperties = reciever.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (PropertyInfo recieverProperty in recieverProperties)
			{
				ReturnFromDBAttribute retAttr = (ReturnFromDBAttribute)Attribute.GetCustomAttribute(recieverProperty, typeof(ReturnFromDBAttribute));
				OutFromDBAttribute outAttr = (OutFromDBAttribute)Attribute.GetCustomAttribute(recieverProperty, typeof(OutFromDBAttribute));

				if (retAttr != null || outAttr != null)
				{
					try
					{
						recieverProperty.SetValue(reciever, sqlPars["@" + recieverProperty.Name].Value, null);												
						result = true;
					}
					catch (Exception ex)
					{						
						Quest2Logger.Write(ex);
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Copies each ReturnFromDB or OutFromDB property from the command parameter named "@" plus
		/// the property name. The result stays NothingToReturn when no property carries either
		/// attribute and becomes success at the first match; a value the property type cannot take
		/// makes SetValue throw.
		/// </summary>
		private OperationResult FillDatabaseObjectFromParameters(Microsoft.Practices.EnterpriseLibrary.Data.DBCommandWrapper dbCommandWrapper, object reciever)
		{
			OperationResult result = new OperationResult(OperationResultType.NothingToReturn);

			PropertyInfo[] recieverProperties = reciever.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (PropertyInfo recieverProperty in recieverProperties)
			{
				ReturnFromDBAttribute retAttr = (ReturnFromDBAttribute)Attribute.GetCustomAttribute(recieverProperty, typeof(ReturnFromDBAttribute));
				OutFromDBAttribute outAttr    = (OutFromDBAttribute)Attribute.GetCustomAttribute(recieverProperty, typeof(OutFromDBAttribute));

				if (retAttr != null || outAttr != null)
				{
					recieverProperty.SetValue(reciever, dbCommandWrapper.GetParameterValue("@" + recieverProperty.Name) , null);
					if (!result)
					{
						result = new OperationResult(true);
					}
				}
			}

			return result;
		}
		
		/// <summary>
		/// Replaces the list contents with one new ItemType instance per row, so ItemType needs a
		/// public parameterless constructor; zero rows leave an empty list and still report
		/// success.
		/// </summary>
		private OperationResult FillDatabaseObjectListFromReader(IDataReader sender, ref object reciever)
		{
			OperationResult result = new OperationResult(true);
			DatabaseObjectList recieverList = (DatabaseObjectList)reciever;
			DatabaseObjectList EventType;
			
			// Without a model there are no state templates, and every row keeps the states it was
			// built with.
			if (this.model != null)
			{
				EventType = this.model.GetDatabaseObjectList(recieverList.ItemType);
			}
			else
			{
				EventType = null;
			}
            
			recieverList.Clear();

			while (sender.Read())
			{
				DatabaseObject resultObject = (DatabaseObject)Activator.CreateInstance(recieverList.ItemType);
				SetObjectFromDataReader(resultObject, sender);
				
				DatabaseObjectWithState withStateObject = resultObject as DatabaseObjectWithState;
				if (withStateObject != null && EventType != null)
				{
					// An object that has states takes the States collection of the model's object
					// with the same Id; this assignment shares the template's collection instance.
					// Without a matching template the object keeps its own states.
					if (withStateObject.States.Count > 0)
					{
						DatabaseObjectWithState templateEvent = EventType.GetById(resultObject.Id) as DatabaseObjectWithState;
						if (templateEvent != null)
						{
							withStateObject.States = templateEvent.States;
						}
					}
				}
				recieverList.Add(resultObject);
			}

			return result;
		}

		/// <summary>
		/// Sets each GetFromDB property from the column of the same name. A missing column makes
		/// GetOrdinal throw, and a DBNull value leaves the property at its current value.
		/// </summary>
		private void SetObjectFromDataReader(object o, IDataReader dr)
		{
			GetFromDBAttribute attr;
			PropertyInfo[] properties = o.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object value;
			foreach (PropertyInfo property in properties)
			{
				attr = (GetFromDBAttribute)Attribute.GetCustomAttribute(property, typeof(GetFromDBAttribute));			
				if (attr != null)
				{
					value = dr.GetValue(dr.GetOrdinal(property.Name));
					if ((value is DBNull) == false)
					{
						property.SetValue(o, value, null);
					}
				}
			}
		}

		/// <summary>
		/// Requests input and output parameters but no return value.
		/// </summary>
		private void SetSqlParamsFromObject(ArrayList sqlPars, object o)
		{
			SetSqlParamsFromObject(sqlPars, o, false);
		}

		/// <summary>
		/// Clears the list first, so parameters never pile up across calls. Each property that
		/// carries any of the four attributes becomes a parameter named "@" plus its name, and the
		/// first matching rule sets its direction: return value, then output, then input for
		/// SetToDB, then input for SetParamToDB. For example, a property marked both SetToDB and
		/// OutFromDB becomes Output when outFromDB is requested and Input otherwise; a property
		/// whose attributes were not requested is left out.
		/// </summary>
		private void SetSqlParamsFromObject(ArrayList sqlPars, object o, NeedTypesSqlParam need)
		{
			sqlPars.Clear();

			SetToDBAttribute setToDBAttr;
			ReturnFromDBAttribute returnFromDBAttr;
			OutFromDBAttribute outFromDBAttr;
			SetParamToDBAttribute setParamToDBAttr;

			PropertyInfo[] properties = o.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (PropertyInfo property in properties)
			{
				setToDBAttr = (SetToDBAttribute)Attribute.GetCustomAttribute(property, typeof(SetToDBAttribute));
				returnFromDBAttr = (ReturnFromDBAttribute)Attribute.GetCustomAttribute(property, typeof(ReturnFromDBAttribute));
				outFromDBAttr = (OutFromDBAttribute)Attribute.GetCustomAttribute(property, typeof(OutFromDBAttribute));
				setParamToDBAttr = (SetParamToDBAttribute)Attribute.GetCustomAttribute(property, typeof(SetParamToDBAttribute));			

				if (setToDBAttr != null || returnFromDBAttr != null || outFromDBAttr != null || setParamToDBAttr != null)
				{
					bool fl_need_param = true;
					SqlParameter newPar = null;
					object value = property.GetValue(o, null);
					// A null byte array gets an explicit VarBinary type, because a parameter built
					// from a null value has no type to infer.
					if (property.PropertyType == typeof(System.Byte[]) && value==null)
					{
						newPar = new SqlParameter("@" + property.Name, System.Data.SqlDbType.VarBinary);
						newPar.Value = null;
					}
					else
					{
						newPar = new SqlParameter("@" + property.Name, value);
					}

					if (need.returnFromDB && returnFromDBAttr != null)
					{
						newPar.Direction = ParameterDirection.ReturnValue;                  
					}
					else if (need.outFromDB && outFromDBAttr != null)
					{
						newPar.Direction = ParameterDirection.Output;
					}
					else if (need.setToDB && setToDBAttr != null)
					{
						newPar.Direction = ParameterDirection.Input;                 
					}
					else if (need.setParamToDB && setParamToDBAttr != null)
					{
						newPar.Direction = ParameterDirection.Input;                 
					}
					else
					{
						fl_need_param = false;
					}
					if (fl_need_param) { sqlPars.Add(newPar); }
				}
			}
		}

		/// <summary>
		/// Fixed request used by the insert and update paths: inputs and outputs always, return
		/// values only when asked. SetParamToDB properties, which filters use, are left out.
		/// </summary>
		private void SetSqlParamsFromObject(ArrayList sqlPars, object o, bool needReturnValue)
		{
			NeedTypesSqlParam need = new NeedTypesSqlParam();
			need.outFromDB = true;
			need.returnFromDB = needReturnValue;
			need.setParamToDB = false;
			need.setToDB = true;

			SetSqlParamsFromObject(sqlPars, o, need);
		}

		//Database provider constructors ----------------------------------------
		public SQLDatabaseProvider(LicenceDescrition lic)
		{
			// Creates the database from the "Quest2" configuration entry.
			licence = lic;
			quest2Db = DatabaseFactory.CreateDatabase("Quest2");

            //Resolve local machine ip
            IPHostEntry ihe = Dns.Resolve(Dns.GetHostName());       
            // Each pass overwrites hostIP, so it ends with the last address Dns.Resolve returns,
            // or keeps the host name if the list is empty.
            foreach (IPAddress ipadr in ihe.AddressList)
            {
                hostIP = ipadr.ToString();
            }
		}
		//-----------------------------------------------------------------------

		//public methods to use with database
		public OperationResult GetDatabaseObjectById(int id, DatabaseObject dbObj)
		{
			// An empty name makes the three-argument overload build the default procedure name.
			return GetDatabaseObjectById(id, dbObj, "");
		}

        public OperationResult GetObjectListByFilter(DatabaseRequest request, DatabaseObjectList dbObjList)
        {
           // A null name makes the three-argument overload build the default filtered procedure
           // name.
           return GetObjectListByFilter(request, dbObjList, null);
        }


		public OperationResult GetDatabaseObjectList(DatabaseObjectList dbObjList)
		{
			return GetDatabaseObjectList(dbObjList, "");
		}
		 
		public OperationResult GetDatabaseObjectById(int id, DatabaseObject dbObj, string spDBName)
		{
			Type type = dbObj.GetType();
			if (type.IsSubclassOf(typeof(Device)))
			{
				type = typeof(Device);				
			}

			if (spDBName == "" || spDBName == null)
			{
				spDBName = "Get" + type.Name + "List";
			}

			ArrayList _spParamArray = new ArrayList();

			SqlParameter _spPar = new SqlParameter("@id", System.Data.SqlDbType.Int);
			_spPar.Value = id;		
			_spParamArray.Add(_spPar);

			object reciever = dbObj;
			return ExecuteStoredProc(spDBName, _spParamArray, ref reciever, new DLoadFromSqlDataReader(FillDatabaseObjectFromReader));
		}
				
		private OperationResult ExecuteStoredProc(string spName, ref object reciever, DLoadFromSqlDataReader loaderDelegate)
		{
			return ExecuteStoredProc(spName, null, ref reciever, loaderDelegate);
		}

		private OperationResult ExecuteStoredProc(string spName, ArrayList spParamArray, ref object reciever)
		{
			return ExecuteStoredProc(spName, spParamArray, ref reciever, null);
		}

		/// <summary>
		/// Gives the parameter copy-back a bare object as receiver; a bare object has no attributed
		/// properties, so any output parameters yield NothingToReturn.
		/// </summary>
		private OperationResult ExecuteStoredProc(string spName, ArrayList spParamArray)
		{			
			object reciever = new Object();
			return ExecuteStoredProc(spName, spParamArray, ref reciever, null);
		}

		/// <summary>
		/// Copies each SqlParameter into a new stored-procedure command wrapper, keeping name,
		/// type, direction and value, and records whether any parameter expects a value back. The
		/// reader goes to the delegate when one is given; with no delegate the reader is opened and
		/// closed without being read.
		/// </summary>
		private OperationResult ExecuteStoredProc(string spName, ArrayList spParamArray, ref object reciever, DLoadFromSqlDataReader loaderDelegate, int timeout)
		{
			OperationResult result = new OperationResult(true);
			bool fl_retParam_exist = false;

			IDataReader drd = null;
            
			DBCommandWrapper sqlCmd = quest2Db.GetStoredProcCommandWrapper(spName);
			
			try
			{                
				if (spParamArray != null)
				{
					foreach (SqlParameter sqlPar in spParamArray)
					{
						sqlCmd.AddParameter(sqlPar.ParameterName, sqlPar.DbType, sqlPar.Direction, sqlPar.SourceColumn, sqlPar.SourceVersion, sqlPar.Value);
						if (!fl_retParam_exist)
						{
							if (sqlPar.Direction == ParameterDirection.ReturnValue || sqlPar.Direction == ParameterDirection.Output)
							{
								fl_retParam_exist = true;
							}
						}
					}
				}

                // The timeout is set per call; overloads that do not choose one pass 60.
                sqlCmd.CommandTimeout = timeout;
				drd = quest2Db.ExecuteReader(sqlCmd);
				if (result && loaderDelegate != null)
				{
					result = loaderDelegate(drd, ref reciever);
				}
			}
			catch (Exception ex)
			{				
				// Any exception becomes a failed OperationResult built from it. Logging happens
				// only when that result has no defined stored-procedure result type or has
				// Unknown. In that case a SqlException is replaced by a plain failure that carries
				// the server message, and any other exception is logged with extra information.
				result = new OperationResult(ex);			

				if (!Enum.IsDefined(typeof(StoredProcResult), result.StoredProcResultType) || (result.StoredProcResultType == StoredProcResult.Unknown))
				{
					SqlException sqlEx = ex as SqlException;
					bool fl_AddInformation = false;
					
					if (sqlEx == null)
					{
						fl_AddInformation = true;
					}
					else
					{
						result = new OperationResult(false, sqlEx.Message);
					}

					Quest2Logger.Write(ex, fl_AddInformation);
				}
				
			}
			finally
			{
				// Output and return parameters are read only after the reader is closed, because
				// SqlClient fills them at that point. When they exist and the call has succeeded
				// so far, the copy-back result replaces the loader's result; for example, a loader
				// success turns into NothingToReturn if the receiver has no matching properties.
				// If ExecuteReader threw, there is no reader and nothing is copied back.
				if (drd != null)
				{
					drd.Close();
					if (result)
					{
						if (fl_retParam_exist)
						{
							result = FillDatabaseObjectFromParameters(sqlCmd, reciever);
						}
					}
				}				
			}



			return result;
		}

        private OperationResult ExecuteStoredProc(string spName, ArrayList spParamArray, ref object reciever, DLoadFromSqlDataReader loaderDelegate)
        {
            // Supplies the default timeout of 60 for calls that do not choose one.
            return this.ExecuteStoredProc(spName, spParamArray, ref reciever, loaderDelegate, 60);
        }
		

		/// <summary>
		/// The default name joins the destination type and the filter type, for example
		/// GetFilteredXListByY for X and Y. Only the filter's SetParamToDB properties become input
		/// parameters.
		/// </summary>
		public OperationResult GetObjectListByFilter(DatabaseRequest request, DatabaseObjectList dbObjList, string spDBName)
		{
			if (spDBName == "" || spDBName == null)
			{
				spDBName = "GetFiltered" + request.DestType.Name + "ListBy" + request.Filter.GetType().Name;
			}
			ArrayList _spParamArray = new ArrayList();
			NeedTypesSqlParam need = new NeedTypesSqlParam();
			need.setParamToDB = true;
			SetSqlParamsFromObject(_spParamArray, request.Filter, need);

			object reciever = dbObjList;
            // QueryTimeout is multiplied by 60 before it reaches CommandTimeout, so a QueryTimeout
            // of 2 gives 120.
            int timeout = 60 * request.QueryTimeout;
           	OperationResult result = ExecuteStoredProc(spDBName, _spParamArray, ref reciever, new DLoadFromSqlDataReader(FillDatabaseObjectListFromReader), timeout);
			return result;
		}

		/// <summary>
		/// Loads the whole list, then trims or flags it against the licence and removes rows for
		/// modules the licence does not enable. A licence result replaces whatever result the
		/// execution returned.
		/// </summary>
		public OperationResult GetDatabaseObjectList(DatabaseObjectList dbObjList, string spDBName)
		{
			Type type = dbObjList.ItemType;
			if (type.IsSubclassOf(typeof(Device)))
			{
				type = typeof(Device);				
			}

			if (spDBName == "" || spDBName == null)
			{
				spDBName = "Get" + type.Name + "List";
			}

			object reciever = dbObjList;
			OperationResult result = ExecuteStoredProc(spDBName, ref reciever, new DLoadFromSqlDataReader(FillDatabaseObjectListFromReader));

			if ((type.IsSubclassOf(typeof(Key))) || (type == typeof(Key)))
			{
				// Keeps the first KeyNumber entries by dropping from the end: 10 keys with
				// KeyNumber 8 removes the last 2 and reports LicenceLimitation.
				if (dbObjList.Count > this.licence.KeyNumber)
				{
					int removeCount = dbObjList.Count - this.licence.KeyNumber;
					for (int i = 0; i < removeCount; i++)
					{
						dbObjList.RemoveAt(dbObjList.Count - 1);
					}
					result = new OperationResult(OperationResultType.LicenceLimitation);
				}
			}
			else if (type.IsSubclassOf(typeof(AccessPointBase)))
			{
				// Applies the same trimming to access point subclasses, against APNumber.
				if (dbObjList.Count > this.licence.APNumber)
				{
					int removeCount = dbObjList.Count - this.licence.APNumber;
					for (int i = 0; i < removeCount; i++)
					{
						dbObjList.RemoveAt(dbObjList.Count - 1);
					}
					result = new OperationResult(OperationResultType.LicenceLimitation);
				}
			}
			else if (type == typeof(DeviceType))
			{
				
				foreach (DeviceType item in dbObjList)
				{
					if (!this.licence.IsDeviceTypeAccessible(item.DeviceTypeEnumMy))
					{
						dbObjList.Remove(item);
					}
				}				
			}
			else if (type.IsSubclassOf(typeof(DeviceServer)) || type == typeof(DeviceServer))
			{
                // Local servers, whose host matches this machine's name or address ignoring case,
                // never count. When the list exceeds a positive DSNumber, only remote servers are
                // counted, and LicenceLimitation is reported if there are more than DSNumber of
                // them; nothing is removed.
                if (this.licence.DSNumber > 0 && dbObjList.Count > this.licence.DSNumber)
                {
					int cnt = 0;
					foreach (DeviceServer device in dbObjList)
					{
						if (device != null)
						{
							if (!(device.Detail.host.ToUpper() == this.HostName || device.Detail.host.ToUpper() == this.HostIP))
							{
								cnt++;
							}
						}
					}
					if(cnt > this.licence.DSNumber)
					{
						result = new OperationResult(OperationResultType.LicenceLimitation);
					}
				}
                else if (this.licence.DSNumber == 0)
                {
			        // With DSNumber 0, the scan runs from the end and reports LicenceLimitation at
			        // the first remote server it finds.
			        for (int i = dbObjList.Count-1; i > -1; i--)
			        {
				        DeviceServer itemDS = dbObjList[i] as DeviceServer;
				        if (itemDS != null)
				        {
					        if (!(itemDS.Detail.host.ToUpper() == this.HostName || itemDS.Detail.host.ToUpper() == this.HostIP))
					        {
						        result = new OperationResult(OperationResultType.LicenceLimitation);
						        break;
					        }
				        }
			        }
                }
		    }

		    // When time control is not licensed, the policies with the listed IDs and their role
		    // links are removed, and the schedule, door group, absence, absence type and calendar
		    // lists are emptied.
		    if (this.licence.IsTimeControlAccessible() == false)
			{
                //Убираем политики и роли для панели TimeControl
				if (type == typeof(SecurityPolicy))
				{
					// Walking backwards stops RemoveAt from shifting entries that have not been
					// visited yet.
					for (int i = dbObjList.Count-1; i > -1; i--)
					{
						SecurityPolicy item = dbObjList[i] as SecurityPolicy;
						if (item.ID == 18 || item.ID == 16 || (item.ID >= 20 && item.ID <= 25))
						{
							dbObjList.RemoveAt(i);
						}
					}
				}

				if (type == typeof(Link_SecurityPolicyAndRole))
				{
					for (int i = dbObjList.Count-1; i > -1; i--)
					{
						Link_SecurityPolicyAndRole item = dbObjList[i] as Link_SecurityPolicyAndRole;
						if (item.SecurityPolicyID == 18 || item.SecurityPolicyID == 16 || (item.SecurityPolicyID >= 20 && item.SecurityPolicyID <= 25))
						{
							dbObjList.RemoveAt(i);
						}
					}
				}

				if (type.IsSubclassOf(typeof(WorkSchedule)) || type == typeof(WorkSchedule))
				{
					if (dbObjList.Count > 0) { dbObjList.Clear(); }
				}

				if (type.IsSubclassOf(typeof(WorkTimeDoorGroup)) || type == typeof(WorkTimeDoorGroup))
				{
					if (dbObjList.Count > 0) { dbObjList.Clear(); }
				}

				if (type.IsSubclassOf(typeof(Absence)) || type == typeof(Absence))
				{
					if (dbObjList.Count > 0) { dbObjList.Clear(); }
				}

				if (type.IsSubclassOf(typeof(AbsenceType)) || type == typeof(AbsenceType))
				{
					if (dbObjList.Count > 0) { dbObjList.Clear(); }
				}

                if (type.IsSubclassOf(typeof(Calendar)) || type == typeof(Calendar))
                {
                    if (dbObjList.Count > 0) { dbObjList.Clear(); }
                }
			}
            // When photo verification is unavailable, policy 26 and its role links are removed,
            // and the photo and passage window lists are emptied.
            if ((licence == null) || (licence.IsPhotoVerificationAccessible == false))
			{
                //Убираем политики и роли для панели фото верификации, и все данные работы с ними
                if (type == typeof(SecurityPolicy))
                {
                    for (int i = dbObjList.Count - 1; i > -1; i--)
                    {
                        SecurityPolicy item = dbObjList[i] as SecurityPolicy;
                        if (item.ID == 26)
                        {
                            dbObjList.RemoveAt(i);
                        }
                    }
                }

                if (type == typeof(Link_SecurityPolicyAndRole))
                {
                    for (int i = dbObjList.Count - 1; i > -1; i--)
                    {
                        Link_SecurityPolicyAndRole item = dbObjList[i] as Link_SecurityPolicyAndRole;
                        if (item.SecurityPolicyID == 26)
                        {
                            dbObjList.RemoveAt(i);
                        }
                    }
                }
                if (type != null)
                {
                    if (type.IsSubclassOf(typeof(UserPhoto)) || type == typeof(UserPhoto))
                    {
                        // Returns at once, so an emptied photo list skips the integration
                        // filtering below.
                        if (dbObjList.Count > 0) { dbObjList.Clear(); return result; }
                    }

                    if (type.IsSubclassOf(typeof(PassageWindow)) || type == typeof(PassageWindow))
                    {
                        if (dbObjList.Count > 0) { 
                            dbObjList.Clear(); 
                        }
                    }
                }
			}
            // When the integration module is unavailable, policies 38 and 40 to 46 and their role
            // links are removed.
            if ((licence == null) || (licence.IsIntegration_LanviTo_Accessible() == false))
            {
                //Убираем политики и роли для модуля работы с LanviTo, и все данные работы с ними
                if (type == typeof(SecurityPolicy))
                {
                    for (int i = dbObjList.Count - 1; i > -1; i--)
                    {
                        SecurityPolicy item = dbObjList[i] as SecurityPolicy;
                        if (item.ID == 38 || (item.ID >= 40 && item.ID <= 46))
                        {
                            dbObjList.RemoveAt(i);
                        }
                    }
                }

                if (type == typeof(Link_SecurityPolicyAndRole))
                {
                    for (int i = dbObjList.Count - 1; i > -1; i--)
                    {
                        Link_SecurityPolicyAndRole item = dbObjList[i] as Link_SecurityPolicyAndRole;
                        if (item.SecurityPolicyID == 38 || (item.SecurityPolicyID >= 40 && item.SecurityPolicyID <= 46))
                        {
                            dbObjList.RemoveAt(i);
                        }
                    }
                }
            }

			return result;
		}		   
		
		public OperationResult GetDatabaseObjectDeletedList(DatabaseObjectList dbObjList)
		{
			string _spName = "Get" + dbObjList.ItemType.Name + "List";
			ArrayList _spParamArray = new ArrayList();

			SqlParameter _spPar = new SqlParameter("@GetDeletedRecordFlag", System.Data.SqlDbType.Int);
			_spPar.Value = 1;		
			_spParamArray.Add(_spPar);

			object reciever = dbObjList;
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray, ref reciever, new DLoadFromSqlDataReader(FillDatabaseObjectListFromReader)); 
			
			return result;
		}

		public OperationResult GetDatabaseObjectListTop(DatabaseObjectList dbObjList, int topCount)
		{
			// Unlike GetDatabaseObjectList, neither this method nor the deleted and last variants
			// map Device subclasses to Device or apply licence filtering.
			string _spName = "Get" + dbObjList.ItemType.Name + "ListTop";
			ArrayList _spParamArray = new ArrayList();

			SqlParameter _spPar = new SqlParameter("@Top", System.Data.SqlDbType.Int);
			_spPar.Value = topCount;		
			_spParamArray.Add(_spPar);

			object reciever = dbObjList;
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray, ref reciever, new DLoadFromSqlDataReader(FillDatabaseObjectListFromReader)); 
			
			return result;
		}
		
		public OperationResult GetDatabaseObjectListLast(DatabaseObjectList dbObjList, int lastID)
		{
			// The procedure name puts Last before the type, as in GetLastXList, and lastID is
			// passed as @EventID.
			string _spName = "GetLast" + dbObjList.ItemType.Name + "List";
			ArrayList _spParamArray = new ArrayList();

			SqlParameter _spPar = new SqlParameter("@EventID", System.Data.SqlDbType.Int);
			_spPar.Value = lastID;		
			_spParamArray.Add(_spPar);

			object reciever = dbObjList;
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray, ref reciever, new DLoadFromSqlDataReader(FillDatabaseObjectListFromReader)); 

			return result;
		}
		
		/// <summary>
		/// Item subclasses are mapped to Item before the Device check, so SetItemById or
		/// SetDeviceById serves each family. Parameters include inputs and outputs but no return
		/// value, and no rows are read.
		/// </summary>
		public OperationResult SetDatabaseObjectById(DatabaseObject dbObj)
		{
			Type type = dbObj.GetType();
			if (type.IsSubclassOf(typeof(Item)))
			{
				type = typeof(Item);				
			}
			else if (type.IsSubclassOf(typeof(Device)))
			{
				type = typeof(Device);				
			}

			string _spName = "Set" + type.Name + "ById";
			ArrayList _spParamArray = new ArrayList();
			
			SetSqlParamsFromObject(_spParamArray, dbObj);
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray);
			
			return result;	
		}

		/// <summary>
		/// Checks licence counts against the model's current lists before inserting. It returns
		/// LicenceCount without touching the database when the new object would exceed a limit.
		/// These checks read this.model, so SetModel must have been called first.
		/// </summary>
		public OperationResult AddDatabaseObject(DatabaseObject dbObj)
		{
			Type type = dbObj.GetType();
			if (type.IsSubclassOf(typeof(Device)))
			{
				type = typeof(Device);				
			}

			if (type.IsSubclassOf(typeof(DeviceServer)) || type == typeof(DeviceServer))
			{
				DeviceServer newDS = dbObj as DeviceServer;
				// Only a remote server counts: with DSNumber 2 and 2 remote servers already
				// present, a third is refused.
				if (newDS != null && (!(newDS.Detail.host.ToUpper() == this.HostName || newDS.Detail.host.ToUpper() == this.HostIP)))
				{
					DatabaseObjectList dsList = this.model.GetDatabaseObjectList(typeof(DeviceServer));
					int count = 0;
					foreach (DeviceServer ds in dsList)
					{
						if (ds != null)
						{
							if (!(ds.Detail.host.ToUpper() == this.HostName || ds.Detail.host.ToUpper() == this.HostIP))
							{
								count++;
							}
						}
					}
					if (count >= this.licence.DSNumber)
					{
						return new OperationResult(OperationResultType.LicenceCount);
					}
				}
			}
			else if ((type.IsSubclassOf(typeof(Key))) || (type == typeof(Key)))
			{
				DatabaseObjectList keyList = this.model.GetDatabaseObjectList(typeof(Key));
				// A missing list is also refused; with KeyNumber 100 and 100 existing keys, the
				// next key is refused.
				if (keyList == null || keyList.Count >= licence.KeyNumber)
				{
					return new OperationResult(OperationResultType.LicenceCount);
				}
			}
			else if (type.IsSubclassOf(typeof(AccessPointBase)) || type == typeof(AccessPointBase))
			{
				DatabaseObjectList apList = this.model.GetDatabaseObjectList(typeof(AccessPointBase));
				if (apList == null || apList.Count >= licence.APNumber)
				{
					return new OperationResult(OperationResultType.LicenceCount);
				}
			}
			else if (type == typeof(QuestConfig))
			{
				QuestConfig newQuestCfg = dbObj as QuestConfig;
				
				DatabaseObjectList apList = this.model.GetDatabaseObjectList(typeof(AccessPointBase));
				// An APNumber of -1 lifts the limit here. Otherwise existing access points plus
				// the configuration's AccessPointCount must not exceed APNumber, so 30 existing
				// plus 4 against a limit of 32 is refused.
				if (apList == null || (licence.APNumber != -1 && (apList.Count + newQuestCfg.AccessPointCount) > licence.APNumber))
				{
					return new OperationResult(OperationResultType.LicenceCount);
				}
			}
			else if(type == typeof(Controller_Quest))
			{
				Controller_Quest controller = dbObj as Controller_Quest;
				if (controller == null)
				{
					return new OperationResult(OperationResultType.ControllersWithoutFirmware);
				}

				DatabaseObjectList apList = this.model.GetDatabaseObjectList(typeof(AccessPointBase));
				// Counts the controller's doors as new access points; this branch has no -1
				// exception.
				if (apList == null || (apList.Count + controller.DoorCount) > licence.APNumber)
				{
					return new OperationResult(OperationResultType.LicenceCount);
				}
			}

			string _spName = "Add" + type.Name;
			ArrayList _spParamArray = new ArrayList();
			
			// Return values are requested and dbObj itself is the receiver, so output and return
			// parameters are written back into dbObj.
			SetSqlParamsFromObject(_spParamArray, dbObj, true);
			object reciever = dbObj;
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray, ref reciever);
			return result;	
		}

		public OperationResult RemoveDatabaseObjectById(Type dbObjTypeEx, int id, string eventAction)
		{
			// Uses the same Item-then-Device mapping as SetDatabaseObjectById, giving
			// Remove<Type>ById with @id and the @Event text.
			Type type = dbObjTypeEx;
			if (type.IsSubclassOf(typeof(Item)))
			{
				type = typeof(Item);				
			}
			else if (type.IsSubclassOf(typeof(Device)))
			{
				type = typeof(Device);				
			}

			string _spName = "Remove" + type.Name + "ById";
			ArrayList _spParamArray = new ArrayList();
			
			SqlParameter _spPar = new SqlParameter("@id", System.Data.SqlDbType.Int);
			_spPar.Value = id;		
			_spParamArray.Add(_spPar);

			_spPar = new SqlParameter("@Event", System.Data.SqlDbType.NVarChar);
			_spPar.Value = eventAction;		
			_spParamArray.Add(_spPar);
	
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray);
			return result;
		}

		/// <summary>
		/// Batches removals into one XML string for RemoveEntityList. Each entry's cmd attribute
		/// holds the procedure name, the id and a trailing comma and space, and cmd_param holds the
		/// escaped description. An empty list sends an empty ExecList.
		/// </summary>
		public OperationResult RemoveDatabaseObjectList(ArrayList item_list)
		{
			string list = "";
			
			list += "<Root><ExecList>";
			
			foreach (RemoveItem rm_item in item_list)
			{
				Type type = rm_item.item_type;
				if (type.IsSubclassOf(typeof(Item)))
				{
					type = typeof(Item);				
				}
				else if (type.IsSubclassOf(typeof(Device)))
				{
					type = typeof(Device);				
				}

				string cmd = "Remove" + type.Name + "ById";
				
				string cmd_param = rm_item.event_descr;
				// Ampersands are escaped first so the entities added afterwards are not escaped
				// again; apostrophes must be escaped because the attribute values are quoted with
				// them.
				cmd_param = cmd_param.Replace("&", "&amp;");
				cmd_param = cmd_param.Replace("<", "&lt;");
				cmd_param = cmd_param.Replace(">", "&gt;");
				cmd_param = cmd_param.Replace("'", "&apos;");
			
				list += string.Format("<Exec cmd = '{0} {1}, ' cmd_param='{2}'/>", cmd, rm_item.item_id, cmd_param);
			}

			list += "</ExecList></Root>";

			string _spName = "RemoveEntityList";
			ArrayList _spParamArray = new ArrayList();
			
			SqlParameter _spPar = new SqlParameter("@List", System.Data.SqlDbType.NVarChar);
			_spPar.Value = list;
			_spParamArray.Add(_spPar);

			OperationResult result = ExecuteStoredProc(_spName, _spParamArray);
			return result;
		}

		public OperationResult RemoveDatabaseObjectList(Type dbObjType)
		{		
			// Calls Remove<Type>List with no parameters and no type mapping.
			string _spName = "Remove" + dbObjType.Name + "List";	
			OperationResult result = ExecuteStoredProc(_spName, null);
			return result;
		}

		public OperationResult SetTaskConfig(TaskConfig taskConfig)
		{
			Type type = taskConfig.GetType();
			// Sends the serialized configuration as one NVarChar parameter named after the type
			// plus XML, such as @TXML for type T, to Set<Type>.
			string _spName = "Set" + type.Name;
			ArrayList _spParamArray = new ArrayList();

			SqlParameter _spPar = new SqlParameter("@" + type.Name + "XML", System.Data.SqlDbType.NVarChar);
			_spPar.Value = taskConfig.ToSerializedString();
			_spParamArray.Add(_spPar);
			
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray);
		
			return result;
		}

		public OperationResult GetAuthorizationInfo(ref AuthorizationInfo info)
		{
			// Sends the info's attributed properties and copies output values back into the same
			// object; no rows are read.
			string _spName = "Get" + info.GetType().Name;			
			
			object reciever = info;			
		
			ArrayList _spParamArray = new ArrayList();
			SetSqlParamsFromObject(_spParamArray, reciever);		
			OperationResult result = ExecuteStoredProc(_spName, _spParamArray, ref reciever);

			info = (AuthorizationInfo)reciever;
			return result;
		}

		public OperationResult GetDbVersion(ref VersionComponent ver)
		{
			// Reads the first row into ver and also copies back any output parameters; when
			// outputs exist, their result replaces the row result.
			string _spName = "GetDBVersion";						

			object reciever = ver;			

			ArrayList _spParamArray = new ArrayList();
			SetSqlParamsFromObject(_spParamArray, reciever);

			OperationResult result = ExecuteStoredProc(_spName, _spParamArray, ref reciever, new DLoadFromSqlDataReader(FillDatabaseObjectFromReader));
			ver = (VersionComponent)reciever;
			return result;
		}

		

		public OperationResult GetSerializedObjectByType(Type objectType, ref string serializedObject)
		{
			// Calls Get<Type> with no parameters and returns the first row's <Type>XML column
			// through serializedObject.
			string _spName = "Get" + objectType.Name;
			RecieverObject result = new RecieverObject(objectType);
			
			object reciever = result;			

			OperationResult operationResult = ExecuteStoredProc(_spName, ref reciever, new DLoadFromSqlDataReader(FillSerializedObjectFromReader));
			result = (RecieverObject)reciever;
			serializedObject = result.serializedObject;

			return operationResult;
		}


		public void SetModel(IModel model)
		{
			// Supplies the lists used for state templates while loading and for licence counts in
			// AddDatabaseObject.
			this.model = model;
		}
		
		public OperationResult CloseConnection()
		{			
			// Closes the connection the database returns if it is open, then disposes it; the
			// method always reports success.
			IDbConnection connection = quest2Db.GetConnection();
			if (connection != null && connection.State != ConnectionState.Closed)
			{
				connection.Close();
			}
			connection.Dispose();
			connection = null;
			
			OperationResult result = new OperationResult(true);
			return result;
		}

		//Fields
		Database quest2Db = null;
		/// <summary>
		/// Null until SetModel is called.
		/// </summary>
		IModel model = null;


		/// <summary>
		/// Selects which attributed properties SetSqlParamsFromObject turns into parameters; every
		/// flag starts false.
		/// </summary>
		private class NeedTypesSqlParam
		{
			public bool setToDB = false;
			public bool returnFromDB = false;
			public bool outFromDB = false;
			public bool setParamToDB = false;

			public NeedTypesSqlParam ()
			{
				;
			}
		}


	}
}
