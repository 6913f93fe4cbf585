// Stand-in for the C runtime start-up of a mixed-mode C++/CLI DLL (msvcrt's __crt_dll_initialize and
// __crt_dll_terminate, run by the DLL's managed users before and after the native code). The native C
// runtime and MFC state they set up do not exist here, so there is nothing to initialise or release.
internal partial class Module {
    public static void __crt_dll_initialize() {
    }

    public static void __crt_dll_terminate() {
    }
}
