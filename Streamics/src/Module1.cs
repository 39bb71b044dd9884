/*
 * Connects managed code to native part and platform data. It declares the native constructors,
 * destructors, iterators and string helpers it calls, and wraps native objects in small managed
 * helpers that read or write raw memory. Most wrappers touch only the first 8 bytes of an object,
 * so each depends on that field sitting at offset 0. GCHandle roots let native structs hold
 * managed objects, and debug printers write service part and platform records. Initialize, Cleanup
 * and DomainUnload share a load counter, while the lock and the _initatexit functions set up exit
 * lists. Defining DEBUG keeps every Debug.WriteLine call compiled in.
 */
#define DEBUG

using System;

internal partial class Module1
{
    /// <summary>
    /// DomainUnload sets this to 1 through Interlocked.Exchange, and only the caller that finds it
    /// at 0 goes on, so the unload steps run at most once; ResetUninitialized clears it.
    /// FixedAddressValueType keeps each of these statics at one address, so native code can hold a
    /// pointer to it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Uninitialized;

    /// <summary>
    /// A progress marker; ResetInitializedVtables puts it back to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress InitializedVtables;

    /// <summary>
    /// A progress marker; ResetInitializedNative puts it back to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress InitializedNative;

    /// <summary>
    /// DomainUnload does nothing while this is 0, and ResetInitialized sets it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Initialized;

    /// <summary>
    /// ResetIsDefaultDomain clears this flag to false.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool IsDefaultDomain;

    /// <summary>
    /// A progress marker; ResetInitializedPerProcess puts it back to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress InitializedPerProcess;

    /// <summary>
    /// A progress marker; ResetInitializedPerAppDomain puts it back to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress InitializedPerAppDomain;

    /// <summary>
    /// End marker of the per-domain exit list. _initatexit_app_domain sets it equal to the begin
    /// pointer, so a fresh list holds no entries.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw value of a GCHandle for the lock object. GetLockHandle turns a non-null value back into
    /// a handle, and SetLockObject sets it to null before byb receives the new object.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* LockHandle;

    /// <summary>
    /// Net count of InitializeLock calls over UninitializeLock calls. It changes with plain ++ and
    /// --, not Interlocked, and RemoveLockReference hands teardown to byd when the count reaches 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int LockRefCount;

    /// <summary>
    /// Capacity of the per-domain exit list in entries. _initatexit_app_domain sets it to 32, which
    /// matches its 256-byte buffer at 8 bytes per entry.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the per-domain exit list, stored in EncodePointer form. It must go through
    /// DecodePointer before its entries are read.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses EncodePointer within the same process. The exit-list pointers stored by the
    /// _initatexit functions must pass through it before they are dereferenced.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern unsafe public static void* DecodePointer(void* _Ptr);

    /// <summary>
    /// The _initatexit functions pass each newly allocated exit-list buffer through this, so the
    /// begin and end fields never hold the plain address.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    extern unsafe public static void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Declarations marked MethodImplOptions.Unmanaged have native bodies and no DllImport. Across
    /// them, the first pointer is the object acted on; the construct, copy, assign and move forms
    /// also return a pointer of that same type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void ExceptionPtrDestroy(std.exception_ptr* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.exception_ptr* ExceptionPtrCopy(std.exception_ptr* p0, std.exception_ptr* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void GuidValueInit(std.eb* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void GuidValueFromGuid(std.eb* p0, _GUID* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void GuidValueDestroy(std.eb* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.eb* GuidValueCreate(std.eb* p0);

    /// <summary>
    /// WStringToString and ToManagedString(std.dp*) read the length and the data pointer through
    /// this pair.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static ulong WStringLength(std.dp* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static char* WStringData(std.dp* p0);

    /// <summary>
    /// DestroyPartParameters and DestroyDownloadPlatformInfo both call this on the first bytes of
    /// their objects.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void WStringDestroy(std.dp* p0);

    /// <summary>
    /// Three construction forms of one wide string type: from another instance, from a character
    /// pointer plus a count, and with only the target storage. p0 is the storage filled in and also
    /// the return type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* WStringConstruct(std.dp* p0, std.dp* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* WStringConstruct(std.dp* p0, char* p1, ulong p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* WStringConstruct(std.dp* p0);

    /// <summary>
    /// NarrowStringToString and ToManagedString(std.dn*) read length and data through this pair
    /// before handing both to bkv.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static ulong StringLength(std.dn* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static sbyte* StringData(std.dn* p0);

    /// <summary>
    /// DeleteString calls this first, before deciding whether to hand the memory to delete.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void StringDestroy(std.dn* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dn* StringCopy(std.dn* p0, std.dn* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    /// <summary>
    /// AllocateCharBuffer and AllocateWideCharBuffer store its result in the first 8 bytes of their
    /// holder object. The Free helpers pass that same slot value to FreeMemory(void*).
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void* AllocateMemory(ulong p0);

    /// <summary>
    /// GetWideCharCount calls this with a null output pointer and an output size of 0, the form
    /// that converts nothing and only reports the required count of UTF-16 units.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void FreeMemory(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.exception* ExceptionCopy(std.exception* p0, std.exception* p1);

    /// <summary>
    /// DestroyBadWeakPtr and DestroyBadOptionalAccess both end here, after casting to the plain
    /// exception type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void ExceptionDestroy(std.exception* p0);

    /// <summary>
    /// DestroyBadAnyCast, DestroyBadLexicalCast, DestroyNegativeOverflow, DestroyBadNumericCast and
    /// DestroyPositiveOverflow all funnel into this destructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void BadCastDestroy(std.bad_cast* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.bad_cast* BadCastCopy(std.bad_cast* p0, std.bad_cast* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void LogicErrorDestroy(std.logic_error* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void InvalidArgumentDestroy(std.invalid_argument* p0);

    /// <summary>
    /// All five date-error Destroy helpers end in this call after casting to out_of_range.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void OutOfRangeDestroy(std.out_of_range* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void RuntimeErrorDestroy(std.runtime_error* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.runtime_error* RuntimeErrorCopy(std.runtime_error* p0, std.runtime_error* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void BoostExceptionDestroy(boost.exception* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void CloneBaseDestroy(boost.exception_detail.clone_base* p0);

    /// <summary>
    /// Assign(MStlIteratorFeatureFeature*) reuses this assignment by casting both iterators to the
    /// const type declared here.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static MStlIteratorFeatureFeatureConst* FeatureIteratorAssign(MStlIteratorFeatureFeatureConst* p0, MStlIteratorFeatureFeatureConst* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static MStlIteratorFeatureSurface* SurfaceIteratorAssign(MStlIteratorFeatureSurface* p0, MStlIteratorFeatureSurface* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void SurfaceIteratorDestroy(MStlIteratorFeatureSurface* p0);

    /// <summary>
    /// Return values marked MarshalAs U1 are one-byte booleans on the native side. In these
    /// iterator declarations, Next takes the iterator and returns the same pointer type, and
    /// Current returns a pointer to the element.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool DownloadPartIteratorNotEqual(std.mm* p0, std.mm* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mm* DownloadPartIteratorNext(std.mm* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.DownloadPartInfo* DownloadPartIteratorCurrent(std.mm* p0);

    /// <summary>
    /// AssignLabelTagSet forwards to this after casting both sets to the native set type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mn* LabelTagSetAssign(std.mn* p0, std.mn* p1);

    /// <summary>
    /// DestroyLabelTagSet forwards here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void LabelTagSetDestroy(std.mn* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mn* LabelTagSetMoveAssign(std.mn* p0, std.mn* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mn* LabelTagSetConstruct(std.mn* p0, std.mn* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mn* LabelTagSetMoveConstruct(std.mn* p0, std.mn* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mn* LabelTagSetConstruct(std.mn* p0);

    /// <summary>
    /// Begin and End take the list plus caller storage for a position and return a pointer of that
    /// storage type, so the same buffer can be passed straight to NotEqual.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mm* DownloadPartListBegin(std.ml* p0, std.mm* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mm* DownloadPartListEnd(std.ml* p0, std.mm* p1);

    /// <summary>
    /// DestroyOffsetSeparator casts its separator and calls this.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void SeparatorDestroy(std.mq* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.nm* TokenizerCopy(std.nm* p0, std.nm* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void ErrorInfoRelease(boost.exception_detail.ee* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* WStringAssign(std.dp* p0, std.dp* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* WStringMoveAssign(std.dp* p0, std.dp* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dn* StringMoveAssign(std.dn* p0, std.dn* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static boost.exception_detail.ee* ErrorInfoCopy(boost.exception_detail.ee* p0, boost.exception_detail.ee* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mq* SeparatorCopy(std.mq* p0, std.mq* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.mq* SeparatorMove(std.mq* p0, std.mq* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void ValueListDestroy(std.qo* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.qo* ValueListCopy(std.qo* p0, std.qo* p1);

    /// <summary>
    /// DeleteOrderedPartInfo runs this on every call, whatever its flags.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void OrderedPartInfoDestroy(Streamics.eRPOrderedPartInfo* p0);

    /// <summary>
    /// DeleteLabelTag runs this before checking bit 0 of its flags.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void LabelTagDestroy(Streamics.LabelTag* p0);

