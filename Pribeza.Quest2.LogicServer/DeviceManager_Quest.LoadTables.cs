using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.LogicServer
{
	public partial class DeviceManager_Quest
	{
		/// <summary>
		/// Таблицы ключей и временных зон точки доступа (command.order.ItemID) для контроллера:
		/// ключи пользователей, которым разрешения дают эту точку доступа, с маской временных зон их расписаний.
		/// empty - пустые таблицы (очистка контроллера)
		/// </summary>
		protected bool PrepareQuestCommand_LoadTables(DeviceManager_Quest.QueueCommand command, bool empty)
		{
			command.command.cmdCode = QuestCmdCode.LoadTables;
			QuestCommand.KeyAndTimeTable keyAndTimeTable = new QuestCommand.KeyAndTimeTable();
			command.command.additional = keyAndTimeTable;
			AccessPointQuest accessPointQuest = this.model.GetDatabaseObjectByID(typeof(AccessPointQuest), command.order.ItemID) as AccessPointQuest;
			if (accessPointQuest == null)
			{
				Quest2Logger.Write("DM_Quest.PrepareQuestCommand_LoadTables : access point == null", LogEventCategory.Error);
				return false;
			}
			command.command.address = accessPointQuest.AddressForDS;
			if (empty)
			{
				return true;
			}
			// разрешение -> расписания этой точки доступа
			Hashtable schedulesByAccessRight = new Hashtable();
			foreach (Link_ScheduleAndItem link in this.model.GetDatabaseObjectList(typeof(Link_ScheduleAndItem)))
			{
				if (link != null && link.ItemID == accessPointQuest.ID)
				{
					ArrayList schedules = schedulesByAccessRight[link.AccessRightID] as ArrayList;
					if (schedules == null)
					{
						schedules = new ArrayList();
						schedulesByAccessRight[link.AccessRightID] = schedules;
					}
					schedules.Add(link.ScheduleID);
				}
			}
			// пользователь -> маска временных зон
			Hashtable maskByUser = new Hashtable();
			foreach (Link_AccessRightAndUser link in this.model.GetDatabaseObjectList(typeof(Link_AccessRightAndUser)))
			{
				ArrayList schedules = (link == null) ? null : schedulesByAccessRight[link.EntityId] as ArrayList;
				if (schedules == null)
				{
					continue;
				}
				byte mask = (maskByUser[link.GroupId] == null) ? (byte)0 : (byte)maskByUser[link.GroupId];
				foreach (int scheduleID in schedules)
				{
					mask |= this.GetTimeZoneMask(keyAndTimeTable, scheduleID);
				}
				maskByUser[link.GroupId] = mask;
			}
			foreach (Key key in this.model.GetDatabaseObjectList(typeof(Key)))
			{
				if (key == null || maskByUser[key.UserID] == null || (byte)maskByUser[key.UserID] == 0)
				{
					continue;
				}
				KeyType keyType = key.MyKeyType;
				QuestKeyWithMask questKey = new QuestKeyWithMask();
				questKey.keyType = (keyType == null) ? KeyType.en_Type.NotAssigned : keyType.MyType;
				if (keyType == null || !questKey.SetAscii(key.KeyCode))
				{
					Quest2Logger.Write("DM_Quest.PrepareQuestCommand_LoadTables : wrong key " + key.KeyCode, LogEventCategory.Error);
					continue;
				}
				questKey.accessMask = (byte)maskByUser[key.UserID];
				User user = this.model.GetDatabaseObjectByID(typeof(User), key.UserID) as User;
				if (user != null && user.AccessTimeLimited_On && LogicServerContext.Licence.IsTimeLimitedCardAccessible)
				{
					questKey.additionalAccessParam = new QuestKeyWithMask.AdditionalAccessParam();
					questKey.additionalAccessParam.from = user.AccessTimeLimited_From;
					questKey.additionalAccessParam.till = user.AccessTimeLimited_Till;
				}
				keyAndTimeTable.keys.Add(questKey);
			}
			return true;
		}

		/// <summary>
		/// Маска временных зон расписания; зоны добавляются в таблицу (не более CommonConst.MaxQuestTimeZoneNumber)
		/// </summary>
		private byte GetTimeZoneMask(QuestCommand.KeyAndTimeTable keyAndTimeTable, int scheduleID)
		{
			Schedule schedule = this.model.GetDatabaseObjectByID(typeof(Schedule), scheduleID) as Schedule;
			if (schedule == null)
			{
				return 0;
			}
			if (schedule.AllTimeSchedule)
			{
				return (byte)QuestKeyWithMask.TimeZoneMask.AllTime;
			}
			byte mask = 0;
			foreach (TimeZoneQuest timeZone in schedule.timeZoneList)
			{
				QuestTimeZone questTimeZone = new QuestTimeZone(timeZone);
				int index = keyAndTimeTable.time_zones.IndexOf(questTimeZone);
				if (index < 0)
				{
					if (keyAndTimeTable.time_zones.Count >= CommonConst.MaxQuestTimeZoneNumber)
					{
						Quest2Logger.Write("DM_Quest.PrepareQuestCommand_LoadTables : too many time zones, schedule " + scheduleID, LogEventCategory.Error);
						continue;
					}
					index = keyAndTimeTable.time_zones.Add(questTimeZone);
				}
				mask |= (byte)(1 << index);
			}
			return mask;
		}
	}
}
