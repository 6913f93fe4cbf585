// Stand-in for the C runtime of the mixed-mode XLSExport DLL: its start-up (msvcrt's __crt_dll_initialize and
// __crt_dll_terminate, which Export.MyInitialize and MyTerminate run before and after the native code) and the
// operators new and delete, with which Export makes and frees its native exporter. The native C runtime and MFC
// state that the start-up would set up do not exist here, so there is nothing to initialise or release; new and
// delete take and free memory of the process heap.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	public static void __crt_dll_initialize()
	{
	}

	public static void __crt_dll_terminate()
	{
	}

	public static unsafe void* @new(uint nSize)
	{
		return (void*)Marshal.AllocHGlobal((int)nSize);
	}

	public static unsafe void delete(void* _P)
	{
		Marshal.FreeHGlobal((IntPtr)_P);
	}
}
