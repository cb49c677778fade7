// Stand-in for the C runtime's C++/CLI start-up support (the CRT implementation-details
// namespace, here "b": the Progress state, the LanguageSupport object and the ThisModule marker)
// and for gcroot<System::String^> ("cv"), whose first word holds a GCHandle.
using System.Runtime.InteropServices;

namespace b
{
    internal class Progress
    {
        internal enum State { }
    }

    // Holds the gcroot<String^> error message at offset 0.
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport { }

    internal class ThisModule { }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct cv { }
