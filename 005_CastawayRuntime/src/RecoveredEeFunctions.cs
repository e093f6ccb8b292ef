/*
 * Three guest routines run against a CpuContext register file and a raw RAM pointer. Each first
 * asks RuntimeDispatcher.CheckEntry whether to skip its body, and each ends with
 * RuntimeDispatcher.OnReturn to the address in register 31. Register 29 is used as a stack pointer
 * for scratch space and saved values. RegisterAll binds each routine to its guest address so the
 * dispatcher can reach it.
 */
using Castaway.Core;

namespace Castaway.Runtime;

public static class RecoveredEeFunctions
{
    public const int TotalFunctionCount = 3;
    public const uint EntryPointAddress = 0x00100008;

    // --- sub_00121030 (0x00121030) ---
    public unsafe static void sub_00121030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121030, ctx, ram))
        {
            return;
        }

        // Register 2 becomes the base of a block at register 4 plus 168, so the loads below read
        // offsets 168, 176 and 172 into FPU registers 1, 2 and 0.
        ctx->SetS32(2, ctx->GetS32(4) + 168);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 168u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetS32(1, unchecked((int)0x3D800000));
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(1, unchecked((int)0x40400000));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        // Stack order becomes F0, F1, F2, so the output at register 5 holds the scaled values from
        // offsets 172, 168 and 176, then a constant word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        // The left/right pairs move eight bytes as one 64-bit value without needing alignment,
        // first from the stack and then to register 5.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(4));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_00121090 (0x00121090) ---
    public unsafe static void sub_00121090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121090, ctx, ram))
        {
            return;
        }

        ctx->SetS32(1, unchecked((int)0x40400000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Bytes 516 to 527 of the block at register 4 are copied to register 5 as one unaligned
        // 64-bit value plus one word, with the constant added as a fourth word.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 523u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 516u);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 524u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // --- sub_00404028 (0x00404028) ---
    public unsafe static void sub_00404028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404028, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        var t0 = ctx->GetU64(4) == ctx->GetU64(0);
        // The return address is saved here because the call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (t0 != false)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x00404048u);
            RuntimeDispatcher.Call(0x003EBB20u, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The dispatcher can reach these routines by address only after this runs, and each registered
    /// address matches the one its routine passes to CheckEntry.
    /// </summary>
    public unsafe static void RegisterAll()
    {
        RuntimeDispatcher.RegisterFunction(0x00121030, &sub_00121030);
        RuntimeDispatcher.RegisterFunction(0x00121090, &sub_00121090);
        RuntimeDispatcher.RegisterFunction(0x00404028, &sub_00404028);
    }
}
