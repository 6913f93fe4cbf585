// Stand-in for the Quest controllers on the serial lines behind the native line driver: each simulated
// controller answers the frames that QuestBoard and QuestFinder send from its own memory, and records door
// and key activity in its event memory.
//
// Setting: the XML file that the environment variable QUEST_SIM names, else QuestSim.xml beside the program;
// without it, port 1 holds controllers 1 and 2 (19200 baud, 1K events, reader type 2, no anti-passback):
//   <questSim input="QuestSim.in">
//     <port number="1">
//       <controller address="1" />
//       <controller address="2" baudRate="19200" bankSize="1" reader="2" apb="false" prom="12" />
//     </port>
//   </questSim>
// reader (the reader type the version answer reports): 0 magnetic (hex codes), 1 touch memory, 2 proximity (Wiegand fac/num).
// Activity: each line appended, while the program runs, to the input file (QUEST_SIM_INPUT, else the input
// attribute, else QuestSim.in beside the setting) is done at the next exchange on the line:
//   <port> <address> key <door> <code>         a key at the reader of door 1 or 2 (code: up to 12 hex digits, or Wiegand fac/num)
//   <port> <address> button <door>             the exit button
//   <port> <address> open|close|timeout <door> the door contact: opened, closed, held open too long
//                                              (a passage: a key, then the door opened)
//   <port> <address> sensor <1..3>             an alarm input (anti-passback controllers)
//
// Frames: {address, command, data...}; the answer repeats address and command, then the data.
//   0x04 Read  {memHi, memLo, length, addrHi, addrLo}          0x05 Write {memHi, memLo, length, addrHi, addrLo, data...}
//   0x06 ReadRegister {n}   0x07 Unlock {bank}   0x08 Lock   0x09 ReadVersion   0x0A ReadSensors   0x0B Restart
//   0x56 APB on   0x57 APB off   0x66 CtrlReaders {0xDD = readers off, 0 = on}
// Memories (memHi = bank, memLo = type): 0x00D0 RAM/RTC; 0x00A0, 0x01A0 keys of door 1 and 2 (for anti-passback
// controllers 0x01A0 holds the key of each event); 0x02A0 events.
//   RAM: 0x00-0x06 clock (BCD sec, min, hour, weekday 1-7, day, month, year-2000; a clock that is not a date leaves the host's time),
//        0x08-0x09 event write pointer, 0x0A-0x0B event read pointer, 0x0C-0x11 last unknown key, 0x12 0xDD = alarm open.
//   Keys: 0x00 door impulse x100 ms (0 = door blocked), 0x01 wait open, 0x02 wait close, 0x78-0xAF seven time zones
//        {weekday mask, BCD start hh mm, end hh mm, 0, 0, 0}, 0xBE-0xBF end of the key list, 0xC0.. keys {6 bytes, APB flag, zone mask}.
//   Events: records of 8 bytes {code, key address hi/lo, BCD sec, min, hour, day, month}; bit 0 of the code is the door.
//        Codes: 0x00 opened by the exit button, 0x02 unknown key, 0x04 key accepted, 0x06 key refused (no rights, door blocked),
//        0x08 opened by command, 0x0A key outside its time zones, 0x0C closed, 0x0E held open, 0x10 door opened
//        (read as opened after the last grant: it carries the address of the key last accepted at the door, none
//        after the exit button, a command or a refused key; with anti-passback 0x10 for both doors and 0x11 the anti-passback
//        refusal), 0x12-0x14 alarm inputs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

internal static class QuestSimulator
{
	private class SimPort
	{
		public int number;
		public object owner;
		public List<SimController> controllers = new List<SimController>();
	}

	private static readonly object sync = new object();
	private static Dictionary<int, SimPort> ports;
	private static string inputPath;
	private static long inputPosition;

