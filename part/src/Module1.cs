/*
 * Binds native runtime and standard-library routines for direct calls with raw pointers, and
 * layers managed helpers over them for telemetry and for module startup and shutdown. Telemetry
 * helpers turn native strings into managed ones and send events, exceptions, version and flush
 * requests through one TelemetryClient, reached through a GCHandle stored in a native slot.
 * Startup goes through Initialize, which records an error text in a GCHandle-backed slot and
 * increments the shared abk counter. DomainUnload and Cleanup decrement that counter, run the app
 * exit callbacks, and call atn only when it reaches zero. A reference-counted lock object and two
 * 256-byte exit lists of 32 function-pointer slots support the atexit machinery.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;

internal unsafe partial class Module1
{
    /// <summary>
    /// Kernel32 EncodePointer and DecodePointer are inverse transforms. A pointer saved with
    /// EncodePointer, as the exit-list begin pointers in _initatexit_m and _initatexit_app_domain
    /// are, becomes usable again only after it passes through DecodePointer in the same process.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", CallingConvention = CallingConvention.Winapi, PreserveSig = true)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", CallingConvention = CallingConvention.Winapi, PreserveSig = true)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Marks the end of the occupied part of the app-domain exit list. _initatexit_app_domain sets
    /// it equal to the begin pointer, encoded value included, so begin == end marks an empty list.
    /// FixedAddressValueType keeps the static at one address, so native code can hold a pointer to
    /// it.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Holds the capacity of the app-domain exit list in entries, not bytes. The 256-byte block
    /// divided by 8 bytes per function pointer gives the 32 stored here.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, held in EncodePointer form rather than as a raw address.
    /// Decode it before indexing into the block.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Native routines from here on are bound with MethodImplOptions.Unmanaged and called with raw
    /// pointers. Any buffer handed to them must stay at a fixed address for the whole call, so pass
    /// native memory or pinned managed memory.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern long _Query_perf_counter();

    /// <summary>
    /// Follows the Win32 WideCharToMultiByte contract. The arguments are code page, flags, the
    /// UTF-16 source and its length (-1 for a null-terminated source), the destination and its byte
    /// size, a default char, and a flag set when that default was used. With a destination size of
    /// 0 it writes nothing and returns the byte count needed. A return of 0 signals failure, and
    /// the cause is kept as the last error because SetLastError is on.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* AllocateBlock(ulong p0);

    /// <summary>
    /// Sized form of delete: the second argument is the byte size of the block being released, so
    /// it has to match the size the block was allocated with.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void delete(void* p0, ulong p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void delete(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowLengthError(sbyte* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowOutOfRange(sbyte* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowBadAlloc();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern long _Query_perf_frequency();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* @new(ulong p0);

    /// <summary>
    /// Copies p2 bytes from p1 to p0, stays correct when the two ranges overlap, and returns p0.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* memmove(void* p0, void* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void DeleteBlock(void* p0, ulong p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DeleteBlock(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void __std_exception_destroy(__std_exception_data* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bu* ConstructBaseStream(std.bu* p0, uint p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bt* ConstructOutputStream(std.bt* p0, std.bv* p1, int p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void SetPutArea(std.bv* p0, char* p1, char* p2, char* p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void SetPutArea(std.bv* p0, char* p1, char* p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetBackPointer(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void SetGetArea(std.bv* p0, char* p1, char* p2, char* p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetGetPointer(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetGetEnd(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetPutBase(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bw* ConstructWideStream(std.bw* p0);

    [return: MarshalAs(UnmanagedType.U2)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char GetFillChar(std.bw* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bv* GetStreamBuffer(std.bw* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void SetStreamState(std.bw* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bu* InitializeBaseStream(std.bu* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DestroyBaseStream(std.bu* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bv* ConstructStreamBuffer(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bu* GetBaseStream(std.bw* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern long WriteChars(std.bv* p0, char* p1, long p2);

    /// <summary>
    /// Scans p2 bytes from p0 for the low byte of p1 and returns its address. It returns null when
    /// that byte is absent or when p2 is 0.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* memchr(void* p0, int p1, ulong p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void __std_terminate();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern long StreamWidth(std.ios_base* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern long StreamWidth(std.ios_base* p0, long p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern ushort PutChar(std.bv* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int StreamFlags(std.ios_base* p0);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern bool StreamGood(std.ios_base* p0);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern bool IsUnwinding();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DestroyStreamBuffer(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetPutPointer(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void BumpPutPointer(std.bv* p0, int p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void BumpGetPointer(std.bv* p0, int p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetPutEnd(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetBufferEnd(std.bv* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DestroyOutputStream(std.bt* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DestroyWideStream(std.bw* p0);

    /// <summary>
    /// Raises the object at p0 as a C++ exception described by the throw info at p1, and does not
    /// return to its caller.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxDetectRethrow(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// LeaveCriticalSection must follow an EnterCriticalSection on the same section by the same
    /// thread; Unlock below relies on that pairing.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern char* GetStringData(ATL.hn* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int InitLock(ATL.eu* p0, uint p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DestroyLock(ATL.eu* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern ATL.eu* ConstructLock(ATL.eu* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// InitializeCriticalSection must run before any Enter or Leave on the section.
    /// DeleteCriticalSection may run only after the last Leave.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern sbyte* __std_type_info_name(__std_type_info_data* p0, __type_info_node* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bs* ConstructException(std.bs* p0, sbyte* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern ulong GetLocaleId(std.locale.id* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void AddFacet(std.locale._Locimp* p0, std.locale.facet* p1, ulong p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.locale._Locimp* ConstructLocaleImpl(std.locale._Locimp* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.bk* ConstructCodecvt(std.bk* p0, ulong p1);

    /// <summary>
    /// CodecvtIn and CodecvtOut follow the std::codecvt in/out contract. They convert from [p2,p3)
    /// into [p5,p6), report through p4 and p7 where each side stopped, and return a codecvt result:
    /// 0 ok, 1 partial, 2 error, 3 noconv.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int CodecvtIn(std.bk* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, char* p5, char* p6, char** p7);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int CodecvtOut(std.bk* p0, _Mbstatet* p1, char* p2, char* p3, char** p4, sbyte* p5, sbyte* p6, sbyte** p7);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void DestroyCodecvt(std.bk* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.locale._Locimp* InitLocale([MarshalAs(UnmanagedType.U1)] bool p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void* _getFiberPtrId();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void abort();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// _Init_thread_lock and _Init_thread_unlock bracket the check of a function-local static's
    /// guard. _Init_thread_wait blocks for up to the given milliseconds while another thread builds
    /// that static. _Init_thread_notify wakes the waiters once it is built.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern bool _Init_thread_wait(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_notify();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_unlock();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_lock();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void terminate();

    /// <summary>
    /// Lower-cases the concatenation of Environment.UserDomainName and Environment.UserName,
    /// encodes it as UTF-8, hashes it with SHA-1 and returns the 20-byte digest as hex. The same
    /// account therefore always maps to the same id whatever letter case the names have, and only
    /// the digest leaves the method. helper is not read.
    /// </summary>
    internal static string GetAnonymousUserId(g.MicrosoftInsightsServiceCLRHelper* helper)
    {
        SHA1CryptoServiceProvider sHA1CryptoServiceProvider = new SHA1CryptoServiceProvider();
        byte[] array = sHA1CryptoServiceProvider.ComputeHash(Encoding.UTF8.GetBytes((Environment.UserDomainName + Environment.UserName).ToLower()));
        StringBuilder stringBuilder = new StringBuilder();
        // Formats each digest byte with "x2", two lowercase hex digits with a leading zero, so 5
        // becomes "05" and 255 becomes "ff". SHA-1 yields 20 bytes, so the result is always 40
        // characters long.
        for (int i = 0; i < array.Length; i++)
        {
            byte b = array[i];
            stringBuilder.Append(b.ToString("x2"));
        }

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Converts the native string and stores it as Context.Component.Version on the shared client.
    /// Items tracked through that client afterwards carry this version; items already tracked keep
    /// whatever version they had.
    /// </summary>
    internal static void SetComponentVersion(std.bl* i_version_message)
    {
        string text = ToManagedString(i_version_message);
        GetTelemetryClient((msclr.bo*)GetTelemetryClientHandle()).Context.Component.Version = text;
    }

    /// <summary>
    /// Pushes any items the shared client has buffered to its channel. Without this call, telemetry
    /// tracked just before the process exits can be lost.
    /// </summary>
    internal static void FlushTelemetry()
    {
        GetTelemetryClient((msclr.bo*)GetTelemetryClientHandle()).Flush();
    }

    /// <summary>
    /// Wraps the text in a new Exception that is never thrown, so the reported exception carries
    /// the message but no stack trace.
    /// </summary>
    internal static void TrackExceptionMessage(std.bl* i_track_message)
    {
        ExceptionTelemetry item = new ExceptionTelemetry(new Exception(ToManagedString(i_track_message)));
        GetTelemetryClient((msclr.bo*)GetTelemetryClientHandle()).TrackException(item);
    }

    /// <summary>
    /// Sends a custom event named after the feature, with the sub-feature as its "SubFeature"
    /// property. For example, feature "Export" with sub-feature "Pdf" gives one event named Export
    /// with SubFeature=Pdf.
    /// </summary>
    internal static void TrackFeature(std.bl* i_feature, std.bl* i_sub_feature)
    {
        string feature = ToManagedString(i_feature);
        string text = ToManagedString(i_sub_feature);
        EventTelemetry telemetry = new EventTelemetry
        {
            Name = feature
        };
        telemetry.Properties.Add("SubFeature", text);
        GetTelemetryClient((msclr.bo*)GetTelemetryClientHandle()).TrackEvent(telemetry);
    }

    /// <summary>
    /// Builds the same event as TrackFeature, plus one more property whose key is the value name
    /// and whose value is i_value in decimal. For example, value name "Pages" with 12 adds
    /// Pages=12. A value name of "SubFeature" repeats a key already added, so the second Add throws
    /// under the IDictionary contract.
    /// </summary>
    internal static void TrackFeatureValue(std.bl* i_feature, std.bl* i_sub_feature, std.bl* i_value_name, int i_value)
    {
        string feature = ToManagedString(i_feature);
        string text = ToManagedString(i_sub_feature);
        string text2 = ToManagedString(i_value_name);
        EventTelemetry telemetry = new EventTelemetry
        {
            Name = feature
        };
        telemetry.Properties.Add("SubFeature", text);
        telemetry.Properties.Add(text2, i_value.ToString());
        GetTelemetryClient((msclr.bo*)GetTelemetryClientHandle()).TrackEvent(telemetry);
    }

    /// <summary>
    /// Reads the 8-byte slot at handle as a GCHandle and returns its target. A null target gives
    /// null. A slot of 0, as FreeTelemetryClientHandle leaves it, makes the GCHandle conversion
    /// throw InvalidOperationException, so the slot has to hold a handle from
    /// AllocTelemetryClientHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static TelemetryClient ReadTelemetryClient(msclr.bo* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (TelemetryClient)gCHandle.Target;
    }

    /// <summary>
    /// Performs the same read as ReadTelemetryClient. Every telemetry helper above goes through
    /// this method, using the slot from GetTelemetryClientHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static TelemetryClient GetTelemetryClient(msclr.bo* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (TelemetryClient)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the handle already in the slot to t without allocating a new one. The slot value
    /// stays the same, so any code holding it sees the new client. Needs a live handle in the slot,
    /// and returns handle so calls can chain.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static msclr.bo* SetTelemetryClient(msclr.bo* handle, TelemetryClient t)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle target = (GCHandle)intPtr;
        target.Target = t;
        return handle;
    }

    /// <summary>
    /// Frees the GCHandle, letting the client be collected, then writes 0 into the slot so later
    /// reads fail at the conversion rather than using a freed handle. A second call throws, because
    /// the slot is then 0.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeTelemetryClientHandle(msclr.bo* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a strong GCHandle with no target and writes its value into the slot;
    /// SetTelemetryClient fills in the target later. A handle already in the slot is overwritten,
    /// not freed, so allocate once per slot or free first.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static msclr.bo* AllocTelemetryClientHandle(msclr.bo* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(void**)handle = intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Releases the block whose address sits in the first pointer-sized field of that. The field
    /// itself is left holding the old address.
    /// </summary>
    internal static void FreeMarshalBuffer(msclr.interop.details.bp* that)
    {
        DeleteBlock(*(void**)that);
    }

    /// <summary>
    /// Destroy overloads with empty bodies belong to types that own nothing needing release. If one
    /// of these types gains such ownership, its body has to do the release.
    /// </summary>
    internal static void Destroy(std.bx* value)
    {
    }

    internal static void Destroy(std.bz* value)
    {
    }

    internal static void Destroy(std.cc._Bxty* value)
    {
    }

    internal static void Destroy(std.cd._Bxty* value)
    {
    }

    /// <summary>
    /// Largest element count reported for bj is 9223372036854775807, which equals long.MaxValue, so
    /// any count up to it fits in a signed 64-bit value.
    /// </summary>
    internal static ulong MaxSize(std.bj* self)
    {
        return 9223372036854775807uL;
    }

    /// <summary>
    /// Reported limit for bl is 9223372036854775806, one below the bj overload, so a count at this
    /// limit plus one still fits within long.MaxValue.
    /// </summary>
    internal static ulong MaxSize(std.bl* self)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// Ignores self and flushes the one shared client, so every wrapper instance flushes the same
    /// buffer.
    /// </summary>
    internal static void FlushInsights(Statistic.MicrosoftInsightsWrapper* self)
    {
        FlushTelemetry();
    }

    /// <summary>
    /// Stores the pointer v in the first field of self and returns self. The characters are not
    /// copied, so v must stay valid for as long as self is used.
    /// </summary>
    internal static boost.em* Construct(boost.em* self, sbyte* v)
    {
        *(sbyte**)self = v;
        return self;
    }

    internal static boost.en* Construct(boost.en* self, sbyte* v)
    {
        *(sbyte**)self = v;
        return self;
    }

    /// <summary>
    /// Stores the int in the first 4 bytes of self and returns self.
    /// </summary>
    internal static boost.eo* Construct(boost.eo* self, int v)
    {
        *(int*)self = v;
        return self;
    }

    internal static void Destroy(std.exception* value)
    {
    }

    /// <summary>
    /// boost::any keeps a single content pointer; zeroing it leaves the value empty.
    /// </summary>
    internal static boost.any* Construct(boost.any* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Registers agb with _atexit_m as a static function pointer. No delegate object is created, so
    /// nothing has to be kept alive for the registration to stay valid.
    /// </summary>
    internal static void RegisterAtExit()
    {
        delegate*<void> function_pointer_value = &agb;
        _atexit_m(function_pointer_value);
    }

    internal static void ReleaseString(std.bn* self)
    {
        aii(self);
    }

    /// <summary>
    /// Deallocate, FreeHead, FreeNode, FreeHeader and DeallocateNode differ only in the per-element
    /// byte size they pass to DeallocateElements. The sizes are 64 for TraceValue, 32 for bl, 72
    /// for fi nodes and 112 for fv nodes. These constants are tied to the byte sizes of those
    /// element types.
    /// </summary>
    internal static void Deallocate(std.ew* self, Statistic.TraceValue* _Ptr, ulong _Count)
    {
        DeallocateElements(_Ptr, _Count, 64uL);
    }

    /// <summary>
    /// Copies the 8-byte iterator state from self into the caller-provided result and returns
    /// result.
    /// </summary>
    internal static std.fd* CopyIterator(std.fc* self, std.fd* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static void Deallocate(std.fg* self, std.bl* _Ptr, ulong _Count)
    {
        DeallocateElements(_Ptr, _Count, 32uL);
    }

    /// <summary>
    /// Frees one 72-byte node whose address is stored at the start of self. The stored address is
    /// not cleared.
    /// </summary>
    internal static void FreeHead(std.fk* self)
    {
        DeallocateElements(*(void**)self, 1uL, 72uL);
    }

    internal static void Destroy(std.fl* value)
    {
    }

    internal static void Destroy(std.fm* value)
    {
    }

    internal static void Destroy(std.ff* value)
    {
    }

    internal static void Deallocate(std.fo* self, std.fi* _Ptr, ulong _Count)
    {
        DeallocateElements(_Ptr, _Count, 72uL);
    }

    /// <summary>
    /// Rebuilds the mode bit by bit. Bits 1 and 2 of _Mode are inverted into 4 and 2, bit 8 passes
    /// through as 8, bit 4 moves to 0x10, and all other bits are dropped. Traces: 0 gives 6, 1
    /// gives 2, 3 gives 0, 3|8 gives 8, and 3|4 gives 0x10.
    /// </summary>
    internal static int TranslateOpenMode(std.fe* self, int _Mode)
    {
        int num = 0;
        if ((_Mode & 1) == 0)
        {
            num = 4;
        }

        if ((_Mode & 2) == 0)
        {
            num |= 2;
        }

        if ((_Mode & 8) != 0)
        {
            num |= 8;
        }

        if ((_Mode & 4) != 0)
        {
            num |= 0x10;
        }

        return num;
    }

    /// <summary>
    /// Stores only the node pointer in self; _Plist is accepted but not kept.
    /// </summary>
    internal static std.fh* ConstructListIterator(std.fh* self, std.fi* _Pnode, std.fj* _Plist)
    {
        *(std.fi**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Two iterators differ exactly when their first 8 bytes differ; nothing after those bytes is
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NotEqual(boost.iterators.fp* lhs, boost.iterators.fp* rhs)
    {
        return ((*(long*)lhs != *(long*)rhs) ? true : false) ? true : false;
    }

    /// <summary>
    /// Returns the pointer as is; a raw pointer needs no conversion.
    /// </summary>
    internal static Statistic.TraceValue* Unfancy(Statistic.TraceValue* _Ptr)
    {
        return _Ptr;
    }

    internal static std.bl* Unfancy(std.bl* _Ptr)
    {
        return _Ptr;
    }

    internal static void Destroy(boost.multi_index.detail.ft* value)
    {
    }

    internal static void FreeHeader(boost.multi_index.detail.fx* self)
    {
        DeallocateElements(*(void**)self, 1uL, 112uL);
    }

    internal static void Destroy(boost.multi_index.detail.fy* value)
    {
    }

    internal static void DeallocateNode(boost.multi_index.detail.fw* self, boost.multi_index.detail.fv* node)
    {
        DeallocateElements(node, 1uL, 112uL);
    }

    internal static void DeallocateNode(boost.multi_index.fr* self, boost.multi_index.detail.fv* x)
    {
        DeallocateElements(x, 1uL, 112uL);
    }

    /// <summary>
    /// Leaves self unchanged and returns it; nothing is read from x.
    /// </summary>
    [SpecialName]
    internal static boost.multi_index.detail.gb* Assign(boost.multi_index.detail.gb* self, boost.multi_index.detail.gb* x)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the optional as its storage base type and hands it to amc. The two overloads
    /// differ only in the storage type and the callee.
    /// </summary>
    internal static void DestroyOptional(boost.gj* self)
    {
        amc((boost.optional_detail.gk*)self);
    }

    internal static void DestroyOptional(boost.gm* self)
    {
        ann((boost.optional_detail.go*)self);
    }

    internal static void FreeNode(std.fk* self, std.fi* _Pnode)
    {
        DeallocateElements(_Pnode, 1uL, 72uL);
    }

    /// <summary>
    /// Passes _First, _Last and _Val, along with a default-constructed std.ab, to aow and returns
    /// its result unchanged.
    /// </summary>
    internal static sbyte* Find(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        std.ab _Pr = default(std.ab);
        return aow(_First, _Last, _Val, _Pr);
    }

    /// <summary>
    /// Placement delete: the memory belongs to the caller, so releasing nothing is the required
    /// behavior.
    /// </summary>
    internal static void delete(void* pointer, void* place)
    {
    }

    internal static void Destroy(std._Iterator_base12* value)
    {
    }

    internal static void Destroy(std._Container_base12* value)
    {
    }

    /// <summary>
    /// The first field of self holds a pointer to the critical section, and the calling thread must
    /// have entered that section. Under Win32 rules, leaving a section the thread does not own can
    /// deadlock later waiters.
    /// </summary>
    internal static void Unlock(MutexLock* self)
    {
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)self);
    }

    /// <summary>
    /// Per std::codecvt, an encoding() of 0 means the byte count per character varies. A
    /// max_length() of 6 is the most bytes one character can take in this conversion.
    /// </summary>
    internal static int CodecvtEncoding(std.hp* self)
    {
        return 0;
    }

    internal static int CodecvtMaxLength(std.hp* self)
    {
        return 6;
    }

    /// <summary>
    /// Returning false tells stream code that every character has to pass through in and out; the
    /// conversion is never skipped.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CodecvtAlwaysNoconv(std.hp* self)
    {
        return false;
    }

    /// <summary>
    /// Writes no bytes: _Mid2 is set to _First2, so the output range stays empty. The first 16 bits
    /// of _State decide the result. A value of 0 or 1 returns 0 (ok); anything above, such as 2,
    /// returns 2 (error).
    /// </summary>
    internal static int CodecvtUnshift(std.hp* self, _Mbstatet* _State, sbyte* _First2, sbyte* __unnamed002, sbyte** _Mid2)
    {
        *_Mid2 = _First2;
        if ((ushort)(*(ushort*)_State) > 1)
        {
            return 2;
        }

        return 0;
    }

    /// <summary>
    /// Reports 0 and has no other effect.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Always throws, combining the exception that stopped the module load with the one raised
    /// while cleaning up after it. Callers never continue past this call.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new f.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new f.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new f.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to f.ModuleUninitializer; InitializeUninitializer uses this to hook up
    /// DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        f.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Values 0 and 1 of __scrt_native_dllmain_reason give false, and every other value gives true.
    /// The uint cast turns negative values into large ones, so those also give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool __scrt_is_safe_for_managed_code()
    {
        if ((uint)__scrt_native_dllmain_reason <= 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// cookie is ignored. The call keeps a boxed constant reachable up to this point and returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static int KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Returns true in two cases: asz() holds while abj is false, or ata() holds while abq is false
    /// and native startup is still uninitialized. UninitializeDefaultDomain clears abj and abq and
    /// can reset that state, so after teardown this can report true again.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NeedsNativeInitialization()
    {
        if ((asz() && !abj) || (ata() && !abq && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_uninitialized))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns abh as stored; nothing in this method changes it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitialized()
    {
        return abh;
    }

    /// <summary>
    /// Stores the failure text before calling atd. If atd throws, a caller that reads
    /// GetErrorMessage, as Initialize does, reports this default-appdomain text rather than a
    /// generic one.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static void InitializeDefaultAppDomain(f.LanguageSupport* support)
    {
        SetErrorMessage((je*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        atd();
    }

    /// <summary>
    /// Uses the same pattern: the message is set first, so a failure while adding DomainUnload to
    /// the uninitializer surfaces with this text.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(f.LanguageSupport* support)
    {
        SetErrorMessage((je*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(DomainUnload);
    }

    [SecurityCritical]
    internal static void CallAppExitCallbacks()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback first, then clears abj. Only when abn is set does it call _cexit and
    /// reset native startup to uninitialized, and it clears abn so a second call skips that block.
    /// abq is cleared last, cookie is ignored, and the result is always 0.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();

        abj = false;
        if (abn)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_uninitialized;
            abn = false;
        }

        abq = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void DomainUnload(object sender, EventArgs e)
    {
        // The exchange on Uninitialized makes the body run at most once even if unload is raised
        // several times. The abk counter ensures final teardown runs only when the last user
        // decrements it to zero.
        if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            // The decrement result is captured before the callbacks run, so the zero test reflects
            // this thread's own decrement even if other threads change abk meanwhile.
            // CallAppExitCallbacks runs on every first unload, while atn waits for the last user.
            bool num = Interlocked.Decrement(ref abk) == 0;
            CallAppExitCallbacks();
            if (num)
            {
                atn();
            }
        }
    }

    /// <summary>
    /// Undoes the increment made by Initialize, using the same steps as DomainUnload. Any exception
    /// raised while doing so is thrown again wrapped together with innerException, so the original
    /// load failure is never lost. When nothing fails, it returns normally.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void Cleanup(f.LanguageSupport* support, Exception innerException)
    {
        try
        {
            bool num = Interlocked.Decrement(ref abk) == 0;
            CallAppExitCallbacks();
            if (num)
            {
                atn();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the error-message handle in the first slot of support. SetErrorMessage and
    /// GetErrorMessage need that handle, so construction has to come before Initialize.
    /// </summary>
    [SecurityCritical]
    internal static f.LanguageSupport* ConstructLanguageSupport(f.LanguageSupport* support)
    {
        AllocErrorHandle((je*)support);
        return support;
    }

    /// <summary>
    /// Frees the error-message handle and zeroes its slot; a later GetErrorMessage on support
    /// throws.
    /// </summary>
    [SecurityCritical]
    internal static void DestroyLanguageSupport(f.LanguageSupport* support)
    {
        FreeErrorHandle((je*)support);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void Initialize(f.LanguageSupport* support)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetErrorMessage((je*)support, "The C++ module failed to load.\n");
            // The abk increment and the flag assignment sit inside a finally block, which a thread
            // abort cannot interrupt. The two therefore stay in step, and Cleanup runs exactly
            // when abk was raised.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref abk);
                flag = true;
            }

            // If a message is stored after the generic one and a failure follows, that later
            // message is the one reported in the ModuleLoadException.
            atk(support);
        }
        catch (Exception innerException)
        {
            // Only undo the increment if it happened, so a failure before it leaves abk untouched.
            // The thrown ModuleLoadException carries the most recently stored message, such as the
            // generic "failed to load" text when nothing replaced it. If Cleanup itself fails, its
            // nested exception is thrown instead.
            if (flag)
            {
                Cleanup(support, innerException);
            }

            ThrowModuleLoadException(GetErrorMessage((je*)support), innerException);
        }
        catch
        {
            if (flag)
            {
                Cleanup(support, null);
            }

            ThrowModuleLoadException(GetErrorMessage((je*)support), null);
        }
    }

    /// <summary>
    /// Follows the same GCHandle slot pattern as the telemetry client. It reads the handle stored
    /// in the first 8 bytes and returns its target as a string, or null if no message was set.
    /// </summary>
    [SecuritySafeCritical]
    internal static string GetErrorMessage(je* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the existing handle to t; the slot must already hold a handle from
    /// AllocErrorHandle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static je* SetErrorMessage(je* self, string t)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle target = (GCHandle)intPtr;
        target.Target = t;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeErrorHandle(je* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates a strong handle with no target, so GetErrorMessage returns null until
    /// SetErrorMessage runs. A handle already in the slot is overwritten, not freed.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static je* AllocErrorHandle(je* self)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(void**)self = intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// A LockHandle of 0 means there is no lock handle, and the method returns null. Otherwise the
    /// stored value is turned back into a GCHandle and returned boxed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static ValueType GetLockHandle()
    {
        if (LockHandle != 0)
        {
            IntPtr value = new IntPtr(LockHandle);
            return (ValueType)GCHandle.FromIntPtr(value);
        }

        return null;
    }

    /// <summary>
    /// Clears LockHandle before handing value to atz.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void SetLockObject(object value)
    {
        LockHandle = 0L;
        atz(value);
    }

    /// <summary>
    /// Reports whether GetLockObject yields a non-null object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        if (GetLockObject() == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// On first use, creates the lock object and restarts the count at 0, then increments. The
    /// first call therefore leaves LockRefCount at 1, and each later call adds one.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockRef()
    {
        if (!IsLockInitialized())
        {
            SetLockObject(new object());
            LockRefCount = 0;
        }

        LockRefCount++;
    }

    /// <summary>
    /// Calls aub only when the count lands exactly on 0, so two AddLockRef calls need two releases.
    /// A release with no matching add takes the count below 0, and aub is not called.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockRef()
    {
        LockRefCount--;
        if (LockRefCount == 0)
        {
            aub();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException when the lock object is null; TryEnterLock checks
    /// IsLockInitialized first to avoid that.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(GetLockObject());
    }

    /// <summary>
    /// Must be called on the thread that entered the lock, otherwise Monitor.Exit throws
    /// SynchronizationLockException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Returns false without locking when no lock object exists. A true result means the caller
    /// holds the monitor and must later call TryExitLock or ExitLock.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            EnterLock();
            result = true;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            ExitLock();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Adds a reference, creating the lock if needed, and reports whether a lock object now exists.
    /// Each call should be matched by one ReleaseLock.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool InitializeLock()
    {
        AddLockRef();
        return IsLockInitialized();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        ReleaseLockRef();
    }

    /// <summary>
    /// Allocates 256 bytes of unmanaged memory, room for 32 eight-byte function pointers, and
    /// stores the start in encoded form. End gets the same encoded value, so begin == end means no
    /// entries yet. Returns 1 on success, or 0 if the lock could not be set up, in which case the
    /// list pointers are left untouched. AllocHGlobal throws OutOfMemoryException rather than
    /// returning null, and it does not zero the block.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool value = true;
        int result = 0;
        if (InitializeLock() == value)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            // This is a count of entries, not bytes: 256 / 8 = 32.
            __exit_list_size = 32uL;
            result = 1;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        // Performs the same setup for the app-domain list. It returns 1 whether or not the lock
        // was set up, so a caller cannot tell from the result whether the list exists.
        bool value = true;
        if (InitializeLock() == value)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    /// <summary>
    /// Returns the ModuleHandle of the module that defines f.ThisModule, which
    /// ResolveFunctionPointer uses to resolve tokens against that module's metadata.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(f.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the bits of methodToken as a metadata method token, truncated to 32 bits by the int
    /// cast, and resolves it in this module. It returns the address of the method's code as a
    /// callable pointer. A token that names no method in this module makes ResolveMethodHandle
    /// throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
