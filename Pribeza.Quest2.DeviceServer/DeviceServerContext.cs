/*
 * Runs the device server for Quest controllers over .NET Remoting. Initialize takes a named mutex
 * so only one process runs, configures remoting from the application config file and finds the two
 * logic-server interfaces. It fills the shared signature with the TCP port, host and object URI,
 * then touches DSQuest, whose static constructor starts the event and command threads. Remote
 * calls enter through DSforLS_Quest.SendCommand into DSQuest.AddCommand, which answers some
 * commands on the calling thread and queues the rest. TreatCommand, serialized by treatMutex,
 * changes the shared port and board lists. Every reply goes back as an event queued on
 * threadSendEvent.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;
using Quest = Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.DeviceClassQuestCtrl;
using System.Net;


namespace Pribeza.Quest2.DeviceServer
{
	/// <summary>
	/// Класс, определяющий общий контекст работы сервера устройств
	/// </summary>
	public abstract class DeviceServerContext
	{
		/// <summary>
		/// Set true only when both logic-server interfaces were found, at least one well-known
		/// service type is registered and no exception was thrown; TreatCommand refuses everything
		/// but Stop while it is false.
		/// </summary>
		internal static bool				initialized = false;				// Объявлен IDeviceServerForLogicServer.

		/// <summary>
		/// Named mutex held for the life of the process. Once acquired, later Initialize calls skip
		/// the single-instance check.
		/// </summary>
		static private Mutex				presentFlag = null;					// Синхронизация запуска.
		/// <summary>
		/// Remembers the last failure type so that repeated Initialize retries log the
		/// second-instance warning only when the type changes.
		/// </summary>
		internal static OperationResult		lastInitError = new OperationResult(true);	// Последняя ошибка инициализации
		static private DateTime				startTime = DateTime.Now;			// Время инициализации.
		public static ILogicServerForDeviceServer		LSforDS = null;
		public static ILogicServerForDeviceServer_Quest	LSforDS_Quest = null;

			// Информация о DS.
		public static DSEventSignature	signature = new DSEventSignature();

		/// <summary>
		/// Время инициализации процесса
		/// </summary>
		public static DateTime StartTime
		{
			get {return startTime;}
		}


		/// <summary>
		/// Инициализация
		/// </summary>
		public static OperationResult Initialize()
		{	OperationResult result = new OperationResult(true);
			// The mutex is created already owned; acquired comes back false if another process
			// holds the name, and any exception while creating it counts the same way.
			if(presentFlag == null)
			{	bool acquired = false;
				try
				{	presentFlag = new Mutex(true, "Pribeza.Quest2.DeviceServer", out acquired);
				}
				catch
				{	acquired = false;
				}
				// The handle is closed and nulled so that a later Initialize call tries to create
				// the mutex again instead of keeping a handle that was never owned.
				if(!acquired)
				{	if(presentFlag != null)
					{	presentFlag.Close();
						presentFlag = null;
					}
					initialized = false;
					result = new OperationResult(OperationResultType.TryToStartSecondInstans);
					if(result.ResultType != lastInitError.ResultType)
					{	lastInitError = result;
						Quest2Logger.Write(result, LogEventType.Warning);
					}
					return result;
				}
			}

			// The configuration body runs only while initialized is false, so a call after success
			// does nothing and returns a success result.
			try
			{	if(!initialized)
				{	string confFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;	// not Application.ExecutablePath: under mono-service that is mono-service.exe
					Quest2Logger.Write("Инициализируем сервер устройств из файла " + confFile, LogEventCategory.General);

					RemotingConfiguration.Configure(confFile);

					// Инициализация LS.
					object objLS = Utils.FindServer(typeof(ILogicServerForDeviceServer));
					object objLS_Quest = Utils.FindServer(typeof(ILogicServerForDeviceServer_Quest));
					// Both proxies are required; if either is missing, initialized stays false and
					// the error is logged, but the channel and host details below are still
					// gathered.
					if(objLS != null && objLS_Quest != null)
					{
						LSforDS		= new WrapperLSforDS(objLS as ILogicServerForDeviceServer);
						LSforDS_Quest	= new WrapperLSforDS_Quest(objLS_Quest as ILogicServerForDeviceServer_Quest);
						initialized = true;
					}
					else
					{
						Quest2Logger.Write("Ошибка конфигурирования сервера - не обнаружен тип " + typeof(ILogicServerForDeviceServer).ToString() + ". Проверьте файл конфигурации " + confFile, LogEventType.Error);
					}
					IChannel[] channels = ChannelServices.RegisteredChannels;
					foreach(IChannel channel in channels)
					{	if(channel is TcpChannel)
						{	FieldInfo fc = channel.GetType().GetField("_serverChannel", BindingFlags.NonPublic|BindingFlags.Instance);
							TcpServerChannel tcp_serv_chann = (TcpServerChannel)fc.GetValue(channel);
							// The field is tried as "_port" first and then as "port", so the same
							// code works under both runtimes.
							FieldInfo fc_port = tcp_serv_chann.GetType().GetField("_port", BindingFlags.NonPublic|BindingFlags.Instance) ?? tcp_serv_chann.GetType().GetField("port", BindingFlags.NonPublic|BindingFlags.Instance);	// Mono: "port"
							signature.channel_port = (int)fc_port.GetValue(tcp_serv_chann);
							signature.channel_name = channel.ChannelName;
						}
					}

					// The loop overwrites host_ip for each resolved address, so the signature
					// keeps the last address in the list.
					signature.host_name = Dns.GetHostName();
					IPHostEntry local = Dns.Resolve(Dns.GetHostName());
					foreach(IPAddress address in local.AddressList)
					{	signature.host_ip = address.ToString();
					}

					WellKnownServiceTypeEntry[] wkstes = RemotingConfiguration.GetRegisteredWellKnownServiceTypes();
					// Without a registered well-known type there is no object URI to publish, so
					// the server is marked uninitialized even if the logic server was found.
					if(wkstes.Length < 1)
					{
						initialized = false;
					}
					else
					{
						signature.obj_uri = wkstes[0].ObjectUri;
					}
					// Start has an empty body; calling it forces the DSQuest static constructor to
					// run, which starts the worker threads and queues the first configuration
					// request. This happens only on first access.
					DSQuest.Start();
				}
			}
			catch(Exception ex)
			{
				// Any failure is returned and logged, and initialized is cleared, so the next call
				// repeats configuration from the top while the mutex stays held.
				result = new OperationResult(ex);
				Quest2Logger.Write(ex, false);
				initialized = false;
			}
			return result;
		}


		/// <summary>
		/// Завершение сеанса
		/// </summary>
		public static void UnInitialize()
		{	if(presentFlag != null)
			{	try
				{	presentFlag.ReleaseMutex();
				}
				catch
				{}
				presentFlag.Close();
				presentFlag = null;
			} 
			// Only TCP channels are unregistered.
			IChannel[] channels = ChannelServices.RegisteredChannels;
			foreach(IChannel channel in channels)
			{	if(channel is TcpChannel)
				{	ChannelServices.UnregisterChannel(channel);
				}
			}
		}
	}
	
//=================================================================

	/// <summary>
	/// Интерфейс сервера, предоставляемый для Q2LS
	/// </summary>
	public class DSforLS: MarshalByRefObject, IDeviceServerForLogicServer
	{
		/// <summary>
		/// Remoting endpoint for the generic logic-server interface; its only method is
		/// interactive.
		/// </summary>
		public DSforLS()
		{
		}


		/// <summary>
		/// Blocks the calling RPC thread on a message box that shows the executable path, the
		/// thread hash and the command, then returns true.
		/// </summary>
		public bool SendCommand(TestCommand testCommand)
		{
			System.Windows.Forms.MessageBox.Show("AppName: " + Application.ExecutablePath +
				"\n\nCurrentThread: HashCode=" + Thread.CurrentThread.GetHashCode() +
				"\n\nDMforLS.SendCommand(" + testCommand + ")"
			);
			return true;
		}
	}

//=================================================================

	/// <summary>
	/// Интерфейс сервера, предоставляемый для Q2LS_Quest
	/// </summary>
	public class DSforLS_Quest: MarshalByRefObject, IDeviceServerForLogicServer_Quest
	{
		/// <summary>
		/// Remoting endpoint for the Quest interface; each command is handed to DSQuest.
		/// </summary>
		public DSforLS_Quest()
		{
		}


		public OperationResult SendCommand(Quest.QuestCommand cmd)
		{
			return DSQuest.AddCommand(cmd);
		}
	}

//=================================================================

	/// <summary>
	/// Класс, реализующий работу с ИУ Quest через логические контроллеры
	/// </summary>
	public abstract class DSQuest
	{
		/// <summary>
		/// Holds one QuestCtrl per COM port. Lookups compare by Port.
		/// </summary>
		internal static ArrayList questPortList;		// Список всех портов.
		/// <summary>
		/// Holds one QuestBoard per pair of port and board number.
		/// </summary>
		internal static ArrayList questBoardList;		// Список ИУ
		internal static DSQuestThread threadSendEvent;	// Поток отсылки событий
		internal static DSQuestThreadCmd threadTreatCmd;// Поток исполнения команд

		/// <summary>
		/// While set, TreatCommand refuses every command with DSDisconnect.
		/// </summary>
		public static ManualResetEvent stopRequest		= new ManualResetEvent(false);
		public static ManualResetEvent stopAcknowledge	= new ManualResetEvent(false);
		/// <summary>
		/// Set for the length of a GetControllers scan; AddCommand rejects commands marked
		/// canBeRejected while it is set.
		/// </summary>
		public static ManualResetEvent busyLongOperation= new ManualResetEvent(false);
		/// <summary>
		/// Set by CancelLongTermOperation and reset when a scan starts; GetControllers checks it
		/// after all finder threads finish.
		/// </summary>
		public static ManualResetEvent stopLongOperation= new ManualResetEvent(false);
		/// <summary>
		/// Serializes TreatCommand and Stop. A Mutex can be reacquired by the thread that owns it,
		/// so the nested TreatCommand calls made by Restart and GetControllers do not deadlock.
		/// </summary>
		private static Mutex treatMutex					= new Mutex();
		private static ManualResetEvent _stopPolling	= new ManualResetEvent(true);
		/// <summary>
		/// Kept in an event rather than a bool so that a zero-timeout WaitOne reads it without
		/// blocking. The initial state is true, meaning no polling runs.
		/// </summary>
		public static bool stopPolling					// Переменная равна true, если все потоки опроса остановлены.
		{	get{return _stopPolling.WaitOne(0, false);}
			set
			{	if(value)
					_stopPolling.Set();
				else
					_stopPolling.Reset();
			}
		}

		static DSQuest()
		{
			// The synchronized wrappers guard single calls only; foreach over these lists relies
			// on treatMutex instead.
			questPortList = ArrayList.Synchronized(new ArrayList());
			questBoardList = ArrayList.Synchronized(new ArrayList());
			threadSendEvent = new DSQuestThread("DSQuestThread - поток отсылки");
			threadSendEvent.Start();
			threadTreatCmd = new DSQuestThreadCmd("DSQuestThreadCmd - поток исполнения");
			threadTreatCmd.Start();
			SendStartRequest();
		}


		/// <summary>
		/// Runs on the remoting thread. Ping returns at once without being queued, and
		/// CancelLongTermOperation only signals stopLongOperation, so it takes effect while a scan
		/// is occupying the command path.
		/// </summary>
		public static OperationResult AddCommand(Quest.QuestCommand cmd)
		{	if(cmd.cmdCode == Quest.QuestCmdCode.Ping)
			{	// Команда TestPing обрабатывается напрямую в потоке RPC вызова.
				// Это облегчает синхронизацию запуска DS.
				return new OperationResult(true);
			}
			// A rejected command still gets a CommandDone event with RejectedServerBusy when it
			// needs an answer, and the call itself reports success.
			if(busyLongOperation.WaitOne(0, false) && cmd.canBeRejected)
			{	SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnType.RejectedServerBusy);
				return new OperationResult(true);
			}
			if(cmd.cmdCode == Quest.QuestCmdCode.CancelLongTermOperation)
			{	SendCommandStart(cmd);
				stopLongOperation.Set();
			}
			else
			{	threadTreatCmd.AddCommand(cmd);
			}
			return new OperationResult(true);
		}


		/// <summary>
		/// Each return path releases treatMutex exactly once, once for each WaitOne, which keeps
		/// nested calls balanced.
		/// </summary>
		public static OperationResult TreatCommand(Quest.QuestCommand cmd)
		{	treatMutex.WaitOne();
			if(cmd.cmdCode != Quest.QuestCmdCode.Ping)
			{	Quest2Logger.Write("= LS->DS C " + cmd, LogEventCategory.General, LogEventPriority.Sometimes);
			}
			// Stop is let through even before initialization so that the devices can always be
			// shut down.
			if(!DeviceServerContext.initialized && cmd.cmdCode != Quest.QuestCmdCode.Stop)
			{	treatMutex.ReleaseMutex();
				return new OperationResult(OperationResultType.DSNotInitialized);
			}
			if(stopRequest.WaitOne(0, false))
			{	treatMutex.ReleaseMutex();
				return new OperationResult(OperationResultType.DSDisconnect);
			}

			switch(cmd.cmdCode)
			{
				case Quest.QuestCmdCode.Stop:				// Приостановить работу ИУ.
					SendCommandStart(cmd);
					Stop(false);
					SendCommandDone(cmd);
					break;

				// The lists are empty only after a Stop, so Start then just asks the logic server
				// for the configuration again. Otherwise it does nothing and sends no Start or
				// Done events.
				case Quest.QuestCmdCode.Start:				// Возобновить работу ИУ.
					if(questBoardList.Count == 0 && questPortList.Count == 0)
						SendStartRequest();
					break;

				// Done is sent after the nested Stop and before the nested Start, which only
				// queues a configuration request, so the caller's answer does not wait for the
				// reconfiguration.
				case Quest.QuestCmdCode.Restart:			// Перезапуск DS.
					SendCommandStart(cmd);
					Quest.QuestCommand cmd_restart = new Quest.QuestCommand();
					cmd_restart.cmdCode = Quest.QuestCmdCode.Stop;
					TreatCommand(cmd_restart);
					SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Done, Quest.QuestEvent.CommandDoneDescription.ReturnType.Ok);
					cmd_restart = new Quest.QuestCommand();
					cmd_restart.cmdCode = Quest.QuestCmdCode.Start;
					TreatCommand(cmd_restart);
					break;

				// The configuration is merged into the existing lists. Ports are reused by number,
				// and boards are matched by port and board number. Matching boards keep their
				// state, new ones are created and started, and boards missing from the new list
				// stay where they are.
				case Quest.QuestCmdCode.SetConfiguration:	// Установка новой конфигурации
					SendCommandStart(cmd);
					Quest.QuestCommand.SetConfigurationDescription acd = cmd.additional as Quest.QuestCommand.SetConfigurationDescription;
					if(acd == null)
					{	SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Error, Quest.QuestEvent.CommandDoneDescription.ReturnType.CommandError);
					}
					else
					{	foreach(Object objInfo in acd.controllers)
						{	Quest.ControllerInfo cInfo = objInfo as Quest.ControllerInfo;
							if(cInfo != null)
							{
								QuestCtrl qc = null;
								foreach(Object objQC in questPortList)
								{
									QuestCtrl test_qc = objQC as QuestCtrl;
									if(test_qc.Port == cInfo.address.portNumber)
									{
										qc = test_qc;
										break;
									}
								}
								// A port seen for the first time gets a QuestCtrl with the
								// configured baud rate; a known port keeps the rate it already
								// has.
								if(qc == null)
								{											// Новая COM-порт,
									qc = new QuestCtrl();					// инициализируем объект и,
									qc.Port = cInfo.address.portNumber;	// стартуем прослушивание порта.
									qc.BaudRate = cInfo.address.baudRate;
									questPortList.Add(qc);
								}
								QuestBoard board = null;
								// Сравниваем список логических контроллеров с новой конфигурацией.
								foreach(Object objBoard in questBoardList)
								{	
									QuestBoard testBoard = objBoard as QuestBoard;
									if(testBoard.refCtrl.Port == cInfo.address.portNumber && testBoard.boardID == cInfo.address.number)
									{	board = testBoard;
										// Уже известный, но не активный, состояние не сбрасываем.
										// Активные не сбрасываем.
									}
								}

								// Если нет еще описания устройства, создаем его.
								if(board == null)
								{
									board = new QuestBoard("QuestBoard : COM" + qc.Port.ToString() + " " + cInfo.ToString());
									board.refCtrl = qc;
									board.boardID = (byte)cInfo.address.number;
									board.configSBL = cInfo;
									// configFact starts from a clone of the configured address, so
									// later changes to it do not touch configSBL.
									board.configFact.address = (Quest.QuestAddress)(cInfo.address.Clone());
									questBoardList.Add(board);
									board.Start();
								}
							}
						}
						SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Done, Quest.QuestEvent.CommandDoneDescription.ReturnType.Ok);
					}
					break;

				case Quest.QuestCmdCode.GiveControllersData:	// Сообщить связанным логическим устройствам состояние связи с ИУ
				// Both commands are broadcast to every board without Start or Done events here;
				// each board takes the part that concerns it.
				case Quest.QuestCmdCode.SetDoorsParam:		// Параметры дверей разных ИУ: каждый берет свои (QuestBoard.DoSetDoorsParam)
					foreach(QuestBoard board in questBoardList)
					{	board.AddCommand(cmd);
					}
					break;

				// Lists every system port and reports its rate. A port already owned by a
				// QuestCtrl reports that controller's rate if it is connected, or NotAvailable if
				// not. For example, port 3 connected at 57600 gives Rate57600, and 38400 gives
				// RateAuto.
				case Quest.QuestCmdCode.GetPorts:
					SendCommandStart(cmd);

					int[] ports;
					QuestCtrl.GetPorts(out ports);
					Quest.QuestEvent.PortsDataDescription desc = new Quest.QuestEvent.PortsDataDescription();
					foreach(int port in ports)
					{	Quest.PortInfo pi = new Quest.PortInfo();
						pi.portNumber = port;
						desc.ports.Add(pi);
						bool foundOpened = false;

						QuestCtrl qc;
						foreach(Object objQC in questPortList)
						{	
							qc = objQC as QuestCtrl;
							if(qc.Port == port)
							{	foundOpened = true;
								if(qc.Connected)
								{	switch(qc.BaudRate)
									{	case 19200:
											pi.accessRate = Quest.PortInfo.AccessRate.Rate19200;
											break;
										case 57600:
											pi.accessRate = Quest.PortInfo.AccessRate.Rate57600;
											break;
										default:
											pi.accessRate = Quest.PortInfo.AccessRate.RateAuto;
											break;
									}
								}
								else
								{	pi.accessRate = Quest.PortInfo.AccessRate.NotAvailable;
								}
								break;
							}
						}
						// Проверяем скорость 19200
						if(!foundOpened)
						{	QuestCtrl qc19200 = new QuestCtrl();
							qc19200.Port = port;
							qc19200.BaudRate = 19200;
							if(qc19200.Start())
							{	qc19200.Stop();
								pi.accessRate = Quest.PortInfo.AccessRate.RateAuto;
							}
							else
							{	pi.accessRate = Quest.PortInfo.AccessRate.NotAvailable;
							}
						}
					}
					Quest.QuestEvent evPort = new Quest.QuestEvent();
					evPort.eventCode = Quest.QuestEventCode.PortsData;
					evPort.additional = desc;
					evPort.eventTime = DateTime.Now;
					threadSendEvent.AddCommand(evPort);

					SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Done, Quest.QuestEvent.CommandDoneDescription.ReturnType.Ok);
					break;

				// busyLongOperation brackets the scan so that AddCommand can reject rejectable
				// commands until it ends.
				case Quest.QuestCmdCode.GetControllers:	// Запросить описания всех контроллеров
					busyLongOperation.Set();
					GetControllers(cmd);
					busyLongOperation.Reset();
					break;

				// Identify and the default case use the same lookup. The first board whose port
				// and board number match the command address receives the command; if none matches
				// and an answer is expected, Start and Done with RejectedAddress are sent.
				case Quest.QuestCmdCode.Identify:
					QuestBoard boardId = null;
					foreach(QuestBoard board in questBoardList)
					{	if(board.refCtrl.Port == cmd.address.portNumber)
						{	QuestCtrl testCtrl = board.refCtrl;
							if(board.boardID == cmd.address.number)
							{	boardId = board;
								boardId.AddCommand(cmd);
								break;
							}
						}
					}
					if(boardId == null && cmd.needAnswer)
					{	SendCommandStart(cmd);
						SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Error, Quest.QuestEvent.CommandDoneDescription.ReturnType.RejectedAddress);
					}
					break;

				case Quest.QuestCmdCode.Ping:
					// Команда TestPing обрабатывается в DSQuest.AddCommand
					break;

				default:
					QuestBoard board1 = null;
					foreach(QuestBoard board in questBoardList)
					{	if(board.refCtrl.Port == cmd.address.portNumber)
						{	QuestCtrl testCtrl = board.refCtrl;
							if(board.boardID == cmd.address.number)
							{	board1 = board;
								board1.AddCommand(cmd);
								break;
							}
						}
					}
					if(board1 == null && cmd.needAnswer)
					{	SendCommandStart(cmd);
						SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Error, Quest.QuestEvent.CommandDoneDescription.ReturnType.RejectedAddress);
					}
					break;
			}
			treatMutex.ReleaseMutex();
			return new OperationResult(true);
		}


		/// <summary>
		/// stopSendEvent true also stops both worker threads and sets stopAcknowledge; the Stop
		/// command passes false, so the threads stay alive for the next configuration.
		/// </summary>
		public static void Stop(bool stopSendEvent)
		{	treatMutex.WaitOne();
			stopPolling = true;

			// Every board receives Stop(0) before any board gets the waiting
			// Stop(Timeout.Infinite) and Dispose.
			foreach(QuestBoard board in questBoardList)
				board.Stop(0);
			foreach(QuestBoard board in questBoardList)
			{	board.Stop(Timeout.Infinite);
				board.Dispose();
			}
			foreach(QuestCtrl qc in questPortList)
			{	qc.Stop();
				qc.Dispose();
			}
			// Empty lists are what makes a later Start command request the configuration again.
			questBoardList.Clear();
			questPortList.Clear();

			if(stopSendEvent)
			{	threadTreatCmd.Stop();
				threadSendEvent.Stop();
				stopAcknowledge.Set();
			}
			treatMutex.ReleaseMutex();
		}


		public static void Start()
		{
		}

//===============================================================================

		internal static void SendCommandStart(Quest.QuestCommand cmd)
		{
			// Events are built only for commands that expect an answer; otherwise the call does
			// nothing.
			if(cmd.needAnswer)
			{
				Quest.QuestEvent ev = new Quest.QuestEvent();
				ev.eventCode = Quest.QuestEventCode.CommandStart;
				// The event carries a clone of the command address rather than the command's own
				// object.
				ev.address = (Quest.QuestAddress)(cmd.address.Clone());
				Quest.QuestEvent.CommandStartDescription add = new Quest.QuestEvent.CommandStartDescription();
				add.cmd = cmd;
				ev.additional = add;
				ev.eventTime = DateTime.Now;
				threadSendEvent.AddCommand(ev);
			}
		}


		internal static void SendCommandDone(Quest.QuestCommand cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode code, Quest.QuestEvent.CommandDoneDescription.ReturnType type)
		{
			if(cmd.needAnswer)
			{
				Quest.QuestEvent ev = new Quest.QuestEvent();
				ev.eventCode = Quest.QuestEventCode.CommandDone;
				ev.address = (Quest.QuestAddress)(cmd.address.Clone());
				Quest.QuestEvent.CommandDoneDescription add = new Quest.QuestEvent.CommandDoneDescription();
				add.returnCode = code;
				add.returnType = type;
				add.cmd = cmd;
				ev.additional = add;
				ev.eventTime = DateTime.Now;
				threadSendEvent.AddCommand(ev);
			}
		}


		internal static void SendCommandDone(Quest.QuestCommand cmd)
		{
			SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Done, Quest.QuestEvent.CommandDoneDescription.ReturnType.Ok);
		}

		/// <summary>
		/// Maps a return type to a code: Ok gives Done, and any other type gives Error with that
		/// type.
		/// </summary>
		internal static void SendCommandDone(Quest.QuestCommand cmd, Quest.QuestEvent.CommandDoneDescription.ReturnType type)
		{
			if(type == Quest.QuestEvent.CommandDoneDescription.ReturnType.Ok)
			{
				SendCommandDone(cmd);
			}
			else
			{
				SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Error, type);
			}
		}


		/// <summary>
		/// Stops all boards and ports through a nested Stop command, then runs one QuestFinder
		/// thread per requested port and waits for all of their finished handles. If the command
		/// carries no description, it fails with CommandError before anything is stopped.
		/// </summary>
		internal static void GetControllers(Quest.QuestCommand cmd)			// Обнаружение всех контроллеров
		{	stopLongOperation.Reset();
			SendCommandStart(cmd);
			Quest.QuestCommand.GetControllersDescription desc = cmd.additional as Quest.QuestCommand.GetControllersDescription;
			if(desc == null)
			{	SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Error, Quest.QuestEvent.CommandDoneDescription.ReturnType.CommandError);
				return;
			}
			Quest.QuestCommand cmd_stop = new Quest.QuestCommand();
			cmd_stop.cmdCode = Quest.QuestCmdCode.Stop;
			TreatCommand(cmd_stop);

			WaitHandle[] finishEvents = new WaitHandle[desc.ports.Count];
			QuestFinder[] qcListenClients = new QuestFinder[desc.ports.Count];
			int eventi = 0;
			foreach(Quest.PortInfo port in desc.ports)
			{	QuestFinder listenClient = new QuestFinder(port);
				qcListenClients[eventi] = listenClient;
				finishEvents[eventi] = listenClient.finished;
				Thread th = new Thread(new ThreadStart(listenClient.Search));
				th.Name = "threadQuestFinder - поток поиска по порту: " + port.ToString();
				th.Start();
				eventi++;
			}
			// WaitAll rejects an empty handle array, so an empty port list skips the wait.
			if(desc.ports.Count != 0)
			{	WaitHandle.WaitAll(finishEvents);
			}
			// On cancel, the results are dropped, the configuration is requested again and the
			// command ends with CancelledLongTermOperation.
			if(stopLongOperation.WaitOne(0, false))
			{	SendStartRequest();
				SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Error, Quest.QuestEvent.CommandDoneDescription.ReturnType.CancelledLongTermOperation);
				return;
			}


			// The found controllers are merged in the order of the requested ports, with each
			// finder's boards kept together.
			Quest.QuestEvent.ControllersDataDescription scanResult = new Quest.QuestEvent.ControllersDataDescription();
			foreach(QuestFinder listenClient in qcListenClients)
			{	foreach(Quest.ControllerInfo info in listenClient.boardsInfo)
				{	scanResult.controllers.Add(info);
				}
			}
			Quest.QuestEvent ev = new Quest.QuestEvent();
			ev.eventCode = Quest.QuestEventCode.ControllersData;
			ev.eventTime = DateTime.Now;
			ev.additional = scanResult;
			threadSendEvent.AddCommand(ev);
			// The ControllersData event is queued once before and once after the configuration
			// request.
			SendStartRequest();
			threadSendEvent.AddCommand(ev);	// Повтор.
			SendCommandDone(cmd, Quest.QuestEvent.CommandDoneDescription.ReturnCode.Done, Quest.QuestEvent.CommandDoneDescription.ReturnType.Ok);
		}


		/// <summary>
		/// Queues a GetConfiguration event carrying version data taken from the assembly that
		/// called this method. It runs from the static constructor, the Start command and
		/// GetControllers.
		/// </summary>
		internal static void SendStartRequest()
		{
			Quest.QuestEvent evStart = new Quest.QuestEvent();
			evStart.eventTime = DateTime.Now;
			evStart.eventCode = Quest.QuestEventCode.GetConfiguration;
			System.Reflection.Assembly assemb = System.Reflection.Assembly.GetCallingAssembly();
			evStart.additional = new Pribeza.Quest2.CommonLibrary.Classes.ConfigData.VersionComponent(assemb);
			threadSendEvent.AddCommand(evStart);
		}
	}
}
