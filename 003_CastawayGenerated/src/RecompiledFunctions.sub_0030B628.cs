/*
 * Updates the structure whose address arrives in register 4, using the emulated MIPS registers in
 * CpuContext and guest memory in ram. It compares the float argument F12 with a global float. When
 * they are equal, it copies two 12-byte blocks and a float out of the structure the object points
 * to, builds a float from a halfword found through sub_00215868, scales and wraps it, and stores
 * it at offset 0x70c. Otherwise it stores F12 at 0x70c directly. It then runs a fixed chain of
 * helper calls, may make one indirect call, and restores the saved registers before returning.
 */
#pragma warning disable CS8981

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 is the guest stack pointer and register 31 the return address; each helper reads
    /// its arguments from registers 4 to 7 or F12, and the callers here read results from register
    /// 2.
    /// </summary>
    public static unsafe void sub_0030B628(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the function returns before changing any register or
        // memory.
        if (RuntimeDispatcher.CheckEntry(0x0030b628, ctx, ram)) return;
        // Builds the upper half of a global address, so the load below reads 0x4d0000 + 0x7038 =
        // 0x4d7038.
        ctx->SetS32(2, 0x4d0000);
        // Opens a 0x40-byte frame; registers 16, 17 and 31 are saved in it and restored at the
        // end.
        ctx->SetS32(29, ctx->GetS32( 29) + -0x40);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0x7038));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32( 29) + 48, ctx->GetVec( 16));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32( 29) + 32, ctx->GetVec( 17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32( 29) + 16, ctx->GetU64( 31));
        // Adding register 0, the MIPS zero register, copies the object pointer from register 4
        // into callee-saved register 16, so it survives the calls below.
        ctx->SetU64(16, ctx->GetU64( 4) + ctx->GetU64( 0));
        // The condition is captured before the store on the next line, in the order the guest code
        // runs; the store writes zero at offset 0x764 on both paths.
        var cond = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x764, ctx->GetU32( 0));
        // This branch runs when F12 equals the global float.
        if (!cond)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16)));
            ctx->SetS32(4, 0x510000);
            // F1 starts at zero, so it stays zero when the global pointer checked below is null.
            ctx->SetFpuBits(1, ctx->GetU32( 0));
            // The left and right halves together load 8 possibly unaligned bytes at offset 0xb8;
            // with the word at 0xc0, bytes 0xb8 to 0xc3 go to offsets 0x6fc to 0x707 of the
            // object.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32( 3) + 0xbf);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32( 3) + 0xb8);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 3) + 0xc0));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32( 16) + 0x703);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32( 16) + 0x6fc);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x704, ctx->GetU32( 5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16)));
            // Same 12-byte copy for source offsets 0xc4 to 0xcf into object offsets 0x66c to
            // 0x677.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32( 2) + 0xcb);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32( 2) + 0xc4);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0xcc));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32( 16) + 0x673);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32( 16) + 0x66c);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x674, ctx->GetU32( 5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32( 3) + 0xa4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x710, ctx->GetFpuBits( 0));
            // Reads the global pointer at 0x510000 + 0x4ea4 = 0x514ea4; the null test decides
            // whether F1 is recomputed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 0x4ea4));
            var cond2 = ctx->GetU64( 2) == ctx->GetU64( 0);
            // Set after the compare in the guest's order, so register 5 holds 1 on both paths.
            ctx->SetS32(5, 1);
            if (!cond2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0x5f0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0x90));
                ctx->SetU64(31, 0x30b6b8);
                ctx->SetS32(4, ctx->GetS32( 4) + 0x84);
                // The halfword read next comes from the address that this call leaves in register
                // 2.
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32( 2)));
                ctx->SetS32(1, 0x40000000);
                ctx->SetFpuBits(3, ctx->GetU32( 1));
                ctx->SetFpuBits(0, ctx->GetU32( 3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // Each constant is built in two steps: a high half, then OR-ing in the low 16
                // bits, before the bit pattern is moved into an FPU register.
                ctx->SetS32(1, -0x40b70000);
                ctx->SetU64(1, ctx->GetU64( 1) | 0xfdb);
                ctx->SetFpuBits(1, ctx->GetU32( 1));
                ctx->SetS32(1, -0x3fb70000);
                ctx->SetU64(1, ctx->GetU64( 1) | 0xfdb);
                ctx->SetFpuBits(2, ctx->GetU32( 1));
                ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 0x40c90000);
                    ctx->SetU64(1, ctx->GetU64( 1) | 0xfdb);
                    ctx->SetFpuBits(0, ctx->GetU32( 1));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                }
                ctx->SetS32(1, 0x40490000);
                ctx->SetU64(1, ctx->GetU64( 1) | 0xfdb);
                ctx->SetFpuBits(0, ctx->GetU32( 1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                var cond3 = !ctx->Cop1Condition;
                // F3 is copied to F1 whether or not the upper bound below is exceeded, so F1
                // always carries the final value.
                ctx->SetFpuBits(1, ctx->GetFpuBits( 3));
                if (!cond3)
                {
                    ctx->SetS32(1, 0x40c90000);
                    ctx->SetU64(1, ctx->GetU64( 1) | 0xfdb);
                    ctx->SetFpuBits(0, ctx->GetU32( 1));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    ctx->SetFpuBits(1, ctx->GetFpuBits( 3));
                }
            }
            ctx->SetFpuBits(0, ctx->GetU32( 0));
            // F0 now holds zero, so a negative F1 is raised by one step of the same constant used
            // above.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, 0x40c90000);
                ctx->SetU64(1, ctx->GetU64( 1) | 0xfdb);
                ctx->SetFpuBits(0, ctx->GetU32( 1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            }
            ctx->SetS32(1, 0x42650000);
            ctx->SetU64(1, ctx->GetU64( 1) | 0x2ee0);
            ctx->SetFpuBits(0, ctx->GetU32( 1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetS32(1, 0x43b40000);
            ctx->SetFpuBits(2, ctx->GetU32( 1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0xa0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            var cond4 = !ctx->Cop1Condition;
            // The unadjusted sum is stored first; if it exceeds F2, it is reduced by F2 and stored
            // again over it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x70c, ctx->GetFpuBits( 0));
            if (!cond4)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x70c, ctx->GetFpuBits( 0));
            }
        }
        else
        {
            // The mismatch path stores F12 as-is at 0x70c and copies the float at offset 0xa4 to
            // 0x710, as the match path also does.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0xa4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x70c, ctx->GetFpuBits( 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32( 16) + 0x710, ctx->GetFpuBits( 0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16)));
        ctx->SetU64(4, ctx->GetU64( 16) + ctx->GetU64( 0));
        ctx->SetU64(31, 0x30b7d8);
        // F12 is reloaded from offset 0xa8 of the pointed-to structure as the float argument to
        // sub_00308B58.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0xa8));
        sub_00308B58(ctx, ram);
        ctx->SetU64(31, 0x30b7e0);
        sub_00177FC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64( 2) + ctx->GetU64( 0));
        ctx->SetU64(5, ctx->GetU64( 0) + ctx->GetU64( 0));
        ctx->SetU64(31, 0x30b7f0);
        ctx->SetS32(6, -1);
        // Receives the result of sub_00177FC8 in register 4, with register 5 set to zero and
        // register 6 set to -1; its result is kept in register 17.
        sub_00177F18(ctx, ram);
        ctx->SetU64(17, ctx->GetU64( 2) + ctx->GetU64( 0));
        var cond6 = ctx->GetU64( 17) == ctx->GetU64( 0);
        ctx->SetS32(2, 0x510000);
        // Runs only when sub_00177F18 returned a nonzero value.
        if (!cond6)
        {
            ctx->SetU64(4, ctx->GetU64( 29) + ctx->GetU64( 0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0x4ea4));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x30b810);
            ctx->SetU64(7, ctx->GetU64( 0) + ctx->GetU64( 0));
            // Register 4 points at the stack frame's base, which is then passed again in register
            // 5 to the indirect call.
            sub_001780F8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 17) + 0x68));
            ctx->SetU64(5, ctx->GetU64( 29) + ctx->GetU64( 0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32( 2) + 0xc8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 0xcc));
            var funcPtr = ctx->GetU32( 3);
            ctx->SetU64(31, 0x30b828);
            // The call target and a signed halfword offset both come from the table whose address
            // is stored at offset 0x68 of register 17; the offset is added to register 17 to form
            // the first argument.
            ctx->SetS32(4, ctx->GetS32( 17) + ctx->GetS32( 4));
            RuntimeDispatcher.CallIndirect(funcPtr, ctx, ram);
        }
        ctx->SetU64(31, 0x30b830);
        ctx->SetU64(4, ctx->GetU64( 16) + ctx->GetU64( 0));
        sub_003093E8(ctx, ram);
        ctx->SetU64(31, 0x30b838);
        ctx->SetU64(4, ctx->GetU64( 16) + ctx->GetU64( 0));
        sub_0030C698(ctx, ram);
        // Restores the saved registers in the reverse of the prologue and pops the 0x40-byte frame
        // before handing control back through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32( 29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32( 29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32( 29) + 16));
        ctx->SetS32(29, ctx->GetS32( 29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
