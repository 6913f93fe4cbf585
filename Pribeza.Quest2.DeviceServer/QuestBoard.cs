/*
 * Polls one access-controller board through the parent QuestCtrl object and turns its memory into
 * QuestEvent notifications and its tables into controller memory. On each polling tick
 * TreatTimeout calls ReadEvents. ReadEvents re-detects the configuration through ReadVersionInfo
 * when the board is disconnected or mismatched, refills the key cache through ReadKeys when it is
 * stale, then drains the controller's circular event log, decodes each 8-byte record and posts it
 * via SendEvent. Queued commands reach TreatCommand, which dispatches to the Do* handlers; most of
 * these pass CheckReject first and report CommandStart/CommandDone events. All board I/O goes
 * through Read, Write and SendQuest, and their result codes feed OnConnectState, which tracks
 * connection state, switches timing and invalidates the shared caches (configFact, bankData,
 * bankDataActual, numberKeys, loadNeeded, _nextLoadTime) after a long outage.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Threading;
using Pribeza.Quest2.DeviceClassQuestCtrl;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using System.Windows.Forms;

namespace Pribeza.Quest2.DeviceServer
{
	/// <summary>
	/// Polling thread serving one Quest controller board.
	/// </summary>
	public partial class QuestBoard : SimpleThreadWithList
	{
		#region Constants
		/// <summary>
		/// Values placed in the second byte of every request frame, right after boardID.
		/// </summary>
		private enum CmdCode : byte			// Quest commands
		{
			Read				= 0x04,
			Write				= 0x05,
			ReadRegister		= 0x06,
			Unlock				= 0x07,
			Lock				= 0x08,
			ReadSensors			= 0x0A,
			ReadVersion			= 0x09,
			CtrlReaders			= 0x66,
			Restart				= 0x0B,
			APB_On				= 0x56,
			APB_Off				= 0x57
		}

		/// <summary>
		/// Several names share one value (RAM and RTC are both 0xD0, the three A0 banks are equal),
		/// so a value of this type cannot tell those names apart.
		/// </summary>
		private enum MemType : byte			// Quest memory banks type
		{
			RAM					= 0xD0,
			RTC					= 0xD0,
			Main				= 0xA0,
			Key					= 0xA0,
			Event				= 0xA0
		}

		/// <summary>
		/// Names share values here too, so EventKey and Key1 are the same bank number.
		/// </summary>
		private enum MemBank : byte			// Quest memory banks nomer
		{
			RAM					= 0,
			RTC					= 0,
			Key0				= 0,
			Key1				= 1,
			Event				= 2,
			EventKey			= 1
		}
		/// <summary>
		/// Sent big-endian as bytes 2 and 3 of Read/Write frames; for example Key1 = 0xA0 + 256 =
		/// 0x01A0 goes out as 0x01, 0xA0 and Event = 0x02A0 as 0x02, 0xA0. EventKey has the same
		/// value as Key1, so ReadEvents reaches the event key area by changing only the high byte
		/// of an Event frame.
		/// </summary>
		private enum MemID : ushort			// Quest memory banks ID
		{
			RTC					= 0xD0 + 0,
			Key0				= 0xA0 + 0,
			Key1				= 0xA0 + 256,
			Event				= 0xA0 + 512,
			EventKey			= 0xA0 + 256
		}

		/// <summary>
		/// ReadVersionInfo picks the 112-byte limits for most boards and falls back to 48 only for
		/// plain boards with PROM version below 10.
		/// </summary>
		private enum DataBlockSizes : int	// Quest max data block size for operations
		{									// for SBL and APB
			MaxBlockSizeRead	= 48,			//
			MaxBlockSizeWrite	= 48,			//
			MaxBlockSizeReadAPB	= 112,			//
			MaxBlockSizeWriteAPB= 112			//
		}

		/// <summary>
		/// Byte written into offset 6 of a cached key record by DoSetAPBFlag and DoSetAPBFlagAll;
		/// Reset is zero, so testing it as a flag always yields false.
		/// </summary>
		[Flags]
		private enum MaskAPB : byte			// данные об APB разрешениях
		{
			Set					= 0x80,			// установить APB для карты
			Reset				= 0x00			// сбросить APB для карты
		}
		#endregion

		/// <summary>
		/// Supplies Send, Port, BaudRate and Start; it must be assigned before Start or any board
		/// I/O, since every frame goes through it.
		/// </summary>
		public Pribeza.Quest2.DeviceClassQuestCtrl.QuestCtrl	refCtrl	= null;		// parent class

		/// <summary>
		/// Compared with configFact by Equals throughout; while it is Unknown, ReadVersionInfo
		/// accepts any detected configuration that is itself known.
		/// </summary>
		internal ControllerInfo			configSBL				= new ControllerInfo();	// detected configuration from data base
		/// <summary>
		/// Filled by ReadVersionInfo; OnConnectState sets its controllerType back to Unknown after
		/// a long outage, which forces detection on the next call.
		/// </summary>
		internal ControllerInfo			configFact				= new ControllerInfo();	// detected configuration from controller
		/// <summary>
		/// Set once the ConfigError event has been queued, so repeated failed detections do not
		/// flood clients with the same event.
		/// </summary>
		private bool					configErrorSent			= false;				// true, if config error notice

		public byte						boardID;								// board address
		public byte						versionPROM;							// prom version number

		/// <summary>
		/// Both limits are raised to 112 by ReadVersionInfo and reduced to 48 again only for old
		/// plain boards.
		/// </summary>
		public int						blockSizeRead;							// max Read bytes available
		public int						blockSizeWrite;							// max Write bytes available
		
		/// <summary>
		/// Indexed by bank (0 main, 1 auxiliary); filled by DoSetDoorsParam and read by
		/// DoUnblockDoor to restore the pulse length.
		/// </summary>
		internal QuestCommand.SetDoorsParamDescription.Door[]	doorsParamSBL
												= new QuestCommand.SetDoorsParamDescription.Door[2];	// doors, addressed by command
		/// <summary>
		/// Holds a bank's parameters only after WriteParam succeeded for that bank.
		/// </summary>
		internal QuestCommand.SetDoorsParamDescription.Door[]	doorsParamFact
													     	= new QuestCommand.SetDoorsParamDescription.Door[2];

		/// <summary>
		/// Last tables given to DoLoadTables per bank; TreatTimeout reloads from these when a bank
		/// is due, and skips banks whose entry is still null.
		/// </summary>
		internal QuestCommand.KeyAndTimeTable[] tablesSBL
												= new QuestCommand.KeyAndTimeTable[2];		// access tables, addressed by command and client

		/// <summary>
		/// Set by a SetTables command, by reconnecting after a long outage, or when _nextLoadTime
		/// passes; cleared by a successful load.
		/// </summary>
		private bool[] loadNeeded				= new bool[2];					// true, means table loading needed now
		/// <summary>
		/// Year 9990 serves as "no reload scheduled"; DoLoadTables replaces it with the earliest
		/// future from/till time among the loaded keys.
		/// </summary>
		private DateTime[] _nextLoadTime		= { new DateTime(9990,1,1), new DateTime(9990,1,1) };
													 						    // next table download time
		private DateTime timeConnectLost		= new DateTime();				// Time, connection is lost
		/// <summary>
		/// Reconnecting after more than this many seconds offline invalidates the configuration and
		/// key caches in OnConnectState.
		/// </summary>
		private int		timeConnectLostMax		= 30;							// max, sec - no access, if no connect

		/// <summary>
		/// Per-bank mirror of key memory indexed by controller address: time zones from 0x78, the
		/// big-endian key end pointer at 0xBE..0xBF, 8-byte key records from 0xC0.
		/// </summary>
		public byte[,]	bankData;												// simmulated data of EEPROMs
		/// <summary>
		/// Cleared while a bank is being rewritten and after a long outage; ReadEvents calls
		/// ReadKeys whenever a bank it needs is not actual.
		/// </summary>
		public bool[]	bankDataActual;											// true, if bankData is actual and can be used
		/// <summary>
		/// Computed as (end pointer - 0xC0) / 8, e.g. end 0xD8 gives 3 keys.
		/// </summary>
		public int[]	numberKeys;												// number or keys in cache

		/// <summary>
		/// repeat and timeout are the values in use and go to every SendQuest call; OnConnectState
		/// switches them between the Normal and Faulty pairs.
		/// </summary>
		public int		repeatNormal;
		public int		repeatFaulty;
		public int		repeat;
		public int		timeoutNormal;
		public int		timeoutFaulty;
		/// <summary>
		/// Milliseconds SendQuest sleeps before resending a frame the controller answered as busy.
		/// </summary>
		public int		timeoutBusy;
		public int		timeout;												// current repeat and timeout
		/// <summary>
		/// ReadEvents rewrites the controller clock when it differs from the PC clock by more than
		/// this many seconds.
		/// </summary>
		public int		maxClockDiffSec;										// max available times differense, s

		/// <summary>
		/// Last code passed to OnConnectState; IsConnected is derived from it and transitions are
		/// detected against it.
		/// </summary>
		int stateConnect;														// previous connect state
		/// <summary>
		/// Stays -1 until the first ReadEvents; DoLoadTables skips the Lock command while it reads
		/// Opened.
		/// </summary>
		int stateAlarmOpen;														// previouse alarm open state

		/// <summary>
		/// Used only for APB boards: the door of the last granting event, assigned to the following
		/// door-opened event (code 0x10), whose record carries no door.
		/// </summary>
		int lastReader;															// last access reader number
		/// <summary>
		/// 0 button, 1 key, 2 command, per the codes set in ReadEvents; it chooses the source of
		/// later close-timeout and door-opened events and carries over between polls.
		/// </summary>
		int lastReason;															// last access reason

		/// <summary>
		/// Passed to refCtrl.Send; ReadEvents sends its follow-up frames one or two levels above
		/// this.
		/// </summary>
		public int priority;
		/// <summary>
		/// Copied into TimeoutPeriod by Start, which makes it the interval between TreatTimeout
		/// calls.
		/// </summary>
		public int pollingPeriod;

		/// <summary>
		/// Starts with the faulty repeat/timeout pair so probing an absent board is quick; the
		/// first transition to a connected state switches to the normal pair.
		/// </summary>
		public QuestBoard(string threadName)
			: base(threadName)
		{
			numberKeys = new int[2];
			bankData = new byte[2, 65536];
			bankDataActual = new bool[2];

			repeatFaulty = 1;
			repeatNormal = 5;
			timeoutFaulty = 300;
			timeoutNormal = 500;
			timeoutBusy = 1000;
			maxClockDiffSec = 60;
			pollingPeriod = 1000;

			blockSizeRead = (int)DataBlockSizes.MaxBlockSizeRead;
			blockSizeWrite = (int)DataBlockSizes.MaxBlockSizeWrite;

			stateConnect = (int)QuestCtrl.ConnectState.FirstProbe;
			stateAlarmOpen = -1;

			timeout = timeoutFaulty;
			repeat = repeatFaulty;

			timeConnectLostMax = 30;
			lastReader = 1;
			lastReason = 0;
		}


		/// <summary>
		/// Convert 1-byte BCD into 1-byte binary
		/// </summary>
		/// <param name="bBCD">1-byte BCD code</param>
		/// <returns></returns>
		public static byte BCDtoByte(byte bBCD)
		{
			// Each nibble must be a decimal digit, otherwise 0xFF is returned; 0x59 gives 5*10+9 =
			// 59, while 0x5A gives 0xFF.
			return (byte)(((bBCD >> 4) <= 9)&&((bBCD&0xF)<=9)?(bBCD >> 4)*10 + (bBCD & 0xF):0xFF);
		}

		/// <summary>
		/// Convert 1-byte binary into 1-byte BCD
		/// </summary>
		/// <param name="bByte">1-byte binary code</param>
		/// <returns></returns>
		public static byte ByteToBCD(byte bByte)
		{
			// Values above 99 give 0; 47 gives (4<<4)+7 = 0x47.
			return (byte)(bByte > 99?0:((bByte/10)<<4) + bByte%10);
		}


		/// <summary>
		/// Convert current PC local time into controller format
		/// </summary>
		public static void EncodeClockTimeNow(out byte[] bTime)
		{
			// Builds the 7-byte clock layout that ReadEvents writes back: second, minute, hour,
			// weekday, day, month, two-digit year, each in BCD.
			DateTime now = DateTime.Now;
			bTime = new byte[7];
			bTime[0]	= ByteToBCD((byte)now.Second);
			bTime[1]	= ByteToBCD((byte)now.Minute);
			bTime[2]	= ByteToBCD((byte)now.Hour);
			int i = (int)now.DayOfWeek;
			// .NET numbers Sunday 0; this layout numbers the weekdays 1..7 with Sunday as 7.
			if(i==(int)System.DayOfWeek.Sunday)i=7;
			bTime[3]	= ByteToBCD((byte)i);
			bTime[4]	= ByteToBCD((byte)now.Day);
			bTime[5]	= ByteToBCD((byte)now.Month);
			// The year is stored as years since 2000, so 2024 becomes 24, encoded as 0x24.
			bTime[6]	= ByteToBCD((byte)(now.Year-2000));
		}

	
		/// <summary>
		/// Read board configuration data
		/// </summary>
		/// <returns>error code</returns>
		public int ReadVersionInfo()
		{
			int nExceptionMask				= 0xFFFE;						// any error but busy
			byte[] baResult;
			try
			{
				// Reads 20 bytes of the RTC block before asking for the version. A dead link
				// throws here and ends detection through the catch block below.
				byte[] time = new byte[20];
				Read(MemID.RTC, 0, 20, ref time, 0);

				int nResultCode				= SendQuest(new byte[2] { boardID, (byte)CmdCode.ReadVersion }, 
															priority, repeat, timeout, out baResult, nExceptionMask);

				OnConnectState(nResultCode);
				// Byte 2 of the answer packs two fields: the low nibble is the PROM version and
				// the high nibble a size code. For example 0x9B means version 11 and size code 9.
				versionPROM					= ((byte)(baResult[2] & 0x0F));
				configFact.controllerType	= ControllerInfo.ControllerType.Normal;
				// Start from the larger APB block limits; only the plain-board branch below can
				// lower them.
				blockSizeRead				= (int)DataBlockSizes.MaxBlockSizeReadAPB;
				blockSizeWrite				= (int)DataBlockSizes.MaxBlockSizeWriteAPB;

				byte bSize					= (byte)(baResult[2] >> 4);
				// Size codes 1, 2, 4 and 8 are plain boards with that bank size. Codes 9 and 10
				// mean APB with size code-8, and 11 and 12 mean APB with (code-10)*4, so code 11
				// gives 4. Any other code marks the board Unknown with bankSize -1.
				switch(bSize)
				{
					case 1:
					case 2:
					case 4:
					case 8:
						configFact.bankSize		= (int)bSize;
						if(versionPROM < 10)
						{
							blockSizeRead			= (int)DataBlockSizes.MaxBlockSizeRead;
							blockSizeWrite			= (int)DataBlockSizes.MaxBlockSizeWrite;
						}
						break;

					case 9:
					case 10:
						configFact.bankSize		= (int)bSize - 8;
						configFact.controllerType=ControllerInfo.ControllerType.APB;
						break;

					case 11:
					case 12:
						configFact.bankSize		= ((int)bSize - 10)*4;
						configFact.controllerType=ControllerInfo.ControllerType.APB;
						break;

					default:
						configFact.bankSize		= -1;
						configFact.controllerType=ControllerInfo.ControllerType.Unknown;
						break;
				}

				byte bReaderTypes;
				// Bit 3 of byte 4 picks which nibble of byte 3 holds the reader type: 0 magnetic,
				// 1 Dallas, 2 proximity.
				if((baResult[4] & 0x08) != 0)bReaderTypes	= (byte)(baResult[3] >> 4);
				else 
					bReaderTypes	= (byte)(baResult[3] & 0x0F);
				switch(bReaderTypes)
				{
					case 0:
						configFact.readerType		= ControllerInfo.ReaderType.Magnetic;
						break;
					case 1:
						configFact.readerType		= ControllerInfo.ReaderType.Dallas;
						break;
					case 2:
						configFact.readerType		= ControllerInfo.ReaderType.Proximity;
						break;
					default:
						configFact.readerType		= ControllerInfo.ReaderType.Unknown;
						break;
				}
				// Equal nibbles in byte 3 force Unknown, whichever nibble was chosen above.
				if((byte)(baResult[3] >> 4) == (byte)(baResult[3] & 0x0F))
					configFact.readerType			= ControllerInfo.ReaderType.Unknown;

				// Memory test on both key banks. It saves 7 bytes at 0xB0, writes a different
				// random pattern to each bank, reads them back, and restores the saved bytes. If
				// the two IDs hit the same memory, Key0 reads back Key1's pattern, the mismatch
				// check fails, and the reader type is set to Unknown.
				ushort addr			= 0xB0;
				int length			= 7;
				byte[] oldKey0		= new byte[20];
				byte[] oldKey1		= new byte[20];
				Read(MemID.Key0, addr, length, ref oldKey0, 0);
				Read(MemID.Key1, addr, length, ref oldKey1, 0);
				byte[] key0			= new byte[length];
				byte[] key1			= new byte[length];
				Random r			= new Random();
				r.NextBytes(key0);
				int j;
				do
				{
					r.NextBytes(key1);
					// j stops at the first differing byte; j == length means the patterns are
					// identical and must be drawn again.
					for(j=0;j<length && key0[j]==key1[j];j++);
				}
				while(j>=length);
				Write(MemID.Key0, addr, length, key0, 0);
				Write(MemID.Key1, addr, length, key1, 0);
				byte[] key0r		= new byte[length];
				byte[] key1r		= new byte[length];
				Read(MemID.Key0, addr, length, ref key0r, 0);
				Read(MemID.Key1, addr, length, ref key1r, 0);
				for(int i = 0; i < length; i++)
				{
					if(key0r[i] != key0[i] || key1r[i] != key1[i])
						configFact.readerType = ControllerInfo.ReaderType.Unknown;
				}
				Write(MemID.Key0, addr, length, oldKey0, 0);
				Write(MemID.Key1, addr, length, oldKey1, 0);

				// Error when the detected configuration is unknown, or when a known expected
				// configuration differs from it; an Unknown configSBL alone never fails here.
				if(configFact.IsUnknown || (!configSBL.IsUnknown && !configFact.Equals(configSBL)))
				{
					if(!configErrorSent)
					{
						QuestEvent e				= new QuestEvent();
						e.eventCode					= QuestEventCode.ConfigError;
						QuestEvent.ConfigErrorDescription addi	= new QuestEvent.ConfigErrorDescription();
						addi.configSBL				= configSBL;
						// The reported fact configuration reuses the expected address, since the
						// board answered at that address, and copies only the three detected
						// fields.
						addi.configFact				= new ControllerInfo();
						addi.configFact.address		= (QuestAddress)configSBL.address.Clone();
						addi.configFact.bankSize	= configFact.bankSize;
						addi.configFact.controllerType		= configFact.controllerType;
						addi.configFact.readerType	= configFact.readerType;
						e.additional				= addi;
						SendEvent(e);
						configErrorSent				= true;
					}
					// Drops to faulty timing so the next detection attempts on a misconfigured
					// board fail fast.
					repeat					= repeatFaulty;
					timeout					= timeoutFaulty;
					return (int)(CommonLibrary.Quest2Exception.ErrorCodes.ConfigurationError);
				}
			}
			catch(QuestException ex)
			{
				// The exception code updates connection state and is also the return value, so
				// callers can tell link errors from ConfigurationError.
				OnConnectState(ex.ErrorCode);
				return ex.ErrorCode;
			}
			return 0;
		}

		/// <summary>
		/// Read events from board.
		/// </summary>
		/// <returns>error code</returns>
		public int ReadEvents()
		{
			int nExceptionMask	= 0xFFFE;						// any error but busy

			// The same precondition as ReadKeys: detection must succeed before events are decoded,
			// since decoding depends on configFact.
			if(!IsConnected || configFact.IsUnknown || !configFact.Equals(configSBL))
			{
				int result		= ReadVersionInfo();
				if(result != (int)QuestException.ErrorCodes.OK)return result;
			}

			// APB boards use only bank 0, so a stale bank 1 cache does not matter for them.
			if(!bankDataActual[0] || (!configFact.IsAPB && !bankDataActual[1]))
			{
				int result		= ReadKeys();
				if(result != (int)QuestException.ErrorCodes.OK)return result;
			}

			byte[] baSend, baResult;
			DateTime eventTime;
			int nResultCode;

			try
			{
				// Reads 0x14 = 20 bytes of the RTC block from address 0. After the 2-byte header,
				// baResult[2..8] is the clock and [9] is echoed back on clock writes. [10..11] and
				// [12..13] are the two event pointers, [14..19] the last key and [20] the
				// alarm-open marker.
				baSend		= new byte[]{boardID, (byte)CmdCode.Read, 
										 (byte)((ushort)MemID.RTC >> 8), (byte)((ushort)MemID.RTC & 0xFF), 0x14, 0, 0};
				nResultCode	= SendQuest(baSend, priority, repeat, timeout, 
											out baResult, nExceptionMask);
				OnConnectState(nResultCode);
				byte[] ba;

				// rpri raises the priority of the follow-up frames in this poll above the initial
				// status read.
				int rpri	= priority + 1;
				// RTC address 0x12 = 18 appears at baResult[20]; DoAlarmOpenDoor writes 0xDD
				// there, so that value means alarm-open.
				stateAlarmOpen=(baResult[20] == 0xDD)?(int)(Door.AlarmOpenState.Opened):(int)(Door.AlarmOpenState.Closed);
				byte[] lastKey=new byte[6];
				// Snapshot of the most recent key, used below only for the newest unknown-card
				// event in the plain-board layout.
				Array.Copy(baResult, 14, lastKey, 0, 6);

				//time
				DateTime ctrltime	= DateTime.Now;
				byte[] tb					= new byte[7];
				for(int t=0;t<7;t++)tb[t]	= baResult[t+2];
				// The clock is rewritten when it cannot be decoded or drifts beyond
				// maxClockDiffSec.
				if(!DecodeClockTime(out eventTime, tb)
					|| Math.Abs((ctrltime-eventTime).TotalSeconds) > maxClockDiffSec)
				{
					Quest2Logger.Write(" === Quest time error " + eventTime.ToString()+" vs "+ctrltime.ToString(), 
											LogEventType.Error);
					byte[] tn;
					EncodeClockTimeNow(out tn);
					// The write covers 8 bytes at RTC address 0: the 7 new clock bytes plus byte
					// 7, echoed from baResult[9] so it stays unchanged.
					ba			= new byte[]{boardID, (byte)CmdCode.Write, 
											 (byte)((ushort)MemID.RTC >> 8), (byte)((ushort)MemID.RTC & 0xFF), 
											 0x08, 0x00, 0x00, 
											 tn[0], tn[1], tn[2], tn[3], tn[4], tn[5], tn[6], baResult[9]};
					byte[] br;
					SendQuest(ba, rpri+1, repeat, timeout, out br, nExceptionMask);
				}

				//Events
				int end	= (baResult[12]<<8) + baResult[13];
				int beg = (baResult[10]<<8) + baResult[11];

				// Both pointers must be 8-byte aligned offsets inside the ring of MaxEventNumber*8
				// bytes. With 1024 events the ring is 8192 bytes, the mask 0x1FF8 is used, and a
				// pointer with any other bit set is rejected.
				if(((beg|end) & ~(configFact.MaxEventNumber*8 - 8))!=0)
				{
					Quest2Logger.Write(" === Quest event counter error " 
						+ beg.ToString("X4") + end.ToString("X4"),LogEventType.Error);
					beg=end=0;
					// After a corrupt pointer both are zeroed locally and on the board with one
					// 4-byte write at RTC 0x08, which discards pending events.
					ba			= new byte[]{boardID, (byte)CmdCode.Write, 
											 (byte)((ushort)MemID.RTC >> 8), (byte)((ushort)MemID.RTC & 0xFF), 
											 0x04, 0x00, 0x08, 
											 0x00, 0x00, 0x00, 0x00};
					byte[] br;
					SendQuest(ba, rpri, repeat, timeout, out br, nExceptionMask);
				}
				// stopPolling lets a global shutdown end the drain between blocks, leaving the
				// remaining records for a later poll.
				while(!DSQuest.stopPolling && beg!=end)
				{
					ushort length;
					// Reads straight up to beg when it lies ahead, otherwise up to the end of the
					// ring, then caps at blockSizeRead. For example, with an 8192-byte ring, end
					// 8176 and beg 16, this pass reads 16 bytes, end wraps to 0, and the next pass
					// reads 16 more.
					if(beg>end)length	= (ushort)(beg - end);
					else 
						length			= (ushort)(configFact.MaxEventNumber*8 - end);
					if(length > this.blockSizeRead)length = (ushort)this.blockSizeRead;
					ba			= new byte[]{boardID, (byte)CmdCode.Read, 
											 (byte)((ushort)MemID.Event >> 8), (byte)((ushort)MemID.Event & 0xFF), 
											 (byte)length, (byte)(end>>8), (byte)(end & 0xFF)};
					SendQuest(ba, rpri, repeat, timeout, out baResult, nExceptionMask);
					// Event bytes follow the 2-byte response header; each record is 8 bytes.
					byte[] events		= new byte[baResult.Length-2];
					Array.Copy(baResult, 2, events, 0, baResult.Length-2);
					byte[] eventKeys	= new byte[baResult.Length-2];
					// APB boards keep an 8-byte key record for each event in a parallel area. The
					// same frame, with byte 2 changed from 0x02 to 0x01, reads it at the same
					// offset.
					if(configFact.IsAPB)
					{
						ba[2]			= (byte)((ushort)MemID.EventKey >> 8);
						SendQuest(ba, rpri, repeat, timeout, out baResult, nExceptionMask);
						Array.Copy(baResult, 2, eventKeys, 0, baResult.Length-2);
					}
					Queue events_queue	= new Queue();

					// Record layout: byte 0 is the event code, whose bit 0 selects the door; bytes
					// 1..2 hold sn, and bytes 3..7 hold the time.
					for(int i=0;i<events.Length;i+=8)
					{
						byte[] time			= new byte[5];
						for(int t=0;t<5;t++)time[t]	= events[i+t+3];
						DecodeEventTime(out eventTime, time);
						// Odd codes belong to the auxiliary door and even codes to the main door.
						int door			= ((events[i]&0x1)==0)?((int)Door.DoorNumber.Main):((int)Door.DoorNumber.Auxiliary);
						// In the plain layout sn is the controller address of the key record
						// involved, resolved against the bankData cache below.
						ushort sn			= (ushort)((events[i+1]<<8) + events[i+2]);
						byte[] keyBuf		= new byte[6];
						bool key			= false;
						QuestEvent ev		= new QuestEvent();
						ev.eventTime		= eventTime;
						if(!configFact.IsAPB)
						{
							switch(events[i])
							{
								case 0x00:			//Normal Open door #1
								case 0x01:			//Normal Open door #2
									ev.eventCode = QuestEventCode.AccessGranted;
									QuestEvent.AccessGrantedDescription addif0 = new QuestEvent.AccessGrantedDescription();
									ev.keyInfo				= null;
									addif0.source 			= QuestEvent.AccessGrantedDescription.Source.ByButton;
									ev.additional			= addif0;
									lastReason				= 0;		// reader
									break;

								case 0x02:			//Denied (unknown card) door #1
								case 0x03:			//Denied (unknown card) door #2
									ev.eventCode 			= QuestEventCode.AccessDenied;
									QuestEvent.AccessDeniedDescription addif1 = new QuestEvent.AccessDeniedDescription();
									
									addif1.source			= QuestEvent.AccessDeniedDescription.Source.ByKey;
									addif1.reason			= QuestEvent.AccessDeniedDescription.Reason.UnknownKey;
									ev.keyInfo				= null;
									// Only the last record of a block that brings end up to beg
									// gets key data. That is the newest event, the only one the
									// lastKey snapshot can describe; older unknown-card events
									// keep keyInfo null.
									if(beg == ((end + length) & configFact.MaxEventNumber*8 - 1) && i == (events.Length - 8))
									{
										ev.keyInfo				= new QuestKey();
										switch(configFact.readerType)
										{
											case ControllerInfo.ReaderType.Magnetic:
												ev.keyInfo.keyType	= KeyType.en_Type.Magnetic;
												break;
											case ControllerInfo.ReaderType.Dallas:
												ev.keyInfo.keyType	= KeyType.en_Type.TouchMemory;
												break;
											case ControllerInfo.ReaderType.Proximity:
												ev.keyInfo.keyType	= KeyType.en_Type.Wiengand_26;
												break;
											case ControllerInfo.ReaderType.Unknown:
												ev.keyInfo.keyType	= KeyType.en_Type.NotAssigned;
												break;
										}
										lastKey.CopyTo(ev.keyInfo.keyData, 0);
									}
									ev.additional			= addif1;
									break;

								case 0x04:			//RTE door #1
								case 0x05:			//RTE door #2
									ev.eventCode 			= QuestEventCode.AccessGranted;
									QuestEvent.AccessGrantedDescription addif4 = new QuestEvent.AccessGrantedDescription();
									
									addif4.source			= QuestEvent.AccessGrantedDescription.Source.ByKey;

									ev.additional			= addif4;
									lastReason				= 1;		// button
									key						= true;
									break;

								case 0x06:			//Denied (no access) door #1
								case 0x07:			//Denied (no access) door #2
									ev.eventCode 			= QuestEventCode.AccessDenied;
									QuestEvent.AccessDeniedDescription addif6 = new QuestEvent.AccessDeniedDescription();
									addif6.source			= QuestEvent.AccessDeniedDescription.Source.ByKey;
									addif6.reason			= QuestEvent.AccessDeniedDescription.Reason.Blocked;
									ev.additional			= addif6;
									key						= true;
									break;

								case 0x08:			//RLI door #1
								case 0x09:			//RLI door #2
									ev.eventCode 			= QuestEventCode.AccessGranted;
									QuestEvent.AccessGrantedDescription addif8 = new QuestEvent.AccessGrantedDescription();
									
									addif8.source			= QuestEvent.AccessGrantedDescription.Source.ByCommand;
									ev.additional			= addif8;
									lastReason				= 2;		// panic open button
									break;

								case 0x0A:			//Denied (no RLI timezone) door #1
								case 0x0B:			//Denied (no RLI timezone) door #2
									ev.eventCode 			= QuestEventCode.AccessDenied;
									QuestEvent.AccessDeniedDescription addifA = new QuestEvent.AccessDeniedDescription();
									addifA.reason			= QuestEvent.AccessDeniedDescription.Reason.Schedule;
									if(sn!=0)
									{
										addifA.source		= QuestEvent.AccessDeniedDescription.Source.ByKey;
										key					= true;
									}
									else addifA.source		= QuestEvent.AccessDeniedDescription.Source.ByButton;
									ev.additional			= addifA;
									break;

								case 0x0C:			//Door #1 closed
								case 0x0D:			//Door #2 closed
									ev.eventCode 			= QuestEventCode.LockClosed;
									break;

								case 0x0E:			//Timeout door #1
								case 0x0F:			//Timeout door #2
									ev.eventCode 			= QuestEventCode.CloseTimeout;
									QuestEvent.CloseTimeoutDescription addifE = new QuestEvent.CloseTimeoutDescription();
									// The source follows lastReason, which an earlier granting
									// event set, possibly during a previous poll.
									switch(lastReason)
									{
										case 0:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByButton;
											break;
										case 1:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByKey;
											key				= true;
											break;
										case 2:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByCommand;
											break;
										default:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByButton;
											break;
									}
									ev.additional			= addifE;
									break;

								case 0x10:			//Denied (door opened) door #1
								case 0x11:			//Denied (door opened) door #2
									ev.eventCode 			= QuestEventCode.DoorOpened;
									QuestEvent.DoorOpenedDescription addif10 = new QuestEvent.DoorOpenedDescription();
									switch(lastReason)
									{
										case 0:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByButton;
											break;
										case 1:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByKey;
											key				= true;
											break;
										case 2:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByCommand;
											break;
										default:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByButton;
											break;
									}
									ev.additional			= addif10;
									break;

								// Unknown codes become Broken with door 0 rather than being
								// dropped.
								default:
									ev.eventCode = QuestEventCode.Broken;
									door=0;
									break;
							}
							ev.address.doorNumber			= door;
							if(key)
							{
								// The key is looked up in the bank of the event's door. sn must be
								// an 8-byte-aligned address inside the cached key area: with
								// numberKeys[b] = 3 only 0xC0, 0xC8 and 0xD0 qualify. Any other sn
								// leaves keyBuf all zeros.
								byte b			= (byte)(events[i]&0x1);
								if(sn >= 0xC0 
									&& (sn< (numberKeys[b]*8+0xC0))
									&& ((sn & 0x7) == 0x0))
								{
									if(bankDataActual[b])
									{
										for(int k=0;k<6;k++)keyBuf[k] = bankData[b, sn+k];
									}
									else
									{
										for(int k=0;k<6;k++)keyBuf[k] = 0;
									}
								}
							}
						}
						else
						{
							// APB layout: unknown-card events carry their key from the parallel
							// key area, granting events record lastReader, and code 0x10 takes its
							// door from lastReader. Code 0x11 is an anti-passback denial, and
							// codes 0x12..0x14 are sensor alarms with door 0.
							switch(events[i])
							{
								case 0x00:			//Normal Open door #1
								case 0x01:			//Normal Open door #2
									ev.eventCode = QuestEventCode.AccessGranted;
									QuestEvent.AccessGrantedDescription addif0 = new QuestEvent.AccessGrantedDescription();
									ev.keyInfo				= null;
									addif0.source 			= QuestEvent.AccessGrantedDescription.Source.ByButton;
									ev.additional			= addif0;
									lastReader				= door;
									lastReason				= 0;		// reader
									break;

								case 0x02:			//Denied (unknown card) door #1
								case 0x03:			//Denied (unknown card) door #2
									ev.eventCode 			= QuestEventCode.AccessDenied;
									QuestEvent.AccessDeniedDescription addif1 = new QuestEvent.AccessDeniedDescription();
									addif1.source			= QuestEvent.AccessDeniedDescription.Source.ByKey;
									addif1.reason			= QuestEvent.AccessDeniedDescription.Reason.UnknownKey;
									ev.additional			= addif1;
									key						= true;
									break;

								case 0x04:			//RTE door #1
								case 0x05:			//RTE door #2
									ev.eventCode 			= QuestEventCode.AccessGranted;
									QuestEvent.AccessGrantedDescription addif4 = new QuestEvent.AccessGrantedDescription();
									addif4.source			= QuestEvent.AccessGrantedDescription.Source.ByKey;
									ev.additional			= addif4;
									lastReader				= door;
									lastReason				= 1;		// button
									key						= true;
									break;

								case 0x06:			//Denied (no access) door #1
								case 0x07:			//Denied (no access) door #2
									ev.eventCode 			= QuestEventCode.AccessDenied;
									QuestEvent.AccessDeniedDescription addif6 = new QuestEvent.AccessDeniedDescription();
									addif6.source			= QuestEvent.AccessDeniedDescription.Source.ByKey;
									addif6.reason			= QuestEvent.AccessDeniedDescription.Reason.Blocked;
									ev.additional			= addif6;
									key						= true;
									break;

								case 0x08:			//RLI door #1
								case 0x09:			//RLI door #2
									ev.eventCode 			= QuestEventCode.AccessGranted;
									QuestEvent.AccessGrantedDescription addif8		= new QuestEvent.AccessGrantedDescription();
									addif8.source			= QuestEvent.AccessGrantedDescription.Source.ByCommand;
									ev.additional			= addif8;
									lastReason				= 2;		// panic open button
									lastReader				= door;
									break;

								case 0x0A:			//Denied (no RLI timezone) door #1
								case 0x0B:			//Denied (no RLI timezone) door #2
									ev.eventCode 			= QuestEventCode.AccessDenied;
									QuestEvent.AccessDeniedDescription addifA = new QuestEvent.AccessDeniedDescription();
									addifA.reason			= QuestEvent.AccessDeniedDescription.Reason.Schedule;
									if(sn!=0)
									{
										addifA.source		= QuestEvent.AccessDeniedDescription.Source.ByKey;
										key					= true;
									}
									else addifA.source		= QuestEvent.AccessDeniedDescription.Source.ByButton;
									ev.additional			= addifA;
									break;

								case 0x0C:			//Door #1 closed
								case 0x0D:			//Door #2 closed
									ev.eventCode 			= QuestEventCode.LockClosed;
									break;

								case 0x0E:			//Timeout door #1
								case 0x0F:			//Timeout door #2
									ev.eventCode 			= QuestEventCode.CloseTimeout;
									QuestEvent.CloseTimeoutDescription addifE = new QuestEvent.CloseTimeoutDescription();
									switch(lastReason)
									{
										case 0:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByButton;
											break;
										case 1:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByKey;
											key				= true;
											break;
										case 2:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByCommand;
											break;
										default:
											addifE.source	= QuestEvent.CloseTimeoutDescription.Source.ByButton;
											break;
									}
									ev.additional			= addifE;
									break;
								case 0x10:			//Denied (door opened) door #1
									ev.eventCode 			= QuestEventCode.DoorOpened;
									QuestEvent.DoorOpenedDescription addif10 = new QuestEvent.DoorOpenedDescription();
									switch(lastReason)
									{
										case 0:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByButton;
											break;
										case 1:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByKey;
											key				= true;
											break;
										case 2:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByCommand;
											break;
										default:
											addif10.source	= QuestEvent.DoorOpenedDescription.Source.ByButton;
											break;
									}
									ev.additional			= addif10;
									door					= lastReader;
									break;
								case 0x11:			//Denied (anti-passback)
									ev.eventCode 			= QuestEventCode.AccessDenied;
									QuestEvent.AccessDeniedDescription addif11 = new QuestEvent.AccessDeniedDescription();
									addif11.source			= QuestEvent.AccessDeniedDescription.Source.ByKey;
									addif11.reason			= QuestEvent.AccessDeniedDescription.Reason.APB;
									ev.additional			= addif11;
									key						= true;
									door					= ((int)Door.DoorNumber.Main);
									break;
								case 0x12:			//I/S #1
									ev.eventCode 			= QuestEventCode.SensorAlarm;
									QuestEvent.SensorAlarmDescription addif12 = new QuestEvent.SensorAlarmDescription();
									addif12.source			= QuestEvent.SensorAlarmDescription.Source.Sensor1;
									ev.additional			= addif12;
									door					= 0;
									break;
								case 0x13:			//I/S #2
									ev.eventCode 			= QuestEventCode.SensorAlarm;
									QuestEvent.SensorAlarmDescription addif13 = new QuestEvent.SensorAlarmDescription();
									addif13.source			= QuestEvent.SensorAlarmDescription.Source.Sensor2;
									ev.additional			= addif13;
									door					= 0;
									break;
								case 0x14:			//I/S #3
									ev.eventCode 			= QuestEventCode.SensorAlarm;
									QuestEvent.SensorAlarmDescription addif14 = new QuestEvent.SensorAlarmDescription();
									addif14.source			= QuestEvent.SensorAlarmDescription.Source.Sensor3;
									ev.additional			= addif14;
									door					= 0;
									break;
								default:
									ev.eventCode = QuestEventCode.Broken;
									door=0;
									break;
							}
							ev.address.doorNumber			= door;
							if(key)
							{
								// Key bytes come from the parallel key record at the same offset
								// as the event.
								for(int k=0;k<6;k++)keyBuf[k] = eventKeys[i+k];
							}
						}
						// The key type follows the reader type detected by ReadVersionInfo, not
						// anything in the record.
						if(key)
						{
							ev.keyInfo = new QuestKey();
							keyBuf.CopyTo(ev.keyInfo.keyData, 0);
							switch(configFact.readerType)
							{
								case ControllerInfo.ReaderType.Magnetic:
									ev.keyInfo.keyType		= KeyType.en_Type.Magnetic;
									break;
								case ControllerInfo.ReaderType.Dallas:
									ev.keyInfo.keyType		= KeyType.en_Type.TouchMemory;
									break;
								case ControllerInfo.ReaderType.Proximity:
									ev.keyInfo.keyType		= KeyType.en_Type.Wiengand_26;
									break;
								case ControllerInfo.ReaderType.Unknown:
									ev.keyInfo.keyType		= KeyType.en_Type.NotAssigned;
									break;
							}
						}
						events_queue.Enqueue(ev);
					}

					// Advances past the block just read and wraps with the ring mask; end reaching
					// the ring size becomes 0.
					end	=	end+length;
					end	&=	configFact.MaxEventNumber*8-1;
					// The new read position is stored at RTC 0x0A before the block's events are
					// posted. If that write throws, the block is not reported and is read again on
					// a later poll.
					ba			= new byte[]{boardID, (byte)CmdCode.Write, 
											 (byte)((ushort)MemID.RTC >> 8), (byte)((ushort)MemID.RTC & 0xFF), 
											 0x02, 0x00, 0x0A, 
											 (byte)(end >> 8), (byte)(end & 0xFF)};
					SendQuest(ba, rpri, repeat, timeout, out baResult, nExceptionMask);

					foreach(QuestEvent qe in events_queue) SendEvent(qe);
				}
			}
			catch(QuestException ex)
			{
				OnConnectState(ex.ErrorCode);
				return ex.ErrorCode;
			}
			return (int)QuestException.ErrorCodes.OK;
		}

		/// <summary>
		/// Read random memory data
        /// </summary>
		/// <param name="memID">Memory type for reading</param>
		/// <param name="address">Start address (within the bank)</param>
		/// <param name="nbytes">number of bytes</param>
		/// <param name="buffer">read buffer</param>
		/// <param name="offset">write data offset</param>
		private void Read(MemID memID, ushort address, int nbytes, ref byte[] buffer, int offset)
		{
			// Every board I/O path passes this mask, so a busy answer comes back as a status for
			// SendQuest to retry rather than as an exception.
			int nExceptionMask = 0xFFFE;						// any error but busy

			try
			{
				byte[] baSend, baResult;		
				int nResultCode;
				int i = 0;
				// Splits the request into frames of at most blockSizeRead bytes at consecutive
				// addresses. Reading 100 bytes with a 48-byte limit sends 48, 48 and 4 bytes at
				// address+0, +48 and +96. buffer must hold offset+nbytes bytes.
				while(i<nbytes)
				{
					byte read	= (byte)Math.Min(blockSizeRead, nbytes-i);
					baSend		= new byte[7]{boardID, (byte)CmdCode.Read, (byte)((ushort)memID >>8), 
								(byte)((ushort)memID & 0xFF), read, (byte)((address + i) >> 8), (byte)((address + i) & 0xFF)};
					nResultCode	= SendQuest(baSend, priority, repeat, timeout,  out baResult, nExceptionMask);
					OnConnectState(nResultCode);
					// Data starts after the 2-byte response header.
					Array.Copy(baResult, 2, buffer, i + offset, read);
					i+=blockSizeRead;
				}
			}
			catch(QuestException ex)
			{
				OnConnectState(ex.ErrorCode);
				// Connection state is updated here and the exception is rethrown, so callers' own
				// catch blocks produce their return codes or CommandDone events.
				throw ex;
			}
		}


		/// <summary>
		/// Write random memory data
        /// </summary>
		/// <param name="memID">Memory type for writing</param>
		/// <param name="address">Start address (within the bank)</param>
		/// <param name="nbytes">number of bytes</param>
		/// <param name="buffer">write data buffer</param>
		/// <param name="offset">write data offset</param>
		private void Write(MemID memID, ushort address, int nbytes, byte[] buffer, int offset)
		{
			int nExceptionMask = 0xFFFE;						// any error but busy

			try
			{
				byte[] baSend;
				int i = 0;
				// Each frame has a 7-byte header followed by up to blockSizeWrite data bytes taken
				// from buffer at i+offset.
				while(i < nbytes)
				{
					byte write	= (byte)Math.Min(blockSizeWrite, nbytes-i);
					baSend		= new byte[7+write];
					int j		= 0;
					baSend[j++]	= boardID;
					baSend[j++]	= (byte)CmdCode.Write;
					baSend[j++]	= (byte)((ushort)memID >>8);
					baSend[j++]	= (byte)((ushort)memID & 0xFF);
					baSend[j++]	= write;
					baSend[j++]	= (byte)((address + i) >> 8);
					baSend[j++]	= (byte)((address + i) & 0xFF);
					Array.Copy(buffer, i+offset, baSend, 7, write);
					byte[] baResult;
					int nResultCode;
					nResultCode	= SendQuest(baSend, priority, repeat, timeout, 
											out baResult, nExceptionMask);
					OnConnectState(nResultCode);
					i+=blockSizeRead;
				}
			}
			catch(QuestException ex)
			{
				OnConnectState(ex.ErrorCode);
				throw ex;
			}
		}

		/// <summary>
		/// Read Quest keys memory completely
		/// </summary>
		/// <returns>error code</returns>
		public int ReadKeys()
		{
			if(!IsConnected || configFact.IsUnknown || !configFact.Equals(configSBL))
			{
				int result		= ReadVersionInfo();
				if(result != (int)(QuestException.ErrorCodes.OK))return result;
			}

			// The read is reported to clients as a ReadTables command on door -1 (the whole
			// board), bracketed by CommandStart and CommandDone events.
			QuestCommand cmdReading			= new QuestCommand();
			cmdReading.cmdCode				= QuestCmdCode.ReadTables;
			cmdReading.address				= (QuestAddress)configSBL.address.Clone();
			cmdReading.address.doorNumber	= -1;

			QuestEvent evtStart				= new QuestEvent();
			evtStart.eventCode				= QuestEventCode.CommandStart;
			evtStart.address.doorNumber		= -1;
			QuestEvent.CommandStartDescription addifs 
											= new QuestEvent.CommandStartDescription();
			addifs.cmd						= cmdReading;
			evtStart.additional				= addifs;

			QuestEvent evtDone				= new QuestEvent();
			evtDone.eventCode				= QuestEventCode.CommandDone;
			evtDone.address.doorNumber		= -1;
			QuestEvent.CommandDoneDescription addifd	= new QuestEvent.CommandDoneDescription();
			addifd.returnCode				= QuestEvent.CommandDoneDescription.ReturnCode.Error;
			addifd.cmd						= cmdReading;

			try
			{
				SendEvent(evtStart);

				// Serves as the read buffer size and, capped below 0x10000, as the highest end
				// pointer accepted.
				int memSize					= this.configFact.MaxEventNumber*8;
				int bank					= 0;
				int endbank					= 0;
				// Door 0 selects both banks on a plain board and only bank 0 on an APB board.
				this.GetBankNumberInfo(0, ref bank, ref endbank);

				for(int block = bank; block <= endbank; block++)
				{
					MemID memId					= ((block == 0)?MemID.Key0:MemID.Key1);
					byte[] buffer				= new byte[memSize];
					// The first 0xC0 bytes include the big-endian key end pointer at 0xBE..0xBF.
					Read(memId, 0x00, 0xC0, ref buffer, 0);
					UInt16 newMemEnd	= (UInt16)((buffer[0xBE]<<8)+buffer[0xBF]);

					Quest2Logger.Write(" === Memory end " 
						+ newMemEnd.ToString("X4")+" ("
						+((newMemEnd - 0xC0)/8).ToString()+") keys",
						LogEventCategory.General,
						LogEventPriority.Seldom);
					// The end pointer must lie between 0xC0 and the cap and be a multiple of 8;
					// otherwise the whole cap is read, as if memory were full.
					if(newMemEnd < 0xC0 || newMemEnd > 
						((memSize<0x10000)?memSize:0xFFF0) || ((newMemEnd & 0x7) != 0))
					{
						Quest2Logger.Write(" === Wrong key memory end " + 
							newMemEnd.ToString("X4"), LogEventType.Error);
						newMemEnd					= (UInt16)((memSize<0x10000)?memSize:0xFFF0) ;
					}
					// The rest is read into the same buffer at offset 0xC0, so buffer offsets
					// equal controller addresses.
					Read(memId, 0xC0, (ushort)(newMemEnd - 0xC0), ref buffer, 0xC0);
					Quest2Logger.Write(" === Bank has been read : " + (block+1),
						LogEventCategory.General, LogEventPriority.Seldom);

					// With an end pointer of 0xD8 the cache receives bytes 0..0xD7 and numberKeys
					// becomes (0xD8-0xC0)/8 = 3.
					for(int i =0; i<newMemEnd; i++)
						this.bankData[block, i]	= buffer[i];
					this.numberKeys[block]			= 
						(newMemEnd - 0xC0)/8;
					this.bankDataActual[block]		= true;
				}
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				addifd.returnCode		= QuestEvent.CommandDoneDescription.ReturnCode.Error;
				addifd.returnType		= QuestEvent.CommandDoneDescription.ReturnType.ExecutionError;
				evtDone.additional		= addifd;
				SendEvent(evtDone);
				return ex.ErrorCode;
			}
			addifd.returnCode					= QuestEvent.CommandDoneDescription.ReturnCode.Done;
			evtDone.additional					= addifd;
			SendEvent(evtDone);
			return (int)(QuestException.ErrorCodes.OK);
		}
		#region IDisposable Members

		public void Dispose()
		{
			base.Dispose ();
		}

		#endregion

		/// <summary>
		/// Send event to client
		/// </summary>
		/// <param name="q">Quest Event</param>
		public void SendEvent(QuestEvent q)
		{
			// Stamps the port, baud rate and board number on every outgoing event; an event with
			// the default time gets the current time. The event is then queued to the shared
			// sender thread.
			q.address.portNumber	= refCtrl.Port;
			q.address.baudRate		= refCtrl.BaudRate;
			q.address.number		= boardID;
			if(q.eventTime == new DateTime(0)) q.eventTime = DateTime.Now;
			DSQuest.threadSendEvent.AddCommand(q);
		}

		/// <summary>
		/// Process port connecting state
		/// </summary>
		public void OnConnectState(int newState)
		{
			// Codes other than the listed states, such as error codes from exceptions, only reach
			// the final assignment and so make IsConnected false.
			switch(newState)
			{
				case (int)(QuestCtrl.ConnectState.On):
				case (int)(QuestCtrl.ConnectState.OnProbe):
					// Acts only on a transition from a disconnected state, so repeated On results
					// send no further Connect events.
					if(this.stateConnect != (int)(QuestCtrl.ConnectState.On)
						&& this.stateConnect != (int)(QuestCtrl.ConnectState.OnProbe))
					{
						// After more than timeConnectLostMax seconds offline the board may have
						// been changed. Detection is forced, both bank caches become stale and
						// both banks are marked for reloading.
						if((DateTime.Now - timeConnectLost).TotalSeconds > timeConnectLostMax)
						{
							configFact.controllerType	= ControllerInfo.ControllerType.Unknown;
							bankDataActual[0]			= bankDataActual[1] = false;
							loadNeeded[0]				= loadNeeded[1] = true;
						}
						repeat							= repeatNormal;
						timeout							= timeoutNormal;
						QuestEvent e					= new QuestEvent();
						e.eventCode						= QuestEventCode.Connect;
						e.address.doorNumber			= -1;
						e.eventTime						= DateTime.Now;
						SendEvent(e);
					}
					break;

				// The Disconnect event and outage timestamp happen once per transition, but the
				// 2-second sleep happens on every OffProbe result, which slows polling of an
				// absent board.
				case (int)(QuestCtrl.ConnectState.OffProbe):
					if(this.stateConnect != (int)(QuestCtrl.ConnectState.OffProbe))
					{
						repeat							= repeatFaulty;
						timeout							= timeoutFaulty;
						QuestEvent e					= new QuestEvent();
						e.eventCode						= QuestEventCode.Disconnect;
						e.address.doorNumber			= -1;
						e.eventTime						= DateTime.Now;
						SendEvent(e);
						timeConnectLost					= DateTime.Now;
					}
				Thread.Sleep(2000);
				break;

				// A bad port sets TimeoutPeriod to Infinite, which stops the periodic TreatTimeout
				// calls.
				case (int)(QuestCtrl.ConnectState.BadPort):
					if(this.stateConnect != (int)(QuestCtrl.ConnectState.BadPort))
					{
						QuestEvent e					= new QuestEvent();
						e.eventCode						= QuestEventCode.Disconnect;
						e.address.doorNumber			= -1;
						e.eventTime						= DateTime.Now;
						SendEvent(e);
					}
					this.TimeoutPeriod				= Timeout.Infinite;
				break;
			}
			// Stored for every code, including ones the switch ignores, so the next transition
			// check compares against it.
			this.stateConnect	= newState;
		}


		/// <summary>
		/// Periodic processing to check and send Quest events.
		/// </summary>
		protected override void TreatTimeout()
		{
			// Table loading waits until events are drained successfully, which also guarantees
			// detection and a fresh key cache.
			if(ReadEvents() != (int)QuestException.ErrorCodes.OK) return;
			int bank	= 0;
			int endbank	= 0;
			this.GetBankNumberInfo(0, ref bank, ref endbank);

			// Each bank that is due or flagged is reloaded through TreatCommand as an automatic,
			// non-forced LoadTables using its last tables.
			for(int i	= bank; i<=endbank; i++)
			{
				DateTime now		= DateTime.Now;
				if(this._nextLoadTime[i] <= now)this.loadNeeded[i] = true;
				if(this.loadNeeded[i] && tablesSBL[i]!=null)
				{
					QuestCommand command	= new QuestCommand();
					command.address			= (QuestAddress)configSBL.address.Clone();
					// Door i+1 maps back to bank i in GetBankNumberInfo on a plain board; on an
					// APB board it maps to bank 0.
					command.address.doorNumber	= i+1;
					command.cmdCode			= QuestCmdCode.LoadTables;
					command.needAnswer		= true;
					QuestCommand.KeyAndTimeTable kat		= new QuestCommand.KeyAndTimeTable();
					kat.loadAuto			= true;
					kat.loadForced			= false;
					kat.keys				= tablesSBL[i].keys;
					kat.time_zones			= tablesSBL[i].time_zones;
					command.additional		= kat;
					TreatCommand(command);
				}
			}
		}


		/// <summary>
		/// Execute Quest commands
		/// </summary>
		/// <param name="oCmd">Quest command</param>
		/// <returns>success</returns>
		protected override bool TreatCommand(object oCmd)
		{
			QuestCommand cmd = oCmd as QuestCommand;
			if(oCmd == null)return true;
			// false is returned only by the APB handlers, when CheckDelayed defers the command
			// until the board is connected.
			bool ret	= true;
			switch(cmd.cmdCode)
			{
				case QuestCmdCode.SetDoorsParam:
					DoSetDoorsParam(cmd);
				break;
				// SetTables and LoadTables share DoLoadTables, which tells them apart by cmdCode.
				case QuestCmdCode.SetTables:
					DoLoadTables(cmd);
				break;
				case QuestCmdCode.LoadTables:
					DoLoadTables(cmd);
				break;
				case QuestCmdCode.BlockDoor:
					DoBlockDoor(cmd);
				break;
				case QuestCmdCode.UnblockDoor:
					DoUnblockDoor(cmd);
				break;
				case QuestCmdCode.AlarmOpenDoor:
				case QuestCmdCode.CancelAlarmOpenDoor:
					DoAlarmOpenDoor(cmd);
				break;
				case QuestCmdCode.GetState:
					DoGetState(cmd);
				break;
				case QuestCmdCode.OpenDoor:
					DoOpenDoor(cmd);
				break;
				case QuestCmdCode.AntiPassBackOff:
				case QuestCmdCode.AntiPassBackOn:
					ret	= DoAntiPassBackOn(cmd);
				break;

				case QuestCmdCode.SetAPBFlag:
				case QuestCmdCode.ResetAPBFlag:
					ret = DoSetAPBFlag(cmd);
				break;

				case QuestCmdCode.SetAPBFlagAll:
				case QuestCmdCode.ResetAPBFlagAll:
					ret = DoSetAPBFlagAll(cmd);
				break;

				default:
					Quest2Logger.Write
						("=== Command not implemented yet" + cmd.cmdCode, LogEventType.Error);
				break;
			}
			return ret;
		}


		/// <summary>
		/// Get bank numbers to operate
		/// </summary>
		/// <param name="iDoorNumber">door number to work</param>
		/// <param name="iFirst">the first bank number</param>
		/// <param name="iLast">the last bank number</param>
		private void GetBankNumberInfo(int iDoorNumber, ref int iFirst, ref int iLast)
		{
			// APB boards use only bank 0. On plain boards, door 1 is bank 0, door 2 is bank 1, and
			// door 0 or any other number covers both banks.
			if(this.configFact.IsAPB)
			{
				iFirst	= 0;
				iLast	= 0;
				return;
			}
			switch(iDoorNumber)
			{
				case 0:
				default:
					iFirst		= 0;
					iLast		= 1;
					break;
				case 1:
					iFirst		= 0;
					iLast		= 0;
					break;
				case 2:
					iFirst		= 1;
					iLast 		= 1;
					break;
			}
		}

		/// <summary>
		/// Send Quest command to controller
		/// </summary>
		/// <returns>success</returns>
		private int SendQuest(byte[] baSend, int nPriority, int nNRepeat, int nRepeatDelay, out byte[] baResult, int nExceptionMask)
		{
			int status = 0;
			while(true)
			{
				// Resends while status bit 0 (busy) is set, sleeping timeoutBusy ms between
				// attempts, with no limit on the number of retries.
				status	= refCtrl.Send(baSend, nPriority, nNRepeat, nRepeatDelay, out baResult, nExceptionMask);
				// CtrlReaders frames do not update connection state, so the reader control sent
				// around table loading cannot trigger connect or disconnect handling.
				if(baSend[1]!=(byte)CmdCode.CtrlReaders)this.OnConnectState(status);
				if((status & 0x1) != 0)
				{	// controller busy! wait and retry
					Thread.Sleep(timeoutBusy);
					continue;
				}
				else break;
			}
			return status;
		}

		/// <summary>
		/// Start working with controller.
		/// </summary>
		/// <returns></returns>
		public bool Start()
		{
			// The thread name is built from the expected address.
			Name						= "QBoard " + this.configSBL.address.portNumber.ToString()
							   + "." + this.configSBL.address.baudRate.ToString() + "." 
							   + this.configSBL.address.number.ToString();
			// The parent controller is started before polling begins.
			this.refCtrl.Start();
			TimeoutPeriod				= this.pollingPeriod;
			// ForceTimeout makes the first poll happen at once instead of after one polling
			// period.
			if(TimeoutPeriod != (int)QuestCtrl.Timeouts.Infinite) 
				ForceTimeout();
			return base.Start();
		}

		/// <summary>
		/// Write door impulses and timeouts to controller
		/// </summary>
		/// <param name="bank">bank number (0=main,1=auxiliary)</param>
		/// <param name="durPulse">Pulse duration x 100 ms</param>
		/// <param name="durWaitOpen">Wait for door open duration x 100 ms</param>
		/// <param name="durWaitClose">Wait for door close duration x 100 ms</param>
		/// <returns>error code</returns>
		public int WriteParam(int bank, int durPulse, int durWaitOpen, int durWaitClose)
		{
			int nExceptionMask = 0xFFFE;						// any error but busy

			// Detection must succeed first, because the valid bank range depends on
			// configFact.IsAPB.
			if(this.configFact.IsUnknown || !this.configFact.Equals(this.configSBL))
			{
				int result	= ReadVersionInfo();
				if(result != (int)QuestException.ErrorCodes.OK)return result;
			}

			// A bank outside the valid range returns 0 without writing anything.
			if(bank < 0 || bank > ((this.configFact.IsAPB)?0:1)) return 0;

			try
			{
				byte[] baSend	= new byte[10];
				MemID memID;
			
				memID				= ((bank == 0)?MemID.Key0:MemID.Key1);
				baSend[0]			= boardID;
				baSend[1]			= (byte)CmdCode.Write;
				baSend[2]			= (byte)((ushort)memID >>8);
				baSend[3]			= (byte)((ushort)memID & 0xFF);
				// Writes 3 bytes at address 0 of the bank (bytes 5 and 6 stay zero): pulse,
				// wait-open and wait-close. The byte at address 0 is the pulse that DoBlockDoor
				// zeroes and DoGetState tests.
				baSend[4]			= 0x3;
				baSend[7]			= (byte)durPulse;
				baSend[8]			= (byte)durWaitOpen;
				baSend[9]			= (byte)durWaitClose;
				byte[] baResult;
				int nResultCode		= SendQuest(baSend, priority, repeat, timeout, 
											out baResult, nExceptionMask);
				this.OnConnectState(nResultCode);
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				return ex.ErrorCode;
			}
			return(int)(QuestException.ErrorCodes.OK);
		}

		/// <summary>
		/// Open door by controller
		/// </summary>
		/// <param name="doorNumber">door address 0 for one-door controller</param>
		/// <returns>error code</returns>
		public int OpenDoor(int doorNumber)
		{
			int nExceptionMask = 0xFFFE;						// any error but busy

			if(this.configFact.IsUnknown || !this.configFact.Equals(this.configSBL))
			{
				int result	= ReadVersionInfo();
				if(result != (int)QuestException.ErrorCodes.OK)return result;
			}

			int nFirstBank = 0;
			int nLastBank = 0;

			// Get bank numbers to open
			this.GetBankNumberInfo(doorNumber, ref nFirstBank, ref nLastBank);
			// Door 0 on a plain board would cover two banks; only bank 0 is unlocked in that case.
			if(nFirstBank != nLastBank)nFirstBank = nLastBank = 0;

			try
			{
				for(int i = nFirstBank; i<= nLastBank; i++)
				{
					byte[] baSend	= new byte[3];
					baSend[0]		= boardID;
					baSend[1]		= (byte)CmdCode.Unlock;
					// The third frame byte selects the bank to unlock.
					baSend[2]		= (byte)i;
					byte[] baResult;
					int nResultCode = SendQuest(baSend, priority, repeat, timeout,  out baResult, nExceptionMask);
					this.OnConnectState(nResultCode);
				}
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				return ex.ErrorCode;
			}
			return(int)(QuestException.ErrorCodes.OK);
		}

		#region Quest commands

		/// <summary>
		/// Load keys and time zones to controller memory
		/// </summary>
		/// <param name="cmd">Command description</param>
		/// <returns></returns>
		public void DoLoadTables(QuestCommand cmd)
		{
			//precheck
			if(cmd.cmdCode==QuestCmdCode.LoadTables && !this.CheckReject(cmd))return;

			// A missing table payload is reported as CommandError. CommandStart is sent here only
			// for SetTables, since CheckReject already sent it for LoadTables.
			QuestCommand.KeyAndTimeTable kat			= cmd.additional as QuestCommand.KeyAndTimeTable;
			if(kat == null)
			{
				if(cmd.cmdCode!=QuestCmdCode.LoadTables)DSQuest.SendCommandStart(cmd);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
					QuestEvent.CommandDoneDescription.ReturnType.CommandError);
				return;
			}

			//Time check
			int tzn				= 0;
			// At most 7 time zones and at most configSBL.MaxKeyNumber keys are accepted, none of
			// them null. tzn counts entries and -1 marks failure; an 8th zone makes ++tzn reach 8
			// and fails the check.
			foreach(QuestTimeZone x in kat.time_zones) 
			{
				if(x!=null)
				{
					if((++tzn) <= 7)continue;
				}
				tzn				= -1;
				break;
			}
			// Keys are checked only when the zones passed.
			if(tzn >= 0)
			{
				tzn				= 0;
				foreach(QuestKeyWithMask x in kat.keys)
				{
					if(x!=null)
					{
						if((++tzn) <= this.configSBL.MaxKeyNumber)continue;
					}
					tzn = -1;
					break;
				}
			}

			if(tzn < 0)
			{
				if(cmd.cmdCode!=QuestCmdCode.LoadTables)DSQuest.SendCommandStart(cmd);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
					QuestEvent.CommandDoneDescription.ReturnType.CommandError);
				return;
			}
			int nResultCode;
			int l;
			int bank;
			int endbank;
				bank				= 0;
				endbank				= 0;
				this.GetBankNumberInfo(cmd.address.doorNumber, ref bank, ref endbank);

			// For each bank the earliest from/till time still in the future becomes the next
			// automatic reload time; 9990 means no reload is scheduled.
			DateTime[] nextTime	= new DateTime[] {new DateTime(9990,1,1), new DateTime(9990,1,1) };
				DateTime currentTime			= DateTime.Now;
			for(int i = bank; i <= endbank; i++) 
			{
				// Tables are stored even for SetTables, so the deferred load in TreatTimeout uses
				// them.
				this.tablesSBL[i]	= kat;
				foreach(QuestKeyWithMask k in kat.keys)
				{
					if(k.additionalAccessParam != null)
					{
						DateTime checkTime		= k.additionalAccessParam.from;
						if(checkTime > currentTime && checkTime < nextTime[i])
							nextTime[i]			= checkTime;
						checkTime				= k.additionalAccessParam.till;
						if(checkTime > currentTime && checkTime < nextTime[i])
							nextTime[i]			= checkTime;
						Trace.WriteLine("--- Tnew = " + nextTime[i].ToString() 
							+ " Tcur = " + currentTime.ToString()
							+ " Tfrom = " + k.additionalAccessParam.from.ToString()
							+ " Ttill = " + k.additionalAccessParam.till.ToString());
					}
				}
			}

			// SetTables only marks the banks for loading and reports Done; the actual write
			// happens on a later polling tick.
			if(cmd.cmdCode == QuestCmdCode.SetTables)
			{
				DSQuest.SendCommandStart(cmd);
				for(int i = bank; i <= endbank; i++) 
				{
					loadNeeded[i]			= true;
				}
				DSQuest.SendCommandDone(cmd);
				return;
			}

			// The load is bracketed by CtrlReaders 0xDD and CtrlReaders 0x00. The closing frame is
			// sent on every path past this point, including a failed event drain and a failed
			// load.
			byte[] baSend		= new byte[] {boardID, (byte)CmdCode.CtrlReaders, 0xDD};
			byte[] baResult;
			nResultCode			= SendQuest(baSend, priority, repeat, timeout,  out baResult, 0);
			// The Lock command is skipped while the alarm-open marker is set and on APB boards.
			if(stateAlarmOpen != (int)(Door.AlarmOpenState.Opened) && !configFact.IsAPB)
			{
				baSend			= new byte[] {boardID, (byte)CmdCode.Lock};
				nResultCode		= SendQuest(baSend, priority, repeat, timeout, out baResult, 0);
			}
			// Pending events are drained before memory is rewritten, so their sn addresses still
			// point at the key layout they were logged with.
			if(ReadEvents() != (int)QuestException.ErrorCodes.OK)
			{
				baSend					= new byte[] {boardID, (byte)CmdCode.CtrlReaders, 0x00};
				nResultCode				= SendQuest(baSend, priority, repeat, timeout, out baResult, 0);
				if(cmd.cmdCode != QuestCmdCode.LoadTables) DSQuest.SendCommandStart(cmd);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
					QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
				return;
			}

			bool forceLoad			= kat.loadForced;

			try
			{
				GetBankNumberInfo(cmd.address.doorNumber, ref bank, ref endbank);
				for(int z=bank; z<=endbank; z++)
				{
					int memEnd			= 0xC0;
					MemID memId			= (z == 0)?MemID.Key0:MemID.Key1;
					// The bank is marked stale during the rewrite, so if it fails ReadEvents
					// rereads it before decoding against it.
					bankDataActual[z]	= false;
					// Forced load: the end pointer is set to 0x00C0 (empty list) first, then zones
					// are written at 0x78 and keys at 0xC0. The new end pointer is set after the
					// branch, so the board never exposes a half-written list.
					if(forceLoad)
					{
						baSend			= new byte[2];
						baSend[1]		= 0xC0;
						Write(memId, 0xBE, 2, baSend, 0);
						numberKeys[z]	= 0;
						baSend			= new byte[configFact.MaxKeyNumber*8];
						l				= 0;
						foreach(QuestTimeZone qtz in this.tablesSBL[z].time_zones)
						{
							l			+= qtz.PutToBuffer(ref baSend, l);
						}
						Write(memId, 0x78, l, baSend, 0);
						for(int j=0; j<l; j++) bankData[z, 0x78+j]	= baSend[j];
						l				= 0;
						foreach(QuestKeyWithMask qkey in this.tablesSBL[z].keys)
						{
							l			+= qkey.PutToBuffer(ref baSend, l, currentTime);
						}
						Write(memId, 0xC0, l, baSend, 0);
						for(int j=0; j<l; j++) bankData[z, 0xC0+j]	= baSend[j];
						memEnd			= 0xC0 + this.tablesSBL[z].keys.Count*8;
					}
					else
					{
						// Incremental load: the seven 8-byte zone slots at 0x78 are rearranged so
						// zones already on the board keep their slots. zones then maps each new
						// zone index to its slot, and EncodeMask uses it to remap key masks. The
						// slots are written only if a byte changed.
						int[] zones;
						int j;
						byte[] oldZones = new byte[7*8];
						for(j=0; j<7*8;j++)oldZones[j]	= bankData[z, 0x78+j];
						byte[] newZones	= new byte[7*8];
						l				= 0;
						foreach(QuestTimeZone qtz in this.tablesSBL[z].time_zones)
						{
							l			+= qtz.PutToBuffer(ref newZones, l);
						}
						this.RearrangeBuf8(oldZones, ref newZones, 7, out zones);
						for(j=0; j<7*8; j++)
						{
							if(oldZones[j] != newZones[j])
							{
								Write(memId, 0x78, 8*7, newZones, 0);
								break;
							}
						}
						for(j=0; j<7*8; j++)
						{
							bankData[z, 0x78+j]	= newZones[j];
						}


						// Both key lists are compared at the size of the longer one; the old list
						// comes from the cache, not from the board.
						int oldSize		= numberKeys[z];
						int newSize		= this.tablesSBL[z].keys.Count;
						int size		= Math.Max(oldSize, newSize);
						oldZones		= new byte[size*8];
						newZones		= new byte[size*8];
						for(j=0; j<oldSize*8;j++)
						{
							oldZones[j]			= bankData[z, j+0xC0];
						}

						QuestKeyWithMask end	= new Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest.QuestKeyWithMask();
						QuestKeyWithMask oldkey	= new Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest.QuestKeyWithMask();
						QuestKeyWithMask newkey	= new Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest.QuestKeyWithMask();
						// Trailing empty records, equal to a default key, are dropped from the old
						// count.
						for(; oldSize > 0; oldSize--)
						{
							((QuestKey)oldkey).GetFromBuffer(oldZones, (oldSize-1)<<3);
							if(!oldkey.Equals(end))break;
						}
						size						= Math.Max(oldSize, newSize);

						int i					= 0;
						j					= 0;
						// Each key's last byte, its zone mask, is remapped to the rearranged zone
						// slots.
						foreach(QuestKeyWithMask qkey in this.tablesSBL[z].keys)
						{
							j					+= qkey.PutToBuffer(ref newZones, j, currentTime);
							newZones[j-1]		= EncodeMask(newZones[j-1], zones);
						}
						// The shorter list is padded with empty records so both buffers hold size
						// entries.
						if(oldSize > newSize)
						{
							i					= newSize;
							j					= newSize*8;
							for(; i<size; i++)
								j				+= ((QuestKey)end).PutToBuffer(ref newZones, j);
						}
						else
						{
							//extend key memory
							i					= oldSize;
							j					= oldSize*8;
							for(; i<size; i++)
								j				+= ((QuestKey)end).PutToBuffer(ref oldZones, j);
						}
						// Reorders the new keys so keys already on the board stay at their
						// addresses, matched by their first 6 bytes. This keeps writes to changed
						// records only.
						this.RearrangeBuf8(oldZones, ref newZones, size, out zones);
						for(; size>0;size--)
						{
							((QuestKey)oldkey).GetFromBuffer(newZones, (size-1)<<3);
							if(!oldkey.Equals(end))break;
						}
						i = 0;
						j = 0;
						// A record whose content differs apart from the mask is written in full;
						// one differing only in the mask gets just byte 7 written.
						while(i<size)
						{
							((QuestKey)newkey).GetFromBuffer(newZones, j);
							byte newmask	= newkey.accessMask;
							newkey.accessMask	= 0;
							((QuestKey)oldkey).GetFromBuffer(oldZones, j);
							byte oldmask	= oldkey.accessMask;
							oldkey.accessMask	= 0;
							if(!newkey.Equals(oldkey))
							{
								Write(memId, (ushort)(0xC0+j), 8, newZones, j);
								for(int k=0;k<8;k++)bankData[z, 0xC0+j+k]	= newZones[j+k];
							}
							else if(newmask != oldmask)
							{
								Write(memId, (ushort)(0xC0+7+j), 1, newZones, 7+j);
								bankData[z, 0xC0+j+7]	= newZones[7+j];
							}
							i++;j+=8;
						}
						memEnd						= 0xC0 + size*8;
					}
					// The end pointer is written after all records, then the cache and schedule
					// are updated; a throw before this leaves the bank stale and still due.
					baSend				= new byte[2];
					baSend[0]			= (byte)((memEnd>>8)&0xFF);
					baSend[1]			= (byte)(memEnd&0xFF);
					Write(memId, 0xBE, 2, baSend, 0);
					bankData[z, 0xBE]	= baSend[0];
					bankData[z, 0xBF]	= baSend[1];
					numberKeys[z]		= (memEnd - 0xC0)/8;
					bankDataActual[z]	= true;
					loadNeeded[z]		= false;
					_nextLoadTime[z]	= nextTime[z];
				}
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Done, 
										     QuestEvent.CommandDoneDescription.ReturnType.Ok);
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
					QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
			}

			baSend									= new byte[]{boardID, (byte)CmdCode.CtrlReaders, 0x00};
			SendQuest(baSend, priority, repeat, timeout, out baResult, 0);
		}
	
		/// <summary>
		/// Alarm unlock of one or two doors 
		/// </summary>
		/// <param name="cmd">Command description</param>
		public void DoAlarmOpenDoor(QuestCommand cmd)
		{
			//precheck
			if(!this.CheckReject(cmd))return;
			bool opening					= false;

			QuestEvent e1					= new QuestEvent();
			e1.eventCode					= QuestEventCode.CommandDone;
			e1.address.doorNumber			= cmd.address.doorNumber;

			QuestEvent e2					= new QuestEvent();
			e2.eventCode					= QuestEventCode.CommandDone;
			// The second event targets the other door: door 1 pairs with 2, and every other number
			// with 1.
			e2.address.doorNumber			= (cmd.address.doorNumber==1)?2:1;

			QuestEvent.CommandDoneDescription addif3 	= new QuestEvent.CommandDoneDescription();
			addif3.returnCode				= QuestEvent.CommandDoneDescription.ReturnCode.Error;
			addif3.cmd						= cmd;

			try
			{
				// The marker at RTC 0x12 is 0xDD to open and 0 to cancel; it is the byte
				// ReadEvents reads at baResult[20], and a Restart follows the write.
				byte[] baSend				= new byte[] {(byte)(cmd.cmdCode==QuestCmdCode.AlarmOpenDoor?0xDD:0)};
				byte[] baResult;
				Write(MemID.RTC, 0x12, 1, baSend, 0);

				baSend						= new byte[] {boardID, (byte)CmdCode.Restart};
				int nResultCode				= SendQuest(baSend, priority, repeat, timeout, 
												out baResult, 0xFFFE);
				addif3.returnCode			= QuestEvent.CommandDoneDescription.ReturnCode.Done;
				addif3.returnType			= QuestEvent.CommandDoneDescription.ReturnType.Ok;
				opening						= true;
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				addif3.returnCode			= QuestEvent.CommandDoneDescription.ReturnCode.Error;
				addif3.returnType			= QuestEvent.CommandDoneDescription.ReturnType.ExecutionError;
			}

			e1.additional					= addif3;
			e2.additional					= addif3;

			// The same result goes to both doors unless door 0 was addressed.
			if(cmd.needAnswer){this.SendEvent(e1);if(cmd.address.doorNumber!=0)this.SendEvent(e2);}
			// After a successful change the thread pauses 2 seconds.
			if(opening) System.Threading.Thread.Sleep(2000);
		}

		/// <summary>
		/// Precheck command about send delayed and controller state
		/// </summary>
		/// <param name="cmd">Command description</param>
		/// <returns></returns>
		public bool CheckDelayed(QuestCommand cmd)
		{
			// A command is held back only when it is DelayUntilConnect and the board is offline.
			switch(cmd.execType)
			{
				case QuestCommand.ExecType.Now:
					return true;
				case QuestCommand.ExecType.DelayUntilConnect:
					if(this.IsConnected)return true;
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Check command about correctness and controller state
		/// </summary>
		/// <param name="cmd">Command description</param>
		/// <returns></returns>
		public bool CheckReject(QuestCommand cmd)
		{
			return this.CheckReject(cmd, -1);
		}

		/// <summary>
		/// check comand about correctness and controller state
		/// </summary>
		/// <param name="cmd">Command description</param>
		/// <param name="doorNumber">door number for events, if >=0</param>
		/// <returns></returns>
		public bool CheckReject(QuestCommand cmd, int doorNumber)
		{ 
			// Sends CommandStart when an answer is wanted. The checks run in order (disconnected,
			// configuration mismatch, APB-only command on a plain board), and the first rejection
			// sends CommandDone with that reason and returns false.
			QuestEvent qs				= new QuestEvent();
			qs.eventCode				= QuestEventCode.CommandStart;
			qs.address					= (QuestAddress)cmd.address.Clone();
			QuestEvent.CommandStartDescription addif1 = new QuestEvent.CommandStartDescription();
			addif1.cmd					= cmd;
			qs.additional				= addif1;

			QuestEvent qs1				= new QuestEvent();
			qs1.eventCode				= QuestEventCode.CommandStart;
			qs1.address					= (QuestAddress)cmd.address.Clone();
			if(doorNumber >= 0)
			{
				qs.address.doorNumber	= qs1.address.doorNumber	= doorNumber;
			}
			// Alarm commands get a second CommandStart/CommandDone pair for the paired door,
			// unless door 0 was addressed.
			if(cmd.cmdCode == QuestCmdCode.AlarmOpenDoor 
				|| cmd.cmdCode == QuestCmdCode.CancelAlarmOpenDoor)
				qs1.address.doorNumber	= ((cmd.address.doorNumber==1)?2:1);
			qs1.additional				= addif1;

			QuestEvent q				= new QuestEvent();
			q.eventCode					= QuestEventCode.CommandDone;
			q.address					= (QuestAddress)cmd.address.Clone();
			QuestEvent.CommandDoneDescription addif2 	= new QuestEvent.CommandDoneDescription();
			addif2.returnCode			= QuestEvent.CommandDoneDescription.ReturnCode.Error;
			addif2.cmd					= cmd;

			QuestEvent q1				= new QuestEvent();
			q1.eventCode				= QuestEventCode.CommandDone;
			q1.address					= (QuestAddress)qs1.address.Clone();

			if(cmd.needAnswer)
			{
				this.SendEvent(qs);
				if(cmd.cmdCode == QuestCmdCode.AlarmOpenDoor 
					|| cmd.cmdCode == QuestCmdCode.CancelAlarmOpenDoor)
				{
					if(cmd.address.doorNumber != 0)this.SendEvent(qs1);
				}
			}
			addif2.returnType			= QuestEvent.CommandDoneDescription.ReturnType.Ok;
			if(!this.IsConnected)
			{
				addif2.returnType		= QuestEvent.CommandDoneDescription.ReturnType.RejectedDisconnect; 
			}
			else if(configFact.IsUnknown || !configFact.Equals(configSBL))
			{
				addif2.returnType		= QuestEvent.CommandDoneDescription.ReturnType.RejectedConfig;
			}
			else if(!configFact.IsAPB)
			{
				switch(cmd.cmdCode)
				{
					case QuestCmdCode.AntiPassBackOn:
					case QuestCmdCode.AntiPassBackOff:
					case QuestCmdCode.SetAPBFlag:
					case QuestCmdCode.ResetAPBFlag:
					case QuestCmdCode.SetAPBFlagAll:
					case QuestCmdCode.ResetAPBFlagAll:
						addif2.returnType = QuestEvent.CommandDoneDescription.ReturnType.RejectedConfig;
						break;
				}
			}
			if(addif2.returnType == QuestEvent.CommandDoneDescription.ReturnType.Ok)return true;
			q.additional			= addif2;
			q1.additional			= addif2;

			if(cmd.needAnswer)
			{
				this.SendEvent(q);
				if(cmd.cmdCode == QuestCmdCode.AlarmOpenDoor 
					|| cmd.cmdCode == QuestCmdCode.CancelAlarmOpenDoor)
				{
					if(cmd.address.doorNumber != 0)this.SendEvent(q1);
				}
			}
			return false;
		}

		/// <summary>
		/// true if controller well, false, if no connection
		/// </summary>
		public bool IsConnected
		{
			get 
			{
				// Only the On and OnProbe states count as connected.
				return this.stateConnect == (int) QuestCtrl.ConnectState.On 
					|| this.stateConnect == (int) QuestCtrl.ConnectState.OnProbe; 
			}
		}
	
		/// <summary>
		/// Block both doors
		/// </summary>
		/// <param name="cmd">Command description</param>
		public void DoBlockDoor(QuestCommand cmd)
		{
			//precheck
			if(!this.CheckReject(cmd))return;

			int block;
			int endblock;

			block			= 0;
			endblock		= 0;
			this.GetBankNumberInfo(cmd.address.doorNumber, ref block, ref endblock);
			try
			{
				// Zeroes the pulse byte at address 0 of each selected bank; DoGetState reports a
				// zero pulse as Blocked.
				for(int i=block; i<=endblock; i++)
				{
					MemID memId				= ((i==0)?MemID.Key0:MemID.Key1);
					byte[] buffer			= new byte[1];
					Write(memId, 0, 1, buffer, 0);
				}
				DSQuest.SendCommandDone(cmd);
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
					QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
			}
		}


		/// <summary>
		/// Unblock both doors
		/// </summary>
		/// <param name="cmd">Command description</param>
		public void DoUnblockDoor(QuestCommand cmd)
		{
			//precheck
			if(!this.CheckReject(cmd))return;

			int block;
			int endblock;

			block			= 0;
			endblock		= 0;
			this.GetBankNumberInfo(cmd.address.doorNumber, ref block, ref endblock);
			// Unblocking restores the stored pulse, so both ends of the bank range need stored
			// parameters; otherwise the command is rejected as RejectedConfig.
			if(this.doorsParamSBL[block]!=null && this.doorsParamSBL[endblock]!=null)
			{
			
				try
				{
					for(int i=block; i<=endblock; i++)
					{
						MemID memId				= ((i==0)?MemID.Key0:MemID.Key1);
						byte[] buffer			= new byte[1];
						buffer[0]				= (byte)this.doorsParamSBL[i].timeControlImpulse;
						Write(memId, 0, 1, buffer, 0);
					}
					DSQuest.SendCommandDone(cmd);
				}
				catch(QuestException ex)
				{
					this.OnConnectState(ex.ErrorCode);
					DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
						QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
				}

			}
			else
			{
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
					QuestEvent.CommandDoneDescription.ReturnType.RejectedConfig);
			}
		}


		/// <summary>
		/// Alarm unlock of one door 
		/// </summary>
		/// <param name="cmd">Command description</param>
		public void DoOpenDoor(QuestCommand cmd)
		{
			//precheck
			if(!this.CheckReject(cmd))return;

			QuestEvent qs					= new QuestEvent();
			qs.eventCode					= QuestEventCode.CommandDone;
			qs.address.doorNumber			= cmd.address.doorNumber;
			QuestEvent.CommandDoneDescription addif 	= new QuestEvent.CommandDoneDescription();
			addif.returnCode				= QuestEvent.CommandDoneDescription.ReturnCode.Error;
			addif.cmd						= cmd;

			// OpenDoor repeats detection if needed and reports its own errors through connection
			// state; only its result code reaches the client here.
			if(this.OpenDoor(cmd.address.doorNumber) == (int)QuestException.ErrorCodes.OK)
			{
				addif.returnCode			= QuestEvent.CommandDoneDescription.ReturnCode.Done;
				addif.returnType			= QuestEvent.CommandDoneDescription.ReturnType.Ok;
			}
			else
			{
				addif.returnCode			= QuestEvent.CommandDoneDescription.ReturnCode.Error;
				addif.returnType			= QuestEvent.CommandDoneDescription.ReturnType.ExecutionError;
			}
			qs.additional					= addif;
			if(cmd.needAnswer)this.SendEvent(qs);
		}


		/// <summary>
		/// Rearrange data, stored on the Quest controller, by new knowage about keys
		/// </summary>
		/// <param name="template">Template, corresponds to the controller content</param>
		/// <param name="buffer">buffer was required by new order (in) and rearranged (out)</param>
		/// <param name="length">keys number</param>
		/// <param name="newIndexes">indexes list, correspode template items to new indexes</param>
		protected void RearrangeBuf8(byte[] template, ref byte[] buffer, int length, 
			out int[] newIndexes)
		{
			// Matches each new 8-byte entry to the first unused template entry with equal first 6
			// bytes. Unmatched entries take the lowest free slots in order, and buffer is then
			// permuted so entry i lands in slot newIndexes[i]. With template [A,B,C] and new
			// [C,D,A], C goes to slot 2, A to 0 and D to 1, giving [A,D,C]. Both arrays need
			// length*8 bytes.
			newIndexes				= new int[length];
			int i,j, k;
			int[] newSignes			= new int[length];
			for(i=0; i<newIndexes.Length; i++) 
			{
				newIndexes[i]		= newSignes[i] = -1;
			}
			for(i=0; i<length;i++)
			{
				for(j=0; j<length; j++)
				{
					if(newSignes[j]<0)
					{
						bool eq		= true;
						for(k=0;k<6;k++)
							if(buffer[(i<<3)+k] != template[(j<<3)+k]) {eq=false;break;}
						if(eq)
						{
							newSignes[j]	= i;
							newIndexes[i]	= j;
							break;
						}
					}
				}
			}
			i=j = 0;
			while(i<length)
			{
				if(newIndexes[i] >= 0) {i++;continue;}
				while(newSignes[j] >= 0) j++;
				newSignes[j]		=i;
				newIndexes[i]		=j;
			}
			byte[] newbuffer		= new byte[length*8];
			for(i=0; i<length;i++)
			{
				j					= newIndexes[i];
				for(k=0;k<8;k++)newbuffer[(j<<3)+k]	= buffer[(i<<3)+k];
			}
			for(i=0; i<length<<3;i++)
			{
				buffer[i]			= newbuffer[i];
			}
		}

		protected byte EncodeMask(byte oldMask, int[] zones)
		{
			// Bit 7 is kept and each bit i for i = 0..6 moves to bit zones[i]. With mask 0x83 and
			// zones starting [2,0], the result is 0x80 | 0x04 | 0x01 = 0x85.
			byte newMask	= (byte) (oldMask&0x80);
			byte oneBit		= 1;
			for(int i=0; i<7; i++)
			{
				if((oldMask & oneBit) != 0)
					newMask		|= (byte) (1<<zones[i]);
				oneBit		<<= 1;
			}
			return newMask;
		}

		/// <summary>
		/// Get door state (blocked, unlocked)
		/// </summary>
		/// <param name="cmd">command description</param>
		public void DoGetState(QuestCommand cmd)
		{
			//precheck
			if(!this.CheckReject(cmd))return;
			
			try
			{
				int owner	= 0;
				int end		= 0;

				this.GetBankNumberInfo(cmd.address.doorNumber, ref owner, ref end);
				// Door 0 reports only bank 0.
				if(cmd.address.doorNumber == 0)owner = end = 0;
				for(int i=owner; i<=end; i++)
				{
					QuestEvent qs		= new QuestEvent();
					qs.eventCode		= QuestEventCode.StateData;
					qs.address.doorNumber= cmd.address.doorNumber;
					QuestEvent.StateDataDescription addif = new QuestEvent.StateDataDescription();
					qs.additional		= addif;

					MemID memId			= ((i==0)?MemID.Key0:MemID.Key1);
					byte[] buffer		= new byte[1];
					Read(memId, 0, 1,ref buffer, 0);
					// CommandDone is sent before each StateData event.
					if(buffer[0] == 0)addif.blocked	= QuestEvent.StateDataDescription.BlockedState.Blocked;	// импульс 0: дверь заблокирована (DoBlockDoor)
					else addif.blocked	= QuestEvent.StateDataDescription.BlockedState.Normal;

					memId				= MemID.RTC;
					Read(memId, 0x12, 1,ref buffer, 0);
					// 0xDD at RTC 0x12 is the marker DoAlarmOpenDoor writes.
					if(buffer[0] == 0xDD)addif.alarmOpen	= QuestEvent.StateDataDescription.AlarmOpenState.Open;
					else addif.alarmOpen= QuestEvent.StateDataDescription.AlarmOpenState.Normal;
				
					DSQuest.SendCommandDone(cmd, 
						QuestEvent.CommandDoneDescription.ReturnCode.Done, 
						QuestEvent.CommandDoneDescription.ReturnType.Ok);
					this.SendEvent(qs);
				}
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnCode.Error, 
					QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
			}
		}

		public bool DoAntiPassBackOn(QuestCommand cmd)
		{
			// A deferred command returns false; a rejected one counts as handled and returns true.
			if(!CheckDelayed(cmd))return false;
			if(!this.CheckReject(cmd))return true;

			int nExceptionMask = 0xFFFE;						// any error but busy

			try
			{
				byte[] baSend			= new byte[] {boardID, (byte)(cmd.cmdCode==
										QuestCmdCode.AntiPassBackOn?CmdCode.APB_On:CmdCode.APB_Off )};
				byte[] baResult;
				int nResultCode			= SendQuest(baSend, priority, repeat, timeout, 
											out baResult, nExceptionMask);
				this.OnConnectState(nResultCode);
				DSQuest.SendCommandDone(cmd);
			}
			catch(QuestException ex)
			{
				this.OnConnectState(ex.ErrorCode);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
			}
			return true;
		}

		public bool DoSetAPBFlag(QuestCommand cmd)
		{
			// The key payload is checked before deferral or rejection, so a missing key is
			// reported as CommandError at once.
			QuestKey key							= cmd.additional as QuestKey;
			if(key == null)
			{
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.CommandError);
				return true;
			}

			if(!this.CheckDelayed(cmd))return false;
			if(!CheckReject(cmd))return true;

			// Draining events first refreshes the key cache if it is stale, since the search below
			// uses the cache.
			if(ReadEvents() != (int)QuestException.ErrorCodes.OK)
			{
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
				return true;
			}

			UInt16 memEnd			= 0;
			int i					= numberKeys[0];
			int j					= 0;
			byte[] buf				= new byte[8];
			key.PutToBuffer(ref buf, 0);
			// Linear search of the bank 0 cache for a record with the same first 6 bytes. memEnd
			// becomes the address of that record's byte 6: for the third key, j = 16 and the
			// address is 0xC0+16+6 = 0xD6. Since any match lies at 0xC6 or above, 0 means not
			// found.
			while(i > 0)
			{
				int k;
				for(k=0; k<6; k++)
				{
					if(buf[k] != this.bankData[0, j+0xC0+k])break;
				}
				if(k == 6)
				{
					memEnd			= (UInt16)(0xC0+j+k);
					break;
				}
				i--;
				j				+=8;
			}
			if(memEnd == 0)
			{
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.NoSuchKey);
				return true;
			}
			try
			{
				byte[] buffer	= new byte[] {(byte)(cmd.cmdCode==QuestCmdCode.SetAPBFlag?(byte)MaskAPB.Set:(byte)MaskAPB.Reset)};
				Write(MemID.Key0, memEnd, 1, buffer, 0);
				DSQuest.SendCommandDone(cmd);		
			}
			catch
			{
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
			}
			return true;
		}

		public bool DoSetAPBFlagAll(QuestCommand cmd)
		{
			if(!this.CheckDelayed(cmd))return false;
			if(!CheckReject(cmd))return true;

			if(ReadEvents() != (int)QuestException.ErrorCodes.OK)
			{
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
				return true;
			}


			try
			{
				byte[] buffer	= new byte[] {(byte)(cmd.cmdCode==QuestCmdCode.SetAPBFlagAll?(byte)MaskAPB.Set:(byte)MaskAPB.Reset)};
				int i		= 0;
				// Writes the flag byte at offset 6 of every cached key, one single-byte write per
				// key, starting at 0xC6.
				UInt16 wb	= 0xC6;

				while(i<this.numberKeys[0])
				{
					Write(MemID.Key0, wb, 1, buffer, 0);
					i++;
					wb+=8;
				}

				DSQuest.SendCommandDone(cmd);		
			}
			catch
			{
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.ExecutionError);
			}
			return true;
		}

		public void DoSetDoorsParam(QuestCommand cmd)
		{
			QuestCommand.SetDoorsParamDescription dpdes			= cmd.additional as QuestCommand.SetDoorsParamDescription;
			if(dpdes == null)
			{
				DSQuest.SendCommandStart(cmd);
				DSQuest.SendCommandDone(cmd, QuestEvent.CommandDoneDescription.ReturnType.CommandError);
				return;
			}

			QuestEvent qs				= new QuestEvent();
			qs.eventCode				= QuestEventCode.CommandDone;
			qs.address					= (QuestAddress)(cmd.address.Clone());
			QuestEvent.CommandDoneDescription addif = new QuestEvent.CommandDoneDescription();
			addif.returnCode			= QuestEvent.CommandDoneDescription.ReturnCode.Error;
			addif.cmd					= cmd;
			
			// Only door entries addressed to this port and board are handled. A rejection by
			// CheckReject returns from the whole method, so later doors in the list are skipped.
			foreach(QuestCommand.SetDoorsParamDescription.Door door_j in dpdes.doors)
			{
				if(door_j.address.portNumber==this.refCtrl.Port && door_j.address.number==boardID)
				{
					if(!CheckReject(cmd, door_j.address.doorNumber))return;
					qs.address.doorNumber			= door_j.address.doorNumber;
					int i		= 0;
					int owner	= 0;
					int end		= 0;
					int result	= 0;
					this.GetBankNumberInfo(door_j.address.doorNumber, ref owner, ref end);
					// Parameters are recorded as expected for every bank the door covers before
					// any board write.
					for(i=owner; i<=end; i++) 
					{
						QuestCommand.SetDoorsParamDescription.Door dcond		= new QuestCommand.SetDoorsParamDescription.Door();
						dcond.timeControlImpulse				= door_j.timeControlImpulse;
						dcond.timeWaitCloseDoor					= door_j.timeWaitCloseDoor;
						dcond.timeWaitOpenDoor					= door_j.timeWaitOpenDoor;
						this.doorsParamSBL[i]					= dcond;
					}

					for(i=owner; i<=end; i++) 
					{
						QuestCommand.SetDoorsParamDescription.Door dcond		= this.doorsParamSBL[i];
						MemID memID								= i==0?MemID.Key0:MemID.Key1;
						byte[] buffer							= new byte[1];
						try
						{
							Read(memID, 0, 1,ref buffer, 0);
						}
						catch
						{
							result				= (int)Quest2Exception.ErrorCodes.ConfigurationError;
							addif.returnCode	= QuestEvent.CommandDoneDescription.ReturnCode.Error;
							addif.returnType	= QuestEvent.CommandDoneDescription.ReturnType.RejectedConfig;
							break;
						}
						// If the current pulse byte is 0, the bank is blocked and keeps pulse 0,
						// so setting parameters does not unblock a door.
						result					= this.WriteParam(i, buffer[0] == 0?(byte)0:dcond.timeControlImpulse, (byte)dcond.timeWaitOpenDoor, 
																	(byte)dcond.timeWaitCloseDoor);
						if(result != 0)
						{
							addif.returnCode	= QuestEvent.CommandDoneDescription.ReturnCode.Error;
							addif.returnType	= QuestEvent.CommandDoneDescription.ReturnType.ExecutionError;
							break;
						}
						this.doorsParamFact[i]	= dcond;
					}
					if(result == 0)addif.returnCode	= QuestEvent.CommandDoneDescription.ReturnCode.Done;
					qs.additional					= addif;
					if(cmd.needAnswer)
					{
						this.SendEvent(qs);
					}
				}
			}
		}
		#endregion
	}

}
