/*
 * Computes a flag and writes it through the pointer in register 5; register 4 points at an input
 * whose first word is passed to the first call. The flag starts at 0. It becomes 1 when the first
 * call returns -4, when either call through table offset 200 returns something other than 1, or
 * when exactly one of the words left in the stack slots at offsets 4 and 8 is non-zero. Register 2
 * is 1 on every exit. Three booleans steer the shared tail: store 1, reload register 16, set the
 * result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function sub_0033C520 @ 0x0033C520
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
    public static void sub_0033C520(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped and nothing is
        // written through either pointer.
        if (RuntimeDispatcher.CheckEntry(0x0033C520, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // The first call gets the stack area at register 29 as its third argument. The input and
        // output pointers are copied into preserved registers 16 and 18 for use after the calls.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetS32(19, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The output word is cleared before any call, so a path that never stores leaves it 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));

        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16160));
        // The input's first word is the second argument. The call goes through the table entry at
        // 176 (adjustment) and 180 (address), with the adjusted object pointer first.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 176)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 180)));

        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0033c560UL + 8);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        // A result of -4 skips everything else: all three flags stay true, so 1 is stored to the
        // output and returned.
        ctx->SetS32(3, -4);
        bool isInvalid = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(5, 5111808);

        bool storeOne = true;
        bool reloadS0 = true;
        bool setResult = true;

        if (!isInvalid)
        {
            // The slot at offset 4 is zeroed, and its address, formed by ORing register 29 with 4,
            // becomes the fourth argument. The slot is read back after the second call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16160));
            ctx->SetS32(5, ctx->GetS32(5) + -24384);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) | 4UL);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            // Register 17 holds 1, the value both table-200 results are compared with and the
            // value stored to the output when either differs.
            ctx->SetS32(17, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204)));

            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x0033c598UL + 8);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            // Any result other than 1 stores 1 to the output at once; clearing storeOne only
            // avoids a second, identical store.
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                storeOne = false;
            }
            else
            {
                // The second call uses the same entry. Its second argument is the word at 4784128
                // + 9812, and its fourth is the slot at offset 8, zeroed first.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16160));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9812));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetU64(7, ctx->GetU64(29) | 8UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204)));

                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0033c5ccUL + 8);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                bool secondSucceeded = ctx->GetU64(2) == ctx->GetU64(17);
                // The comparison with the call result is taken before register 2 is overwritten
                // with the word from slot 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));

                if (!secondSucceeded)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                    storeOne = false;
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    bool secondIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                    // The unsigned test 0 < value turns slot 4's word into 1 if non-zero and 0 if
                    // zero.
                    ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);

                    // With both calls successful, the output becomes 1 only when exactly one slot
                    // is non-zero. For example, slot 4 = 5 and slot 8 = 0 give 1, while 5 and 7
                    // give 0.
                    if (!secondIsZero)
                    {
                        // The XOR makes register 2 equal 1 exactly when slot 4 was zero. Register
                        // 2 is then overwritten with the return value 1.
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                        bool firstIsZero = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 1);

                        if (!firstIsZero)
                        {
                            // Both slots non-zero: register 16 is restored here and the tail does
                            // nothing, so the output stays 0 and register 2 is already 1.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                            storeOne = false;
                            reloadS0 = false;
                            setResult = false;
                        }
                    }
                    else
                    {
                        // Here firstIsZero tests the 0 < value bit directly, so it is true exactly
                        // when slot 4 was zero; register 16 is restored on both branches.
                        bool firstIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));

                        if (firstIsZero)
                        {
                            storeOne = false;
                            reloadS0 = false;
                        }
                    }
                }
            }
        }

        // In the shared tail, each flag still true performs its step. Every path ends with
        // register 16 restored and register 2 equal to 1.
        if (storeOne)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        }

        if (reloadS0)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }

        if (setResult)
        {
            ctx->SetS32(2, 1);
        }

        // Registers 17 to 19 and 31 come back from the prologue offsets, and register 29 is raised
        // by 96.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);

        // Epilogue
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
