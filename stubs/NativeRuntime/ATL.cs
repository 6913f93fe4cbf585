// Stand-in for the ATL headers (atlbase.h, atlstr.h, atlconv.h, atlalloc.h): the native ATL classes and the
// nameless helper classes (h, i, j, s, g) that the decompiler named, which decompiled C++/CLI code points at.
// They live in native memory and are only passed by pointer, so they are opaque here.

namespace ATL {
    internal struct CComBSTR {
    }

    internal struct CComVariant {
    }

    internal struct CStringData {
    }

    internal struct IAtlStringMgr {
    }

    internal struct CFileTimeSpan {
    }

    // CW2AEX<128>: the conversion buffer
    internal struct h {
    }

    // CTempBuffer / CHeapPtr<char>
    internal struct i {
    }

    // CStringT<char>
    internal struct j {
    }

    // CSimpleStringT<char>
    internal struct s {
    }

    internal class _ATL_SAFE_ALLOCA_IMPL {
        // CAtlSafeAllocBufferManager
        internal struct g {
            internal struct CAtlSafeAllocBufferNode {
            }
        }
    }
}
