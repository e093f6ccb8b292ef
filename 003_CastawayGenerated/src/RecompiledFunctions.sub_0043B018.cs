/*
 * Builds a two-level pointer table in guest memory: a top array with one word per row (count in
 * register 5), each slot pointing to a row with one word per column (count in register 6), and
 * each row slot pointing to a block whose byte size is the low 32 bits of register 7 times
 * register 8. Every block is obtained the same way: sub_003BD250 leaves a value in register 2 that
 * becomes the first argument to sub_003BFC60, along with the byte size, 16 and two zeros. The
 * address sub_003BFC60 returns is then passed to sub_0047C480 with zero and the same size. For
 * example, 3 rows, 2 columns and factors 4 and 8 give a 12-byte top array, three 8-byte rows and
 * six 32-byte blocks. The top array address is returned in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0043B018(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports true for this entry, the body is not run here.
        if (RuntimeDispatcher.CheckEntry(0x43B018, ctx, ram)) return;
        // Opens a 176-byte frame. Registers 16–23 and 30 are stored as full 128-bit values, and
        // the return address is stored at +16, so the epilogue can restore them after the nested
        // calls overwrite them.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        // Arguments are moved into preserved registers because every call below reuses registers
        // 4–8. Register 21 holds the column count, 23 the row count and 30 the second size factor,
        // while register 7 is spilled to sp+0 for the inner loop.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // Top array byte size is the row count times 4, e.g. 3 rows give 12 bytes.
        ctx->SetS32(16, (int)ctx->GetU32(23) << 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 31 is set to the guest address just after each call, so the callee's OnReturn
        // resumes at the right point.
        ctx->SetU64(31, 0x43B060);
        // Register 18 is the row index and starts at zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43B078);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        // Register 22 keeps the top array base, both for the slot stores and as the final return
        // value.
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43B08C);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // The do-while tests only at the bottom, so this check keeps a zero or negative row count
        // from running one iteration.
        bool skipOuter = ctx->GetS64(23) <= 0;
        // Row byte size is the column count times 4.
        ctx->SetS32(19, (int)ctx->GetU32(21) << 2);
        if (!skipOuter)
        {
            do
            {
                ctx->SetU64(31, 0x43B0A0);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, 16);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43B0B8);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero address triggers one identical second request, and its result is used
                // without a further check.
                bool rowAllocated = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                if (!rowAllocated)
                {
                    ctx->SetU64(31, 0x43B0CC);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x43B0E4);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                }
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                // Register 17 is the top-array slot for this row (base + index*4, e.g. row 2 at
                // base+8). The inner loop rereads the row address through it.
                ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(22));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                ctx->SetU64(31, 0x43B104);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                // Index+1 is kept in register 20 because the inner loop reuses register 18 for the
                // block size.
                ctx->SetS32(20, ctx->GetS32(18) + 1);
                bool skipInner = ctx->GetS64(21) <= 0;
                // Register 16 is the column index.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!skipInner)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    {
                        // The block size is computed once per row from the spilled register 7 and
                        // register 30, keeping only the low 32 bits. LO and HI receive the halves
                        // as a MIPS multiply would, e.g. 4 × 8 = 32 bytes.
                        var product = (long)ctx->GetS32(2) * (long)ctx->GetS32(30);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(18, (int)product);
                    }
                    do
                    {
                        ctx->SetU64(31, 0x43B120);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(6, 16);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x43B138);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003BFC60(ctx, ram);
                        // A zero address gets one retry here too. Either way, register 3 then
                        // reloads the row address.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x43B148);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(6, 16);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x43B160);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFC60(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        }
                        // The slot offset is column*4. The index is incremented before the store,
                        // but the store uses the old offset already held in register 7.
                        ctx->SetS32(7, (int)ctx->GetU32(16) << 2);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        // The row base is reread and the slot is loaded back, so the block address
                        // just stored becomes the first argument to sub_0047C480.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(2));
                        ctx->SetU64(31, 0x43B18C);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        sub_0047C480(ctx, ram);
                        // Columns continue while the index is below the column count, using a
                        // signed compare.
                        ctx->SetU64(3, (ulong)(ctx->GetS64(16) < ctx->GetS64(21) ? 1 : 0));
                    } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                }
                // The row index advances from the copy saved in register 20, and rows continue
                // while it stays below the row count.
                ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(23) ? 1 : 0));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // The return value is set before the restores, which reload every saved register from the
        // offsets used in the prologue.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);

        // Execution resumes at the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