	public static void Load()
	{
		lock (sync)
		{
			if (ports != null)
				return;
			ports = new Dictionary<int, SimPort>();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string file = Environment.GetEnvironmentVariable("QUEST_SIM");
			if (string.IsNullOrEmpty(file))
				file = Path.Combine(dir, "QuestSim.xml");
			string input = null;
			if (File.Exists(file))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				input = Attr(doc.DocumentElement, "input", null);
				foreach (XmlElement xp in doc.DocumentElement.SelectNodes("port"))
				{
					SimPort port = new SimPort();
					port.number = int.Parse(Attr(xp, "number", "1"));
					foreach (XmlElement xc in xp.SelectNodes("controller"))
						port.controllers.Add(new SimController(int.Parse(Attr(xc, "address", "1")),
							int.Parse(Attr(xc, "baudRate", "19200")), int.Parse(Attr(xc, "bankSize", "1")),
							int.Parse(Attr(xc, "reader", "2")), bool.Parse(Attr(xc, "apb", "false")),
							int.Parse(Attr(xc, "prom", "12"))));
					ports[port.number] = port;
				}
				dir = Path.GetDirectoryName(Path.GetFullPath(file));
			}
			else
			{
				SimPort port = new SimPort();
				port.number = 1;
				port.controllers.Add(new SimController(1, 19200, 1, 2, false, 12));
				port.controllers.Add(new SimController(2, 19200, 1, 2, false, 12));
				ports[port.number] = port;
			}
			string env = Environment.GetEnvironmentVariable("QUEST_SIM_INPUT");
			if (!string.IsNullOrEmpty(env))
				input = env;
			inputPath = Path.Combine(dir, string.IsNullOrEmpty(input) ? "QuestSim.in" : input);
			inputPosition = File.Exists(inputPath) ? new FileInfo(inputPath).Length : 0;
		}
	}

	private static string Attr(XmlElement e, string name, string def)
	{
		return e.HasAttribute(name) ? e.GetAttribute(name) : def;
	}

	public static int[] PortNumbers()
	{
		lock (sync)
		{
			Load();
			List<int> list = new List<int>(ports.Keys);
			list.Sort();
			return list.ToArray();
		}
	}

	public static bool OpenPort(int number, object owner)
	{
		lock (sync)
		{
			Load();
			SimPort port;
			if (!ports.TryGetValue(number, out port) || (port.owner != null && port.owner != owner))
				return false;
			port.owner = owner;
			return true;
		}
	}

	public static void ClosePort(int number, object owner)
	{
		lock (sync)
		{
			SimPort port;
			if (ports != null && ports.TryGetValue(number, out port) && port.owner == owner)
				port.owner = null;
		}
	}

	public static int Exchange(int number, int baudRate, byte[] frame, out byte[] answer)
	{
		answer = null;
		lock (sync)
		{
			Load();
			PollInput();
			SimPort port;
			if (!ports.TryGetValue(number, out port) || frame.Length < 2)
				return QuestCtrl2Driver.RESULT_NOANSWER;
			foreach (SimController c in port.controllers)
			{
				if (c.address == frame[0] && c.baudRate == baudRate)
				{
					answer = c.Execute(frame);
					return answer == null ? QuestCtrl2Driver.RESULT_NACK : QuestCtrl2Driver.RESULT_OK;
				}
			}
			return QuestCtrl2Driver.RESULT_NOANSWER;
		}
	}

	private static void PollInput()
	{
		string text;
		try
		{
			if (!File.Exists(inputPath))
				return;
			using (FileStream fs = new FileStream(inputPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			{
				if (fs.Length < inputPosition)
					inputPosition = 0;
				if (fs.Length == inputPosition)
					return;
				fs.Seek(inputPosition, SeekOrigin.Begin);
				byte[] buf = new byte[fs.Length - inputPosition];
				int n = 0, r;
				while (n < buf.Length && (r = fs.Read(buf, n, buf.Length - n)) > 0)
					n += r;
				int last = Array.LastIndexOf(buf, (byte)'\n', n - 1);
				if (last < 0)
					return;
				inputPosition += last + 1;
				text = Encoding.ASCII.GetString(buf, 0, last + 1);
			}
		}
		catch (IOException)
		{
			return;
		}
		foreach (string raw in text.Split('\n'))
		{
			string[] p = raw.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			int port, address, arg;
			SimPort sp;
			if (p.Length < 4 || p[0].StartsWith("#") || !int.TryParse(p[0], out port) || !int.TryParse(p[1], out address)
				|| !int.TryParse(p[3], out arg) || !ports.TryGetValue(port, out sp))
				continue;
			foreach (SimController c in sp.controllers)
				if (c.address == address)
					c.Act(p[2].ToLowerInvariant(), arg, p.Length > 4 ? p[4] : null);
		}
	}
}

internal class SimController
{
	public readonly int address;
	public readonly int baudRate;
	private readonly int bankSize;
	private readonly int reader;
	private readonly int prom;
	private readonly bool apb;

	private readonly byte[] ram = new byte[0x100];
	private readonly byte[][] eeprom = new byte[3][];	// keys of door 1, keys of door 2 (event keys for APB), events
	private TimeSpan clockOffset = TimeSpan.Zero;
	private bool apbOn;
	private bool readersOff;
	private bool alarmOpen;
	private readonly int[] grantSn = new int[2];		// last grant of each door (of the controller with anti-passback): key address
	private readonly byte[][] grantKey = new byte[2][];	// and key, 0 and null after the exit button or a command

	public SimController(int address, int baudRate, int bankSize, int reader, bool apb, int prom)
	{
		this.address = address;
		this.baudRate = baudRate;
		this.bankSize = bankSize;
		this.reader = reader;
		this.apb = apb;
		this.prom = prom;
		int size = Math.Min(bankSize * 1024 * 8, 0x10000);
		for (int b = 0; b < 3; b++)
			eeprom[b] = new byte[size];
		for (int b = 0; b < 2; b++)
		{
			eeprom[b][0] = 30;
			eeprom[b][1] = 50;
			eeprom[b][2] = 100;
			eeprom[b][0xBF] = 0xC0;
		}
	}

	private DateTime Now
	{
		get { return DateTime.Now + clockOffset; }
	}

	private static byte BCD(int v)
	{
		return (byte)(((v / 10) << 4) + v % 10);
	}

	private static int Bin(byte b)
	{
		return (b >> 4) * 10 + (b & 0x0F);
	}

	private byte[] Memory(byte bank, byte type)
	{
		if (type == 0xD0 && bank == 0)
			return ram;
		if (type == 0xA0 && bank < 3)
			return eeprom[bank];
		return null;
	}

	/// <summary>
	/// Answer of the controller to one frame, null for a refusal (NACK).
	/// </summary>
	public byte[] Execute(byte[] f)
	{
		byte[] mem;
		int n, at;
		switch (f[1])
		{
			case 0x04:		// Read
				if (f.Length < 7 || (mem = Memory(f[2], f[3])) == null)
					return null;
				n = f[4];
				at = (f[5] << 8) + f[6];
				if (at + n > mem.Length)
					return null;
				if (mem == ram && at < 7)
					PutClock();
				return Answer(f, mem, at, n);

			case 0x05:		// Write
				if (f.Length < 7 || (mem = Memory(f[2], f[3])) == null)
					return null;
				n = f[4];
				at = (f[5] << 8) + f[6];
				if (at + n > mem.Length || f.Length < 7 + n)
					return null;
				Array.Copy(f, 7, mem, at, n);
				if (mem == ram && at < 7)
					TakeClock();
				return Answer(f, null, 0, 0);

			case 0x06:		// ReadRegister
				return Answer(f, ram, f.Length > 2 ? f[2] : 0, 1);

			case 0x07:		// Unlock: the door opens by command and closes again
				n = (f.Length > 2) ? (f[2] & 1) : 0;
				Grant(n, 0, null);
				AddEvent((byte)(0x08 | n), 0, null);
				AddEvent((byte)(0x0C | n), 0, null);
				return Answer(f, null, 0, 0);

			case 0x08:		// Lock
				return Answer(f, null, 0, 0);

			case 0x09:		// ReadVersion
				int code = apb ? (bankSize <= 2 ? 8 + bankSize : 10 + bankSize / 4) : bankSize;
				return new byte[] { f[0], f[1], (byte)((code << 4) | (prom & 0x0F)),
					(byte)((reader & 0x0F) | (((reader ^ 0x0F) & 0x0F) << 4)), 0 };

			case 0x0A:		// ReadSensors
				return new byte[] { f[0], f[1], (byte)(alarmOpen ? 0x03 : 0x00) };

			case 0x0B:		// Restart
				alarmOpen = ram[0x12] == 0xDD;
				return Answer(f, null, 0, 0);

			case 0x56:		// APB on
			case 0x57:		// APB off
				apbOn = f[1] == 0x56;
				return Answer(f, null, 0, 0);

			case 0x66:		// CtrlReaders
				readersOff = f.Length > 2 && f[2] == 0xDD;
				return Answer(f, null, 0, 0);
		}
		return null;
	}

	private static byte[] Answer(byte[] f, byte[] mem, int at, int n)
	{
		byte[] a = new byte[2 + n];
		a[0] = f[0];
		a[1] = f[1];
		if (n > 0)
			Array.Copy(mem, at, a, 2, n);
		return a;
	}

	private void PutClock()
	{
		DateTime t = Now;
		ram[0] = BCD(t.Second);
		ram[1] = BCD(t.Minute);
		ram[2] = BCD(t.Hour);
		ram[3] = BCD(t.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)t.DayOfWeek);
		ram[4] = BCD(t.Day);
		ram[5] = BCD(t.Month);
		ram[6] = BCD(t.Year - 2000);
	}

	private void TakeClock()
	{
		clockOffset = TimeSpan.Zero;
		try
		{
			DateTime t = new DateTime(2000 + Bin(ram[6]), Bin(ram[5]), Bin(ram[4]), Bin(ram[2]), Bin(ram[1]), Bin(ram[0]));
			clockOffset = t - DateTime.Now;
		}
		catch (ArgumentException)
		{
		}
	}

	private void AddEvent(byte code, int sn, byte[] key)
	{
		byte[] ev = eeprom[2];
		int size = ev.Length;
		int beg = ((ram[8] << 8) + ram[9]) % size & ~7;
		int end = ((ram[10] << 8) + ram[11]) % size & ~7;
		DateTime t = Now;
		ev[beg] = code;
		ev[beg + 1] = (byte)(sn >> 8);
		ev[beg + 2] = (byte)sn;
		ev[beg + 3] = BCD(t.Second);
		ev[beg + 4] = BCD(t.Minute);
		ev[beg + 5] = BCD(t.Hour);
		ev[beg + 6] = BCD(t.Day);
		ev[beg + 7] = BCD(t.Month);
		if (apb)
		{
			for (int i = 0; i < 6; i++)
				eeprom[1][beg + i] = (key == null) ? (byte)0 : key[i];
		}
		beg = (beg + 8) % size;
		if (beg == end)
			end = (end + 8) % size;		// full: the oldest record is lost
		ram[8] = (byte)(beg >> 8);
		ram[9] = (byte)beg;
		ram[10] = (byte)(end >> 8);
		ram[11] = (byte)end;
	}

	/// <summary>
	/// Activity at the controller, from the simulation's input.
	/// </summary>
	public void Act(string action, int arg, string code)
	{
		int door = arg - 1;
		if (action == "sensor")
		{
			if (apb && arg >= 1 && arg <= 3)
				AddEvent((byte)(0x11 + arg), 0, null);
			return;
		}
		if (door < 0 || door > 1)
			return;
		switch (action)
		{
			case "key":
				byte[] key = ParseKey(code);
				if (key != null && !readersOff)
					Present(door, key);
				break;
			case "button":
				Grant(door, 0, null);
				AddEvent((byte)(0x00 | door), 0, null);
				AddEvent((byte)(0x0C | door), 0, null);
				break;
			case "open":
				door = apb ? 0 : door;
				AddEvent((byte)(0x10 | door), grantSn[door], grantKey[door]);
				break;
			case "close":
				AddEvent((byte)(0x0C | door), 0, null);
				break;
			case "timeout":
				AddEvent((byte)(0x0E | door), 0, null);
				break;
		}
	}

	private static byte[] ParseKey(string code)
	{
		if (code == null)
			return null;
		try
		{
			int slash = code.IndexOf('/');
			if (slash >= 0)
			{
				byte fac = byte.Parse(code.Substring(0, slash));
				ushort num = ushort.Parse(code.Substring(slash + 1));
				return new byte[] { 0, 0, 0, fac, (byte)(num >> 8), (byte)num };
			}
			if (code.Length > 12)
				return null;
			code = code.PadLeft(12, '0');
			byte[] key = new byte[6];
			for (int i = 0; i < 6; i++)
				key[i] = byte.Parse(code.Substring(2 * i, 2), NumberStyles.HexNumber);
			return key;
		}
		catch (FormatException)
		{
			return null;
		}
		catch (OverflowException)
		{
			return null;
		}
	}

	/// <summary>
	/// A key at a reader: looked up in the door's key list, checked against blocking, time zones and anti-passback.
	/// </summary>
	private void Present(int door, byte[] key)
	{
		Grant(door, 0, null);		// a key refused ends the last grant, as the exit button does
		byte[] mem = eeprom[apb ? 0 : door];
		int memEnd = Math.Min((mem[0xBE] << 8) + mem[0xBF], mem.Length);
		int sn = 0;
		for (int at = 0xC0; at + 8 <= memEnd && sn == 0; at += 8)
		{
			int k = 0;
			while (k < 6 && mem[at + k] == key[k])
				k++;
			if (k == 6)
				sn = at;
		}
		if (sn == 0)
		{
			Array.Copy(key, 0, ram, 0x0C, 6);
			AddEvent((byte)(0x02 | door), 0, key);
			return;
		}
		if (!alarmOpen && (mem[0] == 0 || mem[sn + 7] == 0))
		{
			AddEvent((byte)(0x06 | door), sn, key);		// no access: door blocked, key without rights
			return;
		}
		if (!alarmOpen && !InTimeZone(mem, mem[sn + 7]))
		{
			AddEvent((byte)(0x0A | door), sn, key);		// outside the key's time zones
			return;
		}
		if (apb && apbOn)
		{
			bool inside = (mem[sn + 6] & 0x80) != 0;
			if (door == 0 && inside)
			{
				AddEvent(0x11, sn, key);
				return;
			}
			mem[sn + 6] = (byte)(door == 0 ? 0x80 : 0x00);
		}
		Grant(door, sn, key);
		AddEvent((byte)(0x04 | door), sn, key);
		AddEvent((byte)(0x0C | door), sn, key);
	}

	private void Grant(int door, int sn, byte[] key)
	{
		grantSn[apb ? 0 : door] = sn;
		grantKey[apb ? 0 : door] = key;
	}

	private bool InTimeZone(byte[] mem, byte mask)
	{
		if ((mask & 0x80) != 0)
			return true;
		DateTime t = Now;
		int day = 1 << (((int)t.DayOfWeek + 6) % 7);		// Monday = 0x01 ... Sunday = 0x40
		int hm = t.Hour * 100 + t.Minute;
		for (int i = 0; i < 7; i++)
		{
			int z = 0x78 + i * 8;
			if ((mask & (1 << i)) != 0 && (mem[z] & day) != 0
				&& Bin(mem[z + 1]) * 100 + Bin(mem[z + 2]) <= hm && hm <= Bin(mem[z + 3]) * 100 + Bin(mem[z + 4]))
				return true;
		}
		return false;
	}
}
