/*
 * Runs a flag-guarded routine on an object whose address arrives in register 4 and stays in
 * register 18 throughout. It does nothing further if the dispatcher claims the entry, or if the
 * bit masked by 8388608 in the word at offset 1708 is already set. Otherwise it range-tests a
 * float from sub_003F3790 to pick a code for sub_001210E8, and feeds that result to sub_001C0238
 * with two stack slots for outputs. It then writes object fields and flags and calls four more
 * routines with the value sub_003F19B0 returns. Finally it sets the tested bit.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001094C0(CpuContext* ctx, byte* ram)
    {
        // Returning here happens before the frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x1094C0u, ctx, ram)) return;
        // The 80-byte frame holds register 31 at offset 16 and the 128-bit registers 18, 17 and 16
        // at offsets 32, 48 and 64; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, 8388608);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Register 0 reads as zero, so adding it is a plain copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // The body runs only when the masked flag is clear; with the bit set, control goes
        // straight to the epilogue.
        bool _delaySlotCond = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is restored before the branch so the skip path has it; the body overwrites
        // it and reloads it at the end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (!_delaySlotCond)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(31, 1086716ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F3790(ctx, ram);
            // FPU register 1 takes the float result of sub_003F3790 for the range test.
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1048576000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            _delaySlotCond = !ctx->Cop1Condition;
            // Register 4 defaults to 1 and becomes 0 only when the first constant is at most the
            // result and the result is below the second constant.
            ctx->SetS32(4, 1);
            if (!_delaySlotCond)
            {
                ctx->SetS32(1, 1061158912);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition) ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1972u));
            ctx->SetS32(2, 1);
            // If the word at 1972 is 1, register 5 stays 84 and the first branch runs; otherwise
            // the code is 49, or 50 when the range test set register 4 to 0.
            _delaySlotCond = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(5, 84);
            bool _useAlternateCall = false;
            if (_delaySlotCond)
            {
                _useAlternateCall = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, 49);
            }
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

            if (!_useAlternateCall)
            {
                ctx->SetU64(31, 1086820ul);
                sub_001210E8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // Registers 6 and 7 point at the stack words at offsets 0 and 4, which are read
                // back after the call as outputs.
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1086840ul);
                ctx->SetU64(7, ctx->GetU64(29) | 4u);
                sub_001C0238(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708u));
            }
            else
            {
                ctx->SetU64(31, 1086860ul);
                ctx->SetS32(5, 50);
                sub_001210E8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1086880ul);
                ctx->SetU64(7, ctx->GetU64(29) | 4u);
                sub_001C0238(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708u));
            }

            ctx->SetS32(3, 65536);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, 4849664);
            // Bit 65536 is added to the flag word reread after the call, and the result is written
            // back to offset 1708 below.
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 30884u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 384u, ctx->GetU32(9));
            ctx->SetS32(7, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 372u, ctx->GetU32(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1708u, ctx->GetU32(2));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 380u, ctx->GetU32(0));
            ctx->SetS32(17, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            // Register 6 gets the first word at the address just read from the stack slot at
            // offset 0.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
            ctx->SetU64(31, 1086952ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F19B0(ctx, ram);
            // Register 16 keeps the value returned by sub_003F19B0, which is passed as register 5
            // to the three calls that follow.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 17u, (byte)ctx->GetU32(17));
            ctx->SetS32(6, 1);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            ctx->SetU64(31, 1086984ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_00403EC8(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 424u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 432u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            // The fields at 424 and 432 are multiplied to form the float argument in FPU register
            // 12.
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->SetU64(31, 1087012ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_00403F40(ctx, ram);
            // The second output word from sub_001C0238, at stack offset 4, goes to sub_00120F60.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1087028ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00120F60(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708u));
            ctx->SetS32(3, 8388608);
            // Setting the same bit tested on entry makes a later call on this object skip the body
            // unless that bit is cleared elsewhere.
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1708u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The dispatcher receives the restored register 31 value after the frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
