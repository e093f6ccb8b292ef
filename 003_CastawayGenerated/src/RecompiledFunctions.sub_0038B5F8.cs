/*
 * Applies one of twelve update operations to a structure whose address arrives in register 4,
 * choosing the operation by the index in register 5 and using the float in f12 as the operand. It
 * builds a 96-byte stack frame that saves registers 16, 17, 31 and f20 to f23, then reads a code
 * address from a 12-entry word table in emulated RAM. The switch jumps to the matching labelled
 * block, and any address it does not know is handed to the runtime dispatcher. Most blocks first
 * record in bit 16 of the word at offset 92 whether register 6 was nonzero. They then rewrite
 * float fields between offsets 16 and 68, some by rescaling a two-component pair to a new length
 * and some through helper calls. Every labelled block ends in the shared epilogue, which restores
 * the saved registers and reports the return address to the dispatcher.
 */
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0038B5F8(CpuContext* ctx, byte* ram)
    {
        // When the runtime dispatcher claims this entry address, it has already handled the call.
        // In that case the whole body is skipped, including the frame allocation below.
        if (RuntimeDispatcher.CheckEntry(3716600u, ctx, ram))
            return;
        // Allocates a 96-byte frame on the emulated stack in register 29. Every save below and
        // every restore in the epilogue uses offsets into this frame, so the two must change
        // together if the layout changes.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Unsigned bounds check on the selector in register 5: the result is 1 only for 0 to 11,
        // one per table entry. A negative selector compares as a huge unsigned value and fails, so
        // control drops straight to the epilogue having changed nothing in the structure.
        ctx->SetU64(2, (ctx->GetU64(5) < 12UL ? 1UL : 0UL));
        // The saves are interleaved with the setup. Register 16 goes to frame offset 48, register
        // 17 to 32, the return address to 16, and f20, f21, f22 and f23 to 64, 72, 80 and 88.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(22));
        // Register 16 holds the structure pointer for the whole body, because register 4 is reused
        // for table lookups and call arguments.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // The float operand is copied from f12 into f22, a register this method saves, so it
        // survives the helper calls made by several cases.
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, 5111808);
            // Each table entry is a 4-byte word, so the selector is multiplied by 4. With selector
            // 3, register 3 becomes 12 plus the table base, and the fourth word is read.
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 13232);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // The word read is a code address, not an index; the switch maps each known address to
            // its labelled block.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 3716676u: goto L0;
                case 3717076u: goto L3;
                case 3717496u: goto L8;
                case 3717824u: goto L11;
                case 3718032u: goto L14;
                case 3718244u: goto L17;
                case 3718284u: goto L18;
                case 3718324u: goto L19;
                case 3718400u: goto L20;
                case 3718424u: goto L21;
                case 3718448u: goto L22;
                case 3718472u: goto L23;
            }
            // An address outside the known set is passed to the dispatcher. Control then leaves
            // without running the epilogue, so nothing saved in the frame is restored by this
            // method on that path.
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
            L0: ;
            // The mask built below is all ones except bit 16, so the AND clears bit 16 of the word
            // at offset 92. Register 4 becomes 1 when register 6 is nonzero (unsigned 0 < r6), is
            // shifted up to bit 16 and is ORed back. For example, r6 = 5 sets the bit and r6 = 0
            // leaves it clear.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(3, -131072);
            // f20 is zeroed from register 0 and serves as the zero for this block's comparisons;
            // its caller value comes back in the epilogue.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            // A negative operand ends the block after only the flag update. The branch tests a
            // saved copy of the condition because the next comparison overwrites Cop1Condition.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[20]);
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            bool cond_3716692 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(2));
            if (cond_3716692)
                goto L24;
            // An operand exactly equal to zero is replaced by a constant assembled from two
            // immediate halves in register 1; any other value passes through unchanged.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[20]);
            bool cond_3716716 = !ctx->Cop1Condition;
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!cond_3716716)
            {
                ctx->SetS32(1, 953221120);
                ctx->SetU64(1, (ctx->GetU64(1) | 46871UL));
                ctx->SetFpuBits(22, ctx->GetU32(1));
            }
            // Register 31 is set to the address after the call before each helper call. Register 5
            // points at the frame base, so the helper receives the structure in register 4 and the
            // frame as its second argument. The floats at frame offsets 8 and 0 are read back
            // afterwards, and their difference goes into f2.
            ctx->SetU64(31, 3716756UL);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0038B190(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            // When the two read-back values are equal, so the difference is zero, nothing is
            // written to the structure. Register 16 is reloaded here and control joins the
            // epilogue just past its own reload of that register.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                goto L25;
            }
            // f7 keeps the value at offset 20 for the rescaling after L2. If either the field at
            // 20 or the field at 24 is nonzero, the L1 path rescales; only when both are zero does
            // the code fall through to the recursive path.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
            bool cond_3716844 = !ctx->Cop1Condition;
            ctx->SetFpuBits(7, ctx->GetFpuBits(0));
            if (cond_3716844)
                goto L1;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
            bool cond_3716860 = !ctx->Cop1Condition;
            ctx->SetS32(2, ctx->GetS32(16) + 16);
            if (cond_3716860)
                goto L1;
            // With both fields zero, a scale is computed as the operand divided by the difference.
            // It is raised to a constant floor: any result below the constant is replaced by it.
            ctx->F[12] = Ps2Float.Div(ctx->F[22], ctx->F[2]);
            ctx->SetS32(1, 953221120);
            ctx->SetU64(1, (ctx->GetU64(1) | 46871UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
            if (ctx->Cop1Condition)
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            // The field at offset 16 is multiplied by the scale and by a second constant, then
            // floored again by a third constant. The result becomes the f12 operand of the
            // recursive call at L4, with selector 2.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->SetS32(1, 1066401792);
            ctx->SetU64(1, (ctx->GetU64(1) | 60879UL));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
            if (ctx->Cop1Condition)
                ctx->SetFpuBits(12, ctx->GetFpuBits(2));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            const bool cond_3716900 = true;
            ctx->SetS32(5, 2);
            if (cond_3716900)
                goto L4;
            L1: ;
            // Register 2 points at offset 16, so +0, +4 and +8 from it address the fields at 16,
            // 20 and 24. f1 takes the value at 20, which is zero when only the field at 24 is
            // nonzero.
            ctx->SetS32(2, (ctx->GetS32(16) + 16));
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                else
                {
                    // When both fields are zero, the length is taken as the value at offset 16
                    // itself instead of a square root.
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    const bool cond_3716904 = true;
                    ctx->SetFpuBits(1, ctx->GetFpuBits(3));
                    if (cond_3716904)
                        goto L2;
                }
            }
            // Computes the length of the pair (value at 16, f1); for 3 and 4, f1 becomes sqrt(9 +
            // 16) = 5.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[0]);
            L2: ;
            // f4 and f5 are the pair's components divided by its length (0.6 and 0.8 for 3 and 4),
            // and f3 / f4 recovers the length. The new length is the old one plus (operand -
            // difference) / difference, floored at a constant. Each stored component is that
            // length times its unit factor, so the direction is kept: with operand 8 and
            // difference 4, length 6 gives 3.6 and 4.8.
            ctx->F[4] = Ps2Float.Div(ctx->F[3], ctx->F[1]);
            ctx->SetS32(1, 1066401792);
            ctx->SetU64(1, (ctx->GetU64(1) | 60879UL));
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[2]);
            ctx->F[5] = Ps2Float.Div(ctx->F[7], ctx->F[1]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Div(ctx->F[3], ctx->F[4]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[6]);
            if (ctx->Cop1Condition)
                ctx->SetFpuBits(1, ctx->GetFpuBits(6));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetFpuBits(0));
            const bool cond_3717068 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(1));
            if (cond_3717068)
                goto L24;
            // Same flag update, zero handling and helper call as L0. This block uses the
            // difference between frame offsets 12 and 4, kept in f4, and rewrites the fields at
            // offsets 28 and 24 instead of 16 and 20.
            L3: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(3, -131072);
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[20]);
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            bool cond_3717112 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(2));
            if (cond_3717112)
                goto L24;
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[20]);
            bool cond_3717136 = !ctx->Cop1Condition;
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!cond_3717136)
            {
                ctx->SetS32(1, 953221120);
                ctx->SetU64(1, (ctx->GetU64(1) | 46871UL));
                ctx->SetFpuBits(22, ctx->GetU32(1));
            }
            ctx->SetU64(31, 3717156UL);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0038B190(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[4] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            // A zero difference ends the block without writing the structure, as in L0.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                goto L25;
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
            bool cond_3717184 = !ctx->Cop1Condition;
            ctx->SetFpuBits(7, ctx->GetFpuBits(0));
            if (cond_3717184)
                goto L5;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
            bool cond_3717200 = !ctx->Cop1Condition;
            ctx->SetS32(2, ctx->GetS32(16) + 16);
            if (cond_3717200)
                goto L6;
            // When both fields are zero, the same scale and two floors are applied as in L0, but
            // to the field at offset 28. The recursion below then uses selector 3.
            ctx->F[12] = Ps2Float.Div(ctx->F[22], ctx->F[4]);
            ctx->SetS32(1, 953221120);
            ctx->SetU64(1, (ctx->GetU64(1) | 46871UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
            if (ctx->Cop1Condition)
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->SetS32(1, 1066401792);
            ctx->SetU64(1, (ctx->GetU64(1) | 60879UL));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
            if (ctx->Cop1Condition)
                ctx->SetFpuBits(12, ctx->GetFpuBits(2));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, 3);
            // Shared by L0 and L3: calls this method recursively with the structure in register 4,
            // the block's selector in register 5, register 6 set to 1 and the scaled value in f12.
            // The callee builds its own frame below this one. Afterwards register 16 is reloaded
            // from this frame and the epilogue is entered past its own reload.
            L4: ;
            ctx->SetU64(31, 3717324UL);
            ctx->SetS32(6, 1);
            sub_0038B5F8(ctx, ram);
            bool cond_3717328 = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (cond_3717328)
                goto L25;
            L5: ;
            ctx->SetS32(2, (ctx->GetS32(16) + 16));
            L6: ;
            // Same length computation as L1, except the length ends in f2 and the value at offset
            // 16 stays in f3.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                else
                {
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    const bool cond_3717276 = true;
                    ctx->SetFpuBits(2, ctx->GetFpuBits(3));
                    if (cond_3717276)
                        goto L7;
                }
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[0]);
            L7: ;
            // f5 is the value at 16 over the length, and f3 is the value at 20 over it. f2 becomes
            // the value at 28 divided by f5, plus (operand - difference) / difference, floored at
            // a constant.
            ctx->F[5] = Ps2Float.Div(ctx->F[3], ctx->F[2]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[4]);
            ctx->SetS32(1, 1066401792);
            ctx->SetU64(1, (ctx->GetU64(1) | 60879UL));
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Div(ctx->F[7], ctx->F[2]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[4]);
            ctx->F[2] = Ps2Float.Div(ctx->F[1], ctx->F[5]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[6]);
            if (ctx->Cop1Condition)
                ctx->SetFpuBits(2, ctx->GetFpuBits(6));
            // Offset 28 gets f2 times f5, and offset 24 gets f2 times the negated f3, so the
            // factor derived from offset 20 is stored with its sign flipped.
            ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(1));
            const bool cond_3717480 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(0));
            if (cond_3717480)
                goto L24;
            L8: ;
            // Flag update on bit 16 as in the other blocks, with registers 2, 3 and 4 in swapped
            // roles. The operand is then compared with two constants.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(2, -131072);
            ctx->SetS32(1, 1127481344);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(2)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(3)));
            bool cond_3717524 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(4));
            // Only an operand above the first constant or below the second reaches the two
            // helpers. The first helper gets the operand in f12; the second gets that result in
            // register 4 and a 64-bit word loaded from a fixed address in register 5.
            if (!cond_3717524)
            {
                ctx->SetS32(1, -1020002304);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
                if (!ctx->Cop1Condition)
                    goto L9;
            }
            ctx->SetU64(31, 3717572UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_003583B8(ctx, ram);
            ctx->SetS32(1, 5111808);
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(1) + 13280u));
            ctx->SetU64(31, 3717588UL);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0047AAA8(ctx, ram);
            L9: ;
            // After the range check, an operand above the first constant has another constant
            // subtracted from it; operands at or below it are unchanged.
            ctx->SetS32(1, 1127481344);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
            bool cond_3717556 = !ctx->Cop1Condition;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            if (!cond_3717556)
            {
                ctx->SetS32(1, 1135869952);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[22] = Ps2Float.Sub(ctx->F[22], ctx->F[0]);
            }
            // The pointer at offset 96 is created on first use. When it is zero, a helper is
            // called with register 5 = 4 and with register 4 loaded from a fixed address. Its
            // result is stored at offset 96 and then read back.
            if (ctx->GetU64(2) != ctx->GetU64(0))
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            else
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 4);
                ctx->SetU64(31, 3717648UL);
                // The 32-bit address addition wraps, so this large immediate acts as a subtraction
                // of 26344 from the upper-half base.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            }
            ctx->SetS32(17, (ctx->GetS32(16) + 16));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // The possibly adjusted operand is stored through the pointer at offset 96 before f22
            // is multiplied by a constant for the helpers below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(22));
            ctx->SetS32(1, 1015939072);
            ctx->SetU64(1, (ctx->GetU64(1) | 64052UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);
            bool cond_3717668 = !ctx->Cop1Condition;
            ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            // When the fields at 20 and 24 are both zero, f23 is a fixed constant. Otherwise a
            // helper is given the address of offset 16 and returns a float in f0, and f23 becomes
            // the value at 16 divided by that float.
            if (!cond_3717668)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(23, ctx->GetU32(1));
                    const bool cond_3717712 = true;
                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    if (cond_3717712)
                        goto L10;
                }
            }
            ctx->SetU64(31, 3717740UL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0038D3D8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->F[23] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            L10: ;
            // Both the value at 16 (in f21) and the value at 28 (in f20) are divided by f23 before
            // the helper calls.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            ctx->F[21] = Ps2Float.Div(ctx->F[21], ctx->F[23]);
            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[23]);
            ctx->SetU64(31, 3717772UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            // Two helpers each take the scaled operand in f12 and return their result in f0. The
            // first result is moved to f23 because the second call overwrites f0.
            sub_0035D600(ctx, ram);
            ctx->SetFpuBits(23, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3717784UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D7F0(ctx, ram);
            // Let a and b be the divided values at 16 and 28, p the first helper result and q the
            // second. The block stores 16 = a*p, 20 = a*q, 28 = b*p and 24 = -b*q. For example, a
            // = 2, b = 1, p = 0 and q = 1 give 0, 2, 0 and -1.
            ctx->F[1] = Ps2Float.Neg(ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[23]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[23]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(20));
            const bool cond_3717852 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(21));
            if (cond_3717852)
                goto L24;
            L11: ;
            // Flag update on bit 16 as before; the operand is then multiplied by a constant.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(2, -131072);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(2)));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, (ctx->GetU64(1) | 55050UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(4));
            bool cond_3717924 = !ctx->Cop1Condition;
            ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            // If the value at 20 is nonzero, or it is zero but the value at 24 is nonzero, the
            // pair is rescaled at L12. If both are zero, the scaled operand is written straight to
            // offset 16.
            if (!cond_3717924)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);
                bool cond_3717948 = !ctx->Cop1Condition;
                ctx->SetS32(2, ctx->GetS32(16) + 16);
                if (cond_3717948)
                    goto L12;
                const bool cond_3717964 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(22));
                if (cond_3717964)
                    goto L24;
            }
            ctx->SetS32(2, (ctx->GetS32(16) + 16));
            L12: ;
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                else
                {
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    const bool cond_3717992 = true;
                    ctx->SetFpuBits(2, ctx->GetFpuBits(3));
                    if (cond_3717992)
                        goto L13;
                }
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[0]);
            L13: ;
            // Rescales the pair to the scaled operand: offset 16 gets operand times (value at 16 /
            // length), and offset 20 gets operand times (value at 20 / length). For 3 and 4 with
            // an operand of 10, the stored values are 6 and 8.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->F[1] = Ps2Float.Div(ctx->F[3], ctx->F[2]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[22], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(1));
            const bool cond_3718012 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetFpuBits(0));
            if (cond_3718012)
                goto L24;
            L14: ;
            // Same as L11, but the results go to offsets 28 and 24; when both fields are zero,
            // offset 28 gets the scaled operand.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(2, -131072);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(2)));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, (ctx->GetU64(1) | 55050UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(4));
            bool cond_3718188 = !ctx->Cop1Condition;
            ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            if (!cond_3718188)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);
                bool cond_3718212 = !ctx->Cop1Condition;
                ctx->SetS32(2, ctx->GetS32(16) + 16);
                if (cond_3718212)
                    goto L15;
                const bool cond_3718228 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(22));
                if (cond_3718228)
                    goto L24;
            }
            ctx->SetS32(2, (ctx->GetS32(16) + 16));
            L15: ;
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                else
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    const bool cond_3718256 = true;
                    ctx->SetFpuBits(3, ctx->GetFpuBits(2));
                    if (cond_3718256)
                        goto L16;
                }
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[0]);
            L16: ;
            // Offset 28 gets operand times (value at 16 / length), and offset 24 gets operand
            // times the negated (value at 20 / length). For 3 and 4 with an operand of 10, the
            // stored values are 6 and -8.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->F[1] = Ps2Float.Div(ctx->F[3], ctx->F[2]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[22], ctx->F[1]);
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            const bool cond_3718308 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(0));
            if (cond_3718308)
                goto L24;
            L17: ;
            // Flag update, then the operand is stored unchanged at offset 32; L18 does the same
            // for offset 36.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(3, -131072);
            ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(22));
            const bool cond_3718380 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(2));
            if (cond_3718380)
                goto L24;
            L18: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(3, -131072);
            ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(22));
            const bool cond_3718416 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(2));
            if (cond_3718416)
                goto L24;
            L19: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(3, -131072);
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(6) ? 1UL : 0UL));
            ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            // After the flag update, a negative operand stores zero at offset 40. Otherwise offset
            // 40 gets the operand times a constant.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            bool cond_3718472 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(2));
            if (cond_3718472)
            {
                const bool cond_3718484 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetFpuBits(0));
                if (cond_3718484)
                    goto L24;
            }
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, (ctx->GetU64(1) | 55050UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            const bool cond_3718500 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetFpuBits(0));
            if (cond_3718500)
                goto L24;
            L20: ;
            // L20, L21 and L22 each store the operand times one shared constant, at offsets 60, 64
            // and 68. Unlike the other blocks, they leave the flag word at 92 untouched.
            ctx->SetS32(1, 998244352);
            ctx->SetU64(1, (ctx->GetU64(1) | 32897UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            const bool cond_3718512 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetFpuBits(0));
            if (cond_3718512)
                goto L24;
            L21: ;
            ctx->SetS32(1, 998244352);
            ctx->SetU64(1, (ctx->GetU64(1) | 32897UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            const bool cond_3718524 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetFpuBits(0));
            if (cond_3718524)
                goto L24;
            L22: ;
            ctx->SetS32(1, 998244352);
            ctx->SetU64(1, (ctx->GetU64(1) | 32897UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            const bool cond_3718536 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetFpuBits(0));
            if (cond_3718536)
                goto L24;
            L23: ;
            // Passes the operand in f12 to a helper, then hands its result in register 4 to a
            // second helper.
            ctx->SetU64(31, 3718480UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_003583B8(ctx, ram);
            // Register 5 is a 64-bit constant formed by shifting the 16-bit immediate left by 46
            // bits; a 32-bit shift could not produce it.
            ctx->SetU64(5, (ctx->GetU64(0) | 65408UL));
            ctx->SetU64(5, (ctx->GetU64(5) << 46));
            ctx->SetU64(31, 3718496UL);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00357E58(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            // Bit 20 of the word at 92 records whether the second helper's result is positive. The
            // signed test gives 1 for values below 1, the XOR inverts that, and the mask (all ones
            // except bit 20) clears the old bit. A result of 5 sets the bit; 0 or -3 clears it.
            ctx->SetU64(2, (ctx->GetS64(2) < 1L ? 1UL : 0UL));
            ctx->SetS32(3, -1114112);
            ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL));
            ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 20);
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(3)));
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(4));
        }
        // Common exit for every labelled block and for an out-of-range selector: reloads register
        // 16 from frame offset 48. L0, L3 and L4 enter at L25 because they have already done this
        // reload.
        L24: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    L25: ;
        // Restores register 17, the return address and f20 to f23 from the same offsets used at
        // entry, so the caller sees them unchanged.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        // Pops the 96-byte frame, then reports the restored return address so the dispatcher can
        // continue at the caller.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
