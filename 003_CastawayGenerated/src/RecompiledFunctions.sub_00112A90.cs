/*
 * Computes a float result for the two objects passed in argument registers 4 and 5. It pushes a
 * 112-byte frame and calls function pointers read from per-object tables through the dispatcher.
 * It then either takes a result from an early path or builds one from differences of integer
 * fields and copied floats, passed through sub_0035DAE0 and shifted into a range by repeated
 * steps. Both paths feed sub_0035D6E8, clear the result when its output falls below a limit,
 * return it in FPU register 0 and restore saved registers before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_00112A90(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is pushed and
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00112A90u, ctx, ram)) return;
        // The frame holds saved registers 16 and 17 at offsets 80 and 64, the return address at 48
        // and FPU register 20 at 96; all are restored from the same offsets at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        // Adding register 0, which reads as zero, copies the arguments into saved registers 16 and
        // 17 so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(20));
        // Reads the object at offset 4 of the second argument, then its table: a signed halfword
        // at 232 is added to that pointer as the call's argument, and the word at 236 is the call
        // target.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 232)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 236)));
        var jalTarget_0x00112ACCu = ctx->GetU32(2);
        ctx->SetU64(31, 0x00112AC4ul);
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jalTarget_0x00112ACCu, ctx, ram);
        // The left/right pairs copy 8 bytes from the returned address to stack offset 16 without
        // requiring alignment; the two halves are later read as floats at 16 and 20.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 16));
        ctx->SetU64(31, 0x00112ADCul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002536B0(ctx, ram);
        // A zero result from sub_002536B0 goes straight to the general computation.
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetU64(31, 0x00112AECul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002536D8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 68)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 192)));
            // If sub_002536D8's result equals the signed halfword at 192 of the object at offset
            // 68, a second table call (offsets 224 and 228) fills a float pair at stack offset 32.
            // Its first element is negated before sub_0035DAE0, and that result skips the range
            // steps.
            bool sameValue = ctx->GetU64(2) == ctx->GetU64(4);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (sameValue)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                ctx->SetS32(6, (ctx->GetS32(29) + 32));
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 224)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 228)));
                var jalTarget_0x00112B80u = ctx->GetU32(3);
                ctx->SetU64(31, 0x00112B1Cul);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(jalTarget_0x00112B80u, ctx, ram);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                ctx->SetU64(31, 0x00112B2Cul);
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                sub_0035DAE0(ctx, ram);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                goto ReturnLabel;
            }
        }
        // Integer words at offsets 200 and 196 become floats minus the copies at stack 20 and 16.
        // For example, 10 and 4 minus 2.5 and 1.0 give F12 = -7.5 and F13 = 3.0 for sub_0035DAE0.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 200)));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 196)));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // Both paths set register 16 to this value before ReturnLabel, where it is the base for
        // the read at offset 7896; the first argument it held is not used after this.
        ctx->SetS32(16, 4784128);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->F[12] = Ps2Float.Neg(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
        ctx->SetFpuBits(13, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x00112B6Cul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(1));
        sub_0035DAE0(ctx, ram);
        // Subtracts the float at offset 200 of the object at offset 4 of the second argument from
        // sub_0035DAE0's result.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, (ctx->GetU64(1) | 4059ul));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 200)));
        ctx->F[20] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // While F20 exceeds the constant in F2, the constant in F0 is subtracted; the first
        // subtraction sits outside the loop because the check has already passed.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (ctx->GetU64(1) | 4059ul));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            while (true)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
                if (!ctx->Cop1Condition) break;
                ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            }
        }
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, (ctx->GetU64(1) | 4059ul));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Mirror case: while F20 is below the constant in F0, it adds the constant in F1, which
        // has the same bits as the step above.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (ctx->GetU64(1) | 4059ul));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
            while (true)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                if (!ctx->Cop1Condition) break;
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
            }
        }
        ctx->SetU64(31, 0x00112C18ul);
        // If sub_0035D6E8's output on the reduced value is below the constant built in F1, F20 is
        // cleared to 0.0 from register 0.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, (ctx->GetU64(1) | 46871ul));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(20, ctx->GetU32(0));
        }
        ReturnLabel:
        ctx->SetU64(31, 0x00112C44ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D6E8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 7896)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        }
        // Reloads the saved values from the offsets used at entry, pops the 112 bytes and returns
        // through OnReturn with the restored address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}
