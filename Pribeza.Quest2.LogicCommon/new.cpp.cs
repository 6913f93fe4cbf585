using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module {
    private const int E_OUTOFMEMORY = -2147024882;

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void *malloc(uint p0);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe void free(void *p0);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static int _resetstkoflw();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static uint GetACP();
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe int GetLocaleInfoA(uint p0, uint p1, sbyte *p2, int p3);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static uint GetThreadLocale();
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe int GetVersionExA(_OSVERSIONINFOA *p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte *p2, int p3, char *p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int WideCharToMultiByte(uint p0, uint p1, char *p2, int p3, sbyte *p4, int p5, sbyte *p6, int *p7);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static void AfxThrowOleException(int p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static void AfxThrowMemoryException();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static uint GetLastError();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int InterlockedIncrement(int *p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int InterlockedDecrement(int *p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static uint GetVersion();
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe int lstrcmpiA(sbyte *p0, sbyte *p1);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe int lstrlenW(char *p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe char *wcscpy(char *p0, char *p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int lstrlenA(sbyte *p0);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe sbyte *CharLowerA(sbyte *p0);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe sbyte *CharUpperA(sbyte *p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe uint SysStringByteLen(char *p0);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe char *SysAllocStringByteLen(sbyte *p0, uint p1);
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe int VariantCopy(tagVARIANT *p0, tagVARIANT *p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ATL.IAtlStringMgr *AfxGetStringManager();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int CompareStringA(uint p0, uint p1, sbyte *p2, int p3, sbyte *p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe uint GetEnvironmentVariableA(sbyte *p0, sbyte *p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GetStringTypeExA(uint p0, uint p1, sbyte *p2, int p3, ushort *p4);

    public static unsafe void LogicCommonAppDestruct(CLogicCommonApp* p) {
        CWinAppDestruct((CWinApp*)p);
    }

    public static unsafe int LogicCommonAppInitInstance(CLogicCommonApp* p) {
        CWinAppInitInstance((CWinApp*)p);
        return 1;
    }

    public static unsafe void ObjectSerialize(CObject* p, CArchive* ar) {
    }

    public static unsafe void* OperatorNew(uint nBytes) {
        return malloc(nBytes);
    }

    public static unsafe void OperatorDelete(void* p) {
        free(p);
    }

    public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew) {
        return (void*)InterlockedExchange((int*)pp, (int)pNew);
    }

    public static uint GetConversionACP() {
        return 3u;
    }

    public static void AtlThrow(int hr) {
        if (hr == E_OUTOFMEMORY) {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    public static void AtlThrowLastWin32() {
        uint error = GetLastError();
        uint hr = (int)error <= 0 ? error : (error & 0xFFFFu) | 0x80070000u;
        AtlThrow((int)hr);
    }

    public static unsafe void* StringDataGetData(ATL.CStringData* p) {
        return (byte*)p + 16;
    }

    public static unsafe void StringDataAddRef(ATL.CStringData* p) {
        InterlockedIncrement((int*)((byte*)p + 12));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringDataIsLocked(ATL.CStringData* p) {
        return *(int*)((byte*)p + 12) < 0;
    }

    public static unsafe void SelectThunk(void** ppThunk, void* pfnWin9x, void* pfnNT) {
        if ((au & 1u) == 0u) {
            au = au | 1u;
            at = (GetVersion() >> 31 & 1u) != 0u;
        }
        void* function = at ? pfnWin9x : pfnNT;
        InterlockedExchange((int*)ppThunk, (int)function);
    }

    [SpecialName]
    public static unsafe ATL.CFileTimeSpan* FileTimeSpanCopyConstruct(ATL.CFileTimeSpan* p, ATL.CFileTimeSpan* span) {
        *(long*)p = *(long*)span;
        return p;
    }

    [SpecialName]
    public static unsafe CDumpContext* DumpContextCopyConstruct(CDumpContext* p, CDumpContext* dcSrc) {
        return p;
    }

    [SpecialName]
    public static unsafe ATL.CComBSTR* ComBSTRCopyConstruct(ATL.CComBSTR* p, ATL.CComBSTR* src) {
        char* source = *(char**)src;
        char* copy = source == null ? null : SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
        *(char**)p = copy;
        if (*(char**)src != null && copy == null) {
            AtlThrow(E_OUTOFMEMORY);
        }
        return p;
    }

    public static unsafe char* ComBSTRCopy(ATL.CComBSTR* p) {
        char* source = *(char**)p;
        if (source == null) {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ComBSTRIsEmpty(ATL.CComBSTR* p) {
        return *(char**)p == null;
    }

    [SpecialName]
    public static unsafe ATL.CComVariant* ComVariantCopyConstruct(ATL.CComVariant* p, ATL.CComVariant* varSrc) {
        *(short*)p = 0;
        int hr = VariantCopy((tagVARIANT*)p, (tagVARIANT*)varSrc);
        if (hr < 0) {
            *(short*)p = 10;
            *(int*)((byte*)p + 8) = hr;
        }
        return p;
    }

    public static unsafe int ComVariantCopy(ATL.CComVariant* p, tagVARIANT* pSrc) {
        return VariantCopy((tagVARIANT*)p, pSrc);
    }

    public static unsafe void ComVariantInternalCopy(ATL.CComVariant* p, tagVARIANT* pSrc) {
        int hr = VariantCopy((tagVARIANT*)p, pSrc);
        if (hr < 0) {
            *(short*)p = 10;
            *(int*)((byte*)p + 8) = hr;
        }
    }

    [SpecialName]
    public static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.g* SafeAllocaConstruct(ATL._ATL_SAFE_ALLOCA_IMPL.g* p) {
        *(void**)p = null;
        return p;
    }

    public static unsafe void* SafeAllocaAllocate(ATL._ATL_SAFE_ALLOCA_IMPL.g* p, uint nRequestedSize) {
        void** node = (void**)malloc(nRequestedSize + 8u);
        if (node == null) {
            return null;
        }
        *node = *(void**)p;
        *(void**)p = node;
        return (byte*)node + 8;
    }

    [SpecialName]
    public static unsafe ATL.i* HeapPtrConstruct(ATL.i* p) {
        *(void**)p = null;
        return p;
    }

    public static unsafe void HeapPtrFree(ATL.i* p) {
        if (*(byte**)p != (byte*)p + 4) {
            HeapPtrFreeHeap(p);
        }
    }

    public static unsafe sbyte* HeapPtrGet(ATL.i* p) {
        return *(sbyte**)p;
    }

    public static unsafe sbyte* HeapPtrAllocate(ATL.i* p, uint nElements) {
        if (nElements > 128u) {
            HeapPtrAllocateHeap(p, nElements);
        } else {
            *(byte**)p = (byte*)p + 4;
        }
        return *(sbyte**)p;
    }

    public static unsafe void ConversionBufferFree(ATL.h* p) {
        sbyte* buffer = *(sbyte**)p;
        if (buffer != (sbyte*)p + 4) {
            free(buffer);
        }
    }

    public static unsafe sbyte* ConversionBufferGet(ATL.h* p) {
        return *(sbyte**)p;
    }

    [SpecialName]
    public static unsafe ATL.j* StringCopyConstruct(ATL.j* p, ATL.j* strSrc) {
        ATL.CStringData* data = hs((ATL.CStringData*)(*(byte**)strSrc - 16));
        *(byte**)p = (byte*)data + 16;
        return p;
    }

    public static unsafe sbyte* HeapPtrAllocateBytes(ATL.i* p, uint nBytes) {
        if (nBytes > 128u) {
            HeapPtrAllocateHeap(p, nBytes);
        } else {
            *(byte**)p = (byte*)p + 4;
        }
        return *(sbyte**)p;
    }

    public static unsafe void HeapPtrFreeHeap(ATL.i* p) {
        free(*(void**)p);
    }

    public static unsafe void ConversionBufferInit(ATL.h* p, char* psz, uint nCodePage) {
        if (psz == null) {
            *(sbyte**)p = null;
        } else {
            int length = lstrlenW(psz) + 1;
            int size = length << 1;
            if (size > 128) {
                sbyte* buffer = (sbyte*)malloc((uint)size);
                *(sbyte**)p = buffer;
                if (buffer == null) {
                    AtlThrow(E_OUTOFMEMORY);
                }
            }
            if (WideCharToMultiByte(nCodePage, 0u, psz, length, *(sbyte**)p, size, null, null) == 0) {
                AtlThrowLastWin32();
            }
        }
    }

    [SpecialName]
    public static unsafe ATL.s* SimpleStringCopyConstruct(ATL.s* p, ATL.s* strSrc) {
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)strSrc - 16);
        *(byte**)p = (byte*)hs(data) + 16;
        return p;
    }

    public static unsafe ATL.CStringData* SimpleStringGetData(ATL.s* p) {
        return (ATL.CStringData*)(*(byte**)p - 16);
    }

    public static unsafe ATL.IAtlStringMgr* GetStringManager() {
        return AfxGetStringManager();
    }

    public static unsafe void* SafeAllocBufferNodeGetData(ATL._ATL_SAFE_ALLOCA_IMPL.g.CAtlSafeAllocBufferNode* p) {
        return (byte*)p + 8;
    }

    public static unsafe void HeapPtrAllocateHeap(ATL.i* p, uint nBytes) {
        sbyte* buffer = (sbyte*)malloc(nBytes);
        if (buffer == null) {
            AtlThrow(E_OUTOFMEMORY);
        }
        *(sbyte**)p = buffer;
    }

    public static void ThrowMemoryException() {
        AtlThrow(E_OUTOFMEMORY);
    }

    public static unsafe void SimpleStringAttach(ATL.s* p, ATL.CStringData* pData) {
        *(byte**)p = (byte*)pData + 16;
    }
}
