/*
 * Applies a signed 16-bit value described by a record, whose address arrives in $6 and is kept in
 * $16, to one of several kinds of stored total, and leaves a status in $2 of the emulated register
 * context. It first calls sub_00235968 with the record's byte at +1, its halfword at +2 and a
 * pointer to this frame, and a result of -1 makes the routine return -1. The record's type byte
 * then selects, through a jump table, how the current total is read into $6. Flags at record+4 may
 * negate the value or stop it from being applied, and a non-positive value that would take the
 * total below zero returns 0. Otherwise a second jump table applies the value and the routine
 * returns 1, with $16 and $31 saved in a 48-byte frame that is popped before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0022BD80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, none of the body runs,
        // not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0022bd80, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -48);                       // 0022bd80 addiu $29, $29, -0x30
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));              // 0022bd84 addu $7, $0, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // 0022bd88 sq $16, 32($29)
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));              // 0022bd8c addu $8, $0, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // 0022bd90 sd $31, 16($29)
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));             // 0022bd94 addu $16, $6, $0
        // $9 receives the frame base, so the halfword that the code below reads and may negate at
        // 0($29) lives at the address handed to the callee.
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));             // 0022bd98 addu $9, $29, $0
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));             // 0022bd9c addu $10, $0, $0
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u)); // 0022bda0 lbu $5, 1($16)
        // The load on the next line sits in the branch delay slot, so it has to run before the
        // call for the callee to see the record's halfword at +2 in $6.
        ctx->SetU64(31, 0x0022bdacUL);                                // 0022bda4 jal 0x00235968
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2u)); // 0022bda8 lh $6, 2($16)
        sub_00235968(ctx, ram);
        ctx->SetS32(3, -1);                                           // 0022bdac addiu $3, $0, -0x1
        // A -1 result from the callee skips all further work and is passed straight back as the
        // status.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            // The compare is unsigned, so only type bytes 0 to 4 index the table, and any larger
            // value leaves the total in $6 at zero.
            ctx->SetU64(2, ctx->GetU64(3) < 5UL ? 1UL : 0UL);
            bool typeOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!typeOutOfRange)
            {
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -22624);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Each table entry is a code address, and the cases here stand for the targets
                // this routine knows.
                switch (ctx->GetU32(4))
                {
                    case 0x0022bde8:
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(31, 0x0022bdf4UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                        sub_001E0E90(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        break;
                    case 0x0022bdfc:
                        ctx->SetS32(4, 5308416);
                        ctx->SetS32(5, 10000);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944428u));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 42u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                        {
                            // The total is kept as two halfwords, with +42 holding the count of
                            // 10000s and +40 the rest; for example, 12 and 3456 give 12*10000+3456
                            // = 123456 in $6. LO and HI take the low and high words of the 64-bit
                            // product.
                            long r = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                            ctx->LO = unchecked((ulong)(int)r);
                            ctx->HI = unchecked((ulong)(int)(r >> 32));
                            ctx->SetS32(2, (int)r);
                        }
                        ctx->SetS32(6, ctx->GetS32(4) + ctx->GetS32(2));
                        break;
                    case 0x0022be1c:
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    default:
                        // An unknown table entry hands control to the dispatcher and returns at
                        // once, skipping the epilogue below.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
            }

            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
            // This isolates bit 1 of the flags, and when that bit is clear the halfword at the
            // frame base is negated before use.
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 1);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool keepSign = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            if (!keepSign)
            {
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            bool positive = ctx->GetS64(2) > 0L;
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            bool finished = false;
            // A positive value always goes on, while zero or a negative value goes on only when
            // the total plus the value is still zero or more; for example, a total of 5 and a
            // value of -7 give -2, and the routine returns 0.
            if (!positive)
            {
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                bool negative = ctx->GetS64(2) < 0L;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                finished = negative;
            }

            if (!finished)
            {
                ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                // With bit 0 of the flags set, nothing is applied and the status is 1.
                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!flagSet)
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(2, ctx->GetU64(3) < 5UL ? 1UL : 0UL);
                    bool secondTypeOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4980736);
                    if (!secondTypeOutOfRange)
                    {
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + -22592);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        switch (ctx->GetU32(4))
                        {
                            case 0x0022be8c:
                                ctx->SetS32(2, 5308416);
                                // Shifting left 16 and then arithmetically right 16 sign-extends
                                // the low halfword, so 0xFFFE becomes -2.
                                ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                                ctx->SetS32(5, ctx->GetS32(5) >> 16);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184u));
                                ctx->SetU64(31, 0x0022bea8UL);
                                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                                sub_001E0E98(ctx, ram);
                                ctx->SetS32(2, 1);
                                break;
                            case 0x0022beb0:
                                // The new total is the old total plus the sign-extended value,
                                // capped at the constant built from 983040|16959 by the
                                // set-less-than and the conditional move.
                                ctx->SetS32(3, (int)ctx->GetU32(5) << 16);
                                ctx->SetS32(2, 983040);
                                ctx->SetU64(2, ctx->GetU64(2) | 16959UL);
                                ctx->SetS32(3, ctx->GetS32(3) >> 16);
                                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                                ctx->SetS32(4, 10000);
                                if (ctx->GetU64(2) == 0UL) { ctx->SetU64(5, ctx->GetU64(3)); }
                                ctx->SetS32(6, 5308416);
                                {
                                    int num = ctx->GetS32(5);
                                    int den = ctx->GetS32(4);
                                    // These branches reproduce the quotient and remainder the
                                    // emulated divide leaves for a zero divisor and for
                                    // int.MinValue / -1, where C# would throw.
                                    if (den == 0) { ctx->LO = unchecked((ulong)(num < 0 ? 1 : -1)); ctx->HI = unchecked((ulong)num); }
                                    else if (num == int.MinValue && den == -1) { ctx->LO = unchecked((ulong)(int.MinValue)); ctx->HI = 0UL; }
                                    else { int q = num / den; int rr = num % den; ctx->LO = unchecked((ulong)q); ctx->HI = unchecked((ulong)rr); }
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944428u));
                                // A zero divisor raises break code 7 after the divide, in the same
                                // order the instructions run.
                                if (ctx->GetU64(4) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                                ctx->SetS32(2, 10000);
                                ctx->SetU64(7, ctx->HI);
                                ctx->SetU64(5, ctx->LO);
                                // The remainder goes back to +40 and the quotient to +42, the
                                // inverse of the split read in the first table; for example,
                                // 123456 stores 3456 and 12.
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 40u, (ushort)ctx->GetU32(7));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 42u, (ushort)ctx->GetU32(5));
                                break;
                            case 0x0022befc:
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                return;
                        }
                    }
                    // Every path that gets this far ends with status 1, including type bytes that
                    // are out of range.
                    ctx->SetS32(2, 1);
                }
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control resumes through the dispatcher at the restored return address rather than
        // through a plain C# return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
