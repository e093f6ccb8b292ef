/*
 * Loads and blends a three-float vector for the object in argument register 4, then lets an
 * external record add scaled integer offsets to the object. The halfword at object+84, plus one,
 * selects the next entry in a table of 12-byte entries, wrapping by a count read from global
 * halfwords. The entry is interpolated with the vector at object+96 and written to
 * object+1084..1092. Those floats, scaled by a global integer, then shift the words at object+1096
 * and +1100 through sub_001E3158. The shift only happens if sub_0032A7E0 returns a non-zero
 * record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// start: 0x00355C90
    /// </summary>
    public static void sub_00355C90(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry as already handled, the body is skipped before any
        // frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x00355C90u, ctx, ram)) return;
        // Reserves a 96-byte frame on the emulated stack in register 29. Callee-saved vectors go
        // at offsets 16 to 64, F20 and F21 at 80 and 88, and the return address at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Shifting left 16 here and arithmetically right 16 later sign-extends each argument's low
        // halfword, so 0x0001FFFF becomes -1. The results go into callee-saved registers 16, 18
        // and 19, so they survive the calls.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Register 0 always reads zero, so this copies the object pointer into register 17, which
        // holds it for the whole body.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(6) >> 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(5) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(21));
        ctx->SetS32(19, ctx->GetS32(7) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20));
        // Register 6 becomes the signed halfword at object+84 plus one, the candidate next index.
        // Register 8 keeps the same halfword zero-extended for the increment path.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 84u));
        ctx->SetS32(6, ctx->GetS32(2) + 1);
        var branchCond0 = ctx->GetS64(6) >= 0;
        ctx->SetZ32(8, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 84u));
        bool signExtendIndex;
        // A negative candidate (field at most -2) makes the index the difference of the halfwords
        // at base+26376 and base+26406, read unsigned and then sign-extended.
        if (!branchCond0)
        {
            ctx->SetS32(4, unchecked((int)4915200ul));
            ctx->SetS32(5, unchecked((int)4915200ul));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26376u));
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 26406u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            signExtendIndex = true;
        }
        else
        {
            ctx->SetS32(4, unchecked((int)4915200ul));
            ctx->SetS32(5, unchecked((int)4915200ul));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26376u));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 26406u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1ul : 0ul);
            var branchCond1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond1)
            {
                ctx->SetS32(2, ctx->GetS32(8) + 1);
            }
            signExtendIndex = !branchCond1;
        }
        // Only the two non-reset paths sign-extend register 2 into register 6.
        if (signExtendIndex)
        {
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
        }
        ctx->SetS32(3, unchecked((int)4915200ul));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 86u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26374u));
        // Multiplying by 12 turns the index into a byte offset into an array of three-float
        // entries. LO and HI mirror the signed 64-bit product.
        ctx->SetS32(5, 12);
        {
            var product90 = (long)ctx->GetS32(6) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)product90;
            ctx->HI = (ulong)(int)(product90 >> 32);
            ctx->SetS32(5, (int)product90);
        }
        ctx->SetS32(1, unchecked((int)1065353216ul));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // The weight t is (halfword at base+26374 minus halfword at object+86) divided by the
        // base+26374 halfword, both converted from int. For example, 10 and 4 give t = 0.6.
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
        ctx->SetFpuBits(0, ctx->GetU32(4));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(3, ctx->GetU32(2));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        // Register 3 becomes the entry pointer: the word at (word at object+24)+52, plus index*12.
        // Register 2 points to the vector stored as the word at object+96.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
        // Register 4 is left at 0x510000+19760 and is still the argument when sub_0032A7E0 is
        // called.
        ctx->SetS32(4, unchecked((int)5308416ul));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u)));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[0]);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // Each component is t*A + (1-t)*B, where A comes from the object+96 vector and B from the
        // table entry. With t = 0.6, A = 10 and B = 20 the result is 14.
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1084u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1088u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        // Register 31 is set to the return address for the call. The blended floats are already
        // stored even if the call returns zero.
        ctx->SetU64(31, unchecked((int)0x00355DCCul));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1092u, ctx->GetFpuBits(2));
        sub_0032A7E0(ctx, ram);
        // A zero result skips straight to the epilogue. A non-zero result is used as a record:
        // word 0 is a base, and the words at +4 and +8 are indices scaled by 80.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        var branchCond2 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked((int)4915200ul));
        if (!branchCond2)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 26388u));
            // F21 is the integer word at base+26388 converted to float. It scales both sums below
            // before they are truncated to int.
            ctx->F[21] = Ps2Float.CvtSW((int)ctx->GetFpuBits(21));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            ctx->SetS32(6, 80);
            {
                var product236 = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)product236;
                ctx->HI = (ulong)(int)(product236 >> 32);
                ctx->SetS32(4, (int)product236);
            }
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1084u));
            {
                var product267 = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)product267;
                ctx->HI = (ulong)(int)(product267 >> 32);
                ctx->SetS32(5, (int)product267);
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1088u));
            ctx->SetS32(10, unchecked((int)4915200ul));
            ctx->SetS32(7, unchecked((int)4915200ul));
            ctx->SetS32(11, unchecked((int)4915200ul));
            ctx->SetS32(9, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 26412u));
            ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 26410u));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            // Register 3 points to base + word8*80 and register 2 to base + word4*80. The first
            // float of each gets the object+1088 and object+1084 components added, respectively.
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(10, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 26414u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
            ctx->SetS32(4, ctx->GetS32(17) + 1096);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
            // The truncated integer is held in callee-saved register 16 so it survives the call.
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(16, unchecked((int)ctx->GetFpuBits(1)));
            ctx->SetU64(31, unchecked((int)0x00355E50ul));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            // The call receives object+1096 in register 4, the sign-extended arguments in
            // registers 5 to 7, and the halfwords from base+26410, 26412 and 26414 in registers 8
            // to 10.
            sub_001E3158(ctx, ram);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[21]);
            ctx->SetS32(3, unchecked((int)4849664ul));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1800u)));
            // Both stores are derived from the word at object+1096 as read after the call. With
            // 200 and offsets 5 and -3, object+1096 becomes 205 and object+1100 becomes 197.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1096u)));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(4, unchecked((int)ctx->GetFpuBits(0)));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1096u, ctx->GetU32(16));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1100u, ctx->GetU32(2));
            // If the word at (word at 0x4A0000+1800)+32 is zero, nothing more is written.
            // Otherwise the object+1084 float is stored at that word + 0x28000 + 30932, that is,
            // at the word plus 194772.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u)));
            var branchCond3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 131072);
            if (!branchCond3)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1084u));
                ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 30932u, ctx->GetFpuBits(1));
            }
        }
        // Restores the callee-saved registers, the return address, F20 and F21, pops 96 bytes, and
        // resumes at register 31 through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
