/*
 * Computes a float value and a count for the object passed in register 4, using the MIPS register
 * and memory model held in ctx and ram. The object is kept in register 19. Two passes walk the
 * same iterator range, using helper calls for begin, end, dereference and advance. The first pass
 * reprocesses elements whose word at +140 is set, may flag an entry found through a global table,
 * and counts elements for which sub_001BA7E8 returns zero. The second pass sums a float at +132
 * over the elements it rejects. The sum is divided, adjusted by a signed mode halfword, clamped
 * and stored at +64.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001B8DC8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the function returns before the stack
        // pointer or any register is changed, so no frame is left to unwind.
        if (RuntimeDispatcher.CheckEntry(0x001B8DC8u, ctx, ram)) return;
        // Opens a 272-byte frame. Every save below and every restore at the end uses offsets into
        // it (96 to 256), and the same amount is added back just before OnReturn.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -272));
        // Callee-saved registers 16 to 23 and 30 are spilled as full 128-bit values, because the
        // body reuses all of them for loop state across calls.
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 240u)), ctx->GetVec(16));
        // Register 16 is used here only as the base for the one-time flag read at +9180. It is
        // overwritten later.
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 192u)), ctx->GetVec(19));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 9180u))));
        // Register 19 keeps the incoming object pointer for the whole function. Register 0 is the
        // MIPS zero register, so adding it is a plain move.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 224u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 208u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 176u)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 160u)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 144u)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128u)), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 112u)), ctx->GetVec(30));
        // The return address in register 31 is saved because every helper call below overwrites
        // it.
        Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 96u)), ctx->GetU64(31));
        // A zero global flag at +9180 means sub_001B8700 has not run yet. Once it runs, the flag
        // is set to 1, so later calls skip it.
        var t_1 = ctx->GetU64(2) != ctx->GetU64(0);
        // The bits of float register 20 are saved at frame offset 256. The first pass uses it to
        // hold a float result across calls, and it is restored from here at the end.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 256u)), ctx->GetFpuBits(20));
        if (!(t_1))
        {
            ctx->SetS32(4, 5308416);
            // Before each call, register 31 is loaded with the address after the call site, as a
            // MIPS jal would leave it. OnReturn later receives this value.
            ctx->SetU64(31, 0x001B8E14UL);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1280));
            sub_001B8700(ctx, ram);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 9180u)), ctx->GetU32(2));
        }
        // The object's word at +60 works as a done flag. When it is zero, sub_001DFF68 runs on the
        // object and the flag is set to 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 60u))));
        var t_2 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, (int)(ctx->GetS32(29) + 80));
        if (!(t_2))
        {
            ctx->SetU64(31, 0x001B8E30UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_001DFF68(ctx, ram);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 60u)), ctx->GetU32(2));
            ctx->SetS32(17, (int)(ctx->GetS32(29) + 80));
        }
        // Register 22 starts at zero and accumulates the return values of sub_001DFF78 during the
        // first pass.
        ctx->SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001B8E48UL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // The iterator slot at frame offset 80 is set up. Then a begin value built from the
        // object's word at +8 is written to frame offset 84 and copied into the slot.
        sub_001E5620(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 8u))));
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 84));
        ctx->SetU64(31, 0x001B8E58UL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E5630(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001B8E64UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E5640(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 84u))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80u)), ctx->GetU32(3));
        // These registers hold state shared by both loops: register 20 is the iterator at frame
        // offset 80, register 21 points at the object's field at +4, register 23 is the second
        // pass's begin slot at frame offset 88, and register 30 is a global base.
        ctx->SetU64(20, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(21, (int)(ctx->GetS32(19) + 4));
        ctx->SetS32(23, (int)(ctx->GetS32(29) + 88));
        ctx->SetS32(30, 5308416);
        while (true)
        {
            // The end value built from the object's field at +4 goes to frame offset 0. The loop
            // stops when the first word of the iterator equals it. Register 4 is set to the stack
            // pointer before the exit test, so the code after the loop relies on it.
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x001B8FD8UL);
            ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)))));
            var t_14 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!(t_14))
            {
                break;
            }
            ctx->SetU64(31, 0x001B8E88UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            // sub_0017BEC0 dereferences the iterator. The element pointer is the word at +4 of its
            // result, and a null element skips all per-element work but still advances.
            sub_0017BEC0(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 4u))));
            var t_3 = ctx->GetU64(17) == ctx->GetU64(0);
            if (!(t_3))
            {
                // Both the +60 flag and the +140 word must be nonzero for the element to be
                // reprocessed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 60u))));
                var t_4 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!(t_4))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 140u))));
                    var t_5 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!(t_5))
                    {
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x001B8EB8UL);
                        ctx->SetS32(18, (int)(ctx->GetS32(17) + 12));
                        // The float returned by sub_001E00D0 is kept in register 20 so it can be
                        // compared with the value after the rebuild below.
                        sub_001E00D0(ctx, ram);
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x001B8EC4UL);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_001B9DC8(ctx, ram);
                        ctx->SetS32(2, 1);
                        // The element's +140 word is cleared and its +60 flag set, so a later call
                        // skips this block unless +140 is set again.
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 140u)), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 60u)), ctx->GetU32(2));
                        // The words at +12 and +16 bound a range. When they are equal, the inner
                        // loop and the clear of +156 are both skipped.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 12u))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18) + 4u))));
                        var t_6 = ctx->GetU64(16) == ctx->GetU64(2);
                        if (!(t_6))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 156u)), ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18) + 4u))));
                            var t_7 = ctx->GetU64(16) != ctx->GetU64(2);
                            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            if (t_7)
                            {
                                while (true)
                                {
                                    ctx->SetU64(31, 0x001B8EF8UL);
                                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                    // Each step passes the current position to sub_001BA238 and to
                                    // sub_00254C50, which fills a buffer at frame offset 16. The
                                    // position then moves 3 bytes, and sub_001BA590 consumes the
                                    // buffer. The end word at +16 is read again on every step.
                                    sub_001BA238(ctx, ram);
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x001B8F0CUL);
                                    // The increment comes after register 5 was loaded, so
                                    // sub_00254C50 receives the position before it moves. For
                                    // example, with start s, the calls see s, s+3, s+6 and so on,
                                    // and the loop stops when the position equals the end word.
                                    // Only exact equality ends it.
                                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 3));
                                    sub_00254C50(ctx, ram);
                                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x001B8F18UL);
                                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
                                    sub_001BA590(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18) + 4u))));
                                    var t_8 = ctx->GetU64(16) != ctx->GetU64(2);
                                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                    if (!(t_8))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        ctx->SetU64(31, 0x001B8F2CUL);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        // After sub_001B9E70, sub_001E00D0 is called again. Only when its result
                        // differs from the saved register 20 value does the table lookup below
                        // run.
                        sub_001B9E70(ctx, ram);
                        ctx->SetU64(31, 0x001B8F34UL);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_001E00D0(ctx, ram);
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                        var t_9 = ctx->Cop1Condition;
                        ctx->SetS32(2, 4784128);
                        if (!(t_9))
                        {
                            // The element's halfword at +8 is stored as a key at frame offset 48,
                            // and sub_001E5A98 looks it up in the structure pointed to by the
                            // global word at +9172. The result goes to frame offset 32, and the
                            // matching end goes to frame offset 64.
                            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 8u))));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 9172u))));
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
                            Ps2Memory.Write16(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48u)), (ushort)((ctx->GetU32(3))));
                            ctx->SetS32(6, (int)(ctx->GetS32(29) + 48));
                            ctx->SetU64(31, 0x001B8F60UL);
                            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_001E5A98(ctx, ram);
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                            ctx->SetU64(31, 0x001B8F6CUL);
                            ctx->SetS32(5, (int)(ctx->GetS32(16) + 4));
                            sub_001E5630(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 64u))));
                            var t_10 = ctx->GetU64(3) == ctx->GetU64(2);
                            // When the lookup result is not the end, the object found through the
                            // entry's word at +4 gets 1 at +140, and the global structure gets 1
                            // at +56.
                            if (!(t_10))
                            {
                                ctx->SetU64(31, 0x001B8F84UL);
                                ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
                                sub_001E5688(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 4u))));
                                ctx->SetS32(2, 1);
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 140u)), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 56u)), ctx->GetU32(2));
                            }
                        }
                    }
                }
                // Every non-null element reaches this test, whether or not it was reprocessed
                // above.
                var t_11 = ctx->GetU64(17) == ctx->GetU64(0);
                if (!(t_11))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 60u))));
                    var t_12 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!(t_12))
                    {
                        ctx->SetU64(31, 0x001B8FB0UL);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_001BA7E8(ctx, ram);
                        // Only a zero result from sub_001BA7E8 leads to sub_001DFF78, and that
                        // call's return value is added to the count in register 22.
                        var t_13 = ctx->GetU64(2) != ctx->GetU64(0);
                        if (!(t_13))
                        {
                            ctx->SetU64(31, 0x001B8FC0UL);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_001DFF78(ctx, ram);
                            ctx->SetS32(22, (int)(ctx->GetS32(22) + ctx->GetS32(2)));
                        }
                    }
                }
            }
            ctx->SetU64(31, 0x001B8FCCUL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            // The iterator is advanced on every step, including steps that skipped a null element.
            sub_001E5650(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 8u))));
        ctx->SetU64(31, 0x001B8FF4UL);
        // The word at +68 is zeroed because it collects the second pass's float sum. Register 4
        // still holds the stack pointer from the exit test, which is the out slot sub_001E5630
        // writes to.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 68u)), ctx->GetU32(0));
        sub_001E5630(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001B9000UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E5640(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 88u))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80u)), ctx->GetU32(3));
        // The count is shifted into the upper half of register 17. Shifting it back arithmetically
        // later keeps only its low 16 bits, sign-extended.
        ctx->SetS32(17, (int)ctx->GetU32(22) << 16);
        while (true)
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x001B9064UL);
            ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)))));
            var t_18 = ctx->GetU64(3) != ctx->GetU64(2);
            // Register 2 is set to the global base before the exit test, and the division after
            // the loop uses it.
            ctx->SetS32(2, 5308416);
            if (!(t_18))
            {
                break;
            }
            ctx->SetU64(31, 0x001B9018UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0017BEC0(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 4u))));
            var t_15 = ctx->GetU64(16) == ctx->GetU64(0);
            if (!(t_15))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 60u))));
                var t_16 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!(t_16))
                {
                    ctx->SetU64(31, 0x001B9038UL);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    // This pass is the reverse of the first: only elements for which sub_001BA7E8
                    // returns nonzero add their float at +132 to the object's sum at +68.
                    sub_001BA7E8(ctx, ram);
                    var t_17 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!(t_17))
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 132u))));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 68u))));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 68u)), ctx->GetFpuBits(0));
                    }
                }
            }
            ctx->SetU64(31, 0x001B9058UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_001E5650(ctx, ram);
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 68u))));
        // The sum is divided by a global float and stored at +64. Adding the large uint to
        // register 30 wraps in 32 bits, which acts as a negative offset; the record it reads is
        // used twice, for its mode halfword at +64 and for the halfword write at +110.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 1468u))));
        ctx->SetS32(3, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(30) + 4294944384u))));
        ctx->F[1] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u)), ctx->GetFpuBits(1));
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 64u))))));
        var t_19 = ctx->GetU64(4) == ctx->GetU64(3);
        // The sign-extended mode selects an adjustment. Mode 1 adds the constant at +1476 to the
        // stored value, and mode 0 stores the quotient plus the constant at +1472. Mode 2 stores
        // the quotient plus the constant at +1480, and mode 3 adds the constant at +1476. Negative
        // modes and modes above 3 leave the quotient unchanged.
        ctx->SetU64(2, ctx->GetS64(4) < 2L ? 1UL : 0UL);
        if (t_19)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 1476u))));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u)), ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u))));
        }
        else if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            var t_20 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (t_20)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 1472u))));
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u)), ctx->GetFpuBits(0));
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u))));
        }
        else
        {
            ctx->SetS32(2, 2);
            var t_21 = ctx->GetU64(4) == ctx->GetU64(2);
            // Register 2 is set to 3 before the branch, so the else path compares the mode with 3.
            ctx->SetS32(2, 3);
            if (t_21)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 1480u))));
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u)), ctx->GetFpuBits(0));
            }
            else
            {
                var t_22 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, 5308416);
                if (t_22)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u))));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 1476u))));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u)), ctx->GetFpuBits(0));
                }
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u))));
        }
        // Two constant float bit patterns act as lower and upper bounds. A result below the first
        // is replaced by it, and a result above the second is replaced by the second. Only one
        // bound can apply.
        ctx->SetS32(1, (int)-1027080192);
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u)), ctx->GetFpuBits(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(30) + 4294944384u))));
        }
        else
        {
            ctx->SetS32(1, (int)1120403456);
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            var t_23 = !(ctx->Cop1Condition);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(30) + 4294944384u))));
            if (!(t_23))
            {
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 64u)), ctx->GetFpuBits(1));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(30) + 4294944384u))));
            }
        }
        // The arithmetic right shift restores the count's low 16 bits, sign-extended. For example,
        // a count of 0x18000 becomes 0x80000000 after the shift left and 0xFFFF8000 after the
        // shift right, and the halfword stored at +110 of the global record is 0x8000.
        ctx->SetS32(2, (int)(ctx->GetS32(17) >> 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 240u))));
        Ps2Memory.Write16(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 110u)), (ushort)((ctx->GetU32(2))));
        // The object's word at +56 is cleared before the saved registers are restored.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 56u)), ctx->GetU32(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 224u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 208u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 192u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 176u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 160u))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 144u))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128u))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 112u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 96u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 256u))));
        // The frame is released only after all restores have read from it. OnReturn receives the
        // restored return address.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 272));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
