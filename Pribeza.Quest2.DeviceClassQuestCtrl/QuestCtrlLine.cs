// the line driver's functions (native, global) are called by name, as in the mixed-mode original
global using static QuestCtrl2Driver;
using System;

namespace Pribeza.Quest2.DeviceClassQuestCtrl
{
	public partial class QuestCtrl
	{
		private const int MaxReplyLength = 512;

		//****************************************************************************
		// MANAGED 
		//****************************************************************************
		/// <summary>
		/// Line connection state, as Send reports it (On = Result.OK; the others are errors but busy).
		/// </summary>
		public enum ConnectState
		{
			On			= 0x0000,	// controller answered
			FirstProbe	= 0x0100,	// not asked yet
			OnProbe		= 0x0200,	// answered a probe of the line
			OffProbe	= 0x0400,	// no answer after all repeats
			BadPort		= 0x0800,	// line can't be used (port absent or not started)
		}

		public enum Timeouts
		{
			Infinite = System.Threading.Timeout.Infinite,
		}

		public unsafe QuestCtrl()
		{
			m_pclQuestCtrl = QuestCtrl2_create();
		}

		~QuestCtrl()
		{
			Dispose();
		}

		public unsafe void Dispose()
		{
			lock (this)
			{
				if (m_pclQuestCtrl != null)
				{
					QuestCtrl2_destroy(m_pclQuestCtrl);
					m_pclQuestCtrl = null;
				}
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Send a frame {address, command, data...} to a controller on the line and take its answer.
		/// </summary>
		/// <param name="cmd">frame to send</param>
		/// <param name="priority">priority on the line</param>
		/// <param name="nRepeat">tries when no answer comes</param>
		/// <param name="timeout">wait for an answer, ms</param>
		/// <param name="reply">answer {address, command, data...}; empty if none</param>
		/// <param name="exceptionMask">results that throw QuestException</param>
		/// <returns>ConnectState.On, Result.Busy (bit 0x1), or an error (ConnectState.OffProbe, ConnectState.BadPort, Result.NACK)</returns>
		public unsafe int Send(byte[] cmd, int priority, int nRepeat, int timeout, out byte[] reply, int exceptionMask)
		{
			byte[] buffer = new byte[MaxReplyLength];
			int length = 0;
			int ir = (int)Result.Unknown;
			reply = new byte[0];

			for (int i = 0; i < Math.Max(1, nRepeat); i++)
			{
				lock (this)
				{
					if (m_pclQuestCtrl == null)
					{
						ir = (int)Result.Stopped;
						break;
					}
					fixed (byte* pCmd = cmd, pReply = buffer)
						ir = QuestCtrl2_send(m_pclQuestCtrl, pCmd, cmd.Length, priority, timeout, pReply, buffer.Length, &length);
				}
				if (ir != (int)Result.Unknown)
					break;
			}

			int result;
			switch (ir)
			{
				case (int)Result.OK:
					reply = new byte[length];
					Array.Copy(buffer, reply, length);
					result = (int)ConnectState.On;
					break;
				case (int)Result.Busy:
				case (int)Result.NACK:
					result = ir;
					break;
				case (int)Result.Stopped:
					result = (int)ConnectState.BadPort;
					break;
				default:
					result = (int)ConnectState.OffProbe;
					break;
			}

			if ((result & exceptionMask) != 0)
			{
				QuestException ex = new QuestException();
				ex.ErrorCode = result;
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Serial ports present on this computer.
		/// </summary>
		public static unsafe void GetPorts(out int[] ports)
		{
			int* list = stackalloc int[256];
			int n = ComControl2_ports(list, 256);
			ports = new int[n];
			for (int i = 0; i < n; i++)
				ports[i] = list[i];
		}
	}

	public partial class QuestException
	{
		public enum ErrorCodes
		{
			OK			= (int)QuestCtrl.ConnectState.On,
			Busy		= (int)QuestCtrl.Result.Busy,
			NoAnswer	= (int)QuestCtrl.ConnectState.OffProbe,
			BadPort		= (int)QuestCtrl.ConnectState.BadPort,
			NACK		= (int)QuestCtrl.Result.NACK,
		}
	}
}
