// Stand-in for the ATL/MFC string classes (atlsimpstr.h, cstringt.h, atlstr.h) that the native half of
// XLSExport uses: CString (CStringT<wchar_t>), its base CSimpleString and the string resource image.
// They live in native memory and are only passed by pointer, so they are opaque here.

namespace ATL {
    internal struct CString {
    }

    internal struct CSimpleString {
    }

    internal struct ATLSTRINGRESOURCEIMAGE {
    }
}
