/*
 * Two routines each take a byte buffer, return 0 when it is null or its sub_0047CA6C count is
 * below 7, and otherwise split it on byte value 58 into three zero-terminated fields held in
 * 128-byte stack buffers. Field 1 is compared by sub_0047C808 against data at 4980736 + 264, +280,
 * +296 (and +312 in the second routine). The first comparison that returns zero picks which lookup
 * (sub_0034A810, sub_0034A8F8 or sub_0034A4B8) receives field 3. sub_00274FE0 passes the looked-up
 * word to sub_003DFCA0 and returns a block from sub_00344028, while sub_002751F8 returns the
 * looked-up word or 0. Both keep the emulated convention: arguments in registers 4 to 6, result in
 * register 2, return address in register 31, stack pointer in register 29.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x00274FE0 .. 0x002751F8
    public static void sub_00274FE0(CpuContext* ctx, byte* ram)
    {
        // sub_00274FE0 takes the buffer address in register 5; register 4 is overwritten before it
        // is read. When CheckEntry returns true the body is skipped, so no frame is built and
        // nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x00274FE0u, ctx, ram)) return;
        // Reserves a 464-byte frame: bytes 0..383 hold three 128-byte field buffers, 384 the saved
        // return address, and 400..463 registers 16 to 19 saved as 128-bit values so their full
        // width survives the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -464);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(19));
        // Register 0 reads as zero throughout, so every "x + register 0" is a plain copy; here the
        // buffer address moves to register 19, where it survives calls.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00275004u); // ret=2576388 -> resume 0x275004
        // sub_0047CA6C is given the buffer, and its register-2 result is used below as the number
        // of bytes to scan.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Signed set-less-than on the count: a count of 6 yields 1 and takes the early exit, while
        // a count of 10 yields 0 and continues.
        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 7) ? 1 : 0));
        // The branch outcome is captured before register 2 is cleared, because that cleared 0 is
        // the return value when the input is null or the count is below 7.
        bool t_002750A0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t_002750A0 && ctx->GetU64(19) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00275024u); // ret=2576420 -> resume 0x275024
            // sub_00344028 is called with 8192, and its result is kept in register 17; a 16-bit
            // zero is stored at that address before any later call uses it.
            ctx->SetS32(4, 8192);
            sub_00344028(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(29) + 256);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            // The three field buffers at offsets 0, 128 and 256 each start with a zero byte, so a
            // field that receives no bytes is still zero-terminated.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 128u, (byte)ctx->GetU32(0));
            // A count of 0 or less skips the scan, and the later calls then see three empty
            // fields.
            bool t_002750E4 = (ctx->GetS64(16) <= 0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 256u, (byte)ctx->GetU32(0));
            if (!t_002750E4)
            {
                // Register 13 holds the separator 58, and registers 12, 11 and 10 hold field
                // numbers 1, 2 and 3. Registers 5, 6 and 8 are write cursors into the buffers at
                // offsets 0, 128 and 256, and register 9 counts separators seen.
                ctx->SetS32(13, 58);
                ctx->SetS32(12, 1);
                ctx->SetS32(11, 2);
                ctx->SetS32(10, 3);
                ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 128);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // Register 7 is the index i, and register 3 is the address of byte i, recomputed
                // at the bottom of each pass.
                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(7));
                bool t_002750C8;
                do
                {
                    // The byte is loaded twice: sign-extended for the comparison with 58, and
                    // zero-extended as the value to copy.
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    bool t_0027510C = (ctx->GetU64(2) != ctx->GetU64(13));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    // Each separator advances the field counter, and bytes arriving while the
                    // counter is 0 or above 3 are dropped. Example: ab 58 cd 58 ef 58 gh puts cd
                    // in field 1, ef in field 2 and gh in field 3, and keeps ab nowhere.
                    if (!t_0027510C)
                    {
                        ctx->SetS32(9, ctx->GetS32(9) + 1);
                    }
                    else if (ctx->GetU64(9) == ctx->GetU64(12))
                    {
                        // Append step: write the byte at the cursor, advance, then write a zero so
                        // the buffer stays terminated after every byte.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(0));
                    }
                    else if (ctx->GetU64(9) == ctx->GetU64(11))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(4));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(0));
                    }
                    else if (ctx->GetU64(9) == ctx->GetU64(10))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(4));
                        ctx->SetS32(8, ctx->GetS32(8) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(0));
                    }
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    // The loop continues while i is below the count, using a signed 64-bit
                    // comparison.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(16)) ? 1 : 0));
                    t_002750C8 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(7));
                }
                while (t_002750C8);
            }
            ctx->SetU64(31, 0x002750D8u); // ret=2576600 -> resume 0x2750D8
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(31, 0x002750E0u); // ret=2576608 -> resume 0x2750E0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(31, 0x002750E8u); // ret=2576616 -> resume 0x2750E8
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(31, 0x002750F0u); // ret=2576624 -> resume 0x2750F0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            // Register 4 becomes 4980736 + 264 and is compared with field 1 by sub_0047C808; a
            // zero result in register 2 selects the sub_0034A810 path.
            ctx->SetS32(4, 4980736);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00275100u); // ret=2576640 -> resume 0x275100
            ctx->SetS32(4, ctx->GetS32(4) + 264);
            sub_0047C808(ctx, ram);
            bool t_00275114 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, 4980736);
            bool t_useFirstLookup = true;
            if (!t_00275114)
            {
                // Lookup with base 5308416 + 19760, key field 3 from register 18, and register 6
                // zero. Register 5 is zeroed afterwards so it stays 0 if the lookup returns 0.
                ctx->SetS32(4, 5308416);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 0x0027511Cu); // ret=2576668 -> resume 0x27511C
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The second candidate sits at offset 280, 16 bytes past the first; a zero result
                // selects sub_0034A8F8 with the same base and key.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00275130u); // ret=2576688 -> resume 0x275130
                ctx->SetS32(4, ctx->GetS32(4) + 280);
                sub_0047C808(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00275148u); // ret=2576712 -> resume 0x275148
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // The third candidate at offset 296 is handled entirely in this branch, so the
                    // shared tail below is skipped. When it also gives a non-zero result, no
                    // lookup and no sub_003DFCA0 call run, and execution continues at
                    // sub_002753B8.
                    t_useFirstLookup = false;
                    ctx->SetS32(4, 4980736);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00275170u); // ret=2576752 -> resume 0x275170
                    ctx->SetS32(4, ctx->GetS32(4) + 296);
                    sub_0047C808(ctx, ram);
                    bool t_002752B8 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(4, 5308416);
                    if (!t_002752B8)
                    {
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00275184u); // ret=2576772 -> resume 0x275184
                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                        sub_0034A4B8(ctx, ram);
                        // A non-zero lookup result is treated as an address whose 32-bit word
                        // becomes the second argument to sub_003DFCA0; a zero result leaves that
                        // argument 0.
                        bool t_002752D8 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!t_002752D8)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        ctx->SetU64(31, 0x00275198u); // ret=2576792 -> resume 0x275198
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                    }
                }
            }
            // Shared tail for the first two candidates: the same dereference, then sub_003DFCA0 on
            // the register-17 value with that word.
            if (t_useFirstLookup)
            {
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 0x0027515Cu); // ret=2576732 -> resume 0x27515C
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
            // This closing sequence runs whichever candidate matched, including when none did.
            ctx->SetU64(31, 0x002751A0u); // ret=2576800 -> resume 0x2751A0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x002751A8u); // ret=2576808 -> resume 0x2751A8
            ctx->SetS32(4, 8192);
            // A second sub_00344028 result, also requested with 8192, goes to register 16 and is
            // the value this routine returns.
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002751B4u); // ret=2576820 -> resume 0x2751B4
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // sub_003DFC40's result plus one is passed as register 5 to sub_00302AF0, together
            // with the register-17 value and the new block; for example, a result of 12 passes 13.
            ctx->SetS32(5, ctx->GetS32(2) + 1);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002751C4u); // ret=2576836 -> resume 0x2751C4
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00302AF0(ctx, ram);
            ctx->SetU64(31, 0x002751CCu); // ret=2576844 -> resume 0x2751CC
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00344060 receives the register-17 value, and sub_0047CA6C the new block, before
            // that block is copied to register 2 as the result.
            sub_00344060(ctx, ram);
            ctx->SetU64(31, 0x002751D4u); // ret=2576852 -> resume 0x2751D4
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // Restores registers 16 to 19 and the return address from their save slots, pops the 464
        // bytes, and returns through OnReturn using the restored address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetS32(29, ctx->GetS32(29) + 464);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same parse as sub_00274FE0, but the buffer comes in register 4, the count goes to register
    /// 10, and no sub_00344028 block is made; register 2 returns the 32-bit word found by a lookup
    /// keyed on field 3, or 0.
    /// </summary>
    public static void sub_002751F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002751F8u, ctx, ram)) return;
        // The 432-byte frame holds the three 128-byte field buffers, the return address at 384,
        // and registers 17 and 16 at 400 and 416.
        ctx->SetS32(29, ctx->GetS32(29) + -432);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00275210u); // ret=2576912 -> resume 0x275210
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
        // Same gate as before: a null input or a count below 7 returns the 0 placed in register 2.
        ctx->SetU64(2, (ulong)((ctx->GetS64(10) < 7) ? 1 : 0));
        bool t_002752B8 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t_002752B8 && ctx->GetU64(17) != ctx->GetU64(0))
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 128u, (byte)ctx->GetU32(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 256u, (byte)ctx->GetU32(0));
            bool t_00275338 = (ctx->GetS64(10) <= 0);
            // Register 16 holds field 3's address across calls and is the key passed to every
            // lookup.
            ctx->SetS32(16, ctx->GetS32(29) + 256);
            if (!t_00275338)
            {
                // Register roles shift by one from sub_00274FE0: separator 58 in register 14 and
                // field numbers 1 to 3 in registers 13, 12 and 11, with cursors and counters as
                // before.
                ctx->SetS32(14, 58);
                ctx->SetS32(13, 1);
                ctx->SetS32(12, 2);
                ctx->SetS32(11, 3);
                ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 128);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(7));
                bool t_0027531C;
                do
                {
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    bool t_002753AC = (ctx->GetU64(2) != ctx->GetU64(14));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    if (!t_002753AC)
                    {
                        ctx->SetS32(9, ctx->GetS32(9) + 1);
                    }
                    else if (ctx->GetU64(9) == ctx->GetU64(13))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(0));
                    }
                    else if (ctx->GetU64(9) == ctx->GetU64(12))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(4));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(0));
                    }
                    else if (ctx->GetU64(9) == ctx->GetU64(11))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(4));
                        ctx->SetS32(8, ctx->GetS32(8) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(0));
                    }
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(10)) ? 1 : 0));
                    t_0027531C = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(7));
                }
                while (t_0027531C);
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002752DCu); // ret=2577116 -> resume 0x2752DC
            // Register 17 is reset to 0 here, and it becomes the result when the fourth comparison
            // also fails.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(31, 0x002752E4u); // ret=2577124 -> resume 0x2752E4
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(31, 0x002752ECu); // ret=2577132 -> resume 0x2752EC
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(31, 0x002752F4u); // ret=2577140 -> resume 0x2752F4
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetS32(4, 4980736);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00275304u); // ret=2577156 -> resume 0x275304
            ctx->SetS32(4, ctx->GetS32(4) + 264);
            sub_0047C808(ctx, ram);
            // Candidates are tried in order at offsets 264, 280, 296 and 312. A zero result for
            // 264 or 312 uses sub_0034A810, for 280 uses sub_0034A8F8, and for 296 uses
            // sub_0034A4B8, each with base 5308416 + 19760 and key field 3.
            bool t_002753B4 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 4980736);
            bool t_useDefault = t_002753B4;
            bool t_noMatch = false;
            if (!t_002753B4)
            {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00275318u); // ret=2577176 -> resume 0x275318
                ctx->SetS32(4, ctx->GetS32(4) + 280);
                sub_0047C808(ctx, ram);
                bool t_0027541C = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!t_0027541C)
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00275330u); // ret=2577200 -> resume 0x275330
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    sub_0034A8F8(ctx, ram);
                    // Register 3 is preset to 0 so that a zero lookup result yields 0.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00275344u); // ret=2577220 -> resume 0x275344
                    ctx->SetS32(4, ctx->GetS32(4) + 296);
                    sub_0047C808(ctx, ram);
                    bool t_00275440 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(4, 4980736);
                    if (!t_00275440)
                    {
                        ctx->SetS32(4, 5308416);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0027535Cu); // ret=2577244 -> resume 0x27535C
                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                        sub_0034A4B8(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00275370u); // ret=2577264 -> resume 0x275370
                        ctx->SetS32(4, ctx->GetS32(4) + 312);
                        sub_0047C808(ctx, ram);
                        bool t_002754E0 = (ctx->GetU64(2) != ctx->GetU64(0));
                        // When offset 312 also gives a non-zero result, register 2 takes register
                        // 17's 0 and the function returns it without any lookup.
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        if (t_002754E0)
                        {
                            t_noMatch = true;
                        }
                        else
                        {
                            t_useDefault = true;
                        }
                    }
                }
            }
            // Only this path sets register 6 to zero before its lookup; the other lookups do not
            // set register 6.
            if (t_useDefault)
            {
                ctx->SetS32(4, 5308416);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 0x0027538Cu); // ret=2577292 -> resume 0x27538C
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            }
            if (!t_noMatch)
            {
                // A non-zero lookup result is read as an address, and its sign-extended 32-bit
                // word becomes the result through registers 3, 17 and 2.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
        }
        // Restores registers 16 and 17 and the return address, pops the 432-byte frame, and
        // returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetS32(29, ctx->GetS32(29) + 432);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
