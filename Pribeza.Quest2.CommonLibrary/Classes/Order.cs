using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Класс, описывающий заказ в системе.
	/// </summary>
	[global::System.Serializable]
	public class Order : ICloneable
	{
		/// <summary>
		/// Возвращает тип команды.
		/// </summary>
		/// <value>Тип команды.</value>
		public en_Type CommandType
		{
			get { return command_type; }
			set { command_type = value; }
		}
		
		/// <summary>
		/// Возвращает ID сущности, в которую отдается заказ.
		/// </summary>
		/// <value>id.</value>
		public int ItemID
		{
			get { return item_id; }
			set { item_id = value; }
		}
		/// <summary>
		/// Возвращает ID отправителя заказа: внешняя система, некий оператор...
		/// </summary>
		/// <value>ID отправителя.</value>
		public int ExtSystemTypeID
		{
			get { return extSystemTypeID; }
			set { extSystemTypeID = value; }
		}
		/// <summary>
		/// Возвращает ID сущности-отправителя заказа: внешняя система, некий оператор...
		/// </summary>
		/// <value>ID сущности-отправителя.</value>
		public int OperatorID
		{
			get { return operatorID; }
			set { operatorID = value; }
		}
		
		/// <summary>
		/// Возвращает тип сущности, которой дается заказ, например - целый девайс или одна точка доступа.
		/// </summary>
		/// <value>The type of the entity.</value>
		public Event.en_EntityType EntityType
		{
			get { return entityType; }
			set { entityType = value; }
		}
		/// <summary>
		/// Возвращает имя сервера, в которую передан заказ. Данное поле используется для маршрутизации передачи.
		/// </summary>
		/// <value>Имя сервера.</value>
		public string HostName
		{
			get { return host_name; }
			set { host_name = value; }
		}
		/// <summary>
		/// Указывает, исходя из настроек в системе, нужно ли запросить подтверждение о выполнении команды. В случае 
		/// указания false выдачи выполнении команды исполняющий сервис не будет выдавать!
		/// </summary>
		/// <value><c>true</c> if [need aknowledge]; otherwise, <c>false</c>.</value>
		public bool NeedAcknowledge
		{
			get { return need_aknowledge; }
			set { need_aknowledge = value; }
		}
		/// <summary>
		/// Указывает, нужно ли сохранять заказ в журнале.
		/// </summary>
		/// <value><c>true</c> Сохранять в журнале; иначе, <c>false</c>.</value>
		public bool NeedSaveInJournal
		{
			get { return need_save_journal; }
			set { need_save_journal = value; }
		}
		/// <summary>
		/// Возвращает или задает дополнительные параметры.
		/// </summary>
		/// <value>Дополнительные параметры</value>
		public object Additional
		{
			get { return additional; }
			set { additional = value; }
		}
		/// <summary>
		/// Can be rejected .
		/// </summary>
		/// <value></value>
		public bool CanBeRejected
		{
			get { return can_be_rejected; }
			set { can_be_rejected = value; }
		}

		/// <summary>
		/// Возвращает название команды по её типу.
		/// </summary>
		/// <param name="type">Тип команды.</param>
		/// <returns>Название команды.</returns>
		public static string GetOrderName(en_Type type)
		{
			switch (type)
			{
				case en_Type.Test: return CommonLibraryContext.resResource.Order_Type_Test;
				case en_Type.LoadTables: return CommonLibraryContext.resResource.Order_Type_LoadTables;
				case en_Type.OpenDoor: return CommonLibraryContext.resResource.Order_Type_OpenDoor;
				case en_Type.BlockDoor: return CommonLibraryContext.resResource.Order_Type_BlockDoor;
				case en_Type.UnblockDoor: return CommonLibraryContext.resResource.Order_Type_UnblockDoor;
				case en_Type.AlarmOpenDoor: return CommonLibraryContext.resResource.Order_Type_AlarmOpenDoor;
				case en_Type.CancelAlarmOpenDoor: return CommonLibraryContext.resResource.Order_Type_CancelAlarmOpenDoor;
				case en_Type.ReadTables: return CommonLibraryContext.resResource.Order_Type_ReadTables;
				case en_Type.Reset: return CommonLibraryContext.resResource.Order_Type_Reset;
				case en_Type.LoadParams: return CommonLibraryContext.resResource.Order_Type_LoadParams;
				case en_Type.Start: return CommonLibraryContext.resResource.Order_Type_Start;
				case en_Type.Stop: return CommonLibraryContext.resResource.Order_Type_Stop;
				case en_Type.Restart: return CommonLibraryContext.resResource.Order_Type_Restart;
				case en_Type.GetItems: return CommonLibraryContext.resResource.Order_Type_GetItems;
				case en_Type.GetPorts: return CommonLibraryContext.resResource.Order_Type_GetPorts;
				case en_Type.LoadConfig: return CommonLibraryContext.resResource.Order_Type_LoadConfig;
				case en_Type.GetState: return CommonLibraryContext.resResource.Order_Type_GetState;
				case en_Type.APB_On: return CommonLibraryContext.resResource.Order_Type_APB_On;
				case en_Type.APB_Off: return CommonLibraryContext.resResource.Order_Type_APB_Off;
				case en_Type.APBFlag_Set: return CommonLibraryContext.resResource.Order_Type_APBFlag_Set;
				case en_Type.APBFlag_Reset: return CommonLibraryContext.resResource.Order_Type_APBFlag_Reset;
				case en_Type.APBFlag_SetAll: return CommonLibraryContext.resResource.Order_Type_APBFlag_SetAll;
				case en_Type.APBFlag_ResetAll: return CommonLibraryContext.resResource.Order_Type_APBFlag_ResetAll;
				case en_Type.CancelLongTermOperation: return CommonLibraryContext.resResource.Order_Type_CancelLongTermOperation;
				default: return CommonLibraryContext.resResource.Order_Type_Unknown;
			}
		}

		/// <summary>
		/// ID сущности-отправителя заказа.
		/// </summary>
		protected int operatorID = -1;
		/// <summary>
		/// ID отправителя заказа.
		/// </summary>
		protected int extSystemTypeID = -1;
		/// <summary>
		/// ID сущности, в которую отдается заказ.
		/// </summary>
		protected int item_id = -1;
		/// <summary>
		/// Тип сущности, которой дается заказ.
		/// </summary>
		protected Event.en_EntityType entityType = Event.en_EntityType.Unknown;
		/// <summary>
		/// Тип команды.
		/// </summary>
		protected en_Type command_type = en_Type.Unknown;
		/// <summary>
		/// Имя сервера, в который передан заказ.
		/// </summary>
		protected string host_name = "";
		/// <summary>
		/// Дополнительные параметры.
		/// </summary>
		protected object additional = null;
		/// <summary>
		/// Нужно ли подтверждение о выполнении команды.
		/// </summary>
		protected bool need_aknowledge = true;
		/// <summary>
		/// Нужно ли сохранять заказ в журнале.
		/// </summary>
		protected bool need_save_journal = true;
		/// <summary>
		/// Может ли заказ быть отклонен.
		/// </summary>
		protected bool can_be_rejected = true;

		/// <summary>
		/// Конструктор класса.
		/// </summary>
		public Order()
		{
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>Клонированный объект</returns>
		public object Clone()
		{
			Order res = Activator.CreateInstance(this.GetType()) as Order;
			if (res == null)
				return null;

			res.CommandType = CommandType;
			res.EntityType = EntityType;
			res.HostName = HostName;
			res.ItemID = ItemID;
			res.OperatorID = OperatorID;
			res.ExtSystemTypeID = ExtSystemTypeID;
			res.Additional = Additional;
			res.NeedAcknowledge = NeedAcknowledge;
			res.NeedSaveInJournal = NeedSaveInJournal;
			res.CanBeRejected = CanBeRejected;
			return res;
		}

		/// <summary>
		/// Класс, описывающий дополнителньные параметры для ордера на нескольких точках доступа десразрешить/разрешить проход.
		/// </summary>
		[global::System.Serializable]
		public class Additional_APB_SetReset_Description
		{
			/// <summary>
			/// ID замка для разрешения/запрещения прохода на нескольких точках доступа.
			/// </summary>
			public int keyID = 0;
		}

		/// <summary>
		/// Класс, описывающий дополнительные параметры для ордера, поставленного при смене расположения сервера оборудования.
		/// </summary>
		[global::System.Serializable]
		public class Additional_Change_DeviceServer_Description
		{
			/// <summary>
			/// Старый адрес при смене расположения.
			/// </summary>
			public string old_uri = "";
		}

		/// <summary>
		/// Класс, описывающий дополнительные параметры для ордера, поставленного GetItems.
		/// </summary>
		[global::System.Serializable]
		public class Additional_GetItems_Description
		{
			/// <summary>
			/// Номера точек доступа, для которых прочитывать конфигурацию.
			/// </summary>
			public ArrayList ports = new ArrayList();
		}

		/// <summary>
		/// Тип заказа.
		/// </summary>
		public enum en_Type
		{
			/// <summary>
			/// Unknown order type.
			/// </summary>
			Unknown = 0,
			/// <summary>
			/// Тестовый заказ.
			/// Применяется для тестирования контроллера и для тестиорования наличия соединения с сервером.
			/// </summary>
			Test = 1,
			/// <summary>
			/// Загрузка таблиц контроллера.
			/// </summary>
			LoadTables = 2,
			/// <summary>
			/// Открыть замок на сервере контроллера.
			/// </summary>
			OpenDoor = 3,
			/// <summary>
			/// Заблокировать замок.
			/// </summary>
			BlockDoor = 4,
			/// <summary>
			/// Разблокировать замок.
			/// </summary>
			UnblockDoor = 5,
			/// <summary>
			/// Выдать сигнал тревоги.
			/// </summary>
			AlarmOpenDoor = 6,
			/// <summary>
			/// Снять сигнал тревоги.
			/// </summary>
			CancelAlarmOpenDoor = 7,
			/// <summary>
			/// Считать таблицы
			/// </summary>
			ReadTables = 8,
			/// <summary>
			/// Выдать сигнал сброса.
			/// </summary>
			Reset = 9,
			/// <summary>
			/// Выдать сигнал LoadParams (Загрузить параметры).
			/// </summary>
			LoadParams = 10,
			/// <summary>
			/// Добавить сущность.
			/// </summary>
			Add = 11,
			/// <summary>
			/// Удалить сущность.
			/// </summary>
			Remove = 12,
			/// <summary>
			/// Модифицировать сущность.
			/// </summary>
			Change = 13,
			/// <summary>
			/// Запустить драйвер и посылку сигнализации.
			/// </summary>
			Start = 14,
			/// <summary>
			/// Остановить драйвер и посылку сигнализации.
			/// </summary>
			Stop = 15,
			/// <summary>
			/// Перезапустить драйвер и посылку сигнализации.
			/// </summary>
			Restart = 16,
			/// <summary>
			/// Прочитать список COM-портов, которые доступны на данном сервере.
			/// </summary>
			GetPorts = 17,
			/// <summary>
			/// Прочитать список устройств, подключенных к COM-портам.
			/// </summary>
			GetItems = 18,
			/// <summary>
			/// Загрузить конфигурацию подключенных контроллеров.
			/// </summary>
			LoadConfig = 19,
			/// <summary>
			/// Прочитать состояние подключенных устройств
			/// </summary>
			GetState = 20,
			/// <summary>
			/// Установка тестового индикатора.
			/// </summary>
			TreatTrialStop = 21,
			/// <summary>
			/// Установить разрешение на пару точек доступа,потом нужно выдать Load параметрв тех замков, которые ссылаются на данные пары.
			/// </summary>
			APB_On = 22,
			/// <summary>
			/// Снять запрет на пару анти-пассбэков.
			/// </summary>
			APB_Off = 23,
			/// <summary>
			/// Установить для данного замка разрешение на проход по всем правилам
			/// </summary>
			APBFlag_Set = 24,
			/// <summary>
			/// Установить для данного замка запрет на проход по всем правилам
			/// </summary>
			APBFlag_Reset = 25,
			/// <summary>
			/// Установить для всех замков разрешение на проход по всем правилам
			/// </summary>
			APBFlag_SetAll = 26,
			/// <summary>
			/// Установить для всех замков запрет на проход по всем правилам
			/// </summary>
			APBFlag_ResetAll = 27,
			/// <summary>
			/// Отмена текущей Длительной Операции (такой как, скачка таблиц на контроллер, вычитывание таблиц с него)
			/// </summary>
			CancelLongTermOperation = 28,
			// orders of the logic server and its device manager that no other part names
			SetConfig = 29,
			SetTTime = 30,
			SetWorkType_Card = 31,
			SetWorkType_Manual = 32,
			SetWorkType_Lock = 33,
			SetWorkType_GroupTZ = 34,
			ResetWorkType = 35,
			DeleteControllersData = 36,
			RestoreControllers = 37,
			SetNormalOpenMode = 38,
			ResetNormalOpenMode = 39,
			WatchControllers_On = 40,
			WatchControllers_Off = 41,
			HardLock = 42,
			SoftLock = 43,
			ResetEvents = 44,
			ResetNorm = 45
		}
	}
}
