/*
 * Wraps a native controller object held through the m_pclQuestCtrl pointer, passing start, stop,
 * serial settings and a connection query on to native calls. QCInitialize and QCTerminate switch
 * the native runtime on and off behind one flag shared by all instances, and Port and BaudRate are
 * cached here and sent to the native side as a pair.
 */
using System;

namespace Pribeza.Quest2.DeviceClassQuestCtrl
{
	public partial class QuestCtrl : IDisposable
	{
		private unsafe cl_QuestCtrl2* m_pclQuestCtrl;
		private int m_nPort;
		private int m_nBaudRate;

		/// <summary>
		/// Because this flag is static, repeated QCInitialize calls run the native init only once
		/// until QCTerminate clears it.
		/// </summary>
		private static bool m_bDllInitialized;

		//****************************************************************************
		// MANAGED 
		//****************************************************************************
		public void __dtor()
		{
			Dispose();
		}
		//****************************************************************************
		// MANAGED 
		//****************************************************************************
		[Flags]
		public enum Result
		{
			None = 0x0000,
			OK = 0x0000,

			Busy = 0x0001,
			NACK = 0x2000,
			Stopped = 0x4000,
			Unknown = 0x8000,

			All = 0xFFFF,
		}

		public static void QCInitialize()
		{
			if (!m_bDllInitialized)
			{
				QuestDllInit.__crt_dll_initialize();
				m_bDllInitialized = true;
			}
		}

		public static void QCTerminate()
		{
			if (m_bDllInitialized)
			{
				QuestDllInit.__crt_dll_terminate();
				m_bDllInitialized = false;
			}
		}

		public unsafe bool Start()
		{
			bool result = false;
			int ir;

			ir = QuestCtrl2_start(m_pclQuestCtrl);
			// Start returns false only when the native call returns zero, and true for any other
			// code.
			if(ir == (int)(Result.OK))
				result = false;
			else
				result = true;

			return result;
		}

		public unsafe void Stop()
		{
			QuestCtrl2_stop(m_pclQuestCtrl);
		}

		public unsafe int Port
		{
			get { return this.m_nPort; }
			set
			{
				this.m_nPort = value;
				// Nothing is sent to the native side until both values are nonzero, and the port
				// is cast to a byte, so 257 arrives as 1.
				if(m_nPort != 0 && m_nBaudRate != 0)
					ComControl2_setttyemu(m_pclQuestCtrl, m_nBaudRate, (byte)m_nPort, 0);
			}
		}

		public unsafe int BaudRate
		{
			get { return this.m_nBaudRate; }
			set
			{
				this.m_nBaudRate = value;
				if (m_nPort != 0 && m_nBaudRate != 0)
					ComControl2_setttyemu(m_pclQuestCtrl, m_nBaudRate, (byte)m_nPort, 0);
			}
		}

		public unsafe bool Connected
		{
			get 
			{
				bool result = false;
				int ir;

				ir = ComControl2_active(m_pclQuestCtrl);

				if(ir == (int)(Result.OK))
					result = false;
				else
					result = true;

				return result;
			}
		}
	}
}
