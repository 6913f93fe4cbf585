// Stand-in for the MFC runtime (afxwin.h, afx.h): the native MFC classes that decompiled C++/CLI code
// points at. They live in native memory and are only passed by pointer, so they are opaque here.

internal struct CObject {
}

internal struct CArchive {
}

internal struct CDumpContext {
}

internal struct CWinApp {
}
