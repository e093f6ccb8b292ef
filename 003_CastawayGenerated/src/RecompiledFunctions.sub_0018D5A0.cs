/*
 * Computes an integer-aligned bounding box into the record passed as the second argument, from a
 * linked list of nodes reached through an indirect call on the first argument. After sub_00245708
 * runs, the record's two minimum fields are seeded with a constant and its two maximum fields with
 * zero. Each node contributes an integer pair that is scaled and folded into those four fields.
 * The box is then widened by a second constant and snapped to whole numbers before the caller's
 * registers are restored.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0018D5A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(1627552U, ctx, ram)) return;
        // Reserves a 64-byte frame, where registers 16, 17 and 31 are saved at offsets 48, 32 and
        // 16; all three are reloaded before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 0 serves as zero, so registers 16 and 17 keep the object and record arguments
        // across the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 31 receives the address the called routine returns to, after the caller's value
        // is saved on the stack.
        ctx->SetU64(31, 1627580UL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00245708(ctx, ram);
        // Words 0 and 4 get the same float constant and words 12 and 16 get zero, so the loop's
        // minima start at that constant and its maxima start at zero.
        ctx->SetS32(1, 1115684864);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
        // The word at object+80 points to an entry whose signed halfword at +24 is added to the
        // object pointer passed in register 4, and whose word at +28 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var target = ctx->GetU32(2);
        ctx->SetU64(31, 1627624UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The call's result in register 2 supplies the list head at +320; if that head is zero,
        // the result itself is treated as the first node.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 320u));
        if (ctx->GetU64(3) == 0UL)
        {
            ctx->SetU64(3, ctx->GetU64(2));
        }
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(1, 1031798784);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            while (true)
            {
                // Copies node bytes 196 to 203 into the stack frame with unaligned loads and
                // stores, so both halves can be read as aligned 32-bit integers.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // Both integers become floats scaled by the constant in F4, the first in F1 and
                // the second in F3.
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                // F1 raises the maximum at +16 and lowers the minimum at +4, and F3 does the same
                // for +12 and +0; for example, if +16 holds 0 and F1 is 5, +16 becomes 5.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                var zFlag = !ctx->Cop1Condition;
                ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                if (!zFlag)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(1));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(1));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(3));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(3));
                }
                // The next node pointer sits at +316, and a zero pointer ends the walk.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
            }
        }
        // Each minimum is reduced and each maximum increased by the constant in F0, then all four
        // values go to integer words and back, leaving whole-number floats in the record.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
        // Words 8 and 20, which lie between the minimum and maximum pairs, are cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
        // Saved registers are reloaded between the conversions; register 31 must be restored
        // before OnReturn reads it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
        ctx->SetS32(4, (int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, ctx->GetU32(3));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(2, ctx->GetU32(4));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(3, ctx->GetU32(5));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control goes back to the address that register 31 now holds.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
