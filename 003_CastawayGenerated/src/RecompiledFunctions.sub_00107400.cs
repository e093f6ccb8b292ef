/*
 * Updates a state value kept in the object passed in r4, then runs the work for that state. It
 * picks a target state in r17 from the mode word at offset 164 and related fields, and commits it
 * at offset 196 through sub_0010AD18 only when it differs from the stored value. It then branches
 * through a 19-entry jump table on the committed state and makes an indirect call through the
 * object's first word. Unless the word at offset 184 is set, it then recomputes the float fields
 * at 168 to 220 and calls further routines. Guest registers follow MIPS conventions: r29 is the
 * stack pointer, r31 the return address, r4 to r6 arguments, r2 results and r0 zero.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// r16 holds the object pointer for the whole body, and r17 carries the chosen state until it
    /// is compared at L_5.
    /// </summary>
    public static unsafe void sub_00107400(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped before the prologue, so the stack
        // has not been touched yet.
        if (RuntimeDispatcher.CheckEntry(1078272, ctx, ram)) return;
        // Reserves 128 bytes: s0 to s3 go to 96, 80, 64 and 48, the return address to 32 and f20
        // to 112. Offsets 0 to 31 later serve as scratch buffers for sub_0011F9F8 and
        // sub_0018C4E8, and the restore at the end must mirror these offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // r16 keeps the object pointer across every call, because callees preserve the saved
        // registers.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        // Modes 6 and above take the next block, which maps 6 to 15, 7 to 16 and 8 to 17, and
        // leaves larger modes on the current state.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
        ctx->SetU64(2, ctx->GetS64(3) < (long)6 ? (ulong)1 : 0);
        var r_r2_0 = ctx->GetU64(2) == ctx->GetU64(0);
        // r17 starts as the current state. Every path that reaches L_5 with r2 reloaded from
        // offset 196 therefore compares equal and changes nothing.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        if (r_r2_0)
        {
            ctx->SetS32(2, (int)7);
            var r_r3_0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(3) < (long)8 ? (ulong)1 : 0);
            if (!r_r3_0)
            {
                var r_r2_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)6);
                if (!r_r2_1)
                {
                    var r_r3_1 = ctx->GetU64(3) == ctx->GetU64(2);
                    if (r_r3_1)
                    {
                        ctx->SetS32(17, (int)15);
                        goto L_4;
                    }
                    // The r_zero flags are constant true, so these gotos always jump; the compares
                    // before them are the real branches.
                    bool r_zero_0 = true;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                    if (r_zero_0)
                    {
                        goto L_5;
                    }
                }
                ctx->SetS32(2, (int)8);
                var r_r3_2 = ctx->GetU64(3) == ctx->GetU64(2);
                if (r_r3_2)
                {
                    ctx->SetS32(17, (int)17);
                    goto L_4;
                }
                bool r_zero_1 = true;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                if (r_zero_1)
                {
                    goto L_5;
                }
            }
            bool r_zero_2 = true;
            ctx->SetS32(17, (int)16);
            if (r_zero_2)
            {
                goto L_4;
            }
        }
        // For modes below 6, a word of 1 at offset 156 enables the mode mapping below. Any other
        // value drops to the state-10 check with r2 set to 10.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
        ctx->SetS32(2, (int)1);
        var r_r2_2 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, (int)10);
        if (r_r2_2)
        {
            // Each r31 store records the guest return address that the callee's OnReturn resumes
            // at.
            ctx->SetU64(31, 1078408);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            // Called with the pointer from offset 144; a zero result skips the indirect call and
            // rereads the mode.
            sub_001DD520(ctx, ram);
            var r_r2_3 = ctx->GetU64(2) == ctx->GetU64(0);
            if (r_r2_3)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
            }
            else
            {
                // This indirect call takes its function pointer from offset 524 of the table at
                // the object's first word. The signed halfword at 520 is added to the object
                // pointer to form the first argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 520));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 524));
                var r_r5_0 = ctx->GetU32(2);
                ctx->SetU64(31, 1078436);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r_r5_0, ctx, ram);
                var r_r2_4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)18);
                // A nonzero result forces state 18 and also writes 18 to offset 348.
                if (!r_r2_4)
                {
                    ctx->SetS32(17, (int)18);
                    bool r_zero_3 = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(2));
                    if (r_zero_3)
                    {
                        goto L_4;
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
            }
            // Compare chain on the mode: 3 gives state 1, 1 gives 2, 2 gives 4, and 4 and 5 give
            // 3. Before each branch, r2 is loaded with the next value to compare.
            ctx->SetS32(2, (int)3);
            var r_r2_5 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, (int)1);
            if (r_r2_5)
            {
                bool r_zero_4 = true;
                ctx->SetS32(17, (int)1);
                if (r_zero_4)
                {
                    goto L_4;
                }
            }
            var r_r2_6 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, (int)2);
            if (r_r2_6)
            {
                bool r_zero_5 = true;
                ctx->SetS32(17, (int)2);
                if (r_zero_5)
                {
                    goto L_4;
                }
            }
            var r_r2_7 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, (int)4);
            if (r_r2_7)
            {
                bool r_zero_6 = true;
                ctx->SetS32(17, (int)4);
                if (r_zero_6)
                {
                    goto L_4;
                }
            }
            var r_r2_8 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, (int)5);
            if (!r_r2_8)
            {
                var r_r3_3 = ctx->GetU64(3) == ctx->GetU64(2);
                // Mode 0 and any other unmatched mode keep the current state.
                if (!r_r3_3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                    goto L_5;
                }
                // Mode 5 reads a signed halfword through the pointer that sub_00215868 returns for
                // the offset-144 object plus 132 with selector 1. It converts the halfword to
                // float, subtracts the constant in F3 and scales the result by F1.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                ctx->SetS32(5, (int)1);
                ctx->SetU64(31, 1078544);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(1, (int)1073741824);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // Float constants are built in r1 from an upper half ORed with low bits 4059 and
                // moved bit for bit into FPU registers.
                ctx->SetS32(1, (int)-1085734912);
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, (int)-1068957696);
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                // If the scaled value is below the bound in F2, one constant is added. If it then
                // exceeds the bound built next, that same constant is subtracted.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, (int)1086914560);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                }
                ctx->SetS32(1, (int)1078525952);
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, (int)1086914560);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                }
                // If the corrected value equals the float at offset 200, the state is kept;
                // otherwise mode 5 falls through to state 3, like mode 4.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[3]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                    goto L_5;
                }
            }
            bool r_zero_7 = true;
            ctx->SetS32(17, (int)3);
            if (r_zero_7)
            {
                goto L_4;
            }
        }
        // Reached only when offset 156 is not 1, with r2 set to 10. For current state 10, the
        // halfword at offset 1352 of the offset-144 object must be 1 or 2, which makes (value - 1)
        // unsigned below 2. For example, 0 gives all ones and fails.
        var r_r2_9 = ctx->GetU64(17) == ctx->GetU64(2);
        if (r_r2_9)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 1352));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, ctx->GetU64(2) < (ulong)2 ? (ulong)1 : 0);
            var r_r2_10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)9);
            // Outside 1 or 2 the state stays 10, because L_4 reloads r2 and r17 still holds 10.
            if (r_r2_10)
            {
                goto L_4;
            }
            // Writes 9 to offsets 196 and 348 before sub_001DD808, with r4 still holding the
            // offset-144 pointer. Because r17 keeps 10, L_5 then sees 9 against 10, calls
            // sub_0010AD18 with 10 and writes 10 back to offset 196.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(2));
            ctx->SetU64(31, 1078760);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(2));
            sub_001DD808(ctx, ram);
            bool r_zero_8 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
            if (r_zero_8)
            {
                goto L_5;
            }
        }
        ctx->SetU64(31, 1078776);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // For any other state, sub_00120B38 is asked about the object. A nonzero result goes to
        // the record-flag checks with r2 set to the word at 148; a zero result tests a halfword
        // through sub_00215868 with selector 2.
        sub_00120B38(ctx, ram);
        var r_r2_11 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!r_r2_11)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            ctx->SetS32(5, (int)2);
            ctx->SetU64(31, 1078800);
            ctx->SetS32(4, ctx->GetS32(4) + 132);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            var r_r3_4 = ctx->GetU64(3) == ctx->GetU64(0);
            // A nonzero halfword forces state 8. A zero halfword keeps a current state above 8 and
            // otherwise sets 9; for example, state 4 becomes 9 and state 12 is kept.
            if (!r_r3_4)
            {
                ctx->SetS32(17, (int)8);
                goto L_4;
            }
            ctx->SetS32(2, (int)8);
            ctx->SetS32(3, (int)9);
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(17) ? (ulong)1 : 0);
            bool r_zero_9 = true;
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(17, ctx->GetU64(3));
            }
            if (r_zero_9)
            {
                goto L_4;
            }
        }
        // Record lookup on the offset-148 object: an index of -1 at +924+8 means no record and
        // yields flags of 0. Otherwise the flags are read at index*208 plus the base from +924+76,
        // plus 56; for example, index 3 reads base+680.
        ctx->SetS32(3, (int)-1);
        ctx->SetS32(4, ctx->GetS32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        var r_r2_12 = ctx->GetU64(5) == ctx->GetU64(3);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        if (!r_r2_12)
        {
            ctx->SetS32(2, (int)208);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));
            // LO and HI are set as a 32-bit multiply leaves them; only the low word feeds the
            // address.
            var r_r10_0 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)r_r10_0;
            ctx->HI = (ulong)(int)(r_r10_0 >> 32);
            ctx->SetS32(2, (int)r_r10_0);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            bool r_zero_10 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
            if (r_zero_10)
            {
                goto L_0;
            }
        }
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        L_0:;
        // If flag 131072 is clear, or flag bit 0 is set, the state becomes 0; otherwise flag value
        // 32 chooses between 5 and 7. The lookup is repeated before each test because r2 and r3
        // are reused.
        ctx->SetS32(2, (int)131072);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        var r_r2_13 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(6) + 924);
        if (!r_r2_13)
        {
            ctx->SetS32(2, (int)-1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            var r_r3_5 = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, (int)208);
            if (!r_r3_5)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                var r_r10_1 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)r_r10_1;
                ctx->HI = (ulong)(int)(r_r10_1 >> 32);
                ctx->SetS32(2, (int)r_r10_1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                bool r_zero_11 = true;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                if (r_zero_11)
                {
                    goto L_1;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L_1:;
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            var r_r2_14 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(6) + 924);
            if (r_r2_14)
            {
                goto L_2;
            }
        }
        // Shared exit for both ways of reaching state 0.
        bool r_zero_12 = true;
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (r_zero_12)
        {
            goto L_4;
        }
        L_2:;
        ctx->SetS32(2, (int)-1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        var r_r3_6 = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, (int)208);
        if (!r_r3_6)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
            var r_r10_2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)r_r10_2;
            ctx->HI = (ulong)(int)(r_r10_2 >> 32);
            ctx->SetS32(2, (int)r_r10_2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            bool r_zero_13 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
            if (r_zero_13)
            {
                goto L_3;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_3:;
        ctx->SetU64(3, ctx->GetU64(2) & 32UL);
        // State 5 by default, 7 when flag value 32 is set.
        ctx->SetS32(17, (int)5);
        ctx->SetS32(2, (int)7);
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(17, ctx->GetU64(2));
        }
        L_4:;
        // L_4 reloads the stored state, while L_5 is entered with it already in r2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        L_5:;
        var r_r2_15 = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // A change goes through sub_0010AD18(object, new state) before the new value is stored, so
        // the callee still sees the old state at offset 196.
        if (!r_r2_15)
        {
            ctx->SetU64(31, 1079032);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0010AD18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(17));
        }
        // States 0 to 18 index 4-byte entries at 4849664 + 29424; for example, state 5 reads
        // base+20. The unsigned compare also rejects negative states, which then go straight to
        // the shared call below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        ctx->SetU64(2, ctx->GetU64(3) < 19UL ? (ulong)1 : 0);
        var r_r2_16 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)4849664);
        if (!r_r2_16)
        {
            ctx->SetS32(3, (int)(int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 29424);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Known targets map to the handler labels below. Any other address hands control to
            // the dispatcher, and this method returns without running its epilogue.
            switch ((uint)ctx->GetU32(4))
            {
            case 1079076: goto L_6;
            case 1079104: goto L_7;
            case 1079128: goto L_8;
            case 1079152: goto L_9;
            case 1079168: goto L_10;
            case 1079184: goto L_11;
            case 1079200: goto L_12;
            case 1079224: goto L_13;
            case 1079248: goto L_14;
            case 1079272: goto L_15;
            case 1079296: goto L_16;
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            L_6:;
            // Handler called through table offsets 376 and 380, with the same first-argument
            // adjustment as the other indirect calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
            var r_r5_1 = ctx->GetU32(3);
            ctx->SetU64(31, 1079096);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r_r5_1, ctx, ram);
            bool r_zero_14 = true;
            // Each handler reloads the object's first word into r2, because the call after L_17
            // reads its table from r2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_14)
            {
                goto L_17;
            }
            L_7:;
            // Most handlers call sub_0011F290 on the object and then a handler-specific routine;
            // some call only one of the two.
            ctx->SetU64(31, 1079112);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            ctx->SetU64(31, 1079120);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00108238(ctx, ram);
            bool r_zero_15 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_15)
            {
                goto L_17;
            }
            L_8:;
            ctx->SetU64(31, 1079136);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            ctx->SetU64(31, 1079144);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00107CE8(ctx, ram);
            bool r_zero_16 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_16)
            {
                goto L_17;
            }
            L_9:;
            ctx->SetU64(31, 1079160);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            bool r_zero_17 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_17)
            {
                goto L_17;
            }
            L_10:;
            ctx->SetU64(31, 1079176);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001099A8(ctx, ram);
            bool r_zero_18 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_18)
            {
                goto L_17;
            }
            L_11:;
            ctx->SetU64(31, 1079192);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00109D20(ctx, ram);
            bool r_zero_19 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_19)
            {
                goto L_17;
            }
            L_12:;
            ctx->SetU64(31, 1079208);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            ctx->SetU64(31, 1079216);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0010A618(ctx, ram);
            bool r_zero_20 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_20)
            {
                goto L_17;
            }
            L_13:;
            ctx->SetU64(31, 1079232);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            ctx->SetU64(31, 1079240);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001094C0(ctx, ram);
            bool r_zero_21 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_21)
            {
                goto L_17;
            }
            L_14:;
            ctx->SetU64(31, 1079256);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            ctx->SetU64(31, 1079264);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0010AE38(ctx, ram);
            bool r_zero_22 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_22)
            {
                goto L_17;
            }
            L_15:;
            ctx->SetU64(31, 1079280);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            ctx->SetU64(31, 1079288);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00108DE0(ctx, ram);
            bool r_zero_23 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (r_zero_23)
            {
                goto L_17;
            }
            L_16:;
            ctx->SetU64(31, 1079304);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
        }
        // States 19 and above, and the last handler, arrive here and load the first word
        // themselves.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        L_17:;
        // Runs for every state: the function at table offset 388, with the first argument adjusted
        // by the signed halfword at 384.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 384));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 388));
        var r_r5_2 = ctx->GetU32(3);
        ctx->SetU64(31, 1079324);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r_r5_2, ctx, ram);
        // A nonzero word at offset 184 skips the float updates and only restores registers.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
        var r_r2_17 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!r_r2_17)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        else
        {
            // A nonzero word at offset 180 is cleared here, so the refresh below runs once each
            // time the word is set.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
            var r_r3_7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)5308416);
            if (!r_r3_7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // f20 starts as zero bits and takes the float at offset 32 of sub_002537D0's
                // result only when sub_00253730 returns nonzero.
                ctx->SetFpuBits(20, ctx->GetU32(0));
                // The integer words at 196 and 200 of the offset-144 object stay in s2 and s3
                // across the calls. They are converted to floats for offsets 168 and 172, and
                // offset 176 receives f20.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196));
                ctx->SetU64(31, 1079376);
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 200));
                sub_00253730(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                var r_r2_18 = ctx->GetU64(17) == ctx->GetU64(0);
                if (!r_r2_18)
                {
                    ctx->SetU64(31, 1079396);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                    sub_00253708(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1079408);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_002537D0(ctx, ram);
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
                }
                ctx->SetFpuBits(1, ctx->GetU32(18));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetFpuBits(20));
                ctx->SetFpuBits(0, ctx->GetU32(19));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetFpuBits(0));
                // r3 is set again after the calls, because both paths need it as the high part of
                // the global block address.
                ctx->SetS32(3, (int)5308416);
            }
            ctx->SetFpuBits(20, ctx->GetU32(0));
            // r17 now points into a global block whose words at 1016, 1020 and 1024 select how f20
            // is produced; f20 restarts at zero bits.
            ctx->SetS32(17, ctx->GetS32(3) + 19760);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1016));
            var r_r2_19 = ctx->GetU64(2) == ctx->GetU64(0);
            if (r_r2_19)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));
            }
            else
            {
                ctx->SetU64(31, 1079480);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // With word 1016 nonzero, sub_0010EB58 runs, then sub_0011F9F8 receives the
                // object, its fields from offset 168 and the stack buffer at sp.
                sub_0010EB58(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1079496);
                ctx->SetS32(5, (int)ctx->GetS32(16) + 168);
                sub_0011F9F8(ctx, ram);
                // The float at offset 220, times a constant, is stored to sp+8. sub_0018C4E8 then
                // receives sp, sp+16, the offset-148 object plus 1116 and a constant in f12.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 220));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(1, (int)1031798784);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(5, (int)ctx->GetS32(29) + 16);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetS32(1, (int)1148846080);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(6, (int)ctx->GetS32(6) + 1116);
                ctx->SetU64(31, 1079544);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
                sub_0018C4E8(ctx, ram);
                var r_r2_20 = ctx->GetU64(2) == ctx->GetU64(0);
                if (r_r2_20)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));
                }
                else
                {
                    // With a nonzero result, F1 takes the float at sp+16. If word 1024 is zero and
                    // word 1020 is nonzero, f20 is what sub_0010EA28 leaves in f0; otherwise f20
                    // is F1 times a constant.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1024));
                    var r_r2_21 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    if (r_r2_21)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1020));
                        var r_r2_22 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!r_r2_22)
                        {
                            ctx->SetU64(31, 1079584);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0010EA28(ctx, ram);
                            bool r_zero_24 = true;
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                            if (r_zero_24)
                            {
                                goto L_18;
                            }
                        }
                    }
                    ctx->SetS32(1, (int)1098907648);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[20] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    L_18:;
                    // f20 is stored at offset 204 of the object pointed to by word 912 of the
                    // offset-148 object.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 912));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 204, ctx->GetFpuBits(20));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));
                }
            }
            // Copies offsets 168 and 172 to 212 and 216 and writes offset 176 plus f20 to 220.
            // When word 1016 is zero or sub_0018C4E8 returns zero, f20 still holds zero bits.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 212, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 216, ctx->GetFpuBits(1));
            ctx->SetU64(31, 1079656);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 220, ctx->GetFpuBits(0));
            // If sub_00253730 returns nonzero for the offset-144 object, bit 7 of the unsigned
            // halfword read through sub_00215868 with selector 42 clears offset 220 to zero bits.
            sub_00253730(ctx, ram);
            var r_r2_23 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(2) + 132);
            if (!r_r2_23)
            {
                ctx->SetU64(31, 1079672);
                ctx->SetS32(5, (int)42);
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 7);
                ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                var r_r2_24 = ctx->GetU64(3) == ctx->GetU64(0);
                if (!r_r2_24)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 220, ctx->GetU32(0));
                }
            }
            // sub_00121D38 receives the word at 1716 and the committed state from 196.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1716));
            ctx->SetU64(31, 1079704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
            sub_00121D38(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1948));
            var r_r2_25 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_00491860(object, 0) runs only when word 1948 of the offset-148 object is
            // nonzero.
            if (!r_r2_25)
            {
                ctx->SetU64(31, 1079728);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00491860(ctx, ram);
            }
            ctx->SetU64(31, 1079736);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_001079D8 runs last on this path; s0 is restored in each branch because the
            // object pointer is needed until then.
            sub_001079D8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        // The epilogue reads back the prologue offsets, releases the 128 bytes and lets the
        // dispatcher resume at the saved return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
