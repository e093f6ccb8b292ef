/*
 * Two routines work on a structure passed in register 4, each opening with an indirect call
 * through table slot 16/20 of the record at offset 136 and closing with one through slot 24/28.
 * sub_00415930 resets fields 1880 and 1884 and, if sub_0040D4C8 succeeds, stores the object from
 * sub_0040D378 at 1884, fills the range fields 1888–1900 and submits two stack-built blocks.
 * sub_00415B78 does its middle work only when 1884 is nonzero and bit 32 of the doubleword at 1904
 * is clear, then submits one block and sets that bit. So the first routine's writes to 1884 and
 * bit 32 decide what the second does.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // address: 0x00415930
        public static unsafe void sub_00415930(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the whole body is skipped, before any frame is set up
            // or any register is saved.
            if (RuntimeDispatcher.CheckEntry(0x415930, ctx, ram)) return;
            // A 192-byte frame; registers 16–19 are saved as full 128-bit values because this
            // routine overwrites them, and 31 is saved because the calls below replace it.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
            // Under the MIPS convention register 0 reads as zero, so adding it is a plain copy: 18
            // keeps the structure pointer and 19 the second argument across all calls.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            // Address of the record embedded at offset 136; it is also kept at sp+0 and reloaded
            // into register 5 before the closing call.
            ctx->SetS32(6, ctx->GetS32(18) + 136);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(5, -65536);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)65535U);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            // The record's first word points to a table whose entries hold a signed 16-bit offset
            // and a function address; the offset is added to the record address to form the first
            // argument.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint target_0041752C = ctx->GetU32(2); // jump target register '$2'
            ctx->SetU64(31, 0x415974u); // return address
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_0041752C, ctx, ram);
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 1904));
            ctx->SetS32(2, -1073807360);
            ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535U);
            ctx->SetU64(2, ctx->GetU64(2) << 2);
            ctx->SetU64(2, ctx->GetU64(2) | (ulong)3);
            // Clearing 1884 here means that if sub_0040D4C8 fails, sub_00415B78 later finds zero
            // there and skips its middle work.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1880, ctx->GetU32(0));
            ctx->SetS32(4, 5767168);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1884, ctx->GetU32(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 1904, ctx->GetU64(3));
            // 5767168 + 25240 = 5792408; register 16 keeps this value for both sub_0040D4C8 and
            // sub_0040D378.
            ctx->SetS32(16, ctx->GetS32(4) + 25240);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sp+96 and sp+100 receive two words from sub_0040D4C8; a zero return skips straight
            // to the closing call.
            ctx->SetS32(6, ctx->GetS32(29) + 96);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(31, 0x4159B4u); // return address
            ctx->SetS32(7, ctx->GetS32(29) + 100);
            sub_0040D4C8(ctx, ram);
            bool cond_00415900 = ctx->GetU64(2) == ctx->GetU64(0);
            // Loaded before the branch so register 5 holds the record address on both paths, as
            // the closing call needs.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!cond_00415900)
            {
                ctx->SetU64(31, 0x4159C4u); // return address
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Called with register 16 and the record address; its returned pointer becomes
                // field 1884 and is the object whose table slot 72/76 is called twice below.
                sub_0040D378(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1884, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                // Start plus length minus one gives an inclusive end: with 100 at sp+96 and 20 at
                // sp+100, 1896 gets 100 and 1900 gets 119.
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1896, ctx->GetU32(4));
                ctx->SetS32(5, ctx->GetS32(2) + -1);
                // A 32-bit store, so only the low word of the doubleword at 1904 is replaced by
                // the word at offset 12; bit 32 cleared above stays clear.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1904, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1900, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1888, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                // Tests the raw word at offset 8 before the start is added: a negative value makes
                // 1892 the inclusive end, otherwise start plus that word, e.g. 5 gives 105.
                bool cond_00415A14 = ctx->GetS64(2) >= 0;
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                if (!cond_00415A14)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1892, ctx->GetU32(5));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1892, ctx->GetU32(2));
                }
                ctx->SetS32(2, 238);
                ctx->SetS32(3, -2143354880);
                ctx->SetU64(3, ctx->GetU64(3) | (ulong)65535U);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 24, (byte)ctx->GetS32(2));
                ctx->SetS32(5, 121634816);
                // The mask 0xFFFFFFFFFFC0FFFF clears bits 16–21, which then receive 2 from 131072
                // (0x20000).
                ctx->SetS32(17, -4194304);
                ctx->SetU64(17, ctx->GetU64(17) | (ulong)65535U);
                ctx->SetS32(7, 131072);
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 24));
                ctx->SetS32(8, -1073807360);
                ctx->SetU64(8, ctx->GetU64(8) | (ulong)65535U);
                ctx->SetU64(8, ctx->GetU64(8) << 1);
                ctx->SetU64(8, ctx->GetU64(8) | (ulong)1);
                ctx->SetZ32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1904));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1888));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                ctx->SetU64(4, ctx->GetU64(4) & (ulong)1);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
                ctx->SetU64(4, ctx->GetU64(4) << 31);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1892));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(8));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1896));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                ctx->SetS32(3, 28);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU64(2));
                // The upper word of the block written at sp+24 is overwritten with the start from
                // 1896, so only the low 32 bits of the built value survive.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(6));
                // The block at sp+16 is: 28, the result of the call below at +20, the value at
                // +24/+28, then 1888 at +36 and 1892 at +40.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(5));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1884));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                uint target_00415BF4 = ctx->GetU32(2); // jump target register '$2'
                ctx->SetU64(31, 0x415AA0u); // return address
                // Same offset-plus-function table pattern as the entry call, here through slot
                // 72/76 of the object stored at 1884.
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target_00415BF4, ctx, ram);
                ctx->SetS32(16, 5832704);
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                // 5832704 + 28304 = 5861008, the same first argument sub_00415B78 gives
                // sub_0042FAB0; register 16 is kept across the following calls.
                ctx->SetS32(16, ctx->GetS32(16) + 28304);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
                ctx->SetS32(6, 1);
                ctx->SetS32(7, 1);
                ctx->SetU64(31, 0x415AC0u); // return address
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0042FAB0(ctx, ram);
                // A second block at sp+48: 40 at +48, a value with low byte 2 and bits 16–21
                // cleared at +56, 1 at +76, and the slot 72/76 result at +52.
                ctx->SetS32(3, 2);
                ctx->SetS32(4, 40);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 56, (byte)ctx->GetS32(3));
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(4));
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 56));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(5));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1884));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                uint target_00415B18 = ctx->GetU32(2); // jump target register '$2'
                ctx->SetU64(31, 0x415AFCu); // return address
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target_00415B18, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x415B14u); // return address
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // Unlike sub_0042FAB0 above, this is called with 0 in registers 6 and 7.
                sub_0042FE00(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                ctx->SetS32(4, -1073807360);
                ctx->SetU64(4, ctx->GetU64(4) | (ulong)65535U);
                ctx->SetU64(4, ctx->GetU64(4) << 2);
                ctx->SetU64(4, ctx->GetU64(4) | (ulong)3);
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 1904));
                // XOR then AND with 1 inverts bit 0 of the word at offset 16, which becomes bit 32
                // at 1904: 0 sets it, so sub_00415B78 skips its block; 1 leaves it clear.
                ctx->SetU64(3, ctx->GetU64(3) ^ (ulong)1);
                ctx->SetU64(3, ctx->GetU64(3) & (ulong)1);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                ctx->SetU64(3, ctx->GetU64(3) << 32);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 1904, ctx->GetU64(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // Both paths meet here with register 5 holding the record at offset 136; its table
            // slot 24/28 is called before the frame is torn down.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint target_00415C60 = ctx->GetU32(2); // jump target register '$2'
            ctx->SetU64(31, 0x415B5Cu); // return address
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_00415C60, ctx, ram);
            // Restores the saved registers from the same frame offsets they were stored at, then
            // releases the 192 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // address: 0x00415B78
        public static unsafe void sub_00415B78(CpuContext* ctx, byte* ram)
        {
            // As in sub_00415930, a true result from CheckEntry skips everything, including the
            // frame setup.
            if (RuntimeDispatcher.CheckEntry(0x415B78, ctx, ram)) return;
            // A 128-byte frame saving registers 16–19 and 31; register 17 keeps the structure
            // pointer throughout.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            ctx->SetS32(5, -65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)65535U);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            ctx->SetS32(6, ctx->GetS32(17) + 136);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            // Same entry call as sub_00415930: slot 16/20 of the record at offset 136, with
            // register 5 set to all ones.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint target_00415BD4 = ctx->GetU32(2); // jump target register '$2'
            ctx->SetU64(31, 0x415BB8u); // return address
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_00415BD4, ctx, ram);
            // Field 1884 is zero unless sub_00415930 stored an object there, so without one only
            // the closing call runs.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1884));
            bool cond_00415BF4 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!cond_00415BF4)
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 1904));
                // 0x8000 shifted left by 17 is 0x100000000, bit 32 of the doubleword at 1904, kept
                // in register 19 to test and later set it.
                ctx->SetU64(19, ctx->GetU64(0) | (ulong)32768U);
                ctx->SetU64(19, ctx->GetU64(19) << 17);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(19));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 4);
                    // The value at sp+24 gets low byte 4 and, after the mask clears bits 22–30,
                    // 0x08C00000 places 35 there; sp+16 again holds 28 and sp+20 the slot result.
                    ctx->SetS32(5, -2143354880);
                    ctx->SetU64(5, ctx->GetU64(5) | (ulong)65535U);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 24, (byte)ctx->GetS32(2));
                    ctx->SetS32(4, 146800640);
                    ctx->SetS32(3, 28);
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 24));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU64(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    uint target_00415CF4 = ctx->GetU32(2); // jump target register '$2'
                    ctx->SetU64(31, 0x415C1Cu); // return address
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target_00415CF4, ctx, ram);
                    ctx->SetS32(3, 5832704);
                    ctx->SetS32(6, 1);
                    // Register 18 gets 5861008 and keeps it for sub_004390E0 below.
                    ctx->SetS32(18, ctx->GetS32(3) + 28304);
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    ctx->SetS32(7, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
                    ctx->SetU64(31, 0x415C3Cu); // return address
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0042FAB0(ctx, ram);
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 1904));
                    ctx->SetS32(16, 5242880);
                    ctx->SetS32(16, ctx->GetS32(16) + 8608);
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(19));
                    ctx->SetU64(31, 0x415C54u); // return address
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(17) + 1904, ctx->GetU64(3));
                    sub_00482450(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x415C60u); // return address
                    // The value returned by sub_00482450 is passed on as the second argument, with
                    // 5242880 + 8608 = 5251488 as the first.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00415210(ctx, ram);
                    // Field 1884 is read again because the calls above may have changed it; a zero
                    // now skips the second slot call.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1884));
                    bool cond_00415D98 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!cond_00415D98)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                        uint target_00415DBC = ctx->GetU32(2); // jump target register '$2'
                        ctx->SetU64(31, 0x415C80u); // return address
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_00415DBC, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x415C8Cu); // return address
                        // The slot 72/76 result is handed to sub_004390E0 along with register 18.
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_004390E0(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                }
            }
            // Every path reaches this point with register 5 reloaded from sp+0, so the closing
            // slot 24/28 call always targets the record at offset 136.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint target_00415DF0 = ctx->GetU32(2); // jump target register '$2'
            ctx->SetU64(31, 0x415CA4u); // return address
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_00415DF0, ctx, ram);
            // Restores registers 16–19 and 31 from their frame slots and releases the 128 bytes
            // before OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
