/*
 * Fills fields of a record addressed by register 5 from an object addressed by register 4, using
 * the MIPS register convention stored in CpuContext. It saves registers 16–19 and 31 on an 80-byte
 * stack frame, then runs up to three rounds of probing through sub_00245708, sub_002456C8 and a
 * function pointer found via sub_0019ECD0; a round that sets its flag skips the later rounds. It
 * then calls sub_00215868 on the object plus 132, scales two integer fields of the object into
 * floats, and picks a case through a word table indexed by a halfword that the call returned.
 * Depending on the case, it writes whole-number floats at record offsets 0, 4, 12 and 16. Offsets
 * 8 and 20 are zeroed before the saved registers are restored and control returns through
 * OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Each function operates directly on the context and RDRAM.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object pointer and register 5 the output record pointer. Register 29 is
    /// the stack pointer, register 31 the return address, and register 0 reads as zero.
    /// </summary>
    public static void sub_0018D730(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this address returns true, the method returns
        // before touching the stack, so none of the changes below happen.
        if (RuntimeDispatcher.CheckEntry(0x18D730U, ctx, ram))
        {
            return;
        }

        // Opens an 80-byte frame with registers 16–19 saved as 128-bit values at offsets 64, 48,
        // 32 and 16 and the return address at 0. The reads at the end must use the same offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // Adding register 0 makes this a copy: register 16 keeps the object pointer across every
        // call, while register 4 is overwritten by each call setup.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 31 gets a distinct address before every call, and the callee receives it as its
        // return address.
        ctx->SetU64(31, (ulong)(1627988U));
        // Register 17 keeps the record pointer, and every store in the switch and at the end goes
        // through it.
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_00245708(ctx, ram);
        // The XOR leaves zero exactly when sub_00245708 returned 5, which skips all probing. For
        // example, 5 ^ 5 = 0 goes to the else branch, while 8 ^ 5 = 13 enters probing.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 5UL));
        bool r00_08 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is reset to the object before the test, so the second sub_00245708 call gets
        // the same argument as the first.
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (!r00_08)
        {
            ctx->SetU64(31, (ulong)(1628008U));
            // Register 18 is the first round's flag; clearing it here means it stays zero unless
            // the innermost block sets it.
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00245708(ctx, ram);
            ctx->SetS32(3, (int)(sbyte)8);
            var r00_09 = ctx->GetU64(2) == ctx->GetU64(3);
            if (r00_09)
            {
                ctx->SetU64(31, (ulong)(1628028U));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                // Runs only when sub_00245708 returned 8. Its result must equal 2 for the
                // function-pointer step to run.
                sub_002456C8(ctx, ram);
                ctx->SetS32(3, (int)(sbyte)2);
                var r00_10 = ctx->GetU64(2) == ctx->GetU64(3);
                if (r00_10)
                {
                    ctx->SetU64(31, (ulong)(1628048U));
                    // The word at object offset 236 goes to sub_0019ECD0, and the word at the
                    // returned address is read as a table pointer. That table's sign-extended
                    // halfword at 112 is added to the returned pointer, and its word at 116 is
                    // called indirectly with register 5 set to 15.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)236)));
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, (int)(sbyte)15);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)112)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)116)));
                    uint r00_11 = ctx->GetU32(6);
                    ctx->SetU64(31, (ulong)(1628072U));
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(r00_11, ctx, ram);
                    // The shift keeps only the low 16 bits of the result, so the flag becomes 1
                    // when those bits are nonzero. For example, 0x10000 gives 0 and 0x0003 gives
                    // 1.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetU64(18, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                }
            }
            // A set first-round flag skips the remaining rounds, with register 4 already holding
            // the object plus 132 for the common call.
            var r00_12 = ctx->GetU64(18) != ctx->GetU64(0);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
            if (!r00_12)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(1628100U));
                // Register 19 is the second round's flag, cleared before probing.
                ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00245708(ctx, ram);
                ctx->SetS32(3, (int)(sbyte)8);
                var r00_13 = ctx->GetU64(2) == ctx->GetU64(3);
                if (r00_13)
                {
                    ctx->SetU64(31, (ulong)(1628120U));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_002456C8(ctx, ram);
                    // The sub_002456C8 result is kept in register 18 and must be exactly 1 here,
                    // not the 2 required in the first round.
                    ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(sbyte)1);
                    bool r00_14 = ctx->GetU64(18) == ctx->GetU64(2);
                    if (r00_14)
                    {
                        ctx->SetU64(31, (ulong)(1628144U));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)236)));
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, (int)(sbyte)15);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)112)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)116)));
                        uint r00_15 = ctx->GetU32(6);
                        ctx->SetU64(31, (ulong)(1628168U));
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(r00_15, ctx, ram);
                        // When the low 16 bits of the indirect result are nonzero, register 19
                        // takes register 18, which is 1 here, marking the round as set.
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                        bool r00_16 = ctx->GetU64(2) != 0UL;
                        if (r00_16)
                        {
                            ctx->SetU64(19, (ulong)(ctx->GetU64(18)));
                        }
                    }
                }
                // A set second-round flag skips the third round.
                var r00_17 = ctx->GetU64(19) != ctx->GetU64(0);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                if (!r00_17)
                {
                    ctx->SetU64(31, (ulong)(1628192U));
                    // The third round does not call sub_002456C8 and ignores the indirect call's
                    // result, so the code always continues to the common tail afterwards.
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00245708(ctx, ram);
                    ctx->SetS32(3, (int)(sbyte)8);
                    var r00_18 = ctx->GetU64(2) == ctx->GetU64(3);
                    if (r00_18)
                    {
                        ctx->SetU64(31, (ulong)(1628212U));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)236)));
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, (int)(sbyte)15);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)112)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)116)));
                        uint r00_19 = ctx->GetU32(6);
                        ctx->SetU64(31, (ulong)(1628236U));
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(r00_19, ctx, ram);
                    }
                    // Register 4 is rebuilt as the object plus 132 because the third round's calls
                    // overwrote it.
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                }
            }
        }
        else
        {
            // Reached only when the first sub_00245708 call returned 5.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
        }

        // sub_00215868 receives the object plus 132 and 1. The value it returns in register 2 is
        // used below as the address of a halfword selector.
        ctx->SetU64(31, (ulong)(1628248U));
        ctx->SetS32(5, (int)(sbyte)1);
        sub_00215868(ctx, ram);
        // The words at object offsets 196 and 200 are converted from integers to floats and
        // multiplied by the same constant, giving f4 from 196 and f3 from 200.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)196)));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, (int)0x3D800000);
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)200)));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        // The selector is sign-extended, so the unsigned comparison with 8 accepts only 0 through
        // 7. A negative halfword becomes a huge unsigned value and skips the switch, leaving
        // offsets 0, 4, 12 and 16 unchanged.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetU64(2, ctx->GetU64(3) < 8UL ? 1UL : 0UL);
        bool r00_20 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        if (!r00_20)
        {
            // Builds the table address 0x4B0000 + 7216 + selector * 4 and reads the word there;
            // selector 3, for example, reads at 0x4B0000 + 7216 + 12. That word is matched against
            // the case addresses.
            ctx->SetS32(2, (int)0x4B0000);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)7216));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint r00_21 = ctx->GetU32(4);
            switch (r00_21)
            {
                // Each stored value passes through CvtWS and then CvtSW, so every float written is
                // a whole number. This case writes f3 to offsets 0 and 12, f4 plus the constant to
                // 16, and f4 minus the constant to 4.
                case 0x18D8A0U:
                {
                    ctx->SetS32(1, (int)0x3F000000);
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[3]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                    ctx->SetFpuBits(2, (uint)(ctx->GetU32(2)));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(3, (int)ctx->GetFpuBits(3));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)12), ctx->GetFpuBits(2));
                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(3)));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(2));
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)16), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)4), ctx->GetFpuBits(0));
                    break;
                }
                // Two constants are used here: offset 0 gets f3 minus the first and offset 12 gets
                // f3 plus the first, while offsets 4 and 16 both get f4 plus the second.
                case 0x18D900U:
                {
                    ctx->SetS32(1, (int)0x3F000000);
                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
                    ctx->SetS32(1, (int)0x3F800000);
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                    ctx->F[2] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                    ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[2]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(3));
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(3, (int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(2, (uint)(ctx->GetU32(3)));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(4)));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)12), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)16), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)4), ctx->GetFpuBits(2));
                    break;
                }
                // This is the previous case with f3 and f4 swapped: offsets 4 and 16 get f4 minus
                // and plus the first constant, and offsets 0 and 12 both get f3 plus the second.
                case 0x18D96CU:
                {
                    ctx->SetS32(1, (int)0x3F000000);
                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
                    ctx->SetS32(1, (int)0x3F800000);
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                    ctx->F[2] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                    ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[2]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(3));
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(3, (int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(2, (uint)(ctx->GetU32(3)));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(4)));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)16), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)12), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)4), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(2));
                    break;
                }
                // This mirrors the first case: offsets 4 and 16 get f4 made whole, offset 12 gets
                // f3 plus the constant, and offset 0 gets f3 minus it.
                case 0x18D9D8U:
                {
                    ctx->SetS32(1, (int)0x3F000000);
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[4]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    ctx->SetFpuBits(2, (uint)(ctx->GetU32(2)));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(3, (int)ctx->GetFpuBits(3));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)16), ctx->GetFpuBits(2));
                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(3)));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)4), ctx->GetFpuBits(2));
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)12), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                    break;
                }
                // This entry writes nothing in the switch, so only the two zero stores below
                // change the record.
                case 0x18DA34U:
                {
                    break;
                }
                // Any other table word goes to JumpIndirect, and this method returns at once
                // without running the stores, restores or OnReturn below.
                default:
                {
                    RuntimeDispatcher.JumpIndirect(r00_21, ctx, ram);
                    return;
                }
            }
        }

        // Offsets 20 and 8 get zero on every path that reaches here, including selectors of 8 or
        // more.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)8), ctx->GetU32(0));
        // Restores the saved registers from their entry offsets, then releases the 80 bytes before
        // passing the restored return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
