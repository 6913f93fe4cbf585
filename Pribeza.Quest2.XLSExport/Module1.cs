/*
 * Declares native MFC, ATL, COM, Win32 and C runtime routines and wraps them in static helpers
 * that work on raw pointers to native objects with fixed byte layouts. Most helpers come in
 * families that treat each automation wrapper pointer as a dispatch driver: constructors that
 * copy, attach or default-build it, copiers into an existing driver, releasers, and no-argument
 * member calls that each pass one fixed number. The string helpers read a string object as a
 * 32-bit pointer to its characters, with a 16-byte header just before them that holds the length
 * at +4, the allocated size at +8 and the reference count at +12. The cell-value, cell-font and
 * unsigned-int arrays keep their element pointer at +4 and their count at +8, with 52-, 32- and
 * 4-byte elements. The cell-value array can grow, take appended elements, and be written to or
 * read from an archive in chunks small enough for 32-bit byte counts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using Pribeza.Quest2.XLSExport.Internal;

internal partial class Module1
{
	/// <summary>
	/// None of the declarations in this block has a body: MethodImplOptions.Unmanaged binds each
	/// one to native code, PreserveSig keeps its return value as declared, and
	/// SuppressUnmanagedCodeSecurity drops the runtime's permission demand on every call. This one
	/// raises an OLE exception carrying scode and does not return; ThrowIfFailed sends every code
	/// other than the memory code here.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowOleException(int scode);

	/// <summary>
	/// Throws the library's memory exception and does not return, so ThrowIfFailed reports the
	/// out-of-memory code as a memory error and never reaches its OLE throw for it.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowMemoryException();

	/// <summary>
	/// Atomically adds one to the int at lpValue and returns the new value; AddStringReference uses
	/// it on a string header's reference count so that copies made on two threads at once are both
	/// counted.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InterlockedIncrement(int* lpValue);

	/// <summary>
	/// Atomic counterpart of InterlockedIncrement: subtracts one and returns the new value.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InterlockedDecrement(int* lpValue);

	/// <summary>
	/// Runs the dispatch driver's destructor in place without freeing its storage; every Release
	/// and Dispose helper below ends up here, and the Dispose helpers free the memory separately.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestructDispatchDriver(COleDispatchDriver* driver);

	/// <summary>
	/// Returns the string manager that library strings allocate through; GetStringManager only
	/// forwards to it.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IAtlStringMgr* AfxGetStringManager();

	/// <summary>
	/// Copy-constructs driver in place from dispatchSrc and returns driver; each per-type Assign
	/// helper below calls this overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe COleDispatchDriver* ConstructDispatchDriver(COleDispatchDriver* driver, COleDispatchDriver* dispatchSrc);

	/// <summary>
	/// Runtime entry point for the module; reason carries the loader's notification and the return
	/// value reports success to the loader.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _DllMainCRTStartup(void* module, uint reason, void* reserved);

	/// <summary>
	/// Suspends the calling thread for the given number of milliseconds.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint dwMilliseconds);

	/// <summary>
	/// Atomically stores Value at lpTarget and returns the previous value;
	/// InterlockedExchangePointer below reuses it for pointers squeezed into 32 bits.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InterlockedExchange(int* lpTarget, int Value);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetCurrentThreadId();

	/// <summary>
	/// Returns the active ANSI code page, a value of the kind MultiByteToWideChar takes as
	/// CodePage.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetACP();

	/// <summary>
	/// Writes the requested locale item into lpLCData, at most cchData characters; with cchData of
	/// zero it writes nothing and returns the size the buffer needs.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetLocaleInfoA(uint Locale, uint LCType, sbyte* lpLCData, int cchData);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetThreadLocale();

	/// <summary>
	/// Fills the version structure; its size field must be set by the caller before the call or the
	/// call fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetVersionExW(_OSVERSIONINFOW* lpVersionInformation);

	/// <summary>
	/// Returns the byte length of a resource already located by FindResourceW.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint SizeofResource(HINSTANCE__* hModule, HRSRC__* hResInfo);

	/// <summary>
	/// Turns the handle from LoadResource into a readable pointer; the order is FindResourceW,
	/// LoadResource, then LockResource.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* LockResource(void* hResData);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* LoadResource(HINSTANCE__* hModule, HRSRC__* hResInfo);

	/// <summary>
	/// Locates a resource by name and type in hModule and returns null when absent; integer names
	/// and types are passed as small values cast to pointers, as FindStringResourceImage does.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HRSRC__* FindResourceW(HINSTANCE__* hModule, ushort* lpName, ushort* lpType);

	/// <summary>
	/// Counts the wide characters the formatted text would need, not counting the terminator, so
	/// the buffer given to vswprintf must hold one more.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _vscwprintf(ushort* _Format, sbyte* _ArgList);

	/// <summary>
	/// Writes formatted text into _Buffer with no size limit given, so the buffer has to be sized
	/// from _vscwprintf first.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int vswprintf(ushort* _Buffer, ushort* _Format, sbyte* _ArgList);

	/// <summary>
	/// Converts multibyte text to UTF-16; a cbMultiByte of -1 means the input is null-terminated,
	/// and a cchWideChar of zero returns the needed length without writing.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, ushort* lpWideCharStr, int cchWideChar);

	/// <summary>
	/// Throws the library's invalid-argument exception and does not return; the element getters
	/// below call it on a bad index, so the null they return after it is never reached.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowInvalidArgException();

	/// <summary>
	/// Stores newElement at nIndex and grows the array first when nIndex is at or past its end;
	/// AddUInt passes the current count to append.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetUIntAtGrow(CUIntArray* array, int nIndex, uint newElement);

	/// <summary>
	/// Assigns into a driver that is already constructed; the Copy helpers for Border, Worksheets,
	/// Range and Font use this instead of the constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COleDispatchDriver* AssignDispatchDriver(COleDispatchDriver* driver, COleDispatchDriver* dispatchSrc);

	/// <summary>
	/// Puts the variant into the empty state without freeing anything it held, so it is meant for
	/// fresh storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void AfxVariantInit(tagVARIANT* pVar);

	/// <summary>
	/// Frees whatever the variant owns and leaves it empty; the ClearVariant and ClearSafeArray
	/// helpers route here.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int VariantClear(tagVARIANT* pvarg);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COleVariant* AssignVariant(COleVariant* variant, ushort* lpszSrc);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COleVariant* AssignVariant(COleVariant* variant, CString* strSrc);

	/// <summary>
	/// Counts UTF-16 units up to the terminator; a null argument is undefined, which is why each
	/// caller tests for null first and uses zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint wcslen(ushort* _Str);

	/// <summary>
	/// Returns the module that holds string resource nID, or null if none does; LoadStringById and
	/// LoadStringFromResource both stop early on null.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* AfxFindStringResourceHandle(uint nID);

	/// <summary>
	/// Copies _Size bytes and tolerates overlapping ranges; CopyWideChars converts its character
	/// count to bytes before calling.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memmove(void* _Dst, void* _Src, uint _Size);

	/// <summary>
	/// Default-constructs a driver with no dispatch interface attached; the Initialize helpers use
	/// this overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe COleDispatchDriver* ConstructDispatchDriver(COleDispatchDriver* driver);

	/// <summary>
	/// Constructs a driver around pDispatch; a nonzero bAutoRelease makes the driver release the
	/// interface when it is destroyed, and the Attach helpers always pass 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe COleDispatchDriver* ConstructDispatchDriver(COleDispatchDriver* driver, IDispatch* pDispatch, int bAutoRelease);

	/// <summary>
	/// Must balance each successful CoInitializeEx made on the same thread.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void CoUninitialize();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* exceptionObject, int result);

	/// <summary>
	/// Frees a caught library exception object once it has been handled.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DeleteException(CException* exception);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter(void* ppvExcept, void* pType, int _ValidateWrite, void* _Unused);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe COleVariant* ConstructVariant(COleVariant* variant, tagVARIANT* varSrc);

	/// <summary>
	/// Builds a variant holding nValue tagged with variant type vt.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe COleVariant* ConstructVariant(COleVariant* variant, int nValue, ushort vt);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreeMemory(void* memory);

	/// <summary>
	/// Creates an automation object from its registered name and attaches it to driver; it returns
	/// zero on failure and fills pError with the reason.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CreateDispatch(COleDispatchDriver* driver, ushort* lpszName, COleException* pError);

	/// <summary>
	/// Initialises COM for the calling thread with the threading model in dwCoInit; a negative
	/// result is a failure and must not be balanced by CoUninitialize.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CoInitializeEx(void* pvReserved, uint dwCoInit);

	/// <summary>
	/// Attaches pDispatch to an existing driver with the same auto-release rule as the attaching
	/// constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void AttachDispatch(COleDispatchDriver* driver, IDispatch* pDispatch, int bAutoRelease);

	/// <summary>
	/// Replaces the variant's value with a copy of varSrc; CopyCellValue uses it for the variant
	/// stored at offset 8 of a cell value.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COleVariant* AssignVariant(COleVariant* variant, COleVariant* varSrc);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestructUIntArray(CUIntArray* array);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe CUIntArray* ConstructUIntArray(CUIntArray* array);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int VariantEquals(COleVariant* variant, tagVARIANT* varSrc);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe COleVariant* ConstructVariant(COleVariant* variant, COleVariant* varSrc);

	/// <summary>
	/// Reads one element into pv; rgIndices needs one index per dimension, each lying within the
	/// bounds reported by the two bound readers below.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetSafeArrayElement(COleSafeArray* pthis, int* rgIndices, void* pv);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetSafeArrayLowerBound(COleSafeArray* safeArray, uint nIndex, int* pv);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetSafeArrayUpperBound(COleSafeArray* pthis, uint nIndex, int* pv);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	public static extern unsafe COleSafeArray* ConstructSafeArray(COleSafeArray* safeArray, tagVARIANT* varSrc);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper1();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper2();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper3();

	/// <summary>
	/// Returns the BSTR's length in bytes without the terminator; paired with SysAllocStringByteLen
	/// it gives an exact copy, embedded nulls included.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint SysStringByteLen(ushort* bstr);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ushort* SysAllocStringByteLen(sbyte* psz, uint len);

	/// <summary>
	/// Clears the destination first, then copies the source into it, returning a negative code on
	/// failure; AssignComVariant and CopyVariantOrThrow record such a code in the variant.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* AllocateMemory(uint size);

	/// <summary>
	/// Archive primitives used by SerializeCellValues and SerializeCellValueArray: a stored element
	/// count, then raw blocks of bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ReadArchiveCount(CArchive* ar);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void WriteArchiveCount(CArchive* ar, uint count);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ReadArchive(CArchive* ar, void* buffer, uint size);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void WriteArchive(CArchive* ar, void* buffer, uint size);

	/// <summary>
	/// First of the per-type Assign helpers, which all work the same way: both pointers are
	/// reinterpreted as dispatch drivers and self is copy-constructed from dispatchSrc in place.
	/// This requires each wrapper type to begin with the driver's layout, and self must be raw or
	/// already destroyed storage, because nothing it held is released before construction.
	/// </summary>
	[SpecialName]
	public static unsafe Adjustments* AssignAdjustments(Adjustments* self, Adjustments* dispatchSrc)
	{
		// The cast goes through unchecked only to reinterpret the pointer type; no value is
		// converted or range-checked.
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		// Returning self lets the helper stand in for a constructor expression that yields the new
		// object.
		return self;
	}

	[SpecialName]
	public static unsafe CalloutFormat* AssignCalloutFormat(CalloutFormat* self, CalloutFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ColorFormat* AssignColorFormat(ColorFormat* self, ColorFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe LineFormat* AssignLineFormat(LineFormat* self, LineFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ShapeNode* AssignShapeNode(ShapeNode* self, ShapeNode* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ShapeNodes* AssignShapeNodes(ShapeNodes* self, ShapeNodes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PictureFormat* AssignPictureFormat(PictureFormat* self, PictureFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ShadowFormat* AssignShadowFormat(ShadowFormat* self, ShadowFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe TextEffectFormat* AssignTextEffectFormat(TextEffectFormat* self, TextEffectFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ThreeDFormat* AssignThreeDFormat(ThreeDFormat* self, ThreeDFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe FillFormat* AssignFillFormat(FillFormat* self, FillFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Same in-place copy construction as AssignAdjustments, here for the application wrapper, the
	/// object other wrappers are usually obtained from.
	/// </summary>
	[SpecialName]
	public static unsafe _Application* AssignApplication(_Application* self, _Application* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe _Chart* AssignChart(_Chart* self, _Chart* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Sheets* AssignSheets(Sheets* self, Sheets* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe _Worksheet* AssignWorksheet(_Worksheet* self, _Worksheet* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe _Global* AssignGlobal(_Global* self, _Global* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Same pattern for the workbook wrapper; copying a driver this way shares the source's
	/// dispatch interface rather than creating a new automation object.
	/// </summary>
	[SpecialName]
	public static unsafe _Workbook* AssignWorkbook(_Workbook* self, _Workbook* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Workbooks* AssignWorkbooks(Workbooks* self, Workbooks* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PublishObject* AssignPublishObject(PublishObject* self, PublishObject* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DefaultWebOptions* AssignDefaultWebOptions(DefaultWebOptions* self, DefaultWebOptions* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe WebOptions* AssignWebOptions(WebOptions* self, WebOptions* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe TreeviewControl* AssignTreeviewControl(TreeviewControl* self, TreeviewControl* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CubeField* AssignCubeField(CubeField* self, CubeField* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CubeFields* AssignCubeFields(CubeFields* self, CubeFields* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Font* AssignFont(Font* self, Font* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Window* AssignWindow(Window* self, Window* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Windows* AssignWindows(Windows* self, Windows* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe AppEvents* AssignAppEvents(AppEvents* self, AppEvents* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe WorksheetFunction* AssignWorksheetFunction(WorksheetFunction* self, WorksheetFunction* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Same pattern for the range wrapper; CopyRange further down is the alternative for a range
	/// driver that already exists.
	/// </summary>
	[SpecialName]
	public static unsafe Range* AssignRange(Range* self, Range* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartEvents* AssignChartEvents(ChartEvents* self, ChartEvents* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe VPageBreak* AssignVPageBreak(VPageBreak* self, VPageBreak* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe HPageBreak* AssignHPageBreak(HPageBreak* self, HPageBreak* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe HPageBreaks* AssignHPageBreaks(HPageBreaks* self, HPageBreaks* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe VPageBreaks* AssignVPageBreaks(VPageBreaks* self, VPageBreaks* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe RecentFile* AssignRecentFile(RecentFile* self, RecentFile* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe RecentFiles* AssignRecentFiles(RecentFiles* self, RecentFiles* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DocEvents* AssignDocEvents(DocEvents* self, DocEvents* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Style* AssignStyle(Style* self, Style* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Styles* AssignStyles(Styles* self, Styles* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Borders* AssignBorders(Borders* self, Borders* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe AddIn* AssignAddIn(AddIn* self, AddIn* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe AddIns* AssignAddIns(AddIns* self, AddIns* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Toolbar* AssignToolbar(Toolbar* self, Toolbar* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Toolbars* AssignToolbars(Toolbars* self, Toolbars* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ToolbarButton* AssignToolbarButton(ToolbarButton* self, ToolbarButton* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ToolbarButtons* AssignToolbarButtons(ToolbarButtons* self, ToolbarButtons* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Areas* AssignAreas(Areas* self, Areas* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe WorkbookEvents* AssignWorkbookEvents(WorkbookEvents* self, WorkbookEvents* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe MenuBars* AssignMenuBars(MenuBars* self, MenuBars* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe MenuBar* AssignMenuBar(MenuBar* self, MenuBar* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Menus* AssignMenus(Menus* self, Menus* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Menu* AssignMenu(Menu* self, Menu* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe MenuItems* AssignMenuItems(MenuItems* self, MenuItems* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe MenuItem* AssignMenuItem(MenuItem* self, MenuItem* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Charts* AssignCharts(Charts* self, Charts* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DrawingObjects* AssignDrawingObjects(DrawingObjects* self, DrawingObjects* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotCache* AssignPivotCache(PivotCache* self, PivotCache* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotCaches* AssignPivotCaches(PivotCaches* self, PivotCaches* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotFormula* AssignPivotFormula(PivotFormula* self, PivotFormula* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotFormulas* AssignPivotFormulas(PivotFormulas* self, PivotFormulas* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotTable* AssignPivotTable(PivotTable* self, PivotTable* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotTables* AssignPivotTables(PivotTables* self, PivotTables* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotField* AssignPivotField(PivotField* self, PivotField* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotFields* AssignPivotFields(PivotFields* self, PivotFields* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CalculatedFields* AssignCalculatedFields(CalculatedFields* self, CalculatedFields* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotItem* AssignPivotItem(PivotItem* self, PivotItem* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotItems* AssignPivotItems(PivotItems* self, PivotItems* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CalculatedItems* AssignCalculatedItems(CalculatedItems* self, CalculatedItems* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Characters* AssignCharacters(Characters* self, Characters* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Dialogs* AssignDialogs(Dialogs* self, Dialogs* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Dialog* AssignDialog(Dialog* self, Dialog* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe SoundNote* AssignSoundNote(SoundNote* self, SoundNote* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Button* AssignButton(Button* self, Button* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Buttons* AssignButtons(Buttons* self, Buttons* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CheckBox* AssignCheckBox(CheckBox* self, CheckBox* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CheckBoxes* AssignCheckBoxes(CheckBoxes* self, CheckBoxes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe OptionButton* AssignOptionButton(OptionButton* self, OptionButton* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe OptionButtons* AssignOptionButtons(OptionButtons* self, OptionButtons* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe EditBox* AssignEditBox(EditBox* self, EditBox* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe EditBoxes* AssignEditBoxes(EditBoxes* self, EditBoxes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ScrollBar* AssignScrollBar(ScrollBar* self, ScrollBar* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ScrollBars* AssignScrollBars(ScrollBars* self, ScrollBars* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ListBox* AssignListBox(ListBox* self, ListBox* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ListBoxes* AssignListBoxes(ListBoxes* self, ListBoxes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe GroupBox* AssignGroupBox(GroupBox* self, GroupBox* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe GroupBoxes* AssignGroupBoxes(GroupBoxes* self, GroupBoxes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DropDown* AssignDropDown(DropDown* self, DropDown* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DropDowns* AssignDropDowns(DropDowns* self, DropDowns* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Spinner* AssignSpinner(Spinner* self, Spinner* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Spinners* AssignSpinners(Spinners* self, Spinners* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DialogFrame* AssignDialogFrame(DialogFrame* self, DialogFrame* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Label* AssignLabel(Label* self, Label* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Labels* AssignLabels(Labels* self, Labels* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Panes* AssignPanes(Panes* self, Panes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Pane* AssignPane(Pane* self, Pane* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Scenarios* AssignScenarios(Scenarios* self, Scenarios* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Scenario* AssignScenario(Scenario* self, Scenario* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe GroupObject* AssignGroupObject(GroupObject* self, GroupObject* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe GroupObjects* AssignGroupObjects(GroupObjects* self, GroupObjects* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Line* AssignLine(Line* self, Line* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Lines* AssignLines(Lines* self, Lines* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Rectangle* AssignRectangle(Rectangle* self, Rectangle* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Rectangles* AssignRectangles(Rectangles* self, Rectangles* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Oval* AssignOval(Oval* self, Oval* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Ovals* AssignOvals(Ovals* self, Ovals* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Arc* AssignArc(Arc* self, Arc* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Arcs* AssignArcs(Arcs* self, Arcs* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe OLEObjectEvents* AssignOLEObjectEvents(OLEObjectEvents* self, OLEObjectEvents* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe _OLEObject* AssignOLEObject(_OLEObject* self, _OLEObject* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe OLEObjects* AssignOLEObjects(OLEObjects* self, OLEObjects* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe TextBox* AssignTextBox(TextBox* self, TextBox* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe TextBoxes* AssignTextBoxes(TextBoxes* self, TextBoxes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Picture* AssignPicture(Picture* self, Picture* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Pictures* AssignPictures(Pictures* self, Pictures* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Drawing* AssignDrawing(Drawing* self, Drawing* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Drawings* AssignDrawings(Drawings* self, Drawings* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe RoutingSlip* AssignRoutingSlip(RoutingSlip* self, RoutingSlip* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Outline* AssignOutline(Outline* self, Outline* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Module* AssignModule(Module* self, Module* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Modules* AssignModules(Modules* self, Modules* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DialogSheet* AssignDialogSheet(DialogSheet* self, DialogSheet* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DialogSheets* AssignDialogSheets(DialogSheets* self, DialogSheets* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Same in-place construction despite the different name; the worksheets collection also has
	/// InitializeWorksheets, AttachWorksheets and CopyWorksheets below.
	/// </summary>
	[SpecialName]
	public static unsafe Worksheets* AssignWorksheetsCollection(Worksheets* self, Worksheets* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PageSetup* AssignPageSetup(PageSetup* self, PageSetup* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Names* AssignNames(Names* self, Names* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Name* AssignName(Name* self, Name* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartObject* AssignChartObject(ChartObject* self, ChartObject* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartObjects* AssignChartObjects(ChartObjects* self, ChartObjects* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Mailer* AssignMailer(Mailer* self, Mailer* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CustomViews* AssignCustomViews(CustomViews* self, CustomViews* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe CustomView* AssignCustomView(CustomView* self, CustomView* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe FormatConditions* AssignFormatConditions(FormatConditions* self, FormatConditions* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe FormatCondition* AssignFormatCondition(FormatCondition* self, FormatCondition* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Comments* AssignComments(Comments* self, Comments* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Comment* AssignComment(Comment* self, Comment* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe RefreshEvents* AssignRefreshEvents(RefreshEvents* self, RefreshEvents* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe _QueryTable* AssignQueryTable(_QueryTable* self, _QueryTable* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe QueryTables* AssignQueryTables(QueryTables* self, QueryTables* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Parameter* AssignParameter(Parameter* self, Parameter* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Parameters* AssignParameters(Parameters* self, Parameters* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ODBCError* AssignODBCError(ODBCError* self, ODBCError* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ODBCErrors* AssignODBCErrors(ODBCErrors* self, ODBCErrors* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Validation* AssignValidation(Validation* self, Validation* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Hyperlinks* AssignHyperlinks(Hyperlinks* self, Hyperlinks* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Hyperlink* AssignHyperlink(Hyperlink* self, Hyperlink* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe AutoFilter* AssignAutoFilter(AutoFilter* self, AutoFilter* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Filters* AssignFilters(Filters* self, Filters* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Filter* AssignFilter(Filter* self, Filter* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe AutoCorrect* AssignAutoCorrect(AutoCorrect* self, AutoCorrect* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// The Value suffix changes nothing: this constructs a border driver exactly like the other
	/// Assign helpers, while CopyBorder assigns into a live one.
	/// </summary>
	[SpecialName]
	public static unsafe Border* AssignBorderValue(Border* self, Border* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Same construction for the interior wrapper, which also has AttachInterior and
	/// ReleaseInterior below.
	/// </summary>
	[SpecialName]
	public static unsafe Interior* AssignInteriorValue(Interior* self, Interior* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartFillFormat* AssignChartFillFormat(ChartFillFormat* self, ChartFillFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartColorFormat* AssignChartColorFormat(ChartColorFormat* self, ChartColorFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Axis* AssignAxis(Axis* self, Axis* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartTitle* AssignChartTitle(ChartTitle* self, ChartTitle* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe AxisTitle* AssignAxisTitle(AxisTitle* self, AxisTitle* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartGroup* AssignChartGroup(ChartGroup* self, ChartGroup* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartGroups* AssignChartGroups(ChartGroups* self, ChartGroups* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Axes* AssignAxes(Axes* self, Axes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Points* AssignPoints(Points* self, Points* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Point* AssignPoint(Point* self, Point* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Series* AssignSeries(Series* self, Series* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe SeriesCollection* AssignSeriesCollection(SeriesCollection* self, SeriesCollection* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DataLabel* AssignDataLabel(DataLabel* self, DataLabel* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DataLabels* AssignDataLabels(DataLabels* self, DataLabels* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe LegendEntry* AssignLegendEntry(LegendEntry* self, LegendEntry* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe LegendEntries* AssignLegendEntries(LegendEntries* self, LegendEntries* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe LegendKey* AssignLegendKey(LegendKey* self, LegendKey* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Trendlines* AssignTrendlines(Trendlines* self, Trendlines* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Trendline* AssignTrendline(Trendline* self, Trendline* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Corners* AssignCorners(Corners* self, Corners* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe SeriesLines* AssignSeriesLines(SeriesLines* self, SeriesLines* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe HiLoLines* AssignHiLoLines(HiLoLines* self, HiLoLines* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Gridlines* AssignGridlines(Gridlines* self, Gridlines* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DropLines* AssignDropLines(DropLines* self, DropLines* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe LeaderLines* AssignLeaderLines(LeaderLines* self, LeaderLines* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe UpBars* AssignUpBars(UpBars* self, UpBars* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DownBars* AssignDownBars(DownBars* self, DownBars* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Floor* AssignFloor(Floor* self, Floor* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Walls* AssignWalls(Walls* self, Walls* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe TickLabels* AssignTickLabels(TickLabels* self, TickLabels* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PlotArea* AssignPlotArea(PlotArea* self, PlotArea* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ChartArea* AssignChartArea(ChartArea* self, ChartArea* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Legend* AssignLegend(Legend* self, Legend* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ErrorBars* AssignErrorBars(ErrorBars* self, ErrorBars* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe DataTable* AssignDataTable(DataTable* self, DataTable* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Phonetic* AssignPhonetic(Phonetic* self, Phonetic* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Same pattern for the shape wrapper, which also has several fixed-number Invoke helpers
	/// below.
	/// </summary>
	[SpecialName]
	public static unsafe Shape* AssignShape(Shape* self, Shape* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Shapes* AssignShapes(Shapes* self, Shapes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ShapeRange* AssignShapeRange(ShapeRange* self, ShapeRange* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe GroupShapes* AssignGroupShapes(GroupShapes* self, GroupShapes* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe TextFrame* AssignTextFrame(TextFrame* self, TextFrame* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ConnectorFormat* AssignConnectorFormat(ConnectorFormat* self, ConnectorFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe FreeformBuilder* AssignFreeformBuilder(FreeformBuilder* self, FreeformBuilder* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe ControlFormat* AssignControlFormat(ControlFormat* self, ControlFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe OLEFormat* AssignOLEFormat(OLEFormat* self, OLEFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe LinkFormat* AssignLinkFormat(LinkFormat* self, LinkFormat* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PublishObjects* AssignPublishObjects(PublishObjects* self, PublishObjects* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe OLEDBError* AssignOLEDBError(OLEDBError* self, OLEDBError* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe OLEDBErrors* AssignOLEDBErrors(OLEDBErrors* self, OLEDBErrors* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Phonetics* AssignPhonetics(Phonetics* self, Phonetics* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe PivotLayout* AssignPivotLayout(PivotLayout* self, PivotLayout* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Last of the Assign family; adding a new wrapper type means repeating this same two-line
	/// body.
	/// </summary>
	[SpecialName]
	public static unsafe DisplayUnitLabel* AssignDisplayUnitLabel(DisplayUnitLabel* self, DisplayUnitLabel* dispatchSrc)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// First of the Invoke helpers: each calls one member of the wrapped object with a number fixed
	/// by the helper name, so the caller supplies only the object. The same number appears on
	/// different wrapper types, and each call goes to whichever object it is given.
	/// </summary>
	public static unsafe void InvokeCalloutFormat10(CalloutFormat* self)
	{
		// After the driver come only constants: the member number, 1, and three zeros; the checked
		// cast of 0L to uint cannot fail, so the call never passes caller data.
		InvokeHelper(unchecked((COleDispatchDriver*)self), 10, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeTextEffectFormat10(TextEffectFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 10, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeThreeDFormat12(ThreeDFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 12, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeFillFormat15(FillFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 15, 1u, 0, 0, checked((uint)0L));
	}

	/// <summary>
	/// The application wrapper has seven such helpers; each differs only in the number passed to
	/// InvokeHelper.
	/// </summary>
	public static unsafe void InvokeApplication279(_Application* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 279, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeApplication349(_Application* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 349, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeApplication945(_Application* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 945, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeApplication302(_Application* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 302, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeApplication301(_Application* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 301, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeApplication303(_Application* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 303, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeApplication1805(_Application* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1805, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChart304(_Chart* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChart117(_Chart* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChart1120(_Chart* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1120, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChart1417(_Chart* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1417, 1u, 0, 0, checked((uint)0L));
	}

	/// <summary>
	/// Number 117 is passed for many wrapper types in this block; each call reaches only the object
	/// it is given.
	/// </summary>
	public static unsafe void InvokeSheets117(Sheets* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet304(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet117(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet279(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 279, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet970(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 970, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet1426(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1426, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet794(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 794, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet409(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 409, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet1436(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1436, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheet1437(_Worksheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1437, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeGlobal279(_Global* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 279, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook304(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook973(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 973, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook1452(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1452, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook977(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 977, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook978(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 978, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook946(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 946, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook283(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 283, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook995(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 995, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook1468(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1468, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook1476(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1476, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbook1818(_Workbook* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1818, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbooks277(Workbooks* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 277, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePublishObject117(PublishObject* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWebOptions1915(WebOptions* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1915, 1u, 0, 0, checked((uint)0L));
	}

	/// <summary>
	/// The range wrapper's three fixed calls, like the others, return nothing and take no
	/// arguments, so any effect is on the automation object itself.
	/// </summary>
	public static unsafe void InvokeRange1384(Range* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1384, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeRange1390(Range* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1390, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeRange1812(Range* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1812, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChartEvents304(ChartEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChartEvents1530(ChartEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1530, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChartEvents256(ChartEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 256, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChartEvents1535(ChartEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1535, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChartEvents1536(ChartEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1536, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChartEvents279(ChartEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 279, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeVPageBreak117(VPageBreak* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeHPageBreak117(HPageBreak* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeRecentFile117(RecentFile* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDocEvents304(DocEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDocEvents1530(DocEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1530, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDocEvents279(DocEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 279, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeToolbar117(Toolbar* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeToolbar555(Toolbar* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 555, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeToolbarButton966(ToolbarButton* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 966, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeToolbarButton117(ToolbarButton* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeToolbarButton562(ToolbarButton* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 562, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeToolbarButton967(ToolbarButton* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 967, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeToolbarButton555(ToolbarButton* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 555, 1u, 0, 0, checked((uint)0L));
	}

	/// <summary>
	/// Event-source wrappers use the same helper shape as ordinary objects; nothing here registers
	/// or unregisters event handlers.
	/// </summary>
	public static unsafe void InvokeWorkbookEvents682(WorkbookEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 682, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbookEvents304(WorkbookEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbookEvents1530(WorkbookEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1530, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbookEvents1552(WorkbookEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1552, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorkbookEvents1553(WorkbookEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1553, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeMenuBar304(MenuBar* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeMenuBar117(MenuBar* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeMenuBar555(MenuBar* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 555, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeMenu117(Menu* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeMenuItem117(MenuItem* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeCharts117(Charts* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePivotCache1417(PivotCache* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1417, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePivotCache1834(PivotCache* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1834, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePivotFormula117(PivotFormula* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePivotTable1492(PivotTable* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1492, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePivotTable680(PivotTable* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 680, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePivotField117(PivotField* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePivotItem117(PivotItem* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeOLEObjectEvents1541(OLEObjectEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1541, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeOLEObjectEvents1542(OLEObjectEvents* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1542, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeModule304(Module* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeModule117(Module* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeModules117(Modules* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDialogSheet304(DialogSheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDialogSheet117(DialogSheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDialogSheet1426(DialogSheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1426, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDialogSheet1436(DialogSheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1436, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDialogSheet1437(DialogSheet* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1437, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDialogSheets117(DialogSheets* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWorksheets117(Worksheets* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeName117(Name* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeCustomView496(CustomView* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 496, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeCustomView117(CustomView* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeFormatConditions117(FormatConditions* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeFormatCondition117(FormatCondition* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeComment117(Comment* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeQueryTable1589(_QueryTable* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1589, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeQueryTable117(_QueryTable* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeQueryTable1834(_QueryTable* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1834, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeParameters117(Parameters* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeValidation117(Validation* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeHyperlinks117(Hyperlinks* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeHyperlink1476(Hyperlink* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1476, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeHyperlink117(Hyperlink* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeChartFillFormat1627(ChartFillFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1627, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeLeaderLines117(LeaderLines* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeLeaderLines235(LeaderLines* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 235, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeFloor211(Floor* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 211, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeWalls211(Walls* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 211, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDataTable235(DataTable* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 235, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeDataTable117(DataTable* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	/// <summary>
	/// The shape and shape-range wrappers share several numbers (1675, 117, 1682, 1683, 1689), each
	/// call going to the object passed.
	/// </summary>
	public static unsafe void InvokeShape1675(Shape* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1675, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShape117(Shape* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShape1682(Shape* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1682, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShape1683(Shape* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1683, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShape1689(Shape* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1689, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShape551(Shape* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 551, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShape565(Shape* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 565, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShapes1737(Shapes* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1737, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShapeRange1675(ShapeRange* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1675, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShapeRange117(ShapeRange* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShapeRange1682(ShapeRange* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1682, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShapeRange1683(ShapeRange* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1683, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeShapeRange1689(ShapeRange* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1689, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeConnectorFormat1753(ConnectorFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1753, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeConnectorFormat1755(ConnectorFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1755, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeControlFormat853(ControlFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 853, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeOLEFormat304(OLEFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 304, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokeLinkFormat680(LinkFormat* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 680, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePublishObjects117(PublishObjects* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	public static unsafe void InvokePublishObjects1895(PublishObjects* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 1895, 1u, 0, 0, checked((uint)0L));
	}

	/// <summary>
	/// Last of the Invoke family; adding one means copying this body with a new name and number.
	/// </summary>
	public static unsafe void InvokePhonetics117(Phonetics* self)
	{
		InvokeHelper(unchecked((COleDispatchDriver*)self), 117, 1u, 0, 0, checked((uint)0L));
	}

	/// <summary>
	/// Makes self refer to string data obtained from CloneStringData applied to the source's
	/// header. The character pointer is stored as a 32-bit int and the header sits 16 bytes before
	/// it, so this layout only holds where pointers are 32 bits wide.
	/// </summary>
	[SpecialName]
	public static unsafe CString* CopyStringFrom(CString* self, CString* strSrc)
	{
		// Subtracting 16 from the stored character pointer reaches the header; adding 16 back to
		// the returned header gives the character pointer that self stores.
		CStringData* pData = CloneStringData((CStringData*)(*(int*)strSrc - 16));
		*(int *)self = (int)((nint)pData + 16);
		return self;
	}

	[SpecialName]
	public static unsafe CSimpleString* CopyStringBufferFrom(CSimpleString* self, CSimpleString* strSrc)
	{
		// Same header arithmetic as CopyStringFrom, for the simple string base type; anything self
		// pointed to before is overwritten without being released.
		CStringData* pStringDataSrc = (CStringData*)(*(int*)strSrc - 16);
		*(int *)self = (int)((nint)CloneStringData(pStringDataSrc) + 16);
		return self;
	}

	/// <summary>
	/// Inverse of GetCharacters: a string whose characters begin at 0x1010 has its header at
	/// 0x1000.
	/// </summary>
	public static unsafe CStringData* GetStringData(CSimpleString* self)
	{
		return (CStringData*)(*(int*)self - 16);
	}

	/// <summary>
	/// A negative reference count at offset 12 marks the buffer as locked, which EnsureBufferLength
	/// relies on to avoid forking it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsStringLocked(CStringData* self)
	{
		return (*(int*)((nint)self + 12)) < 0;
	}

	/// <summary>
	/// Raises the reference count at offset 12 atomically; for a locked buffer the count is
	/// negative and is still incremented.
	/// </summary>
	public static unsafe void AddStringReference(CStringData* self)
	{
		InterlockedIncrement((int*)((nint)self + 12));
	}

	/// <summary>
	/// Passes the one code that ThrowIfFailed turns into a memory exception, so this always ends in
	/// that exception.
	/// </summary>
	public static void ThrowOutOfMemory()
	{
		ThrowIfFailed(-2147024882);
	}

	/// <summary>
	/// Throws for every value it receives, including zero and positive codes, so callers call it
	/// only after they have detected a failure.
	/// </summary>
	public static void ThrowIfFailed(int hr)
	{
		// Only this one code takes the memory-exception path; AfxThrowMemoryException does not
		// return, so the OLE throw after it runs for every other code.
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// Characters begin right after the 16-byte header, so the header at 0x1000 gives characters at
	/// 0x1010.
	/// </summary>
	public static unsafe void* GetCharacters(CStringData* self)
	{
		return (void*)((nint)self + 16);
	}

	/// <summary>
	/// Points self at pData's characters without touching either reference count; the caller must
	/// already hold the reference that self now stands for.
	/// </summary>
	public static unsafe void AttachStringData(CSimpleString* self, CStringData* pData)
	{
		*(int *)self = (int)((nint)pData + 16);
	}

	public static unsafe IAtlStringMgr* GetStringManager()
	{
		return AfxGetStringManager();
	}

	/// <summary>
	/// Only destructs in place; the storage stays allocated, unlike DisposeDispatch.
	/// </summary>
	public static unsafe void ReleaseDispatch(COleDispatchDriver* self)
	{
		DestructDispatchDriver(self);
	}

	/// <summary>
	/// Default-constructs the application driver with no interface attached; an interface has to be
	/// attached or created before any member call.
	/// </summary>
	[SpecialName]
	public static unsafe _Application* InitializeApplication(_Application* self)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self));
		return self;
	}

	[SpecialName]
	public static unsafe _Worksheet* InitializeWorksheet(_Worksheet* self)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self));
		return self;
	}

	/// <summary>
	/// Constructs the worksheet driver around pDispatch with auto-release on, so the driver takes
	/// over the caller's reference and releases it when destroyed; the caller must not release it
	/// as well.
	/// </summary>
	[SpecialName]
	public static unsafe _Worksheet* AttachWorksheet(_Worksheet* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	[SpecialName]
	public static unsafe _Workbook* AttachWorkbook(_Workbook* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	[SpecialName]
	public static unsafe Workbooks* AttachWorkbooks(Workbooks* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	/// <summary>
	/// Same default construction for the font wrapper; AttachFont below is the form that takes an
	/// existing interface.
	/// </summary>
	[SpecialName]
	public static unsafe Font* InitializeFont(Font* self)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self));
		return self;
	}

	[SpecialName]
	public static unsafe Font* AttachFont(Font* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	[SpecialName]
	public static unsafe Range* InitializeRange(Range* self)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self));
		return self;
	}

	[SpecialName]
	public static unsafe Range* AttachRange(Range* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	[SpecialName]
	public static unsafe Borders* AttachBorders(Borders* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	[SpecialName]
	public static unsafe Worksheets* InitializeWorksheets(Worksheets* self)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self));
		return self;
	}

	[SpecialName]
	public static unsafe Worksheets* AttachWorksheets(Worksheets* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	[SpecialName]
	public static unsafe Border* AttachBorder(Border* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	[SpecialName]
	public static unsafe Interior* AttachInterior(Interior* self, IDispatch* pDispatch)
	{
		ConstructDispatchDriver(unchecked((COleDispatchDriver*)self), pDispatch, 1);
		return self;
	}

	/// <summary>
	/// Destructs the driver, then frees its memory only when bit 0 of g is set, so g of 0 suits
	/// objects that live inside other storage and g of 1 suits heap objects.
	/// </summary>
	public static unsafe void* DisposeDispatch(COleDispatchDriver* self, uint g)
	{
		DestructDispatchDriver(self);
		if ((g & 1u) != 0u)
		{
			delete(self);
		}
		// Returns self even after freeing it; the pointer is then only a value and must not be
		// dereferenced.
		return self;
	}

	/// <summary>
	/// Reads the int at offset 4 of the exporter; when it is zero nothing is called and 0 is
	/// returned, otherwise SetExporterVisible gets it with bShow and the result is 1.
	/// </summary>
	public static unsafe int ShowExporter(CExporter* self, int bShow)
	{
		int handle = *(int*)((nint)self + 4);
		if (handle == 0)
		{
			return 0;
		}
		// The return value of SetExporterVisible is not consulted, so 1 only means a nonzero value
		// was found at offset 4.
		SetExporterVisible((uint)handle, bShow);
		return 1;
	}

	/// <summary>
	/// The Release helpers for each wrapper type only cast and destruct in place; none of them
	/// frees the wrapper's memory.
	/// </summary>
	public static unsafe void ReleaseWorksheets(Worksheets* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	public static unsafe void ReleaseRange(Range* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	public static unsafe void ReleaseInterior(Interior* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	/// <summary>
	/// Copies a 52-byte cell value field by field: ints at 0 and 4, a variant at 8 through 23, ints
	/// at 24 to 40, one byte at 44 and a string at 48. The variant and string go through their
	/// assignment routines so their owned data is copied properly rather than byte for byte.
	/// </summary>
	[SpecialName]
	public static unsafe st_CellValue* CopyCellValue(st_CellValue* self, st_CellValue* pSrc)
	{
		*(int *)self = *(int *)pSrc;
		*(int *)((nint)self + 4) = *(int *)((nint)pSrc + 4);
		// The variant at offset 8 is assigned, not raw-copied, so self must already hold a valid
		// variant there.
		AssignVariant((COleVariant*)((nint)self + 8), (COleVariant*)((nint)pSrc + 8));
		*(int *)((nint)self + 24) = *(int *)((nint)pSrc + 24);
		*(int *)((nint)self + 28) = *(int *)((nint)pSrc + 28);
		*(int *)((nint)self + 32) = *(int *)((nint)pSrc + 32);
		*(int *)((nint)self + 36) = *(int *)((nint)pSrc + 36);
		*(int *)((nint)self + 40) = *(int *)((nint)pSrc + 40);
		*(byte*)((nint)self + 44) = *(byte*)((nint)pSrc + 44);
		// The string at offset 48 is assigned through AssignStringBuffer for the same reason, so
		// self must already hold a constructed string at that offset.
		AssignStringBuffer((CSimpleString*)((nint)self + 48), (CSimpleString*)((nint)pSrc + 48));
		return self;
	}

	/// <summary>
	/// Drives CopyRangeToRow with the fixed source columns col_l to col_r starting at row_l, and a
	/// destination row that grows with a doubling block count. A negative nRepeat returns 0 without
	/// copying; zero returns 1 without copying.
	/// </summary>
	public static unsafe int ExportRepeatedRange(CExporter* self, int col_l, int row_l, int col_r, int row_r, int nRepeat)
	{
		if (nRepeat < 0)
		{
			return 0;
		}
		if (nRepeat == 0)
		{
			return 1;
		}
		// From here on nRepeat counts one more than requested, and both the bit count and the
		// final remainder are taken from this value.
		nRepeat++;
		int nBits = 0;
		// Counts the bits up to the highest set bit: 6, binary 110, gives nBits of 3.
		for (int rest = nRepeat; rest != 0; rest >>= 1)
		{
			nBits++;
		}
		// Rows per block; row_l 10 and row_r 11 give nHeight 2.
		int nHeight = row_r - row_l + 1;
		int nBlocks = 1;
		// Runs nBits minus 1 times, doubling nBlocks after each call; for a requested 5 (now 6,
		// nBits 3) it runs twice, with nBlocks 1 and then 2.
		for (int nStep = nBits - 1; nStep > 0; nStep--)
		{
			// The destination row is (nBlocks - 1) * nHeight + row_r: with nHeight 2 and row_r 11
			// the two calls get 11 and then 13.
			CopyRangeToRow(self, col_l, row_l, col_r, (nBlocks - 1) * nHeight + row_r);
			nBlocks <<= 1;
		}
		// After the loop nBlocks is a power of two; for 6 it is 4, so remaining is 6 - 4 - 1 = 1.
		int remaining = nRepeat - nBlocks - 1;
		if (remaining >= 0)
		{
			// Destination row nHeight * remaining + row_r, here 2 * 1 + 11 = 13; when remaining is
			// negative, as for a requested 3 (4 - 4 - 1), this last call is skipped.
			int nRow = nHeight * remaining + row_r;
			CopyRangeToRow(self, col_l, row_l, col_r, nRow);
		}
		return 1;
	}

	public static unsafe void ReleaseWorkbooks(Workbooks* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	public static unsafe void ReleaseWorksheet(_Worksheet* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	public static unsafe void ReleaseBorders(Borders* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	public static unsafe void ReleaseBorder(Border* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	/// <summary>
	/// Assigns into a driver that already exists instead of constructing one, so self must be
	/// constructed, whether by an Initialize, Attach or Assign helper, before this is called.
	/// </summary>
	[SpecialName]
	public static unsafe Border* CopyBorder(Border* self, Border* dispatchSrc)
	{
		AssignDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Worksheets* CopyWorksheets(Worksheets* self, Worksheets* dispatchSrc)
	{
		AssignDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	[SpecialName]
	public static unsafe Range* CopyRange(Range* self, Range* dispatchSrc)
	{
		AssignDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	public static unsafe void ReleaseFont(Font* self)
	{
		DestructDispatchDriver((COleDispatchDriver*)self);
	}

	[SpecialName]
	public static unsafe Font* CopyFont(Font* self, Font* dispatchSrc)
	{
		AssignDispatchDriver(unchecked((COleDispatchDriver*)self), unchecked((COleDispatchDriver*)dispatchSrc));
		return self;
	}

	/// <summary>
	/// Same shape as DisposeDispatch but goes through ReleaseWorksheet; bit 0 of g again decides
	/// whether the memory is freed.
	/// </summary>
	public static unsafe void* DisposeWorksheet(_Worksheet* self, uint g)
	{
		ReleaseWorksheet(self);
		if ((g & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// The element count lives at offset 8 of the array object, the same offset GetCellValueAt
	/// checks against.
	/// </summary>
	public static unsafe int GetCellValueCount(CellValueArray* self)
	{
		return *(int*)((nint)self + 8);
	}

	/// <summary>
	/// Returns the address of element nIndex, never a copy; the data pointer at offset 4 plus
	/// nIndex * 52 gives element 2 at base + 104.
	/// </summary>
	public static unsafe st_CellValue* GetCellValueAt(CellValueArray* self, int nIndex)
	{
		// Both bounds are checked: index -1 or an index equal to the count throws instead of
		// returning.
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			// The address is built in 32-bit int arithmetic, so this depends on 32-bit pointers
			// just as the string helpers do.
			return (st_CellValue*)(nIndex * 52 + *(int*)((nint)self + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int GetCellFontCount(CellFontArray* self)
	{
		return *(int*)((nint)self + 8);
	}

	/// <summary>
	/// Same bounds rule as GetCellValueAt with 32-byte elements: element 3 sits at base + 96.
	/// </summary>
	public static unsafe st_CellFont* GetCellFontAt(CellFontArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (st_CellFont*)(nIndex * 32 + *(int*)((nint)self + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Measures pszSrc and hands it with its length to the three-argument SetStringFromWide; a null
	/// source is treated as an empty string instead of being passed to wcslen.
	/// </summary>
	[SpecialName]
	public static unsafe CString* CopyStringFromWide(CString* self, ushort* pszSrc)
	{
		int nNewLength;
		if (pszSrc == null)
		{
			nNewLength = 0;
		}
		else
		{
			nNewLength = (int)wcslen(pszSrc);
		}
		SetStringFromWide((CSimpleString*)self, pszSrc, nNewLength);
		return self;
	}

	/// <summary>
	/// Same null-to-zero rule as CopyStringFromWide, applied to the base string type.
	/// </summary>
	[SpecialName]
	public static unsafe CSimpleString* AssignStringBufferFromWide(CSimpleString* self, ushort* pszSrc)
	{
		int nNewLength;
		if (pszSrc == null)
		{
			nNewLength = 0;
		}
		else
		{
			nNewLength = (int)wcslen(pszSrc);
		}
		SetStringFromWide(self, pszSrc, nNewLength);
		return self;
	}

	/// <summary>
	/// Two-argument form that only measures the source; the three-argument overload it calls does
	/// the copying.
	/// </summary>
	public static unsafe void SetStringFromWide(CSimpleString* self, ushort* pszSrc)
	{
		int nNewLength;
		if (pszSrc == null)
		{
			nNewLength = 0;
		}
		else
		{
			nNewLength = (int)wcslen(pszSrc);
		}
		SetStringFromWide(self, pszSrc, nNewLength);
	}

	/// <summary>
	/// Returns the stored character pointer without checking the reference count, so writing
	/// through it also changes every string that shares the buffer.
	/// </summary>
	public static unsafe ushort* GetStringBuffer(CSimpleString* self)
	{
		return (ushort*)*(int*)self;
	}

	/// <summary>
	/// nChars counts UTF-16 units, so the byte count is twice that: 5 characters move 10 bytes;
	/// overlapping ranges are allowed.
	/// </summary>
	public static unsafe void CopyWideChars(ushort* pchDest, ushort* pchSrc, int nChars)
	{
		memmove(pchDest, pchSrc, (uint)(nChars << 1));
	}

	/// <summary>
	/// Null gives 0 rather than reaching wcslen, which does not accept null.
	/// </summary>
	public static unsafe int GetWideLength(ushort* psz)
	{
		if (psz == null)
		{
			return 0;
		}
		return (int)wcslen(psz);
	}

	/// <summary>
	/// No buffer size is passed, so pszBuffer must hold at least CountFormattedWideChars(pszFormat,
	/// args) + 1 units.
	/// </summary>
	public static unsafe int FormatWideString(ushort* pszBuffer, ushort* pszFormat, sbyte* args)
	{
		return vswprintf(pszBuffer, pszFormat, args);
	}

	/// <summary>
	/// Returns a writable character pointer with room for at least nMinBufferLength characters,
	/// reallocating only when the current buffer can't be written in place or is too small.
	/// </summary>
	public static unsafe ushort* EnsureBufferLength(CSimpleString* self, int nMinBufferLength)
	{
		CStringData* pOldData = (CStringData*)(*(int*)self - 16);
		// The expression is negative when either part is: 1 minus the count is negative for a
		// shared buffer (count 2 gives -1), and the allocated size minus the minimum is negative
		// when the buffer is short (10 - 20 gives -10). A locked buffer with a count of -1 gives
		// 2, so it reallocates only when too small.
		if ((1 - *(int*)((nint)pOldData + 12) | *(int*)((nint)pOldData + 8) - nMinBufferLength) < 0)
		{
			ReallocateString(self, nMinBufferLength);
		}
		// The pointer is read again after any reallocation, because ReallocateString may move the
		// characters.
		return (ushort*)*(int*)self;
	}

	/// <summary>
	/// Same test as EnsureBufferLength, applied to a requested length.
	/// </summary>
	public static unsafe ushort* EnsureStringLength(CSimpleString* self, int nLength)
	{
		CStringData* pOldData = (CStringData*)(*(int*)self - 16);
		if ((1 - *(int*)((nint)pOldData + 12) | *(int*)((nint)pOldData + 8) - nLength) < 0)
		{
			ReallocateString(self, nLength);
		}
		return (ushort*)*(int*)self;
	}

	/// <summary>
	/// Never shrinks the string: the target becomes the larger of nLength and the current length at
	/// offset 4 of the header. A shared buffer is forked into a private copy; an unshared one grows
	/// only when its allocated size at offset 8 is too small.
	/// </summary>
	public static unsafe void ReallocateString(CSimpleString* self, int nLength)
	{
		CStringData* pOldData = (CStringData*)(*(int*)self - 16);
		int nCurLength = *(int*)((nint)pOldData + 4);
		if (nCurLength > nLength)
		{
			nLength = nCurLength;
		}
		// Only a count above 1 forks; a locked buffer, whose count is negative, and a sole owner,
		// whose count is 1, are grown in place.
		if (*(int*)((nint)pOldData + 12) > 1)
		{
			ForkString(self, nLength);
		}
		else
		{
			int nAllocLength = *(int*)((nint)pOldData + 8);
			if (nAllocLength < nLength)
			{
				int nNewLength = nAllocLength;
				// Sizes of 1024 or less double and larger ones grow by 1024: 100 becomes 200 and
				// 2000 becomes 3024.
				if (nNewLength > 1024)
				{
					nNewLength = nNewLength + 1024;
				}
				else
				{
					nNewLength <<= 1;
				}
				// When that growth still falls short, the exact need wins: an allocated size of 10
				// and a need of 50 give 20, then 50.
				if (nNewLength < nLength)
				{
					nNewLength = nLength;
				}
				ReallocateStringBuffer(self, nNewLength);
			}
		}
	}

	/// <summary>
	/// Shared means the count is above 1; a locked buffer, with a negative count, is never reported
	/// as shared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsStringShared(CStringData* self)
	{
		return (*(int*)((nint)self + 12)) > 1;
	}

	/// <summary>
	/// Returns the formatted length without the terminator, the figure FormatWideString's buffer
	/// must exceed by one.
	/// </summary>
	public static unsafe int CountFormattedWideChars(ushort* pszFormat, sbyte* args)
	{
		return _vscwprintf(pszFormat, args);
	}

	/// <summary>
	/// Assigns through the base-string routine, so a CString and its simple base are handled the
	/// same way here.
	/// </summary>
	[SpecialName]
	public static unsafe CString* AssignStringFrom(CString* self, CString* strSrc)
	{
		AssignStringBuffer((CSimpleString*)self, (CSimpleString*)strSrc);
		return self;
	}

	/// <summary>
	/// Treats the safe array object as the variant it begins with and clears it, which releases the
	/// array it holds.
	/// </summary>
	public static unsafe void ClearSafeArray(COleSafeArray* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	/// <summary>
	/// Only reinterprets the pointer; the object and the variant are at the same address.
	/// </summary>
	public static unsafe tagVARIANT* GetVariantPointer(COleVariant* self)
	{
		return (tagVARIANT*)self;
	}

	public static unsafe void ClearSafeArrayData(COleSafeArray* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	[SpecialName]
	public static unsafe COleVariant* SetVariantFromString(COleVariant* self, CString* strSrc)
	{
		*(short*)self = 0;
		// The type field was zeroed just above, so the assignment sees an empty variant and does
		// not try to free whatever stale bytes self held.
		AssignVariant(self, strSrc);
		return self;
	}

	/// <summary>
	/// Returns the address of element nIndex in a 4-byte-per-element array: index 3 gives base +
	/// 12. An index outside 0 to count - 1 throws.
	/// </summary>
	public static unsafe uint* GetUIntElementRef(CUIntArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (uint*)(nIndex * 4 + *(int*)((nint)self + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Identical to GetUIntElementRef: same bounds check and same address arithmetic.
	/// </summary>
	public static unsafe uint* GetUIntElementPointer(CUIntArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (uint*)(nIndex * 4 + *(int*)((nint)self + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int GetUIntCount(CUIntArray* self)
	{
		return *(int*)((nint)self + 8);
	}

	/// <summary>
	/// Appends by writing at index count, which SetUIntAtGrow extends past the end; the returned
	/// index is the count read before the call, so an empty array returns 0.
	/// </summary>
	public static unsafe int AddUInt(CUIntArray* self, uint newElement)
	{
		int nIndex = *(int*)((nint)self + 8);
		SetUIntAtGrow(self, nIndex, newElement);
		return nIndex;
	}

	[SpecialName]
	public static unsafe COleVariant* SetVariantFromWide(COleVariant* self, ushort* lpszSrc)
	{
		*(short*)self = 0;
		// As in SetVariantFromString, the type was zeroed first so the assignment treats self as
		// empty.
		AssignVariant(self, lpszSrc);
		return self;
	}

	public static unsafe ushort* GetStringPointer(CSimpleString* self)
	{
		return (ushort*)*(int*)self;
	}

	public static unsafe void ClearVariant(COleVariant* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	/// <summary>
	/// Leaves the variant empty without freeing anything, so it is for fresh storage; ClearVariant
	/// is the form for a variant that may own data.
	/// </summary>
	[SpecialName]
	public static unsafe COleVariant* InitializeVariant(COleVariant* self)
	{
		AfxVariantInit((tagVARIANT*)self);
		return self;
	}

	/// <summary>
	/// Treats pv as a resource number only when it is nonzero and fits in 16 bits, the usual way a
	/// small integer is passed in place of a string pointer; a real string address has higher bits
	/// set and gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool LoadStringFromResource(CString* self, void* pv)
	{
		bool bRet = false;
		// The mask keeps every bit above the low 16: pv of 101 passes, while an address such as
		// 0x00401000 fails.
		if (pv != null && ((nint)pv & (nint)(-65536)) == 0)
		{
			// Truncating to ushort keeps only the resource number; the outer test has already made
			// sure no higher bits were dropped.
			uint nID = (ushort)(nint)pv;
			HINSTANCE__* hModule = AfxFindStringResourceHandle(nID);
			if (hModule != null)
			{
				LoadStringById(self, hModule, nID);
			}
			// Set even when no module holds the string, so true means pv was a resource number,
			// not that self was loaded; self is then left as it was.
			bRet = true;
		}
		return bRet;
	}

	/// <summary>
	/// Finds the module holding nID and loads from it with the three-argument overload; if no
	/// module holds it, 0 is returned and self is not touched.
	/// </summary>
	public static unsafe int LoadStringById(CString* self, uint nID)
	{
		HINSTANCE__* hInst = AfxFindStringResourceHandle(nID);
		if (hInst == null)
		{
			return 0;
		}
		return LoadStringById(self, hInst, nID);
	}

	public static unsafe HINSTANCE__* GetStringResourceHandle(uint nID)
	{
		return AfxFindStringResourceHandle(nID);
	}

	public static unsafe ATLSTRINGRESOURCEIMAGE* FindStringResourceImage(HINSTANCE__* hInstance, uint id)
	{
		// String resources are stored sixteen to a block and blocks are numbered from 1, so id 35
		// is looked up as block (35 >> 4) + 1 = 3; the block number and the type are both passed
		// as small integers cast to pointers.
		HRSRC__* hResource = FindResourceW(hInstance, (ushort*)((id >> 4) + 1u), (ushort*)6);
		if (hResource == null)
		{
			return null;
		}
		// The id itself, not the block number, goes to GetStringResourceImage, which needs it to
		// pick the string inside the block.
		return GetStringResourceImage(hInstance, hResource, id);
	}

	/// <summary>
	/// Returns nLength unchanged for any input; pszSrc is not read.
	/// </summary>
	public static unsafe int ClampStringLength(ushort* pszSrc, int nLength)
	{
		return nLength;
	}

	/// <summary>
	/// Always returns 3 regardless of input.
	/// </summary>
	public static uint GetStringFormatFlags()
	{
		return 3u;
	}

	/// <summary>
	/// Exchanges through the 32-bit routine by narrowing the pointer to int, so it depends on
	/// pointers being 32 bits, like the rest of this layout.
	/// </summary>
	public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
	{
		return (void*)InterlockedExchange((int*)pp, (int)(nint)pNew);
	}

	/// <summary>
	/// A file time span is a single 64-bit value here, so assignment is one eight-byte copy.
	/// </summary>
	[SpecialName]
	public static unsafe CFileTimeSpan* AssignFileTimeSpan(CFileTimeSpan* self, CFileTimeSpan* span)
	{
		*(long*)self = *(long*)span;
		return self;
	}

	/// <summary>
	/// Assignment copies nothing from dcSrc; self is returned unchanged.
	/// </summary>
	[SpecialName]
	public static unsafe CDumpContext* AssignDumpContext(CDumpContext* self, CDumpContext* dcSrc)
	{
		return self;
	}

	/// <summary>
	/// Gives self a new BSTR that is a byte-exact copy of src, or null when src is null. If src was
	/// non-null but the copy could not be allocated, self is set to null and a memory exception is
	/// thrown.
	/// </summary>
	[SpecialName]
	public static unsafe CComBSTR* AssignBstr(CComBSTR* self, CComBSTR* src)
	{
		int copy;
		// The stored BSTR pointer is read as a 32-bit value; zero means src holds no string.
		uint source = (uint)(*(int*)src);
		if (source == 0u)
		{
			copy = 0;
		}
		else
		{
			// Copying by byte length, not by characters, keeps embedded nulls and odd byte counts
			// intact.
			copy = (int)(nint)SysAllocStringByteLen((sbyte*)*(int*)src, SysStringByteLen((ushort*)source));
		}
		*(int *)self = copy;
		// A null result from a null source is normal; only a failed copy of a real string throws,
		// and by then self already holds null.
		if (*(int *)src != 0 && copy == 0)
		{
			ThrowIfFailed(-2147024882);
		}
		return self;
	}

	/// <summary>
	/// Returns a new copy the caller must free, or null when self holds none; self keeps its own
	/// string.
	/// </summary>
	public static unsafe ushort* CopyBstr(CComBSTR* self)
	{
		uint source = (uint)(*(int*)self);
		if (source == 0u)
		{
			return null;
		}
		return SysAllocStringByteLen((sbyte*)*(int*)self, SysStringByteLen((ushort*)source));
	}

	/// <summary>
	/// Empty means no BSTR is held at all; an allocated zero-length string still counts as not
	/// empty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsBstrEmpty(CComBSTR* self)
	{
		return *(int*)self == 0;
	}

	/// <summary>
	/// Zeroing the type before VariantCopy matters because VariantCopy clears its destination
	/// first, and must not try to free bytes self held before. On failure the variant is marked
	/// with type 10 and the failure code is stored at offset 8, so the error travels in the value
	/// instead of being thrown.
	/// </summary>
	[SpecialName]
	public static unsafe CComVariant* AssignComVariant(CComVariant* self, CComVariant* varSrc)
	{
		*(short*)self = 0;
		// Self is a freshly emptied variant at this point, so whatever VariantCopy clears is
		// empty.
		int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			*(short*)self = 10;
			*(int *)((nint)self + 8) = hr;
		}
		return self;
	}

	/// <summary>
	/// Returns VariantCopy's result as is, leaving any error handling to the caller; self must
	/// already hold a valid variant because its type is not zeroed first.
	/// </summary>
	public static unsafe int CopyVariantFrom(CComVariant* self, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)self, pSrc);
	}

	/// <summary>
	/// Records a failure in the variant exactly as AssignComVariant does and returns normally;
	/// nothing is thrown. Self must hold a valid variant beforehand, since its type is not zeroed.
	/// </summary>
	public static unsafe void CopyVariantOrThrow(CComVariant* self, tagVARIANT* pSrc)
	{
		int hr = VariantCopy((tagVARIANT*)self, pSrc);
		if (hr < 0)
		{
			*(short*)self = 10;
			*(int *)((nint)self + 8) = hr;
		}
	}

	/// <summary>
	/// Appends a copy of newElement and returns the index it got, which equals the count before the
	/// call: an array of 4 stores at index 4 and now holds 5.
	/// </summary>
	public static unsafe int AppendCellValue(CellValueArray* self, st_CellValue* newElement)
	{
		int nIndex = *(int*)((nint)self + 8);
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		// The array is resized before the slot address is computed, because growing may move the
		// elements to a new block.
		SetCellValueCount(self, nIndex + 1, -1);
		// The slot address is read from offset 4 after the resize, so it points into the current
		// block.
		CopyCellValue((st_CellValue*)(nIndex * 52 + *(int*)((nint)self + 4)), newElement);
		return nIndex;
	}

	/// <summary>
	/// Writes the count and then the raw elements, or reads a count, resizes to it and then reads
	/// the raw elements into the resized block.
	/// </summary>
	public static unsafe void SerializeCellValues(CellValueArray* self, CArchive* ar)
	{
		// Bit 0 of the int at offset 24 of the archive selects the direction: clear means writing,
		// set means reading.
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			WriteArchiveCount(ar, (uint)(*(int*)((nint)self + 8)));
		}
		else
		{
			// The stored count sets the new array size before anything is read into it, so the
			// element block is big enough.
			uint nNewSize = ReadArchiveCount(ar);
			SetCellValueCount(self, (int)nNewSize, -1);
		}
		// Count and data pointer are read only now, after any resize, so reading fills the new
		// block with the new count.
		SerializeCellValueArray(ar, (st_CellValue*)*(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	/// <summary>
	/// Destroys the cell value's contents, then frees its memory only if bit 0 of g is set, like
	/// the other Dispose helpers.
	/// </summary>
	public static unsafe void* DisposeCellValue(st_CellValue* self, uint g)
	{
		DestroyCellValue(self);
		if ((g & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Overwrites element nIndex with a copy of newElement, first growing the array to nIndex + 1
	/// if the index is at or past the end; a negative index throws.
	/// </summary>
	public static unsafe void SetCellValueAt(CellValueArray* self, int nIndex, st_CellValue* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		// Setting index 7 in an array of 3 grows it to 8; the elements in between get whatever
		// SetCellValueCount gives them.
		if (nIndex >= *(int*)((nint)self + 8))
		{
			SetCellValueCount(self, nIndex + 1, -1);
		}
		CopyCellValue((st_CellValue*)(nIndex * 52 + *(int*)((nint)self + 4)), newElement);
	}

	/// <summary>
	/// Moves nCount 52-byte elements to or from the archive as raw bytes, in chunks, in the
	/// direction set by bit 0 of the int at offset 24; a count of zero moves nothing.
	/// </summary>
	public static unsafe void SerializeCellValueArray(CArchive* ar, st_CellValue* pElements, int nCount)
	{
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			uint cbWrite = (uint)nCount;
			st_CellValue* pOb = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					// 41297762 elements of 52 bytes make 2147483624 bytes, just under
					// int.MaxValue, so each chunk's byte count fits both the archive call and the
					// int cast used to step the pointer.
					uint nCurrSize = ((cbWrite < 41297762u) ? cbWrite : 41297762u);
					uint nBytes = nCurrSize * 52u;
					WriteArchive(ar, pOb, nBytes);
					cbWrite -= nCurrSize;
					// Steps past the bytes just written; the int cast is exact because a chunk
					// never exceeds 2147483624 bytes.
					pOb = (st_CellValue*)(((int)nBytes) + (nint)pOb);
				}
				while (cbWrite > 0u);
			}
			return;
		}
		// Reading mirrors writing with the same chunk limit, filling elements at pElements in
		// order.
		uint cbRead = (uint)nCount;
		st_CellValue* pOb2 = pElements;
		if ((uint)nCount <= 0u)
		{
			return;
		}
		do
		{
			uint nCurrSize2 = ((cbRead < 41297762u) ? cbRead : 41297762u);
			uint nBytes2 = nCurrSize2 * 52u;
			ReadArchive(ar, pOb2, nBytes2);
			cbRead -= nCurrSize2;
			pOb2 = (st_CellValue*)(((int)nBytes2) + (nint)pOb2);
		}
		while (cbRead > 0u);
	}

	/// <summary>
	/// Frees nothing: this is the matching delete for the placement new below, used only if
	/// construction at a given address fails.
	/// </summary>
	public static unsafe void delete(void* memory, void* place)
	{
	}

	/// <summary>
	/// Placement new: size is ignored and the object is built in the storage at _P, which the
	/// caller owns and must keep alive.
	/// </summary>
	public static unsafe void* @new(uint size, void* _P)
	{
		return _P;
	}

	/// <summary>
	/// Does nothing with pOb; no object is freed or destroyed here.
	/// </summary>
	public static unsafe void DisposeObject(CObject* pOb)
	{
	}

	/// <summary>
	/// Returns the same pointer it receives, neither copying nor counting a reference.
	/// </summary>
	[SpecialName]
	public static unsafe CObject* GetObjectRef(CObject* pOb)
	{
		return pOb;
	}
}
