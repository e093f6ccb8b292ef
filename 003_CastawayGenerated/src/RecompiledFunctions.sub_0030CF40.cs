/*
 * Runs one translated routine against the emulated CPU state and RAM. Register 4 holds a base
 * record, and registers 5, 6 and 7 point to 12-byte vectors. The routine subtracts the register 5
 * vector from the register 6 vector on the stack and passes that difference to sub_0030DC38 and to
 * sub_00345DF0. It then builds a second difference from data the record points to and passes it to
 * sub_00345DF0 again. Scaled results and the first difference's length are stored in the record,
 * the vectors are copied in, and sub_0030D578 is called before the saved state is restored.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0030CF40(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the whole body is
        // skipped, so no frame is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0030CF40u, ctx, ram)) return;
        // Opens a 112-byte frame. Registers 16 to 18 are saved as 128-bit values at 48 to 95, F20
        // and F21 at 96 and 104, and register 31 at 32. Bytes 0 to 27 hold the two difference
        // vectors.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Adding register 0 is a plain copy, so the base record stays in register 16 and the
        // register 6 and 7 vectors stay in registers 17 and 18 across the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(21));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // The left/right pair reads 8 possibly unaligned bytes at register 5. Together with the
        // word at +8, this copies a 12-byte vector into the record at 1632 to 1643.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1639);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1632);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1640, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Each component is the register 6 vector minus the register 5 vector, written to the
        // stack at 0, 4 and 8, where register 4 already points for the next call.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
        // Before each call, register 31 is set to the address after that call, as a jump-and-link
        // would set it.
        ctx->SetU64(31, 0x0030CFB8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        sub_0030DC38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0030CFC4);
        // The F0 result of sub_0030DC38 is kept in F21. The same stack vector then goes to
        // sub_00345DF0, and its F0 result is kept in F20.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        sub_00345DF0(ctx, ram);
        // Reads a pointer from the record's first word and builds a second difference at stack
        // offsets 16 to 24: the floats at +184 minus those at +172, per component.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetS32(3, ctx->GetS32(2) + 184);
        ctx->SetS32(5, ctx->GetS32(2) + 172);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 184));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x0030D00C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        sub_00345DF0(ctx, ram);
        // F20 becomes the first sub_00345DF0 result minus the second. F0 is loaded with zero bits,
        // which is 0.0, for the comparison.
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        bool first = !ctx->Cop1Condition;
        // This reload of the first difference component happens on both paths. Inside the branch,
        // F0 is reused as scratch for the constant, so the component is read again there.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!first)
        {
            // Only when F20 is below zero, a fixed constant is assembled from two immediates in
            // register 1 and added to F20 as a float bit pattern.
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // F20 and F21 are both multiplied by this second fixed constant, and the products are
        // stored at 1804 and 1808.
        ctx->SetS32(1, 1113915392);
        ctx->SetU64(1, ctx->GetU64(1) | 12000);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // Squares the three components of the first difference, sums them and takes the square
        // root, giving its length, stored at 1800. Example: a difference of (3, 4, 0) gives 5.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[4] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[21], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1804, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1808, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1800, ctx->GetFpuBits(0));
        // Register 4 holds the record for the final call. The register 6 vector is copied to 1788
        // to 1799, and the register 7 vector to 1644 to 1655.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1795);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1788);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1796, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(18));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 1651);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 1644);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1652, ctx->GetU32(8));
        // Copies the 24 bytes starting at 1788 to 1820. These are the vector just stored, the
        // length and the two scaled values, so this copy must follow the stores at 1800 to 1808 or
        // stale data would be duplicated.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 1795);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 1788);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 1803);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 1796);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 1811);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 1804);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 1827);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 1820);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 1835);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 1828);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 1843);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 1836);
        ctx->SetU64(31, 0x0030D0F4);
        // sub_0030D578 receives the record in register 4 and the record plus 512 in register 5.
        ctx->SetS32(5, ctx->GetS32(4) + 512);
        sub_0030D578(ctx, ram);
        // Restores registers 16 to 18, the return address, F21 and F20, pops the 112 bytes, and
        // passes the restored return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
