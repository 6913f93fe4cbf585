// Stand-in for the C runtime start-up of the mixed-mode XLSExport DLL (msvcrt's __crt_dll_initialize and
// __crt_dll_terminate, which Export.MyInitialize and MyTerminate run before and after the native code).
// The native C runtime and MFC state they would set up do not exist here, so there is nothing to
// initialise or release; they return as the real ones do when all goes well.
internal partial class Module1
{
	public static void __crt_dll_initialize()
	{
	}

	public static void __crt_dll_terminate()
	{
	}
}
