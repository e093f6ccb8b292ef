/*
 * Builds, copies, appends to and formats into heap byte buffers, each reached through a one-word
 * handle that points to a block. Each block has 16-bit fields at offsets 0 (a counter raised when
 * the block is shared), 2 (byte length), 4 (a bound) and 6, with data from offset 8 closed by a
 * zero byte. Resizing goes through sub_003B4FD8, and byte copies go through sub_00463750 with
 * destination, source and count in registers 4, 5 and 6. Arguments arrive in registers 4 to 11 and
 * results leave in register 2. Register 29 is the stack pointer, and register 31 holds the return
 * address passed to RuntimeDispatcher.OnReturn. Methods that call others save the registers from
 * 16 up that they use in 128-bit slots and restore them before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a destination handle in register 4, a zero-ended byte run in register 5 and a source
    /// handle in register 6. It writes into the destination a block holding the run followed by the
    /// source's data, and returns the destination handle in register 2.
    /// </summary>
    public static void sub_003B39D0(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true for this address, the method ends before touching the stack
        // or any register.
        if (RuntimeDispatcher.CheckEntry(0x003B39D0, ctx, ram)) return;
        // Reserves a 144-byte frame; the save slots at offsets 16 to 128 must be read back at the
        // same offsets before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(21));
        // Arguments are moved into saved registers because each call below may overwrite registers
        // 4 to 6.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // Register 20 becomes the source block's byte length, read from its offset-2 field.
        ctx->SetZ32(20, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2U));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        // When the source is empty, the work is handed to sub_003B5168 with registers 4 to 6 still
        // holding the original arguments.
        if ((ctx->GetU64(20) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x003B3A14UL);
            sub_003B5168(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x003B3A24UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_0047CA6C receives the byte run, and its result is used below as that run's byte
            // count.
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 17 is the combined length, e.g. a 3-byte run plus a 5-byte source gives 8.
            ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(20));
            // An empty run means no new block is built: the destination handle takes the source's
            // block and that block's offset-0 counter goes up by one.
            if ((ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(2) & 0xFFFF));
            }
            else
            {
                // sub_003B3668 gets the stack slot at offset 0 and the combined length; the code
                // then reads a block pointer back from that slot.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003B3A54UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003B3668(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                // Data begins 8 bytes into the block, after the four 16-bit fields.
                ctx->SetS32(16, ctx->GetS32(16) + 8);
                ctx->SetU64(31, 0x003B3A6CUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Copies the run's bytes to the start of the new block's data.
                sub_00463750(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                // The source's data is copied right after the run, at data start plus the run's
                // length.
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(18));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003B3A80UL);
                ctx->SetS32(5, ctx->GetS32(5) + 8);
                sub_00463750(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                // With a combined length of 8, the zero byte lands at data offset 8, just past the
                // last copied byte.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // The block's offset-2 length is set to the combined length and its offset-6 field
                // is cleared.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2U, (ushort)(ctx->GetU32(17) & 0xFFFF));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 6U, (ushort)(ctx->GetU32(0) & 0xFFFF));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(4));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // The destination handle now points at the new block, so that block's counter is
                // raised by one.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(2) & 0xFFFF));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                // The stack slot's hold on the block is dropped by lowering the counter; register
                // 3 keeps the low 16 bits for the zero test.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2) & 0xFFFF));
                // Only when the counter drops to zero is the block passed to sub_003AD7F8.
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U));
                    ctx->SetS32(2, 5439488);
                    // The 32-bit address wraps: 0x530000 plus 0xFFFF9918 gives 0x529918, and the
                    // word there becomes the first argument.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918U));
                    ctx->SetU64(31, 0x003B3AD8UL);
                    // The size passed is the offset-4 bound plus 9, covering the eight header
                    // bytes and the closing zero byte.
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
            }
            // Both non-empty paths return the destination handle.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        // Releases the frame only after all saved registers and the return address have been read
        // back.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    /// <summary>
    /// Copies the data of the handle in register 5 into the handle in register 4, and returns the
    /// destination handle.
    /// </summary>
    public static void sub_003B3B08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B3B08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // Register 17 is the source's byte length and is used both to size the destination and as
        // the copy count.
        ctx->SetZ32(17, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2U));
        ctx->SetU64(31, 0x003B3B38UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 4 still holds the destination handle, so sub_003B3B98 is asked to fit that
        // handle to the source length.
        sub_003B3B98(ctx, ram);
        // The block pointer is read again after the call because the handle may point elsewhere
        // after resizing.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(16, ctx->GetS32(16) + 8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003B3B54UL);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        sub_00463750(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Writes the closing zero byte just after the copied data.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The restores in between are interleaved with the header updates; the header writes use
        // registers 3 to 5, not the saved ones.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 2U, (ushort)(ctx->GetU32(17) & 0xFFFF));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // The source block's offset-6 field is carried over to the destination block.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 6U, (ushort)(ctx->GetU32(3) & 0xFFFF));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    /// <summary>
    /// Calls sub_003B4FD8 for the handle in register 4 with a new size from register 5, keeping at
    /// most the smaller of that size and the current length.
    /// </summary>
    public static void sub_003B3B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B3B98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 is only used here to reach the block's length and is set to zero before the
        // call.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2U));
        ctx->SetS32(8, 1);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Unsigned test: a size of 3 with length 4 keeps 3, while a size of 10 with length 4 keeps
        // 4.
        ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == 0UL))
        {
            ctx->SetU64(7, ctx->GetU64(3));
        }
        ctx->SetU64(31, 0x003B3BC8UL);
        ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
        // Arguments are the handle, the new size, zero, the kept count, 1, and the kept count
        // again in register 9.
        sub_003B4FD8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    /// <summary>
    /// A leaf with no frame; it returns 1 in register 2 when register 5 is below the block's
    /// offset-4 field (unsigned), otherwise 0.
    /// </summary>
    public static void sub_003B3BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B3BD8, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4U));
        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    /// <summary>
    /// Appends up to register 6 bytes of the zero-ended run in register 5 to the handle in register
    /// 4, and returns the handle.
    /// </summary>
    public static void sub_003B3BE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B3BE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A limit of zero leaves the count at zero, so nothing is appended.
        if ((ctx->GetU64(6) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, ctx->GetS32(19) + 1);
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                // Counts bytes until a zero byte or the limit: "abc" with limit 10 counts 3, and
                // with limit 2 it stops at 2 without reading further.
                do
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetU64(2, ((ctx->GetU64(17) < ctx->GetU64(6)) ? 1UL : 0UL));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                }
                while ((ctx->GetU64(2) != ctx->GetU64(0)));
            }
        }
        // The limit is no longer needed; register 6 becomes the zero third argument to
        // sub_003B4FD8.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // With no bytes counted, the block is left untouched.
        if ((ctx->GetU64(17) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(8, 1);
            ctx->SetZ32(16, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2U));
            // The new size is old length plus counted bytes, e.g. 5 plus 3 gives 8; the old length
            // also goes in register 7.
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(17));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003B3C64UL);
            ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
            sub_003B4FD8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            ctx->SetU64(31, 0x003B3C7CUL);
            // Destination is data start plus the old length, so the bytes land right after the
            // existing data.
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
            sub_00463750(ctx, ram);
        }
        // This copy adds no closing zero byte and sets no length field.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    /// <summary>
    /// Spills registers 6 to 11 into six 8-byte slots at offsets 80 to 120, so they form one
    /// contiguous list. It then calls sub_003B3CE8 with a pointer to that list as its third
    /// argument.
    /// </summary>
    public static void sub_003B3CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B3CA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, ctx->GetS32(29) + 80);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 88U, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 120U, ctx->GetU64(11));
        // Raw bits of floating-point registers 12, 14, 16 and 18 are stored at offsets 64 to 76,
        // below the list that register 6 points to.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68U, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetFpuBits(16));
        ctx->SetU64(31, 0x003B3CD8UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetFpuBits(18));
        // Registers 4 and 5 are passed through unchanged to sub_003B3CE8.
        sub_003B3CE8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    /// <summary>
    /// Takes a handle, a zero-ended byte run and an argument-list pointer. It sizes the block,
    /// calls sub_0047D010 to fill the data, and retries with a larger size while the result is
    /// negative.
    /// </summary>
    public static void sub_003B3CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B3CE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003B3D18UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // The first size request is four times sub_0047CA6C's result for the run, e.g. 5 gives 20.
        ctx->SetS32(17, (int)ctx->GetU32(2) << 2);
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // This call to sub_003B4FD8 passes zero in registers 6 to 9, unlike the other callers.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003B3D40UL);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003B4FD8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(2) + 8);
            // sub_0047D010 gets the data start, the offset-4 bound, the run and the argument list;
            // the block is reread each pass because resizing may move it.
            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4U));
            ctx->SetU64(31, 0x003B3D5CUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047D010(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(16) + (int)ctx->GetU32(5));
            // A non-negative result ends the loop; a negative one doubles the request, e.g. 20,
            // then 40, then 80.
            if (((long)ctx->GetS64(5) >= 0L))
            {
                break;
            }
            ctx->SetS32(17, (int)ctx->GetU32(17) << 1);
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        // Register 2 was set to data start plus the result, so the zero byte is written just past
        // the produced bytes.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // Only the low 16 bits of the result are stored as the length.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 2U, (ushort)(ctx->GetU32(5) & 0xFFFF));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The offset-6 field is cleared, as on the other paths that build a block.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 6U, (ushort)(ctx->GetU32(0) & 0xFFFF));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }
}
