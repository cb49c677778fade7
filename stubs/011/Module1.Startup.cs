// Stand-in for the C runtime's C++/CLI start-up and shut-down helpers that part 011's Module1
// calls (the native start-up state, the DllMain reasons, the per-domain flags and counters, the
// encoded exit lists, the start-up lock held through a GCHandle, and the default-domain
// initialise/uninitialise steps, the module-load exceptions and the unload-handler registration).
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal enum __enative_startup_state
{
    __uninitialized = 0,
    __initializing = 1,
    __initialized = 2
}

internal partial class Module1
{
    // uint.MaxValue: no reason recorded.
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;

    // Per-process initialised, native initialised, native initialised here.
    internal static bool oh;
    internal static bool oj;
    internal static bool oo;

    // Domains using the module.
    internal static int ok;

    // The module's exit list (encoded begin/end, capacity in entries).
    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* ox;

    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* oy;

    [FixedAddressValueType()]
    internal static uint ow;

    // Whether the module has per-process managed initialisers (none) and native ones (the lock).
    internal static bool agj()
    {
        return false;
    }

    internal static bool agk()
    {
        return true;
    }

    // Start-up of the module in a domain: the default domain's native part, then the unload hook.
    internal static unsafe void aha(b.LanguageSupport* t)
    {
        agv(t);
        agz(t);
    }

    // Runs the native initialisers once.
    internal static void agm()
    {
        if (agl())
        {
            __native_startup_state = (__enative_startup_state)1;
            ajf();
            __native_startup_state = (__enative_startup_state)2;
            oj = true;
            oo = true;
        }
    }

    internal static unsafe void ahd()
    {
        ahc(null);
    }

    internal static unsafe void _app_exit_callback()
    {
        ajg(__onexitbegin_app_domain, __onexitend_app_domain);
        __onexitbegin_app_domain = null;
        __onexitend_app_domain = null;
        __exit_list_size_app_domain = 0u;
    }

    internal static unsafe void _exit_callback()
    {
        ajg(ox, oy);
        ox = null;
        oy = null;
        ow = 0u;
    }

    // Calls the registered exit functions, last first, then frees the list.
    internal static unsafe void ajg(delegate*<void>* begin, delegate*<void>* end)
    {
        if (begin == null)
        {
            return;
        }

        delegate*<void>* ptr = (delegate*<void>*)_decode_pointer(begin);
        delegate*<void>* ptr2 = (delegate*<void>*)_decode_pointer(end);
        while (--ptr2 >= ptr)
        {
            if ((void*)*ptr2 != _encoded_null())
            {
                delegate*<void> f = (delegate*<void>)_decode_pointer(*ptr2);
                *ptr2 = (delegate*<void>)_encoded_null();
                f();
            }
        }

        Marshal.FreeHGlobal((IntPtr)ptr);
    }

    // A failed load: the module-load exception with the message ahl recorded and its cause.
    public static partial void ajb(string p0, Exception p1)
    {
        throw new System.IO.FileLoadException(p0, p1);
    }

    // Cleaning up after a failed load failed too: both causes go on together.
    public static partial void ajd(Exception p0, Exception p1)
    {
        throw new AggregateException("The C++ module failed to clean up after it failed to load.\n", p0, p1);
    }

    // The unload handler runs when the domain unloads or the process exits, whichever comes first.
    public static partial void aje(EventHandler p0)
    {
        AppDomain.CurrentDomain.DomainUnload += p0;
        AppDomain.CurrentDomain.ProcessExit += p0;
    }

    // The start-up lock object, kept through a GCHandle in oz.
    internal static unsafe object ahq()
    {
        return oz != null ? GCHandle.FromIntPtr((IntPtr)oz).Target : null;
    }

    internal static unsafe void ahp(object value)
    {
        oz = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(value));
    }

    internal static unsafe void ahr()
    {
        GCHandle.FromIntPtr((IntPtr)oz).Free();
        oz = null;
    }
}
