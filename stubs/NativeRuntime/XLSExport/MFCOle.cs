// Stand-in for the MFC OLE automation and collection classes (afxdisp.h, afxcoll.h) that the native half of
// XLSExport uses. They live in native memory and are only passed by pointer, so they are opaque here.

internal struct COleDispatchDriver {
}

internal struct COleVariant {
}

internal struct COleSafeArray {
}

internal struct CException {
}

internal struct COleException {
}

internal struct CUIntArray {
}
