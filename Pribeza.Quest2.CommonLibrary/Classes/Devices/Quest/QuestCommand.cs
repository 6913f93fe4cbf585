/*
 * Carries one command for a controller. It holds the command code, the target QuestAddress,
 * whether an answer is awaited, whether the command may be rejected, when it runs, and an optional
 * payload in additional. The nested serializable classes, grouped as additional data, hold the
 * lists and flags that can travel in that payload. ConvertToOrderType maps command codes onto
 * Order.en_Type.
 */
using System;
using System.Collections;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// команды контроллеру
	/// </summary>
	[Serializable()]
	public class QuestCommand
	{
		public QuestCmdCode cmdCode;

		/// <summary>
		/// A new command expects an answer and may be rejected unless these defaults are changed.
		/// </summary>
		public bool needAnswer = true;
		public QuestCommand.ExecType execType = QuestCommand.ExecType.Now;
		public QuestAddress address = new QuestAddress();
		public bool canBeRejected = true;

		/// <summary>
		/// Stays null when there is no payload, and ToString then prints only the address and the
		/// code.
		/// </summary>
		public object additional = null;

		public QuestCommand()
		{
			cmdCode = QuestCmdCode.NotAssigned;
		}

		public override string ToString()
		{
			string s_out = "";
			// The address prints in its dotted form, for example "3.19200.5.-1 OpenDoor". Any
			// payload follows after " +".
			s_out += string.Format("{0} {1}", address, cmdCode);
			if (additional != null)
			{
				s_out += " +"+additional.ToString();
			}
			return s_out;
		}
		
        /// <summary>
        /// Converting QuestCmdCode into Order.en_Type
        /// </summary>
        public static Order.en_Type ConvertToOrderType(QuestCmdCode cmd)
        {
            // SetTables and LoadTables both become LoadTables. Some codes change name, such as
            // GetControllers to GetItems, SetDoorsParam to LoadParams and SetConfiguration to
            // LoadConfig. Any code not listed, NotAssigned included, yields Unknown.
            switch (cmd)
            {
                case QuestCmdCode.AlarmOpenDoor:
                    return Order.en_Type.AlarmOpenDoor;
                case QuestCmdCode.BlockDoor:
                    return Order.en_Type.BlockDoor;
                case QuestCmdCode.CancelAlarmOpenDoor:
                    return Order.en_Type.CancelAlarmOpenDoor;
                case QuestCmdCode.SetTables:
                case QuestCmdCode.LoadTables:
                    return Order.en_Type.LoadTables;
                case QuestCmdCode.OpenDoor:
                    return Order.en_Type.OpenDoor;
                case QuestCmdCode.UnblockDoor:
                    return Order.en_Type.UnblockDoor;
                case QuestCmdCode.ReadTables:
                    return Order.en_Type.ReadTables;
                case QuestCmdCode.SetDoorsParam:
                    return Order.en_Type.LoadParams;
                case QuestCmdCode.Start:
                    return Order.en_Type.Start;
                case QuestCmdCode.Stop:
                    return Order.en_Type.Stop;
                case QuestCmdCode.Restart:
                    return Order.en_Type.Restart;
                case QuestCmdCode.GetPorts:
                    return Order.en_Type.GetPorts;
                case QuestCmdCode.GetControllers:
                    return Order.en_Type.GetItems;
                case QuestCmdCode.SetConfiguration:
                    return Order.en_Type.LoadConfig;
                case QuestCmdCode.GetState:
                    return Order.en_Type.GetState;
                case QuestCmdCode.ResetAPBFlag:
                    return Order.en_Type.APBFlag_Reset;
                case QuestCmdCode.ResetAPBFlagAll:
                    return Order.en_Type.APBFlag_ResetAll;
                case QuestCmdCode.CancelLongTermOperation:
                    return Order.en_Type.CancelLongTermOperation;
                case QuestCmdCode.SetAPBFlagAll:
                    return Order.en_Type.APBFlag_SetAll;
                case QuestCmdCode.SetAPBFlag:
                    return Order.en_Type.APBFlag_Set;
                case QuestCmdCode.AntiPassBackOff:
                    return Order.en_Type.APB_Off;
                case QuestCmdCode.AntiPassBackOn:
                    return Order.en_Type.APB_On;
                default:
                    return Order.en_Type.Unknown;
            }
        }

		#region  additional data

		[Serializable()]
		public class SetDoorsParamDescription
		{
			[Serializable()]
			public class Door
			{
				/// <summary>
				/// Each timing is -1 until it is filled in.
				/// </summary>
				public int timeWaitOpenDoor = -1;
				public int timeWaitCloseDoor = -1;
				public int timeControlImpulse = -1;
                public QuestAddress address = new QuestAddress();
			}

			/// <summary>
			/// ArrayList does not enforce an element type, so each item must be cast when read.
			/// </summary>
			public ArrayList doors = new ArrayList();
		}

		[Serializable()]
		public class SetConfigurationDescription
		{
			public ArrayList controllers	 = new ArrayList();
		}

		[Serializable()]
		public class KeyAndTimeTable
		{
			public ArrayList keys				 = new ArrayList();
			public ArrayList time_zones			 = new ArrayList();

			public bool		 loadForced			 = false;
			public bool      loadAuto = false;

			public override string ToString()
			{
				// Three keys, two time zones and the forced flag give "KeyAndTimeTable((3/2)
				// Forced)". With both flags set the text ends in " Forced Auto)".
				string strOut = string.Format("({0}/{1})", keys.Count, time_zones.Count);
				if (loadForced)	//Load forced flag
					strOut += " Forced";
				if (loadAuto) //Load auto  flag
					strOut += " Auto";
                return "KeyAndTimeTable(" + strOut + ")";
			}
		}

		[Serializable()]
		public class GetControllersDescription
		{
			public ArrayList ports = new ArrayList();
		}

		#endregion	//  additional data

		#region enums

		/// <summary>
		/// New commands default to Now.
		/// </summary>
		public enum ExecType
		{
			Now,
			DelayUntilConnect
		};
		#endregion
	}
}
