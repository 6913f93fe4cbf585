/*
 * Records one message from a controller: its source address, event code and time, plus an optional
 * key, signature and payload in additional. The nested serializable classes are payloads for that
 * field. Some of them translate their own enums into types used elsewhere, such as
 * AccessPointQuest.en_ErrorType, the DatabaseObjectState state enums and
 * Controller_Quest.en_ConfigError. ToString builds a log line and adds details only for
 * command-start and command-done payloads.
 */
using System;
using System.Collections;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// сообщения от контроллера
	/// </summary>
	[Serializable()]
	public class QuestEvent
	{
		public QuestAddress	address = new QuestAddress();
		public QuestEventCode eventCode;
		/// <summary>
		/// Has no initializer, so a new event holds DateTime's default value until this is set.
		/// </summary>
		public DateTime		 eventTime ;
		public QuestKey		 keyInfo = null;
		public object		 additional = null;
		/// <summary>
		/// Defaults to null, and ToString never prints it.
		/// </summary>
		public DSEventSignature signature = null;

		public QuestEvent()
		{
			eventCode = QuestEventCode.NotAssigned;
		}

		public override string ToString()
		{
			string s_out = "";
			// Starts with the address, time and code, then the key text if a key is present.
			s_out += string.Format("{0} {1} {2}", address,eventTime, eventCode);
			if (keyInfo!=null)
			{
				s_out += string.Format(" {0}", keyInfo.ToString());
			}

			// Payloads of any other type add nothing to the text. A done payload adds the command
			// code, return code and return type, for example " OpenDoor Error ExecutionError".
			if (additional is CommandStartDescription)
			{
				CommandStartDescription data = additional as CommandStartDescription;
				s_out += string.Format(" {0}", data.cmd.cmdCode);
			}
			if (additional is CommandDoneDescription)
			{
				CommandDoneDescription data = additional as CommandDoneDescription;
				s_out += string.Format(" {0} {1} {2}", data.cmd.cmdCode, data.returnCode, data.returnType);
			}
			return s_out;
		}

		#region additional

		[Serializable()]
		public class CommandStartDescription
		{
			public QuestCommand cmd = null;
		}

		[Serializable()]
		public class CommandDoneDescription
		{
			public enum ReturnCode
			{
				Done,
				Error
			}
			public enum ReturnType
			{
				Ok,
				RejectedAddress,
				RejectedConfig,
				RejectedDisconnect,
				CommandError,
				ExecutionError,
				NoSuchKey,
				RejectedServerBusy,
				CancelledLongTermOperation
			};
            /// <summary>
            /// Most values map to the same-named error type. NoSuchKey and any value not listed
            /// both map to Unknown.
            /// </summary>
            public static AccessPointQuest.en_ErrorType ConvertToAPQErrorType(CommandDoneDescription.ReturnType type)
            {
                switch (type)
                {
                    case CommandDoneDescription.ReturnType.Ok:
                        return AccessPointQuest.en_ErrorType.Ok;
                    case CommandDoneDescription.ReturnType.CommandError:
                        return AccessPointQuest.en_ErrorType.CommandError;
                    case CommandDoneDescription.ReturnType.ExecutionError:
                        return AccessPointQuest.en_ErrorType.ExecutionError;
                    case CommandDoneDescription.ReturnType.RejectedConfig:
                        return AccessPointQuest.en_ErrorType.RejectedConfig;
                    case CommandDoneDescription.ReturnType.RejectedDisconnect:
                        return AccessPointQuest.en_ErrorType.RejectedDisconnect;
                    case CommandDoneDescription.ReturnType.RejectedAddress:
                        return AccessPointQuest.en_ErrorType.RejectedAddress;
                    case CommandDoneDescription.ReturnType.NoSuchKey:
                        return AccessPointQuest.en_ErrorType.Unknown;
                    case CommandDoneDescription.ReturnType.RejectedServerBusy:
                        return AccessPointQuest.en_ErrorType.RejectedServerBusy;
                    case CommandDoneDescription.ReturnType.CancelledLongTermOperation:
                        return AccessPointQuest.en_ErrorType.CancelledLongTermOperation;
                    default:
                        return AccessPointQuest.en_ErrorType.Unknown;
                }
            }
            /// <summary>
            /// Gives returnType already converted, so RejectedServerBusy reads as
            /// AccessPointQuest.en_ErrorType.RejectedServerBusy.
            /// </summary>
            public AccessPointQuest.en_ErrorType ReturnType_APQ
            {
                get { return ConvertToAPQErrorType(returnType); }
            }
			/// <summary>
			/// A new payload reports success, Done with Ok, until these fields are set.
			/// </summary>
			public ReturnCode returnCode = ReturnCode.Done;
			public ReturnType returnType = ReturnType.Ok;
			public QuestCommand cmd = null;
		}

		[Serializable()]
		public class StateDataDescription
		{
			public enum AlarmOpenState
			{
				Unknown,
				Open,
				Normal
			}
			public enum BlockedState
			{
				Unknown,
				Blocked,
				Normal
			}

            public DatabaseObjectState_AlarmOpen.State AlarmOpen
            {
                get
                {
                    // Normal and Open carry over, and Unknown or any other value becomes the
                    // target's Unknown.
                    switch (alarmOpen)
                    {
                        case AlarmOpenState.Normal:
                            return DatabaseObjectState_AlarmOpen.State.Normal;
                        case AlarmOpenState.Open:
                            return DatabaseObjectState_AlarmOpen.State.Open;
                        case AlarmOpenState.Unknown:
                        default:
                            return DatabaseObjectState_AlarmOpen.State.Unknown;
                    }
                }
            }

            public DatabaseObjectState_Blocked.State Blocked
            {
                get
                {
                    // Follows the same rule: Normal and Blocked carry over, and everything else
                    // becomes Unknown.
                    switch (blocked)
                    {
                        case BlockedState.Normal:
                            return DatabaseObjectState_Blocked.State.Normal;
                        case BlockedState.Blocked:
                            return DatabaseObjectState_Blocked.State.Blocked;
                        case BlockedState.Unknown:
                        default:
                            return DatabaseObjectState_Blocked.State.Unknown;
                    }
                }
            }

			/// <summary>
			/// Both start as Unknown, so the converted properties report Unknown until the state is
			/// filled in.
			/// </summary>
			public AlarmOpenState alarmOpen = AlarmOpenState.Unknown;
			public BlockedState blocked = BlockedState.Unknown;
		}

		[Serializable()]
		public class AccessDeniedDescription
		{
			public enum Reason
			{
				Unknown,
				Schedule,
				Blocked,
				APB,
				UnknownKey,
				KeyExpiryDate
			};

			public enum Source
			{
				Unknown,
				ByButton,
				ByKey,
				ByCommand,
			};

			public Source source = Source.Unknown;
			public Reason reason = Reason.Unknown;
		}

		[Serializable()]
		public class AccessGrantedDescription
		{
			/// <summary>
			/// Each description class declares its own Source enum with the same four members.
			/// These are separate types, so moving a value from one class to another needs a cast.
			/// </summary>
			public enum Source
			{
				Unknown,
				ByButton,
				ByKey,
				ByCommand,
			};

			public Source source = Source.Unknown;
		}

		[Serializable()]
		public class DoorOpenedDescription
		{
			public enum Source
			{
				Unknown,
				ByButton,
				ByKey,
				ByCommand,
			};

			public Source source = Source.Unknown;
		}

		[Serializable()]
		public class CloseTimeoutDescription
		{
			public enum Source
			{
				Unknown,
				ByButton,
				ByKey,
				ByCommand,
			};

			public Source source = Source.Unknown;
		}

		[Serializable()]
		public class SensorAlarmDescription
		{
			public enum Source
			{
				Unknown,
				Sensor1,
				Sensor2,
				Sensor3
			};

			public Source source = Source.Unknown;
		}

		[Serializable()]
		public class ConfigErrorDescription
		{
			public ControllerInfo	configSBL = null;
			public ControllerInfo	configFact = null;
            public Controller_Quest.en_ConfigError ErrorType
            {
                get
                {
                    // Checks in a fixed order and reports only the first mismatch. If bank size
                    // and reader type both differ, the result is WrongBankSize. Identical
                    // configurations give Unknown. Both configSBL and configFact must be set
                    // before this is read.
                    if (configSBL.bankSize != configFact.bankSize)
                        return Controller_Quest.en_ConfigError.WrongBankSize;
                    if (configSBL.controllerType != configFact.controllerType)
                        return Controller_Quest.en_ConfigError.WrongType;
                    if (configSBL.readerType != configFact.readerType)
                        return Controller_Quest.en_ConfigError.WrongReaderType;
                    return Controller_Quest.en_ConfigError.Unknown;
                }
            }
		}

		[Serializable()]
		public class PortsDataDescription
		{
			public ArrayList ports = new ArrayList();
		}

		[Serializable()]
		public class ControllersDataDescription
		{
			public ArrayList controllers = new ArrayList();
		}
		#endregion
	}
}
