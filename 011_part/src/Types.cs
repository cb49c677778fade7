using System.Runtime.InteropServices;

namespace TMDeviceInfo
{
    // 144 bytes: bytes 0..27 not copied by aes, four strings at 28, 56, 84 and 112, an int at 140.
    [StructLayout(LayoutKind.Sequential, Size = 144)]
    internal struct DeviceInfoData { }

    // 60 bytes: strings at 0 and 28, an int at 56.
    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct VidPidCombo { }
}

namespace DFU
{
    // Device handle at 0, WinUSB interface handle at 4, the open flag read by yp at 8.
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DFUCore { }
}

namespace USBFunctions
{
    // Word 48: boot source (bits 25..28), JTAG disable (31), USB ID enable (23).
    // Word 52: VID (low 16 bits), PID (high 16 bits). Word 56: serial.
    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct otp_mem { }

    // Word 0: size, word 4: checksum.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FW_Info { }
}

namespace intelhex
{
    // The data bytes are a vector<unsigned char> at offset 4.
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct intel_hex_worker { }
}

namespace USBEngine.Common
{
    // Starts with the vector<unsigned char> of data bytes.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct HexDataInfo { }
}

// Firmware version reply as handed out by aeb: a 16-bit marker, three version bytes at 2..4 and
// the 25-byte text at 5.
[StructLayout(LayoutKind.Sequential, Size = 30)]
internal struct _ProgCom_GetFWVersion_Response { }

// The older reply payload: three version bytes, then the 25-byte text at offset 8.
[StructLayout(LayoutKind.Sequential, Size = 33)]
internal struct _FWVersionOldFormat { }

// km: the device listener's state; 1 asks the listener loop to stop.
internal enum _ListenerState
{
    Running = 0,
    Stop = 1
}
