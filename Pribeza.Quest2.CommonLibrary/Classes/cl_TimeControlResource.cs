using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Формирование отчета учета рабочего времени по проходам журнала и графикам работы.
	/// Проходы (события "Вход"/"Выход" пользователя через двери его группы учета рабочего времени)
	/// берутся из журнала запросом GetFiltredObjectList с фильтром Filter_Event, сводятся в пары
	/// приход-уход и сравниваются по дням с интервалами графика работы пользователя.
	/// Результат - строки Result (WorkTimeRecord): пользователь и день.
	/// </summary>
	public class cl_TimeControlResource
	{
		private ModelBase model;
		private int queryTimeout;
		private TimeControlParams settings;
		private ArrayList result = new ArrayList();

		public cl_TimeControlResource(ModelBase model, int queryTimeout)
		{
			this.model = model;
			this.queryTimeout = queryTimeout;
		}

		public TimeControlParams Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		/// <summary>
		/// Строки отчета (WorkTimeRecord) по пользователям и дням
		/// </summary>
		public ArrayList Result
		{
			get { return result; }
		}

		#region Строка отчета

		/// <summary>
		/// Рабочее время пользователя за день
		/// </summary>
		[Serializable]
		public class WorkTimeRecord
		{
			private User user;
			private DateTime date;
			private TimeControlDayEnum dayType;
			private string absence = "";
			/// <summary>Положено по графику</summary>
			public TimeSpan Due;
			/// <summary>Фактически на объекте</summary>
			public TimeSpan Actual;
			/// <summary>Зачтено: присутствие в рабочих интервалах графика и отсутствия по их степени отработки</summary>
			public TimeSpan Calculated;
			/// <summary>Недоработка</summary>
			public TimeSpan Miss;
			/// <summary>Первый приход (DateTime.MinValue - не было)</summary>
			public DateTime FirstEntrance = DateTime.MinValue;
			/// <summary>Последний уход (DateTime.MinValue - не было)</summary>
			public DateTime LastExit = DateTime.MinValue;

			public WorkTimeRecord(User user, DateTime date, TimeControlDayEnum dayType)
			{
				this.user = user;
				this.date = date;
				this.dayType = dayType;
			}

			public User User { get { return user; } }
			public string UserName { get { return user.VisibleNameForList; } }
			public string UserNumber { get { return user.UserNumber; } }
			public string DepartmentName { get { return user.DepartmentName; } }
			public DateTime Date { get { return date; } }
			public string DayTypeName { get { return TimeControlConst.GetDayTypeName(dayType); } }
			public string Absence { get { return absence; } set { absence = value; } }
			public string DueTime { get { return Format(Due); } }
			public string ActualTime { get { return Format(Actual); } }
			public string CalculatedTime { get { return Format(Calculated); } }
			public string MissTime { get { return Format(Miss); } }
			public string FirstEntranceTime { get { return FirstEntrance == DateTime.MinValue ? "" : FirstEntrance.ToString("HH:mm:ss"); } }
			public string LastExitTime { get { return LastExit == DateTime.MinValue ? "" : LastExit.ToString("HH:mm:ss"); } }

			private static string Format(TimeSpan time)
			{
				return string.Format("{0}:{1:00}", (int)time.TotalHours, time.Minutes);
			}
		}

		#endregion

		/// <summary>
		/// Строит отчет
		/// </summary>
		public OperationResult MakeReport(TimeControlReport report)
		{
			result = new ArrayList();
			if (settings == null) settings = new TimeControlParams();

			// пользователи отчета: с графиком работы и группой дверей учета рабочего времени
			DatabaseObjectList users = new DatabaseObjectList(typeof(User));
			foreach (User user in model.GetDatabaseObjectList(typeof(User)))
			{
				if (IsReportUser(user, report) && user.CanBuildWorkTimeReport())
					users.Add(user);
			}
			if (users.Count == 0)
				return new OperationResult(OperationResultType.WTR_ReportDoesntIncludeUser);

			// на теперешний момент: будущее не считается
			DateTime now = DateTime.Now;
			DateTime end = report.dateEnd;
			if (report.interval_type == en_WTReportInterval.enWTRUptoDate && end > now) end = now;

			// проходы пользователей за период
			Filter_Event filter = new Filter_Event();
			filter.BeginDateTime = report.dateBegin;
			filter.EndDateTime = end;
			ArrayList userIds = new ArrayList();
			foreach (User user in users) userIds.Add(user.Id);
			filter.ListObjID[typeof(User)] = userIds;
			ArrayList linkIds = new ArrayList();
			foreach (Link_EventTypeAndSubEventType link in model.GetDatabaseObjectList(typeof(Link_EventTypeAndSubEventType)))
			{
				if (link.EventTypeId == (int)EventTypeEnum.Entrance || link.EventTypeId == (int)EventTypeEnum.Exit)
					linkIds.Add(link.Id);
			}
			filter.ListObjID[typeof(Link_EventTypeAndSubEventType)] = linkIds;

			DatabaseRequest request = new DatabaseRequest();
			request.DestType = typeof(Event);
			request.Filter = filter;
			request.QueryTimeout = queryTimeout;
			DatabaseObjectList events = model.GetFiltredObjectList(request);
			if (events == null)
				return new OperationResult(OperationResultType.DBError);

			foreach (User user in users)
				MakeUserReport(user, events, report.dateBegin, end, now);

			return new OperationResult(true);
		}

		private static bool IsReportUser(User user, TimeControlReport report)
		{
			switch (report.object_type)
			{
				case en_WTReportObject.enWTRPerson: return user.Id == report.object_id;
				case en_WTReportObject.enWTRDept: return user.DepartmentId == report.object_id;
				case en_WTReportObject.enWTRSchedule: return user.WorkScheduleId == report.object_id;
				case en_WTReportObject.enWTRPosition: return user.PostId == report.object_id;
				default: return true;
			}
		}

		/// <summary>
		/// Отчет по одному пользователю: проходы - в интервалы присутствия, интервалы - по дням
		/// </summary>
		private void MakeUserReport(User user, DatabaseObjectList events, DateTime begin, DateTime end, DateTime now)
		{
			// события пользователя по времени
			ArrayList userEvents = new ArrayList();
			foreach (Event ev in events)
			{
				if (ev.UserId != user.Id) continue;
				ev.Model = model;
				userEvents.Add(ev);
			}
			userEvents.Sort(new EventTimeComparer());

			// проходы через двери группы учета рабочего времени
			ArrayList passes = new ArrayList();
			for (int i = 0; i < userEvents.Count; i++)
			{
				Event ev = (Event)userEvents[i];
				st_DoorDescription door = user.GetDoorDescription(ev.ItemId);
				if (door == null || (ev.EventType != EventTypeEnum.Entrance && ev.EventType != EventTypeEnum.Exit)) continue;

				st_PassEvent pass = new st_PassEvent();
				pass.enType = (ev.EventType == EventTypeEnum.Entrance) ? door.enterPassType : door.exitPassType;
				pass.iEventIndex = i;
				pass.bIgnore = (pass.enType == PassType.OverlookPass);
				passes.Add(pass);
			}
			CorrectPasses(passes);

			// интервалы присутствия: приход - следующий уход
			ArrayList presence = new ArrayList();
			st_AttendanceRecord open = null;
			foreach (st_PassEvent pass in passes)
			{
				if (pass.bIgnore) continue;
				DateTime time = ((Event)userEvents[pass.iEventIndex]).Time;
				if (pass.enType == PassType.PlusWTPass)
				{
					open = new st_AttendanceRecord();
					open.tmBegin = time;
					open.treatAsWorkTime = true;
				}
				else if (open != null)
				{
					open.tmEnd = time;
					presence.Add(open);
					open = null;
				}
			}
			// незакрытый сегодняшний приход - присутствие до текущего момента
			if (open != null && open.tmBegin.Date == now.Date && end >= now)
			{
				open.tmEnd = now;
				presence.Add(open);
			}

			DatabaseObjectList absences = model.GetDatabaseObjectList(typeof(Absence));
			WorkSchedule schedule = user.WorkSchedule;
			for (DateTime day = begin.Date; day <= end.Date; day = day.AddDays(1))
			{
				DateTime dayEnd = day.AddDays(1);
				BaseWorkSchedule baseSchedule = schedule.GetBaseSchedule(day);
				TimeControlDayEnum dayType = (baseSchedule != null) ? baseSchedule.GetDayType(day) : TimeControlDayEnum.UnknownDayType;
				st_DayDescription dayDescription = (baseSchedule != null) ? schedule.GetDayDescription(day) : null;

				WorkTimeRecord record = new WorkTimeRecord(user, day, dayType);
				bool hasPasses = false;
				foreach (st_AttendanceRecord attendance in presence)
				{
					record.Actual += Overlap(attendance.tmBegin, attendance.tmEnd, day, dayEnd);
					if (attendance.tmBegin >= day && attendance.tmBegin < dayEnd)
					{
						hasPasses = true;
						if (record.FirstEntrance == DateTime.MinValue) record.FirstEntrance = attendance.tmBegin;
					}
					if (attendance.tmEnd >= day && attendance.tmEnd < dayEnd && attendance.tmEnd != now)
					{
						hasPasses = true;
						record.LastExit = attendance.tmEnd;
					}
				}

				if (dayDescription != null)
				{
					record.Due = dayDescription.tsGetTotalWorkTime();
					TimeSpan absenceCredit = TimeSpan.Zero;
					foreach (st_IntervalDescription interval in dayDescription.arrIntervals)
					{
						if (interval.enType != st_IntervalDescription.en_Type.Work) continue;
						foreach (st_AttendanceRecord attendance in presence)
							record.Calculated += Overlap(attendance.tmBegin, attendance.tmEnd, interval.tmStart, interval.tmEnd);
						foreach (Absence absence in absences)
						{
							if (absence.UserId != user.Id) continue;
							TimeSpan overlap = Overlap(absence.AbsenceBegin, absence.AbsenceEnd, interval.tmStart, interval.tmEnd);
							if (overlap <= TimeSpan.Zero) continue;
							absenceCredit += new TimeSpan(overlap.Ticks * absence.WorktimeRate / 100);
							record.Absence = absence.SignOfType;
						}
					}
					record.Calculated += absenceCredit;
					if (record.Calculated > record.Due) record.Calculated = record.Due;
					if (record.Due > record.Calculated) record.Miss = record.Due - record.Calculated;
				}

				if (settings.worktimeReportExcludeNoScheduleDays && record.Due == TimeSpan.Zero) continue;
				if (settings.worktimeReportExcludeNoEventDays && !hasPasses) continue;
				result.Add(record);
			}
		}

		/// <summary>
		/// Повторные проходы одного направления: при корректировке остается первый или последний
		/// по режиму корректировки, без нее - последний приход и первый уход (пара приход-уход)
		/// </summary>
		private void CorrectPasses(ArrayList passes)
		{
			en_PassCorrectionMode mode = settings.worktimeReportCorrectInvalidData ? settings.worktimeReportCorrectionMode : en_PassCorrectionMode.enLeaveLastPlusFirstMinus;
			bool plusKeepFirst = (mode == en_PassCorrectionMode.enLeaveFirst || mode == en_PassCorrectionMode.enLeaveFirstPlusLastMinus);
			bool minusKeepFirst = (mode == en_PassCorrectionMode.enLeaveFirst || mode == en_PassCorrectionMode.enLeaveLastPlusFirstMinus);

			st_PassEvent last = null;
			foreach (st_PassEvent pass in passes)
			{
				if (pass.bIgnore) continue;
				if (last != null && last.enType == pass.enType)
				{
					bool keepFirst = (pass.enType == PassType.PlusWTPass) ? plusKeepFirst : minusKeepFirst;
					if (keepFirst)
					{
						pass.bIgnore = true;
						continue;
					}
					last.bIgnore = true;
				}
				last = pass;
			}
		}

		private static TimeSpan Overlap(DateTime begin1, DateTime end1, DateTime begin2, DateTime end2)
		{
			DateTime begin = (begin1 > begin2) ? begin1 : begin2;
			DateTime end = (end1 < end2) ? end1 : end2;
			return (end > begin) ? end - begin : TimeSpan.Zero;
		}

		private class EventTimeComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((Event)x).Time.CompareTo(((Event)y).Time);
			}
		}
	}
}
