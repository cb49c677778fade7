/*
 * Calls routines of Module1 on raw memory taken from one low anonymous mapping, and checks the
 * results against known values and byte layouts. The constructor probes fixed addresses until a
 * mapping lands exactly where it asked. Each test carves its buffers from that block at fixed
 * offsets, and Dispose unmaps the block. Tests that compare two structures place the second one
 * 2048 bytes after the first and alter it one byte or bit at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace Tests.Part011
{
    // Part 011 keeps pointers in 32-bit ints, so the buffers live in one anonymous mapping placed
    // below 2 GB; there (int)pointer round-trips on this 64-bit machine.
    public unsafe class Module1Tests : IDisposable
    {
        [DllImport("libc")]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc")]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        /// <summary>
        /// 64 KiB, which is also the probing step; the tests use at most the first 8192 bytes.
        /// </summary>
        private const int Size = 0x10000;
        private readonly byte* low;

        public Module1Tests()
        {
            // PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE.
            for (long a = 0x10000000; low == null && a < 0x70000000; a += Size)
            {
                // Candidate addresses run from 0x10000000 up to below 0x70000000, so any hit lies
                // under 2 GB and stays positive as an int. A result equal to the requested address
                // is kept. Any other result except -1, which is MAP_FAILED, is a mapping placed
                // elsewhere and is released before the next try.
                IntPtr p = mmap((IntPtr)a, (UIntPtr)Size, 3, 0x22 | 0x100000, -1, IntPtr.Zero);
                if (p == (IntPtr)a)
                    low = (byte*)p;
                else if (p != (IntPtr)(-1))
                    munmap(p, (UIntPtr)Size);
            }

            // If no free slot is found in the range, every test fails at construction.
            Assert.True(low != null);
        }

        public void Dispose() => munmap((IntPtr)low, (UIntPtr)Size);

        /// <summary>
        /// Reads a 32-bit word at a byte offset, in native byte order.
        /// </summary>
        private static uint Word(byte* p, int offset) => *(uint*)(p + offset);

        /// <summary>
        /// Reads up to the first zero byte.
        /// </summary>
        private static string Str(sbyte* p) => new string(p);

        [Fact]
        public void Crc16_CheckStringAndEmptyBlock()
        {
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            fixed (byte* p = check)
            {
                // 123456789 is the customary check input. A zero length is expected to give 0xFFFF
                // whatever p points at.
                Assert.Equal(0x29B1, Module1.adn(p, (ushort)check.Length));
                Assert.Equal(0xFFFF, Module1.adn(p, 0));
            }
        }

        [Fact]
        public void StringCchCopyA_TruncatesWithInsufficientBuffer()
        {
            sbyte* dest = (sbyte*)low;
            fixed (byte* src = Encoding.ASCII.GetBytes("abcdef\0"))
            {
                // A 4-character buffer takes three characters plus the terminator, so abcdef is
                // cut to abc and 0x8007007A is returned. A 7-character buffer fits all six
                // characters and the terminator, and gives 0.
                Assert.Equal(unchecked((int)0x8007007A), Module1.StringCchCopyA(dest, 4, (sbyte*)src));
                Assert.Equal("abc", Str(dest));
                // Exactly the source length leaves no room for the terminator either.
                Assert.Equal(unchecked((int)0x8007007A), Module1.StringCchCopyA(dest, 6, (sbyte*)src));
                Assert.Equal("abcde", Str(dest));
                Assert.Equal(0, Module1.StringCchCopyA(dest, 7, (sbyte*)src));
                Assert.Equal("abcdef", Str(dest));
            }
        }

        [Fact]
        public void StringCchCopyA_InvalidSizeLeavesDestinationUntouched()
        {
            sbyte* dest = (sbyte*)low;
            dest[0] = (sbyte)'x';
            fixed (byte* src = Encoding.ASCII.GetBytes("abc\0"))
            {
                // A zero count and 2147483648, one past the largest count strsafe accepts, both
                // give 0x80070057 before anything is written, so the x stored first survives.
                Assert.Equal(unchecked((int)0x80070057), Module1.StringCchCopyA(dest, 0, (sbyte*)src));
                Assert.Equal(unchecked((int)0x80070057), Module1.StringCchCopyA(dest, 2147483648u, (sbyte*)src));
            }

            Assert.Equal((sbyte)'x', dest[0]);
        }

        [Fact]
        public void Otp_PackMasksOversizeFieldsAndKeepsOtherBits()
        {
            byte* a = low;
            *(uint*)(a + 48) = 0x007FFFFFu;
            // The word at 48 was preset to 0x007FFFFF so that bits outside the packed fields can
            // be seen to survive. 0x12345 and 0x6789A keep only their low 16 bits, 0x2345 and
            // 0x789A, and these share the word at 52 with 0x2345 in the low half.
            Module1.abs((USBFunctions.otp_mem*)a, 0x13, 2, 3, 0x12345, 0x6789A, 7);
            // In the expected value the 3 sits from bit 25 up and a single bit is set at 23, above
            // the untouched low 23 bits.
            Assert.Equal((3u << 25) | (1u << 23) | 0x007FFFFFu, Word(a, 48));
            Assert.Equal(0x789A2345u, Word(a, 52));

            // Packing again replaces the fields instead of OR-ing into them.
            Module1.abs((USBFunctions.otp_mem*)a, 0, 0, 0, 0, 0, 0);
            Assert.Equal(0x007FFFFFu, Word(a, 48));
            Assert.Equal(0u, Word(a, 52));
        }

        [Fact]
        public void Otp_CompareIgnoresOtherBytesButNotFields()
        {
            byte* a = low, b = low + 2048;
            // a and b get the same fields. b then differs only at bytes 0 and 2047 and in the low
            // 23 bits at 48, and the expected result is still 1.
            Module1.abs((USBFunctions.otp_mem*)a, 9, 0, 1, 0x0483, 0xDF11, 42);
            Module1.abs((USBFunctions.otp_mem*)b, 9, 0, 1, 0x0483, 0xDF11, 42);
            b[0] = 0x55;
            b[2047] = 0x55;
            *(uint*)(b + 48) |= 0x7FFFFF;
            Assert.Equal(1, Module1.zc(a, null, b, null));

            // Each pair names a word offset and one bit inside a packed field: bits 25, 31 and 23
            // at 48, bits 0 and 16 at 52, and bit 4 at 56.
            uint[] fields = { 48, 48, 48, 52, 52, 56 };
            uint[] bits = { 1u << 25, 1u << 31, 1u << 23, 1u, 1u << 16, 1u << 4 };
            for (int i = 0; i < fields.Length; i++)
            {
                *(uint*)(b + fields[i]) ^= bits[i];
                // Each bit is flipped, the result must drop to 0, and the bit is flipped back so
                // that every pass starts from equal structures.
                Assert.Equal(0, Module1.zc(a, null, b, null));
                *(uint*)(b + fields[i]) ^= bits[i];
            }
        }

        [Fact]
        public void FirmwareInfo_WriteThenCompare()
        {
            byte* a = low, b = low + 2048;
            // The two arguments land as words at offsets 0 and 4.
            Module1.abr((USBFunctions.FW_Info*)a, 0x1F000, 0xDEADBEEF);
            Assert.Equal(0x1F000u, Word(a, 0));
            Assert.Equal(0xDEADBEEFu, Word(a, 4));

            Module1.abr((USBFunctions.FW_Info*)b, 0x1F000, 0xDEADBEEF);
            // Byte 8 lies past both words, and the expected result stays 1.
            b[8] = 0x77;
            Assert.Equal(1, Module1.zd(a, null, b, null));
        }

        [Fact]
        public void FirmwareInfo_CompareNeedsSizeAndCrcInOrder()
        {
            byte* a = low, b = low + 2048;
            Module1.abr((USBFunctions.FW_Info*)a, 100, 200);
            Module1.abr((USBFunctions.FW_Info*)b, 100, 201);
            // A different second word, a different first word, and the two values swapped each
            // give 0, so each word is compared in its own position.
            Assert.Equal(0, Module1.zd(a, null, b, null));
            Module1.abr((USBFunctions.FW_Info*)b, 101, 200);
            Assert.Equal(0, Module1.zd(a, null, b, null));
            Module1.abr((USBFunctions.FW_Info*)b, 200, 100);
            Assert.Equal(0, Module1.zd(a, null, b, null));
        }

        [Fact]
        public void FirmwareImageCrc32_CoversTheWorkersBytes()
        {
            // The image bytes sit 64 bytes after the worker, clear of the fields written at 16 and
            // 20.
            byte* worker = low, image = low + 64;
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            // The begin and end pointers written next are stored as 32-bit ints, which works only
            // because the mapping lies below 2 GB. Together they span exactly the nine copied
            // bytes.
            Marshal.Copy(check, 0, (IntPtr)image, check.Length);
            // The worker's vector<unsigned char> sits at 4: its first pointer at 4 + 12, its last at 4 + 16.
            *(int*)(worker + 16) = (int)image;
            *(int*)(worker + 20) = (int)(image + check.Length);

            // The standard CRC-32 check value of "123456789".
            Assert.Equal(0xCBF43926u, Module1.zs((intelhex.intel_hex_worker*)worker));
        }

        /// <summary>
        /// The 8 packet bytes are filled first, so any byte the call leaves alone shows up as fill
        /// in the returned copy. The first argument is passed as null.
        /// </summary>
        private byte[] Packet(ushort type, ushort value, ushort length, byte fill = 0xEE)
        {
            for (int i = 0; i < 8; i++)
                low[i] = fill;
            Module1.yy(null, (_WINUSB_SETUP_PACKET*)low, type, value, length);
            byte[] r = new byte[8];
            Marshal.Copy((IntPtr)low, r, 0, 8);
            return r;
        }

        /// <summary>
        /// The 16-bit value and length are stored little-endian after the two request bytes, so
        /// 0x1234 becomes 34 12 and 0x800 becomes 00 08, while the index bytes stay 0.
        /// </summary>
        [Fact]
        public void DfuSetupPacket_EachRequestType()
        {
            // Download: host-to-device class request 1 with block number and length.
            Assert.Equal(new byte[] { 0x21, 1, 0x34, 0x12, 0, 0, 0x00, 0x08 }, Packet(0, 0x1234, 0x800));
            // Upload: device-to-host class request 2.
            Assert.Equal(new byte[] { 0xA1, 2, 7, 0, 0, 0, 64, 0 }, Packet(1, 7, 64));
            // Get status: request 3, value forced to 0 and length to 6.
            Assert.Equal(new byte[] { 0xA1, 3, 0, 0, 0, 0, 6, 0 }, Packet(2, 0x1234, 0x800));
        }

        [Fact]
        public void DfuSetupPacket_UnknownTypeKeepsRequestBytes()
        {
            // Type 3 leaves the first two bytes at the 0xEE fill, while value 5 and length 9 are
            // still written and the index is zeroed.
            Assert.Equal(new byte[] { 0xEE, 0xEE, 5, 0, 0, 0, 9, 0 }, Packet(3, 5, 9));
        }

        [Fact]
        public void BlockCompare_MatchesOnlyWhenBothHalvesEqual()
        {
            // Four 2048-byte buffers fill the first 8192 bytes of the mapping, and each out buffer
            // starts equal to its in buffer.
            byte* in1 = low, in2 = low + 2048, out1 = low + 4096, out2 = low + 6144;
            for (int i = 0; i < 2048; i++)
            {
                in1[i] = out1[i] = (byte)i;
                in2[i] = out2[i] = (byte)(255 - i);
            }

            Assert.Equal(1, Module1.zb(in1, in2, out1, out2));
            // Flipping the last byte of out2, and then, after restoring it, the first byte of
            // out1, each brings the expected result to 0.
            out2[2047] ^= 1;
            Assert.Equal(0, Module1.zb(in1, in2, out1, out2));
            out2[2047] ^= 1;
            out1[0] ^= 1;
            Assert.Equal(0, Module1.zb(in1, in2, out1, out2));
        }
    }
}
