// Stand-in for the C++ standard library (VC9, 32-bit, checked iterators) types that part 011's
// Module1 uses through pointers: basic_string, vector storage, allocators, checked iterators,
// iterator tags, exception/logic_error and the stream types. Only the sizes matter; the code
// reads and writes their words through offsets, so StructLayout Size follows those offsets.
using System.Runtime.InteropServices;

namespace std
{
    // std::string: the checked-iterator aux pointer, the 16-byte buffer, size and capacity.
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct j { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct exception { }

    // exception (12 bytes) followed by the message string at offset 12.
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct logic_error { }

    // Container / iterator bookkeeping: one pointer each.
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Aux_cont { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Container_base_aux { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Iterator_base_aux { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Iterator_base_secure { }

    // Tag types, passed by value only.
    internal struct _Different_checked_iterator_base_type_tag { }
    internal struct _Nonscalar_ptr_iterator_tag { }
    internal struct _Range_checked_iterator_tag { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Swap_move_tag { }
    internal struct _Unchanged_checked_iterator_base_type_tag { }
    internal struct _Undefined_move_tag { }
    internal struct forward_iterator_tag { }
    internal struct random_access_iterator_tag { }

    // vectors: aux pointer, aux allocator, element allocator at 8, first 12, last 16, end 20.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ai { }  // vector<DeviceInfoData>

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aj { }  // vector<VidPidCombo>

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ax { }  // vector<unsigned char>

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bh { }  // vector<string>

    // the vectors' value bases and their aux-owning bases (aux pointer, then aux allocator at 4).
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ak { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct am { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ay { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct bj { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ao { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ap { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct az { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bl { }

    // allocators (empty).
    internal struct al { }
    internal struct aq { }
    internal struct ar { }
    internal struct ba { }
    internal struct bi { }

    // checked iterators: owner at 0, pointer at 4.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ah { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct an { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aw { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bd { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bg { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bk { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct cr { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct cs { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct v { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct w { }

    // iterator base parts: the owner word.
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct at { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct au { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct be { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bf { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bm { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bn { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ct { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct cu { }

    // streams, only passed to the library.
    internal struct ios_base { }
    internal struct s { }
    internal struct u { }
}
