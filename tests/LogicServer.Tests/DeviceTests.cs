using System;
using System.IO;
using System.Threading;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.LogicServer;
using Xunit;

/// <summary>
/// The logic server with the device service (mono-service) and its simulated Quest controller:
/// controller 1 on port 1, access points 2 (door 1) and 3 (door 2), user 1 with key 12/3456 allowed at door 1.
/// </summary>
[Collection("LogicServer")]
public class DeviceTests
{
	readonly LogicServerFixture ls;

	public DeviceTests(LogicServerFixture ls)
	{
		this.ls = ls;
	}

	/// <summary>Waits for a journal event after lastId that matches.</summary>
	Event WaitEvent(int lastId, EventTypeEnum type, Predicate<Event> match, int seconds = 60)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (DateTime.Now < end)
		{
			DatabaseObjectList events;
			Assert.True((bool)ls.LS.GetDatabaseObjectListLast(typeof(Event), lastId, out events));
			foreach (Event ev in events)
			{
				ev.Model = LogicServerContext.model;
				if (ev.EventType == type && match(ev))
					return ev;
			}
			Thread.Sleep(500);
		}
		return null;
	}

	void Simulate(string line)
	{
		File.AppendAllText(Path.Combine(LogicServerHost.DeviceServiceDir, "QuestSim.in"), line + "\n");
	}

	OperationResult Send(Order.en_Type type, int itemId)
	{
		Order order = new Order();
		order.OperatorID = 1;
		order.CommandType = type;
		order.ItemID = itemId;
		order.EntityType = Event.en_EntityType.AccessPoint;
		order.HostName = Environment.MachineName;
		return ls.LS.SendCommand(order);
	}

	[Fact]
	public void DeviceServerConnectsAndDoorOpensOnOrder()
	{
		Assert.NotNull(WaitEvent(0, EventTypeEnum.Connect, ev => ev.ItemId == 2 && ev.DeviceServerId == 1));
		DatabaseObjectList top;
		ls.LS.GetDatabaseObjectListTop(typeof(Event), 1, out top);
		int last = ((Event)top[0]).Id;
		Assert.True((bool)Send(Order.en_Type.OpenDoor, 2));
		Assert.NotNull(WaitEvent(last, EventTypeEnum.CommandDone, ev => ev.ItemId == 2));
		Assert.NotNull(WaitEvent(last, EventTypeEnum.AccessGranted, ev => ev.ItemId == 2 && ev.SubEventType == SubEventTypeEnum.ByCommand));
	}

	[Fact]
	public void KeyIsGrantedThenRefusedAtABlockedDoor()
	{
		Assert.NotNull(WaitEvent(0, EventTypeEnum.Connect, ev => ev.ItemId == 2 && ev.DeviceServerId == 1));
		DatabaseObjectList top;
		ls.LS.GetDatabaseObjectListTop(typeof(Event), 1, out top);
		int last = ((Event)top[0]).Id;
		// the key is shown until the door has its tables (they are loaded after the connection)
		Event granted = null;
		for (int i = 0; i < 60 && granted == null; i++)
		{
			Simulate("1 1 key 1 12/3456");
			granted = WaitEvent(last, EventTypeEnum.AccessGranted, ev => ev.ItemId == 2 && ev.UserId == 1 && ev.SubEventType == SubEventTypeEnum.ByKey, 1);
		}
		Assert.NotNull(granted);
		last = granted.Id;

		Assert.True((bool)Send(Order.en_Type.BlockDoor, 2));
		Assert.NotNull(WaitEvent(last, EventTypeEnum.CommandDone, ev => ev.ItemId == 2));
		Simulate("1 1 key 1 12/3456");
		Event denied = WaitEvent(last, EventTypeEnum.AccessDenied, ev => ev.ItemId == 2 && ev.UserId == 1);
		Assert.NotNull(denied);
		// the door opened after the refusal is no passage of the key granted before it
		Simulate("1 1 open 1");
		Assert.Equal(-1, WaitEvent(denied.Id, EventTypeEnum.Entrance, ev => ev.ItemId == 2).UserId);
		Assert.True((bool)Send(Order.en_Type.UnblockDoor, 2));
	}
}
