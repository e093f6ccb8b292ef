/*
 * Three routines work on the register state in a CpuContext and on guest memory in ram. Each first
 * lets RuntimeDispatcher.CheckEntry take over its address, and each ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. sub_0037BA98 adds the address in register 6 to a nonzero word at
 * offset 28 of that block, calls sub_0037B520, then subtracts it again. sub_0037BAF0 and
 * sub_0037BB28 are linear searches that return, in register 2, the index of the first entry equal
 * to register 5, or -1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Saves registers 16 and 31 in a 32-byte frame below register 29 and restores them before
    /// returning, so the call to sub_0037B520 cannot clobber them for the caller.
    /// </summary>
    public static unsafe void sub_0037BA98(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0037BA98u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // A nonzero word at offset 28 of the block in register 16 is rebased by adding that
        // block's address, and zero stays zero: with base 0x1000, a stored 0x40 becomes 0x1040.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        // The test is taken on the value just loaded, so the copy into register 3 below runs on
        // both paths without changing the outcome.
        var bne1 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        if (bne1) {
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
        }
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48u, ctx->GetU32(0));
        // Register 31 is set to the point just after the call so that the callee's OnReturn
        // resumes here. Register 4 carries the first argument and register 6 carries the block.
        ctx->SetU64(31, 0x0037BACCu);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0037B520(ctx, ram);
        // The word is reloaded because the callee may have changed it. If it is still nonzero, the
        // base is subtracted and stored, undoing the earlier addition.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        var bne2 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
        if (bne2) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Reads a count from offset 12 and an array pointer from offset 16 of the structure in
    /// register 4, then compares each 4-byte element with register 5. With count 3, elements 7, 9,
    /// 4 and register 5 = 9, it returns 1. A count of zero or less returns -1 without reading the
    /// array.
    /// </summary>
    public static unsafe void sub_0037BAF0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0037BAF0u, ctx, ram)) return;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        var blez1 = ctx->GetS64(6) <= 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!blez1) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            bool bne2;
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(2) == ctx->GetU64(5)) {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                } else ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(6)) ? 1u : 0u);
                bne2 = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 4 walks the array four bytes per element, while register 3 holds the
                // index that is returned on a match.
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (bne2);
        }
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs the same search with the count at offset 32 and the table pointer at offset 36. Each
    /// entry is 16 bytes and the compared word sits 8 bytes into it, hence the +8 start and the
    /// 16-byte step.
    /// </summary>
    public static unsafe void sub_0037BB28(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0037BB28u, ctx, ram)) return;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        var blez1 = ctx->GetS64(6) <= 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!blez1) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            ctx->SetS32(4, ctx->GetS32(2) + 8);
            bool bne2;
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(2) == ctx->GetU64(5)) {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                } else ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(6)) ? 1u : 0u);
                bne2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 16);
            } while (bne2);
        }
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
