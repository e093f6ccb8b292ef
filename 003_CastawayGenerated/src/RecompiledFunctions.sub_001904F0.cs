/*
 * Inserts one 32-bit word at a chosen position in a growable array whose header holds begin, end
 * and capacity-end addresses. The header comes in register 4, the position in register 5 and the
 * address of the value in register 6. When there is spare room, the last word is duplicated at
 * end, and the words from the position onward go to sub_0047C384 with a destination one slot
 * higher. The value is then stored and end grows by 4. When the array is full, sub_003C0748
 * supplies a buffer with twice the element count. Two sub_00463750 calls copy the prefix and
 * suffix around the new word, the old buffer goes to sub_003C0540 and the header is rewritten.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001904F0(CpuContext* ctx, byte* ram)
    {
        // When the runtime dispatcher reports this entry as handled, the body is skipped and
        // neither the stack nor the registers are touched.
        if (RuntimeDispatcher.CheckEntry(0x001904F0, ctx, ram)) return;
        // Reserves a 112-byte frame. Callee-saved registers 16–21 are stored as full 128-bit
        // values and the return address at offset 0, and all are restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 17 keeps the header (begin +0, end +4, capacity end +8), register 18 the
        // position and register 19 the value's address; adding register 0, which always reads
        // zero, is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Spare room exists when end differs from capacity end; otherwise the buffer must be
        // replaced.
        var atCapacity = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!atCapacity)
        {
            // A value stored below pos or at or after end is unaffected by the shift, but one
            // inside [pos, end) moves up a slot. For example, pos 0x2000, value at 0x2008 and end
            // 0x2010 give a read address of 0x200C.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(19));
                }
            }
            // Copies the last word into the slot at end first, so the array is one word longer
            // before the remaining words move.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) - 4));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            // Arguments for sub_0047C384: register 4 becomes pos + 4, register 5 is pos and
            // register 6 is the byte count end - 4 - pos.
            ctx->SetS32(6, ctx->GetS32(4) + -4);
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            ctx->SetU64(31, 1639776);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            // Reads the value through the adjusted address only after the move, stores it at pos,
            // then advances end by 4.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
            Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        else
        {
            // The new count is twice the current count, or 1 when the array is empty: 12 bytes (3
            // words) give 6, and 0 words give 1. Register 2 then holds that count times 4.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(4, ctx->GetU64(3));
            }
            var noNewElements = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            if (!noNewElements)
            {
                // sub_003C0748 receives the byte size in register 4 plus fixed values in registers
                // 5–9. Its result becomes the new buffer in register 20, and register 21 keeps the
                // byte size.
                ctx->SetS32(5, 4915200);
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + 6192);
                ctx->SetS32(8, ctx->GetS32(8) + 6200);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 1639872);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // With a zero count there is no allocation, so both the new buffer and its size
                // are zero.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The first sub_00463750 call gets the new buffer, the old begin and the prefix length
            // pos - begin, which register 16 keeps.
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
            ctx->SetU64(31, 1639908);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // Register 2 from that call plus the prefix length is the slot for the new word. The
            // second call copies end - pos bytes from pos to just past that slot.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
            ctx->SetU64(31, 1639944);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            // The new end is that slot plus 4 plus the suffix length.
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
                // Steps register 3 in 4-byte strides from begin + 4 until it is no longer below
                // the old end; the loop touches no memory.
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == 0)
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
            }
            // A non-zero old begin is passed to sub_003C0540. Register 2 becomes the new buffer
            // plus its byte size, giving the new capacity end.
            var noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            if (!noOldBuffer)
            {
                ctx->SetU64(31, 1640020);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            }
            // The header is rewritten last with the new end, capacity end and begin.
            Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        }
        // Restores the saved registers and the stack pointer, then hands the restored return
        // address to the dispatcher.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
