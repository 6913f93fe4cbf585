using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using System.IO;
using System.Xml;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Класс, содержащий конфигурацию контроллеров и портов сервера оборудования
	/// </summary>
	[global::System.Serializable]

	public class QuestConfig : DatabaseObject
	{
		private string controllerLostListXML;
		private string deviceLostListXML;

		/// <summary>
		/// Создает xml-строку списка считывателей
		/// </summary>
		[SetToDB]
		public string DeviceListXML
		{
			get { return deviceList.ToXmlString(); }
		}

		/// <summary>
		/// Создает xml-строку списка контроллеров
		/// </summary>
		[SetToDB]
		public string ControllerListXML
		{
			get { return controllerList.ToXmlString(); }
		}

		/// <summary>
		/// Создает xml-строку списка "потеряшек"-контроллеров
		/// </summary>
		[SetToDB]
		public string ControllerLostListXML
		{
			get { return controllerLostListXML; }
		}

		/// <summary>
		/// Создает xml-строку списка "потеряшек" (без контроллеров и без точек доступа)
		/// </summary>
		/// <value></value>
		[SetToDB]
		public string DeviceLostListXML
		{
			get { return deviceLostListXML; }
		}

		/// <summary>
		/// DeviceServerID
		/// </summary>
		public int DeviceServerID
		{
			get { return id; }
		}

		/// <summary>
		/// DeviceSesrverMy
		/// </summary>
		public DeviceServer DeviceSesrverMy
		{
			get
			{
				return deviceServer;
			}
		}

		/// <summary>
		/// Device server.
		/// </summary>
		[global::System.NonSerialized]
		DeviceServer deviceServer = null;
		DatabaseObjectList deviceList = new DatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));
		DatabaseObjectList controllerList = new DatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Controller_Quest));
		DatabaseObjectList deviceListLost = new DatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));
		DatabaseObjectList controllerListLost = new DatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Controller_Quest));

		/// <summary>
		/// конструктор класса QuestConfig
		/// </summary>
		/// <param name="ds"></param>
		public QuestConfig(DeviceServer ds)
		{
			deviceServer = ds;
			this.id = ds.Id;
			this.model = ds.Model;
		}

		/// <summary>
		/// Проверяет, пустая ли конфигурация
		/// </summary>
		public bool Empty
		{
			get { return controllerList.Count == 0; }
		}

		/// <summary>
		/// Проверяет, подключен ли уже данный контроллер
		/// </summary>
		public bool IsExist(Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest.ControllerInfo ci)
		{
			if (ci == null) return false;
			if (controllerList != null)
				foreach (Controller_Quest controller in controllerList)
				{
					if (controller.NumberInLine == ci.NumberInLine &&
						controller.TempDeviceID >= 1 &&
						controller.TempDeviceID <= deviceList.Count &&
						(deviceList[controller.TempDeviceID - 1] as Device_Quest).BaudRate == ci.BaudRate &&
						(deviceList[controller.TempDeviceID - 1] as Device_Quest).PortNumber == ci.address.portNumber)
						return true;
				}
			return false;
		}


		/// <summary>
		/// Генерация (re-генерация) deviceLostListXML. Делать независимо - просто вызвав этот метод!
		/// </summary>
		private void PrepareDeviceLostListXML()
		{
			// вообще-то данный метод нужен, чтобы передать считыватели, у которых нет связи с модулями

			// создаем ArrayList из ID считывателей
			ArrayList array = new ArrayList();
			DatabaseObjectList list = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));
			foreach (Device_Quest dev in list)
			{
				if (dev.DeviceServerID != Id)
					continue;
				foreach (Device_Quest ccc in deviceListLost)
				{
					if (ccc.PortNumber == dev.PortNumber)
						array.Add(dev.ID);
				}
			}

			// делаем xml-строку из ArrayList
			using (MemoryStream stream = new MemoryStream())
			{
				XmlTextWriter tw = new XmlTextWriter(stream, null);
				tw.WriteStartElement("Root");
				tw.WriteStartElement("Devices");

				foreach (int i in array)
				{
					tw.WriteStartElement("Device");
					tw.WriteAttributeString("ID", i.ToString());
					tw.WriteEndElement();
				}
				tw.WriteEndElement();
				tw.WriteEndElement();
				tw.Flush();
				stream.Flush();
				StreamReader sr = new StreamReader(stream);
				stream.Position = 0;
				deviceLostListXML = sr.ReadToEnd();
				tw.Close();
			}
		}

		/// <summary>
		/// Re-генерация "потеряшек"-контроллеров(данный метод подразумевает, что он должен вызваться пользователем после вызова SetControllers)
		/// </summary>
		private void PrepareControllerLostListXML()
		{
			ArrayList array = new ArrayList();
			foreach (Controller_Quest ctrl in controllerListLost)
			{
				array.Add(ctrl.ID);
			}

			using (MemoryStream stream = new MemoryStream())
			{
				XmlTextWriter tw = new XmlTextWriter(stream, null);
				tw.WriteStartElement("Root");
				tw.WriteStartElement("Controllers");

				foreach (int i in array)
				{
					tw.WriteStartElement("Controller");
					tw.WriteAttributeString("ID", i.ToString());
					tw.WriteEndElement();
				}
				tw.WriteEndElement();
				tw.WriteEndElement();
				tw.Flush();
				stream.Flush();
				StreamReader sr = new StreamReader(stream);
				stream.Position = 0;
				controllerLostListXML = sr.ReadToEnd();
				tw.Close();
			}
		}

		/// <summary>
		/// Избавляемся от ненужных "потеряшек" портов по DeviceServer
		/// </summary>
		private void RemoveRedundantDevicesLostByLocal()
		{
			for (int n = 0; n < deviceList.Count; n++)
			{
				int BR = (deviceList[n] as Device_Quest).BaudRate;
				int PN = (deviceList[n] as Device_Quest).PortNumber;
				for (int m = deviceListLost.Count - 1; m > -1; m--)
				{
					Device_Quest devL = deviceListLost[m] as Device_Quest;
					if (devL.BaudRate == BR && devL.PortNumber == PN)
						deviceListLost.RemoveAt(m);
				}
			}
		}

		/// <summary>
		/// Избавляемся от ненужных "потеряшек" портов по модели
		/// </summary>
		private void RemoveRedundantDevicesLostByModel()
		{
			DatabaseObjectList devs = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));
			foreach (Device_Quest don in devs)
			{
				if (don.DeviceServerID != DeviceServerID)
					continue;
				bool foundcontroller = false;
				foreach (Controller_Quest con in controllerList)
				{
					if (don.Id == con.DeviceID)
					{
						foundcontroller = true;
						break;
					}
				}
				if (foundcontroller)
				{
					for (int m = deviceListLost.Count - 1; m > -1; m--)
					{
						Device_Quest devL = deviceListLost[m] as Device_Quest;
						if (devL.BaudRate == don.BaudRate && devL.PortNumber == don.PortNumber)
							deviceListLost.RemoveAt(m);
					}
				}
			}
			DatabaseObjectList ctrls = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Controller_Quest));
			foreach (Controller_Quest ctrl in ctrls)
			{
				if (ctrl.DeviceServerID != DeviceServerID)
					continue;
				for (int m = deviceListLost.Count - 1; m > -1; m--)
				{
					Device_Quest devL = deviceListLost[m] as Device_Quest;
					if (devL.BaudRate == ctrl.BaudRate && devL.PortNumber == ctrl.ComPortNumber)
						deviceListLost.RemoveAt(m);
				}
			}
		}

		/// <summary>
		/// Убираем "лишние" (те же порты по модели)
		/// </summary>
		private void RemoveRedundantDevices()
		{
			DatabaseObjectList devs = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));
			foreach (Device_Quest don in devs)
			{
				if (don.DeviceServerID != DeviceServerID)
					continue;

				for (int n = deviceList.Count - 1; n > -1; n--)
				{
					Device_Quest dnew = deviceList[n] as Device_Quest;
					if (don.BaudRate == dnew.BaudRate && don.PortNumber == dnew.PortNumber)
					{
						foreach (Controller_Quest ctrl in controllerList)
						{
							if (ctrl.TempDeviceID == dnew.TempDeviceID)
							{
								ctrl.TempDeviceID = -1;
								ctrl.DeviceID = don.ID;
							}
						}
						deviceList.RemoveAt(n);
					}
				}
			}
		}

		/// <summary>
		/// Убираем пустые СОМ порты с устройствами (которые не реагируют на наш запрос типа конфигурации) и отправляем в список "потеряшек" (НЕ из модели)
		/// </summary>
		private void MoveEmptyDevicesToDeviceLostList_FromDeviceList()
		{
			for (int n = deviceList.Count - 1; n > -1; n--)
			{
				Device_Quest don = deviceList[n] as Device_Quest;
				bool f = true;
				foreach (Controller_Quest ctrl in controllerList)
				{
					if (ctrl.TempDeviceID == don.TempDeviceID)
					{
						f = false;
						break;
					}
				}
				if (f)
				{
					deviceList.RemoveAt(n);
					deviceListLost.Add(don);
				}
			}
		}

		/// <summary>
		/// Добавляем в список "потеряшек" пустые порты с устройствами (которые не реагируют на наш запрос типа конфигурации) если у нас в модели есть пустые порты
		/// </summary>
		private void AddEmptyDevicesToDeviceLostList_FromModel()
		{
			DatabaseObjectList devs = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));
			foreach (Device_Quest don in devs)
			{
				//ищем среди тех, что привязаны к нашему серверу
				if (don.DeviceServerID != DeviceServerID)
					continue;
				if (don.ItemsMy.Count != 0)
					continue;

				bool f = true;
				foreach (Controller_Quest ctrl in controllerList)
				{
					// ищем в нашей новой конфигурации, не появилсись ли такие порты
					if (ctrl.DeviceID == don.Id)
					{
						f = false;
						break;
					}
				}
				// бьём тревогу, если нужно!
				if (f)
				{
					findOrCreateDQ(don.PortNumber, don.BaudRate, deviceServer, deviceListLost);
				}
			}
		}

		/// <summary>
		/// Подготавливает объект к отправке в БД, например, отсоединяет элементы, содержаниее указатели и ссылки на объекты и которые нельзя передавать по сети.
		/// </summary>
		/// <param name="objOper"></param>
		/// <param name="operatorId">Оператор, который модифицирует объект</param>
		/// <param name="extSystemTypeID">ID внешней системы, отдавшей событие. </param>
		public override void PrepareForSendToBD(Pribeza.Quest2.CommonLibrary.Classes.ObjectOperation objOper, int operatorId, int extSystemTypeID)
		{
			base.PrepareForSendToBD(objOper, operatorId, extSystemTypeID);
			RemoveRedundantDevices();
			AddEmptyDevicesToDeviceLostList_FromModel();
			MoveEmptyDevicesToDeviceLostList_FromDeviceList();
			RemoveRedundantDevicesLostByLocal();
			RemoveRedundantDevicesLostByModel();

			PrepareDeviceLostListXML();
			PrepareControllerLostListXML();
		}

		/// <summary>
		/// Количество считывателей
		/// </summary>
		public int AccessPointCount
		{
			get
			{
				int res = 0;
				if (controllerList != null)
					foreach (Controller_Quest cont in controllerList)
					{
						if (cont != null)
							res += cont.DoorCount;
					}
				return res;
			}
		}

		/// <summary>
		/// Set devices as  do we have in a model - повести себя как будто мы нашли новые порты/контроллеры (только для существующих)
		/// </summary>
		public void FillAsExist()
		{
			// все контроллеры для нашего DeviceServer-а
			DatabaseObjectList ctrls = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Controller_Quest));
			ArrayList controllers = new ArrayList();
			foreach (Controller_Quest ctrl in ctrls)
			{
				if (ctrl.DeviceServerID == DeviceServerID)
					controllers.Add(ctrl.ControllerInfo);
			}
			SetControllers(controllers);

			// все порты для нашего DeviceServer-а
			DatabaseObjectList devs = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));
			foreach (Device_Quest don in devs)
			{
				if (don.DeviceServerID != DeviceServerID)
					continue;
				findOrCreateDQ(don.PortNumber, don.BaudRate, deviceServer, deviceList);
			}
		}

		/// <summary>
		/// Установка контроллеров. Внутр ф-я
		/// </summary>
		private void SetControllersInternal(ArrayList controllers,
			DatabaseObjectList ctrs, DatabaseObjectList devs, bool set_cntr_id_by_model)
		{
			devs.Clear();
			ctrs.Clear();
			if (controllers == null) return;

			DatabaseObjectList modelControllers = null;
			if (set_cntr_id_by_model)
				modelControllers = model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Controller_Quest));

			foreach (Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest.ControllerInfo ci in controllers)
			{
				Device_Quest dq = findOrCreateDQ(ci.address.portNumber, ci.address.baudRate, deviceServer, devs);
				if (dq == null) continue;

				Controller_Quest c = new Controller_Quest(dq, true);
				c.NumberInLine = ci.address.number;
				c.ControllerType = ci.controllerType;
				c.ReaderType = ci.readerType;
				c.BankSize = ci.bankSize;
				c.DoorCount = (int)ci.doorCount;
				if (set_cntr_id_by_model)
				{
					// Если задана установка ID контроллера по модели
					//ищем среди тех, что привязаны к нашему серверу
					foreach (Controller_Quest mm in modelControllers)
					{
						if (mm.DeviceServerID != Id)
							continue;
						if (c.NumberInLine != mm.NumberInLine)
							continue;
						if (ci.address.portNumber != mm.ComPortNumber)
							continue;
						c.ID = mm.ID;						
						break;
					}
				}
				else
					c.Id = ctrs.Count + 1;
				c.Name = dq.Name + "_" + c.NumberInLine.ToString();
				ctrs.Add(c);
			}
		}

		/// <summary>
		/// Установка контроллеров из "потеряшек". Принять ответственность за создание). Устаревшие девайсы - ищем по модели.
		/// </summary>
		/// <param name="controllers">List of string</param>
		public void SetControllersLost(ArrayList controllers)
		{
			//Здесь не нужно исключение "потеряшек" сверяясь с моделью
			SetControllersInternal(controllers, controllerListLost, deviceListLost, true);
		}

		/// <summary>
		/// Установка контроллеров. Принять ответственность за создание)
		/// </summary>
		/// <param name="controllers">List of string</param>
		public void SetControllers(ArrayList controllers)
		{
			SetControllersInternal(controllers, controllerList, deviceList, false);
		}

		/// <summary>
		/// Проверка существования порта среди имеющихся в списке. Если не существует создание  порта в списке
		/// </summary>
		private Device_Quest findOrCreateDQ(int portNumber, int baudRate,
			DeviceServer ds, DatabaseObjectList devs)
		{
			Device_Quest dnew = null;
			foreach (Device_Quest don in devs)
			{
				if (don.PortNumber == portNumber && don.BaudRate == baudRate)
				{
					dnew = don;
					break;
				}
			}

			if (dnew == null)
			{
				dnew = new Device_Quest(ds);
				dnew.PortNumber = portNumber;
				dnew.BaudRate = baudRate;
				dnew.Id = devs.Count + 1;
				dnew.Name = ds.Name + "_COM" + dnew.PortNumber.ToString() + "_" + dnew.BaudRate.ToString();
				devs.Add(dnew);
			}
			return dnew;
		}
	}
}
