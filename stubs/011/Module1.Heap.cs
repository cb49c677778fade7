// Stand-in for the C runtime heap that part 011's Module1 was linked with: malloc and free (aii,
// aid) and operator new and delete. Module1 keeps pointers in 32-bit ints, so every block is an
// anonymous mapping of its own placed below 2 GB (between 256 MB and 1.75 GB, the next free range
// after the last block, wrapping around); its first 8 bytes hold the mapping's length for free.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr HeapMap(IntPtr address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int HeapUnmap(IntPtr address, UIntPtr length);

    private static long heapNext = 0x10000000;

    // malloc: null when no range below 2 GB is left.
    public static unsafe partial void* aii(uint p0)
    {
        long page = Environment.SystemPageSize;
        long length = (p0 + 8L + page - 1) / page * page;
        for (long tried = 0; tried < 0x60000000; tried += page)
        {
            IntPtr address = (IntPtr)heapNext;
            heapNext = heapNext < 0x70000000 ? heapNext + page : 0x10000000;
            // PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE.
            IntPtr block = HeapMap(address, (UIntPtr)length, 3, 0x22 | 0x100000, -1, IntPtr.Zero);
            if (block == address)
            {
                heapNext = (long)address + length;
                *(long*)block = length;
                return (byte*)block + 8;
            }
            if (block != (IntPtr)(-1))
                HeapUnmap(block, (UIntPtr)length);
        }
        return null;
    }

    // free: null is ignored.
    public static unsafe partial void aid(void* p0)
    {
        if (p0 != null)
            HeapUnmap((IntPtr)((byte*)p0 - 8), (UIntPtr)(*(long*)((byte*)p0 - 8)));
    }

    // operator new throws where malloc answers null.
    public static unsafe partial void* @new(uint p0)
    {
        void* block = aii(p0);
        if (block == null)
            throw new OutOfMemoryException();
        return block;
    }

    public static unsafe partial void delete(void* p0)
    {
        aid(p0);
    }
}
