/*
 * Builds four 16-byte rows at offsets 352 to 415 of the structure passed in register 4, then
 * copies them to 480 to 543 and scales and offsets parts of that copy. It saves vector registers
 * 16 to 18, float registers 20 to 30 and register 31 in a 432-byte stack frame, moves the incoming
 * float arguments into float registers 20 to 30, and reads three more values from the caller's
 * stack. sub_003DC0D8 runs first on the frame base. After it, two rounds of sub_003DB740 followed
 * by sub_003DB2C8 fill scratch areas in the frame, and sub_00402EE0 runs on the structure once the
 * rows and several float fields are stored. The saved registers are reloaded before the frame is
 * released and control goes back through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003EA220(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check skips the whole body, so no frame is made and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x003EA220u, ctx, ram))
            return;

        // Opens a 432-byte frame that the matching add near the end releases; the save slots at
        // offsets 272 through 416 all lie inside it.
        ctx->SetS32(29, (ctx->GetS32(29) + -432));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320u), ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 416u), ctx->GetFpuBits(30));
        // Register 0 is the MIPS zero register, so this copies the structure pointer into register
        // 16, which holds it for every later field access because register 4 is reused for
        // arguments.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 408u), ctx->GetFpuBits(29));
        // Each float register is written to the frame before it takes an incoming argument, so
        // each save must stay ahead of its move; for example register 30 is saved before it takes
        // register 17.
        ctx->SetFpuBits(30, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 400u), ctx->GetFpuBits(28));
        ctx->SetFpuBits(29, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 376u), ctx->GetFpuBits(25));
        ctx->SetFpuBits(28, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 368u), ctx->GetFpuBits(24));
        ctx->SetFpuBits(25, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 360u), ctx->GetFpuBits(23));
        ctx->SetFpuBits(24, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 392u), ctx->GetFpuBits(27));
        ctx->SetFpuBits(23, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 384u), ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 352u), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 344u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 336u), ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(19));
        ctx->SetFpuBits(20, ctx->GetFpuBits(18));
        // Offsets 432, 440 and 448 lie past the 432-byte frame, at the caller's stack pointer plus
        // 0, 8 and 16, so these three values come from the caller's stack.
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 432u)));
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 440u)));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 448u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetVec(18));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetU64(31));
        // 4104860 is 0x003EA29C, 124 bytes past this routine's entry address; each later call gets
        // its own value the same way, while the caller's register 31 stays at frame offset 272.
        ctx->SetU64(31, 4104860UL);
        // Register 18 points at structure offset 352, the start of the rows written before
        // sub_00402EE0.
        ctx->SetS32(18, (ctx->GetS32(16) + 352));
        sub_003DC0D8(ctx, ram);
        // Register 17 holds frame+192 from here on; the three floats written next form a group
        // from original float registers 18 and 19 and the first stack value.
        ctx->SetS32(17, (ctx->GetS32(29) + 192));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196u), ctx->GetFpuBits(21));
        ctx->SetS32(4, (ctx->GetS32(29) + 128));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 200u), ctx->GetFpuBits(22));
        ctx->SetU64(31, 4104888UL);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003DB740(ctx, ram);
        // sub_003DB740 leaves a pointer in register 2, and the 64 bytes it points to are copied to
        // frame+64 through 127 in four 16-byte loads and stores.
        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2))));
        // Arguments for the next call: register 4 is frame+208, register 5 is frame+64 holding the
        // copy, and register 6 is the frame base.
        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(4, (ctx->GetS32(29) + 208));
        ctx->SetS32(5, (ctx->GetS32(29) + 64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(7));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 16u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(3));
        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 32u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(7));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 48u)));
        ctx->SetU64(31, 4104936UL);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(3));
        sub_003DB2C8(ctx, ram);
        // The 64 bytes at frame+208 through 271 move to frame+0 through 63, so the frame base
        // holds this first result for the second round.
        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        ctx->SetS32(4, (ctx->GetS32(29) + 128));
        ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256u)));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        // 1065353216 is 0x3F800000, the IEEE 754 single-precision pattern for 1.0; stored at
        // frame+200, it makes the group at frame+192 read (second stack value, third stack value,
        // 1.0).
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetVec(7));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(6));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196u), ctx->GetFpuBits(26));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(2));
        ctx->SetU64(31, 4105000UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8u), ctx->GetFpuBits(0));
        sub_003DB740(ctx, ram);
        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2))));
        // The second sub_003DB2C8 call uses different arguments than the first: register 4 is
        // frame+192, register 5 is the frame base holding the earlier result, and register 6 is
        // frame+64 holding the new copy.
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(6, (ctx->GetS32(29) + 64));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(7));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 16u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(3));
        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 32u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(7));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + 48u)));
        ctx->SetU64(31, 4105048UL);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(3));
        sub_003DB2C8(ctx, ram);
        // Together with the next subtraction and the division, this gives (original f13 − original
        // f12) / (original f14 − original f15); for example 1, 3, 5 and 4 give 2 / 1 = 2.
        ctx->F[24] = Ps2Float.Sub(ctx->F[24], ctx->F[28]);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
        ctx->F[23] = Ps2Float.Sub(ctx->F[23], ctx->F[29]);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        // The 64 bytes at frame+192 through 255 go to structure offsets 352 through 415, passing
        // through frame+0 to 63 and register 18; offsets 752 and 756 both get original float
        // register 16, 760 gets original register 17, 668 gets the quotient and 652 gets zero.
        ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        // sub_00402EE0 receives only the structure pointer in register 4.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        ctx->F[23] = Ps2Float.Div(ctx->F[23], ctx->F[24]);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(3));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 756u), ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 760u), ctx->GetFpuBits(30));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 352u), ctx->GetVec(5));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetVec(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 668u), ctx->GetFpuBits(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(6));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 752u), ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 652u), ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(18) + 16u), ctx->GetVec(6));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(18) + 32u), ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, 4105152UL);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(18) + 48u), ctx->GetVec(3));
        sub_00402EE0(ctx, ram);
        // Reads the rows at 352 through 415 after the call and copies them to 480 through 543.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(16) + 352u)));
        ctx->SetS32(4, (ctx->GetS32(16) + 480));
        // 1056964608 is 0x3F000000 (0.5) and -1090519040 is 0xBF000000 (-0.5). Registers 4, 5 and
        // 6 point at structure offsets 480, 496 and 528, the first, second and fourth rows of the
        // copy.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(5, (ctx->GetS32(16) + 496));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 480u), ctx->GetVec(2));
        ctx->SetS32(6, (ctx->GetS32(16) + 528));
        ctx->SetS32(1, -1090519040);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(18) + 16u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(4) + 16u), ctx->GetVec(2));
        // Saved registers are reloaded among the scaling steps that follow; register 16 is
        // reloaded only after its last use as the structure pointer at offset 528.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 272u)));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
        ctx->SetFpuBits(30, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 416u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(4) + 32u), ctx->GetVec(3));
        ctx->SetFpuBits(29, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 408u)));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(18) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288u)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(4) + 48u), ctx->GetVec(2));
        ctx->SetFpuBits(28, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400u)));
        // Each of the four floats at 480 through 495 is multiplied by 0.5, so 3.0 becomes 1.5.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 480u)));
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 392u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 384u)));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 376u)));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 368u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 480u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 360u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 352u)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 344u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12u), ctx->GetFpuBits(2));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 336u)));
        // Each of the four floats at 496 through 511 is multiplied by -0.5; the row at 512 through
        // 527 keeps its copied values.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 496u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 496u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 12u), ctx->GetFpuBits(2));
        // Only the first two floats of the row at 528 change: the first becomes x*0.5+0.5 and the
        // second y*(-0.5)+0.5, so x = -1 gives 0 and x = 1 gives 1, while y = 1 gives 0 and y = -1
        // gives 1.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 528u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 528u), ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4u), ctx->GetFpuBits(1));
        // Releases the frame and passes the caller's register 31 value, reloaded from offset 272,
        // to the dispatcher.
        ctx->SetS32(29, (ctx->GetS32(29) + 432));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
