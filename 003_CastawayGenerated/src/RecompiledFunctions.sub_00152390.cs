/*
 * Copies a three-float record from the address in register 4 to the address in register 5,
 * optionally snapping its first two floats to sixteenths according to the mode in register 6. Mode
 * zero copies all three words unchanged. Any other mode converts the two floats to integers and
 * calls sub_00175800 with a pointer to two stack words. For modes 1 through 4 it then rewrites
 * those words through a jump table read from emulated memory, and the integers are scaled back by
 * one sixteenth and stored at the destination. Registers 16, 17, 18 and 31 are saved in an 80-byte
 * stack frame and restored before returning through the dispatcher.
 */
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00152390(CpuContext* ctx, byte* rdram)
    {
        // When the dispatcher reports it has taken this entry address, the body is skipped and no
        // register or memory is touched.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00152390u, ctx, rdram)) return;
        // Allocates 80 bytes: offsets 64, 48 and 32 hold saved 128-bit registers 16 to 18, offset
        // 16 the return address, and offsets 0 and 4 the two integer words shared with
        // sub_00175800 and the mode cases.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, rdram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, rdram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // Mode, source and destination are moved into saved registers so they survive the call
        // below.
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, rdram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, rdram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        // A nonzero mode takes the snapping path; zero falls through to the plain copy.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, rdram, ctx->GetU32(17)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, rdram, (uint)(ctx->GetU32(17) + 4)));
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(2));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(6, (int)ctx->GetFpuBits(1));
            // The resume address is placed in the return register before the call, since the
            // callee returns through it.
            ctx->SetU64(31, 0x001523D4ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00175800(ctx, rdram);
            // The compare is unsigned, so with a nonzero mode only 1 to 4 use the table; mode 5 or
            // more keeps the words sub_00175800 left and goes straight to scaling.
            ctx->SetU64(2, ((ctx->GetU64(16) < 5ul) ? 1ul : 0ul));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The table entry is read at 4915200 - 16 + mode * 4, so mode 1 reads 4915188 and
                // mode 4 reads 4915200.
                ctx->SetS32(2, (int)(4915200));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(16)) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -16));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, rdram, ctx->GetU32(3)));
                switch (ctx->GetU32(4))
                {
                    case 0x001523F8:
                        goto L_001523F8;
                    case 0x00152418:
                        goto L_00152418;
                    case 0x00152430:
                        goto L_00152430;
                    case 0x00152448:
                        goto L_00152448;
                    case 0x00152480:
                        goto L_00152480;
                    default:
                        // A target that is none of the five known labels is handed to the
                        // dispatcher, and this method returns at once.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, rdram);
                        return;
                }
                L_001523F8:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, rdram, ctx->GetU32(29)));
                ctx->SetS32(4, (int)(-16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, rdram, (uint)(ctx->GetU32(29) + 4)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                ctx->SetU64(3, ctx->GetU64(3) | 8ul);
                if (true)
                {
                    goto L_00152478;
                }
                L_00152418:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, rdram, (uint)(ctx->GetU32(29) + 4)));
                ctx->SetS32(3, (int)(-16));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                Ps2Memory.Write32(ctx, rdram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(2));
                if (true)
                {
                    goto L_00152480;
                }
                L_00152430:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, rdram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)(-16));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                Ps2Memory.Write32(ctx, rdram, ctx->GetU32(29), ctx->GetU32(2));
                if (true)
                {
                    goto L_00152480;
                }
                L_00152448:
                ctx->SetS32(1, (int)(1056964608));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, rdram, ctx->GetU32(17)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, rdram, (uint)(ctx->GetU32(17) + 4)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 4));
                L_00152478:
                Ps2Memory.Write32(ctx, rdram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, rdram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(3));
            }
            L_00152480:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, rdram, (uint)(ctx->GetU32(29) + 4)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, rdram, ctx->GetU32(29)));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(1, (int)(1031798784));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, rdram, ctx->GetU32(18), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, rdram, (uint)(ctx->GetU32(18) + 4), ctx->GetFpuBits(0));
            goto L_001524C0;
        }
        // Mode zero copies the first two words bit for bit with no conversion.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, rdram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, rdram, ctx->GetU32(18), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, rdram, (uint)(ctx->GetU32(17) + 4)));
        Ps2Memory.Write32(ctx, rdram, (uint)(ctx->GetU32(18) + 4), ctx->GetFpuBits(1));
        L_001524C0:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, rdram, (uint)(ctx->GetU32(17) + 8)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, rdram, (uint)(ctx->GetU32(29) + 64)));
        Ps2Memory.Write32(ctx, rdram, (uint)(ctx->GetU32(18) + 8), ctx->GetFpuBits(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, rdram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, rdram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, rdram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        // The frame is popped before the saved return address is handed to the dispatcher.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