    /// <summary>
    /// Every Delete helper below calls this only when bit 0 of its deleteFlags is set. It passes
    /// the object pointer and a byte count that is fixed for each helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void delete(void* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void FreeMemory(void* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void ImplPtrReset(std.wd* p0, Streamics.eRPCommunicator.Impl* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.eRPCommunicator.Impl* ImplPtrGet(std.wd* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void ImplPtrDestroy(std.wd* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.wd* ImplPtrCreate(std.wd* p0);

    /// <summary>
    /// The allocating form, taking only a size. The overloads of the same name further down take a
    /// storage pointer instead and allocate nothing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void* @new(ulong p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool CommitPartIteratorNotEqual(std.xa* p0, std.xa* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xa* CommitPartIteratorNext(std.xa* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.CommitPartInfo* CommitPartIteratorCurrent(std.xa* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static ulong CommitPartListSize(std.wg* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xb* VirtualCopyIteratorNext(std.xb* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.VirtualCopy* VirtualCopyIteratorCurrent(std.xb* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool VirtualCopyIteratorNotEqual(std.xc* p0, std.xc* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xd* CommitPartConstIteratorNext(std.xd* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.CommitPartInfo* CommitPartConstIteratorCurrent(std.xd* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool CommitPartConstIteratorNotEqual(std.xe* p0, std.xe* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool OptionalPlatformHasValue(std.wv* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void OptionalPlatformDestroy(std.wv* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.wv* OptionalPlatformConstruct(std.wv* p0, std.wv* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.wv* OptionalPlatformMoveConstruct(std.wv* p0, std.wv* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.wv* OptionalPlatformConstruct(std.wv* p0, void* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void HandleListDestroy(std.xh* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xh* HandleListCreate(std.xh* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void ValueMapDestroy(std.ps* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void PartMapDestroy(std.wx* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.NativeImpl* NativeImplPtrGet(std.xm* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplPtrDestroy(std.xm* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xd* CommitPartListBegin(std.xp* p0, std.xd* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xd* CommitPartListEnd(std.xp* p0, std.xd* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xq* CommitPartListBegin(std.xp* p0, std.xq* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xq* CommitPartListEnd(std.xp* p0, std.xq* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void CommitPartListDestroy(std.xp* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xp* CommitPartListCreate(std.xp* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void PlatformMapDestroy(std.wy* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void RelationListDestroy(std.xr* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xr* RelationListCopy(std.xr* p0, std.xr* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xb* VirtualCopyListBegin(std.xs* p0, std.xb* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xb* VirtualCopyListEnd(std.xs* p0, std.xb* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void VirtualCopyListDestroy(std.xs* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xs* VirtualCopyListCopy(std.xs* p0, std.xs* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.ww* TagListConstruct(std.ww* p0, std.ww* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.ww* TagListConstruct(std.ww* p0);

    /// <summary>
    /// DestroyTagList reaches this by casting its list type to the one declared here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void TagListDestroy(std.xt* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static MagicsCore.mo* IdConstruct(MagicsCore.mo* p0, MagicsCore.mo* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static MagicsCore.mo* IdConstruct(MagicsCore.mo* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void StreamDestroy(std.fi* p0);

    /// <summary>
    /// Both ConstructVirtualCopyIterator overloads cast their iterator to std.xc and call this.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xc* VirtualCopyIteratorConstruct(std.xc* p0, std.xy* p1, std.xz* p2);

    /// <summary>
    /// The three ConstructCommitPartIterator overloads all cast their iterator to std.xe and call
    /// this one constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xe* CommitPartIteratorConstruct(std.xe* p0, std.xw* p1, std.xx* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.CommitPlatformInfo* OptionalPlatformValue(std.wv* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xm* NativeImplPtrCreate(std.xm* p0, Streamics.NativeImpl* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.CommitPlatformInfo* OptionalPlatformConstValue(std.wv* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.fg* StreamWriteNumber(std.fg* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static ulong* CounterAddRef(ulong* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* WStringReset(std.dp* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.fg* StreamWriteText(std.fg* p0, std.dp* p1);

    /// <summary>
    /// DeleteLogProperty runs this before its flag check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void LogPropertyDestroy(TeldaVel.Common.Logging.Property* p0);

    /// <summary>
    /// DeleteRevisionRelation runs this before its flag check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void RevisionRelationDestroy(Streamics.RevisionRelation* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void SplitInfoOptionalDestroy(std.zq* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.zq* SplitInfoOptionalCopy(std.zq* p0, std.zq* p1);

    /// <summary>
    /// DeleteSplitEntry runs this before its flag check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void SplitEntryDestroy(std.zp* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.NativeImpl* NativeImplConstruct(Streamics.NativeImpl* p0);

    /// <summary>
    /// DeleteNativeImpl runs this before its flag check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplDestroy(Streamics.NativeImpl* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool NativeImplCollectParts(Streamics.NativeImpl* p0, std.xp* p1, std.wg* p2, std.dp* p3, Streamics.CollectMode p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool NativeImplCommitPlatform(Streamics.NativeImpl* p0, Streamics.CommitPlatformInfo* p1, MagicsCore.DataSet* p2, std.dp* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool NativeImplCollectPlatform(Streamics.NativeImpl* p0, std.xp* p1, std.wv* p2, std.wg* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplLoadDataSet(Streamics.NativeImpl* p0, MagicsCore.DataSet* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool NativeImplIsReady(Streamics.NativeImpl* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static int CloseHandle(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static TeldaVel.Common.Logging.LogMessage* LogMessageAppend(TeldaVel.Common.Logging.LogMessage* p0, char* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static TeldaVel.Common.Logging.LogMessage* LogMessageAppend(TeldaVel.Common.Logging.LogMessage* p0, std.dp* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static TeldaVel.Common.Logging.ILogger* GetLogger();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static uint WaitForSingleObject(void* p0, uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void DownloadPartListAdd(std.ml* p0, Streamics.DownloadPartInfo* p1);

    /// <summary>
    /// DestroyLoadPartsInfo calls this on the first bytes of its object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void DownloadPartListDestroy(std.ml* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.ml* DownloadPartListCreate(std.ml* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static MagicsCore.mo* IdConstruct(MagicsCore.mo* p0, int* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.DownloadPartInfo* DownloadPartInfoConstruct(Streamics.DownloadPartInfo* p0, std.dp* p1, std.dp* p2, int p3, MagicsCore.mo* p4, MagicsCore.mo* p5);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplReportProgress(Streamics.NativeImpl* p0, int p1, std.dp* p2, std.dp* p3, long p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplReportStatus(Streamics.NativeImpl* p0, int p1, long p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplLoadParts(Streamics.NativeImpl* p0, Streamics.LoadPartsInfo* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplLoadPlatform(Streamics.NativeImpl* p0, Streamics.DownloadPlatformInfo* p1, std.ml* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplOpenRevision(Streamics.NativeImpl* p0, std.eb* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void NativeImplCancel(Streamics.NativeImpl* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* NativeImplGetText(Streamics.NativeImpl* p0, std.dp* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.DownloadPlatformInfo* DownloadPlatformInfoConstruct(Streamics.DownloadPlatformInfo* p0, std.dp* p1, MagicsCore.mo* p2, int p3);

    /// <summary>
    /// ListBegin, ConstructListIterator and ConstructConstListIterator call this right after
    /// writing the node pointer into the iterator, passing the list or head pointer as p1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void IteratorAdopt(std._Iterator_base0* p0, void* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.LabelTag* LabelTagIteratorCurrent(std.aah* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.LabelTag* LabelTagIteratorConstCurrent(std.aah* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void LabelTagIteratorDestroy(std.aah* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool VirtualCopyIteratorNotEqual(std.aai* p0, std.aai* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.aai* VirtualCopyIteratorNext(std.aai* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.VirtualCopy* VirtualCopyIteratorCurrent(std.aai* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool RelationIteratorNotEqual(std.aaj* p0, std.aaj* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.aaj* RelationIteratorNext(std.aaj* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.RevisionRelation* RelationIteratorCurrent(std.aaj* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void LabelTagSetInsert(std.mn* p0, Streamics.LabelTag* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xa* CommitPartListBegin(std.xp* p0, std.xa* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.xa* CommitPartListEnd(std.xp* p0, std.xa* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.IPlatformShape* PlatformShapeGet(std.wz* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.aaj* RelationListBegin(std.xr* p0, std.aaj* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.aaj* RelationListEnd(std.xr* p0, std.aaj* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static ulong VirtualCopyListSize(std.xs* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.aai* VirtualCopyListBegin(std.xs* p0, std.aai* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.aai* VirtualCopyListEnd(std.xs* p0, std.aai* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.RevisionRelation.SplitInfo* SplitInfoConstValue(std.zr* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void WStringClear(std.dp* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.dp* WStringMoveConstruct(std.dp* p0, std.dp* p1);

    /// <summary>
    /// GetSplitEntry passes in the address 32 bytes past the node held by a list iterator.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.zp* SplitEntryValue(std.zp* p0);

