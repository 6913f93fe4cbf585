using System;
using System.Collections;
using System.IO;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.LogicServer;
using Xunit;

[Collection("LogicServer")]
public class LogicServerTests
{
	readonly LogicServerFixture ls;

	public LogicServerTests(LogicServerFixture ls)
	{
		this.ls = ls;
	}

	int LastEventId()
	{
		DatabaseObjectList events;
		Assert.True((bool)ls.LS.GetDatabaseObjectListTop(typeof(Event), 1, out events));
		return events.Count > 0 ? ((Event)events[0]).Id : 0;
	}

	Event FindEvent(int lastId, EventTypeEnum type, Predicate<Event> match)
	{
		DatabaseObjectList events;
		Assert.True((bool)ls.LS.GetDatabaseObjectListLast(typeof(Event), lastId, out events));
		foreach (Event ev in events)
		{
			ev.Model = LogicServerContext.model;
			if (ev.EventType == type && match(ev))
				return ev;
		}
		return null;
	}

	User NewUser(string lastName)
	{
		User user = new User();
		user.LastName = lastName;
		user.FirstName = "Ivan";
		return user;
	}

	[Fact]
	public void StartRefusesWithoutLicenceKey()
	{
		OperationResult res = LogicServerContext.Initialize(null);
		Assert.False((bool)res);
		Assert.Equal(OperationResultType.LicenceCheckHaspIDFailed, res.ResultType);
	}

	[Fact]
	public void OperatorLogsInPingsAndLogsOff()
	{
		int last = LastEventId();
		AuthorizationInfo info = ls.Login("admin", "admin");
		Assert.Equal(1, info.OperatorID);
		Assert.Equal(1, info.RoleID);
		Assert.True((bool)ls.LS.Ping(Environment.MachineName));
		LogoffOperatorInfo off = new LogoffOperatorInfo();
		off.OperatorID = info.OperatorID;
		off.HostName = Environment.MachineName;
		Assert.True((bool)ls.LS.Logoff_Operator(off));
		System.Threading.Thread.Sleep(1500);
		Assert.NotNull(FindEvent(last, EventTypeEnum.SubsystemManaging, ev => ev.SubEventType == SubEventTypeEnum.Login && ev.OperatorId == 1));
		Assert.NotNull(FindEvent(last, EventTypeEnum.SubsystemManaging, ev => ev.SubEventType == SubEventTypeEnum.Logout && ev.OperatorId == 1));
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		Assert.Equal(-1, ls.Login("admin", "wrong").OperatorID);
	}

	[Fact]
	public void ListsAndObjectsComeFromTheModel()
	{
		DatabaseObjectList operators;
		Assert.True((bool)ls.LS.GetDatabaseObjectList(typeof(Operator), out operators));
		Assert.True(operators.ContainsId(1));
		DatabaseObject admin;
		Assert.True((bool)ls.LS.GetDatabaseObjectById(typeof(Operator), 1, out admin));
		Assert.Equal("admin", ((Operator)admin).Login);

		// a model that Init_Model loads fails when the database fails a list that is loaded before others
		LSModel model = new LSModel();
		IDatabaseProvider idp = LogicServerContext.idp;
		LogicServerContext.idp = (IDatabaseProvider)new OneListFails(typeof(IDatabaseProvider), idp, OneListFails.FirstLoaded(model)).GetTransparentProxy();
		try
		{
			Assert.Equal(OperationResultType.DBError, model.LoadLists().ResultType);
		}
		finally
		{
			LogicServerContext.idp = idp;
		}
	}

