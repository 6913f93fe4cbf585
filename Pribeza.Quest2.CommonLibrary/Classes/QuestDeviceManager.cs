/*
 * Base for per-device-type managers. It keeps one command queue for each device server of its type
 * and can find each queue by server ID or by upper-cased URI. SendCommand handles adding, removing
 * and changing device servers itself and passes every other order to the subclass through
 * PostOrderToQueue. The queues are given TreatCommand, CreatePingCommand and SendConnectStateEvent
 * as callbacks, and events leave through the mediator. GridRecord is a plain category/name/value
 * row.
 */
using System;
using System.Collections;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting ;
using System.Runtime.Remoting.Channels ;
using System.Runtime.Remoting.Channels.Tcp ;
using System.Runtime.Remoting.Lifetime;

using System.Data;

using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Summary description for CDeviceManager.
	/// </summary>
	public abstract class DeviceManager  : ISend, IDisposable
	{
		protected ModelBase model = null;
		/// <summary>
		/// DSforLS_ByID and DSforLS_ByURI hold the same queue objects under two keys and must be
		/// updated together.
		/// </summary>
		protected Hashtable DSforLS_ByID = new Hashtable();	
		protected Hashtable DSforLS_ByURI = new Hashtable();	
		protected ISend dmMediator = null;
		protected int deviceTypeID = -1;
		protected VersionComponent deviceServerVersion = null;

		public DeviceManager(int dev_type, ModelBase model, ISend mediator, VersionComponent ds_ver)
		{
			this.model = model;
			this.dmMediator = mediator;
			this.deviceTypeID = dev_type;
			deviceServerVersion = ds_ver;

			// Only servers whose DeviceTypeID equals this manager's type get a queue; a server
			// whose remote object cannot be obtained is skipped.
			DatabaseObjectList dm_list = model.GetDatabaseObjectList(typeof(DeviceServer) );
			foreach (DatabaseObject dbo in dm_list)
			{
				DeviceServer ds = dbo as DeviceServer;
				if(ds != null)
					if(ds.DeviceTypeID == this.deviceTypeID)
						this.AddDeviceServer(ds);
			}
		}

		#region Модификация списка
		protected bool RemoveDeviceServer(DeviceServer ds, string old_uri)
		{
			//остановка и удаление очереди сообщений для, данной DS
			QueueOrderForDM que = DSforLS_ByID[ds.ID] as QueueOrderForDM;
			if(que != null)
			{
				que.Stop(0);
				que.Dispose();
			}
			//удаление из ht
			DSforLS_ByID.Remove(ds.ID);
			// The URI key is upper-cased as in AddDeviceServer; the caller passes the old URI
			// because the server's stored URI may already have changed.
			DSforLS_ByURI.Remove(old_uri.ToUpper());
			return true;
		}

		protected bool AddDeviceServer(DeviceServer ds)
		{
			//проверка можно ли соединяться с DS
			object LSObject = null;
			try
			{
				// Activator.GetObject builds a remoting proxy for the type and URI; on failure the
				// error is logged and the server gets no queue.
				LSObject = Activator.GetObject(ds.Detail.type, ds.Detail.uri);
			}
			catch(Exception er)
			{
				Quest2Logger.Write(er);
				LSObject = null;
			}
			if(LSObject == null)
				return false;

			// The queue gets this manager's callbacks, the proxy and the server ID, then takes its
			// resend count and timing periods from the server's detail record.
			QueueOrderForDM que = new QueueOrderForDM(
				new QueueOrderForDM.DTreatComand(this.TreatCommand), 
				new QueueOrderForDM.DCreatePingCommand(this.CreatePingCommand),
				new QueueOrderForDM.DSendConnectStateEvent(this.SendConnectStateEvent),
				LSObject, 
				ds.ID,
				"QueueOrderForDM - поток команд для менеджера устройств");
			que.ResendCount = ds.Detail.resendCount;
			que.TimePeriod_Disconnect = ds.Detail.timePeriod_Disconnect;
			que.TimePeriod_Normal = ds.Detail.timePeriod_Normal;
			que.TimePeriod_Resend = ds.Detail.timePeriod_Resend;

			// Hashtable.Add throws on a duplicate key, so a server ID or URI that is already
			// present must be removed first.
			DSforLS_ByID.Add(ds.ID, que);
			DSforLS_ByURI.Add(ds.Detail.uri.ToUpper(), que);
			return true;
		}
		#endregion

		//добавление команды для последующей передачи ее потоком очереди команд
		protected virtual OperationResult PostOrderToQueue(Order order)
		{
			return PostOrderToQueue(order, 0);
		}
		//процедура вызывается потоком QueueOrderForDM для обработки команды, связанной с конкретным устройством
		public abstract OperationResult TreatCommand(Object obj, Object ids, QueueOrderForDM order);
		//посылает событие о потере связи с DS для отображение на схеме
		public virtual void SendConnectStateEvent(bool connect, int ds_id)
		{
			DeviceServer ds = model.GetDatabaseObjectByID(typeof(DeviceServer), ds_id) as DeviceServer;
			if(ds == null)
				return;
			Event ev = new Event(
				(connect ? EventTypeEnum.Connect : EventTypeEnum.Disconnect), 
				SubEventTypeEnum.NotDefined, model);
			ev.SetEntity(Event.en_EntityType.DeviceServer, ds_id);
			dmMediator.SendEvent(ev);
		}

		public virtual void Start()
		{
			// Sends a Restart order for every registered server through SendCommand, which passes
			// it on to PostOrderToQueue.
			foreach(int id in this.DSforLS_ByID.Keys)
			{
				Order order = new Order();
				order.CommandType = Order.en_Type.Restart;
				order.EntityType  = Event.en_EntityType.DeviceServer;
				order.ItemID = id;
				this.SendCommand(order);
			}
		}

		//остановка всех потоков DM
		public virtual void ShutDownTrial()
		{
			foreach(QueueOrderForDM dm in this.DSforLS_ByID.Values)
			{
				if(dm != null)
				{
					bool results = false;
					// Sends the trial-stop order at most twice and stops early on success, then
					// stops and disposes the queue whatever the result.
					for(int i = 0; !results && i < 2; i++)
					{
						Order order = new Order();
						order.CommandType = Order.en_Type.TreatTrialStop;
						order.EntityType  = Event.en_EntityType.DeviceServer;
						order.ItemID = dm.ds_id;
						results = (bool) this.SendCommand(order);
					}
					dm.Stop(1);
					dm.Dispose();
				}
			}
		}

		//остановка всех потоков DM
		public virtual void ShutDown()
		{
			// All queues are asked to stop in a first pass and disposed in a second, so none is
			// disposed before every stop has been requested.
			foreach(QueueOrderForDM dm in this.DSforLS_ByID.Values)
			{
				if(dm != null)
				{
					dm.Stop(10);
				}
			}
			foreach(QueueOrderForDM dm in this.DSforLS_ByID.Values)
			{
				if(dm != null)
				{
					dm.Dispose();
				}
			}
		}

		protected OperationResult TreatOrder_ChangeAddRemove(Order order)
		{
			DeviceServer ds = model.GetDatabaseObjectByID(typeof(DeviceServer), order.ItemID) as DeviceServer;
			// Orders for unknown servers, or for servers of another device type, are refused with
			// a false result.
			if( ds == null || ds.DeviceTypeID != this.deviceTypeID)
				return new OperationResult(false);

			switch(order.CommandType)
			{
				case Order.en_Type.Add:
				{
					// The Start order is sent only after the new queue is registered.
					AddDeviceServer(ds);
					Order o = new Order();
					o.CommandType = Order.en_Type.Start;
					o.EntityType  = Event.en_EntityType.DeviceServer;
					o.ItemID = ds.Id;
					this.SendCommand(o);
					break;
				}
				case Order.en_Type.Remove:
				{
					Order o = new Order();
					o.CommandType = Order.en_Type.Stop;
					o.EntityType  = Event.en_EntityType.DeviceServer;
					o.ItemID = ds.Id;
					// The Stop order is sent while the server's queue is still registered; removal
					// follows.
					this.SendCommand(o);

					RemoveDeviceServer(ds, ds.Detail.uri);
					break;
				}
				case Order.en_Type.Change:
				{
					Order o = new Order();
					o.CommandType = Order.en_Type.Stop;
					o.EntityType  = Event.en_EntityType.DeviceServer;
					o.ItemID = ds.Id;
					this.SendCommand(o);

					// When the order carries the previous URI, that URI is used to find the old
					// key, since ds.Detail.uri may already hold the new value.
					Order.Additional_Change_DeviceServer_Description add = order.Additional as Order.Additional_Change_DeviceServer_Description;
					string old_uri = ds.Detail.uri;
					if(add != null)
					{
						old_uri = add.old_uri;
					}

					// A change is done as remove then add, so the queue is rebuilt with the
					// current detail settings before it is restarted.
					RemoveDeviceServer(ds, old_uri);
					AddDeviceServer(ds);

					o = new Order();
					o.CommandType = Order.en_Type.Start;
					o.EntityType  = Event.en_EntityType.DeviceServer;
					o.ItemID = ds.Id;
					this.SendCommand(o);
					break;
				}
			}//switch
			return new OperationResult(true);
		}//TreatOrder_ChangeAddRemove
		//реализация интерфейса ISend
		public OperationResult SendCommand(Order order)
		{
			// Add, Remove and Change orders for device servers are handled here; the same order
			// types for other entities, and every other order, go to PostOrderToQueue.
			switch(order.CommandType)
			{
				case Order.en_Type.Add:
				case Order.en_Type.Remove:
				case Order.en_Type.Change:
				{
					if(order.EntityType == Event.en_EntityType.DeviceServer)
						return TreatOrder_ChangeAddRemove(order);
					break;
				}
			}
			return PostOrderToQueue(order);
		}

		//реализация интерфейса ISend
		public OperationResult SendEvent(Event ev)
		{
			return SendEventMy(ev);
		}
		public abstract bool IsMyCommand(Order order); //Необходимо переопределить
		//добавление команды для последующей передачи ее потоком очереди команд
		protected abstract OperationResult PostOrderToQueue(Order order, int param);//Необходимо переопределить
		public abstract Object CreatePingCommand();
		protected abstract OperationResult SendEventMy(Event ev);

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// A row for a property-style grid; all three fields start as empty strings, not null.
	/// </summary>
	[Serializable]
	public class GridRecord
	{
		private string name = "";
		private string val = "";
		private string category = "";

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string Value
		{
			get
			{
				return val;
			}
			set
			{
				val = value;
			}
		}

		public string Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
			}
		}

		public GridRecord()
		{}
	}
}
