// Stand-in for the members of the C++ standard library's std::string (basic_string<char>) that
// part 011's Module1 calls: copy construction (aia), destruction (aib), the C string (aic),
// assignment from a string (aig) and swap (aip). They work on the 28-byte layout of std.j that
// the code reads: the aux pointer at 0, the characters at 4 while the capacity at 24 is under 16,
// else a pointer at 4 to a block of the C runtime heap (aii), and the size at 20.
internal partial class Module1
{
    public static unsafe partial sbyte* aic(std.j* p0)
    {
        int* words = (int*)p0;
        return words[6] < 16 ? (sbyte*)(words + 1) : (sbyte*)words[1];
    }

    public static unsafe partial std.j* aia(std.j* p0, std.j* p1)
    {
        int* words = (int*)p0;
        words[0] = 0;
        words[5] = 0;
        words[6] = 15;
        return aig(p0, p1);
    }

    // Copies p1's characters into p0, moving p0 to a larger heap block when they don't fit.
    public static unsafe partial std.j* aig(std.j* p0, std.j* p1)
    {
        int* words = (int*)p0;
        uint size = (uint)((int*)p1)[5];
        if (p0 == p1)
            return p0;
        if (size > (uint)words[6])
        {
            sbyte* block = (sbyte*)aii(size + 1);
            aib(p0);
            words[1] = (int)block;
            words[6] = (int)size;
        }
        System.Buffer.MemoryCopy(aic(p1), aic(p0), size + 1, size);
        aic(p0)[size] = 0;
        words[5] = (int)size;
        return p0;
    }

    // Frees the heap block, if any, and leaves the string empty.
    public static unsafe partial void aib(std.j* p0)
    {
        int* words = (int*)p0;
        if (words[6] >= 16)
            aid((void*)words[1]);
        words[5] = 0;
        words[6] = 15;
        *(sbyte*)(words + 1) = 0;
    }

    // Exchanges the characters, sizes and capacities; each aux pointer stays with its string.
    public static unsafe partial void aip(std.j* p0, std.j* p1)
    {
        for (int i = 1; i < 7; i++)
        {
            int word = ((int*)p0)[i];
            ((int*)p0)[i] = ((int*)p1)[i];
            ((int*)p1)[i] = word;
        }
    }
}