	[Fact]
	public void UserIsAddedChangedAndRemovedWithJournalEvents()
	{
		int last = LastEventId();
		User user = NewUser("Petrov");
		user.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		int id;
		Assert.True((bool)ls.LS.AddDatabaseObject(user, out id));
		Assert.True(id > 0);

		DatabaseObject read;
		Assert.True((bool)ls.LS.GetDatabaseObjectById(typeof(User), id, out read));
		User changed = (User)read;
		Assert.Equal("Petrov", changed.LastName);
		changed.LastName = "Sidorov";
		changed.PrepareForSendToBD(ObjectOperation.Change, 1, -1);
		Assert.True((bool)ls.LS.SetDatabaseObjectById(changed));
		Assert.True((bool)ls.LS.GetDatabaseObjectById(typeof(User), id, out read));
		Assert.Equal("Sidorov", ((User)read).LastName);

		changed.PrepareForSendToBD(ObjectOperation.Remove, 1, -1);
		Assert.True((bool)ls.LS.RemoveDatabaseObjectById(typeof(User), id, changed.Event));
		DatabaseObjectList deleted;
		Assert.True((bool)ls.LS.GetDatabaseObjectDeletedList(typeof(User), out deleted));
		Assert.True(deleted.ContainsId(id));

		Assert.NotNull(FindEvent(last, EventTypeEnum.OperatorActionAdd, ev => ev.UserId == id && ev.OperatorId == 1));
		Assert.NotNull(FindEvent(last, EventTypeEnum.OperatorActionChange, ev => ev.UserId == id));
		Assert.NotNull(FindEvent(last, EventTypeEnum.OperatorActionRemove, ev => ev.UserId == id));
	}

	[Fact]
	public void ChangingARemovedObjectFailsWithTheProcedureResult()
	{
		User user = NewUser("Ghost");
		user.Id = 999999;
		user.PrepareForSendToBD(ObjectOperation.Change, 1, -1);
		OperationResult res = ls.LS.SetDatabaseObjectById(user);
		Assert.False((bool)res);
		Assert.Equal(StoredProcResult.SetError_NotExist, res.StoredProcResultType);
	}

	[Fact]
	public void OperatorWithTakenLoginIsRefused()
	{
		Operator op = new Operator();
		op.Login = "admin";
		op.Password = "x";
		op.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		int id;
		OperationResult res = ls.LS.AddDatabaseObject(op, out id);
		Assert.False((bool)res);
		Assert.Equal(StoredProcResult.AddOperator_QuestError_LoginExist, res.StoredProcResultType);
	}

	[Fact]
	public void JournalIsFilteredByUserAndPeriod()
	{
		int idA, idB;
		User a = NewUser("FilterA"), b = NewUser("FilterB");
		a.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		b.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		Assert.True((bool)ls.LS.AddDatabaseObject(a, out idA));
		Assert.True((bool)ls.LS.AddDatabaseObject(b, out idB));

		Filter_Event filter = new Filter_Event();
		filter.BeginDateTime = DateTime.Now.AddHours(-1);
		filter.EndDateTime = DateTime.Now.AddHours(1);
		filter.ListObjID[typeof(User)] = new ArrayList(new int[] { idA });
		DatabaseRequest request = new DatabaseRequest();
		request.Filter = filter;
		request.DestType = typeof(Event);
		DatabaseObjectList events;
		Assert.True((bool)ls.LS.GetObjectListByFilter(request, out events));
		Assert.NotEmpty(events);
		foreach (Event ev in events)
			Assert.Equal(idA, ev.UserId);

		filter.BeginDateTime = DateTime.Now.AddHours(1);
		filter.EndDateTime = DateTime.Now.AddHours(2);
		Assert.True((bool)ls.LS.GetObjectListByFilter(request, out events));
		Assert.Empty(events);
	}

