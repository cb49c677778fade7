using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Reflection;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Threading;
using b;

internal partial class Module1
{
    /// <summary>
    /// ahe claims this flag with Interlocked.Exchange: the first caller swaps 0 for 1 and runs the
    /// exit work, and later callers see 1 and skip it. ago resets it to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static int np;

    /// <summary>
    /// agt resets this State value to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static b.Progress.State ns;

    /// <summary>
    /// agp clears this flag to false.
    /// </summary>
    [FixedAddressValueType()]
    internal static bool nu;

    /// <summary>
    /// agr resets this State value to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static b.Progress.State nx;

    /// <summary>
    /// ahe does nothing while this is 0. agn sets it back to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static int nz;

    /// <summary>
    /// agq resets this State value to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static b.Progress.State oc;

    /// <summary>
    /// ags resets this State value to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static b.Progress.State of;

    /// <summary>
    /// Number of slots in the app-domain exit list. It is set to 32 to match the 128-byte block at
    /// four bytes per function pointer (128 / 4 = 32).
    /// </summary>
    [FixedAddressValueType()]
    internal static unsafe uint __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, stored in the encoded form from _encode_pointer, so it
    /// must be decoded before use.
    /// </summary>
    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// End of the app-domain exit list. It starts equal to the begin pointer, which marks the list
    /// as empty.
    /// </summary>
    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value that aho boxes. null makes aho return null, and aht sets it to null
    /// before calling ahp.
    /// </summary>
    [FixedAddressValueType()]
    internal static unsafe void* oz;