    /// <summary>
    /// ConstructRelationIterator casts its iterator to std.yi and forwards here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.yi* RelationIteratorConstruct(std.yi* p0, std.yq* p1, std.yr* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static Streamics.RevisionRelation.SplitInfo* SplitInfoOptionalValue(std.zq* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.aah* LabelTagIteratorConstruct(std.aah* p0, Streamics.LabelTag* p1);

    /// <summary>
    /// ListBegin and GetListHead both reach the head of a list through this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static std.ym* ListHead(std.ym* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern unsafe static bool OrderedPartInfoIsValid(Streamics.eRPOrderedPartInfo* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void* _getFiberPtrId();

    /// <summary>
    /// NativeExitCallback calls this only while bhm is set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void _cexit();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void Sleep(uint p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void abort();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void __security_init_cookie();

    /// <summary>
    /// Placement form. Nothing is allocated and the size argument is ignored; the caller's storage
    /// pointer comes back unchanged, ready for a native constructor to fill. The third parameter
    /// only picks the overload, and the later overloads of the same name have the same body.
    /// </summary>
    internal unsafe static void* @new(ulong __unnamed000, void* _Where, c.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns how many wide characters a caller must allocate for _count narrow bytes at _str,
    /// terminator included.
    /// </summary>
    internal unsafe static ulong GetWideCharCount(sbyte* _str, ulong _count)
    {
        // The count is cast to int for the native call, so any value above INT_MAX is rejected
        // first rather than turned into a negative length.
        if (_count > 2147483647ul)
        {
            throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        // The two leading arguments are fixed values. With no output buffer and a size of 0, the
        // result is only the number of UTF-16 units the input needs.
        ulong len = (ulong)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
        // A result of 0 counts as failure only when there was input. For _count 0 the call returns
        // 0, nothing is thrown, and the method returns 1.
        if (len == 0ul && _count != 0ul)
        {
            throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        // One unit is added for the terminating NUL. Input that needs 5 units gives 6.
        return len + 1ul;
    }

    /// <summary>
    /// Builds a managed string from exactly _count UTF-16 units. No terminator is searched for, so
    /// embedded NUL characters are kept.
    /// </summary>
    internal unsafe static string WideCharsToString(char* _src, ulong _count)
    {
        // new string takes an int length, so counts above INT_MAX are refused before the cast.
        if (_count > 2147483647ul)
        {
            throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(_src, 0, (int)_count);
    }

    /// <summary>
    /// Reads the stored length and the data pointer of the native narrow string, and bkv builds the
    /// result from both. ToManagedString(std.dn*) does the same.
    /// </summary>
    internal unsafe static string NarrowStringToString(std.dn* _from_obj)
    {
        ulong len = StringLength(_from_obj);
        sbyte* str = StringData(_from_obj);
        return bkv(str, len);
    }

    /// <summary>
    /// Copies by the stored length, not by scanning for a NUL, so embedded NULs survive. Lengths
    /// above INT_MAX throw ArgumentOutOfRangeException because new string takes an int count.
    /// </summary>
    internal unsafe static string WStringToString(std.dp* _from_obj)
    {
        ulong len = WStringLength(_from_obj);
        char* str = WStringData(_from_obj);
        if (len > 2147483647ul)
        {
            throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(str, 0, (int)len);
    }

    /// <summary>
    /// Treats i_utc_time as whole seconds after the epoch built on the next line and returns a
    /// DateTime of kind Utc. 86400 gives exactly one day after the epoch, and negative values give
    /// earlier times.
    /// </summary>
    internal static System.DateTime FromUnixTime(long i_utc_time)
    {
        System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // The long becomes a double for AddSeconds. A result outside the range of DateTime makes
        // AddSeconds throw ArgumentOutOfRangeException.
        return time.AddSeconds((double)i_utc_time);
    }

    /// <summary>
    /// Forwards to WStringToString, so the same length rule and the same treatment of embedded NULs
    /// apply.
    /// </summary>
    internal unsafe static string ToManagedString(std.dp* i_string)
    {
        return WStringToString(i_string);
    }

    /// <summary>
    /// Same steps as NarrowStringToString: length and data are read from the native string, then
    /// bkv makes the result.
    /// </summary>
    internal unsafe static string ToManagedString(std.dn* i_string)
    {
        ulong len = StringLength(i_string);
        sbyte* str = StringData(i_string);
        return bkv(str, len);
    }

    /// <summary>
    /// Hands ownership of the buffer to the caller. It returns the pointer kept in the holder's
    /// first 8 bytes and zeroes that slot, so a later FreeCharBuffer on the holder passes 0 instead
    /// of the returned buffer. The caller must release what it gets.
    /// </summary>
    internal unsafe static sbyte* ReleaseCharBuffer(msclr.interop.details.ec* r)
    {
        sbyte* t = (sbyte*)*(long*)r;
        *(long*)r = 0L;
        return t;
    }

    /// <summary>
    /// Returns the holder's buffer pointer and leaves ownership with the holder.
    /// </summary>
    internal unsafe static sbyte* GetCharBuffer(msclr.interop.details.ec* r)
    {
        return (sbyte*)*(long*)r;
    }

    /// <summary>
    /// Frees the pointer in the holder's first 8 bytes. The slot is not zeroed, so the holder must
    /// not be freed or read again afterwards.
    /// </summary>
    internal unsafe static void FreeCharBuffer(msclr.interop.details.ec* r)
    {
        FreeMemory((void*)*(long*)r);
    }

    /// <summary>
    /// _size is a byte count here, unlike AllocateWideCharBuffer. The new pointer goes into the
    /// holder's first 8 bytes and the holder is returned.
    /// </summary>
    internal unsafe static msclr.interop.details.ec* AllocateCharBuffer(msclr.interop.details.ec* r, ulong _size)
    {
        *(long*)r = (long)AllocateMemory(_size);
        return r;
    }

    /// <summary>
    /// Reads the wide buffer pointer from the holder's first 8 bytes without changing ownership.
    /// </summary>
    internal unsafe static char* GetWideCharBuffer(msclr.interop.details.ed* r)
    {
        return (char*)*(long*)r;
    }

    /// <summary>
    /// Frees the wide buffer pointer but leaves the slot as it was, so the holder must not be freed
    /// or read again afterwards.
    /// </summary>
    internal unsafe static void FreeWideCharBuffer(msclr.interop.details.ed* r)
    {
        FreeMemory((void*)*(long*)r);
    }

    /// <summary>
    /// _size counts wide characters and is turned into a byte count at two bytes per character.
    /// </summary>
    internal unsafe static msclr.interop.details.ed* AllocateWideCharBuffer(msclr.interop.details.ed* r, ulong _size)
    {
        ulong msize;
        // The bound is the largest value whose double still fits in a ulong: 9223372036854775807
        // times 2 is 18446744073709551614. For 10 characters the request is 20 bytes. Any larger
        // _size asks for ulong.MaxValue bytes instead of a small wrapped number.
        if (_size <= 9223372036854775807ul)
        {
            msize = _size * 2ul;
        }
        else
        {
            msize = 18446744073709551615ul;
        }
        *(long*)r = (long)AllocateMemory(msize);
        return r;
    }

    /// <summary>
    /// Leaves both objects untouched and returns r. The overloads for std.gy and std.gu below
    /// behave the same way.
    /// </summary>
    internal unsafe static std.hb* Assign(std.hb* r, std.hb* other)
    {
        return r;
    }

    internal unsafe static std.gy* Assign(std.gy* r, std.gy* other)
    {
        return r;
    }

    internal unsafe static std.gu* Assign(std.gu* r, std.gu* other)
    {
        return r;
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, h.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Calls Assembly.Load on each assembly this one references, in metadata order, and returns
    /// false at the first that cannot be loaded. Assemblies loaded before a failure stay loaded. An
    /// empty reference list gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CanLoadReferencedAssemblies()
    {
        System.Reflection.AssemblyName[] refAssemblies = System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies();
        for (int i = 0; i < refAssemblies.Length; ++i)
        {
            System.Reflection.AssemblyName refAssemblyName = refAssemblies[i];
            System.Reflection.Assembly refAssembly = null;
            try
            {
                // Any exception from Load is swallowed, so a missing file, a bad image and a
                // version conflict all end as the same false.
                refAssembly = System.Reflection.Assembly.Load(refAssemblyName);
            }
            catch (System.Exception)
            {
            }
            // Load returns a loaded assembly or throws, so refAssembly is null here only when the
            // call above threw.
            if (refAssembly == null)
            {
                return false;
            }
        }
        return true;
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, g.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Builds one communicator with a null callback and a null dispatcher and disposes it at once;
    /// nothing is returned or kept. A throwing constructor is swallowed and leaves communicator
    /// null, so there is nothing to dispose.
    /// </summary>
    internal static void PreloadCommunicator()
    {
        Nordeno.eRP.Magics.Communication.eRPCommunicator communicator = null;
        try
        {
            communicator = new Nordeno.eRP.Magics.Communication.eRPCommunicator((Nordeno.eRP.Magics.Communication.ServiceV90.IServiceCallback)null, (System.Windows.Threading.Dispatcher)null);
        }
        catch (System.Exception)
        {
        }
        finally
        {
            // The as-cast covers both cases in one check: no instance was built, or the type does
            // not implement IDisposable.
            System.IDisposable disposable = communicator as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, l.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Casts both iterators to the const type and copies through FeatureIteratorAssign, so the two
    /// iterator types must share one layout. r is returned.
    /// </summary>
    internal unsafe static MStlIteratorFeatureFeature* Assign(MStlIteratorFeatureFeature* r, MStlIteratorFeatureFeature* other)
    {
        FeatureIteratorAssign((MStlIteratorFeatureFeatureConst*)r, (MStlIteratorFeatureFeatureConst*)other);
        return r;
    }

    /// <summary>
    /// Destroys the object through its base type's destructor, so the derived object must begin
    /// with its base part. The Destroy helpers that follow use the same cast, each naming the base
    /// it forwards to.
    /// </summary>
    internal unsafe static void DestroyBadAnyCast(std.bad_any_cast* r)
    {
        BadCastDestroy((std.bad_cast*)r);
    }

    internal unsafe static void DestroyAny(std.any* r)
    {
        bly(r);
    }

    /// <summary>
    /// Copies the 8-byte value at the start of other into r, which is all of the iterator that this
    /// assignment copies.
    /// </summary>
    internal unsafe static MStlIteratorSurfaceTriangleConst* Assign(MStlIteratorSurfaceTriangleConst* r, MStlIteratorSurfaceTriangleConst* other)
    {
        *(long*)r = *(long*)other;
        return r;
    }

    /// <summary>
    /// This helper and the four date-error helpers after it end in OutOfRangeDestroy, so each of
    /// those types must start with an out_of_range part.
    /// </summary>
    internal unsafe static void DestroyBadWeekday(boost.gregorian.bad_weekday* r)
    {
        OutOfRangeDestroy((std.out_of_range*)r);
    }

    internal unsafe static void DestroyBadDayOfYear(boost.gregorian.bad_day_of_year* r)
    {
        OutOfRangeDestroy((std.out_of_range*)r);
    }

    internal unsafe static void DestroyBadDayOfMonth(boost.gregorian.bad_day_of_month* r)
    {
        OutOfRangeDestroy((std.out_of_range*)r);
    }

    internal unsafe static void DestroyBadYear(boost.gregorian.bad_year* r)
    {
        OutOfRangeDestroy((std.out_of_range*)r);
    }

    internal unsafe static void DestroyBadMonth(boost.gregorian.bad_month* r)
    {
        OutOfRangeDestroy((std.out_of_range*)r);
    }

    internal unsafe static void DestroyBadLexicalCast(boost.bad_lexical_cast* r)
    {
        BadCastDestroy((std.bad_cast*)r);
    }

    /// <summary>
    /// Unlike the cast-error helpers around it, this one forwards to the plain exception
    /// destructor.
    /// </summary>
    internal unsafe static void DestroyBadWeakPtr(boost.bad_weak_ptr* r)
    {
        ExceptionDestroy((std.exception*)r);
    }

    /// <summary>
    /// Both overflow types and bad_numeric_cast are torn down through BadCastDestroy.
    /// </summary>
    internal unsafe static void DestroyNegativeOverflow(boost.numeric.negative_overflow* r)
    {
        BadCastDestroy((std.bad_cast*)r);
    }

    internal unsafe static void DestroyBadNumericCast(boost.numeric.bad_numeric_cast* r)
    {
        BadCastDestroy((std.bad_cast*)r);
    }

    internal unsafe static void DestroyPositiveOverflow(boost.numeric.positive_overflow* r)
    {
        BadCastDestroy((std.bad_cast*)r);
    }

    /// <summary>
    /// Bit 0 of deleteFlags selects the mode. When it is set, the object is destroyed and then
    /// freed, with 224 passed as the size. When it is clear, the object is only destroyed and the
    /// memory stays with its owner. r is returned in both cases.
    /// </summary>
    internal unsafe static void* DeleteOrderedPartInfo(Streamics.eRPOrderedPartInfo* r, uint deleteFlags)
    {
        // Destruction always runs first, so delete only ever receives memory whose contents are
        // already finished.
        OrderedPartInfoDestroy(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 224ul);
        }
        return r;
    }

    /// <summary>
    /// Copies the first 4 bytes, read as one int, from other to r. Nothing beyond that offset is
    /// copied.
    /// </summary>
    internal unsafe static Streamics.eRPQuotedPartInfo* AssignQuotedPartInfo(Streamics.eRPQuotedPartInfo* r, Streamics.eRPQuotedPartInfo* other)
    {
        *(int*)r = *(int*)other;
        return r;
    }

    /// <summary>
    /// Runs the native default constructor in r's storage, which must not hold a live set yet. The
    /// LabelTagSet helpers below cast to the same native set type and return r, so a call can be
    /// used as an expression.
    /// </summary>
    internal unsafe static Streamics.LabelTagSet* ConstructLabelTagSet(Streamics.LabelTagSet* r)
    {
        LabelTagSetConstruct((std.mn*)r);
        return r;
    }

    internal unsafe static void DestroyLabelTagSet(Streamics.LabelTagSet* r)
    {
        LabelTagSetDestroy((std.mn*)r);
    }

    /// <summary>
    /// Move construction into fresh storage at r. Whatever remains in other afterwards is what the
    /// native move constructor leaves there.
    /// </summary>
    internal unsafe static Streamics.LabelTagSet* MoveConstructLabelTagSet(Streamics.LabelTagSet* r, Streamics.LabelTagSet* other)
    {
        LabelTagSetMoveConstruct((std.mn*)r, (std.mn*)other);
        return r;
    }

    /// <summary>
    /// Copy construction: r is fresh storage and other stays as it was.
    /// </summary>
    internal unsafe static Streamics.LabelTagSet* CopyConstructLabelTagSet(Streamics.LabelTagSet* r, Streamics.LabelTagSet* other)
    {
        LabelTagSetConstruct((std.mn*)r, (std.mn*)other);
        return r;
    }

    /// <summary>
    /// Copy assignment into an r that is already constructed. The native call is responsible for
    /// releasing r's old contents.
    /// </summary>
    internal unsafe static Streamics.LabelTagSet* AssignLabelTagSet(Streamics.LabelTagSet* r, Streamics.LabelTagSet* other)
    {
        LabelTagSetAssign((std.mn*)r, (std.mn*)other);
        return r;
    }

    /// <summary>
    /// Move assignment into an r that is already constructed.
    /// </summary>
    internal unsafe static Streamics.LabelTagSet* MoveAssignLabelTagSet(Streamics.LabelTagSet* r, Streamics.LabelTagSet* other)
    {
        LabelTagSetMoveAssign((std.mn*)r, (std.mn*)other);
        return r;
    }

    /// <summary>
    /// Writes every part in i_list to the debug output, with a separator line before each part. It
    /// goes down into parameters, supports, relations, custom fields and virtual copies. A null
    /// list prints a notice, and an empty list prints nothing at all.
    /// </summary>
    internal static void PrintPartList(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV90.PartInfo> i_list)
    {
        if (i_list == null)
        {
            System.Diagnostics.Debug.WriteLine("No part list");
            return;
        }
        // Calling MoveNext once before the do/while loop walks the list the same way foreach
        // would. The nested lists below use the same pattern.
        System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV90.PartInfo>.Enumerator partEnumerator = i_list.GetEnumerator();
        if (!partEnumerator.MoveNext())
        {
            return;
        }
        do
        {
            Nordeno.eRP.Magics.Communication.ServiceV90.PartInfo partInfo = partEnumerator.Current;
            System.Diagnostics.Debug.WriteLine("----------------------------------------------------------");
            string part_path = partInfo.File;
            System.Diagnostics.Debug.WriteLine(string.Format("Part Path = {0}", part_path));
            // Each part must carry non-null PreviewFiles and Relations lists, because both are
            // enumerated without a null check. VirtualCopies is checked further down.
            System.Collections.Generic.List<string>.Enumerator imageEnumerator = partInfo.PreviewFiles.GetEnumerator();
            if (imageEnumerator.MoveNext())
            {
                do
                {
                    string part_image = imageEnumerator.Current;
                    System.Diagnostics.Debug.WriteLine(string.Format("Part Image = {0}", part_image));
                }
                while (imageEnumerator.MoveNext());
            }
            System.Diagnostics.Debug.WriteLine(string.Format("Parent Id = {0}", partInfo.ParentId.ToString()));
            string part_guid = partInfo.RevisionGuid;
            System.Diagnostics.Debug.WriteLine(string.Format("Part Guid = {0}", part_guid));
            // Both printers write their own notice when handed null, so a part missing either
            // block still prints the rest of its record.
            PrintPartParameters(partInfo.PartParameters);
            PrintSupportParameters(partInfo.SupportParameters);
            // A part without an ordered ID prints False here and an empty value on the next line,
            // since string.Format writes a null argument as empty text. The quoted ID lines behave
            // the same way.
            System.Diagnostics.Debug.WriteLine(string.Format("Has Ordered Part ID = {0}", partInfo.OrderedPartId.HasValue));
            System.Diagnostics.Debug.WriteLine(string.Format("Ordered Part ID = {0}", partInfo.OrderedPartId));
            System.Diagnostics.Debug.WriteLine(string.Format("Has Quoted Part ID = {0}", partInfo.QuotedPartId.HasValue));
            System.Diagnostics.Debug.WriteLine(string.Format("Quoted Part ID = {0}", partInfo.QuotedPartId));
            // Both placeholders use the same argument, so an integer value of 255 prints as
            // 0xff(255).
            System.Diagnostics.Debug.WriteLine(string.Format("SyncObject = 0x{0:x}({0})", partInfo.SyncObject));
            System.Diagnostics.Debug.WriteLine("Relations : ");
            System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV90.RevisionRelation>.Enumerator relationEnumerator = partInfo.Relations.GetEnumerator();
            if (relationEnumerator.MoveNext())
            {
                do
                {
                    Nordeno.eRP.Magics.Communication.ServiceV90.RevisionRelation relation = relationEnumerator.Current;
                    // Six values go into an array, which the params form of Format accepts. The
                    // numeric and bool fields are turned into strings first.
                    object[] args = new object[]
                    {
                        relation.ChildGuid,
                        relation.ParentGuid,
                        relation.SplitGuid,
                        relation.SplitWeight.ToString(),
                        relation.SplitIndex.ToString(),
                        relation.IsMirrored.ToString()
                    };
                    System.Diagnostics.Debug.WriteLine(string.Format("{0} -> {1}, SplitGuid = {2}, Weight = {3}, Index = {4}, Mirror = {5}", args));
                }
                while (relationEnumerator.MoveNext());
            }
            // The cast throws InvalidCastException if CustomFields holds some other dictionary
            // type. A null value passes the cast unchanged to bny.
            bny((System.Collections.Generic.Dictionary<string, object>)partInfo.CustomFields);
            // The heading and entries appear only when the list exists and has items, so a part
            // without copies prints no heading.
            if (partInfo.VirtualCopies != null && partInfo.VirtualCopies.Count != 0)
            {
                System.Diagnostics.Debug.WriteLine("Virtual Copies : ");
                System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV90.VirtualCopy>.Enumerator copyEnumerator = partInfo.VirtualCopies.GetEnumerator();
                if (copyEnumerator.MoveNext())
                {
                    do
                    {
                        PrintVirtualCopy(copyEnumerator.Current);
                    }
                    while (copyEnumerator.MoveNext());
                }
            }
        }
        while (partEnumerator.MoveNext());
    }

    /// <summary>
    /// Prints one virtual copy's Guid, then its Min and Max corners. PrintPoint prints a notice for
    /// a missing corner.
    /// </summary>
    internal static void PrintVirtualCopy(Nordeno.eRP.Magics.Communication.ServiceV90.VirtualCopy i_copy)
    {
        if (i_copy == null)
        {
            System.Diagnostics.Debug.WriteLine("No virtual copy");
            return;
        }
        string guid = i_copy.Guid;
        System.Diagnostics.Debug.WriteLine(string.Format("Guid = {0}", guid));
        System.Diagnostics.Debug.WriteLine("VC Min:");
        PrintPoint(i_copy.Min);
        System.Diagnostics.Debug.WriteLine("VC Max:");
        PrintPoint(i_copy.Max);
    }

    /// <summary>
    /// Prints the name, the mesh counts, the volume and the areas, then the Min and Max points. A
    /// null i_params gives a notice and nothing else.
    /// </summary>
    internal static void PrintPartParameters(Nordeno.eRP.Magics.Communication.ServiceV90.PartParameters i_params)
    {
        if (i_params == null)
        {
            System.Diagnostics.Debug.WriteLine("No part parameters");
            return;
        }
        string name = i_params.Name;
        System.Diagnostics.Debug.WriteLine(string.Format("Name = {0}", name));
        System.Diagnostics.Debug.WriteLine(string.Format("Number of Points = {0}", i_params.NumPoints));
        System.Diagnostics.Debug.WriteLine(string.Format("Number of Triangles = {0}", i_params.NumTriangles));
        System.Diagnostics.Debug.WriteLine(string.Format("Number of Contours = {0}", i_params.NumCountours));
        System.Diagnostics.Debug.WriteLine(string.Format("Number of Shells = {0}", i_params.NumShells));
        System.Diagnostics.Debug.WriteLine(string.Format("Number of Bad Edges = {0}", i_params.NumBadEdges));
        System.Diagnostics.Debug.WriteLine(string.Format("Number of Bad Contours = {0}", i_params.NumBadCountours));
        System.Diagnostics.Debug.WriteLine(string.Format("Volume = {0}", i_params.Volume));
        System.Diagnostics.Debug.WriteLine(string.Format("Surface Area = {0}", i_params.SurfaceArea));
        System.Diagnostics.Debug.WriteLine(string.Format("Surface Area XY = {0}", i_params.SurfaceAreaXY));
        System.Diagnostics.Debug.WriteLine(string.Format("Surrounding Surface Area = {0}", i_params.SurroundingSurfaceArea));
        System.Diagnostics.Debug.WriteLine("Min:");
        PrintPoint(i_params.Min);
        System.Diagnostics.Debug.WriteLine("Max:");
        PrintPoint(i_params.Max);
    }

    /// <summary>
    /// Prints the four support estimates, or a notice when i_params is null.
    /// </summary>
    internal static void PrintSupportParameters(Nordeno.eRP.Magics.Communication.ServiceV90.SupportParameters i_params)
    {
        if (i_params == null)
        {
            System.Diagnostics.Debug.WriteLine("No support parameters");
            return;
        }
        System.Diagnostics.Debug.WriteLine(string.Format("Volume = {0}", i_params.Volume));
        System.Diagnostics.Debug.WriteLine(string.Format("Estimated Height = {0}", i_params.HeightEstimated));
        System.Diagnostics.Debug.WriteLine(string.Format("Projected Area = {0}", i_params.ProjectedArea));
        System.Diagnostics.Debug.WriteLine(string.Format("Estimated Number of Supports = {0}", i_params.EstimatedNumberOfSupports));
    }

    /// <summary>
    /// Prints a platform record from the top down: file, previews, IDs, timing, machine, comment
    /// and custom fields, then every part through PrintPartList.
    /// </summary>
    internal static void PrintPlatformInfo(Nordeno.eRP.Magics.Communication.ServiceV90.PlatformInfo i_info)
    {
        if (i_info == null)
        {
            System.Diagnostics.Debug.WriteLine("No platform info");
            return;
        }
        string platformFile = i_info.PlatformFile;
        System.Diagnostics.Debug.WriteLine(string.Format("Platform Path = {0}", platformFile));
        // Unlike in PrintPartList, previews are guarded here, so a null list simply prints no
        // preview lines.
        if (i_info.PreviewFiles != null)
        {
            System.Collections.Generic.List<string>.Enumerator previewEnumerator = i_info.PreviewFiles.GetEnumerator();
            if (previewEnumerator.MoveNext())
            {
                do
                {
                    string preview = previewEnumerator.Current;
                    System.Diagnostics.Debug.WriteLine(string.Format("Preview Path = {0}", preview));
                }
                while (previewEnumerator.MoveNext());
            }
        }
        System.Diagnostics.Debug.WriteLine(string.Format("ParentId = {0}", i_info.ParentId.ToString()));
        System.Diagnostics.Debug.WriteLine(string.Format("Has BuildId = {0}", i_info.BuildId.HasValue));
        // The value line is written only when BuildId has a value, because .Value on an empty
        // nullable throws InvalidOperationException.
        if (i_info.BuildId.HasValue)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("BuildId = {0}", i_info.BuildId.Value.ToString()));
        }
        System.Diagnostics.Debug.WriteLine(string.Format("Syncobject = 0x{0:x}({0})", i_info.SyncObject));
        System.Diagnostics.Debug.WriteLine(string.Format("Build Time Estimation = {0}", i_info.BuildTimeEstimation));
        System.Diagnostics.Debug.WriteLine("Machine info: ");
        PrintMachineInfo(i_info.MachineInfo);
        string comment = i_info.Comment;
        System.Diagnostics.Debug.WriteLine(string.Format("Comment = {0}", comment));
        // Same cast rule as in PrintPartList: a dictionary of another type throws, and null passes
        // through to bny.
        bny((System.Collections.Generic.Dictionary<string, object>)i_info.CustomFields);
        System.Diagnostics.Debug.WriteLine("Parts: ");
        PrintPartList(i_info.Parts);
    }

    /// <summary>
    /// Prints the machine name and processor ID, then the shape. A box shape prints Size and Min; a
    /// circle shape prints the centre, MinZ, the radius and SizeZ. Any other shape, or none, adds
    /// nothing more.
    /// </summary>
    internal static void PrintMachineInfo(Nordeno.eRP.Magics.Communication.ServiceV90.MachineInfo i_info)
    {
        if (i_info == null)
        {
            System.Diagnostics.Debug.WriteLine("No machine info");
            return;
        }
        string name = i_info.Name;
        System.Diagnostics.Debug.WriteLine(string.Format("Name = {0}", name));
        string bpmid = i_info.BuildProcessorMachineId;
        System.Diagnostics.Debug.WriteLine(string.Format("Build Processor Machine Id = {0}", bpmid));
        // The box case returns early, so the circle test runs only for shapes that are not boxes.
        if (i_info.Shape is Nordeno.eRP.Magics.Communication.ServiceV90.BoxPlatformShape)
        {
            Nordeno.eRP.Magics.Communication.ServiceV90.BoxPlatformShape shape = i_info.Shape as Nordeno.eRP.Magics.Communication.ServiceV90.BoxPlatformShape;
            System.Diagnostics.Debug.WriteLine("Size:");
            PrintPoint(shape.Size);
            System.Diagnostics.Debug.WriteLine("Min:");
            PrintPoint(shape.Min);
            return;
        }
        if (i_info.Shape is Nordeno.eRP.Magics.Communication.ServiceV90.CirclePlatformShape)
        {
            Nordeno.eRP.Magics.Communication.ServiceV90.CirclePlatformShape shape = i_info.Shape as Nordeno.eRP.Magics.Communication.ServiceV90.CirclePlatformShape;
            System.Diagnostics.Debug.WriteLine(string.Format("Center X = {0}", shape.CenterX));
            System.Diagnostics.Debug.WriteLine(string.Format("Center Y = {0}", shape.CenterY));
            System.Diagnostics.Debug.WriteLine(string.Format("Min Z = {0}", shape.MinZ));
            System.Diagnostics.Debug.WriteLine(string.Format("Radius = {0}", shape.Radius));
            System.Diagnostics.Debug.WriteLine(string.Format("Size Z = {0}", shape.SizeZ));
        }
    }

    /// <summary>
    /// Prints X, Y and Z on separate lines, or one notice line when the point is null.
    /// </summary>
    internal static void PrintPoint(Nordeno.eRP.Magics.Communication.ServiceV90.Point3D i_point)
    {
        if (i_point == null)
        {
            System.Diagnostics.Debug.WriteLine("No information");
            return;
        }
        System.Diagnostics.Debug.WriteLine(string.Format("X = {0}", i_point.X));
        System.Diagnostics.Debug.WriteLine(string.Format("Y = {0}", i_point.Y));
        System.Diagnostics.Debug.WriteLine(string.Format("Z = {0}", i_point.Z));
    }

    /// <summary>
    /// Reads the first 4 bytes of the ID object as an int. GetIdValue does the same read.
    /// </summary>
    internal unsafe static int GetId(MagicsCore.mo* r)
    {
        return *(int*)r;
    }

    /// <summary>
    /// Like the Assign overloads above, this leaves both objects untouched and returns r. The
    /// std.nt, std.mr, std.ri and std.qk overloads below do the same.
    /// </summary>
    internal unsafe static std.np* Assign(std.np* r, std.np* other)
    {
        return r;
    }

    internal unsafe static std.nt* Assign(std.nt* r, std.nt* other)
    {
        return r;
    }

    /// <summary>
    /// Casts to the separator type and calls SeparatorDestroy, so the offset separator must start
    /// with that part.
    /// </summary>
    internal unsafe static void DestroyOffsetSeparator(boost.offset_separator* r)
    {
        SeparatorDestroy((std.mq*)r);
    }

    internal unsafe static std.mr* Assign(std.mr* r, std.mr* other)
    {
        return r;
    }

    internal unsafe static std.ri* Assign(std.ri* r, std.ri* other)
    {
        return r;
    }

    /// <summary>
    /// Same flag rule as DeleteOrderedPartInfo, here with 96 passed as the size.
    /// </summary>
    internal unsafe static void* DeleteLabelTag(Streamics.LabelTag* r, uint deleteFlags)
    {
        LabelTagDestroy(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 96ul);
        }
        return r;
    }

    internal unsafe static std.qk* Assign(std.qk* r, std.qk* other)
    {
        return r;
    }

    /// <summary>
    /// Same flag rule, with 32 passed as the size after StringDestroy.
    /// </summary>
    internal unsafe static void* DeleteString(std.dn* r, uint deleteFlags)
    {
        StringDestroy(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 32ul);
        }
        return r;
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The holder's first 8 bytes hold a GCHandle as a raw value; it is rebuilt here and its Target
    /// returned. That Target is null until SetRootedObject stores an object, and the holder must
    /// come from CreateObjectRoot and must not have been freed.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static object GetRootedObject(msclr.wc* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        return gCHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle in place. No new handle is allocated, so repeated
    /// calls do not add handles.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static msclr.wc* SetRootedObject(msclr.wc* r, object wrapme)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        gCHandle.Target = wrapme;
        return r;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. Get and Set must not be used on the holder afterwards,
    /// since a zero slot no longer names a handle.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeObjectRoot(msclr.wc* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        gCHandle.Free();
        *(long*)r = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its raw value in the holder's first 8
    /// bytes. Any object later set through SetRootedObject stays reachable while the handle lives.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static msclr.wc* CreateObjectRoot(msclr.wc* r)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = (long)handle.ToPointer();
        return r;
    }

    /// <summary>
    /// bsv runs on the object first. Bit 0 of deleteFlags then decides whether the memory goes to
    /// delete, with 40 passed as the size.
    /// </summary>
    internal unsafe static void* DeleteCommunicatorImpl(Streamics.eRPCommunicator.Impl* r, uint deleteFlags)
    {
        bsv(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 40ul);
        }
        return r;
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, Streamics.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Forwards to the plain exception destructor, so the type must start with an exception part.
    /// </summary>
    internal unsafe static void DestroyBadOptionalAccess(std.bad_optional_access* r)
    {
        ExceptionDestroy((std.exception*)r);
    }

    /// <summary>
    /// Casts the list to the type TagListDestroy expects, so the two list types must share a
    /// layout.
    /// </summary>
    internal unsafe static void DestroyTagList(std.ww* r)
    {
        TagListDestroy((std.xt*)r);
    }

    /// <summary>
    /// Only the wide string at the start of the parameters object is destroyed, so the object must
    /// begin with that string.
    /// </summary>
    internal unsafe static void DestroyPartParameters(Streamics.PartParameters* r)
    {
        WStringDestroy((std.dp*)r);
    }

    /// <summary>
    /// The impl pointer is read both as the root slot and as the Impl, so the communication root
    /// must sit at offset 0 of Impl. Failures are swallowed and 0 is returned either way. After a
    /// failure the root keeps its previous target, which is why CollectPartList checks it with
    /// PeekCommunication before use.
    /// </summary>
    internal unsafe static uint CreateManagedCommunication(void* impl)
    {
        try
        {
            SetCommunication((msclr.xo*)impl, new Streamics.eRPCommunicator.Impl.ManagedCommunication((Streamics.eRPCommunicator.Impl*)impl));
        }
        catch (System.Exception)
        {
        }
        return 0u;
    }

    /// <summary>
    /// bsw runs on every call. bsz runs only when the communication root has a target, and btq runs
    /// only when bsz also returns true; btq then fills o_part_list from i_parts in RevisionsPair
    /// mode and its result is returned. Otherwise the result is false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CollectPartList(Streamics.eRPCommunicator.Impl* r, System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV90.PartInfo> o_part_list, std.wg* i_parts)
    {
        bsw(r);
        if (PeekCommunication((msclr.xo*)r) != null && bsz(r))
        {
            return btq(r, o_part_list, i_parts, Streamics.CollectMode.RevisionsPair);
        }
        return false;
    }

    /// <summary>
    /// Reads the dispatcher rooted by CreateDispatcherRoot. The cast throws InvalidCastException if
    /// the handle holds an object of another type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static System.Windows.Threading.Dispatcher GetDispatcher(msclr.xn* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        return (System.Windows.Threading.Dispatcher)gCHandle.Target;
    }

    /// <summary>
    /// Frees the dispatcher handle and zeroes the slot. GetDispatcher must not run on the holder
    /// afterwards.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeDispatcherRoot(msclr.xn* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        gCHandle.Free();
        *(long*)r = 0L;
    }

    /// <summary>
    /// Unlike CreateObjectRoot and CreateCommunicationRoot, this allocates the handle with its
    /// target already set, so no separate Set call is needed. wrapme may be null.
    /// </summary>
    internal unsafe static msclr.xn* CreateDispatcherRoot(msclr.xn* r, System.Windows.Threading.Dispatcher wrapme)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(wrapme);
        *(long*)r = (long)handle.ToPointer();
        return r;
    }

    /// <summary>
    /// GetCommunication and PeekCommunication read the handle the same way. Both return null while
    /// the root has no target, for instance before CreateManagedCommunication has stored one.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static Streamics.eRPCommunicator.Impl.ManagedCommunication GetCommunication(msclr.xo* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        return (Streamics.eRPCommunicator.Impl.ManagedCommunication)gCHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static Streamics.eRPCommunicator.Impl.ManagedCommunication PeekCommunication(msclr.xo* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        return (Streamics.eRPCommunicator.Impl.ManagedCommunication)gCHandle.Target;
    }