	[Fact]
	public void TaskConfigLicenceAndVersionAreServed()
	{
		// without LanviTo in the licence in force, the server leaves the stored config's LanviTo screens (group 31) out
		LicenceDescrition inForce = LogicServerContext.Licence;
		int systems = inForce.AdditionalSystems;
		inForce.AdditionalSystems = systems & ~(1 << 3);
		try
		{
			string stored = null, xml;
			Assert.True((bool)LogicServerContext.idp.GetSerializedObjectByType(typeof(TaskConfig), ref stored));
			Assert.Contains(((TaskConfig)SerializedObject.DeserializeFrom(stored)).TaskGroupList.ToArray(), g => ((TaskGroup)g).ID == 31);
			Assert.True((bool)ls.LS.GetSerializedObjectByType(typeof(TaskConfig), out xml));
			TaskConfig tc = (TaskConfig)SerializedObject.DeserializeFrom(xml);
			Assert.NotEmpty(tc.TaskGroupList);
			Assert.DoesNotContain(tc.TaskGroupList.ToArray(), g => ((TaskGroup)g).ID == 31);
			LicenceDescrition lic;
			Assert.True((bool)ls.LS.GetCurrentLicence(out lic));
			Assert.False(lic.IsIntegration_LanviTo_Accessible());
		}
		finally
		{
			inForce.AdditionalSystems = systems;
		}
		VersionComponent ver;
		Assert.True((bool)ls.LS.GetCurrentVersion(out ver));
		Assert.Equal(typeof(LogicServerContext).Assembly.GetName().Name, ver.Name);
		Assert.True((bool)ls.LS.IsConfigOk());
	}
}

[Collection("LogicServer")]
public class IntegrationTests
{
	readonly LogicServerFixture ls;

	public IntegrationTests(LogicServerFixture ls)
	{
		this.ls = ls;
	}

	User FindUser(string lastName)
	{
		DatabaseObjectList users;
		Assert.True((bool)ls.LS.GetDatabaseObjectList(typeof(User), out users));
		foreach (User u in users)
			if (u.LastName == lastName)
				return u;
		return null;
	}

	[Fact]
	public void LanviToHiresAndChangesAUser()
	{
		Daldenor.Quest2.QuestExtLanvito.ILSforLanviTo lanviTo = (Daldenor.Quest2.QuestExtLanvito.ILSforLanviTo)Activator.GetObject(
			typeof(Daldenor.Quest2.QuestExtLanvito.ILSforLanviTo), LogicServerFixture.Url + "LSforLanviTouri");
		Daldenor.Quest2.QuestExtLanvito.LanviToUser hr = new Daldenor.Quest2.QuestExtLanvito.LanviToUser();
		string lastName = "Hired" + DateTime.Now.Ticks;
		hr.LastName = lastName;
		hr.FirstName = "Anna";
		hr.MiddleName = "";
		hr.WID = "W1";
		hr.Post = "Engineer";
		hr.OrgUnit = "Laboratory";
		hr.ChangeDateTicks = DateTime.Now.Ticks;
		hr.Status = Daldenor.Quest2.QuestExtLanvito.LanviToUserStatus.Hired;
		Assert.Equal(0, lanviTo.UpdateUser(hr));
		User user = FindUser(lastName);
		Assert.NotNull(user);
		DatabaseObject post;
		Assert.True((bool)ls.LS.GetDatabaseObjectById(typeof(Post), user.PostId, out post));
		Assert.Equal("Engineer", ((Post)post).Name);

		hr.QuestUserID = user.Id;
		// LanviTo changes only users the logic server's model knows: its event poll takes the hire in from the journal
		for (int i = 0; i < 100 && LogicServerContext.model.GetDatabaseObjectByID(typeof(User), user.Id) == null; i++)
			System.Threading.Thread.Sleep(50);
		hr.LastName = lastName + "-2";
		hr.Status = Daldenor.Quest2.QuestExtLanvito.LanviToUserStatus.ChangePersonalInfo;
		Assert.Equal(0, lanviTo.UpdateUser(hr));
		Assert.NotNull(FindUser(lastName + "-2"));
	}

