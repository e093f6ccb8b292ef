/*
 * Two routines that run translated MIPS instructions on a shared CpuContext and emulated RAM,
 * where r29 is the stack pointer, r31 the return address, r4 to r6 the arguments and r2 the
 * result. sub_0030BB90 may update a state word kept at offset 4 of the object passed in r4. It
 * then uses that word as an index into a 16-entry table of code addresses read from RAM, which
 * picks a call to sub_0030BD20 with a pair of consecutive numbers in r5 and r6. sub_0030BD20 loads
 * two float registers and then continues straight into sub_0030BD2C.
 */
#pragma warning disable CS0219
#pragma warning disable CS8500

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the object pointer in r16 for the whole routine. It saves r16 and r31 in a 32-byte
    /// stack frame and restores both before returning through the dispatcher.
    /// </summary>
    public static unsafe void sub_0030BB90(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it has handled this entry address, the body is skipped
        // completely.
        if (RuntimeDispatcher.CheckEntry(0x0030BB90u, ctx, ram)) return;

        // 0x0030BB90: addiu r29, r29, 0xFFFFFFE0
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        // 0x0030BB94: lui r2, 0x0051
        ctx->SetS32(2, 5308416);

        // 0x0030BB98: sq r16, 0x0010(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(16));

        // 0x0030BB9C: lw r3, 0x5128(r2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00005128u));

        // 0x0030BBA0: addu r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // When true, r3 is re-read from the state word before the table lookup. The two paths that
        // find the state already at its target value clear it, so that value stays in r3.
        bool reloadState = true;
        {
            // The branch test is captured before the return-address store, which follows the MIPS
            // order of branch then delay slot. A zero global word skips all state updates.
            var cond = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!cond)
            {
                // r2 is loaded from offset 0x14 of the pointer in r6. After the call, r2 holds
                // whatever sub_00345C10 left there.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000014u));

                ctx->SetU64(31, 0x0030BBB8UL);

                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000478u));

                sub_00345C10(ctx, ram);

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000718u));

                // Puts the bit pattern of r0 (zero) into f0, so the next comparison tests whether
                // the float at offset 0x718 is below 0.0.
                ctx->SetFpuBits(0, ctx->GetU32(0));

                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);

                var less = ctx->Cop1Condition;
                // r3 ends up 1 for a negative float and 0 otherwise. For example, -2.5 gives 1 and
                // 0.0 gives 0.
                ctx->SetS32(3, 1);
                if (!less)
                {
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                }

                bool callUpdate = false;
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    // The zero test on r2 reads its value before r2 is overwritten with 6.
                    // Swapping these two lines would change which path is taken.
                    var isZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 6);
                    if (isZero)
                    {
                        callUpdate = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
                        // Compares the state word with 6 before r2 becomes 7. A state of 6 is left
                        // as it is; any other value is replaced with 7.
                        var same = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 7);
                        if (same)
                        {
                            reloadState = false;
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(2));
                        }
                    }
                }
                else
                {
                    var isZero = ctx->GetU64(2) == ctx->GetU64(0);
                    // Same pattern as the negative branch, with 2 and 3: a state of 2 stays 2, and
                    // anything else becomes 3.
                    ctx->SetS32(2, 2);
                    if (isZero)
                    {
                        callUpdate = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
                        var same = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 3);
                        if (same)
                        {
                            reloadState = false;
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(2));
                        }
                    }
                }

                if (callUpdate)
                {
                    // Calls sub_0030BA70 with the object, the halfword at offset 0x24 and 0 as its
                    // three arguments. Whatever it returns in r2 becomes the new state word.
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000024u));

                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x0030BC28UL);

                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_0030BA70(ctx, ram);

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(2));
                }
            }
        }

        if (reloadState)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
        }

        // Unsigned compare, so only indices 0 to 15 reach the table. Any other value, including
        // one that is negative as signed, goes straight to the epilogue.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 16UL ? 1 : 0));

        var outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 is set to the table's base high half after the range test has been captured.
        ctx->SetS32(2, 5046272);
        if (!outOfRange)
        {
            // Each table entry is a 4-byte address. For example, index 3 reads the word at base +
            // 12.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);

            ctx->SetS32(2, ctx->GetS32(2) + 28736);

            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

            // Each known target matches a call site. Those call sites pass the object in r4 and
            // the numbers 2k and 2k+1 in r5 and r6, with the return address set to the instruction
            // after the call.
            uint _sw_target = ctx->GetU32(4);
            switch (_sw_target)
            {
                case 0x0030BC54u:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0030BC64UL);
                    ctx->SetS32(6, 1);
                    sub_0030BD20(ctx, ram);
                    break;

                case 0x0030BC6Cu:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0030BC7CUL);
                    ctx->SetS32(6, 3);
                    sub_0030BD20(ctx, ram);
                    break;

                case 0x0030BC84u:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 4);
                    ctx->SetU64(31, 0x0030BC94UL);
                    ctx->SetS32(6, 5);
                    sub_0030BD20(ctx, ram);
                    break;

                case 0x0030BC9Cu:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 6);
                    ctx->SetU64(31, 0x0030BCACUL);
                    ctx->SetS32(6, 7);
                    sub_0030BD20(ctx, ram);
                    break;

                case 0x0030BCB4u:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x0030BCC4UL);
                    ctx->SetS32(6, 9);
                    sub_0030BD20(ctx, ram);
                    break;

                case 0x0030BCCCu:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 10);
                    ctx->SetU64(31, 0x0030BCDCUL);
                    ctx->SetS32(6, 11);
                    sub_0030BD20(ctx, ram);
                    break;

                case 0x0030BCE4u:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 12);
                    ctx->SetU64(31, 0x0030BCF4UL);
                    ctx->SetS32(6, 13);
                    sub_0030BD20(ctx, ram);
                    break;

                case 0x0030BCFCu:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 14);
                    ctx->SetU64(31, 0x0030BD0CUL);
                    ctx->SetS32(6, 15);
                    sub_0030BD20(ctx, ram);
                    break;

                // This target is the epilogue itself, so nothing is called.
                case 0x0030BD0Cu:
                    break;

                default:
                    // Any other address is handed to the dispatcher. This routine returns without
                    // restoring r16, r31 or the stack pointer.
                    RuntimeDispatcher.JumpIndirect(_sw_target, ctx, ram);
                    return;
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets f0 to zero and loads f1 from address 0x4A0000 + 0xFFFFFDC4, which wraps in 32 bits to
    /// 0x0049FDC4. It then passes control straight to sub_0030BD2C with r4 to r6 unchanged.
    /// </summary>
    public static unsafe void sub_0030BD20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0030BD20u, ctx, ram)) return;

        // 0x0030BD20: lui r2, 0x004A
        ctx->SetS32(2, 4849664);

        // 0x0030BD24: mtc1 r0, f0
        ctx->SetFpuBits(0, ctx->GetU32(0));

        // 0x0030BD28: lwc1 f1, 0xFDC4(r2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFDC4u));

        sub_0030BD2C(ctx, ram);
    }
}
