/*
 * Runs a translated PS2 MIPS routine against the emulated CPU context and RAM. It builds a
 * 112-byte stack frame and copies 12-byte records from the argument pointers into the object
 * passed in register 4. It also derives floats from vector differences using sub_0030DC38 and
 * sub_00345DF0. It writes a length and two scaled results into the object, duplicates a 24-byte
 * block of those fields, and passes the object to sub_0030D578 before restoring the frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0030CD68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry address as handled, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0030CD68u, ctx, ram)) return;
        // Register 29 is the stack pointer; every register saved into this frame is read back from
        // the same offsets at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Adding register 0, which MIPS keeps at zero, is a plain move: registers 16, 17 and 18
        // keep arguments 4, 6 and 7 across the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(21));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The Left/Right pair reads eight possibly unaligned bytes into register 2; with the word
        // at +8 this copies a 12-byte record from register 5's pointer to object offset 1632.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1639u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1632u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1640u, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // Each component is register 6's vector minus register 5's, e.g. (5,2,1) minus (1,1,1)
        // gives (4,1,0); the result sits at the stack top and is the calls' argument.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 3198432uL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        sub_0030DC38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3198444uL);
        // Float results return in FPU register 0; copying them into 20 and 21, which the frame
        // preserves, keeps them across later calls.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        sub_00345DF0(ctx, ram);
        // The object's first word is a pointer; its vectors at +184 and +172 are differenced the
        // same way into the stack slot at +16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        ctx->SetS32(3, (int)(ctx->GetS32(2) + 184));
        ctx->SetS32(5, (int)(ctx->GetS32(2) + 172));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 184u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3198516uL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        sub_00345DF0(ctx, ram);
        // Subtracts the third call's result from the second's; register 0's bits give 0.0 for the
        // below-zero test.
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        // The reload of the first difference component into f0 runs on both paths, as in a branch
        // delay slot; the taken path repeats it after borrowing f0.
        bool branchTaken = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!branchTaken)
        {
            // Builds a float constant from an upper half plus OR'd low bits and adds it once when
            // the difference is negative.
            ctx->SetS32(1, (int)1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059uL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(1, (int)1113915392);
        ctx->SetU64(1, ctx->GetU64(1) | 12000uL);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // Squares, sums and square-roots the three stored components: (4,1,0) gives sqrt(17),
        // written at offset 1800.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // Both kept results are scaled by one shared constant and stored at offsets 1804 and 1808.
        ctx->F[4] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[21], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1804u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1808u, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1800u, ctx->GetFpuBits(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Copies the 12-byte records behind registers 17 and 18 into offsets 1788 and 1644.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1795u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1788u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1796u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(18));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 1651u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 1644u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1652u, ctx->GetU32(8));
        // Moves bytes 1788 through 1811, which include the length and scaled values, to 1820
        // through 1843, so those writes must come first.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 1788u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 1803u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 1796u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 1811u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 1804u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 1827u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 1820u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 1835u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 1828u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 1843u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 1836u);
        ctx->SetU64(31, 3198748uL);
        // sub_0030D578 receives the object in register 4 and the address 512 bytes into it in
        // register 5.
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 512));
        sub_0030D578(ctx, ram);
        // Restores the saved registers and return address, then pops the 112-byte frame before
        // returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
