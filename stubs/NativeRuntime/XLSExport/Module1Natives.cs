// Stand-in for the native functions of XLSExport's mixed-mode DLL that the decompiled Module1 calls but the
// decompiler left out: MFC's COleDispatchDriver::InvokeHelper, the ATL string internals, the
// CArray<st_CellValue> helpers and CExporter's SetExporterVisible. Their code is native and nothing that Export
// does reaches them, so they are declared as the decompiled code declares the other natives, with no body:
// calling one throws. The CExporter methods that Export calls are in Exporter.cs.
using System.Runtime.CompilerServices;
using System.Security;
using ATL;
using Pribeza.Quest2.XLSExport.Internal;

internal partial class Module1
{
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void InvokeHelper(COleDispatchDriver* driver, int dwDispID, uint wFlags, ushort vtRet, nint pvRet, uint pbParamInfo);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStringData* CloneStringData(CStringData* pData);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CSimpleString* AssignStringBuffer(CSimpleString* self, CSimpleString* strSrc);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetStringFromWide(CSimpleString* self, ushort* pszSrc, int nLength);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ForkString(CSimpleString* self, int nLength);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReallocateStringBuffer(CSimpleString* self, int nLength);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int LoadStringById(CString* self, HINSTANCE__* hInstance, uint nID);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, HRSRC__* hResource, uint id);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetCellValueCount(CellValueArray* self, int nNewSize, int nGrowBy);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyCellValue(st_CellValue* self);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetExporterVisible(uint pApplication, int bVisible);
}
