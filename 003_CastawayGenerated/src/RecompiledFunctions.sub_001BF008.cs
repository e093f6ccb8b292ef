/*
 * Advances state stored in an object in emulated memory, using the emulated CPU context's integer
 * and float registers as working storage. The object base arrives in register 4 and is kept in
 * register 16 throughout. Offset 220 is set to 1 around two helper calls. A global value is then
 * scaled into a step that is clamped and added to an accumulator at offset 160. A gate built from
 * fields 208, 216 and 90 decides whether sub_001BEF10 runs once per threshold consumed from that
 * accumulator or exactly once, before offset 220 is cleared and a final helper runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 serves as the stack pointer and register 31 as the return link; register 0 reads
    /// as zero, so adding it just copies a register.
    /// </summary>
    public static unsafe void sub_001BF008(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the routine exits before touching the
        // stack frame or any register.
        if (RuntimeDispatcher.CheckEntry(1830920, ctx, ram)) return;
        // Reserves a 32-byte frame: register 16 (128-bit) is saved at offset 16 and register 31 at
        // offset 0, and both are restored at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16), ctx->GetVec(16));
        ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 gets a new link value before each helper call, which is why the caller's
        // value had to be saved first.
        ctx->SetU64(31, ((ulong)1830948));
        // Offset 220 of the object is set to 1 here and back to 0 on both paths before the final
        // helper call.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 220), ctx->GetU32(2));
        sub_001E0C50(ctx, ram);
        ctx->SetU64(31, ((ulong)1830956));
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_001BFB40(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // The unsigned address sum wraps at 32 bits, so the large constant acts as a small
        // negative displacement from the base in register 2; register 3 keeps that base for the
        // write-back below.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 4294966724)));
        ctx->SetU64(3, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetS32(1, 1116012544);
        ctx->SetU64(1, ((ctx->GetU64(1)) | ((ulong)22282)));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // F3 becomes the step: the global value times a constant, capped by Min at a second
        // constant.
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 208))));
        // Register 2 stays 1 unless field 208, then field 216, then the halfword at 90 are all
        // zero; the compare is unsigned, so any nonzero halfword, negative or positive, also
        // yields 1.
        bool __saved_take = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        ctx->F[3] = Ps2Float.Min(ctx->F[3], ctx->F[1]);
        ctx->SetS32(2, 1);
        if (!(__saved_take))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 216))));
            bool __saved_take3 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetS32(2, 1);
            if (!(__saved_take3))
            {
                ctx->SetS32(2, (int)(((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16)) + 90))))));
                ctx->SetU64(2, ((ulong)(((ctx->GetU64(0)) < (ctx->GetU64(2))) ? 1 : 0)));
            }
        }
        if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
        {
            // With the gate open, the accumulator at 160 grows by the step times the rate at 152.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 152)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 160)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->SetS32(1, 1159528448);
            ctx->SetU64(1, ((ctx->GetU64(1)) | ((ulong)32768)));
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            // If the sum exceeds the cap in F5, the accumulator is pinned to the cap and the step
            // shrinks by the overshoot divided by the rate; e.g. cap 10, rate 2, accumulator 9,
            // step 1 gives sum 11, stored 10, step 0.5.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
            bool __saved_take0 = !(ctx->Cop1Condition);
            // The sum is stored before the test, so the next write replaces it only on overflow.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 160), ctx->GetFpuBits(0));
            if (!(__saved_take0))
            {
                ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 160), ctx->GetFpuBits(5));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            }
        }
        ctx->SetS32(1, 981663744);
        ctx->SetU64(1, ((ctx->GetU64(1)) | ((ulong)4719)));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The old global value is copied to offset 164 before the global is replaced by the
        // possibly shortened step times a constant.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 4294966724)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 208))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 164), ctx->GetFpuBits(1));
        // The same three-field gate is evaluated again because register 2 was overwritten.
        bool __saved_take1 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 4294966724), ctx->GetFpuBits(0));
        ctx->SetS32(2, 1);
        if (!(__saved_take1))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 216))));
            bool __saved_take4 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetS32(2, 1);
            if (!(__saved_take4))
            {
                ctx->SetS32(2, (int)(((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16)) + 90))))));
                ctx->SetU64(2, ((ulong)(((ctx->GetU64(0)) < (ctx->GetU64(2))) ? 1 : 0)));
            }
        }
        if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 160)));
            ctx->SetS32(1, 1109917696);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // Each pass consumes one threshold F1 from the accumulator and calls sub_001BEF10; an
            // accumulator holding 2.5 thresholds gives two calls and leaves 0.5.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                while (true)
                {
                    ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                    ctx->SetU64(31, ((ulong)1831228));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 160), ctx->GetFpuBits(0));
                    sub_001BEF10(ctx, ram);
                    // The helper's result has its low bit flipped and is stored at offset 212.
                    ctx->SetU64(2, ((ctx->GetU64(2)) ^ ((ulong)1)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 208))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 212), ctx->GetU32(2));
                    bool __saved_take2 = !((ctx->GetU64(3)) == (ctx->GetU64(0)));
                    ctx->SetS32(2, 1);
                    if (!(__saved_take2))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 216))));
                        bool __saved_take5 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                        ctx->SetS32(2, 1);
                        if (!(__saved_take5))
                        {
                            ctx->SetS32(2, (int)(((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16)) + 90)))))); ctx->SetU64(2, ((ulong)(((ctx->GetU64(0)) < (ctx->GetU64(2))) ? 1 : 0)));
                        }
                    }
                    // If the gate closed during the call, the accumulator is zeroed, so the
                    // following comparison runs against zero.
                    if (!(((ctx->GetU64(2)) == (ctx->GetU64(0)))))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 160), ctx->GetU32(0));
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 160)));
                    ctx->SetS32(1, 1109917696);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                    if (!(ctx->Cop1Condition)) { break; }
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                }
            }
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 220), ctx->GetU32(0));
        }
        else
        {
            // With the gate closed, sub_001BEF10 runs once and its result is not stored.
            ctx->SetU64(31, ((ulong)1831324));
            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
            sub_001BEF10(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 220), ctx->GetU32(0));
        }
        ctx->SetU64(31, ((ulong)1831336));
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        // The final helper again receives the object in register 4; afterwards the frame is popped
        // and control returns through the restored register 31.
        sub_001E0C50(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
