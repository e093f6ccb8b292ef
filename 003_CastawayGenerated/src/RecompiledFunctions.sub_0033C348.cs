/*
 * Runs a fixed series of calls on the object whose address is stored at 4849664 + 16160. It then
 * gets a handle from sub_004127D8 and, through sub_004127F8, three sub-results for it. If all four
 * are non-null, it stores a size total and passes them to sub_00435618 twice. Indirect calls go
 * through a table at the object's first word: each entry holds a signed 16-bit adjustment, added
 * to the object pointer, and a function address. Values that must outlive calls sit in registers
 * 16–20, saved by the prologue. sub_0034F560 runs last on every path past the entry check.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function sub_0033C348 @ 0x0033C348
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
    public static void sub_0033C348(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the whole body is skipped, so neither
        // register 29 nor any saved register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0033C348, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 29 has just been lowered by 96 and now bases the save area. Register 5 is built
        // in two steps, 5111808 here plus -24368 below, giving 5087440 as the second argument of
        // the first call.
        ctx->SetS32(5, 5111808);
        // Registers 16 to 20 are stored as 128-bit values at offsets 16 to 80, and register 31 at
        // offset 0. The restore sequence reads the same offsets, so both lists must change
        // together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetS32(5, ctx->GetS32(5) + -24368);
        ctx->SetS32(18, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // Reads the object pointer, then its first word (the table), then the table entry at 192:
        // a signed halfword adjustment there and the function address at 196.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16160));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 192)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 196)));

        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0033c380UL + 8);
            // The first argument is the object pointer plus the entry's signed adjustment; for
            // example, an adjustment of -8 on object 0x1000 passes 0xFF8.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16160));
        // The second call uses the table entry at offset 184 with 1 and 8192 as second and third
        // arguments.
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 8192);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 184)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 188)));

        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0033c3a0UL + 8);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16160));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 184)));
        // Register 16 is moved onto the entry itself (table + 184). After sub_00252640 returns,
        // that entry's function address can then be read at offset 4 without reloading the table.
        ctx->SetS32(16, ctx->GetS32(16) + 184);
        ctx->SetU64(31, 0x0033c3b8UL + 8);
        // The adjusted object pointer is kept in register 17, which is saved and restored by this
        // function, so it is still there for the call after sub_00252640.
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        sub_00252640(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // Register 0 reads as zero, so these additions are plain copies. The value sub_00252640
        // returned in register 2 becomes the third argument of a second call to entry 184, this
        // time with 2 as the second argument.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0033c3ccUL + 8);
            ctx->SetS32(5, 2);
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        // Register 17 is reused for 5767168 + 28624, the first argument shared by sub_004127D8 and
        // all three sub_004127F8 calls. Register 5 is 1532035072 ORed with 24212.
        ctx->SetS32(2, 5767168);
        ctx->SetS32(5, 1532035072);
        ctx->SetS32(17, ctx->GetS32(2) + 28624);
        ctx->SetU64(5, ctx->GetU64(5) | 24212UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033c3ecUL + 8);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);

        // A null result from sub_004127D8 skips all handle work and goes straight to sub_0034F560.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool handleIsNull = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

        if (!handleIsNull)
        {
            // The word at offset 20 of the handle is a base. The three sub_004127F8 calls pass
            // base + 260, + 324 and + 388, 64 bytes apart, with registers 6 and 7 zeroed.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 20)));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033c40cUL + 8);
            ctx->SetS32(5, ctx->GetS32(16) + 260);
            sub_004127F8(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 324);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033c424UL + 8);
            // Each result is moved into a preserved register while the next call is set up. The
            // first lands in register 19, the second in 18, and the third in 17, replacing the
            // shared first argument.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            sub_004127F8(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 388);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033c43cUL + 8);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127F8(ctx, ram);

            bool firstIsNull = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

            // The size total and the sub_00435618 calls need all three sub-results to be non-null.
            // If any is null, only the handle in register 20 is passed to sub_004525B8.
            if (!firstIsNull && ctx->GetU64(18) != ctx->GetU64(0))
            {
                bool thirdIsNull = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(16, 5832704);

                if (!thirdIsNull)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
                    ctx->SetS32(16, ctx->GetS32(16) + 24232);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    // Each word at offset 24 is rounded up to whole units of 1024 by adding 1023
                    // and shifting right 10. The unit counts are summed, 8 is added, and the sum
                    // is shifted left 10. For 1500, 1024 and 1 this gives 2 + 1 + 1 + 8 = 12
                    // units, stored as 12288.
                    ctx->SetS32(2, ctx->GetS32(2) + 1023);
                    ctx->SetS32(3, ctx->GetS32(3) + 1023);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 10));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >> 10));
                    ctx->SetS32(4, ctx->GetS32(4) + 1023);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> 10));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 10));
                    ctx->SetS32(5, 2);
                    // The store address is 4849664 plus 0xFFFFAE04, which wraps in 32-bit
                    // arithmetic to 4849664 - 20988.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFAE04u, ctx->GetU32(2));
                    // Both sub_00435618 calls get register 4 = 5832704 + 24232 and, in registers 6
                    // to 9, the handle and the three sub-results in the order obtained. Only the
                    // second argument differs: 2, then 1.
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0033c4b0UL + 8);
                    ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00435618(ctx, ram);

                    ctx->SetS32(5, 1);
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0033c4ccUL + 8);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00435618(ctx, ram);

                    // Each sub-result goes to sub_004525B8 only after both sub_00435618 calls, in
                    // the order the results were obtained.
                    ctx->SetU64(31, 0x0033c4d4UL + 8);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_004525B8(ctx, ram);

                    ctx->SetU64(31, 0x0033c4dcUL + 8);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_004525B8(ctx, ram);

                    ctx->SetU64(31, 0x0033c4e4UL + 8);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_004525B8(ctx, ram);
                }
            }

            // The handle itself goes to sub_004525B8 last, whether or not the sub-results were
            // used.
            ctx->SetU64(31, 0x0033c4ecUL + 8);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_004525B8(ctx, ram);
        }

        ctx->SetU64(31, 0x0033c4f4UL + 8);
        // sub_0034F560 runs whether or not a handle was obtained.
        sub_0034F560(ctx, ram);

        // Restores registers 16–20 and 31 from the prologue offsets, then raises register 29 by
        // 96, undoing the prologue's adjustment.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);

        // Epilogue
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
