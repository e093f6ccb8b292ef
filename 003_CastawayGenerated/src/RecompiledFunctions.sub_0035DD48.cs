/*
 * Recompiled routine that takes two float arguments in FPU registers 12 and 13, calls sub_0035F070
 * and keeps its float result, then reads a 32-bit word at 5111808 minus 11344 to choose a path.
 * When that word is -1, or the arguments fail the tests made with sub_00360C18 and sub_00360BF0,
 * it returns with FPU register 0 holding the sub_0035F070 result. Otherwise it fills a record on
 * its stack frame: a type code, a pointer, the two arguments converted by sub_003583B8, a 64-bit
 * result and a zero word. It may then pass that record to sub_003609C8 and may store code 33 or 34
 * through the pointer returned by sub_0047C2E0. It then returns whatever sub_003580C8 produces
 * from the record's 64-bit result. Callee-saved integer and FPU registers are spilled to a
 * 160-byte frame on entry and restored from it on each exit that got past the entry check.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using A = System.Runtime.CompilerServices.Unsafe;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The body runs only when RuntimeDispatcher.CheckEntry returns false for this entry address; a
    /// true result skips the frame setup, the register spills and the OnReturn call.
    /// </summary>
    public static void sub_0035DD48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035DD48u, ctx, ram)) return;
        // Reserves a 160-byte frame by moving the stack pointer (register 29) down; the same 160
        // is added back in the restore block at the end, so every path after this must leave
        // through that block.
        ctx->SetS32(29, ctx->GetS32(29) + (-160));
        // FPU registers 20 to 23 and integer registers 16 to 19 and 31 are spilled because the
        // body reuses them as locals across calls; offsets 48 to 152 keep them clear of the record
        // built at offsets 0 to 35.
        Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 152), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 128), ctx->GetFpuBits(20));
        // The first float argument (FPU 12) is kept in FPU 23 and the second (FPU 13) in FPU 20,
        // because FPU 12 is overwritten to pass an argument to each helper call.
        ctx->SetFpuBits(23, ctx->GetFpuBits(12));
        ctx->SetFpuBits(20, ctx->GetFpuBits(13));
        Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 96), ctx->GetU64(19));
        Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 48), ctx->GetU64(16));
        Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 136), ctx->GetFpuBits(21));
        Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 112), ctx->GetU64(31));
        // Register 19 holds 5111808 as a base; adding 4294955952 in 32-bit unsigned arithmetic
        // wraps and equals subtracting 11344, so each read at register 19 + 4294955952 fetches the
        // same word at 5111808 - 11344.
        ctx->SetS32(19, 5111808);
        Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 80), ctx->GetU64(18));
        Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 64), ctx->GetU64(17));
        // Register 31 is set to an address inside this routine before each call, as a MIPS
        // jump-and-link would; 3530112 is 56 past the entry address 3530056 (0x0035DD48).
        ctx->SetU64(31, 3530112ul);
        Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 144), ctx->GetFpuBits(22));
        // sub_0035F070 receives the argument registers unchanged; its float result comes back in
        // FPU 0 and is copied to FPU 21 below, and that copy is what every early exit returns.
        sub_0035F070(ctx,ram);
        // The word is kept in register 16 for the branch decisions: -1 is checked first, and 2 and
        // 0 select sub-cases further down.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
        ctx->SetS32(2, -1);
        // The comparison is made before FPU 21 is set; the two are independent, so the order does
        // not change the result. When the word is -1 the whole block is skipped and control lands
        // on the label that returns FPU 21.
        bool bc_100 = (ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        if (!bc_100)
        {
            // sub_00360C18 tests the second argument; a nonzero result in register 2 ends the
            // routine at once, and FPU 0 is reset to FPU 21 right after the call so that this exit
            // returns the saved result.
            ctx->SetU64(31, 3530136ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00360C18(ctx,ram);
            bool bc_118 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
            if (bc_118) goto fibreturn_11;
            ctx->SetU64(31, 3530152ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            // Same test on the first argument: a zero result goes to fibreturn_2, which handles a
            // first argument that fails the test, while a nonzero result continues below.
            sub_00360C18(ctx,ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto fibreturn_2;
            // Moving register 0, which is always zero on MIPS, into FPU 0 gives the bit pattern 0
            // (+0.0); only a second argument equal to it continues, and any other value returns
            // the saved result.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
            bool bc_160 = !ctx->Cop1Condition;
            ctx->SetS32(2, 5111808);
            if (bc_160) goto fibreturn_10;
            // Builds the record at the stack pointer: word 0 is the type code (1 here, other
            // branches use 3 and 4), word 4 is 5111808 - 12624, word 32 is cleared, and 64-bit
            // slots 8, 16 and 24 get sub_003583B8 results for the first argument, the second
            // argument and the first argument again.
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) + (-12624));
            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 0), ctx->GetU32(3));
            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            ctx->SetU64(31, 3530208ul);
            // Word 32 must be cleared before the tail, which reads it back and writes through a
            // second sub_0047C2E0 pointer only when it is nonzero.
            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
            sub_003583B8(ctx,ram);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(31, 3530220ul);
            // Register 2 still holds the previous sub_003583B8 result here, so this store pairs
            // slot 8 with the first argument and the store after the next call pairs slot 16 with
            // the second.
            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 8), ctx->GetU64(2));
            sub_003583B8(ctx,ram);
            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 16), ctx->GetU64(2));
            ctx->SetU64(31, 3530232ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            sub_003583B8(ctx,ram);
            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
            // When the word in register 16 equals 2, slot 24 is replaced by a fixed value and
            // sub_003609C8 is not called; any other value goes to fibreturn_5.
            ctx->SetS32(2, 2);
            if (!(ctx->GetU64(16) == ctx->GetU64(2))) goto fibreturn_5;
            fibloop_7:
            ctx->SetU64(2, (ctx->GetU64(0) | 65472ul));
            ctx->SetU64(2, ctx->GetU64(2) << 46);
            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
            // This shortcut stores no code through a sub_0047C2E0 pointer; fibreturn_8 reloads
            // word 32 and joins the common tail.
            goto fibreturn_8;
            fibreturn_5:
            ctx->SetU64(31, 3530272ul);
            // Passes the record's address (stack pointer plus zero) to sub_003609C8. A nonzero
            // result skips the code store and goes to the word-32 check, and a zero result leads
            // to storing 33 through the pointer returned by sub_0047C2E0.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003609C8(ctx,ram);
            bool bc_304 = (ctx->GetU64(2) != ctx->GetU64(0));
            // Word 32 is loaded into register 2 after the result is captured in the bool, so
            // fibreturn_9 finds it already loaded; on the fall-through path register 2 is then
            // replaced by sub_0047C2E0's pointer.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 32))));
            if (bc_304) goto fibreturn_9;
            ctx->SetU64(31, 3530288ul);
            sub_0047C2E0(ctx,ram);
            ctx->SetS32(3, 33);
            goto fibconverge_1;
            fibreturn_2:
            ctx->SetFpuBits(22, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[23], ctx->F[22]);
            if (ctx->Cop1Condition)
            {
                // Both arguments zero gives a type 1 record with slot 24 zero. Any nonzero word,
                // not just 2 as on the earlier path, instead jumps to fibloop_7 and stores
                // 0x3FF0000000000000.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[22]);
                bool bc_384 = (ctx->Cop1Condition == true);
                ctx->SetS32(2, 5111808);
                if (bc_384)
                {
                    ctx->SetS32(3, 1);
                    ctx->SetS32(2, ctx->GetS32(2) + -12624);
                    Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 0), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                    ctx->SetU64(31, 3530356ul);
                    Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
                    sub_003583B8(ctx,ram);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 3530368ul);
                    Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 8), ctx->GetU64(2));
                    sub_003583B8(ctx,ram);
                    Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 16), ctx->GetU64(2));
                    // Adding register 0 to itself is the MIPS way of moving zero into a register.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    bool bc_600 = (ctx->GetU64(16) != ctx->GetU64(0));
                    Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
                    if (bc_600)
                    {
                        goto fibloop_7;
                    }
                    // Reached only when the word is 0: the record goes to sub_003609C8, and on a
                    // zero result code 33 is stored through sub_0047C2E0's pointer.
                    ctx->SetU64(31, 3530392ul);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_003609C8(ctx,ram);
                    bool bc_632 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 32))));
                    if (bc_632)
                    {
                        goto fibreturn_9;
                    }
                    ctx->SetU64(31, 3530408ul);
                    sub_0047C2E0(ctx,ram);
                    ctx->SetS32(3, 33);
                    goto fibconverge_1;
                }
                // First argument zero and second nonzero: sub_00360BF0 tests the second argument,
                // and a zero result returns the saved value.
                ctx->SetU64(31, 3530424ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_00360BF0(ctx,ram);
                bool bc_696 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                if (bc_696)
                {
                    goto fibreturn_11;
                }
                // Only a second argument below zero continues; zero was already excluded by the
                // equality test, so a positive second argument returns the saved value.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
                bool bc_736 = (ctx->Cop1Condition == false);
                ctx->SetS32(2, 5111808);
                if (bc_736)
                {
                    goto fibreturn_11;
                }
                ctx->SetS32(3, 1);
                ctx->SetS32(2, ctx->GetS32(2) + -12624);
                Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 0), ctx->GetU32(3));
                Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
                ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                ctx->SetU64(31, 3530476ul);
                Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
                sub_003583B8(ctx,ram);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(31, 3530488ul);
                Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 8), ctx->GetU64(2));
                sub_003583B8(ctx,ram);
                // Slot 24 becomes zero when the word is 0; otherwise it is the result of
                // sub_003578C8 called with zero in register 4 and the 64-bit value at 5111808 -
                // 11352 in register 5.
                bool bc_856 = (ctx->GetU64(16) != ctx->GetU64(0));
                Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 16), ctx->GetU64(2));
                if (!bc_856)
                {
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(4));
                }
                else
                {
                    ctx->SetS32(2, 5111808);
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3530524ul);
                    ctx->SetU64(5, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(2) + 4294955944u))));
                    sub_003578C8(ctx,ram);
                    Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
                }
                // The word is re-read from memory instead of taken from register 16, so its
                // current value is used; a value of 2 skips sub_003609C8 and stores code 33
                // directly.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
                ctx->SetS32(2, 2);
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetU64(31, 3530552ul);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_003609C8(ctx,ram);
                    bool bc_1056 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 32))));
                    if (bc_1056)
                    {
                        goto fibreturn_9;
                    }
                }
                ctx->SetU64(31, 3530568ul);
                sub_0047C2E0(ctx,ram);
                ctx->SetS32(3, 33);
                goto fibconverge_1;
            }
            // First argument nonzero: sub_00360BF0 tests the saved result, then the first
            // argument, then the second. Only a failing saved result with both arguments passing
            // enters the nested block, and every other combination falls through to the checks
            // after it.
            ctx->SetU64(31, 3530584ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            sub_00360BF0(ctx,ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 3530600ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                sub_00360BF0(ctx,ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3530616ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_00360BF0(ctx,ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 3530632ul);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                        // sub_00360C18 on the saved result chooses between a type 1 record
                        // (nonzero) and a type 3 record (zero).
                        sub_00360C18(ctx,ram);
                        bool bc_1396 = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, 5111808);
                        if (bc_1396)
                        {
                            ctx->SetS32(3, 1);
                            ctx->SetS32(2, ctx->GetS32(2) + -12624);
                            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 0), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                            ctx->SetU64(31, 3530668ul);
                            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
                            sub_003583B8(ctx,ram);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            ctx->SetU64(31, 3530680ul);
                            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 8), ctx->GetU64(2));
                            sub_003583B8(ctx,ram);
                            bool bc_1404 = (ctx->GetU64(16) != ctx->GetU64(0));
                            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 16), ctx->GetU64(2));
                            // For type 1, slot 24 is zero when the word is 0 and otherwise the
                            // 64-bit value at 5111808 - 12616, since 4294954680 wraps to -12616.
                            if (!bc_1404)
                            {
                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
                            }
                            else
                            {
                                ctx->SetS32(2, 5111808);
                                ctx->SetU64(3, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(2) + 4294954680u))));
                                Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(3));
                            }
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
                            ctx->SetS32(2, 2);
                            if (ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                ctx->SetU64(31, 3530736ul);
                                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                sub_003609C8(ctx,ram);
                                bool bc_1472 = (ctx->GetU64(2) != ctx->GetU64(0));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 32))));
                                if (bc_1472)
                                {
                                    goto fibreturn_9;
                                }
                            }
                            ctx->SetU64(31, 3530752ul);
                            sub_0047C2E0(ctx,ram);
                            ctx->SetS32(3, 33);
                            goto fibconverge_1;
                        }
                        // Type 3 record; slot 24 and FPU 20 are then recomputed along one of two
                        // routes, chosen by whether the word in register 16 is zero.
                        ctx->SetS32(3, 3);
                        ctx->SetS32(2, ctx->GetS32(2) + -12624);
                        Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 0), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                        ctx->SetU64(31, 3530788ul);
                        Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
                        sub_003583B8(ctx,ram);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        ctx->SetU64(31, 3530800ul);
                        Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 8), ctx->GetU64(2));
                        sub_003583B8(ctx,ram);
                        bool bc_1524 = (ctx->GetU64(16) != ctx->GetU64(0));
                        Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 16), ctx->GetU64(2));
                        if (!bc_1524)
                        {
                            // Word 0 case: slot 24 starts as the 64-bit value at 5111808 - 12608
                            // and may be replaced further down.
                            ctx->SetS32(1, 5111808);
                            ctx->SetU64(2, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(1) + 4294954688u))));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            ctx->SetU64(31, 3530828ul);
                            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
                            sub_003583B8(ctx,ram);
                            // The converted second argument goes to sub_00357930 together with
                            // 0x3FE0000000000000 (65408 is 0xFF80, shifted left by 46) and back
                            // through sub_003580C8. Its FPU 0 result replaces FPU 20, so later
                            // uses of the second argument see this derived value.
                            ctx->SetU64(5, (ctx->GetU64(0) | 65408ul));
                            ctx->SetU64(5, ctx->GetU64(5) << 46);
                            ctx->SetU64(31, 3530844ul);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_00357930(ctx,ram);
                            ctx->SetU64(31, 3530852ul);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_003580C8(ctx,ram);
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                            ctx->SetU64(31, 3530864ul);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                            // The first argument is converted and passed to sub_00357E58 with zero
                            // in register 5; only a negative 64-bit result in register 2 enters
                            // the next block.
                            sub_003583B8(ctx,ram);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3530876ul);
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_00357E58(ctx,ram);
                            bool bc_1624 = (ctx->GetS64(2) < 0);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
                            if (bc_1624)
                            {
                                ctx->SetU64(31, 3530892ul);
                                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                sub_003583B8(ctx,ram);
                                ctx->SetU64(31, 3530900ul);
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                // sub_003609F0 is applied to the converted derived value and its
                                // result goes into register 16, overwriting the word copy; apart
                                // from the next comparison, nothing reads register 16 again before
                                // it is restored from the frame.
                                sub_003609F0(ctx,ram);
                                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3530912ul);
                                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                sub_003583B8(ctx,ram);
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3530924ul);
                                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                                // sub_00357E58 gets the sub_003609F0 result and the converted
                                // derived value; a nonzero result sets slot 24 to the 64-bit value
                                // at 5111808 - 12600.
                                sub_00357E58(ctx,ram);
                                bool bc_1760 = (ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
                                if (!bc_1760)
                                {
                                    ctx->SetS32(1, 5111808);
                                    ctx->SetU64(2, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(1) + 4294954696u))));
                                    Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
                                }
                            }
                        }
                        else
                        {
                            // Nonzero word: register 17 keeps the 64-bit value at 5111808 - 11352
                            // and register 18 keeps zero across the calls, and slot 24 starts as
                            // the value in register 17.
                            ctx->SetS32(2, 5111808);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            ctx->SetU64(17, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(2) + 4294955944u))));
                            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3530972ul);
                            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(17));
                            sub_003583B8(ctx,ram);
                            ctx->SetU64(5, (ctx->GetU64(0) | 65408ul));
                            ctx->SetU64(5, ctx->GetU64(5) << 46);
                            ctx->SetU64(31, 3530988ul);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_00357930(ctx,ram);
                            ctx->SetU64(31, 3530996ul);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_003580C8(ctx,ram);
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                            ctx->SetU64(31, 3531008ul);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                            sub_003583B8(ctx,ram);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3531020ul);
                            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_00357E58(ctx,ram);
                            bool bc_1996 = (ctx->GetS64(2) >= 0);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
                            if (!bc_1996)
                            {
                                ctx->SetU64(31, 3531036ul);
                                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                sub_003583B8(ctx,ram);
                                ctx->SetU64(31, 3531044ul);
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                sub_003609F0(ctx,ram);
                                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3531056ul);
                                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                sub_003583B8(ctx,ram);
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3531068ul);
                                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                                sub_00357E58(ctx,ram);
                                bool bc_2124 = (ctx->GetU64(2) == ctx->GetU64(0));
                                // When sub_00357E58 returns nonzero, slot 24 becomes sub_003578C8
                                // of zero (register 18) and the value held in register 17.
                                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                if (!bc_2124)
                                {
                                    ctx->SetU64(31, 3531084ul);
                                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_003578C8(ctx,ram);
                                    Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(2));
                                }
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
                            }
                        }
                        // Register 2 is set to 2 so the shared check at fibreturn_6 compares the
                        // freshly read word in register 3 against 2.
                        ctx->SetS32(2, 2);
                        goto fibreturn_6;
                    }
                }
            }
            // Reached when the sub_00360BF0 chain did not select the nested block; a saved result
            // other than +0.0 is returned unchanged.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[0]);
            bool bc_2160 = !ctx->Cop1Condition;
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
            if (bc_2160)
            {
                goto fibreturn_11;
            }
            // With a zero saved result, both arguments must pass sub_00360BF0, and if either fails
            // the saved result is returned.
            ctx->SetU64(31, 3531128ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            sub_00360BF0(ctx,ram);
            bool bc_2196 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
            if (bc_2196)
            {
                goto fibreturn_11;
            }
            ctx->SetU64(31, 3531144ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00360BF0(ctx,ram);
            bool bc_2236 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5111808);
            if (bc_2236)
            {
                goto fibreturn_10;
            }
            // Type 4 record with slot 24 set to zero.
            ctx->SetS32(3, 4);
            ctx->SetS32(2, ctx->GetS32(2) + -12624);
            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 0), ctx->GetU32(3));
            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            ctx->SetU64(31, 3531180ul);
            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
            sub_003583B8(ctx,ram);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(31, 3531192ul);
            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 8), ctx->GetU64(2));
            sub_003583B8(ctx,ram);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 16), ctx->GetU64(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(19) + 4294955952u))));
            ctx->SetS32(2, 2);
            Ps2Memory.Write64(ctx,ram, (ctx->GetU32(29) + 24), ctx->GetU64(4));
            // Shared by the type 3 and type 4 paths. Unless the word equals 2, sub_003609C8 gets
            // the record and a nonzero result skips the code store; otherwise sub_0047C2E0's
            // pointer receives 34, where the type 1 paths store 33.
            fibreturn_6:
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetU64(31, 3531228ul);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_003609C8(ctx,ram);
                bool bc_2368 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 32))));
                if (bc_2368)
                {
                    goto fibreturn_9;
                }
            }
            ctx->SetU64(31, 3531244ul);
            sub_0047C2E0(ctx,ram);
            ctx->SetS32(3, 34);
            // Register 2 holds the pointer just returned by sub_0047C2E0 and register 3 the code,
            // since each jump to this label comes right after such a call.
            fibconverge_1:
            Ps2Memory.Write32(ctx,ram, (ctx->GetU32(2) + 0), ctx->GetU32(3));
            // Word 32 of the record decides whether a second sub_0047C2E0 pointer is written to;
            // on entries through fibreturn_9, register 2 already holds word 32.
            fibreturn_8:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 32))));
            fibreturn_9:
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3531272ul);
                sub_0047C2E0(ctx,ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 32))));
                Ps2Memory.Write32(ctx,ram, (ctx->GetU32(2) + 0), ctx->GetU32(3));
            }
            // The 64-bit slot 24 is passed to sub_003580C8, and its FPU 0 result stays in place as
            // this routine's return value, because the jump to fibreturn_1 passes the labels that
            // would reset FPU 0.
            ctx->SetU64(31, 3531288ul);
            ctx->SetU64(4, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 24))));
            sub_003580C8(ctx,ram);
            ctx->SetU64(31, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 112))));
            goto fibreturn_1;
        }
        // Every early exit returns the sub_0035F070 result: this label sets FPU 0 from FPU 21, and
        // each branch to fibreturn_11 sets it just before jumping.
        fibreturn_10:
        ctx->SetFpuBits(0, ctx->GetFpuBits(21));
        fibreturn_11:
        ctx->SetU64(31, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 112))));
        fibreturn_1:
        ctx->SetU64(19, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 96))));
        ctx->SetU64(18, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 80))));
        ctx->SetU64(17, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 64))));
        ctx->SetU64(16, (Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 48))));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 152)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 144)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 136)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx,ram, (ctx->GetU32(29) + 128)));
        // Pops the 160-byte frame and hands the restored return address to
        // RuntimeDispatcher.OnReturn instead of jumping to it directly.
        ctx->SetS32(29, ctx->GetS32(29) + (160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
