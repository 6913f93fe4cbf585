// Stand-in for the native side of DeviceClassQuestCtrl.dll: the C++ line driver object cl_QuestCtrl2
// with QuestCtrl2_start/stop and ComControl2_setttyemu/active, and the C runtime's __crt_dll_initialize/terminate
// (QuestDllInit). The real driver talked to Quest controllers over serial lines; this one hands each frame
// to the simulated controllers of QuestSimulator. Like the native code, it lives in the global namespace.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Native line client; QuestCtrl holds a pointer to it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct cl_QuestCtrl2
{
	public int handle;
}

/// <summary>
/// The C runtime's initialization of the mixed-mode DLL.
/// </summary>
public static class QuestDllInit
{
	public static void __crt_dll_initialize()
	{
		QuestSimulator.Load();
	}

	public static void __crt_dll_terminate()
	{
	}
}

/// <summary>
/// The driver's functions. Results of QuestCtrl2_send are the QuestCtrl.Result flags;
/// QuestCtrl2_start and ComControl2_active return TRUE (1) / FALSE (0).
/// </summary>
public static unsafe class QuestCtrl2Driver
{
	public const int RESULT_OK = 0x0000;
	public const int RESULT_NACK = 0x2000;			// controller refused the frame
	public const int RESULT_STOPPED = 0x4000;		// line is not open
	public const int RESULT_NOANSWER = 0x8000;		// no controller answered in time

	private class LineClient
	{
		public int port;
		public int baudRate;
		public bool started;
	}

	private static readonly Dictionary<int, LineClient> clients = new Dictionary<int, LineClient>();
	private static int lastHandle = 0;

	private static LineClient Client(cl_QuestCtrl2* p)
	{
		LineClient client;
		lock (clients)
		{
			if (p == null || !clients.TryGetValue(p->handle, out client))
				return null;
		}
		return client;
	}

	public static cl_QuestCtrl2* QuestCtrl2_create()
	{
		cl_QuestCtrl2* p = (cl_QuestCtrl2*)Marshal.AllocHGlobal(sizeof(cl_QuestCtrl2));
		lock (clients)
		{
			p->handle = ++lastHandle;
			clients[p->handle] = new LineClient();
		}
		return p;
	}

	public static void QuestCtrl2_destroy(cl_QuestCtrl2* p)
	{
		if (p == null)
			return;
		QuestCtrl2_stop(p);
		lock (clients)
			clients.Remove(p->handle);
		Marshal.FreeHGlobal((IntPtr)p);
	}

	public static int ComControl2_setttyemu(cl_QuestCtrl2* p, int baudRate, byte port, int flags)
	{
		LineClient client = Client(p);
		if (client == null)
			return 0;
		if (client.started && client.port != port)
			QuestCtrl2_stop(p);
		client.port = port;
		client.baudRate = baudRate;
		return 1;
	}

	public static int QuestCtrl2_start(cl_QuestCtrl2* p)
	{
		LineClient client = Client(p);
		if (client == null || client.port == 0 || client.baudRate == 0)
			return 0;
		client.started = QuestSimulator.OpenPort(client.port, client);
		return client.started ? 1 : 0;
	}

	public static int QuestCtrl2_stop(cl_QuestCtrl2* p)
	{
		LineClient client = Client(p);
		if (client == null)
			return 0;
		if (client.started)
			QuestSimulator.ClosePort(client.port, client);
		client.started = false;
		return 1;
	}

	public static int ComControl2_active(cl_QuestCtrl2* p)
	{
		LineClient client = Client(p);
		return (client != null && client.started) ? 1 : 0;
	}

	/// <summary>
	/// Serial ports present on this machine; returns their count.
	/// </summary>
	public static int ComControl2_ports(int* ports, int max)
	{
		int[] list = QuestSimulator.PortNumbers();
		int n = Math.Min(max, list.Length);
		for (int i = 0; i < n; i++)
			ports[i] = list[i];
		return n;
	}

	/// <summary>
	/// One exchange on the line: the frame {address, command, data...} out, the answer {address, command, data...} back.
	/// </summary>
	public static int QuestCtrl2_send(cl_QuestCtrl2* p, byte* cmd, int cmdLength, int priority, int timeout,
		byte* reply, int replyMax, int* replyLength)
	{
		*replyLength = 0;
		LineClient client = Client(p);
		if (client == null || !client.started)
			return RESULT_STOPPED;
		byte[] frame = new byte[cmdLength];
		Marshal.Copy((IntPtr)cmd, frame, 0, cmdLength);
		byte[] answer;
		int result = QuestSimulator.Exchange(client.port, client.baudRate, frame, out answer);
		if (result == RESULT_NOANSWER)
		{
			Thread.Sleep(Math.Max(1, timeout / 10));	// the silence of an absent controller, shortened
			return result;
		}
		if (answer != null)
		{
			int n = Math.Min(replyMax, answer.Length);
			Marshal.Copy(answer, 0, (IntPtr)reply, n);
			*replyLength = n;
		}
		return result;
	}
}
