// Stand-in for the Windows SDK types (windef.h, winuser.h, winbase.h, setupapi.h, winusb.h,
// guiddef.h, winnt.h) and the C++ exception-throw descriptor (_s__ThrowInfo) that part 011's
// Module1 passes to kernel32, user32, setupapi, hid, winusb and the C runtime. Sizes are the
// 32-bit ones.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HWND__ { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__ { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HICON__ { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HMENU__ { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct tagMSG { }

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct tagWNDCLASSEXA { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct _SP_DEVINFO_DATA { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct _SP_DEVICE_INTERFACE_DATA { }

[StructLayout(LayoutKind.Sequential, Size = 5)]
internal struct _SP_DEVICE_INTERFACE_DETAIL_DATA_A { }

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct _OVERLAPPED { }

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct _SECURITY_ATTRIBUTES { }

// RequestType, Request, Value (2), Index (4), Length (6).
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _WINUSB_SETUP_PACKET { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo { }
