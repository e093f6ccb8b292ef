/*
 * Runs a routine over a CPU context and emulated RAM that returns at once when its fifth or third
 * argument is zero. Otherwise it calls one of two function pointers found through the second
 * argument, then walks an array of 32-byte entries reached through the first argument, passing
 * entries to sub_00409DE0 unless their 64-byte record has flag bit 8 set. When both the word at
 * first argument + 28 and the word read from a fixed address are nonzero, it first builds four
 * floats on the stack from a vector at that address. It then hands a stack buffer to sub_003DA6B8,
 * sub_003DA6E8 and sub_003DA7C0, and follows a linked list kept in that buffer. Registers 16 to 21
 * and the return address are saved in a 144-byte frame and restored before returning through
 * OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
public static void sub_004437E0(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true the whole body is skipped, frame setup included, so nothing is
    // pushed or restored.
    if (RuntimeDispatcher.CheckEntry(0x4437E0, ctx, ram)) return;

    // Register 29 serves as the stack pointer: 144 bytes are reserved here and given back at the
    // end. Offsets 0 to 31 hold scratch data, 32 holds the return address, and 48 to 143 hold the
    // six saved vector registers.
    ctx->SetS32(29, (ctx->GetS32(29)) + (-144));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
    // Adding register 0, which reads as zero, copies a value; the arguments in registers 4 to 8
    // are moved into 18, 17, 20, 21 and 6 so they survive the calls below.
    ctx->SetU64(20, (ctx->GetU64(6)) + (ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
    ctx->SetU64(17, (ctx->GetU64(5)) + (ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
    ctx->SetU64(18, (ctx->GetU64(4)) + (ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
    ctx->SetU64(21, (ctx->GetU64(7)) + (ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
    ctx->SetU64(6, (ctx->GetU64(8)) + (ctx->GetU64(0)));
    // A zero fifth argument (register 8) sends control straight to the restore sequence.
    var cond_4475a0 = ctx->GetU64(6) == 0u;
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
    if (!cond_4475a0) {
        var cond_4475b0 = ctx->GetU64(20) == 0u;
        // This reload of register 16 matters only for the early exit just below; the continuing
        // path reuses the register as a loop index and reloads it again before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        if (cond_4475b0) {
            goto label_4475dc;
        }
        // The word at first argument + 156 chooses the slot pair inside the object at second
        // argument + 96: offsets 224/228 when the word is nonzero, 240/244 when it is zero.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156u))));
        var cond_4475c4 = ctx->GetU64(2) == 0u;
        ctx->SetU64(5, (ctx->GetU64(20)) + (ctx->GetU64(0)));
        if (!cond_4475c4) {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u))));
            // The signed halfword is added to the second argument to form register 4 for the
            // indirect call, and the word after it is the call target.
            ctx->SetS32(4, (int)unchecked((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u))));
            var t0_437f4 = ctx->GetU32(3);
            // Register 31 receives a return address value before every call.
            ctx->SetU64(31, 4470848ul);
            ctx->SetS32(4, (ctx->GetS32(17)) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0_437f4, ctx, ram);
            bool delay_4475d4 = true;
            // Both branches load the same fixed base into register 2 before meeting at
            // label_4475d4.
            ctx->SetS32(2, 4849664);
            if (delay_4475d4) { goto label_4475d4; }
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u))));
        ctx->SetS32(4, (int)unchecked((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u))));
        var t0_43820 = ctx->GetU32(3);
        ctx->SetU64(31, 4470876ul);
        ctx->SetS32(4, (ctx->GetS32(17)) + (ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_43820, ctx, ram);
        ctx->SetS32(2, 4849664);
    label_4475d4: ;
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u))));
        var cond_437cc = ctx->GetU64(3) == 0u;
        // Offset 4294966844 wraps to -452 in 32-bit addition, so this reads the word 452 bytes
        // below the base. If that word or the one at first argument + 28 is zero, control takes
        // the plain walk further down.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966844u))));
        if (!cond_437cc) {
            var cond_437e8 = ctx->GetU64(2) == 0u;
            if (cond_437e8) {
                ctx->SetS32(2, (ctx->GetS32(18)) + (76));
                goto label_437f0;
            }
            // The paired left/right loads and stores copy eight possibly unaligned bytes from
            // pointer + 656 to stack 0. The word at + 664 goes to stack 8, which gives three
            // floats at stack 0, 4 and 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 663u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 656u);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 664u))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
            ctx->SetS32(3, (ctx->GetS32(2)) + (640));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // F1 holds the square root of the sum of squares. For (3,4,0) that is sqrt(9+16+0) =
            // 5.
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // F0 was zeroed through register 0, so a zero length skips the division and leaves the
            // components as loaded. A nonzero length scales each component by the constant divided
            // by that length.
            bool _c_lt = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            ctx->Cop1Condition = _c_lt;
            var cond_43798 = ctx->Cop1Condition;
            if (cond_43798) {
                goto label_437b4;
            }
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // The scaled components return to their places: F2 (first) to stack 0, F0 (second) to
            // 4, and F1 (third) to 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        label_437b4:
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(4, (ctx->GetS32(29)) + (16));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            // Stack 12 briefly holds the constant and is overwritten at the end of this block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 640u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // Stack 12 receives the negated dot product of the stack vector with the floats at
            // pointer + 640. For stack (0,1,0) and floats (2,5,7) the result is -(0*2+1*5+0*7) =
            // -5.
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
            ctx->SetU64(31, 4471112ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(0));
            // sub_003DA6B8 receives stack + 16 in register 4, which was set earlier in this block.
            sub_003DA6B8(ctx, ram);
            ctx->SetS32(3, (ctx->GetS32(18)) + (76));
            // The entry count is the word at first argument + 80, read through register 19, which
            // points at + 76. A count of zero or less skips the loop.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u))));
            var cond_43904 = (long)ctx->GetS64(2) <= 0L;
            ctx->SetU64(19, (ctx->GetU64(3)) + (ctx->GetU64(0)));
            if (!cond_43904) {
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u))));
            label_43900:
                ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(16)) << (int)(5 & 31))));
                ctx->SetS32(4, (ctx->GetS32(3)) + (ctx->GetS32(2)));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u))));
                var cond_43938 = (long)ctx->GetS64(2) < 0L;
                // The entry's word at + 12 selects a 64-byte record: value 2 gives 2 << 6 = 128.
                // That offset is added to the fourth argument for flags and to the third argument
                // for floats; a negative value goes to sub_00409DE0 instead.
                ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(2)) << (int)(6 & 31))));
                if (!cond_43938) {
                    ctx->SetS32(3, (ctx->GetS32(6)) + (ctx->GetS32(21)));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u))));
                    ctx->SetU64(2, (ctx->GetU64(2)) & (8ul));
                    var cond_4393c = ctx->GetU64(2) == 0u;
                    // With flag bit 8 set at record + 60, the entry gets no call at all.
                    if (!cond_4393c) {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u))));
                        goto label_43a6c;
                    }
                    ctx->SetS32(2, (ctx->GetS32(6)) + (ctx->GetS32(20)));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                    ctx->SetS32(3, (ctx->GetS32(2)) + (48));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetU64(5, (ctx->GetU64(4)) + (ctx->GetU64(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetS32(4, (ctx->GetS32(29)) + (16));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    ctx->SetS32(6, 1);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                    ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
                    ctx->SetU64(31, 4471252ul);
                    // F12 is the dot product of the stack vector with the floats at record + 48,
                    // 52 and 56, plus stack 12. sub_003DA6E8 receives it together with the buffer
                    // in register 4, the entry in register 5 and 1 in register 6.
                    ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[2]);
                    sub_003DA6E8(ctx, ram);
                    bool delay_43a6c = true;
                    // The count is reread after every entry, so a callee that changes first
                    // argument + 80 moves the loop bound.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u))));
                    if (delay_43a6c) { goto label_43a6c; }
                }
                ctx->SetU64(31, 4471268ul);
                // Register 4 still holds the entry pointer, and register 5 gets the second
                // argument.
                ctx->SetU64(5, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                sub_00409DE0(ctx, ram);
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u))));
            label_43a6c: ;
                ctx->SetS32(16, (ctx->GetS32(16)) + (1));
                // The signed comparison keeps the loop running while index + 1 is less than the
                // freshly read count.
                ctx->SetU64(2, (((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(2))) ? (1UL) : (0UL)));
                var cond_43984 = ctx->GetU64(2) == 0u;
                if (!cond_43984) {
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u))));
                    goto label_43900;
                }
            }
            // The word at stack 20, inside the buffer handed to the callees, heads a list. Each
            // node supplies the argument for sub_00409DE0 at + 24 and the next node at + 12, and
            // the walk ends at zero.
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u))));
            var cond_43a84 = ctx->GetU64(16) == 0u;
            if (!cond_43a84) {
            label_43aa4:
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u))));
                ctx->SetU64(31, 4471312ul);
                ctx->SetU64(5, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                sub_00409DE0(ctx, ram);
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u))));
                var cond_43ac0 = ctx->GetU64(16) == 0u;
                if (!cond_43ac0) {
                    goto label_43aa4;
                }
            }
            ctx->SetU64(31, 4471336ul);
            ctx->SetS32(4, (ctx->GetS32(29)) + (16));
            // sub_003DA7C0 receives the same buffer. Register 16 is then restored and control
            // joins the restore sequence after its first reload.
            sub_003DA7C0(ctx, ram);
            bool delay_43adc = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            if (delay_43adc) { goto label_4475dc; }
        }
        // This walk matches the one above, except that a non-negative index with a clear flag also
        // goes to sub_00409DE0, and no float work or buffer is involved.
        ctx->SetS32(2, (ctx->GetS32(18)) + (76));
        label_437f0:
        ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u))));
        var cond_43844 = (long)ctx->GetS64(3) <= 0L;
        ctx->SetU64(19, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        if (!cond_43844) {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u))));
        label_43840:
            ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(16)) << (int)(5 & 31))));
            ctx->SetS32(4, (ctx->GetS32(3)) + (ctx->GetS32(2)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u))));
            var cond_4387c = (long)ctx->GetS64(2) < 0L;
            ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(2)) << (int)(6 & 31))));
            if (!cond_4387c) {
                ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(21)));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u))));
                ctx->SetU64(3, (ctx->GetU64(3)) & (8ul));
                var cond_4389c = ctx->GetU64(3) == 0u;
                if (!cond_4389c) {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u))));
                    goto label_438a0;
                }
            }
            ctx->SetU64(31, 4471416ul);
            ctx->SetU64(5, (ctx->GetU64(17)) + (ctx->GetU64(0)));
            sub_00409DE0(ctx, ram);
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u))));
        label_438a0: ;
            ctx->SetS32(16, (ctx->GetS32(16)) + (1));
            // As above, the count is reread from first argument + 80 on each pass before this
            // comparison.
            ctx->SetU64(2, (((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(2))) ? (1UL) : (0UL)));
            var cond_43828 = ctx->GetU64(2) == 0u;
            if (!cond_43828) {
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u))));
                goto label_43840;
            }
        }
    }
    // Only paths that fall through here need this reload; the others already restored register 16
    // before jumping to the label.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    label_4475dc: ;
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    // The return address is restored before the frame is released, and OnReturn then continues at
    // it.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetS32(29, (ctx->GetS32(29)) + (144));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
}
}
