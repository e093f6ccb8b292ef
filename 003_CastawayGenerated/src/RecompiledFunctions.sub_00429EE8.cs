/*
 * Builds a counted list of nine 16-byte records on a 256-byte stack frame, then passes it on
 * through two calls. The record values come from the caller's register arguments, a stack word and
 * an optional four-word table. Each record is appended the same way: read the count word at sp+0,
 * write the record at sp+4+16*count, then store count+1, so the read and write of the count must
 * stay paired. sub_004389B0 receives fixed and forwarded values plus a buffer at sp+160.
 * sub_00429B98 then receives the first two incoming arguments, the record list and that same
 * buffer.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// AOT-compiled MIPS functions from section(s): .text
/// </summary>
public static partial class RecompiledFunctions
{
    #region .text

    /// <summary>
    /// Function sub_00429EE8 at 0x00429EE8
    /// </summary>
    public static unsafe void sub_00429EE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address the whole body is skipped, so no frame is
        // allocated and nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00429EE8, ctx, ram)) return;
        // Frame layout: the count word is at sp+0 and records start at sp+4. The shared buffer is
        // at sp+160, the return address at sp+192, and registers 16 to 18 are saved from sp+208 to
        // sp+255.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        ctx->SetS32(3, 1);
        // The count starts at 1 because record 0 at sp+4 is filled directly below instead of
        // through the append sequence.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        ctx->SetS32(12, ctx->GetS32(29) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(16));
        ctx->SetS32(2, unchecked((int)0x6C000000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(17));
        ctx->SetS32(3, 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(18));
        ctx->SetS32(14, 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(31));
        ctx->SetS32(16, unchecked((int)0x6E000000));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4, ctx->GetU32(2));
        // Incoming registers 4 and 5 are copied into registers 18 and 17, which are saved and
        // restored here, so they survive sub_004389B0 and can be passed to sub_00429B98.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        ctx->SetS32(13, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8, ctx->GetU32(6));
        // Register 7 is kept in register 24 because register 7 is reused below to build the tag
        // for record 2.
        ctx->SetU64(24, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12, ctx->GetU32(0));
        ctx->SetS32(15, unchecked((int)0x60000000));
        ctx->SetS32(12, unchecked((int)0x6E000000));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // First append: a count of 1 gives offset 1*16+4 = 20, so record 1 lands at sp+20 and the
        // count becomes 2.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(12, ctx->GetU64(12) | 16384);
        // The word at the caller's stack pointer, just above this frame, chooses the size of
        // record 2 and is forwarded to sub_004389B0.
        ctx->SetS32(25, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetS32(2, (int)(ctx->GetU32(6)) << 4);
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(9));
        // A nonzero stack word picks 4 instead of 2. Record 2 then gets (n-1)<<26 | 0x60000000 as
        // its second word and n<<2 as its first: 0x6C000000 and 16 for 4, or 0x64000000 and 8 for
        // 2.
        if (ctx->GetU64(25) != 0)
        {
            ctx->SetU64(13, ctx->GetU64(14));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(16));
        ctx->SetS32(7, ctx->GetS32(13) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));
        ctx->SetS32(7, (int)(ctx->GetU32(7)) << 26);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(14));
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(15));
        ctx->SetS32(13, (int)(ctx->GetU32(13)) << 2);
        // Registers 10 and 11 move down into 6 and 10, so register 10 becomes the table pointer
        // tested below and register 6 holds the value for record 4.
        ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(10, ctx->GetU64(11) + ctx->GetU64(0));
        // Register 9 is zeroed first so that record 5 gets zero when the table pointer is zero.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetU32(4)) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, (int)(ctx->GetU32(3)) << 4);
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(14));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)(ctx->GetU32(3)) << 4);
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        // With a zero table pointer, registers 9, 5, 7 and 13 keep the zeros preset before each
        // load, so records 5 to 8 carry zeros instead of table words 0 to 3.
        bool tableIsNull = ctx->GetU64(10) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(6));
        if (!tableIsNull)
        {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(8, unchecked((int)0x6D000000));
        ctx->SetS32(12, 8);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetU32(2)) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(12));
        if (!(ctx->GetU64(10) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetU32(2)) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(12));
        if (!(ctx->GetU64(10) == ctx->GetU64(0)))
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetU32(2)) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(12));
        if (!(ctx->GetU64(10) == ctx->GetU64(0)))
        {
            ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12));
        }
        // The last append writes record 8 at sp+132 and raises the count to 9, so the list ends at
        // sp+148, below the buffer at sp+160.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        // Register 4 becomes 5832704 + 28296 = 0x596E88, the first argument to sub_004389B0.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(11, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetU32(3)) << 4);
        ctx->SetU64(5, ctx->GetU64(24) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(9, ctx->GetS32(29) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(8));
        ctx->SetU64(7, ctx->GetU64(25) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(12));
        ctx->SetS32(4, ctx->GetS32(4) + 28296);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(13));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetU32(0));
        // The return address is set to a point inside this routine so that the callee's OnReturn
        // resumes at the next step.
        ctx->SetU64(31, 0x0042A100);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // Arguments: register 5 holds incoming register 7, register 6 holds incoming register 10,
        // and register 7 holds the stack word. Registers 8 and 9 are zero, register 10 holds
        // incoming register 11, and register 11 points to the buffer at sp+160.
        sub_004389B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0042A114);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // Register 6 points at the count word, so this callee sees the count followed by the nine
        // records. Register 7 is the same sp+160 buffer that sub_004389B0 just received.
        sub_00429B98(ctx, ram);
        // Saved registers and the return address are reloaded before the frame is released,
        // because sp+192 to sp+255 are no longer owned once sp moves up.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // Control goes back to the caller through the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion
}
