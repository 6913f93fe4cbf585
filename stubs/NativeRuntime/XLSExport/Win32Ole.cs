// Stand-in for the Windows SDK types (oaidl.h, windef.h, winnt.h) that the native half of XLSExport
// points at. Only passed by pointer, so they are opaque here.

internal struct IDispatch {
}

internal struct HINSTANCE__ {
}

internal struct HRSRC__ {
}

internal struct _OSVERSIONINFOW {
}
