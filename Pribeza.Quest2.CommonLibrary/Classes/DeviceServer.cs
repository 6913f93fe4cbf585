/*
 * Models a device server record and passes configuration and connection changes on to the Item
 * objects whose DeviceServerID matches its Id. Description, the business-logic server ID and the
 * device type ID are stored directly, while the Details block travels through the XmlParam
 * property as a serialized string. The constructor registers a connect state and a need-load state
 * and hooks event handlers. A quest-config operator action raises NeedLoad on the server itself;
 * NeedLoad then tells each item a restart is needed, and a Restart command start reports Config/Ok
 * to each item. Lifecycle overrides send Add, Remove and Change orders through the model, and
 * CheckSelf validates the host and its uniqueness per device type.
 */
using System;
using System.Xml.Serialization;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Summary description for DeviceServer.
	/// </summary>
	/// 
	[Serializable]
	public class DeviceServer : DatabaseObjectWithState
	{
		protected string description="";
		[GetFromDB]
		[SetToDB]
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description=value;
			}
		}
		/// <summary>
		/// Always starts non-null; the getters of XmlParam and GetDifferenceString, and CheckSelf,
		/// read its members without a null check.
		/// </summary>
		protected Details details=new Details();
		public Details Detail
		{
			get
			{
				return details;
			}
			set
			{
				details=value;
			}
		}
		protected int sblID=-1;
		[GetFromDB]
		[SetToDB]
		public int BusinessLogicServerID
		{
			get
			{
				return sblID;
			}
			set
			{
				sblID=value;
			}
		}
		protected int deviceTypeID=-1;


		/// <summary>
		/// Detail is persisted by round-tripping it through SerializedObject, so the stored column
		/// holds the whole Details block.
		/// </summary>
		[GetFromDB]
		[SetToDB]
		public string XmlParam
		{
			get
			{
				return Pribeza.Quest2.CommonLibrary.Classes.SerializedObject.ToSerializedString(Detail);
			}
			set
			{
				try
				{
					// An empty string leaves the current Detail in place, and any exception from
					// deserialization is swallowed, so the previous Detail survives a bad value.
					if(value!="")
					{
						Detail=Pribeza.Quest2.CommonLibrary.Classes.SerializedObject.DeserializeFrom(value) as Details;
					}
				}
				catch(Exception)
				{
				}
			}
		}
		[SetToDB][GetFromDB]
		public int DeviceTypeID
		{
			get
			{
				return deviceTypeID;
			}
			set
			{
				deviceTypeID=value;
			}
		}
		/// <summary>
		/// Resolved on every read from DeviceTypeID through the base lookup; CheckSelf treats a
		/// null result as a missing type.
		/// </summary>
		public DeviceType DeviceTypeMy
		{
			get
			{
				return getEntityByType(typeof(DeviceType),DeviceTypeID) as DeviceType;
			}
		}
		public string DeviceTypeName
		{
			get
			{
				return getNameByType(typeof(DeviceType),this.DeviceTypeID);
			}
		}
		public override object Clone ()
		{
			// MemberwiseClone would leave the copy sharing the same Details instance, so details
			// is cloned separately and editing the copy's host or port leaves the original
			// untouched.
			DeviceServer res=(DeviceServer)this.MemberwiseClone();
			res.details=(Details)this.details.Clone();
			return res;
		}
		#region Работа с моделью
		public string BusinessLogicServerName
		{
			get
			{
				return getVisibleNameForDialogsByType(typeof(BusinessLogicalServer),BusinessLogicServerID,en_VisibleType.ForList);
			}
		}
		public string ConnectState
		{
			get
			{
				return getStateNameByType(typeof(DatabaseObjectState_Connect));
			}
		}
		public string NeedRestartState
		{
			get
			{
				return getStateNameByType(typeof(DatabaseObjectState_NeedLoad));
			}
		}
		public DeviceServer():base(CommonLibraryContext.lsResourse.DefaultValue_DeviceServer_Name,64)
		{
			//Состояния
			//Соединение
			DatabaseObjectState_Connect state=new DatabaseObjectState_Connect(this,new DatabaseObjectState.DFillEvent(FillEvents_Connect));
			this.states.Add(state);
			// Connect and Disconnect both go to the same handler, which ignores everything except
			// Disconnect; a null lookup result simply leaves that event unhooked.
			DatabaseObjectState.TreatEventFunctions tef=state.GetTreatEventFunctions(EventTypeEnum.Connect);
			if(tef!=null)
			{
				tef.treatEvent+=new DatabaseObjectState.DTreatEvent(this.TreatEvent_ConnectDisconnect);
			}
			tef=state.GetTreatEventFunctions(EventTypeEnum.Disconnect);
			if(tef!=null)
			{
				tef.treatEvent+=new DatabaseObjectState.DTreatEvent(this.TreatEvent_ConnectDisconnect);
			}

			//Нет необходимости в перезагрузке конфигурации
			DatabaseObjectState_NeedLoad stateLoad=new DatabaseObjectState_NeedLoad(this);
			// A freshly built server starts as not needing a configuration reload.
			stateLoad.CurrentState=DatabaseObjectState_NeedLoad.State.NotNeed;
			this.states.Add(stateLoad);
			HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.CommandStart,new HandlerEvents.DTreatEvent(this.TreatEvent_CommandStart));
			HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.NeedLoad,new HandlerEvents.DTreatEvent(this.TreatEvent_NeedLoad));
			HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.OperatorActionAdd,new HandlerEvents.DTreatEvent(this.TreatEvent_OperatorActionAdd));
		}

		#region Обработка событий
		protected void TreatEvent_OperatorActionAdd(Event ev, DatabaseObject.TreatEventResult res)
		{
			// Only operator actions on the quest configuration matter here; any other sub-type is
			// ignored.
			if(ev.SubEventType!=SubEventTypeEnum.QuestConfig)
			{
				return;
			}
			// Rather than acting directly, raises NeedLoad addressed to this server's own entity
			// type and Id and hands it to the model.
			Event newEv= new Event(EventTypeEnum.NeedLoad, SubEventTypeEnum.NotDefined, this.Model);
			newEv.SetEntity(this.EntityTypeMy, this.Id);
			this.model.TreatEvent(newEv);
		}
		/// <summary>
		/// Обработка события EventTypeEnum.NeedLoad
		/// </summary>
		/// <param name="ev"></param>
		/// <param name="res"></param>
		protected void TreatEvent_NeedLoad(Event ev, DatabaseObject.TreatEventResult res)
		{
			DatabaseObjectState_NeedLoad needLoad=GetStateByType(typeof(DatabaseObjectState_NeedLoad)) as DatabaseObjectState_NeedLoad;
			// The constructor always adds this state, so the early return only applies if states
			// were altered afterwards.
			if(needLoad==null)
			{
				return;
			}

			#region Отсылка своими Item-ами (Device_Quest) сообщения о необходимости перезагрузки конфигурации
			
			// MyItems rescans the model on every read, so the list is taken once and reused for
			// both loops below.
			DatabaseObjectList itemList=this.MyItems;
			foreach(Item item in itemList)
			{
				Event newEv= new Event(EventTypeEnum.Config, SubEventTypeEnum.NeedRestartDS, this.Model);
				newEv.SetEntity(item.EntityTypeMy, item.ID);
				this.model.TreatEvent(newEv);
			}
			#endregion


			#region  Так как типа - с которым мы работаем - не имеет ни конфигурации, ни команд загрузки конфигурации
			//обрабатываем сами
			DatabaseObjectState_Connect conState=GetStateByType(typeof(DatabaseObjectState_Connect)) as DatabaseObjectState_Connect;
			if(conState!=null)
			{
				// When the server is currently disconnected its items are also sent Disconnect
				// after the restart notice, so each item gets both events in that order.
				if(conState.CurrentState==DatabaseObjectState_Connect.State.Disconnect)
				{
					foreach(Item item in itemList)
					{
						Event newEv= new Event(EventTypeEnum.Disconnect, SubEventTypeEnum.NotDefined, this.Model);
						newEv.SetEntity(item.EntityTypeMy, item.ID);
						this.model.TreatEvent(newEv);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Values 2 to 7 have no member here; such codes fall to the default branch below.
		/// </summary>
		public enum en_ErrorType
		{
			Unknown=0,
			Ok=1,
			RejectedServerBusy=8,
			CancelledLongTermOperation=9,
		}
		public override string GetCommandDoneErrorTypeDescription(int type)
		{
			en_ErrorType errType=(en_ErrorType)type;
			// Only 8 and 9 get specific texts; everything else, including Ok (1) and Unknown (0),
			// maps to the unknown description, e.g. 8 yields the server-busy text and 5 the
			// unknown one.
			switch(errType)
			{
				case en_ErrorType.RejectedServerBusy:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedServerBusy;
				case en_ErrorType.CancelledLongTermOperation:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_CancelledLongTermOperation;
				default:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_Unknown;
			}
		}

		/// <summary>
		/// Обрабатываем события
		/// EventTypeEnum.CommandStart, 
		/// SubEventTypeEnum.Ok,
		/// Order.en_Type.Restart
		/// </summary>
		/// <param name="ev"></param>
		/// <param name="res"></param>
		protected void TreatEvent_CommandStart(Event ev, DatabaseObject.TreatEventResult res)
		{
			// All three conditions must hold (a CommandStart event, sub-type Ok, order type
			// Restart); any mismatch returns without sending anything.
			if(ev.EventType!=EventTypeEnum.CommandStart)
			{
				return;
			}
			if(ev.SubEventType!=SubEventTypeEnum.Ok)
			{
				return;
			}
			if(ev.OrderType!=Order.en_Type.Restart)
			{
				return;
			}

			#region 1. Отсылка своими Item-ами (Device_Quest) сообщения config - Ok
			DatabaseObjectList itemList=this.MyItems;
			foreach(Item item in itemList)
			{
				Event newEv= new Event(EventTypeEnum.Config,SubEventTypeEnum.Ok, this.Model);
				newEv.SetEntity(item.EntityTypeMy, item.ID);
				this.model.TreatEvent(newEv);
			}
			#endregion

		}
		/// <summary>
		/// Обрабатываем события
		/// EventTypeEnum.CommandDone, 
		/// SubEventTypeEnum.Ok,
		/// Order.en_Type.LoadConfig
		/// </summary>
		/// <param name="ev"></param>
		/// <param name="res"></param>
		protected void TreatEvent_CommandDone(Event ev, DatabaseObject.TreatEventResult res)
		{
			if(ev.EventType!=EventTypeEnum.CommandDone)
			{
				return;
			}
			if(ev.SubEventType!=SubEventTypeEnum.Ok)
			{
				return;
			}
			if(ev.OrderType!=Order.en_Type.LoadConfig)
			{
				return;
			}

			#region 1. Отсылка своими Item-ами (Device_Quest) сообщения config - Ok
			DatabaseObjectList itemList=this.MyItems;
			foreach(Item item in itemList)
			{
				Event newEv= new Event(EventTypeEnum.Config,SubEventTypeEnum.Ok, this.Model);
				newEv.SetEntity(item.EntityTypeMy, item.ID);
				this.model.TreatEvent(newEv);
			}
			#endregion
		}
		#endregion

		public DatabaseObjectList MyItems
		{
			get
			{
				// Builds a new list on each access by scanning every Item in the model, skipping
				// null entries and keeping those whose DeviceServerID equals this Id; with no
				// matching items the list is empty.
				DatabaseObjectList list=new DatabaseObjectList(typeof(Item));
				DatabaseObjectList itemList=this.model.GetDatabaseObjectList(typeof(Item));
				foreach(Item iOPCItemNew in itemList)
				{
					if(iOPCItemNew!=null)
					{
						if(iOPCItemNew.DeviceServerID==Id)
						{
							list.Add(iOPCItemNew);
						}
					}
				}
				return list;
			}
		}
		#endregion
		#region Переопределение функций
		public DeviceServer(BusinessLogicalServer bls):this()
		{
			// Takes the Id from bls, which must be non-null, and fixes the device type to Quest,
			// overriding the -1 default.
			this.BusinessLogicServerID=bls.Id;
			this.deviceTypeID=(int)DeviceTypeEnum.Quest;
		}
		protected void TreatEvent_ConnectDisconnect(Event ev, DatabaseObject.TreatEventResult res)
		{
			if(ev.EventType!= EventTypeEnum.Disconnect)
			{
				return;
			}
			DatabaseObjectList list=this.model.GetDatabaseObjectList(typeof(Item));
			foreach(Item i in list)
			{
				if(i!=null)
				{
					if(i.DeviceServerID==this.Id)
					{
						// Only items with ParentID -1 receive the forwarded Disconnect; items with
						// a parent are left out of this loop.
						if(i.ParentID==-1)
						{
							// The outgoing event copies the incoming type and sub-type, so the
							// original sub-event detail reaches each item.
							Event outEv=new Event(ev.EventType, ev.SubEventType, this.model);
							outEv.SetEntity(Classes.Event.en_EntityType.Item, i.ID);
							model.TreatEvent(outEv);
						}
					}
				}
			}
		}
		protected void FillEvents_Connect(Event ev)
		{
			ev.BusinessLogicalServerId=this.BusinessLogicServerID;
		}
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string res=base.GetDifferenceString(oldObject);
			// When oldObject is not a DeviceServer only the base text is returned; otherwise one
			// formatted entry is appended per field that differs, with numbers converted to
			// strings for display.
			DeviceServer oldDS=oldObject as DeviceServer;
			if(oldDS!=null)
			{
				if(this.Description!=oldDS.Description)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description, oldDS.Description, this.Description );
				}
				if(this.Detail.host!=oldDS.Detail.host)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Host, oldDS.Detail.host, this.Detail.host );
				}
				if(this.Detail.port!=oldDS.Detail.port)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Port, oldDS.Detail.port.ToString(), this.Detail.port.ToString() );
				}
				if(this.DeviceTypeName!=oldDS.DeviceTypeName)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Type, oldDS.DeviceTypeName, this.DeviceTypeName );
				}
				if(this.Detail.resendCount!=oldDS.Detail.resendCount)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_ResendCount, oldDS.Detail.resendCount.ToString(), this.Detail.resendCount.ToString() );
				}
				if(this.Detail.timePeriod_Disconnect!=oldDS.Detail.timePeriod_Disconnect)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_TimePeriod_Disconnect, oldDS.Detail.timePeriod_Disconnect.ToString(), this.Detail.timePeriod_Disconnect.ToString() );
				}
				if(this.Detail.timePeriod_Normal!=oldDS.Detail.timePeriod_Normal)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_TimePeriod_Normal, oldDS.Detail.timePeriod_Normal.ToString(), this.Detail.timePeriod_Normal.ToString() );
				}
				if(this.Detail.timePeriod_Resend!=oldDS.Detail.timePeriod_Resend)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_TimePeriod_Resend, oldDS.Detail.timePeriod_Resend.ToString(), this.Detail.timePeriod_Resend.ToString() );
				}
			}
			return res;
		}

		public override OperationResult CheckSelf()
		{
			OperationResult res=base.CheckSelf();
			// A failure from the base check is returned immediately, before any field here is
			// examined.
			if(!(bool)res)
			{
				return res;
			}
			if(this.DeviceTypeMy==null)
			{
				// The checks below do not stop at the first failure, so a later one replaces this
				// message; an empty host, for example, is reported instead of a missing type.
				res=new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_DS_EmptyType);
			}
			// Trimming writes back into Detail, so validation also normalizes the stored host.
			this.Detail.host=this.Detail.host.Trim();
			// The comparison is case-insensitive through ToUpper, so "LocalHost" is rejected as
			// well as "localhost".
			if(this.Detail.host.ToUpper()=="LOCALHOST" || this.Detail.host.ToUpper()=="127.0.0.1")
			{
				res=new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_DS_WrongHostName);
			}
			if(this.Detail.host.Length==0)
			{
				res=new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_DS_WrongHostName_Empty);
			}
			if(!(bool)res)
			{
				return res;
			}
			DatabaseObjectList objList=this.model.GetDatabaseObjectList(typeof(DeviceServer));
			// Another server with the same device type and a case-insensitively equal host fails
			// the check; the loop does not break, so the last clash found supplies the message.
			foreach(DeviceServer dsNew in objList)
			{
				if(dsNew!=null)
				{
					if(dsNew.Id!=this.Id)
					{
						if(dsNew.DeviceTypeID==this.DeviceTypeID)
						{
							if(dsNew.Detail.host.ToUpper()==this.Detail.host.ToUpper())
							{
								res=new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_URI_Exist(dsNew.Detail.host,dsNew.DeviceTypeName));
							}
						}
					}
				}
			}
			return res;
		}
		public override void AddPost()
		{
			// Runs after the object is added and tells the server side through model.SendOrder to
			// add this device server by Id.
			Order newOrder= new Order();
			newOrder.CommandType=Order.en_Type.Add;
			newOrder.EntityType=Classes.Event.en_EntityType.DeviceServer;
			newOrder.ItemID=Id;
			model.SendOrder(newOrder);
		}
		/// <summary>
		/// Sent before deletion, while Id still identifies the record.
		/// </summary>
		public override void DelPre()
		{
			Order newOrder=new Order();
			newOrder.CommandType=Order.en_Type.Remove;
			newOrder.EntityType=Classes.Event.en_EntityType.DeviceServer;
			newOrder.ItemID=Id;
			model.SendOrder(newOrder);
		}
		public override void ChangePost(DatabaseObject obj)
		{
			DeviceServer oldDS=obj as DeviceServer;
			if(oldDS==null)
			{
				Quest2Logger.Write("DeviceServer.ChangePost ds == null", LogEventCategory.Errors);
			}
			Order.Additional_Change_DeviceServer_Description additionalInfo=new Order.Additional_Change_DeviceServer_Description();
			// The Change order carries the previous URI as built from the old Details.
			additionalInfo.old_uri=oldDS!=null?oldDS.Detail.uri:"";
			Order newOrder= new Order();
			newOrder.Additional=additionalInfo;
			newOrder.CommandType=Order.en_Type.Change;
			newOrder.EntityType=Classes.Event.en_EntityType.DeviceServer;
			newOrder.ItemID=Id;
			model.SendOrder(newOrder);
		}

		public override bool ReadOnly
		{
			get
			{
				// The server becomes read-only once any Device in the model references its Id, and
				// stays editable while none does.
				DatabaseObjectList list=this.model.GetDatabaseObjectList(typeof(Device));
				foreach(Device d in list)
				{
					if(d!=null)
					{
						if(d.DeviceServerID==this.Id)
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Допускается ли изменение таблицы на сервере во время его работы
		/// </summary>
		public virtual bool CanUpdate
		{
			get
			{
				return true;
			}
		}

		[Serializable]
		public class Details:ICloneable
		{
			public string uri
			{
				get
				{
					string str="{0}://{1}:{2}/DSforLS_{3}Uri";
					string res=string.Format(str,this.protocol.ToString(),this.host, this.port, this.deviceTypeEnum.ToString());
					return res;
				}
			}
			public string host="";
			public int port=50116;
			public Protocol protocol=Protocol.tcp;
			public DeviceTypeEnum deviceTypeEnum=DeviceTypeEnum.Quest;

			public int timePeriod_Normal=2000;
			public int timePeriod_Resend=1000;
			public int timePeriod_Disconnect=5000;
			public int resendCount=2;

			public Type type
			{
				get
				{
					Type res=null;
					// Only Quest maps to an interface type; any other device type yields null.
					switch(this.deviceTypeEnum)
					{
						case DeviceTypeEnum.Quest:
							res=typeof(Pribeza.Quest2.CommonLibrary.Interface.IDeviceServerForLogicServer_Quest);
							break;
					}
					return res;
				}
			}
			#region ICloneable Members

			public object Clone()
			{
				// A shallow copy: every field is a string, an int or an enum value, so nothing
				// mutable is shared between the copy and the original.
				return this.MemberwiseClone();
			}

			#endregion
		}
	}
}
