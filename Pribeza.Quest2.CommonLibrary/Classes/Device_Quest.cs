/*
 * Quest device attached to a DeviceServer, storing its port number and baud rate in the base
 * class's Integer_01 and Integer_02 slots. CheckSelf rejects a port number already used by another
 * device on the same server, and the device turns read-only once any Item references it. After an
 * add, before a delete, and after a change to port or baud rate it raises a NeedLoad event
 * addressed to its owning DeviceServer, the event type that DeviceServer handles by notifying its
 * items.
 */
using System;
using System.Xml.Serialization;

using Pribeza.Quest2.CommonLibrary.Interface;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class Device_Quest : Device
	{
		public int PortNumber
		{
			get
			{
				return Integer_01;
			}
			set
			{
				Integer_01 = value;
			}
		}
		public int BaudRate
		{
			get
			{
				return Integer_02;
			}
			set
			{
				Integer_02 = value;
			}
		}
		[SetToXML]
		public int TempDeviceID
		{
			get
			{
				return id;
			}
		}
		public Device_Quest():base(CommonLibraryContext.lsResourse.DefaultValue_DeviceQuest_Name,64)
		{
		}
		public Device_Quest(DeviceServer ds):this()
		{
			// Copies the server's Id, model and device type so the new device belongs to that
			// server; port defaults to 1 and baud rate to 57600.
			this.deviceServerID=ds.Id;
			this.model=ds.Model;
			this.deviceTypeID=ds.DeviceTypeID;
			this.PortNumber =1;
			this.BaudRate = 57600;
		}
		#region Работа с моделью

		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string res=base.GetDifferenceString(oldObject);
			Device_Quest oldQuest=oldObject as Device_Quest;
			if(oldQuest!=null)
			{
				if(this.Description!=oldQuest.Description)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description, oldQuest.Description, this.Description );
				}
				if(this.BaudRate!=oldQuest.BaudRate)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_BaudRate,oldQuest.BaudRate.ToString(), this.BaudRate.ToString() );
				}
				if(this.PortNumber!=oldQuest.PortNumber)
				{
					res+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_PortNumber,oldQuest.PortNumber.ToString(), this.PortNumber.ToString() );
				}
			}
			return res;
		}
		public override OperationResult CheckSelf()
		{
			OperationResult res=base.CheckSelf();
			if(!(bool)res)
			{
				return res;
			}
			// Checks every other Device_Quest in the model; a clash needs both the same port and
			// the same DeviceServerID, and the loop stops at the first one, e.g. two devices on
			// one server both using port 3 fail, naming the other device.
			DatabaseObjectList objList=this.model.GetDatabaseObjectList(typeof(Device_Quest));
			foreach(Device_Quest dqNew in objList)
			{
				if(dqNew!=null)
				{
					if(dqNew.Id!=this.Id)
					{
						if(dqNew.PortNumber==this.PortNumber)
						{
							if(dqNew.DeviceServerID==this.DeviceServerID)
							{
								res=new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_COM_Exist(this.PortNumber.ToString(),dqNew.Name));
								break;
							}
						}
					}
				}
			}
			return res;
		}
		public override bool ReadOnly
		{
			get
			{
				DatabaseObjectList list=this.model.GetDatabaseObjectList(typeof(Item));
				foreach(Item i in list)
				{
					if(i!=null)
					{
						// Any Item whose DeviceID equals this Id locks the device against edits.
						if(i.DeviceID==this.Id)
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		public override void ChangePost(DatabaseObject obj)
		{
			base.ChangePost (obj);
			Device_Quest oldQuest=obj as Device_Quest;
			if(oldQuest!=null)
			{
				// The reload is skipped only when the old object is a Device_Quest with equal port
				// and baud rate; a description-only change triggers nothing, while a
				// non-Device_Quest old object always triggers it.
				if(oldQuest.BaudRate==BaudRate && 
					oldQuest.PortNumber==PortNumber)
				{
					return;
				}
			}
			Event ev=new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,this.Model);
			ev.SetEntity(Classes.Event.en_EntityType.DeviceServer,DeviceServerID);
			model.TreatEvent(ev);
		}
		public override void AddPost()
		{
			// The base add runs first, then the owning server is told its configuration needs
			// reloading.
			base.AddPost ();
			Event ev=new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,this.Model);
			ev.SetEntity(Classes.Event.en_EntityType.DeviceServer,DeviceServerID);
			model.TreatEvent(ev);
		}
		public override void DelPre()
		{
			base.DelPre ();
			Event ev=new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,this.Model);
			ev.SetEntity(Classes.Event.en_EntityType.DeviceServer,DeviceServerID);
			model.TreatEvent(ev);
		}
		#endregion
	}
}