	[Fact]
	public void VideoIntegrationListsEventKindsAndAccessPoints()
	{
		Pribeza.Quest2.QuestExtCommonLibrary.ILSforES es = (Pribeza.Quest2.QuestExtCommonLibrary.ILSforES)Activator.GetObject(
			typeof(Pribeza.Quest2.QuestExtCommonLibrary.ILSforES), LogicServerFixture.Url + "LSforESuri");
		Pribeza.Quest2.QuestExtCommonLibrary.EventKindList kinds = es.GetEventKindList();
		int granted = Array.IndexOf(kinds.eventKindIdList, (int)CommonConst.EventKindES.AccessGranted_Key);
		Assert.Equal("Доступ разрешен / По ключу", kinds.eventKindNameList[granted]);
		Assert.Equal("Вход / По ключу", kinds.eventKindNameList[Array.IndexOf(kinds.eventKindIdList, (int)CommonConst.EventKindES.Enter_Key)]);

		// key 12/3456 of user 1 at door 1.1 (access point 2), until the controller has its keys: the video integration gets
		// the access granted by key there
		int last = -1;
		es.GetQuestEventList(ref last);
		int index = -1;
		Pribeza.Quest2.QuestExtCommonLibrary.QuestEventList events = null;
		for (DateTime end = DateTime.Now.AddSeconds(60); index < 0 && DateTime.Now < end; System.Threading.Thread.Sleep(2000))
		{
			File.AppendAllText(Path.Combine(LogicServerHost.DeviceServiceDir, "QuestSim.in"), "1 1 key 1 12/3456\n");
			System.Threading.Thread.Sleep(1000);
			events = es.GetQuestEventList(ref last);
			for (int i = 0; i < events.eventKindIdList.Length && index < 0; i++)
				if (events.eventKindIdList[i] == kinds.eventKindIdList[granted] && events.accessPointIdList[i] == 2)
					index = i;
		}
		Assert.True(index >= 0);
		Assert.StartsWith("Доступ разрешен / По ключу", events.eventDescriptionList[index]);
		Pribeza.Quest2.QuestExtCommonLibrary.AccessPointList points = es.GetAccessPointList();
		Assert.Equal("Door 1.1", points.accessPointNameList[Array.IndexOf(points.accessPointIdList, 2)]);
	}
}

[Collection("LogicServer")]
public class ServiceCommandTests
{
	readonly LogicServerFixture ls;

	public ServiceCommandTests(LogicServerFixture ls)
	{
		this.ls = ls;
	}

	[Fact]
	public void TaskConfigEditorLoadsAndSavesTheConfig()
	{
		string served;
		Assert.True((bool)ls.LS.GetSerializedObjectByType(typeof(TaskConfig), out served));
		TaskConfig tc = (TaskConfig)SerializedObject.DeserializeFrom(served);
		// the config as it is after a save (indented XML), then opened in the editor
		Assert.True((bool)LogicServerContext.idp.SetTaskConfig(tc));
		TaskConfigEditForm form = new TaskConfigEditForm();
		System.Windows.Forms.TextBox text = null;
		System.Windows.Forms.Button ok = null;
		foreach (System.Windows.Forms.Control c in form.Controls)
		{
			if (c is System.Windows.Forms.TextBox) text = (System.Windows.Forms.TextBox)c;
			if (c is System.Windows.Forms.Button && c.Text == "OK") ok = (System.Windows.Forms.Button)c;
		}
		string name = ((TaskGroup)tc.TaskGroupList[0]).Name;
		// the first task group renamed in the editor's XML by typing (key messages to the text box), and saved
		form.Show();
		text.Select(text.Text.IndexOf(">" + name + "<") + 1 + name.Length, 0);
		System.Reflection.MethodInfo wndProc = typeof(System.Windows.Forms.Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		foreach (char c in " (edited)")
			wndProc.Invoke(text, new object[] { System.Windows.Forms.Message.Create(text.Handle, 0x102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero) });
		ok.PerformClick();
		Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
		try
		{
			Assert.True((bool)ls.LS.GetSerializedObjectByType(typeof(TaskConfig), out served));
			Assert.Equal(name + " (edited)", ((TaskGroup)((TaskConfig)SerializedObject.DeserializeFrom(served)).TaskGroupList[0]).Name);
		}
		finally
		{
			Assert.True((bool)LogicServerContext.idp.SetTaskConfig(tc));
		}
	}
}
