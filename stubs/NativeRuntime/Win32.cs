// Stand-in for the Windows SDK headers (oaidl.h, winbase.h): the native structures that decompiled C++/CLI
// code points at. Only passed by pointer, so they are opaque here.

internal struct tagVARIANT {
}

internal struct _OSVERSIONINFOA {
}