    /// <summary>
    /// Usage count raised by aht and lowered by ahx, and ahr runs when it falls to 0. aht restarts
    /// it at 0 whenever ahs reports false.
    /// </summary>
    [FixedAddressValueType()]
    internal static int pa;

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial std.j* aia(std.j* p0, std.j* p1);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void aib(std.j* p0);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial sbyte* aic(std.j* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int __CxxDetectRethrow(void* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern HINSTANCE__* LoadLibraryA(sbyte* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void delete(void* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void aid(void* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int FreeLibrary(HINSTANCE__* p0);

    /// <summary>
    /// With ThisCall, p0 is passed as the object pointer, so these msvcp90 and msvcrt imports act
    /// on the object at p0 and take the remaining arguments as parameters.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.exception* aie(std.exception* p0, std.exception* p1);

    [DllImport("msvcrt", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void aif(std.exception* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.j* aia(std.j* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial std.j* aig(std.j* p0, std.j* p1);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.j* aih(std.j* p0, sbyte p1);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* @new(uint p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* LocalFree(void* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int CloseHandle(void* p0);

    [DllImport("setupapi", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int SetupDiEnumDeviceInterfaces(void* p0, _SP_DEVINFO_DATA* p1, _GUID* p2, uint p3, _SP_DEVICE_INTERFACE_DATA* p4);

    /// <summary>
    /// The usual pattern calls this twice: first with a null detail buffer to learn the required
    /// size through p4, then with a buffer of that size.
    /// </summary>
    [DllImport("setupapi", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int SetupDiGetDeviceInterfaceDetailA(void* p0, _SP_DEVICE_INTERFACE_DATA* p1, _SP_DEVICE_INTERFACE_DETAIL_DATA_A* p2, uint p3, uint* p4, _SP_DEVINFO_DATA* p5);

    [DllImport("msvcrt", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* LocalAlloc(uint p0, uint p1);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern uint GetLastError();

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int FlushFileBuffers(void* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* memset(void* p0, int p1, uint p2);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("setupapi", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int SetupDiEnumDeviceInfo(void* p0, uint p1, _SP_DEVINFO_DATA* p2);

    [DllImport("setupapi", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int SetupDiDestroyDeviceInfoList(void* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

    /// <summary>
    /// Writes a wide-character string into p1, whose size p2 is given in bytes. A zero return means
    /// failure.
    /// </summary>
    [DllImport("hid", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern byte HidD_GetSerialNumberString(void* p0, void* p1, uint p2);

    /// <summary>
    /// The returned set is walked with SetupDiEnumDeviceInfo or SetupDiEnumDeviceInterfaces, with
    /// indexes counting up from 0 until a call returns 0. It must be released with
    /// SetupDiDestroyDeviceInfoList.
    /// </summary>
    [DllImport("setupapi", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* SetupDiGetClassDevsA(_GUID* p0, sbyte* p1, HWND__* p2, uint p3);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* aii(uint p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.exception* aie(std.exception* p0, sbyte** p1);

    [DllImport("msvcrt", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.exception* aie(std.exception* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe extern bool aij(std.j* p0, std.j* p1);

    /// <summary>
    /// A failed open returns INVALID_HANDLE_VALUE, which is −1 as a pointer, not null.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* memcpy(void* p0, void* p1, uint p2);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// A critical section must go through InitializeCriticalSection before Enter and Leave, and
    /// DeleteCriticalSection must come last.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.j* aig(std.j* p0, sbyte* p1);

    [DllImport("msvcp90", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe extern bool aij(std.j* p0, sbyte* p1);

    /// <summary>
    /// The copy helpers pass the same n as the destination size and the count, so exactly n bytes
    /// move, and overlapping ranges are handled by memmove semantics.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int memmove_s(void* p0, uint p1, void* p2, uint p3);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.j* aia(std.j* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern uint aik(std.j* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern uint ail(std.j* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern uint aim(std.j* p0, std.j* p1, uint p2);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern uint ain(std.j* p0, sbyte p1, uint p2);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.j* aio(std.j* p0, std.j* p1, uint p2, uint p3);

    [SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void aip(std.j* p0, std.j* p1);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int strcmp(sbyte* p0, sbyte* p1);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern uint strlen(sbyte* p0);

    [DllImport("winusb", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int WinUsb_Free(void* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void Sleep(uint p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int memcmp(void* p0, void* p1, uint p2);

    [DllImport("msvcp90", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.j* aiq(std.j* p0, sbyte* p1, std.j* p2);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe extern bool air(std.ios_base* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void ais(std.u* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.v* ait(std.j* p0, std.v* p1);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.v* aiu(std.j* p0, std.v* p1);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int aiv(std.s* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.u* aiw(std.u* p0, sbyte* p1, int p2, int p3, int p4);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern sbyte* aix(std.j* p0);

    [DllImport("msvcp90", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern std.s* aiy(std.s* p0, std.j* p1);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int aiz(std.j* p0, std.j* p1);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern uint ResumeThread(void* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int DestroyWindow(HWND__* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int GetMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern ushort RegisterClassExA(tagWNDCLASSEXA* p0);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern HINSTANCE__* GetModuleHandleA(sbyte* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int TranslateMessage(tagMSG* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int UnregisterClassA(sbyte* p0, HINSTANCE__* p1);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern HWND__* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _endthreadex(uint p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int ShowWindow(HWND__* p0, int p1);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int DispatchMessageA(tagMSG* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int UpdateWindow(HWND__* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int UnregisterDeviceNotification(void* p0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

    /// <summary>
    /// A registration made here is released with UnregisterDeviceNotification, using the handle
    /// this call returns.
    /// </summary>
    [DllImport("user32", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* RegisterDeviceNotificationA(void* p0, void* p1, uint p2);

    /// <summary>
    /// The setup packet is passed by value; yy builds its contents field by field.
    /// </summary>
    [DllImport("winusb", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int WinUsb_ControlTransfer(void* p0, _WINUSB_SETUP_PACKET p1, byte* p2, uint p3, uint* p4, _OVERLAPPED* p5);

    /// <summary>
    /// p0 is a file handle opened for the device, and p1 receives the interface handle that
    /// WinUsb_Free later releases.
    /// </summary>
    [DllImport("winusb", CallingConvention = CallingConvention.StdCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int WinUsb_Initialize(void* p0, void** p1);

    [DllImport("msvcp90", CallingConvention = CallingConvention.ThisCall, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern sbyte* aja(std.j* p0, uint p1);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int toupper(int p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity()]
    public static partial void ajb(string p0, System.Exception p1);

    [DllImport("msvcm90", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void ajb(string p0);

    [DllImport("msvcm90", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void ajc();

    [SuppressUnmanagedCodeSecurity()]
    public static partial void ajd(System.Exception p0, System.Exception p1);

    [SuppressUnmanagedCodeSecurity()]
    public static partial void aje(EventHandler p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _cexit();

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void terminate();

    /// <summary>
    /// Values encoded here must go through _decode_pointer before use. The exit-list begin pointers
    /// are stored in this encoded form.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* _encode_pointer(void* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* _decode_pointer(void* p0);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static unsafe extern void* _encoded_null();

    /// <summary>
    /// Every field in these helpers is reached by casting an address to int and adding a byte
    /// offset, so the layouts assume 32-bit pointers. Here the logic_error's text pointer is
    /// whatever aic returns for the string object stored 12 bytes into t.
    /// </summary>
    internal static unsafe sbyte* pg(std.logic_error* t)
    {
        sbyte* num = aic((std.j*)((int)t + 12));
        return num;
    }

    /// <summary>
    /// Placement form: the size argument is ignored and _Where comes back unchanged, so nothing is
    /// allocated and the object is built in storage the caller already owns.
    /// </summary>
    internal static unsafe void* @new([In()] uint __unnamed000, [In()] void* _Where)
    {
        void* num = _Where;
        return num;
    }

    /// <summary>
    /// Matching release for the placement form above, so it does nothing: that form allocated
    /// nothing that could be freed.
    /// </summary>
    internal static unsafe void delete(void* t, [Out()] void* __unnamed001)
    {
    }

    /// <summary>
    /// Stores the container pointer _Pcont in the first word of t and returns t. po reads the same
    /// word back, so the two must agree on offset 0.
    /// </summary>
    internal static unsafe std._Aux_cont* pn(std._Aux_cont* t, std._Container_base_aux* _Pcont)
    {
        *(int*)t = (int)_Pcont;
        return t;
    }

    /// <summary>
    /// Reads back the container pointer that pn stored in the first word of t.
    /// </summary>
    internal static unsafe std._Container_base_aux* po(std._Aux_cont* t)
    {
        std._Container_base_aux* result = (std._Container_base_aux*)*(int*)t;
        return result;
    }

    internal static unsafe std._Container_base_aux* pp(std._Container_base_aux* t)
    {
        return t;
    }

    internal static unsafe void pq(std._Container_base_aux* t)
    {
    }

    /// <summary>
    /// Clears the link word at offset 0. After this pv reports false and pu matches only other
    /// cleared iterators, so a cleared iterator belongs to no container until ps links it.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* pr(std._Iterator_base_aux* t)
    {
        *(int*)t = 0;
        return t;
    }

    /// <summary>
    /// Copies the container's own first word into the iterator, not the container's address.
    /// Iterators built from the same container therefore hold equal link words, which is what pu
    /// compares.
    /// </summary>
    internal static unsafe void ps(std._Iterator_base_aux* t, [In()] std._Container_base_aux* _Pcont)
    {
        *(int*)t = *(int*)_Pcont;
    }

    /// <summary>
    /// True when both link words are equal. For example, two iterators made by si from the same
    /// container pass, while iterators from different containers fail, and the distance and
    /// equality helpers then call _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pu(std._Iterator_base_aux* t, [In()] std._Iterator_base_aux* _Other)
    {
        uint num;
        if (*(int*)t == *(int*)_Other)
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// True when the link word is nonzero, that is when ps has linked the iterator after pr cleared
    /// it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pv(std._Iterator_base_aux* t)
    {
        uint num;
        if (*(int*)t != 0)
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Allocates the 65-byte buffer that qi fills: one report-ID byte plus 64 payload bytes. It
    /// must run before the first qi call, and a later call replaces the pointer in fm.
    /// </summary>
    internal static unsafe void qd()
    {
        fm = (byte*)aii(65);
    }

    /// <summary>
    /// Sends 64 bytes from OutBuf as one 65-byte report. fm[0] is the report ID 0, followed by the
    /// 64 payload bytes. OutBuf must therefore hold at least 64 readable bytes, even when the
    /// command is shorter: aeb and aec zero-pad theirs. fm must already be allocated by qd.
    /// </summary>
    internal static unsafe int qi(byte* OutBuf)
    {
        int num;
        int num2 = 64;
        num = 0;
        *(sbyte*)fm = 0;
        num = 0;
        // Byte i of OutBuf lands at fm[i + 1]. So OutBuf[0] goes to fm[1] and OutBuf[63] to
        // fm[64], the last byte of the 65-byte buffer.
        while (num < num2)
        {
            *(byte*)((int)fm + (num + 1)) = *(byte*)((int)OutBuf + num);
            num++;
        }

        // The length handed to qh is 65, the report ID plus the payload. qh's value becomes qi's
        // result, and aeb and aec treat 0 as a failed send.
        int result = (int)qh((sbyte)(num2 + 1));
        return result;
    }

    /// <summary>
    /// Flushes the handle held in fh. The result of FlushFileBuffers is dropped, so a failed flush
    /// is not reported to the caller.
    /// </summary>
    internal static unsafe void qk()
    {
        FlushFileBuffers(fh);
    }

    /// <summary>
    /// Element count for storage of 144-byte records, with the first element at +12 and one past
    /// the last at +16. For example, a 432-byte span gives 3.
    /// </summary>
    internal static unsafe uint qq(std.ai* t)
    {
        uint result = (uint)((*(int*)((int)t + 16) - *(int*)((int)t + 12)) / 144);
        return result;
    }

    /// <summary>
    /// Checked index: _Pos at or above qq's count reaches _invalid_parameter_noinfo before the
    /// address first + _Pos × 144 is formed. For example, _Pos 2 gives first + 288.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* qr(std.ai* t, [In()] uint _Pos)
    {
        if (_Pos >= qq((std.ai*)t))
        {
            _invalid_parameter_noinfo();
        }

        TMDeviceInfo.DeviceInfoData* result = (TMDeviceInfo.DeviceInfoData*)(*(int*)((int)t + 12) + (int)(_Pos * 144));
        return result;
    }

    /// <summary>
    /// Element count for 60-byte VidPidCombo records, using the same +12/+16 pointer pair. For
    /// example, 180 bytes gives 3.
    /// </summary>
    internal static unsafe uint qw(std.aj* t)
    {
        uint result = (uint)((*(int*)((int)t + 16) - *(int*)((int)t + 12)) / 60);
        return result;
    }

    /// <summary>
    /// Checked index into the VidPidCombo storage: out-of-range positions call
    /// _invalid_parameter_noinfo, and the address is first + _Pos × 60.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* qx(std.aj* t, [In()] uint _Pos)
    {
        if (_Pos >= qw((std.aj*)t))
        {
            _invalid_parameter_noinfo();
        }

        TMDeviceInfo.VidPidCombo* result = (TMDeviceInfo.VidPidCombo*)(*(int*)((int)t + 12) + (int)(_Pos * 60));
        return result;
    }

    internal static unsafe void qy(std.ak* t)
    {
        rh((std.ao*)t);
    }

    internal static unsafe void qz(std.am* t)
    {
        rl((std.ap*)t);
    }

    /// <summary>
    /// Capacity in elements uses +20, the end of the allocated block, rather than +16. A null first
    /// pointer means nothing was allocated and gives 0; otherwise a 720-byte block gives 5.
    /// </summary>
    internal static unsafe uint ra(std.ai* t)
    {
        uint num;
        if (*(int*)((int)t + 12) == 0)
        {
            num = 0u;
        }
        else
        {
            num = (uint)((*(int*)((int)t + 20) - *(int*)((int)t + 12)) / 144);
        }

        uint result = num;
        return result;
    }

    /// <summary>
    /// Builds a begin iterator in the caller's output storage, linked to t and pointing at the
    /// first record. The caller owns that output slot, and the same pointer is returned.
    /// </summary>
    internal static unsafe std.an* rb(std.ai* t, [Out()] std.an* __unnamed001)
    {
        ry((std.an*)__unnamed001, (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 12), (std._Container_base_aux*)t);
        std.an* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// Builds an end iterator at +16, one past the last record. si accepts that position because
    /// its upper bound is inclusive.
    /// </summary>
    internal static unsafe std.an* rc(std.ai* t, [Out()] std.an* __unnamed001)
    {
        ry((std.an*)__unnamed001, (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 16), (std._Container_base_aux*)t);
        std.an* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// The order matters: ro tears down every live record in [first, last), then rq frees the
    /// block, whose size comes from +20 (capacity, not size). Zeroing all three pointers afterwards
    /// makes ra and qq report 0 and makes a second call do nothing.
    /// </summary>
    internal static unsafe void rf(std.ai* t)
    {
        if (*(int*)((int)t + 12) != 0)
        {
            ro((std.ai*)t, (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 12), (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 16));
            rq((std.aq*)((int)t + 8), (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 12), (uint)((*(int*)((int)t + 20) - *(int*)((int)t + 12)) / 144));
        }

        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
    }

    /// <summary>
    /// Hands _Ptr, _Count, _Val and the allocator at +8 to sp. It then returns the address just
    /// past the _Count slots, for example _Ptr + 432 when _Count is 3.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* rg(std.ai* t, [In()] TMDeviceInfo.DeviceInfoData* _Ptr, [In()] uint _Count, [In()] TMDeviceInfo.DeviceInfoData* _Val)
    {
        sp(_Ptr, _Count, _Val, (std.aq*)((int)t + 8));
        TMDeviceInfo.DeviceInfoData* result = (TMDeviceInfo.DeviceInfoData*)((int)_Ptr + (int)(_Count * 144));
        return result;
    }

    /// <summary>
    /// Allocates empty VidPidCombo storage. All three pointers are zeroed first, so every early
    /// exit leaves an empty container. A capacity of 0 returns false without allocating. A request
    /// above rs's maximum goes to ru. Otherwise first and last both point at the new block and the
    /// end is first + _Capacity × 60; for example, 4 gives 240 bytes of capacity with size 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ri(std.aj* t, [In()] uint _Capacity)
    {
        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (rs((std.aj*)t) < _Capacity)
            {
                ru();
            }
            else
            {
                *(int*)((int)t + 12) = (int)rx((std.al*)((int)t + 8), _Capacity);
                *(int*)((int)t + 16) = *(int*)((int)t + 12);
                *(int*)((int)t + 20) = *(int*)((int)t + 12) + (int)_Capacity * 60;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Same teardown as rf for 60-byte records: rt over the live records, rw frees the block, then
    /// the pointers are cleared so the container reads as empty.
    /// </summary>
    internal static unsafe void rj(std.aj* t)
    {
        if (*(int*)((int)t + 12) != 0)
        {
            rt((std.aj*)t, (TMDeviceInfo.VidPidCombo*)*(int*)((int)t + 12), (TMDeviceInfo.VidPidCombo*)*(int*)((int)t + 16));
            rw((std.al*)((int)t + 8), (TMDeviceInfo.VidPidCombo*)*(int*)((int)t + 12), (uint)((*(int*)((int)t + 20) - *(int*)((int)t + 12)) / 60));
        }

        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
    }

    /// <summary>
    /// This allocator keeps no state, so construction just returns t.
    /// </summary>
    internal static unsafe std.al* rm(std.al* t)
    {
        return t;
    }

    /// <summary>
    /// The copy form also keeps nothing from the source allocator and returns t.
    /// </summary>
    [SpecialName()]
    internal static unsafe std.al* rm(std.al* t, [In()] std.al* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// Passes the record range and the allocator that sits at +8 inside the container to sq.
    /// </summary>
    internal static unsafe void ro(std.ai* t, [In()] TMDeviceInfo.DeviceInfoData* _First, [In()] TMDeviceInfo.DeviceInfoData* _Last)
    {
        sq(_First, _Last, (std.aq*)((int)t + 8));
    }

    /// <summary>
    /// Releases the whole block with delete. The count argument is ignored because delete needs
    /// only the pointer.
    /// </summary>
    internal static unsafe void rq(std.aq* t, [In()] TMDeviceInfo.DeviceInfoData* _Ptr, [In()] uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same release for _Aux_cont storage: delete on the pointer, with the count unused.
    /// </summary>
    internal static unsafe void rr(std.ar* t, [In()] std._Aux_cont* _Ptr, [In()] uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The maximum element count comes from the allocator at +8, which always answers with sg's
    /// constant.
    /// </summary>
    internal static unsafe uint rs(std.aj* t)
    {
        uint result = sg((std.al*)((int)t + 8));
        return result;
    }

    internal static unsafe void rt(std.aj* t, [In()] TMDeviceInfo.VidPidCombo* _First, [In()] TMDeviceInfo.VidPidCombo* _Last)
    {
        su(_First, _Last, (std.al*)((int)t + 8));
    }

    /// <summary>
    /// Frees VidPidCombo storage with delete and ignores the element count.
    /// </summary>
    internal static unsafe void rw(std.al* t, [In()] TMDeviceInfo.VidPidCombo* _Ptr, [In()] uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns sw's value for _Count with a null second argument. ri stores that value as the new
    /// first pointer.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* rx(std.al* t, [In()] uint _Count)
    {
        TMDeviceInfo.VidPidCombo* result = sw(_Count, null);
        return result;
    }

    /// <summary>
    /// Lets the std.an iterator be built by si, the shared constructor for 144-byte record
    /// iterators.
    /// </summary>
    internal static unsafe std.an* ry(std.an* t, [In()] TMDeviceInfo.DeviceInfoData* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        si((std.ah*)t, _Ptr, _Pvector);
        return t;
    }

    /// <summary>
    /// Distance in records between two iterators over the same container. Both must be linked (pv)
    /// and share their link word (pu). The byte gap at +4 is divided by 144, so addresses 576 bytes
    /// apart give 4, and the result is negative when t comes first.
    /// </summary>
    internal static unsafe int sa(std.ah* t, [In()] std.ah* _Right)
    {
        if (!pv((std._Iterator_base_aux*)t) || !pu((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int result = (*(int*)((int)t + 4) - *(int*)((int)_Right + 4)) / 144;
        return result;
    }

    /// <summary>
    /// Inequality is the negation of sj, so it runs sj's link checks before comparing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sb(std.ah* t, [In()] std.ah* _Right)
    {
        uint num;
        if (!sj((std.ah*)t, (std.ah*)_Right))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// The maximum record count comes from sm, reached through the allocator at +8.
    /// </summary>
    internal static unsafe uint sc(std.ai* t)
    {
        uint result = sm((std.aq*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Returns sx's value for _Count with a null second argument, which acw stores as its first
    /// pointer.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* se(std.aq* t, [In()] uint _Count)
    {
        TMDeviceInfo.DeviceInfoData* result = sx(_Count, null);
        return result;
    }

    internal static unsafe std._Aux_cont* sf(std.ar* t, [In()] uint _Count)
    {
        std._Aux_cont* result = sy(_Count, null);
        return result;
    }

    /// <summary>
    /// 71582788 is 4294967295 / 60 rounded down (60 × 71582788 = 4294967280), so a byte count for
    /// that many 60-byte records still fits in 32 bits. The constant is nonzero, so the zero branch
    /// is never taken and the result is always 71582788.
    /// </summary>
    internal static unsafe uint sg(std.al* t)
    {
        uint num = 71582788u;
        uint num2;
        if (num == 0)
        {
            num2 = 1u;
        }
        else
        {
            num2 = num;
        }

        uint result = num2;
        return result;
    }

    /// <summary>
    /// Advances through sn and returns the same iterator, so calls can be chained.
    /// </summary>
    internal static unsafe std.an* sh(std.an* t, [In()] int _Off)
    {
        sn((std.ah*)t, _Off);
        return t;
    }

    /// <summary>
    /// Shared constructor: sk clears the link first. A null _Pvector, or a _Ptr below the word at
    /// +12 or above the word at +16, calls _invalid_parameter_noinfo; one past the last record is
    /// still accepted. ps then copies the link, and the raw record address goes to +4.
    /// </summary>
    internal static unsafe std.ah* si(std.ah* t, [In()] TMDeviceInfo.DeviceInfoData* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        sk((std.at*)t);
        if (_Pvector == null || (uint)*(int*)((int)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((int)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        ps((std._Iterator_base_aux*)t, (std._Container_base_aux*)_Pvector);
        *(int*)((int)t + 4) = (int)_Ptr;
        return t;
    }

    /// <summary>
    /// Both iterators must be linked and carry the same link word before their raw positions at +4
    /// are compared. Mixing containers reaches _invalid_parameter_noinfo rather than silently
    /// comparing unrelated addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sj(std.ah* t, [In()] std.ah* _Right)
    {
        if (!pv((std._Iterator_base_aux*)t) || !pu((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        uint num;
        if (*(int*)((int)t + 4) == *(int*)((int)_Right + 4))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Clears the link through sl and pr, the first step of every iterator construction here.
    /// </summary>
    internal static unsafe std.at* sk(std.at* t)
    {
        sl((std.au*)t);
        return t;
    }

    internal static unsafe std.au* sl(std.au* t)
    {
        pr((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// 29826161 is 4294967295 / 144 rounded down (144 × 29826161 = 4294967184), so the byte size of
    /// the largest allowed block fits in 32 bits. As in sg, the zero test never passes.
    /// </summary>
    internal static unsafe uint sm(std.aq* t)
    {
        uint num = 29826161u;
        uint num2;
        if (num == 0)
        {
            num2 = 1u;
        }
        else
        {
            num2 = num;
        }

        uint result = num2;
        return result;
    }

    /// <summary>
    /// Moves the iterator by _Off whole records of 144 bytes, so _Off −1 steps back 144 bytes. An
    /// unlinked iterator fails first. The new address must stay between the words at +12 and +16 of
    /// the pointer pt gives for t, so one past the last record is allowed but nothing beyond it.
    /// </summary>
    internal static unsafe std.ah* sn(std.ah* t, [In()] int _Off)
    {
        if (!pv((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((int)t + 4) + _Off * 144) > (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 16) || (uint)(*(int*)((int)t + 4) + _Off * 144) < (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 12))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((int)t + 4) = *(int*)((int)t + 4) + _Off * 144;
        return t;
    }

    /// <summary>
    /// Hands the source range, the destination and the allocator at +8 to te, and returns te's
    /// value.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* sr(std.ai* t, [In()] TMDeviceInfo.DeviceInfoData* _First, [In()] TMDeviceInfo.DeviceInfoData* _Last, [In()] TMDeviceInfo.DeviceInfoData* _Ptr)
    {
        TMDeviceInfo.DeviceInfoData* result = te(_First, _Last, _Ptr, (std.aq*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// This conversion between allocator kinds carries no state, so it returns t unchanged.
    /// </summary>
    internal static unsafe std.ar* sv(std.ar* t, [In()] std.al* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// Calls the tagged overload with an empty tag value. That overload just reads the plain record
    /// pointer stored at _It.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* sz(TMDeviceInfo.DeviceInfoData** _It)
    {
        TMDeviceInfo.DeviceInfoData* result;
        std._Unchanged_checked_iterator_base_type_tag _Dummy = default(std._Unchanged_checked_iterator_base_type_tag);
        result = sz((TMDeviceInfo.DeviceInfoData**)_It, _Dummy);
        return result;
    }

    /// <summary>
    /// Returns the tag pointer it was given. The two pointer arguments are ignored; only their
    /// types matter to the caller.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* ta(std.random_access_iterator_tag* __unnamed000, [In()] TMDeviceInfo.DeviceInfoData** __unnamed001, [In()] TMDeviceInfo.DeviceInfoData** __unnamed002)
    {
        std.random_access_iterator_tag* result = __unnamed000;
        return result;
    }

    /// <summary>
    /// Returns an empty tag value. It carries no data, only the type _Nonscalar_ptr_iterator_tag
    /// that sq, su and tm take as a parameter.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag tb(TMDeviceInfo.DeviceInfoData** __unnamed000, [In()] TMDeviceInfo.DeviceInfoData** __unnamed001)
    {
        std._Nonscalar_ptr_iterator_tag _Dummy = default(std._Nonscalar_ptr_iterator_tag);
        std._Nonscalar_ptr_iterator_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Walks [first, last) in 144-byte steps and tears each record down through tk. No memory is
    /// released here; rf frees the block afterwards with rq. An empty range, where first equals
    /// last, does nothing.
    /// </summary>
    internal static unsafe void sq(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, std.aq* _Al, [In()] std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            tk((std.aq*)_Al, _First);
            _First = (TMDeviceInfo.DeviceInfoData*)((int)_First + 144);
        }
    }

    /// <summary>
    /// Assigns *_Val into every record in [first, last) through aes. aes assigns rather than
    /// constructs, so each target must already hold a live record.
    /// </summary>
    internal static unsafe void tf(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, [In()] TMDeviceInfo.DeviceInfoData* _Val)
    {
        while (_First != _Last)
        {
            aes(_First, _Val);
            _First = (TMDeviceInfo.DeviceInfoData*)((int)_First + 144);
        }
    }

    /// <summary>
    /// Empty tag value whose only content is its type, _Undefined_move_tag.
    /// </summary>
    internal static unsafe std._Undefined_move_tag tg(TMDeviceInfo.DeviceInfoData** __unnamed000)
    {
        std._Undefined_move_tag _Dummy = default(std._Undefined_move_tag);
        std._Undefined_move_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Same empty _Nonscalar_ptr_iterator_tag as tb, but for VidPidCombo pointers.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag ti(TMDeviceInfo.VidPidCombo** __unnamed000, [In()] TMDeviceInfo.VidPidCombo** __unnamed001)
    {
        std._Nonscalar_ptr_iterator_tag _Dummy = default(std._Nonscalar_ptr_iterator_tag);
        std._Nonscalar_ptr_iterator_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Like sq but for 60-byte VidPidCombo records: each is torn down through tl, and the memory
    /// stays allocated.
    /// </summary>
    internal static unsafe void su(TMDeviceInfo.VidPidCombo* _First, TMDeviceInfo.VidPidCombo* _Last, std.al* _Al, [In()] std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            tl((std.al*)_Al, _First);
            _First = (TMDeviceInfo.VidPidCombo*)((int)_First + 60);
        }
    }

    /// <summary>
    /// Hands the target slot and the source record to tq.
    /// </summary>
    internal static unsafe void tj(std.aq* t, [In()] TMDeviceInfo.DeviceInfoData* _Ptr, [In()] TMDeviceInfo.DeviceInfoData* _Val)
    {
        tq(_Ptr, _Val);
    }

    /// <summary>
    /// Reaches tt through tr with flags 0, so the record is torn down in place and its memory is
    /// kept.
    /// </summary>
    internal static unsafe void tk(std.aq* t, [In()] TMDeviceInfo.DeviceInfoData* _Ptr)
    {
        tr(_Ptr);
    }

    internal static unsafe void tl(std.al* t, [In()] TMDeviceInfo.VidPidCombo* _Ptr)
    {
        ts(_Ptr);
    }

    /// <summary>
    /// Reads the record pointer stored at _It; the tag only selects this overload.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* sz(TMDeviceInfo.DeviceInfoData** _It, [In()] std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        TMDeviceInfo.DeviceInfoData* result = (TMDeviceInfo.DeviceInfoData*)*(int*)_It;
        return result;
    }

    /// <summary>
    /// Forward copy by assignment. Each source record is assigned into the next destination record
    /// with aes, and the result is one past the last record written: copying two records returns
    /// _Dest + 288. Because it runs forward, overlapping ranges keep their values only when _Dest
    /// is at or before _First.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* tm(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, TMDeviceInfo.DeviceInfoData* _Dest, [In()] std.forward_iterator_tag __unnamed003, [In()] std._Nonscalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            aes(_Dest, _First);
            _Dest = (TMDeviceInfo.DeviceInfoData*)((int)_Dest + 144);
            _First = (TMDeviceInfo.DeviceInfoData*)((int)_First + 144);
        }

        TMDeviceInfo.DeviceInfoData* result = _Dest;
        return result;
    }

    /// <summary>
    /// Hands the move to tw along with the allocator, and returns tw's value.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* tn(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, TMDeviceInfo.DeviceInfoData* _Dest, std.aq* _Al, [In()] std._Undefined_move_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        TMDeviceInfo.DeviceInfoData* result = tw(_First, _Last, _Dest, (std.aq*)_Al);
        return result;
    }

    /// <summary>
    /// Calls tt with flags 0, which runs qg on the record but does not delete it.
    /// </summary>
    internal static unsafe void tr(TMDeviceInfo.DeviceInfoData* _Ptr)
    {
        tt(_Ptr, 0u);
    }

    /// <summary>
    /// Calls tu with flags 0, which runs tv on the VidPidCombo record but keeps its memory.
    /// </summary>
    internal static unsafe void ts(TMDeviceInfo.VidPidCombo* _Ptr)
    {
        tu(_Ptr, 0u);
    }

    /// <summary>
    /// Runs qg on the record, then frees it only when bit 0 of flags is set. Flags 1 tears down and
    /// deletes; flags 0, as tr passes, only tears down. t is returned in both cases.
    /// </summary>
    internal static unsafe void* tt(TMDeviceInfo.DeviceInfoData* t, [In()] uint flags)
    {
        qg(t);
        if ((flags & 1) != 0)
        {
            delete(t);
        }

        void* result = t;
        return result;
    }

    /// <summary>
    /// Same flag rule as tt for VidPidCombo records, with tv as the teardown step.
    /// </summary>
    internal static unsafe void* tu(TMDeviceInfo.VidPidCombo* t, [In()] uint flags)
    {
        tv(t);
        if ((flags & 1) != 0)
        {
            delete(t);
        }

        void* result = t;
        return result;
    }

    /// <summary>
    /// Backward copy: _Last and _Dest each step back 144 bytes before every aes, so the last record
    /// is copied first. This keeps values intact when the ranges overlap and _Dest lies after
    /// _First. The return value is the new first destination record, for example E − 288 after
    /// copying two records to end E.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* tx(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, TMDeviceInfo.DeviceInfoData* _Dest, [In()] std.forward_iterator_tag __unnamed003, [In()] std._Nonscalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            _Last = (TMDeviceInfo.DeviceInfoData*)((int)_Last - 144);
            _Dest = (TMDeviceInfo.DeviceInfoData*)((int)_Dest - 144);
            aes(_Dest, _Last);
        }

        TMDeviceInfo.DeviceInfoData* result = _Dest;
        return result;
    }

    /// <summary>
    /// Assigns the bytes of _Right to t. Assigning an object to itself does nothing. The other
    /// branches choose a path by comparing _Right's size with t's size and capacity. In every
    /// non-empty case t ends with ui(_Right) live bytes between +12 and +16.
    /// </summary>
    internal static unsafe std.ax* uf(std.ax* t, [In()] std.ax* _Right)
    {
        if (t != _Right)
        {
            // An empty source is handled entirely by uj, which receives t.
            if (ui((std.ax*)_Right) == 0)
            {
                uj((std.ax*)t);
            }
            else if (ui((std.ax*)_Right) <= ui((std.ax*)t))
            {
                // The source fits within t's current size. vd copies every source byte over the
                // front of t, ul receives the tail from the copy's end to the old last pointer,
                // and last becomes first + source size. For example, 10 source bytes over 16 live
                // bytes hands bytes 10 to 15 to ul.
                byte* ptr = vd((byte*)*(int*)((int)_Right + 12), (byte*)*(int*)((int)_Right + 16), (byte*)*(int*)((int)t + 12));
                ul((std.ax*)t, ptr, (byte*)*(int*)((int)t + 16));
                *(int*)((int)t + 16) = *(int*)((int)t + 12) + (int)ui((std.ax*)_Right);
            }
            else if (ui((std.ax*)_Right) <= uh((std.ax*)t))
            {
                // The source is larger than t's size but within its capacity. The first ui(t)
                // source bytes overwrite t's live bytes through vd, and ve writes the remainder
                // into spare capacity. For example, size 10, capacity 32 and a 20-byte source
                // gives 10 bytes from vd, 10 from ve, and last = first + 20.
                byte* _Ptr2 = (byte*)(*(int*)((int)_Right + 12) + (int)ui((std.ax*)t));
                vd((byte*)*(int*)((int)_Right + 12), (byte*)_Ptr2, (byte*)*(int*)((int)t + 12));
                *(int*)((int)t + 16) = (int)ve((std.ax*)t, (byte*)_Ptr2, (byte*)*(int*)((int)_Right + 16), (byte*)*(int*)((int)t + 16));
            }
            else
            {
                // The source exceeds t's capacity, so the old bytes go through ul and uo frees the
                // block, sized from the capacity, before uk allocates for exactly the source size.
                if (*(int*)((int)t + 12) != 0)
                {
                    ul((std.ax*)t, (byte*)*(int*)((int)t + 12), (byte*)*(int*)((int)t + 16));
                    uo((std.ba*)((int)t + 8), (byte*)*(int*)((int)t + 12), (uint)(*(int*)((int)t + 20) - *(int*)((int)t + 12)));
                }

                // uk returns false for a size of 0. Only when it returns true does ve copy the
                // whole source into the new block and set the last pointer.
                if (uk((std.ax*)t, ui((std.ax*)_Right)))
                {
                    *(int*)((int)t + 16) = (int)ve((std.ax*)t, (byte*)*(int*)((int)_Right + 12), (byte*)*(int*)((int)_Right + 16), (byte*)*(int*)((int)t + 12));
                }
            }
        }

        std.ax* result = t;
        return result;
    }

    /// <summary>
    /// Hands t, viewed as std.az, to un.
    /// </summary>
    internal static unsafe void ug(std.ay* t)
    {
        un((std.az*)t);
    }

    /// <summary>
    /// Capacity in bytes: +20 minus +12, or 0 when nothing is allocated. For example, a 64-byte
    /// block gives 64 whatever the size is.
    /// </summary>
    internal static unsafe uint uh(std.ax* t)
    {
        uint num;
        if (*(int*)((int)t + 12) == 0)
        {
            num = 0u;
        }
        else
        {
            num = (uint)(*(int*)((int)t + 20) - *(int*)((int)t + 12));
        }

        uint result = num;
        return result;
    }

    /// <summary>
    /// Size in bytes, +16 minus +12. An empty container has both pointers 0, so it gives 0 without
    /// a null test.
    /// </summary>
    internal static unsafe uint ui(std.ax* t)
    {
        uint result = (uint)(*(int*)((int)t + 16) - *(int*)((int)t + 12));
        return result;
    }

    /// <summary>
    /// Allocates empty byte storage. It follows ri's steps, but the end is first + _Capacity
    /// because each element is one byte: 4096 gives a 4096-byte block with size 0. The limit comes
    /// from ur, 4294967295. A capacity of 0 returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uk(std.ax* t, [In()] uint _Capacity)
    {
        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (ur((std.ax*)t) < _Capacity)
            {
                ut();
            }
            else
            {
                *(int*)((int)t + 12) = (int)uu((std.ba*)((int)t + 8), _Capacity);
                *(int*)((int)t + 16) = *(int*)((int)t + 12);
                *(int*)((int)t + 20) = *(int*)((int)t + 12) + (int)_Capacity;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Tears down a byte range through vf with the allocator at +8. The vf overload for scalar data
    /// has an empty body, because bytes need no teardown.
    /// </summary>
    internal static unsafe void ul(std.ax* t, [In()] byte* _First, [In()] byte* _Last)
    {
        vf(_First, _Last, (std.ba*)((int)t + 8));
    }

    /// <summary>
    /// Tears down byte storage. The size passed to uo is the capacity, +20 minus +12. All pointers
    /// are zeroed afterwards, so uh and ui then report 0.
    /// </summary>
    internal static unsafe void um(std.ax* t)
    {
        if (*(int*)((int)t + 12) != 0)
        {
            ul((std.ax*)t, (byte*)*(int*)((int)t + 12), (byte*)*(int*)((int)t + 16));
            uo((std.ba*)((int)t + 8), (byte*)*(int*)((int)t + 12), (uint)(*(int*)((int)t + 20) - *(int*)((int)t + 12)));
        }

        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
    }

    /// <summary>
    /// Releases the byte block with delete; the size argument is not needed and is ignored.
    /// </summary>
    internal static unsafe void uo(std.ba* t, [In()] byte* _Ptr, [In()] uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Begin iterator of the std.bd kind, built by ux at the first byte and linked to t.
    /// </summary>
    internal static unsafe std.bd* up(std.ax* t, [Out()] std.bd* __unnamed001)
    {
        ux((std.bd*)__unnamed001, (byte*)*(int*)((int)t + 12), (std._Container_base_aux*)t);
        std.bd* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// End iterator of the std.bd kind, at +16 one past the last byte, which uz's inclusive bound
    /// accepts.
    /// </summary>
    internal static unsafe std.bd* uq(std.ax* t, [Out()] std.bd* __unnamed001)
    {
        ux((std.bd*)__unnamed001, (byte*)*(int*)((int)t + 16), (std._Container_base_aux*)t);
        std.bd* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// The maximum byte count comes from uw, reached through the allocator at +8.
    /// </summary>
    internal static unsafe uint ur(std.ax* t)
    {
        uint result = uw((std.ba*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Returns vg's value for _Count with a null second argument; uk stores it as the first
    /// pointer.
    /// </summary>
    internal static unsafe byte* uu(std.ba* t, [In()] uint _Count)
    {
        byte* result = vg(_Count, null);
        return result;
    }

    /// <summary>
    /// Each element is one byte, so the maximum count is the full 32-bit range with no division. As
    /// in sg, the zero branch cannot run.
    /// </summary>
    internal static unsafe uint uw(std.ba* t)
    {
        uint num = 4294967295u;
        uint num2;
        if (num == 0)
        {
            num2 = 1u;
        }
        else
        {
            num2 = num;
        }

        uint result = num2;
        return result;
    }

    /// <summary>
    /// Lets the std.bd iterator be built by uz, the constructor for byte iterators.
    /// </summary>
    internal static unsafe std.bd* ux(std.bd* t, [In()] byte* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        uz((std.aw*)t, _Ptr, _Pvector);
        return t;
    }

    /// <summary>
    /// Negation of va, so the same link checks run first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uy(std.aw* t, [In()] std.aw* _Right)
    {
        uint num;
        if (!va((std.aw*)t, (std.aw*)_Right))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Byte version of si. It clears the link, requires a non-null container with _Ptr between the
    /// words at +12 and +16 inclusive, then copies the link and stores _Ptr at +4.
    /// </summary>
    internal static unsafe std.aw* uz(std.aw* t, [In()] byte* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        vb((std.be*)t);
        if (_Pvector == null || (uint)*(int*)((int)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((int)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        ps((std._Iterator_base_aux*)t, (std._Container_base_aux*)_Pvector);
        *(int*)((int)t + 4) = (int)_Ptr;
        return t;
    }

    /// <summary>
    /// Equality for byte iterators: t must be linked and both must share a link word, otherwise
    /// _invalid_parameter_noinfo is called. Only then are the positions at +4 compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool va(std.aw* t, [In()] std.aw* _Right)
    {
        if (!pv((std._Iterator_base_aux*)t) || !pu((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        uint num;
        if (*(int*)((int)t + 4) == *(int*)((int)_Right + 4))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Clears the iterator's link through vc and pr, the first step of uz.
    /// </summary>
    internal static unsafe std.be* vb(std.be* t)
    {
        vc((std.bf*)t);
        return t;
    }

    internal static unsafe std.bf* vc(std.bf* t)
    {
        pr((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Hands the byte range, the destination and the allocator at +8 to vl, returning its value; uf
    /// uses it to write bytes into spare capacity.
    /// </summary>
    internal static unsafe byte* ve(std.ax* t, [In()] byte* _First, [In()] byte* _Last, [In()] byte* _Ptr)
    {
        byte* result = vl(_First, _Last, _Ptr, (std.ba*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Calls the tagged overload, which reads the byte pointer stored at _It.
    /// </summary>
    internal static unsafe byte* vh(byte** _It)
    {
        byte* result;
        std._Unchanged_checked_iterator_base_type_tag _Dummy = default(std._Unchanged_checked_iterator_base_type_tag);
        result = vh((byte**)_It, _Dummy);
        return result;
    }

    /// <summary>
    /// Returns the tag pointer it received; the byte-pointer arguments only supply types.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* vi(std.random_access_iterator_tag* __unnamed000, [In()] byte** __unnamed001, [In()] byte** __unnamed002)
    {
        std.random_access_iterator_tag* result = __unnamed000;
        return result;
    }

    /// <summary>
    /// Empty _Scalar_ptr_iterator_tag. That type marks byte data, which goes to the memmove_s
    /// copies in vk, vm, abc and abg instead of element-by-element assignment.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag vj(byte** __unnamed000, [In()] byte** __unnamed001)
    {
        std._Scalar_ptr_iterator_tag _Dummy = default(std._Scalar_ptr_iterator_tag);
        std._Scalar_ptr_iterator_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Forward copy of n = _Last − _First bytes. n is given to memmove_s both as the destination
    /// size and as the count, so exactly n bytes move even when the ranges overlap. The result is
    /// _Dest + n; for an empty range n is 0 and _Dest comes back unchanged.
    /// </summary>
    internal static unsafe byte* vk(byte* _First, byte* _Last, byte* _Dest, [In()] std.random_access_iterator_tag __unnamed003, [In()] std._Scalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        int num = (int)(_Last - _First);
        byte* ptr = _Dest + (int)(uint)num;
        if (num > 0)
        {
            memmove_s(_Dest, (uint)num, _First, (uint)num);
        }

        byte* result = ptr;
        return result;
    }

    /// <summary>
    /// Bytes need no teardown, so this overload does nothing.
    /// </summary>
    internal static unsafe void vf(byte* _First, byte* _Last, std.ba* _Al, [In()] std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Reads the byte pointer stored at _It; the tag only picks this overload.
    /// </summary>
    internal static unsafe byte* vh(byte** _It, [In()] std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        byte* result = (byte*)*(int*)_It;
        return result;
    }

    /// <summary>
    /// Same forward memmove_s copy as vk, with an unsigned count and an allocator argument it does
    /// not use. For example, 12 bytes returns _Dest + 12.
    /// </summary>
    internal static unsafe byte* vm(byte* _First, byte* _Last, byte* _Dest, std.ba* __unnamed003, [In()] std._Scalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        uint num = (uint)(int)(_Last - _First);
        byte* ptr = _Dest + (int)num;
        if (num > 0)
        {
            memmove_s(_Dest, num, _First, num);
        }

        byte* result = ptr;
        return result;
    }

    /// <summary>
    /// Element count for storage of 28-byte std.j objects: (+16 − +12) / 28. For example, 84 bytes
    /// gives 3.
    /// </summary>
    internal static unsafe uint wb(std.bh* t)
    {
        uint result = (uint)((*(int*)((int)t + 16) - *(int*)((int)t + 12)) / 28);
        return result;
    }

    /// <summary>
    /// Checked index into the 28-byte objects. _Pos must be below wb's count, and the address is
    /// first + _Pos × 28, so 3 gives first + 84.
    /// </summary>
    internal static unsafe std.j* wc(std.bh* t, [In()] uint _Pos)
    {
        if (_Pos >= wb((std.bh*)t))
        {
            _invalid_parameter_noinfo();
        }

        std.j* result = (std.j*)(*(int*)((int)t + 12) + (int)(_Pos * 28));
        return result;
    }

    /// <summary>
    /// Hands t, viewed as std.bl, to wp.
    /// </summary>
    internal static unsafe void wf(std.bj* t)
    {
        wp((std.bl*)t);
    }

    /// <summary>
    /// Capacity in 28-byte objects from +20, or 0 when the first pointer is null.
    /// </summary>
    internal static unsafe uint wg(std.bh* t)
    {
        uint num;
        if (*(int*)((int)t + 12) == 0)
        {
            num = 0u;
        }
        else
        {
            num = (uint)((*(int*)((int)t + 20) - *(int*)((int)t + 12)) / 28);
        }

        uint result = num;
        return result;
    }

    /// <summary>
    /// Begin iterator over the std.j storage, built at the first object and linked to t.
    /// </summary>
    internal static unsafe std.bk* wh(std.bh* t, [Out()] std.bk* __unnamed001)
    {
        wz((std.bk*)__unnamed001, (std.j*)*(int*)((int)t + 12), (std._Container_base_aux*)t);
        std.bk* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// End iterator over the std.j storage at +16, one past the last object.
    /// </summary>
    internal static unsafe std.bk* wi(std.bh* t, [Out()] std.bk* __unnamed001)
    {
        wz((std.bk*)__unnamed001, (std.j*)*(int*)((int)t + 16), (std._Container_base_aux*)t);
        std.bk* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// Allocates empty storage for 28-byte objects with the same steps as ri. The end pointer is
    /// first + _Capacity × 28, so 5 reserves 140 bytes. The maximum comes from ws, and 0 returns
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wl(std.bh* t, [In()] uint _Capacity)
    {
        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (ws((std.bh*)t) < _Capacity)
            {
                wv();
            }
            else
            {
                *(int*)((int)t + 12) = (int)wy((std.bi*)((int)t + 8), _Capacity);
                *(int*)((int)t + 16) = *(int*)((int)t + 12);
                *(int*)((int)t + 20) = *(int*)((int)t + 12) + (int)_Capacity * 28;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for std.j storage: wt runs each object's teardown over the live range, then wx
    /// frees the block, and the pointers are zeroed.
    /// </summary>
    internal static unsafe void wm(std.bh* t)
    {
        if (*(int*)((int)t + 12) != 0)
        {
            wt((std.bh*)t, (std.j*)*(int*)((int)t + 12), (std.j*)*(int*)((int)t + 16));
            wx((std.bi*)((int)t + 8), (std.j*)*(int*)((int)t + 12), (uint)((*(int*)((int)t + 20) - *(int*)((int)t + 12)) / 28));
        }

        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
    }

    /// <summary>
    /// Hands the slots, the count and the value to xl with the allocator at +8, then returns the
    /// address past the filled slots, for example _Ptr + 56 for 2.
    /// </summary>
    internal static unsafe std.j* wn(std.bh* t, [In()] std.j* _Ptr, [In()] uint _Count, [In()] std.j* _Val)
    {
        xl(_Ptr, _Count, _Val, (std.bi*)((int)t + 8));
        std.j* result = (std.j*)((int)_Ptr + (int)(_Count * 28));
        return result;
    }

    /// <summary>
    /// Stateless allocator construction returns t unchanged; the copy form below ignores its source
    /// too.
    /// </summary>
    internal static unsafe std.bi* wq(std.bi* t)
    {
        return t;
    }

    [SpecialName()]
    internal static unsafe std.bi* wq(std.bi* t, [In()] std.bi* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// The maximum object count comes from xd through the allocator at +8.
    /// </summary>
    internal static unsafe uint ws(std.bh* t)
    {
        uint result = xd((std.bi*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Passes the live range to xm, which tears each object down and frees nothing.
    /// </summary>
    internal static unsafe void wt(std.bh* t, [In()] std.j* _First, [In()] std.j* _Last)
    {
        xm(_First, _Last, (std.bi*)((int)t + 8));
    }

    /// <summary>
    /// Frees the std.j block with delete; the count is unused.
    /// </summary>
    internal static unsafe void wx(std.bi* t, [In()] std.j* _Ptr, [In()] uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns xr's value for _Count with a null second argument; wl stores it as its first
    /// pointer.
    /// </summary>
    internal static unsafe std.j* wy(std.bi* t, [In()] uint _Count)
    {
        std.j* result = xr(_Count, null);
        return result;
    }

    /// <summary>
    /// Lets the std.bk iterator be built by xf, the shared constructor for std.j iterators.
    /// </summary>
    internal static unsafe std.bk* wz(std.bk* t, [In()] std.j* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        xf((std.bg*)t, _Ptr, _Pvector);
        return t;
    }

    /// <summary>
    /// Distance in 28-byte objects between two linked iterators with the same link word. For
    /// example, positions 56 bytes apart give 2.
    /// </summary>
    internal static unsafe int xb(std.bg* t, [In()] std.bg* _Right)
    {
        if (!pv((std._Iterator_base_aux*)t) || !pu((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int result = (*(int*)((int)t + 4) - *(int*)((int)_Right + 4)) / 28;
        return result;
    }

    /// <summary>
    /// Negation of xg, which runs its link checks before comparing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xc(std.bg* t, [In()] std.bg* _Right)
    {
        uint num;
        if (!xg((std.bg*)t, (std.bg*)_Right))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// 153391689 is 4294967295 / 28 rounded down (28 × 153391689 = 4294967292). The zero branch is
    /// unreachable, as in sg.
    /// </summary>
    internal static unsafe uint xd(std.bi* t)
    {
        uint num = 153391689u;
        uint num2;
        if (num == 0)
        {
            num2 = 1u;
        }
        else
        {
            num2 = num;
        }

        uint result = num2;
        return result;
    }

    /// <summary>
    /// Advances through xj and returns the same iterator.
    /// </summary>
    internal static unsafe std.bk* xe(std.bk* t, [In()] int _Off)
    {
        xj((std.bg*)t, _Off);
        return t;
    }

    /// <summary>
    /// Constructor for iterators over 28-byte objects. It has the same null-container and inclusive
    /// range checks as si, then records the link and the raw address.
    /// </summary>
    internal static unsafe std.bg* xf(std.bg* t, [In()] std.j* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        xh((std.bm*)t);
        if (_Pvector == null || (uint)*(int*)((int)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((int)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        ps((std._Iterator_base_aux*)t, (std._Container_base_aux*)_Pvector);
        *(int*)((int)t + 4) = (int)_Ptr;
        return t;
    }

    /// <summary>
    /// Equality for std.j iterators: the link checks come first, then the raw positions at +4 are
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xg(std.bg* t, [In()] std.bg* _Right)
    {
        if (!pv((std._Iterator_base_aux*)t) || !pu((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        uint num;
        if (*(int*)((int)t + 4) == *(int*)((int)_Right + 4))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Clears the link through xi and pr before xf links the iterator.
    /// </summary>
    internal static unsafe std.bm* xh(std.bm* t)
    {
        xi((std.bn*)t);
        return t;
    }

    internal static unsafe std.bn* xi(std.bn* t)
    {
        pr((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Moves by _Off objects of 28 bytes each, so 2 adds 56. The new address must stay within the
    /// words at +12 and +16 of pt's result for t; an unlinked iterator fails first.
    /// </summary>
    internal static unsafe std.bg* xj(std.bg* t, [In()] int _Off)
    {
        if (!pv((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((int)t + 4) + _Off * 28) > (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 16) || (uint)(*(int*)((int)t + 4) + _Off * 28) < (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 12))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((int)t + 4) = *(int*)((int)t + 4) + _Off * 28;
        return t;
    }

    /// <summary>
    /// Hands the range, the destination and the allocator at +8 to xx, returning its value.
    /// </summary>
    internal static unsafe std.j* xn(std.bh* t, [In()] std.j* _First, [In()] std.j* _Last, [In()] std.j* _Ptr)
    {
        std.j* result = xx(_First, _Last, _Ptr, (std.bi*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Converts between allocator kinds without state, so t comes back unchanged.
    /// </summary>
    internal static unsafe std.ar* xq(std.ar* t, [In()] std.bi* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// Calls the tagged overload that reads the std.j pointer stored at _It.
    /// </summary>
    internal static unsafe std.j* xs(std.j** _It)
    {
        std.j* result;
        std._Unchanged_checked_iterator_base_type_tag _Dummy = default(std._Unchanged_checked_iterator_base_type_tag);
        result = xs((std.j**)_It, _Dummy);
        return result;
    }

    /// <summary>
    /// Returns the given tag pointer; the other arguments only supply types.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* xt(std.random_access_iterator_tag* __unnamed000, [In()] std.j** __unnamed001, [In()] std.j** __unnamed002)
    {
        std.random_access_iterator_tag* result = __unnamed000;
        return result;
    }

    /// <summary>
    /// Empty _Nonscalar_ptr_iterator_tag for std.j pointers, the tag type xm and yd take.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag xu(std.j** __unnamed000, [In()] std.j** __unnamed001)
    {
        std._Nonscalar_ptr_iterator_tag _Dummy = default(std._Nonscalar_ptr_iterator_tag);
        std._Nonscalar_ptr_iterator_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Tears down each 28-byte object in [first, last) through yc. Memory stays allocated until wm
    /// calls wx.
    /// </summary>
    internal static unsafe void xm(std.j* _First, std.j* _Last, std.bi* _Al, [In()] std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            yc((std.bi*)_Al, _First);
            _First = (std.j*)((int)_First + 28);
        }
    }

    /// <summary>
    /// Assigns *_Val into each existing object with aig, stepping 28 bytes at a time. An empty
    /// range does nothing.
    /// </summary>
    internal static unsafe void xy(std.j* _First, std.j* _Last, [In()] std.j* _Val)
    {
        while (_First != _Last)
        {
            aig(_First, _Val);
            _First = (std.j*)((int)_First + 28);
        }
    }

    /// <summary>
    /// Empty _Swap_move_tag. That tag type is what yf takes, and it moves objects with yj instead
    /// of copying them.
    /// </summary>
    internal static unsafe std._Swap_move_tag xz(std.j** __unnamed000)
    {
        std._Swap_move_tag _Dummy = default(std._Swap_move_tag);
        std._Swap_move_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Hands the slot and the source object to yg.
    /// </summary>
    internal static unsafe void yb(std.bi* t, [In()] std.j* _Ptr, [In()] std.j* _Val)
    {
        yg(_Ptr, _Val);
    }

    /// <summary>
    /// Reaches yi through yh with flags 0, so the object is torn down in place and its memory kept.
    /// </summary>
    internal static unsafe void yc(std.bi* t, [In()] std.j* _Ptr)
    {
        yh(_Ptr);
    }

    /// <summary>
    /// Reads the std.j pointer stored at _It.
    /// </summary>
    internal static unsafe std.j* xs(std.j** _It, [In()] std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        std.j* result = (std.j*)*(int*)_It;
        return result;
    }

    /// <summary>
    /// Forward copy of std.j objects by assignment through aig. It returns one past the last
    /// destination written, for example _Dest + 84 for three objects.
    /// </summary>
    internal static unsafe std.j* yd(std.j* _First, std.j* _Last, std.j* _Dest, [In()] std.forward_iterator_tag __unnamed003, [In()] std._Nonscalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            aig(_Dest, _First);
            _Dest = (std.j*)((int)_Dest + 28);
            _First = (std.j*)((int)_First + 28);
        }

        std.j* result = _Dest;
        return result;
    }

    /// <summary>
    /// Backward move: _Last and _Dest step back 28 bytes before each yj, which passes the pair to
    /// aip, so the last object moves first. It returns the new first destination position, for
    /// example E − 56 for two objects.
    /// </summary>
    internal static unsafe std.j* yf(std.j* _First, std.j* _Last, std.j* _Dest, [In()] std.forward_iterator_tag __unnamed003, [In()] std._Swap_move_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            _Last = (std.j*)((int)_Last - 28);
            _Dest = (std.j*)((int)_Dest - 28);
            yj(_Dest, _Last);
        }

        std.j* result = _Dest;
        return result;
    }

    /// <summary>
    /// Calls yi with flags 0, which runs aib on the object and keeps its memory.
    /// </summary>
    internal static unsafe void yh(std.j* _Ptr)
    {
        yi(_Ptr, 0u);
    }

    /// <summary>
    /// Runs aib on the object, then deletes it only when bit 0 of flags is set. t is returned
    /// either way.
    /// </summary>
    internal static unsafe void* yi(std.j* t, [In()] uint flags)
    {
        aib(t);
        if ((flags & 1) != 0)
        {
            delete(t);
        }

        void* result = t;
        return result;
    }

    /// <summary>
    /// Passes through yk to aip with the same two arguments.
    /// </summary>
    internal static unsafe void yj(std.j* _Left, [In()] std.j* _Right)
    {
        yk(_Left, _Right);
    }

    internal static unsafe void yk(std.j* _Left, [In()] std.j* _Right)
    {
        aip(_Left, _Right);
    }

    /// <summary>
    /// Reports whether the byte at offset 8 of the DFUCore object is nonzero; that byte is its only
    /// input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool yp(DFU.DFUCore* t)
    {
        uint num;
        if (*((byte*)t + 8) != 0)
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Fills a WinUSB setup packet in _WINUSB_SETUP_PACKET's field order: request type at byte 0,
    /// request at byte 1, value at +2, index at +4 (always 0 here) and length at +6. Value and
    /// length are written first, and type then chooses the two leading bytes.
    /// </summary>
    internal static unsafe void yy(DFU.DFUCore* t, _WINUSB_SETUP_PACKET* packet, [In()] ushort type, [In()] ushort value, [In()] ushort length)
    {
        *(short*)((int)packet + 2) = (short)value;
        *(short*)((int)packet + 4) = 0;
        *(short*)((int)packet + 6) = (short)length;
        // Under the USB setup-packet bit layout, 33 (0x21) has bit 7 clear, so data flows host to
        // device, and 161 (0xA1) has it set, so data flows device to host. Type 2 also overwrites
        // value with 0 and length with 6 whatever the caller passed. Any other type leaves bytes 0
        // and 1 as they were, so callers must pass 0, 1 or 2.
        if (type == 0)
        {
            *(byte*)packet = 33;
            *((byte*)packet + 1) = 1;
        }
        else if (type == 1)
        {
            *(byte*)packet = 161;
            *((byte*)packet + 1) = 2;
        }
        else if (type == 2)
        {
            *(byte*)packet = 161;
            *((byte*)packet + 1) = 3;
            *(short*)((int)packet + 2) = 0;
            *(short*)((int)packet + 6) = 6;
        }
    }

    /// <summary>
    /// Writes value into arr[from] through arr[to − 1]. When from is at or above to nothing is
    /// written. t is not used.
    /// </summary>
    internal static unsafe void yz(DFU.DFUCore* t, byte* arr, [In()] int from, [In()] int to, [In()] byte value)
    {
        int num = from;
        while (num < to)
        {
            *(byte*)((int)arr + num) = value;
            num++;
        }
    }

    /// <summary>
    /// Compares two 2048-byte halves byte for byte and returns 1 only when both match, so 4096
    /// bytes in all are checked. Each of the four buffers must hold at least 2048 bytes.
    /// </summary>
    internal static unsafe int zb(byte* in_2k_1st, byte* in_2k_2nd, byte* out_2k_1st, [In()] byte* out_2k_2nd)
    {
        int result;
        int num = memcmp((void*)in_2k_1st, (void*)out_2k_1st, 2048u);
        int num2 = memcmp((void*)in_2k_2nd, (void*)out_2k_2nd, 2048u);
        if (num == 0 && num2 == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Compares only the fields abs writes: bits 25–28, bit 31 and bit 23 of the word at +48, both
    /// 16-bit halves of +52, and the whole word at +56. All other bytes, and both second-half
    /// pointers, are ignored. It returns 1 when every field matches.
    /// </summary>
    internal static unsafe int zc(byte* in_2k_1st, byte* in_2k_2nd, byte* out_2k_1st, [In()] byte* out_2k_2nd)
    {
        USBFunctions.otp_mem* ptr;
        USBFunctions.otp_mem* ptr2 = (USBFunctions.otp_mem*)in_2k_1st;
        ptr = (USBFunctions.otp_mem*)out_2k_1st;
        int result;
        if ((*(uint*)((int)ptr + 48) >> 25 & 15) == (*(uint*)((int)ptr2 + 48) >> 25 & 15) && (*(uint*)((int)ptr + 48) >> 31 & 1) == (*(uint*)((int)ptr2 + 48) >> 31 & 1) && (*(uint*)((int)ptr + 48) >> 23 & 1) == (*(uint*)((int)ptr2 + 48) >> 23 & 1) && (*(uint*)((int)ptr + 52) >> 16 & 65535) == (*(uint*)((int)ptr2 + 52) >> 16 & 65535) && (*(int*)((int)ptr + 52) & 65535) == (*(int*)((int)ptr2 + 52) & 65535) && *(int*)((int)ptr + 56) == *(int*)((int)ptr2 + 56))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Compares the two leading words that abr writes, size at offset 0 and crc at offset 4. The
    /// second-half pointers are unused, so the same size and crc in both buffers give 1.
    /// </summary>
    internal static unsafe int zd(byte* in_2k_1st, byte* in_2k_2nd, byte* out_2k_1st, [In()] byte* out_2k_2nd)
    {
        int result;
        USBFunctions.FW_Info* ptr;
        USBFunctions.FW_Info* ptr2 = (USBFunctions.FW_Info*)in_2k_1st;
        ptr = (USBFunctions.FW_Info*)out_2k_1st;
        if (*(int*)ptr == *(int*)ptr2 && *(int*)((int)ptr + 4) == *(int*)((int)ptr2 + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Dereferences through zj, which returns the current byte's address after its checks.
    /// </summary>
    internal static unsafe byte* zg(std.bd* t)
    {
        byte* result = zj((std.aw*)t);
        return result;
    }

    /// <summary>
    /// Advances the byte iterator through zk and returns it for chaining.
    /// </summary>
    internal static unsafe std.bd* zi(std.bd* t, [In()] int _Off)
    {
        zk((std.aw*)t, _Off);
        return t;
    }

    /// <summary>
    /// Dereference check: the iterator must be linked and its address strictly below the word at
    /// +16 of pt's result, so the one-past-last position fails here even though zk may move there.
    /// The address itself is returned, not a copy.
    /// </summary>
    internal static unsafe byte* zj(std.aw* t)
    {
        if (!pv((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((int)t + 4)) >= (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 16))
        {
            _invalid_parameter_noinfo();
        }

        byte* result = (byte*)*(int*)((int)t + 4);
        return result;
    }

    /// <summary>
    /// Moves by _Off bytes. The target may equal the word at +16 but must not pass it, or fall
    /// below the word at +12.
    /// </summary>
    internal static unsafe std.aw* zk(std.aw* t, [In()] int _Off)
    {
        if (!pv((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((int)t + 4) + _Off) > (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 16) || (uint)(*(int*)((int)t + 4) + _Off) < (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 12))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((int)t + 4) = *(int*)((int)t + 4) + _Off;
        return t;
    }

    /// <summary>
    /// Same link-word comparison as pu, for the secure iterator base.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zl(std._Iterator_base_secure* t, [In()] std._Iterator_base_secure* _Other)
    {
        uint num;
        if (*(int*)t == *(int*)_Other)
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Same nonzero-link test as pv, for the secure iterator base.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zm(std._Iterator_base_secure* t)
    {
        uint num;
        if (*(int*)t != 0)
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Hands ue the byte storage embedded at +4 of the worker.
    /// </summary>
    internal static unsafe void zo(intelhex.intel_hex_worker* t)
    {
        ue((std.ax*)((int)t + 4));
    }

    /// <summary>
    /// Byte count of the worker's storage at +4, from ui.
    /// </summary>
    internal static unsafe uint zq(intelhex.intel_hex_worker* t)
    {
        uint result = ui((std.ax*)((int)t + 4));
        return result;
    }

    /// <summary>
    /// Copies the worker's bytes one at a time through the checked zx into a fresh buffer from aii,
    /// passes that copy to crc32_4bytes with its length and seed 0, then releases the buffer with
    /// aid before returning the value. Every index read is below the size, so zx's check always
    /// passes. A 100-byte store makes 100 reads and one call with length 100.
    /// </summary>
    internal static unsafe uint zs(intelhex.intel_hex_worker* t)
    {
        uint num2;
        uint num = zq((intelhex.intel_hex_worker*)t);
        byte* ptr = (byte*)aii(num);
        num2 = 0u;
        while (num2 < num)
        {
            *(byte*)((int)ptr + (int)num2) = *(byte*)zx((std.ax*)((int)t + 4), num2);
            num2++;
        }

        uint result = crc32_4bytes(ptr, num, 0u);
        aid((void*)ptr);
        return result;
    }

    /// <summary>
    /// Checked byte index: _Pos must be below ui's size, and the address is first + _Pos.
    /// </summary>
    internal static unsafe byte* zx(std.ax* t, [In()] uint _Pos)
    {
        if (_Pos >= ui((std.ax*)t))
        {
            _invalid_parameter_noinfo();
        }

        byte* result = (byte*)(*(int*)((int)t + 12) + (int)_Pos);
        return result;
    }

    /// <summary>
    /// Hands the std.v object, viewed as std.w, to aag and returns its pointer.
    /// </summary>
    internal static unsafe sbyte* zz(std.v* t)
    {
        sbyte* result = aag((std.w*)t);
        return result;
    }

    /// <summary>
    /// Runs aah on the object and returns t so it can be used as a constructor result.
    /// </summary>
    internal static unsafe std.v* aaa(std.v* t)
    {
        aah((std.w*)t);
        return t;
    }

    /// <summary>
    /// Negation of aai, including its link checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aab(std.w* t, [In()] std.w* _Right)
    {
        uint num;
        if (!aai((std.w*)t, (std.w*)_Right))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Begin iterator of the std.aw kind at the first byte, built by uz.
    /// </summary>
    internal static unsafe std.aw* up(std.ax* t, [Out()] std.aw* __unnamed001)
    {
        uz((std.aw*)__unnamed001, (byte*)*(int*)((int)t + 12), (std._Container_base_aux*)t);
        std.aw* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// End iterator of the std.aw kind at +16, one past the last byte.
    /// </summary>
    internal static unsafe std.aw* uq(std.ax* t, [Out()] std.aw* __unnamed001)
    {
        uz((std.aw*)__unnamed001, (byte*)*(int*)((int)t + 16), (std._Container_base_aux*)t);
        std.aw* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// Hands the fill to aao with the allocator at +8 and returns the address past the _Count
    /// bytes, for example _Ptr + 16 for 16.
    /// </summary>
    internal static unsafe byte* aad(std.ax* t, [In()] byte* _Ptr, [In()] uint _Count, [In()] byte* _Val)
    {
        aao(_Ptr, _Count, _Val, (std.ba*)((int)t + 8));
        byte* result = _Ptr + (int)_Count;
        return result;
    }

    /// <summary>
    /// Stateless allocator construction returns t; the copy form below does the same.
    /// </summary>
    internal static unsafe std.ba* aaf(std.ba* t)
    {
        return t;
    }

    [SpecialName()]
    internal static unsafe std.ba* aaf(std.ba* t, [In()] std.ba* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// Equality for std.w iterators. When the first word is −4 the link checks are skipped
    /// entirely. Otherwise t must be linked (zm) and share its link with _Right (zl). The result
    /// depends only on the positions at +4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aai(std.w* t, [In()] std.w* _Right)
    {
        if (*(int*)t != -4 && (!zm((std._Iterator_base_secure*)t) || !zl((std._Iterator_base_secure*)t, (std._Iterator_base_secure*)_Right)))
        {
            _invalid_parameter_noinfo();
        }

        uint num;
        if (*(int*)((int)t + 4) == *(int*)((int)_Right + 4))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        bool result = num != 0u;
        return result;
    }

    /// <summary>
    /// Distance in bytes between two linked iterators with the same link, for example 10 when t is
    /// 10 bytes past _Right.
    /// </summary>
    internal static unsafe int aal(std.aw* t, [In()] std.aw* _Right)
    {
        if (!pv((std._Iterator_base_aux*)t) || !pu((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int result = *(int*)((int)t + 4) - *(int*)((int)_Right + 4);
        return result;
    }

    /// <summary>
    /// Passes the iterator pair and the destination to aat with the allocator at +8.
    /// </summary>
    internal static unsafe byte* aam(std.ax* t, [In()] std.aw _First, [In()] std.aw _Last, [In()] byte* _Ptr)
    {
        byte* result = aat(_First, _Last, (byte*)_Ptr, (std.ba*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Passes the std.bd iterator pair and the destination to aau with the allocator at +8.
    /// </summary>
    internal static unsafe byte* aan(std.ax* t, [In()] std.bd _First, [In()] std.bd _Last, [In()] byte* _Ptr)
    {
        byte* result = aau(_First, _Last, (byte*)_Ptr, (std.ba*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Passes a raw byte range and the destination to aaw with the allocator at +8.
    /// </summary>
    internal static unsafe byte* aap(std.ax* t, [In()] byte* _First, [In()] byte* _Last, [In()] byte* _Ptr)
    {
        byte* result = aaw(_First, _Last, _Ptr, (std.ba*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Allocator conversion without state, returning t.
    /// </summary>
    internal static unsafe std.ar* aas(std.ar* t, [In()] std.ba* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// Hands the byte fill to abf. The allocator and the tags only select this overload.
    /// </summary>
    internal static unsafe void aav(byte* _First, [In()] uint _Count, [In()] byte* _Val, [In()] std.ba* __unnamed003, [In()] std._Scalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        abf(_First, _Count, _Val);
    }

    /// <summary>
    /// Writes *_Val into each byte of [First, Last). An empty range writes nothing.
    /// </summary>
    internal static unsafe void aax(byte* _First, byte* _Last, [In()] byte* _Val)
    {
        while (_First != _Last)
        {
            *_First = *_Val;
            _First++;
        }
    }

    /// <summary>
    /// Empty _Undefined_move_tag for byte pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag aay(byte** __unnamed000)
    {
        std._Undefined_move_tag _Dummy = default(std._Undefined_move_tag);
        std._Undefined_move_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Unwraps through abh and abl to the raw address at +4, without link or range checks.
    /// </summary>
    internal static unsafe byte* aba(std.aw* _It)
    {
        byte* result;
        std._Different_checked_iterator_base_type_tag _Dummy = default(std._Different_checked_iterator_base_type_tag);
        result = abh((std.aw*)_It, _Dummy);
        return result;
    }

    /// <summary>
    /// Empty _Scalar_ptr_iterator_tag, which routes byte copies to the memmove_s helpers.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag abb(std.aw* t, [In()] byte** __unnamed001)
    {
        std._Scalar_ptr_iterator_tag _Dummy = default(std._Scalar_ptr_iterator_tag);
        std._Scalar_ptr_iterator_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Same forward memmove_s copy as vm: n bytes move, overlap is allowed, and the result is _Dest
    /// + n.
    /// </summary>
    internal static unsafe byte* abc(byte* _First, byte* _Last, byte* _Dest, [In()] std.ba* __unnamed003, [In()] std._Scalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        uint num = (uint)(int)(_Last - _First);
        byte* ptr = _Dest + (int)num;
        if (num > 0)
        {
            memmove_s(_Dest, num, _First, num);
        }

        byte* result = ptr;
        return result;
    }

    /// <summary>
    /// Unwraps a std.bd iterator through abi and abm to its raw address, without checks.
    /// </summary>
    internal static unsafe byte* abd(std.bd* _It)
    {
        byte* result;
        std._Different_checked_iterator_base_type_tag _Dummy = default(std._Different_checked_iterator_base_type_tag);
        result = abi((std.bd*)_It, _Dummy);
        return result;
    }

    /// <summary>
    /// Hands the byte range to vl along with the allocator, returning its value.
    /// </summary>
    internal static unsafe byte* abe(byte* _First, byte* _Last, byte* _Dest, [In()] std.ba* _Al, [In()] std._Undefined_move_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        byte* result = vl(_First, _Last, _Dest, (std.ba*)_Al);
        return result;
    }

    /// <summary>
    /// Backward placement: _Dest is the end of the destination, the block lands at _Dest − n, and
    /// memmove_s allows overlap. The start is returned, so copying 8 bytes gives _Dest − 8.
    /// </summary>
    internal static unsafe byte* abg(byte* _First, byte* _Last, byte* _Dest, std.random_access_iterator_tag __unnamed003, [In()] std._Scalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        int num = (int)(_Last - _First);
        byte* ptr = _Dest - (int)(uint)num;
        if (num > 0)
        {
            memmove_s(ptr, (uint)num, _First, (uint)num);
        }

        byte* result = ptr;
        return result;
    }

    /// <summary>
    /// Passes straight to abl; the tag only selects the overload.
    /// </summary>
    internal static unsafe byte* abh(std.aw* _It, [In()] std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        byte* result = abl((std.aw*)_It);
        return result;
    }

    /// <summary>
    /// Passes straight to abm; the tag only selects the overload.
    /// </summary>
    internal static unsafe byte* abi(std.bd* _It, [In()] std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        byte* result = abm((std.bd*)_It);
        return result;
    }

    /// <summary>
    /// Returns the tag pointer it received; the byte pointer is ignored.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* abj(std.random_access_iterator_tag* __unnamed000, [In()] byte** __unnamed001)
    {
        std.random_access_iterator_tag* result = __unnamed000;
        return result;
    }

    /// <summary>
    /// Reads the raw address at +4 with no link or range check.
    /// </summary>
    internal static unsafe byte* abl(std.aw* t)
    {
        byte* result = (byte*)*(int*)((int)t + 4);
        return result;
    }

    /// <summary>
    /// Reads the raw address at +4 of a std.bd iterator with no check.
    /// </summary>
    internal static unsafe byte* abm(std.bd* t)
    {
        byte* result = (byte*)*(int*)((int)t + 4);
        return result;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive bytes from _First. A count of 0 writes nothing.
    /// </summary>
    internal static unsafe void abk(byte* _First, [In()] uint _Count, [In()] byte* _Val, [In()] std._Range_checked_iterator_tag __unnamed003)
    {
        while (_Count > 0)
        {
            *_First = *_Val;
            _Count--;
            _First++;
        }
    }

    /// <summary>
    /// Writes size at offset 0 and crc at offset 4, the two words zd later compares.
    /// </summary>
    internal static unsafe void abr(USBFunctions.FW_Info* t, [In()] uint size, [In()] uint crc)
    {
        *(int*)t = (int)size;
        *(int*)((int)t + 4) = (int)crc;
    }

    /// <summary>
    /// Packs values into bitfields. Each mask clears only its own field before the new bits are
    /// ORed in. For example, bootSrc 3 becomes (3 &amp; 15) &lt;&lt; 25 = 0x06000000, after
    /// −503316481 (0xE1FFFFFF) has cleared bits 25–28. vid 0x1234 and pid 0x5678 make the word at
    /// +52 equal 0x56781234. Wider inputs are cut to the field width, so bootSrc 17 stores 1.
    /// serial is stored whole. zc checks exactly these fields.
    /// </summary>
    internal static unsafe void abs(USBFunctions.otp_mem* t, [In()] uint bootSrc, [In()] uint jTagDisable, [In()] uint usbIdEnable, [In()] uint vid, [In()] uint pid, [In()] uint serial)
    {
        *(int*)((int)t + 48) = *(int*)((int)t + 48) & -503316481 | ((int)bootSrc & 15) << 25;
        *(int*)((int)t + 48) = *(int*)((int)t + 48) & int.MaxValue | ((int)jTagDisable & 1) << 31;
        *(int*)((int)t + 48) = *(int*)((int)t + 48) & -8388609 | ((int)usbIdEnable & 1) << 23;
        *(int*)((int)t + 52) = *(int*)((int)t + 52) & -65536 | (int)vid & 65535;
        *(int*)((int)t + 52) = *(int*)((int)t + 52) & 65535 | ((int)pid & 65535) << 16;
        *(int*)((int)t + 56) = (int)serial;
    }

    /// <summary>
    /// Runs yr on the DFUCore object, then deletes it only when bit 0 of flags is set, as tt does
    /// for records.
    /// </summary>
    internal static unsafe void* abu(DFU.DFUCore* t, [In()] uint flags)
    {
        yr((DFU.DFUCore*)t);
        if ((flags & 1) != 0)
        {
            delete(t);
        }

        void* result = t;
        return result;
    }

    /// <summary>
    /// Treats the start of HexDataInfo as byte storage, runs zv on it and returns t, so that
    /// storage must sit at offset 0.
    /// </summary>
    internal static unsafe USBEngine.Common.HexDataInfo* abv(USBEngine.Common.HexDataInfo* t)
    {
        zv((std.ax*)t);
        return t;
    }

    /// <summary>
    /// Hands the byte storage at offset 0 of HexDataInfo to ue.
    /// </summary>
    internal static unsafe void abw(USBEngine.Common.HexDataInfo* t)
    {
        ue((std.ax*)t);
    }

    /// <summary>
    /// Plain pass-through to GetMessageA, the ANSI entry, returning its result unchanged.
    /// </summary>
    internal static unsafe int GetMessage([In()] tagMSG* lpMsg, [In()] HWND__* hWnd, [In()] uint wMsgFilterMin, [In()] uint wMsgFilterMax)
    {
        int result = GetMessageA((tagMSG*)lpMsg, (HWND__*)hWnd, wMsgFilterMin, wMsgFilterMax);
        return result;
    }

    /// <summary>
    /// Pass-through to DispatchMessageA with the same message pointer.
    /// </summary>
    internal static unsafe int DispatchMessage([In()] tagMSG* lpMsg)
    {
        int result = DispatchMessageA((tagMSG*)lpMsg);
        return result;
    }

    /// <summary>
    /// Pass-through to MessageBoxA. The text and caption are ANSI strings, and the button value
    /// comes back unchanged.
    /// </summary>
    internal static unsafe int MessageBox([In()] HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, [In()] uint uType)
    {
        int result = MessageBoxA((HWND__*)hWnd, lpText, lpCaption, uType);
        return result;
    }

    /// <summary>
    /// Returns the record pointer held in kg without copying the record.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* acb()
    {
        TMDeviceInfo.DeviceInfoData* result = kg;
        return result;
    }

    /// <summary>
    /// Calls act, then aco, then ud, in that fixed order.
    /// </summary>
    internal static void acf()
    {
        act();
        aco();
        ud();
    }

    /// <summary>
    /// km is set to 1 and ki is closed, each between a ub and a uc call. ki is closed only 500 ms
    /// after km changes, so that order and gap are part of the sequence.
    /// </summary>
    internal static unsafe void aco()
    {
        ub();
        km = (_ListenerState)1;
        uc();
        Sleep(500u);
        ub();
        CloseHandle(ki);
        uc();
    }

    /// <summary>
    /// Allocates empty storage for 144-byte records. Pointers are zeroed first, and 0 returns
    /// false. A request above sc's maximum of 29826161 goes to sd. Otherwise the end is first +
    /// _Capacity × 144, so 2 reserves 288 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acw(std.ai* t, [In()] uint _Capacity)
    {
        *(int*)((int)t + 12) = 0;
        *(int*)((int)t + 16) = 0;
        *(int*)((int)t + 20) = 0;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (sc((std.ai*)t) < _Capacity)
            {
                sd();
            }
            else
            {
                *(int*)((int)t + 12) = (int)se((std.aq*)((int)t + 8), _Capacity);
                *(int*)((int)t + 16) = *(int*)((int)t + 12);
                *(int*)((int)t + 20) = *(int*)((int)t + 12) + (int)_Capacity * 144;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Stateless allocator construction returns t; the copy form below ignores its source too.
    /// </summary>
    internal static unsafe std.aq* acy(std.aq* t)
    {
        return t;
    }

    [SpecialName()]
    internal static unsafe std.aq* acy(std.aq* t, [In()] std.aq* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// Allocator conversion without state, returning t.
    /// </summary>
    internal static unsafe std.ar* ada(std.ar* t, [In()] std.aq* __unnamed001)
    {
        return t;
    }

    /// <summary>
    /// Begin iterator of the std.ah kind, built by si at the first record.
    /// </summary>
    internal static unsafe std.ah* rb(std.ai* t, [Out()] std.ah* __unnamed001)
    {
        si((std.ah*)__unnamed001, (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 12), (std._Container_base_aux*)t);
        std.ah* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// End iterator of the std.ah kind at +16, one past the last record.
    /// </summary>
    internal static unsafe std.ah* rc(std.ai* t, [Out()] std.ah* __unnamed001)
    {
        si((std.ah*)__unnamed001, (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 16), (std._Container_base_aux*)t);
        std.ah* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// Passes the iterator pair and the destination to adh with the allocator at +8.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* adg(std.ai* t, [In()] std.ah _First, [In()] std.ah _Last, [In()] TMDeviceInfo.DeviceInfoData* _Ptr)
    {
        TMDeviceInfo.DeviceInfoData* result = adh(_First, _Last, _Ptr, (std.aq*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Unwraps through adl and adm to the raw record address at +4, without checks.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* adi(std.ah* _It)
    {
        TMDeviceInfo.DeviceInfoData* result;
        std._Different_checked_iterator_base_type_tag _Dummy = default(std._Different_checked_iterator_base_type_tag);
        result = adl((std.ah*)_It, _Dummy);
        return result;
    }

    /// <summary>
    /// Empty _Nonscalar_ptr_iterator_tag for record iterators.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag adj(std.ah* t, [In()] TMDeviceInfo.DeviceInfoData** __unnamed001)
    {
        std._Nonscalar_ptr_iterator_tag _Dummy = default(std._Nonscalar_ptr_iterator_tag);
        std._Nonscalar_ptr_iterator_tag result = _Dummy;
        return result;
    }

    internal static unsafe TMDeviceInfo.DeviceInfoData* adl(std.ah* _It, [In()] std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        TMDeviceInfo.DeviceInfoData* result = adm((std.ah*)_It);
        return result;
    }

    /// <summary>
    /// Reads the raw record address at +4 with no link or range check.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* adm(std.ah* t)
    {
        TMDeviceInfo.DeviceInfoData* result = (TMDeviceInfo.DeviceInfoData*)*(int*)((int)t + 4);
        return result;
    }

    /// <summary>
    /// CRC-16 computed most significant bit first with polynomial 0x1021 (4129), starting value
    /// 0xFFFF and no final XOR. A length of 0 returns 0xFFFF. Each byte is XORed into the high
    /// byte, followed by 8 shift rounds. For the byte 0x01: 0xFFFF ^ 0x0100 = 0xFEFF, and since its
    /// top bit is set the first round gives (0xFEFF &lt;&lt; 1) ^ 0x1021 = 0xEDDF once cut to 16
    /// bits.
    /// </summary>
    internal static unsafe ushort adn(byte* pcBlock, ushort len)
    {
        ushort num = 65535;
        byte b;
        while (len != 0)
        {
            len = (ushort)(len - 1u);
            num = (ushort)(num ^ *(pcBlock++) << 8);
            b = 0;
            while (b < 8)
            {
                int num2;
                // The shift happens in int, so bit 16 can appear. The cast to ushort below drops
                // it and keeps the register at 16 bits.
                if ((num & 32768) != 0)
                {
                    num2 = (num << 1 ^ 4129);
                }
                else
                {
                    num2 = num << 1;
                }

                num = (ushort)num2;
                b += 1;
            }
        }

        ushort result = num;
        return result;
    }

    /// <summary>
    /// Asks the device for its version with a two-byte request, then reads a 65-byte reply. It
    /// returns 0x03000000 when the send fails and 0x04000000 when the read fails. It returns 128
    /// after filling fWVersion, or otherwise the reply's status byte. The request buffer is freed
    /// on both branches before any reply is read.
    /// </summary>
    internal static unsafe uint aeb(_ProgCom_GetFWVersion_Response* fWVersion)
    {
        byte* ptr;
        // qi sends 64 bytes: the two-byte request is zero-padded to that.
        byte* ptr2 = (byte*)aii(64u);
        memset(ptr2, 0, 64u);
        *(byte*)ptr2 = 64;
        *((byte*)ptr2 + 1) = 1;
        _FWVersionOldFormat* ptr3;
        uint result;
        if (qi(ptr2) == 0)
        {
            aid((void*)ptr2);
            result = 50331648u;
        }
        else
        {
            aid((void*)ptr2);
            // The reply buffer is 65 bytes, the report ID plus 64 payload bytes. Its byte 1 is
            // read as the status.
            ptr = (byte*)aii(65u);
            if (qj(ptr) == 0)
            {
                aid((void*)ptr);
                result = 67108864u;
            }
            else if (*((byte*)ptr + 1) == 128 || *((byte*)ptr + 1) == 14)
            {
                // A status of 128 or 14 selects the old layout read from reply byte 2 onward. Its
                // bytes 0, 1 and 2 go to fWVersion bytes 2, 3 and 4, and 25 bytes from its offset
                // 8 go to fWVersion + 5, so fWVersion must hold at least 30 bytes. The first two
                // bytes of fWVersion are then set to 0xFFFF, and the result is 128 for either
                // code.
                ptr3 = (_FWVersionOldFormat*)((int)ptr + 2);
                *((byte*)fWVersion + 3) = *((byte*)ptr3 + 1);
                *((byte*)fWVersion + 4) = *((byte*)ptr3 + 2);
                *((byte*)fWVersion + 2) = *(byte*)ptr3;
                memcpy((void*)((int)fWVersion + 5), (void*)((int)ptr3 + 8), 25u);
                *(short*)fWVersion = -1;
                aid((void*)ptr);
                result = 128u;
            }
            else
            {
                // Any other status is returned as it is, and fWVersion is left untouched. A reply
                // status of 5 returns 5, which a caller can tell apart from the 128 success code.
                uint num = *((byte*)ptr + 1);
                aid((void*)ptr);
                result = num;
            }
        }

        return result;
    }

    /// <summary>
    /// Sends the four bytes 85, 250, 85, 250, zero-padded to 64, and reads no reply. It returns 128
    /// when qi reports success.
    /// </summary>
    internal static unsafe uint aec()
    {
        byte* ptr = (byte*)aii(64u);
        memset(ptr, 0, 64u);
        *(byte*)ptr = 85;
        *((byte*)ptr + 1) = unchecked((byte)250);
        *((byte*)ptr + 2) = 85;
        *((byte*)ptr + 3) = unchecked((byte)250);
        uint num = (uint)qi(ptr);
        aid((void*)ptr);
        // A failed send returns 0x03000000, as in aeb.
        uint result = num == 0 ? 50331648u : 128u;
        return result;
    }

    /// <summary>
    /// Validates the destination size with aei, then copies with aej. The copy limit 2147483646 is
    /// one below aei's maximum, leaving room for the terminator. A negative value from aei skips
    /// the copy, and pszDest is not written.
    /// </summary>
    internal static unsafe int StringCchCopyA([Out()] sbyte* pszDest, [In()] uint cchDest, [In()] sbyte* pszSrc)
    {
        int num = aei(pszDest, cchDest, 2147483647u);
        if (num >= 0)
        {
            num = aej(pszDest, cchDest, null, pszSrc, 2147483646u);
        }

        int result = num;
        return result;
    }

    /// <summary>
    /// Returns 0 for a usable size, or the negative value −2147024809 when cchDest is 0 or above
    /// cchMax. It never touches pszDest.
    /// </summary>
    internal static unsafe int aei([Out()] sbyte* pszDest, [In()] uint cchDest, [In()] uint cchMax)
    {
        int num = 0;
        if (cchDest == 0 || cchDest > cchMax)
        {
            num = -2147024809;
        }

        int result = num;
        return result;
    }

    /// <summary>
    /// Copies characters until the destination room, the copy limit or the source's terminating 0
    /// runs out, then always writes a terminator. With cchDest 10 and source "ab", two characters
    /// are copied, a 0 lands at index 2, and the result is 0.
    /// </summary>
    internal static unsafe int aej([Out()] sbyte* pszDest, [In()] uint cchDest, uint* pcchNewDestLength, [In()] sbyte* pszSrc, [In()] uint cchToCopy)
    {
        uint num;
        int result = 0;
        for (num = 0u; cchDest != 0 && cchToCopy != 0 && *pszSrc != 0; num++)
        {
            *pszDest = *pszSrc;
            pszDest = (sbyte*)pszDest + 1;
            pszSrc = (sbyte*)pszSrc + 1;
            cchDest--;
            cchToCopy--;
        }

        // Room ran out before the source ended. The last copied character is overwritten by the
        // terminator and a negative value is returned. With cchDest 4 and source "abcdef", the
        // result is "abc" and num is 3.
        if (cchDest == 0)
        {
            pszDest = (sbyte*)pszDest - 1;
            num--;
            result = -2147024774;
        }

        *pszDest = 0;
        if (pcchNewDestLength != null)
        {
            *(int*)pcchNewDestLength = (int)num;
        }

        return result;
    }

    /// <summary>
    /// Copy-assigns one 144-byte record into another: the 28-byte strings at offsets 28, 56, 112
    /// and 84 through aig, and the int at 140. The first 28 bytes of t are left as they were.
    /// </summary>
    internal static unsafe TMDeviceInfo.DeviceInfoData* aes(TMDeviceInfo.DeviceInfoData* t, [In()] TMDeviceInfo.DeviceInfoData* instance)
    {
        aig((std.j*)((int)t + 28), (std.j*)((int)instance + 28));
        aig((std.j*)((int)t + 56), (std.j*)((int)instance + 56));
        aig((std.j*)((int)t + 112), (std.j*)((int)instance + 112));
        aig((std.j*)((int)t + 84), (std.j*)((int)instance + 84));
        *(int*)((int)t + 140) = *(int*)((int)instance + 140);
        TMDeviceInfo.DeviceInfoData* result = t;
        return result;
    }

    /// <summary>
    /// Passes the string at offset 112 of the record, together with result, to aeu.
    /// </summary>
    internal static unsafe void aex(TMDeviceInfo.DeviceInfoData* t, std.j* result)
    {
        aeu((std.j*)((int)t + 112), (std.j*)result);
    }

    /// <summary>
    /// Capacity in 60-byte records from +20, or 0 when the first pointer is null.
    /// </summary>
    internal static unsafe uint afa(std.aj* t)
    {
        uint num;
        if (*(int*)((int)t + 12) == 0)
        {
            num = 0u;
        }
        else
        {
            num = (uint)((*(int*)((int)t + 20) - *(int*)((int)t + 12)) / 60);
        }

        uint result = num;
        return result;
    }

    /// <summary>
    /// End iterator over the VidPidCombo storage at +16, built by afg.
    /// </summary>
    internal static unsafe std.cs* afb(std.aj* t, [Out()] std.cs* __unnamed001)
    {
        afg((std.cs*)__unnamed001, (TMDeviceInfo.VidPidCombo*)*(int*)((int)t + 16), (std._Container_base_aux*)t);
        std.cs* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// Passes the fill to afo with the allocator at +8 and returns the address past the slots, for
    /// example _Ptr + 180 for 3.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* afd(std.aj* t, [In()] TMDeviceInfo.VidPidCombo* _Ptr, [In()] uint _Count, [In()] TMDeviceInfo.VidPidCombo* _Val)
    {
        afo(_Ptr, _Count, _Val, (std.al*)((int)t + 8));
        TMDeviceInfo.VidPidCombo* result = (TMDeviceInfo.VidPidCombo*)((int)_Ptr + (int)(_Count * 60));
        return result;
    }

    /// <summary>
    /// Begin iterator over the VidPidCombo storage at +12.
    /// </summary>
    internal static unsafe std.cs* afe(std.aj* t, [Out()] std.cs* __unnamed001)
    {
        afg((std.cs*)__unnamed001, (TMDeviceInfo.VidPidCombo*)*(int*)((int)t + 12), (std._Container_base_aux*)t);
        std.cs* result = __unnamed001;
        return result;
    }

    /// <summary>
    /// Lets the std.cs iterator be built by afk, the constructor for VidPidCombo iterators.
    /// </summary>
    internal static unsafe std.cs* afg(std.cs* t, [In()] TMDeviceInfo.VidPidCombo* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        afk((std.cr*)t, _Ptr, _Pvector);
        return t;
    }

    /// <summary>
    /// Distance in 60-byte records between linked iterators with the same link, for example 2 for
    /// positions 120 bytes apart.
    /// </summary>
    internal static unsafe int afi(std.cr* t, [In()] std.cr* _Right)
    {
        if (!pv((std._Iterator_base_aux*)t) || !pu((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int result = (*(int*)((int)t + 4) - *(int*)((int)_Right + 4)) / 60;
        return result;
    }

    /// <summary>
    /// Advances through afn and returns the same iterator.
    /// </summary>
    internal static unsafe std.cs* afj(std.cs* t, [In()] int _Off)
    {
        afn((std.cr*)t, _Off);
        return t;
    }

    /// <summary>
    /// VidPidCombo version of si, with the same null-container and inclusive range checks, then the
    /// link and address are stored.
    /// </summary>
    internal static unsafe std.cr* afk(std.cr* t, [In()] TMDeviceInfo.VidPidCombo* _Ptr, [In()] std._Container_base_aux* _Pvector)
    {
        afl((std.ct*)t);
        if (_Pvector == null || (uint)*(int*)((int)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((int)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        ps((std._Iterator_base_aux*)t, (std._Container_base_aux*)_Pvector);
        *(int*)((int)t + 4) = (int)_Ptr;
        return t;
    }

    /// <summary>
    /// Clears the link through afm and pr.
    /// </summary>
    internal static unsafe std.ct* afl(std.ct* t)
    {
        afm((std.cu*)t);
        return t;
    }

    internal static unsafe std.cu* afm(std.cu* t)
    {
        pr((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Moves by _Off records of 60 bytes, so 3 adds 180. The target must stay within the words at
    /// +12 and +16 of pt's result for t.
    /// </summary>
    internal static unsafe std.cr* afn(std.cr* t, [In()] int _Off)
    {
        if (!pv((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((int)t + 4) + _Off * 60) > (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 16) || (uint)(*(int*)((int)t + 4) + _Off * 60) < (uint)*(int*)((int)pt((std._Iterator_base_aux*)t) + 12))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((int)t + 4) = *(int*)((int)t + 4) + _Off * 60;
        return t;
    }

    /// <summary>
    /// Passes the range, the destination and the allocator at +8 to aft.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* afp(std.aj* t, [In()] TMDeviceInfo.VidPidCombo* _First, [In()] TMDeviceInfo.VidPidCombo* _Last, [In()] TMDeviceInfo.VidPidCombo* _Ptr)
    {
        TMDeviceInfo.VidPidCombo* result = aft(_First, _Last, _Ptr, (std.al*)((int)t + 8));
        return result;
    }

    /// <summary>
    /// Calls the tagged overload that reads the VidPidCombo pointer stored at _It.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* afu(TMDeviceInfo.VidPidCombo** _It)
    {
        TMDeviceInfo.VidPidCombo* result;
        std._Unchanged_checked_iterator_base_type_tag _Dummy = default(std._Unchanged_checked_iterator_base_type_tag);
        result = afu((TMDeviceInfo.VidPidCombo**)_It, _Dummy);
        return result;
    }

    /// <summary>
    /// Assigns *_Val into each existing 60-byte record through afz. An empty range does nothing.
    /// </summary>
    internal static unsafe void afv(TMDeviceInfo.VidPidCombo* _First, TMDeviceInfo.VidPidCombo* _Last, [In()] TMDeviceInfo.VidPidCombo* _Val)
    {
        while (_First != _Last)
        {
            afz(_First, _Val);
            _First = (TMDeviceInfo.VidPidCombo*)((int)_First + 60);
        }
    }

    /// <summary>
    /// Returns the given tag pointer; the other arguments only supply types.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* afw(std.random_access_iterator_tag* __unnamed000, [In()] TMDeviceInfo.VidPidCombo** __unnamed001, [In()] TMDeviceInfo.VidPidCombo** __unnamed002)
    {
        std.random_access_iterator_tag* result = __unnamed000;
        return result;
    }

    /// <summary>
    /// Empty _Undefined_move_tag for VidPidCombo pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag afx(TMDeviceInfo.VidPidCombo** __unnamed000)
    {
        std._Undefined_move_tag _Dummy = default(std._Undefined_move_tag);
        std._Undefined_move_tag result = _Dummy;
        return result;
    }

    /// <summary>
    /// Copy-assigns a VidPidCombo: the 28-byte strings at offsets 0 and 28 through aig, then the
    /// int at 56.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* afz(TMDeviceInfo.VidPidCombo* t, [In()] TMDeviceInfo.VidPidCombo* other)
    {
        aig((std.j*)t, (std.j*)other);
        aig((std.j*)((int)t + 28), (std.j*)((int)other + 28));
        *(int*)((int)t + 56) = *(int*)((int)other + 56);
        TMDeviceInfo.VidPidCombo* result = t;
        return result;
    }

    /// <summary>
    /// Hands the target slot and the source record to agd.
    /// </summary>
    internal static unsafe void aga(std.al* t, [In()] TMDeviceInfo.VidPidCombo* _Ptr, [In()] TMDeviceInfo.VidPidCombo* _Val)
    {
        agd(_Ptr, _Val);
    }

    /// <summary>
    /// Passes the move to age along with the allocator, returning its value.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* agb([In()] TMDeviceInfo.VidPidCombo* _First, TMDeviceInfo.VidPidCombo* _Last, TMDeviceInfo.VidPidCombo* _Dest, [In()] std.al* _Al, [In()] std._Undefined_move_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        TMDeviceInfo.VidPidCombo* result = age(_First, _Last, _Dest, (std.al*)_Al);
        return result;
    }

    /// <summary>
    /// Reads the VidPidCombo pointer stored at _It.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* afu(TMDeviceInfo.VidPidCombo** _It, [In()] std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        TMDeviceInfo.VidPidCombo* result = (TMDeviceInfo.VidPidCombo*)*(int*)_It;
        return result;
    }

    /// <summary>
    /// Backward copy of 60-byte records: both pointers step back before each afz, so overlapping
    /// ranges with _Dest after _First keep their values. It returns the new first destination.
    /// </summary>
    internal static unsafe TMDeviceInfo.VidPidCombo* agf(TMDeviceInfo.VidPidCombo* _First, TMDeviceInfo.VidPidCombo* _Last, TMDeviceInfo.VidPidCombo* _Dest, [In()] std.forward_iterator_tag __unnamed003, [In()] std._Nonscalar_ptr_iterator_tag __unnamed004, [In()] std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            _Last = (TMDeviceInfo.VidPidCombo*)((int)_Last - 60);
            _Dest = (TMDeviceInfo.VidPidCombo*)((int)_Dest - 60);
            afz(_Dest, _Last);
        }

        TMDeviceInfo.VidPidCombo* result = _Dest;
        return result;
    }

    /// <summary>
    /// Returns true when __native_dllmain_reason is still uint.MaxValue. Otherwise it returns true
    /// when __native_vcclrit_reason differs from uint.MaxValue. Failing both, it returns true only
    /// when __native_dllmain_reason is neither 0 nor 1. For example, a dllmain reason of 1 with the
    /// vcclrit reason at uint.MaxValue gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool agh()
    {
        uint num;
        if (__native_dllmain_reason != uint.MaxValue)
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        if ((num & 255u) == 0u)
        {
            return true;
        }

        uint num2;
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            num2 = 1u;
        }
        else
        {
            num2 = 0u;
        }

        if ((num2 & 255u) != 0u)
        {
            return true;
        }

        uint num3;
        if ((__native_dllmain_reason == 1u ? 1u : 0u) == 0 && (__native_dllmain_reason == 0u ? 1u : 0u) == 0)
        {
            num3 = 1u;
        }
        else
        {
            num3 = 0u;
        }

        return (num3 & 255u) != 0u;
    }

    /// <summary>
    /// Returns 0 for any cookie, and no field of this class is changed.
    /// </summary>
    internal unsafe static int agi(void* cookie)
    {
        GC.KeepAlive(System.Int32.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when agj() holds and oh is false, or when agk() holds, oj is false and
    /// __native_startup_state is 0. Because &amp;&amp; binds tighter than ||, the last three tests
    /// are checked together as the second alternative.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool agl()
    {
        uint num;
        if (agj() && !oh || agk() && !oj && (int)__native_startup_state == 0)
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        return (num & 255u) != 0u;
    }

    /// <summary>
    /// Sets nz back to 0, which makes ahe skip its exit work.
    /// </summary>
    internal static void agn()
    {
        nz = 0;
    }

    /// <summary>
    /// Sets np back to 0, so ahe's run-once exchange can succeed again.
    /// </summary>
    internal static void ago()
    {
        np = 0;
    }

    /// <summary>
    /// Clears nu to false.
    /// </summary>
    internal static void agp()
    {
        nu = false;
    }

    /// <summary>
    /// Resets oc to the zero State.
    /// </summary>
    internal static void agq()
    {
        oc = 0;
    }

    /// <summary>
    /// Resets nx to the zero State.
    /// </summary>
    internal static void agr()
    {
        nx = 0;
    }

    /// <summary>
    /// Resets of to the zero State.
    /// </summary>
    internal static void ags()
    {
        of = 0;
    }

    /// <summary>
    /// Resets ns to the zero State.
    /// </summary>
    internal static void agt()
    {
        ns = 0;
    }

    /// <summary>
    /// The message is stored in the handle before agm runs, so a failure inside agm is reported
    /// with this text by whoever reads it through ahm.
    /// </summary>
    internal unsafe static void agv(b.LanguageSupport* t)
    {
        ahl((cv*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        agm();
    }

    /// <summary>
    /// Stores the failure text first, then wraps ahe in an EventHandler and passes it to aje. An
    /// exception from that registration then carries this message.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static void agz(b.LanguageSupport* t)
    {
        ahl((cv*)t, "The C++ module failed to load during registration for the unload events.\n");
        EventHandler obj = new EventHandler(ahe);
        aje(obj);
    }

    /// <summary>
    /// Runs _app_exit_callback; ahf calls this step before deciding whether ahd follows.
    /// </summary>
    internal static void ahb()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback, then clears oh. If oo was set, _cexit runs, __native_startup_state goes
    /// back to 0 and oo is cleared. oj is cleared last, and the return value is always 0.
    /// </summary>
    internal unsafe static int ahc(void* cookie)
    {
        _exit_callback();
        oh = false;
        if (oo)
        {
            _cexit();
            __native_startup_state = (__enative_startup_state)0;
            oo = false;
        }

        oj = false;
        return 0;
    }

    /// <summary>
    /// Runs only when nz is nonzero, and only for the first caller, because Interlocked.Exchange
    /// turns np from 0 to 1 exactly once. Decrementing ok decides whether ahd follows
    /// _app_exit_callback: ok at 1 drops to 0 and ahd runs, while ok at 2 drops to 1 and it does
    /// not.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod()]
    internal static void ahe(object source, EventArgs arguments)
    {
        if (nz != 0 && Interlocked.Exchange(ref np, 1) == 0)
        {
            uint num;
            // The decrement happens before _app_exit_callback, but its outcome is kept in num and
            // acted on only afterwards, so ahd always runs after the callback.
            if (Interlocked.Decrement(ref ok) == 0)
            {
                num = 1u;
            }
            else
            {
                num = 0u;
            }

            _app_exit_callback();
            if ((num & 255u) != 0u)
            {
                ahd();
            }
        }
    }

    /// <summary>
    /// Undoes the ok increment that ahg made when loading failed. It runs _app_exit_callback
    /// through ahb and calls ahd only when the count reaches 0. An exception raised here is passed
    /// to ajd together with the load failure, so neither is lost.
    /// </summary>
    [DebuggerStepThrough()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void ahf(b.LanguageSupport* t, System.Exception innerException)
    {
        try
        {
            uint num;
            if (Interlocked.Decrement(ref ok) == 0)
            {
                num = 1u;
            }
            else
            {
                num = 0u;
            }

            ahb();
            if ((num & 255u) != 0u)
            {
                ahd();
            }
        }
        catch (System.Exception ex)
        {
            ajd(innerException, ex);
        }
    }

    /// <summary>
    /// Loads the module under a series of failure messages. The text is stored first, so any
    /// exception reports the step it came from.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough()]
    internal unsafe static void ahg(b.LanguageSupport* t)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            ahl((cv*)t, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment sits in a finally block after PrepareConstrainedRegions, so it and
                // the flag assignment complete together. ahf is then called only when this
                // increment really happened.
                Interlocked.Increment(ref ok);
                flag = true;
            }

            // aha runs only after ok has been counted, so a failure inside it is balanced by ahf's
            // decrement.
            aha(t);
        }
        catch (System.Exception ex)
        {
            if (flag)
            {
                ahf(t, ex);
            }

            // ahm supplies the most recent message stored by ahl, so the report names the step
            // that failed alongside the caught exception.
            ajb(ahm((cv*)t), ex);
        }
    }

    /// <summary>
    /// Creates the message holder through ahj and returns t as the constructed object.
    /// </summary>
    internal unsafe static b.LanguageSupport* ahh(b.LanguageSupport* t)
    {
        ahj((cv*)t);
        return t;
    }

    /// <summary>
    /// Releases the message holder through ahk.
    /// </summary>
    internal unsafe static void ahi(b.LanguageSupport* t)
    {
        ahk((cv*)t);
    }

    /// <summary>
    /// Allocates a GCHandle with a null target and stores its value as an int in the first word of
    /// t. ahl and ahm read that word back, and ahk frees it, so ahj must come first.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static cv* ahj(cv* t)
    {
        System.Object o = null;
        IntPtr value = (IntPtr)GCHandle.Alloc(o);
        *(int*)t = (int)value;
        return t;
    }

    /// <summary>
    /// Frees the GCHandle kept in the first word and zeroes it, so ahk must be the last call on t.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static void ahk(cv* t)
    {
        IntPtr value = new IntPtr(*(int*)t);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Replaces the handle's target with message. The handle keeps the string reachable until it is
    /// read with ahm or replaced.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static cv* ahl(cv* t, System.String message)
    {
        IntPtr value = new IntPtr(*(int*)t);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = message;
        return t;
    }

    /// <summary>
    /// Returns the handle's current target as a string. That is null when ahl has not run since
    /// ahj.
    /// </summary>
    internal unsafe static System.String ahm(cv* t)
    {
        IntPtr value = new IntPtr(*(int*)t);
        GCHandle gcHandle = (GCHandle)value;
        return (System.String)gcHandle.Target;
    }

    /// <summary>
    /// Converts oz back into a GCHandle value and returns it boxed as ValueType. A null oz gives
    /// null instead of a conversion.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static ValueType aho()
    {
        ValueType result;
        if (oz != null)
        {
            IntPtr ptr = new IntPtr(oz);
            result = (ValueType)GCHandle.FromIntPtr(ptr);
        }
        else
        {
            result = null;
        }

        return result;
    }

    /// <summary>
    /// True when ahq returns a non-null object, which ahu and ahv require before touching the
    /// monitor.
    /// </summary>
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ahs()
    {
        uint num;
        if (!(ahq() == null))
        {
            num = 1u;
        }
        else
        {
            num = 0u;
        }

        return (num & 255u) != 0u;
    }

    /// <summary>
    /// When ahs reports false, a new object is created, oz is set to null, ahp receives the object
    /// and pa restarts at 0. pa is then incremented in every case, so the first call leaves it at
    /// 1.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static void aht()
    {
        if (!ahs())
        {
            object value = new object();
            oz = (void*)0;
            ahp(value);
            pa = 0;
        }

        pa += 1;
    }

    /// <summary>
    /// Enters the monitor on ahq's object only when ahs holds, and returns whether it did. A true
    /// result must be paired with ahv.
    /// </summary>
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ahu()
    {
        bool flag = false;
        if (ahs())
        {
            Monitor.Enter(ahq());
            flag = true;
        }

        return flag;
    }

    /// <summary>
    /// Exits the monitor only when ahs holds, and returns whether it did.
    /// </summary>
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ahv()
    {
        bool result = false;
        if (ahs())
        {
            Monitor.Exit(ahq());
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Takes a count through aht and reports whether ahq's object now exists.
    /// </summary>
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ahw()
    {
        aht();
        return ahs();
    }

    /// <summary>
    /// Drops the count that aht raised. When it reaches 0, ahr runs, so each aht needs one matching
    /// ahx.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static void ahx()
    {
        pa += -1;
        if (pa == 0)
        {
            ahr();
        }
    }

    /// <summary>
    /// Allocates 128 bytes, room for 32 four-byte function pointers, which matches ow = 32. The
    /// start is stored encoded with _encode_pointer, and oy is set equal to ox so the list begins
    /// empty. Unlike _initatexit_app_domain, this returns 1 only when ahw succeeds and 0 otherwise.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static int _initatexit_m()
    {
        bool flag = true;
        int result = 0;
        if (ahw() == flag)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            ox = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            oy = ox;
            ow = 32u;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same 128-byte, 32-slot setup as _initatexit_m, for the app-domain list fields. The return
    /// value is 1 whether or not ahw succeeds.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static int _initatexit_app_domain()
    {
        bool flag = true;
        if (ahw() == flag)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }

        return 1;
    }

    /// <summary>
    /// Returns the ModuleHandle of the module that defines b.ThisModule, which ahz uses to resolve
    /// tokens.
    /// </summary>
    [DebuggerStepThrough()]
    internal static System.ModuleHandle ahy()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the numeric value of methodToken as a metadata token, cast to int. It resolves that
    /// token in b.ThisModule's module, and returns the method's native function pointer typed as a
    /// callable delegate.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static delegate*<void*> ahz(delegate*<void*> methodToken)
    {
        System.ModuleHandle moduleHandle = ahy();
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
