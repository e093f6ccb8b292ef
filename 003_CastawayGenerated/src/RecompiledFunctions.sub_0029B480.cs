/*
 * Runs one routine on a structure whose address arrives in register 4 and is kept in register 21.
 * It builds a 0x70-byte stack frame, saves registers 16–21 and 31, and reads flag and counter
 * words at offsets 0x8C through 0xA8. When the words at 0xA4 and 0xA8 differ and the flag at 0xA0
 * is zero, it scales 0xA4 by two float constants and calls sub_003582F0. It then feeds derived
 * sizes to a chain of calls on the address 0xAC past the structure, sets 0xA0 to 1 and copies 0xA4
 * into 0xA8. A second stage compares 0xA8 with 97 and tests the words at 0x9C and 0x98 to choose a
 * call sequence that runs only while 0x98 is zero. Every path past the entry check restores the
 * saved registers and reports the return address.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0029B480(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address, the body is skipped entirely
        // and no frame is built or popped.
        if (RuntimeDispatcher.CheckEntry(0x0029B480u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFF90)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU64(31));
        // Comparisons against register 0 test for zero. If the word at 0x8C is zero, register 2
        // stays 0 and flows straight to the check against 97.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x8C));
        var restored17 = false;
        var c = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is reloaded from its save slot here and again at later merge points, so it
        // holds the caller's value whichever branch runs.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        if (!c)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x94));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA4));
        }
        else
        {
        // Register 31 gets the return address before each call, as the dispatcher expects.
        ctx->SetU64(31, 2733252);
        sub_002BAE10(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + (ulong)ctx->GetS64(0));
        ctx->SetU64(31, 2733264);
        ctx->SetU64(4, ctx->GetU64(21) + (ulong)ctx->GetS64(0));
        sub_002BAE40(ctx, ram);
        // 0xA4 is read only after the two calls, so any value they store there is what gets
        // compared below.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA4));
        }
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA8));
        if (ctx->GetU64(17) == ctx->GetU64(19))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA8));
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA8));
        }
        else
        {
        ctx->SetFpuBits(12, ctx->GetU32(17));
        // The 0xA4 count is converted from integer to float in F12, which is the float argument
        // for sub_003582F0.
        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 0xD70AUL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1112801280);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(18, ctx->GetS32(21) + 0xAC);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetU64(31, 2733340);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        sub_003582F0(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(19) - ctx->GetS32(17));
        ctx->SetS32(3, -1);
        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(16) ? 1 : 0));
        ctx->SetS32(5, ctx->GetS32(17) - ctx->GetS32(19));
        if (ctx->GetU64(3) == 0) ctx->SetU64(16, ctx->GetU64(5));
        ctx->SetS32(4, 0x6);
        ctx->SetU64(17, ctx->GetU64(2) + (ulong)ctx->GetS64(0));
        {
            long _p = (long)ctx->GetS32(16) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)_p;
            ctx->HI = (ulong)(int)(_p >> 32);
            ctx->SetS32(16, (int)_p);
        }
        ctx->SetS32(2, ctx->GetS32(17) + 0x1);
        ctx->SetS32(19, 0x68);
        ctx->SetU64(2, ctx->GetU64(2) & 0x1);
        ctx->SetS32(5, 0x4D0000);
        // This rounds the sub_003582F0 result up to an odd number. A result of 4 gives 4 + ((4 +
        // 1) & 1) = 5, while 7 stays 7.
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(8, 0x4D0000);
        ctx->SetS32(16, ctx->GetS32(16) + 0x21);
        // The shift is logical, so register 20 is half the odd value, rounded down. With 5,
        // register 20 is 2 and register 19 becomes 0x68 - 2 = 102.
        ctx->SetS32(20, (int)ctx->GetU32(17) >>> 1);
        ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFFA4F0));
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)ctx->GetS64(0));
        ctx->SetU64(7, ctx->GetU64(0) + (ulong)ctx->GetS64(0));
        ctx->SetS32(19, ctx->GetS32(19) - ctx->GetS32(20));
        ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA548));
        ctx->SetU64(31, 2733432);
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)ctx->GetS64(0));
        sub_00275C98(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)ctx->GetS64(0));
        ctx->SetU64(31, 2733444);
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)ctx->GetS64(0));
        sub_0027D550(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
        ctx->SetU64(31, 2733456);
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)ctx->GetS64(0));
        sub_0027D3D8(ctx, ram);
        ctx->SetU64(31, 2733464);
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)ctx->GetS64(0));
        sub_0027D190(ctx, ram);
        ctx->SetS32(5, 0x4D0000);
        ctx->SetS32(8, 0x4D0000);
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)ctx->GetS64(0));
        ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFF9660));
        ctx->SetU64(7, ctx->GetU64(0) + (ulong)ctx->GetS64(0));
        ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA558));
        ctx->SetU64(31, 2733496);
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)ctx->GetS64(0));
        sub_00275C98(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(19) - ctx->GetS32(20));
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)ctx->GetS64(0));
        ctx->SetU64(31, 2733512);
        ctx->SetS32(5, ctx->GetS32(19) + unchecked((int)0xFFFFFFF5));
        sub_0027D3D8(ctx, ram);
        ctx->SetU64(31, 2733520);
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)ctx->GetS64(0));
        sub_0027D190(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA4));
        ctx->SetS32(2, 0x1);
        // Setting 0xA0 to 1 and making 0xA8 equal to 0xA4 causes later calls to skip this block
        // until one of those words changes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0xA0, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0xA8, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xA8));
        }
        }
        // Register d holds whether the signed word from 0xA8, or the zero from the 0x8C path, is
        // below 97.
        ctx->SetU64(2, ctx->GetS64(2) < 0x61L ? 1UL : 0);
        var d = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x9C));
        // The block below runs when d is set and 0x9C is nonzero, or when d is clear and 0x9C is
        // zero.
        var e = d ? ctx->GetU64(2) == ctx->GetU64(0) : ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        if (!e)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x98));
        var f = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        restored17 = f;
        if (!f)
        {
        ctx->SetS32(16, ctx->GetS32(21) + 0xAC);
        ctx->SetS32(5, 0x4D0000);
        ctx->SetS32(8, 0x4D0000);
        ctx->SetS32(6, 0xFA);
        ctx->SetS32(8, ctx->GetS32(8) + (d ? unchecked((int)0xFFFFA520) : unchecked((int)0xFFFFA508)));
        ctx->SetU64(7, ctx->GetU64(0) + (ulong)ctx->GetS64(0));
        ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA570));
        ctx->SetU64(31, d ? 2733676UL : 2733608UL);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetS64(0));
        sub_00275C98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetS64(0));
        if (d)
        {
        ctx->SetU64(5, ctx->GetU64(0) + (ulong)ctx->GetS64(0));
        }
        else
        {
        ctx->SetS32(5, 0xFF);
        }
        ctx->SetU64(31, 2733692);
        sub_00276218(ctx, ram);
        ctx->SetU64(31, 2733700);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetS64(0));
        sub_0027D190(ctx, ram);
        ctx->SetS32(2, 0x1);
        // Writing 1 to 0x98 keeps this sequence from running again while the word stays nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x98, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        }
        }
        }
        if (!restored17)
        {
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00));
        ctx->SetS32(29, ctx->GetS32(29) + 0x70);
        // The restored register 31 is handed to the dispatcher instead of returning to it
        // directly.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
