/*
 * Creates a device manager for each Quest device type listed in the model, starts them, and then
 * routes traffic: events go to the shared model and orders go to the first manager that claims
 * them. The manager list and the model are static, so all instances share them. Both shutdown
 * methods stop each manager and empty the list.
 */
using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.LogicServer
{
    // Set of services (DeviceManagers), kind of wrapper, just to have them beside their conteiners object (LogicServerContext)
    public class DeviceManagerMediator : ISend
    {
        /// <summary>
        /// Static and shared: each constructor call appends its managers, and either shutdown
        /// clears it.
        /// </summary>
        protected static ArrayList deviceManagers = new ArrayList();
        protected static IModel model = null;
        private bool shutdown = false;

		public DeviceManagerMediator(
			string config_file, 
			IModel model, 
			VersionComponentsData ver_components, 
			LicenceDescrition license, 
			string host_name)
		{
			DeviceManagerMediator.model = model;
			DatabaseObjectList dol = model.GetDatabaseObjectList(typeof(DeviceType)); 
			foreach(DatabaseObject dob in dol)
			{
				DeviceType type = dob as DeviceType;
				if (type != null)
				{
					DeviceManager deviceManager = null;
					try
					{
						// Constructor arguments: type ID, model, this mediator as sender, and a
						// last slot filled per type (version data for Quest).
						object[] param = new object[4] {type.ID, model, this, null};

						switch (type.DeviceTypeEnumMy)
						{
							case DeviceTypeEnum.Quest:
								param[3] = ver_components.VersionDS_Quest;
								deviceManager = Activator.CreateInstance(typeof(DeviceManager_Quest), param) as DeviceManager;
								// The Quest manager is also published through DMQContext.manager.
								DMQContext.manager = deviceManager as  DeviceManager_Quest;
								break;

							default :
								Quest2Logger.Write("DeviceManagerMediator.DeviceManagerMediator:unknown device type", LogEventCategory.Error); 
								break;
						}
					}
					catch(Exception exc)
					{
						Quest2Logger.Write(exc);
						// A failed creation is logged and skipped, so the remaining types still
						// load.
						continue;
					}

					if (deviceManager != null)
					{
						deviceManagers.Add(deviceManager);
					}
				}
			}
			// Managers are started only after every type has been processed.
			foreach (DeviceManager dm in deviceManagers)
			{
				dm.Start();
			}
		}

		public bool IsShutDown()
		{
			return shutdown;
		}

		public DeviceManager GetDeviceManagerByType(Type type)
		{
			foreach (DeviceManager dm in deviceManagers)
			{
				// Exact runtime type match, so subclasses do not match and the first match is
				// returned.
				if (dm.GetType() == type) return dm;
			}	
			return null;
		}

		public OperationResult TreatEventFromDeviceManager(Event ev)
		{
			return new OperationResult(false, "(LogicServerContext.TreatEventFromDeviceManager(Event ev)) the hasnt been developed");
		}

		public void ShutDownTrial()
		{
			// ShutDownTrial raises the flag before stopping managers, while ShutDown raises it
			// afterwards.
			shutdown = true;
			foreach (DeviceManager dm in deviceManagers)
			{
				if (dm != null) dm.ShutDownTrial();
			}
			deviceManagers.Clear();
		}
			
		public void ShutDown()
		{
			foreach (DeviceManager dm in deviceManagers)
			{
				if (dm != null) dm.ShutDown();
			}
			deviceManagers.Clear();
			shutdown = true;
		}
		public OperationResult SendEvent(Event ev)
		{
			return DeviceManagerMediator.model.TreatEvent(ev);
		}
		public OperationResult SendCommand(Order order)
		{
			foreach (DeviceManager dm in deviceManagers)
			{
				// The first manager whose IsMyCommand accepts the order handles it, and later
				// managers are not asked.
				if (dm != null && dm.IsMyCommand(order))
				{
					return dm.SendCommand(order);
				}
			}	
			return new OperationResult(false, "command hasnt been treated");
		}
    }
}
