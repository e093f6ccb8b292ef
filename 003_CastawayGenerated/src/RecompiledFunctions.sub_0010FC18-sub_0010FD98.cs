/*
 * Two routines that work on a CpuContext register file and a ram byte array under MIPS
 * conventions: register 29 is the stack pointer, 31 the return link and register 0 reads as zero.
 * sub_0010FC18 passes six adjacent 232-byte blocks to sub_0047C480, then stores one FPU bit
 * pattern into chosen word offsets of each block. sub_0010FD98 takes an object pointer in register
 * 4 and derives a clamped float from the result of sub_001DCA68. It then updates the word at
 * object+548 and drives calls on the sub-object at [object+148]+924, one of which receives the
 * fourth block prepared by sub_0010FC18. Both routines save the registers they overwrite on the
 * emulated stack and restore them before handing their link value to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Each block base is 5963776 plus 30624, 30856, 31088, 31320, 31552 or 31784, giving 5994400
    /// through 5995560 in steps of 232. The blocks are therefore contiguous, and every later store
    /// stays inside its block, up to offset 228, whose 4-byte write ends exactly at 232.
    /// </summary>
    public static unsafe void sub_0010FC18(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the method exits before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0010FC18, ctx, ram)) return;
        // Opens a 112-byte frame: offset 0 holds the link, and offsets 16 through 96 hold
        // registers 16 to 21 as 128-bit values, since all six are reused below as block bases.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Each of the six call sequences loads the same pattern of arguments: register 4 holds the
        // block base, register 5 holds zero (register 0 plus itself) and register 6 holds 232.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetS32(6, 232);
        ctx->SetS32(18, 5963776);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // 5963776 + 30624 = 5994400, the first block base, kept in register 18 so the stores after
        // all six calls can use it again.
        ctx->SetS32(18, ctx->GetS32(18) + 30624);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        // The link is saved before the first call because each call sequence overwrites register
        // 31; it is reloaded at the end for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // 1113168 is 0x10FC18 + 56, an address inside this routine's own range; each call gets a
        // different link value of this kind.
        ctx->SetU64(31, 1113168);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        // Registers 16 to 21 must hold their block bases across the later calls, which relies on
        // the same callee-saved convention this routine follows by spilling them at entry.
        ctx->SetS32(20, 5963776);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(20, ctx->GetS32(20) + 30856);
        ctx->SetS32(6, 232);
        ctx->SetU64(31, 1113192);
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(17, 5963776);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(17, ctx->GetS32(17) + 31088);
        ctx->SetS32(6, 232);
        ctx->SetU64(31, 1113216);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(21, 5963776);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(21, ctx->GetS32(21) + 31320);
        ctx->SetS32(6, 232);
        ctx->SetU64(31, 1113240);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(19, 5963776);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(19, ctx->GetS32(19) + 31552);
        ctx->SetS32(6, 232);
        ctx->SetU64(31, 1113264);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(16, 5963776);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(16, ctx->GetS32(16) + 31784);
        ctx->SetS32(6, 232);
        ctx->SetU64(31, 1113288);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        // The bit pattern is placed in FPU register 0 once, and those same 32 bits are written
        // unchanged to every offset below through Ps2Memory.Write32.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 216, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 172, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 64, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 228, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 188, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 204, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 208, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 156, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 160, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 164, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 168, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200, ctx->GetFpuBits(0));
        // The block in register 16, based at 5995560 and the last of the six, receives the most
        // stores: offsets 48 to 64, 156 to 172 and 188 to 204.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(0));
        // Reloads registers 16 to 21 and the link from the frame. Register 29 is raised only after
        // the last load, because every load addresses through it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The object pointer arrives in register 4 and is copied to register 17 so it survives the
    /// calls. The pointer at object+148 is reloaded before each call, and adding 924 to it gives
    /// the first argument of most of them.
    /// </summary>
    public static unsafe void sub_0010FD98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0010FD98, ctx, ram)) return;
        // Opens a 64-byte frame: the link goes at 0, registers 17 and 16 at 16 and 32, and the raw
        // bits of FPU registers 20 and 21 at 48 and 56. Both float registers are overwritten
        // below, so their bits are saved here and restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(5, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16, 1860763648);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));
        // Register 16 is built from an upper constant with 16 low bits OR-ed in; this default is
        // what gets compared against object+548 later.
        ctx->SetU64(16, (ctx->GetU64(16) | 29431));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
        // The chain [[object+148]+1828] becomes the argument to sub_001DCA68, and the float in FPU
        // register 0 is read afterwards as its result.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetU64(31, 1113548);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1828));
        sub_001DCA68(ctx, ram);
        ctx->SetS32(1, 1120403456);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1000538112);
        ctx->SetU64(1, (ctx->GetU64(1) | 55050));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // F0 becomes that result plus the constant in F1, and F3 takes register 0's zero bits as a
        // lower bound. F1 then becomes F0 times the constant in F2.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(3, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // Clamps F1: when it lies below F3 the result is F3, otherwise the result is the smaller
        // of F1 and the constant loaded into F0. A value of F1 exactly equal to F3 passes
        // CompareLe, so it takes the Min path.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[1]);
        if (!ctx->Cop1Condition) ctx->SetFpuBits(0, ctx->GetFpuBits(3));
        else
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
        }
        // F20 = 2 × clamped − c, where c is the constant reloaded into F0, and F21 takes zero bits
        // as the threshold. For example, a clamped value equal to c gives F20 = 2c − c = c.
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(21, ctx->GetU32(0));
        ctx->F[20] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
        // The comparison is captured before register 2 is reloaded from object+548, a load that
        // happens whichever way the branch goes.
        bool s_Lt_bnez00 = ctx->Cop1Condition;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 548));
        // When F20 falls below F21, F20 is negated and register 16 switches to a second constant.
        if (s_Lt_bnez00)
        {
            ctx->F[20] = Ps2Float.Neg(ctx->F[20]);
            ctx->SetS32(16, -186449920);
            ctx->SetU64(16, (ctx->GetU64(16) | 17115));
        }
        // The update path runs only when register 16 differs from the word at object+548, which is
        // then overwritten with it. Calling again with the same value therefore skips straight to
        // sub_003ED7E8.
        bool u_Beq_beq = (ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(5, 8192);
        if (!u_Beq_beq)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 548, ctx->GetU32(16));
            ctx->SetU64(31, 1113684);
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            sub_003F12D0(ctx, ram);
            bool u_Beq_beq0 = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            // Register 16 is tested against register 0, so the four calls below run only when it
            // is nonzero; register 6 receives a copy of register 16 in either case.
            if (!u_Beq_beq0)
            {
                // sub_003F19B0 receives the sub-object, 8192, register 16, −1 in register 7, zero
                // in register 8 and a constant in FPU register 12. Its register 2 result replaces
                // register 16 and goes as register 5 to the next three calls.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(7, -1);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 1113724);
                ctx->SetS32(5, 8192);
                sub_003F19B0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                ctx->SetU64(31, 1113752);
                ctx->SetS32(6, 1);
                sub_00403EC8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 1113772);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_00403F40(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 968));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                // 5963776 + 31320 = 5995096, the fourth block set up by sub_0010FC18, passed in
                // register 6.
                ctx->SetS32(6, 5963776);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(6, (ctx->GetS32(6) + 31320));
                ctx->SetU64(31, 1113804);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_00403E60(ctx, ram);
            }
        }
        // Runs on every path; the register 2 result of sub_003ED7E8 decides whether sub_003F2340
        // follows.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(5, 8192);
        ctx->SetU64(31, 1113820);
        ctx->SetS32(4, (ctx->GetS32(4) + 924));
        sub_003ED7E8(ctx, ram);
        bool u_Beq_beq1 = (ctx->GetU64(2) == ctx->GetU64(0));
        // FPU register 12 is set before the branch, so sub_003F2340 receives F20, negated if the
        // sign test above flipped it.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        if (!u_Beq_beq1)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
            ctx->SetS32(5, 8192);
            ctx->SetU64(31, 1113844);
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            sub_003F2340(ctx, ram);
        }
        // Restores registers 16 and 17, the link and the raw bits of F21 and F20, then releases
        // the 64-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
