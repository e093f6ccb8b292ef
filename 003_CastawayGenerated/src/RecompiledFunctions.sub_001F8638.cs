/*
 * Runs a counter from 1 up to the 16-bit second argument, using sub_001F53F8 to pick an 88-byte
 * record on each pass and feeding that record's first word through sub_002629D8, sub_00262920 and
 * the sub_00263FE0/sub_00264030 helpers, adding one stack word to a total returned in register 2.
 * Loop state lives in registers 16–23, which stay intact across the nested calls. These registers
 * and 31 are saved in a 240-byte frame on entry and restored before control goes back through
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated static recompilations of MIPS routines.
/// </summary>
public static partial class RecompiledFunctions {
    /// <summary>
    /// FUN_001F8638
    /// Auto-generated from MIPS disassembly.
    /// </summary>
    public static unsafe void sub_001F8638(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports the entry as handled, the routine returns at once without
        // touching the frame or registers.
        if (RuntimeDispatcher.CheckEntry(2065976u, ctx, ram)) return;
        // The save slots sit between sp+96 and sp+224, and the epilogue reads back the same
        // offsets, so the two lists must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetS32(17, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        // Register 19 keeps the first argument as the base object because register 4 is
        // overwritten for each call; adding register 0, the MIPS zero register, acts as a plain
        // copy.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        // Register 20 is the 16-bit upper bound for the counter in register 17, which was set to 1
        // above.
        ctx->SetU64(20, ctx->GetU64(5) & 0xFFFFUL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        // Register 21 is the running total and starts at zero.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        // With a zero bound the loop is skipped and the routine returns 0.
        var bne_199329_taken = ctx->GetU64(20) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        if (bne_199329_taken)
        {
            // Register 18 takes a 32-bit constant built from this upper half and the low 16 bits
            // ORed in below; register 23 holds the record stride.
            ctx->SetS32(18, -1171390464);
            ctx->SetS32(23, 88);
            ctx->SetU64(18, ctx->GetU64(18) | 35747UL);
            // The word at base+312 is reloaded at the end of every pass because register 16 is
            // reused as base+16 inside the loop.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // As a MIPS jump-and-link would, register 31 gets the return address before each
                // nested call, which is why it is saved at sp+96.
                ctx->SetU64(31, 2066072UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001F53F8(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // A result equal to the word at offset 4 of the base+312 object yields no record,
                // and register 2 becomes 0.
                var beq_1986d8_taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!beq_1986d8_taken && ctx->GetS64(17) > 0L)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    // The result points to a start and end word; their difference times the
                    // register 18 constant (low 32 bits only), shifted right by 3, gives a count.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    { long _tmp = (long)ctx->GetS32(2) * (long)ctx->GetS32(18); var _v = _tmp; ctx->LO = (ulong)(int)_v; ctx->HI = (ulong)(int)(_v >> 32); ctx->SetS32(2, (int)_v); }
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    // A count below the counter leaves no record for this pass.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(17)) ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        { long _tmp = (long)ctx->GetS32(17) * (long)ctx->GetS32(23); var _v = _tmp; ctx->LO = (ulong)(int)_v; ctx->HI = (ulong)(int)(_v >> 32); ctx->SetS32(3, (int)_v); }
                        // Otherwise register 2 addresses record counter−1, so counter 2 gives
                        // start + 2*88 − 88 = start + 88.
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(4));
                        ctx->SetS32(2, ctx->GetS32(2) + -88);
                    }
                }
                var bne_1f84dc_taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(19) + 16);
                var skipIncrement = false;
                if (bne_1f84dc_taken)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    ctx->SetS32(2, 76);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2066168UL);
                    // The value 76 at sp+80 is passed by address as the third argument to
                    // sub_00262920, with sp as the second.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                    // A nonzero result here, or from sub_00262920, only advances the counter.
                    sub_002629D8(ctx, ram);
                    var beq_1f849c_taken = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!beq_1f849c_taken)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2066188UL);
                        ctx->SetS32(6, ctx->GetS32(29) + 80);
                        sub_00262920(ctx, ram);
                        var beq_1f84fc_taken = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(17) + 1);
                        if (beq_1f84fc_taken)
                        {
                            skipIncrement = true;
                        }
                        else
                        {
                            ctx->SetU64(31, 2066204UL);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // sub_00263FE0 is applied to sp and sp+4, then sub_00264030 to sp+8
                            // and sp+10.
                            sub_00263FE0(ctx, ram);
                            ctx->SetU64(31, 2066212UL);
                            ctx->SetS32(4, ctx->GetS32(29) + 4);
                            sub_00263FE0(ctx, ram);
                            ctx->SetU64(31, 2066220UL);
                            ctx->SetS32(4, ctx->GetS32(29) + 8);
                            sub_00264030(ctx, ram);
                            ctx->SetU64(31, 2066228UL);
                            ctx->SetS32(4, ctx->GetS32(29) + 10);
                            sub_00264030(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    if (!skipIncrement)
                    {
                        var beq_1f8548_taken = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(17) + 1);
                        if (beq_1f8548_taken)
                        {
                            skipIncrement = true;
                        }
                        else
                        {
                            // Only when both checks returned zero is the word now at sp+4 added to
                            // the total.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(2));
                        }
                    }
                }
                if (!skipIncrement)
                {
                    ctx->SetS32(2, ctx->GetS32(17) + 1);
                }
                // The counter is cut to 16 bits, and the loop stops once it exceeds the bound:
                // bound 3 runs counters 1, 2 and 3 and stops at 4.
                ctx->SetU64(17, ctx->GetU64(2) & 0xFFFFUL);
                ctx->SetU64(3, (ulong)((ctx->GetU64(20) < ctx->GetU64(17)) ? 1 : 0));
                if (ctx->GetU64(3) != ctx->GetU64(0)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
            }
        }
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Control returns through the dispatcher to the address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
