using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Static recompiled methods. Generated from MIPS — do not edit.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002F1D90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002F1D90, ctx, ram)) return;
            // 002F1D90 addiu $sp, $sp, $zero+-96
            ctx->SetS32(29, ctx->GetS32(29) + -96);  // sp
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // addu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));  // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));  // sq
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));  // sq
            ctx->SetS32(16, ctx->GetS32(17) + 236);  // addiu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));  // sq
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));  // move
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));  // sq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
            ctx->SetS32(20, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236))));  // lw
            ctx->SetS32(18, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));  // lw
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // move
            ctx->SetU64(31, (ulong)(0x002F1DD0));  // jal
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // move
            sub_00463750(ctx, ram);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));  // lw
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // move
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(3) < (long)ctx->GetU64(4) ? 1 : 0));  // slt
            if (ctx->GetU64(2) == ctx->GetU64(0))  // beqz
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));  // lw
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu
                bool again;
                do
                {
                    ctx->SetU64(2, (ulong)((long)ctx->GetU64(3) < (long)ctx->GetU64(4) ? 1 : 0));  // slt
                    again = ctx->GetU64(2) != ctx->GetU64(0);  // bnez
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu
                } while (again);
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));  // lw
            }
            ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(20));  // subu
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // move
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));  // subu
            ctx->SetU64(31, (ulong)(0x002F1E18));  // jal
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));  // sw
            sub_002FA3E0(ctx, ram);
            bool taken = ctx->GetU64(2) != ctx->GetU64(0);  // bnez
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228, ctx->GetU32(19));  // sw
            if (taken)
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
            }
            ctx->SetU64(31, (ulong)(0x002F1E30));  // jal
            sub_001DDD08(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // addu
            ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228))));  // lw
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // move
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
            while (true)
            {
                ctx->SetU64(31, (ulong)(0x002F1E78));  // jal
                sub_001B3600(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // addu
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;  // bnez
                ctx->SetS32(5, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16))));  // lh
                ctx->SetU64(31, (ulong)(0x002F1E50));  // jal
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move
                sub_001B3D90(ctx, ram);
                bool isZero = ctx->GetU64(2) == ctx->GetU64(0);  // beqz
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move
                if (!isZero)
                {
                    ctx->SetU64(31, (ulong)(0x002F1E60));  // jal
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move
                    sub_002F1EA8(ctx, ram);
                }
                ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228))));  // lw
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // move
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // move
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
            ctx->SetS32(29, ctx->GetS32(29) + 96);  // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