    /// <summary>
    /// Swaps the target of the existing handle. The root must already exist through
    /// CreateCommunicationRoot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static msclr.xo* SetCommunication(msclr.xo* r, Streamics.eRPCommunicator.Impl.ManagedCommunication wrapme)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        gCHandle.Target = wrapme;
        return r;
    }

    /// <summary>
    /// Frees the communication handle and zeroes the slot, which ends any use of Get, Peek or Set
    /// on this holder.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeCommunicationRoot(msclr.xo* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        gCHandle.Free();
        *(long*)r = 0L;
    }

    /// <summary>
    /// Creates the root with no target. CreateManagedCommunication fills it later by writing into
    /// the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static msclr.xo* CreateCommunicationRoot(msclr.xo* r)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = (long)handle.ToPointer();
        return r;
    }

    /// <summary>
    /// All three commit-part iterator kinds are built by one native constructor after a cast to its
    /// iterator type, so their layouts must match. r is returned.
    /// </summary>
    internal unsafe static std.xd* ConstructCommitPartIterator(std.xd* r, std.xw* A_0, std.xx* A_1)
    {
        CommitPartIteratorConstruct((std.xe*)r, A_0, A_1);
        return r;
    }

    internal unsafe static std.xq* ConstructCommitPartIterator(std.xq* r, std.xw* A_0, std.xx* A_1)
    {
        CommitPartIteratorConstruct((std.xe*)r, A_0, A_1);
        return r;
    }

    /// <summary>
    /// Same pattern for virtual-copy iterators: cast to std.xc, construct, return r.
    /// </summary>
    internal unsafe static std.xb* ConstructVirtualCopyIterator(std.xb* r, std.xy* A_0, std.xz* A_1)
    {
        VirtualCopyIteratorConstruct((std.xc*)r, A_0, A_1);
        return r;
    }

    internal unsafe static std.xa* ConstructCommitPartIterator(std.xa* r, std.xw* A_0, std.xx* A_1)
    {
        CommitPartIteratorConstruct((std.xe*)r, A_0, A_1);
        return r;
    }

    /// <summary>
    /// Same flag rule as the other Delete helpers, with 16 passed as the size.
    /// </summary>
    internal unsafe static void* DeleteNativeImpl(Streamics.NativeImpl* r, uint deleteFlags)
    {
        NativeImplDestroy(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 16ul);
        }
        return r;
    }

    internal unsafe static std.yh* Assign(std.yh* r, std.yh* other)
    {
        return r;
    }

    internal unsafe static std.yk* Assign(std.yk* r, std.yk* other)
    {
        return r;
    }

    internal unsafe static std.yn* Assign(std.yn* r, std.yn* other)
    {
        return r;
    }

    /// <summary>
    /// A null pointer gives null. Otherwise the memory is read as UTF-16 text up to the first NUL
    /// character, so the string must be terminated.
    /// </summary>
    internal unsafe static string MarshalWideStringPtr(a.ix* _from_object)
    {
        string result;
        if (_from_object == null)
        {
            result = null;
        }
        else
        {
            result = new string((char*)_from_object);
        }
        return result;
    }

    /// <summary>
    /// The first parameter only selects this overload and is never read. Null gives null, and
    /// otherwise the text runs up to the first NUL.
    /// </summary>
    internal unsafe static string MarshalWideString(std.ws __unnamed000, char* _from_object)
    {
        if (_from_object == null)
        {
            return null;
        }
        return new string(_from_object);
    }

    /// <summary>
    /// Same flag rule, with 64 passed as the size after LogPropertyDestroy.
    /// </summary>
    internal unsafe static void* DeleteLogProperty(TeldaVel.Common.Logging.Property* r, uint deleteFlags)
    {
        LogPropertyDestroy(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 64ul);
        }
        return r;
    }

    /// <summary>
    /// bsn runs first, then bit 0 of deleteFlags decides whether delete runs with 344 passed as the
    /// size.
    /// </summary>
    internal unsafe static void* DeleteCommitPartInfo(Streamics.CommitPartInfo* r, uint deleteFlags)
    {
        bsn(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 344ul);
        }
        return r;
    }

    /// <summary>
    /// Same flag rule, with 88 passed as the size.
    /// </summary>
    internal unsafe static void* DeleteRevisionRelation(Streamics.RevisionRelation* r, uint deleteFlags)
    {
        RevisionRelationDestroy(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 88ul);
        }
        return r;
    }

    /// <summary>
    /// Same flag rule, with 64 passed as the size after SplitEntryDestroy.
    /// </summary>
    internal unsafe static void* DeleteSplitEntry(std.zp* r, uint deleteFlags)
    {
        SplitEntryDestroy(r);
        if ((deleteFlags & 1u) != 0u)
        {
            delete(r, 64ul);
        }
        return r;
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, j.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Wraps the text in braces unless it already starts with an opening brace and ends with a
    /// closing one. An empty string comes back unchanged, abc becomes {abc}, and {abc becomes
    /// {{abc} because both braces are added whenever either is missing. i_guid must not be null,
    /// since its Length is read first.
    /// </summary>
    internal static string EnsureGuidBraces(string i_guid)
    {
        if (i_guid.Length != 0 && (i_guid[0] != '{' || i_guid[i_guid.Length - 1] != '}'))
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(i_guid);
            builder.Insert(0, '{');
            // builder.Length is read after the first insert, so the closing brace goes after the
            // last original character.
            builder.Insert(builder.Length, '}');
            return builder.ToString();
        }
        return i_guid;
    }

    /// <summary>
    /// Casts to the download part list type, so the parts info must begin with that list.
    /// </summary>
    internal unsafe static void DestroyLoadPartsInfo(Streamics.LoadPartsInfo* r)
    {
        DownloadPartListDestroy((std.ml*)r);
    }

    /// <summary>
    /// Destroys only the wide string at the start of the platform info, which must therefore begin
    /// with it.
    /// </summary>
    internal unsafe static void DestroyDownloadPlatformInfo(Streamics.DownloadPlatformInfo* r)
    {
        WStringDestroy((std.dp*)r);
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, d.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Two positions are equal when their first 8 bytes, the node pointer written by
    /// ConstructListIterator, match. The owning list is not compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std.aak* r, std.aak* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    /// <summary>
    /// Casts to the const iterator type, advances in place through bwj, and returns r.
    /// </summary>
    internal unsafe static std.aak* AdvanceIterator(std.aak* r)
    {
        bwj((std.aao*)r);
        return r;
    }

    /// <summary>
    /// The element sits 32 bytes past the node address held in the iterator. SplitEntryValue is
    /// applied to that address, while GetSplitEntryPtr returns the address itself.
    /// </summary>
    internal unsafe static std.zp* GetSplitEntry(std.aak* r)
    {
        return SplitEntryValue((std.zp*)(*(long*)r + 32L));
    }

    /// <summary>
    /// ListHead yields the head of the list. The pointer stored at offset 0 of that head is copied
    /// into result as the first position, and IteratorAdopt then ties result to the head.
    /// </summary>
    internal unsafe static std.aak* ListBegin(std.xt* r, std.aak* result)
    {
        std.ym* ptr = ListHead((std.ym*)r);
        *(long*)result = *(long*)ptr;
        IteratorAdopt((std._Iterator_base0*)result, ptr);
        return result;
    }

    internal unsafe static int GetIdValue(MagicsCore.mo* r)
    {
        return *(int*)r;
    }

    internal unsafe static std.aaj* ConstructRelationIterator(std.aaj* r, std.yq* A_0, std.yr* A_1)
    {
        RelationIteratorConstruct((std.yi*)r, A_0, A_1);
        return r;
    }

    internal unsafe static std.aai* ConstructVirtualCopyIterator(std.aai* r, std.xy* A_0, std.xz* A_1)
    {
        VirtualCopyIteratorConstruct((std.xc*)r, A_0, A_1);
        return r;
    }

    /// <summary>
    /// Writes _Pnode as the position and ties the iterator to _Plist. ConstructConstListIterator
    /// below does the same for the const form.
    /// </summary>
    internal unsafe static std.aak* ConstructListIterator(std.aak* r, std.ze* _Pnode, std.ym* _Plist)
    {
        *(long*)r = (long)_Pnode;
        IteratorAdopt((std._Iterator_base0*)r, _Plist);
        return r;
    }

    internal unsafe static std.zp* GetSplitEntryPtr(std.aak* r)
    {
        return (std.zp*)(*(long*)r + 32L);
    }

    internal unsafe static std.aao* ConstructConstListIterator(std.aao* r, std.ze* _Pnode, std.ym* _Plist)
    {
        *(long*)r = (long)_Pnode;
        IteratorAdopt((std._Iterator_base0*)r, _Plist);
        return r;
    }

    /// <summary>
    /// Exposes the head that ListBegin starts from, so a caller can build its own iterators with
    /// ConstructListIterator.
    /// </summary>
    internal unsafe static std.ym* GetListHead(std.xt* r)
    {
        return ListHead((std.ym*)r);
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, f.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Keeps both the exception that first broke loading and the one that followed during cleanup.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to the list that ModuleUninitializer runs. InitializeUninitializer passes
    /// DomainUnload here.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads the native entry reason: 0 and 1 give false and every other value gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint reason = __scrt_native_dllmain_reason;
        switch (reason)
        {
            case 0u:
            case 1u:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Only keeps a boxed int alive through GC.KeepAlive and returns 0. cookie is not read.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static int KeepAliveExitCallback(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||. So this is true when bwu() holds and bhj is clear, or when
    /// bwv() holds, bhp is clear and the native startup state is still uninitialized.
    /// NativeExitCallback clears bhj and bhp and may reset that state, which can make this true
    /// again.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1), System.Security.SecuritySafeCritical]
    internal static bool IsNativeInitializationNeeded()
    {
        int result;
        if (bwu() && !bhj || bwv() && !bhp && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetInitializedFlag()
    {
        return bhh;
    }

    /// <summary>
    /// This reset and the ones after it put each static back to its starting value. They take no
    /// lock and touch nothing else.
    /// </summary>
    internal static void ResetInitialized()
    {
        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }

    internal static void ResetInitializedPerProcess()
    {
        InitializedPerProcess = b.Progress.NotStarted;
    }

    internal static void ResetInitializedVtables()
    {
        InitializedVtables = b.Progress.NotStarted;
    }

    internal static void ResetInitializedPerAppDomain()
    {
        InitializedPerAppDomain = b.Progress.NotStarted;
    }

    internal static void ResetInitializedNative()
    {
        InitializedNative = b.Progress.NotStarted;
    }

    /// <summary>
    /// The stage text is stored before bwy runs, so if bwy throws, any later GetErrorMessage on r
    /// returns this text.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static void InitializeDefaultAppDomain(b.LanguageSupport* r)
    {
        SetErrorMessage((aas*)r, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        bwy();
    }

    /// <summary>
    /// Stores the stage text, then registers DomainUnload so it runs when ModuleUninitializer
    /// fires.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(b.LanguageSupport* r)
    {
        SetErrorMessage((aas*)r, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }

    /// <summary>
    /// _app_exit_callback runs from both Cleanup and DomainUnload, before the bhk count is checked
    /// for 0.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void ExitAppDomain()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears bhj. When bhm is set it also calls _cexit, returns the native
    /// startup state to uninitialized and clears bhm. bhp is cleared in every case, 0 is returned,
    /// and cookie is not read.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static int NativeExitCallback(void* cookie)
    {
        _exit_callback();
        bhj = false;
        if (bhm)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            bhm = false;
        }
        bhp = false;
        return 0;
    }

    /// <summary>
    /// Does nothing unless Initialized is nonzero, and only the first caller to swap Uninitialized
    /// from 0 to 1 goes on. It then lowers the bhk count raised in Initialize, always calls
    /// ExitAppDomain, and calls bxp only if that count reached 0.
    /// </summary>
    [System.Security.SecurityCritical, System.Runtime.ConstrainedExecution.PrePrepareMethod, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void DomainUnload(object sender, System.EventArgs e)
    {
        if (Initialized != 0 && System.Threading.Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            // The test uses the value from this decrement. If Initialize ran twice, bhk goes from
            // 2 to 1 and bxp is skipped, and the next decrement to 0 runs it.
            bool lastStreamRefCount = System.Threading.Interlocked.Decrement(ref bhk) == 0;
            ExitAppDomain();
            if (lastStreamRefCount)
            {
                bxp();
            }
        }
    }

    /// <summary>
    /// Reverses the counter increase of a failed Initialize with the same decrement, exit and bxp
    /// steps as DomainUnload, but without its flag checks. An exception during cleanup is rethrown
    /// as a nested module-load exception that keeps innerException; a thrown object that is not an
    /// Exception is wrapped with null as the nested part.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void Cleanup(b.LanguageSupport* r, System.Exception innerException)
    {
        try
        {
            bool lastStreamRefCount = System.Threading.Interlocked.Decrement(ref bhk) == 0;
            ExitAppDomain();
            if (lastStreamRefCount)
            {
                bxp();
            }
        }
        catch (System.Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Creates the error-message root in r's first 8 bytes. It must come before any SetErrorMessage
    /// or GetErrorMessage on r, and DestroyLanguageSupport frees it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* r)
    {
        CreateErrorMessage((aas*)r);
        return r;
    }

    [System.Security.SecurityCritical]
    internal unsafe static void DestroyLanguageSupport(b.LanguageSupport* r)
    {
        FreeErrorMessage((aas*)r);
    }

    /// <summary>
    /// Sets the generic failure text, raises bhk and runs bxm. On failure it undoes the count
    /// through Cleanup, but only if the count was raised, then throws ModuleLoadException carrying
    /// the most recent stage text.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void Initialize(b.LanguageSupport* r)
    {
        bool streamRefCounted = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetErrorMessage((aas*)r, "The C++ module failed to load.\n");
            // The increment and the flag are set inside a finally block prepared as a constrained
            // region, so a thread abort cannot land between them. streamRefCounted is true exactly
            // when bhk was raised.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref bhk);
                streamRefCounted = true;
            }
            bxm(r);
            // Success returns here. Every other path ends in ThrowModuleLoadException.
            return;
        }
        catch (System.Exception ex)
        {
            if (streamRefCounted)
            {
                Cleanup(r, ex);
            }
            // GetErrorMessage returns the last text set on r, so the exception reports the latest
            // stage reached before the failure.
            ThrowModuleLoadException(GetErrorMessage((aas*)r), ex);
            return;
        }
        catch
        {
        }
        // Reached only when a thrown object is not a System.Exception, which the bare catch
        // absorbs. The same cleanup then runs with no inner exception.
        if (streamRefCounted)
        {
            Cleanup(r, null);
        }
        ThrowModuleLoadException(GetErrorMessage((aas*)r), null);
    }

    /// <summary>
    /// Returns the text from the latest SetErrorMessage on r, or null if none was set after
    /// CreateErrorMessage.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static string GetErrorMessage(aas* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Swaps the target of the existing handle, so stage messages can change many times without new
    /// handles.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static aas* SetErrorMessage(aas* r, string wrapme)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        gCHandle.Target = wrapme;
        return r;
    }

    /// <summary>
    /// Frees the message handle and zeroes the slot. No message calls may follow on r.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeErrorMessage(aas* r)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)r);
        gCHandle.Free();
        *(long*)r = 0L;
    }

    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static aas* CreateErrorMessage(aas* r)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = (long)handle.ToPointer();
        return r;
    }

    /// <summary>
    /// Rebuilds the GCHandle from LockHandle and returns it boxed, or returns null when LockHandle
    /// is null.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static System.ValueType GetLockHandle()
    {
        if (LockHandle != null)
        {
            System.IntPtr handle = new System.IntPtr(LockHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
        }
        return null;
    }

    /// <summary>
    /// LockHandle is set to null first, and byb then receives value.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void SetLockObject(object value)
    {
        LockHandle = null;
        byb(value);
    }

    /// <summary>
    /// True only when GetLockObject returns a non-null object.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1), System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static bool IsLockCreated()
    {
        int result;
        if (GetLockObject() == null)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    /// <summary>
    /// When no lock object exists, a new one is created and the count restarts at 0. Every call
    /// then adds 1, so two calls in a row on a fresh module leave LockRefCount at 2.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static void AddLockReference()
    {
        if (!IsLockCreated())
        {
            object value = new object();
            SetLockObject(value);
            LockRefCount = 0;
        }
        LockRefCount++;
    }

    /// <summary>
    /// Each call must match an earlier AddLockReference. The call that takes the count from 1 to 0
    /// hands teardown to byd.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static void RemoveLockReference()
    {
        LockRefCount--;
        if (LockRefCount == 0)
        {
            byd();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException when GetLockObject returns null. Callers that
    /// cannot be sure the lock exists use TryEnterLock.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(GetLockObject());
    }

    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters only when the lock object exists and reports whether it did. TryExitLock mirrors this
    /// for leaving.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1), System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (IsLockCreated())
        {
            EnterLock();
            result = true;
        }
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1), System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockCreated())
        {
            ExitLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Adds a reference, then reports whether a lock object now exists. The _initatexit functions
    /// set up their exit lists only when this returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1), System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return IsLockCreated();
    }

    /// <summary>
    /// Each successful InitializeLock should be matched by exactly one call here.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static void UninitializeLock()
    {
        RemoveLockReference();
    }

    /// <summary>
    /// Sets up the module exit list only when InitializeLock succeeds. The 256 bytes from
    /// AllocHGlobal are stored in EncodePointer form as both begin and end, so the list starts
    /// empty. Returns 1 on success and 0 otherwise.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        // The lock result is compared against this constant true.
        bool __left2right_check = true;
        int result = 0;
        if (InitializeLock() == __left2right_check)
        {
            System.IntPtr list = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(list.ToPointer());
            __onexitend_m = __onexitbegin_m;
            // 32 entries of 8 bytes each fill the 256 bytes allocated above.
            __exit_list_size = 32ul;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the per-domain list and its three static fields. It returns 1 even when
    /// InitializeLock fails and nothing is allocated, so callers cannot tell the two outcomes apart
    /// from the result.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool __left2right_check = true;
        if (InitializeLock() == __left2right_check)
        {
            System.IntPtr list = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(list.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }
        return 1;
    }

    /// <summary>
    /// Returns the handle of the module that declares the ThisModule type. ResolveMethodPointer
    /// resolves its tokens against this module's metadata.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The incoming value is never called. Its low 32 bits are taken as a method metadata token and
    /// resolved in this module, and the method's native entry address is returned as a callable
    /// pointer.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        System.ModuleHandle module = GetThisModuleHandle();
        System.RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
        System.IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
