// Stand-in for the native functions of XLSExport's mixed-mode DLL that the decompiled Module1 and Export call
// but the decompiler left out: MFC's COleDispatchDriver::InvokeHelper, the ATL string internals, the
// CArray<st_CellValue> helpers and the CExporter methods (exporter.cpp) that drive Excel through COM.
// Their code is native and Excel can't be had here, so they are declared as the decompiled code declares
// the other natives, with no body: calling one throws.
using System.Runtime.CompilerServices;
using System.Security;
using ATL;
using Pribeza.Quest2.XLSExport;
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
	public static extern unsafe CExporter* ConstructExporter(CExporter* self, int bLeave);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestructExporter(CExporter* self);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int AddWorkbook(CExporter* self);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GroupWorksheets(CExporter* self);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int AutoFitColumns(CExporter* self);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int AutoFitRows(CExporter* self);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetCellBorders(CExporter* self, int lTop, int lLeft, int lBottom, int lRight, XlLineStyle style, XlBorderWeight weight, uint color, int bBorderEachCell);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int MergeCells(CExporter* self, int lTop, int lLeft, int lBottom, int lRight);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ExportRange(CExporter* self, int col_l, int row_l, int col_r, int row_r);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CopyRangeToRow(CExporter* self, int col_l, int row_l, int col_r, int nRow);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetApplicationVisible(uint pApplication, int bVisible);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetExporterVisible(uint pApplication, int bVisible);
}
