using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // The open programmer's device handle; reports are written and read on it.
    [FixedAddressValueType()]
    internal static unsafe void* fh;

    // The shared 65-byte report buffer (see qd).
    [FixedAddressValueType()]
    internal static unsafe byte* fm;

    // The currently selected device's info.
    [FixedAddressValueType()]
    internal static unsafe TMDeviceInfo.DeviceInfoData* kg;

    // The device listener's thread handle and state.
    [FixedAddressValueType()]
    internal static unsafe void* ki;

    [FixedAddressValueType()]
    internal static _ListenerState km;

    // The lock shared by the engine and the listener (ub/uc).
    [FixedAddressValueType()]
    internal static _RTL_CRITICAL_SECTION kj;

    /// <summary>
    /// Writes the first len bytes of fm as one report on fh. Returns the bytes written, 0 when the
    /// write failed.
    /// </summary>
    internal static unsafe uint qh(sbyte len)
    {
        uint num = 0u;
        WriteFile(fh, fm, (uint)len, &num, null);
        return num;
    }

    /// <summary>
    /// Reads one 65-byte report (report ID, then 64 bytes) from fh into InBuf. Returns the bytes
    /// read, 0 when the read failed.
    /// </summary>
    internal static unsafe int qj(byte* InBuf)
    {
        uint num = 0u;
        ReadFile(fh, InBuf, 65u, &num, null);
        return (int)num;
    }

    /// <summary>
    /// CRC-32 (reflected polynomial 0xEDB88320) continuing from previousCrc32; 0 starts a new one.
    /// </summary>
    internal static unsafe uint crc32_4bytes(byte* data, uint length, uint previousCrc32)
    {
        uint num = ~previousCrc32;
        while (length != 0)
        {
            num ^= *(data++);
            for (int i = 0; i < 8; i++)
            {
                num = (num & 1) != 0 ? num >> 1 ^ 0xEDB88320u : num >> 1;
            }

            length--;
        }

        return ~num;
    }

    // Native initialiser of the lock, run by the start-up.
    internal static unsafe void ajf()
    {
        fixed (_RTL_CRITICAL_SECTION* ptr = &kj)
        {
            InitializeCriticalSection(ptr);
        }
    }

    internal static unsafe void ub()
    {
        fixed (_RTL_CRITICAL_SECTION* ptr = &kj)
        {
            EnterCriticalSection(ptr);
        }
    }

    internal static unsafe void uc()
    {
        fixed (_RTL_CRITICAL_SECTION* ptr = &kj)
        {
            LeaveCriticalSection(ptr);
        }
    }

    internal static unsafe void ud()
    {
        fixed (_RTL_CRITICAL_SECTION* ptr = &kj)
        {
            DeleteCriticalSection(ptr);
        }
    }

    /// <summary>
    /// Closes the report channel: the device handle and the report buffer.
    /// </summary>
    internal static unsafe void act()
    {
        CloseHandle(fh);
        aid(fm);
    }

    /// <summary>
    /// DFU core destructor: an open core (flag at 8) frees its WinUSB handle (at 4) and closes its
    /// device handle (at 0).
    /// </summary>
    internal static unsafe void yr(DFU.DFUCore* t)
    {
        if (yp(t))
        {
            WinUsb_Free((void*)*(int*)((int)t + 4));
            CloseHandle((void*)*(int*)t);
            *((byte*)t + 8) = 0;
        }
    }

    // ---- checked-iterator and container support ----

    internal static unsafe std._Container_base_aux* pt(std._Iterator_base_aux* t)
    {
        std._Container_base_aux* result = null;
        if (*(int*)t != 0)
        {
            result = po((std._Aux_cont*)*(int*)t);
        }

        return result;
    }

    // Destructors of the aux-owning container bases: free the _Aux_cont at offset 0.
    internal static unsafe void rh(std.ao* t)
    {
        rr((std.ar*)((int)t + 4), (std._Aux_cont*)*(int*)t, 1u);
    }

    internal static unsafe void rl(std.ap* t)
    {
        rr((std.ar*)((int)t + 4), (std._Aux_cont*)*(int*)t, 1u);
    }

    internal static unsafe void un(std.az* t)
    {
        rr((std.ar*)((int)t + 4), (std._Aux_cont*)*(int*)t, 1u);
    }

    internal static unsafe void wp(std.bl* t)
    {
        rr((std.ar*)((int)t + 4), (std._Aux_cont*)*(int*)t, 1u);
    }

    // vector<unsigned char>: constructor, destructor, clear.
    internal static unsafe std.ax* zv(std.ax* t)
    {
        std._Aux_cont* ptr = sf((std.ar*)((int)t + 4), 1u);
        pn(ptr, (std._Container_base_aux*)t);
        *(int*)t = (int)ptr;
        uk(t, 0u);
        return t;
    }

    internal static unsafe void ue(std.ax* t)
    {
        um(t);
        ug((std.ay*)t);
    }

    internal static unsafe void uj(std.ax* t)
    {
        ul(t, (byte*)*(int*)((int)t + 12), (byte*)*(int*)((int)t + 16));
        *(int*)((int)t + 16) = *(int*)((int)t + 12);
    }

    // Length errors of the vectors (requests above max_size).
    internal static void ru()
    {
        throw new SEHException("vector<T> too long");
    }

    internal static void sd()
    {
        throw new SEHException("vector<T> too long");
    }

    internal static void ut()
    {
        throw new SEHException("vector<T> too long");
    }

    internal static void wv()
    {
        throw new SEHException("vector<T> too long");
    }

    // Raw storage for _Count elements.
    internal static unsafe TMDeviceInfo.VidPidCombo* sw(uint _Count, TMDeviceInfo.VidPidCombo* __unnamed001)
    {
        return (TMDeviceInfo.VidPidCombo*)@new(_Count * 60);
    }

    internal static unsafe TMDeviceInfo.DeviceInfoData* sx(uint _Count, TMDeviceInfo.DeviceInfoData* __unnamed001)
    {
        return (TMDeviceInfo.DeviceInfoData*)@new(_Count * 144);
    }

    internal static unsafe std._Aux_cont* sy(uint _Count, std._Aux_cont* __unnamed001)
    {
        return (std._Aux_cont*)@new(_Count * 4);
    }

    internal static unsafe byte* vg(uint _Count, byte* __unnamed001)
    {
        return (byte*)@new(_Count);
    }

    internal static unsafe std.j* xr(uint _Count, std.j* __unnamed001)
    {
        return (std.j*)@new(_Count * 28);
    }

    // Element construction and destruction.
    internal static unsafe void tq(TMDeviceInfo.DeviceInfoData* _Ptr, TMDeviceInfo.DeviceInfoData* _Val)
    {
        aia((std.j*)((int)_Ptr + 28), (std.j*)((int)_Val + 28));
        aia((std.j*)((int)_Ptr + 56), (std.j*)((int)_Val + 56));
        aia((std.j*)((int)_Ptr + 84), (std.j*)((int)_Val + 84));
        aia((std.j*)((int)_Ptr + 112), (std.j*)((int)_Val + 112));
        *(int*)((int)_Ptr + 140) = *(int*)((int)_Val + 140);
    }

    internal static unsafe void qg(TMDeviceInfo.DeviceInfoData* t)
    {
        aib((std.j*)((int)t + 112));
        aib((std.j*)((int)t + 84));
        aib((std.j*)((int)t + 56));
        aib((std.j*)((int)t + 28));
    }

    internal static unsafe void agd(TMDeviceInfo.VidPidCombo* _Ptr, TMDeviceInfo.VidPidCombo* _Val)
    {
        aia((std.j*)_Ptr, (std.j*)_Val);
        aia((std.j*)((int)_Ptr + 28), (std.j*)((int)_Val + 28));
        *(int*)((int)_Ptr + 56) = *(int*)((int)_Val + 56);
    }

    internal static unsafe void tv(TMDeviceInfo.VidPidCombo* t)
    {
        aib((std.j*)((int)t + 28));
        aib((std.j*)t);
    }

    internal static unsafe void yg(std.j* _Ptr, std.j* _Val)
    {
        aia(_Ptr, _Val);
    }

    // Returns a copy of the string t in result.
    internal static unsafe void aeu(std.j* t, std.j* result)
    {
        aia(result, t);
    }

    // Range destruction without the category tag.
    internal static unsafe void sq(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, std.aq* _Al)
    {
        sq(_First, _Last, _Al, tb(&_First, &_Last));
    }

    internal static unsafe void su(TMDeviceInfo.VidPidCombo* _First, TMDeviceInfo.VidPidCombo* _Last, std.al* _Al)
    {
        su(_First, _Last, _Al, ti(&_First, &_Last));
    }

    internal static unsafe void vf(byte* _First, byte* _Last, std.ba* _Al)
    {
        vf(_First, _Last, _Al, vj(&_First, &_Last));
    }

    internal static unsafe void xm(std.j* _First, std.j* _Last, std.bi* _Al)
    {
        xm(_First, _Last, _Al, xu(&_First, &_Last));
    }

    // Fill-construct _Count copies of *_Val at _Ptr.
    internal static unsafe void sp(TMDeviceInfo.DeviceInfoData* _Ptr, uint _Count, TMDeviceInfo.DeviceInfoData* _Val, std.aq* _Al)
    {
        for (; _Count > 0; _Count--)
        {
            tj(_Al, _Ptr, _Val);
            _Ptr = (TMDeviceInfo.DeviceInfoData*)((int)_Ptr + 144);
        }
    }

    internal static unsafe void afo(TMDeviceInfo.VidPidCombo* _Ptr, uint _Count, TMDeviceInfo.VidPidCombo* _Val, std.al* _Al)
    {
        for (; _Count > 0; _Count--)
        {
            aga(_Al, _Ptr, _Val);
            _Ptr = (TMDeviceInfo.VidPidCombo*)((int)_Ptr + 60);
        }
    }

    internal static unsafe void xl(std.j* _Ptr, uint _Count, std.j* _Val, std.bi* _Al)
    {
        for (; _Count > 0; _Count--)
        {
            yb(_Al, _Ptr, _Val);
            _Ptr = (std.j*)((int)_Ptr + 28);
        }
    }

    internal static unsafe void aao(byte* _Ptr, uint _Count, byte* _Val, std.ba* _Al)
    {
        aav(_Ptr, _Count, _Val, _Al, vj(&_Ptr, &_Ptr), default(std._Range_checked_iterator_tag));
    }

    internal static unsafe void abf(byte* _First, uint _Count, byte* _Val)
    {
        abk(_First, _Count, _Val, default(std._Range_checked_iterator_tag));
    }

    // Copy-construct [_First, _Last) at _Dest; returns the end of the destination.
    internal static unsafe TMDeviceInfo.DeviceInfoData* te(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, TMDeviceInfo.DeviceInfoData* _Dest, std.aq* _Al)
    {
        while (_First != _Last)
        {
            tj(_Al, _Dest, _First);
            _Dest = (TMDeviceInfo.DeviceInfoData*)((int)_Dest + 144);
            _First = (TMDeviceInfo.DeviceInfoData*)((int)_First + 144);
        }

        return _Dest;
    }

    internal static unsafe TMDeviceInfo.DeviceInfoData* tw(TMDeviceInfo.DeviceInfoData* _First, TMDeviceInfo.DeviceInfoData* _Last, TMDeviceInfo.DeviceInfoData* _Dest, std.aq* _Al)
    {
        return te(_First, _Last, _Dest, _Al);
    }

    internal static unsafe TMDeviceInfo.DeviceInfoData* adh(std.ah _First, std.ah _Last, TMDeviceInfo.DeviceInfoData* _Ptr, std.aq* _Al)
    {
        return te(adi(&_First), adi(&_Last), _Ptr, _Al);
    }

    internal static unsafe TMDeviceInfo.VidPidCombo* aft(TMDeviceInfo.VidPidCombo* _First, TMDeviceInfo.VidPidCombo* _Last, TMDeviceInfo.VidPidCombo* _Dest, std.al* _Al)
    {
        while (_First != _Last)
        {
            aga(_Al, _Dest, _First);
            _Dest = (TMDeviceInfo.VidPidCombo*)((int)_Dest + 60);
            _First = (TMDeviceInfo.VidPidCombo*)((int)_First + 60);
        }

        return _Dest;
    }

    internal static unsafe TMDeviceInfo.VidPidCombo* age(TMDeviceInfo.VidPidCombo* _First, TMDeviceInfo.VidPidCombo* _Last, TMDeviceInfo.VidPidCombo* _Dest, std.al* _Al)
    {
        return aft(_First, _Last, _Dest, _Al);
    }

    internal static unsafe std.j* xx(std.j* _First, std.j* _Last, std.j* _Dest, std.bi* _Al)
    {
        while (_First != _Last)
        {
            yb(_Al, _Dest, _First);
            _Dest = (std.j*)((int)_Dest + 28);
            _First = (std.j*)((int)_First + 28);
        }

        return _Dest;
    }

    internal static unsafe byte* vl(byte* _First, byte* _Last, byte* _Dest, std.ba* _Al)
    {
        return vm(_First, _Last, _Dest, _Al, vj(&_First, &_Dest), default(std._Range_checked_iterator_tag));
    }

    internal static unsafe byte* aaw(byte* _First, byte* _Last, byte* _Ptr, std.ba* _Al)
    {
        return vl(_First, _Last, _Ptr, _Al);
    }

    internal static unsafe byte* aat(std.aw _First, std.aw _Last, byte* _Ptr, std.ba* _Al)
    {
        return abc(aba(&_First), aba(&_Last), _Ptr, _Al, abb(&_First, &_Ptr), default(std._Range_checked_iterator_tag));
    }

    internal static unsafe byte* aau(std.bd _First, std.bd _Last, byte* _Ptr, std.ba* _Al)
    {
        byte* ptr = abd(&_First);
        return abc(ptr, abd(&_Last), _Ptr, _Al, vj(&ptr, &_Ptr), default(std._Range_checked_iterator_tag));
    }

    // Copy (assign) [_First, _Last) to _Dest; returns the end of the destination.
    internal static unsafe byte* vd(byte* _First, byte* _Last, byte* _Dest)
    {
        std.random_access_iterator_tag tag = default(std.random_access_iterator_tag);
        return vk(_First, _Last, _Dest, *vi(&tag, &_First, &_Dest), vj(&_First, &_Dest), default(std._Range_checked_iterator_tag));
    }

    // String const_iterator: default constructor and dereference. An owner of -4 is exempt from
    // the range check; otherwise the pointer must lie inside the owning string's characters.
    internal static unsafe std.w* aah(std.w* t)
    {
        *(int*)t = 0;
        *(int*)((int)t + 4) = 0;
        return t;
    }

    internal static unsafe sbyte* aag(std.w* t)
    {
        if (*(int*)t != -4)
        {
            std.j* ptr = (std.j*)*(int*)t;
            if (ptr == null || *(int*)((int)t + 4) == 0 || (uint)*(int*)((int)t + 4) < (uint)aic(ptr) || (uint)aic(ptr) + (uint)*(int*)((int)ptr + 20) <= (uint)*(int*)((int)t + 4))
            {
                _invalid_parameter_noinfo();
            }
        }

        return (sbyte*)*(int*)((int)t + 4);
    }
}
