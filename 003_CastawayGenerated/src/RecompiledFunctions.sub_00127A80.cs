/*
 * Updates an object whose address arrives in register 4, keeping that address in register 18
 * throughout. It may refresh a byte through sub_00143BD8, may notify a related object through a
 * table-dispatched call, then calls sub_00143678. It then pushes four bytes and two call results
 * into the object referenced at offset 672, and finally sets the fields at offsets 724 and 20.
 * Registers 16 to 18 and 31 are saved in a 64-byte stack frame at entry and restored before
 * OnReturn. Each indirect call reads a table pointer from the target object, adds a signed
 * halfword from that table to the object address to form register 4, and jumps through the word
 * that follows it.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x00127A80
    public static void sub_00127A80(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled this address, the whole body is skipped,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00127A80, ctx, ram)) return;
        ctx-> SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // Register 18 holds the incoming object pointer across every call below, since callees
        // overwrite registers 2 to 6.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 700));
        ctx-> SetS32(2, ctx->GetS32(3) + -26);
        // The unsigned compare folds a range test into one check: codes 26 through 38 give 1,
        // while a code of 25 wraps to a huge value and gives 0, as does 39.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 13 ? 1 : 0));
        bool cond3_21 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 receives the code whether or not the branch is taken, and it is the argument
        // to sub_00143BD8.
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        if (!cond3_21) {
            ctx->SetU64(31, 0x00127AB4);
            // The code is recorded at 680 before the call, and afterwards the low byte of the
            // call's register-2 result is stored at 684.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 680, ctx->GetU32(3));
            sub_00143BD8(ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 684, (byte) ctx->GetU32(2));
        }
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 704));
        ctx-> SetS32(2, 5);
        // A value of 5 at offset 704 skips the whole notification block.
        if (ctx->GetU64(3) != ctx->GetU64(2)) {
            ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
            ctx-> SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            bool cond21_26 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 defaults to zero, so a zero word at +16 of the object found at offset 0
            // leaves no target and ends the block.
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond21_26) {
                ctx->SetU64(31, 0x00127AE0);
                sub_00145410(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            bool cond26_28 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx-> SetS32(4, ctx->GetS32(16) + 136);
            if (!cond26_28) {
                ctx->SetU64(31, 0x00127AF4);
                // The second argument is zero, and register 4 points 136 bytes into the object
                // returned by sub_00145410.
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001249A0(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 704));
                // Offset 704 is re-read after the calls. When it is 0, the indirect call is made
                // with argument 1 only if sub_001249A0 returned zero. For any other value, the
                // call is made with argument 0 only if that result is nonzero.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    bool cond28_42 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx-> SetS32(5, 1);
                    if (cond28_42) {
                        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
                        // The signed halfword at 440 adjusts the object pointer, and the word at
                        // 444 is the call target.
                        ctx-> SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440));
                        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444));
                        uint tgt40 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00127B20);
                        ctx-> SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tgt40, ctx, ram);
                    }
                } else {
                    bool cond33_45 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!cond33_45) {
                        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
                        ctx-> SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440));
                        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444));
                        uint tgt49 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00127B44);
                        ctx-> SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tgt49, ctx, ram);
                    }
                }
            }
        }
        // This call runs unconditionally, with the original object as its only argument.
        ctx->SetU64(31, 0x00127B4C);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00143678(ctx, ram);
        ctx-> SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672));
        // The remaining updates need a non-null object at offset 672.
        if (ctx->GetU64(6) != ctx->GetU64(0)) {
            ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 708));
            ctx-> SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
            ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
            uint tgt63 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00127B70);
            ctx-> SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt63, ctx, ram);
            // Offset 672 is re-read after each indirect call, because the registers that held it
            // are not preserved across calls.
            ctx-> SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 709));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 27, (byte) ctx->GetU32(2));
            ctx-> SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672));
            ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            // The byte just copied from 709 into +27 becomes the second argument, and the call's
            // result byte is stored at +25.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 27));
            ctx-> SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));
            ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));
            uint tgt81 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00127B98);
            ctx-> SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt81, ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 25, (byte) ctx->GetU32(2));
            ctx-> SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672));
            ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 25));
            ctx-> SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 416));
            ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420));
            // This call takes two byte arguments, +25 and +27, and its result goes to +26, so
            // these three fields must be filled in this order.
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27));
            uint tgt93 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00127BBC);
            ctx-> SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt93, ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26, (byte) ctx->GetU32(2));
            // Bytes 710 and 711 are copied directly into +28 and +29.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 710));
            ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 28, (byte) ctx->GetU32(2));
            ctx-> SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 711));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 29, (byte) ctx->GetU32(2));
        }
        ctx-> SetS32(1, unchecked((int)1008926720));
        // The OR supplies the low 16 bits of the 32-bit pattern whose upper half was loaded above.
        // The pattern goes to FPU register 0 and is stored as raw bits at offset 20.
        ctx->SetU64(1, (ctx->GetU64(1) | 55050));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx-> SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 724, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetFpuBits(0));
        // The saves are undone in reverse order and the 64-byte frame is released before returning
        // through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx-> SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
