/*
 * Two routines manage a growable array described by a three-word header in emulated memory: word 0
 * is the start of the storage, word 4 the end of the used part and word 8 the end of the reserved
 * part. sub_00170168 makes room for at least the count in register 5 of 8-byte elements. It
 * allocates a new block through sub_003C0748, copies the used elements across, passes the old
 * start to sub_003C0540 and rewrites all three header words. sub_001702A8 inserts register 6
 * copies of the 32-bit value addressed by register 7 at the position in register 5. It either
 * shifts the tail within spare capacity or moves everything into a larger block with the same
 * allocate and release calls. Both keep their arguments in saved registers across calls and
 * restore those registers, along with register 31, before handing the return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the header address and register 5 the requested capacity, counted in 8-byte
    /// elements.
    /// </summary>
    public static unsafe void sub_00170168(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped, so no frame is built and OnReturn is
        // not called from here.
        if (RuntimeDispatcher.CheckEntry(0x00170168, ctx, ram)) return;
        // Reserves a 96-byte frame: offsets 0x10 to 0x50 hold the full 128-bit contents of
        // registers 20 down to 16, and offset 0 holds register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-96)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40), ctx->GetVec(17));
        // Keeps the header address in register 16 so it survives the calls below, which may
        // overwrite register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x00), ctx->GetU64(31));
        // Capacity in elements is (reserved end − start) >> 3; for example, start 0x1000 and
        // reserved end 0x1018 give 3.
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x00))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x08))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
        // This is an unsigned test of capacity < requested count. A zero result means there is
        // already enough room, so only register 16 is reloaded before the shared restore.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50)));
        }
        else
        {
        // The zero test on the count is taken before register 5 is reused. Register 18 receives
        // the old used end, which is the bound of the copy loop.
        bool nes_6643a8f0 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x04))));
        if (!nes_6643a8f0)
        {
            // Byte size is count << 3; for example, 5 elements give 40 bytes. It is passed in
            // register 4 to sub_003C0748 and kept in register 20 to form the new reserved end.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(5) << 3));
            ctx->SetS32(8, 4915200);
            ctx->SetS32(5, 4915200);
            // Registers 5 and 8 get 4915200 − 1984 and 4915200 − 1976, registers 6 and 7 get zero,
            // and register 9 gets 209. sub_001702A8 passes the same values.
            ctx->SetS32(8, (int)(ctx->GetS32(8) + (-1976)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + (-1984)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, 209);
            ctx->SetU64(31, 0x001701D8);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            // The value sub_003C0748 leaves in register 2 becomes the new start, held in register
            // 17.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
        // With a zero count no block is requested, and the new start and byte size are both zero.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Register 2 walks the old elements and register 3 the new block. The loop is skipped when
        // start equals used end, so an empty array copies nothing.
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        bool nes_384335bf = ctx->GetU64(2) == ctx->GetU64(18);
        ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
        if (!nes_384335bf)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            bool nes_238c632c;
            do
            {
                // Each pass moves one 8-byte element through register 5 with left/right load and
                // store pairs, which do not need 8-byte-aligned addresses.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(2) + 0x00000007));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(2) + 0x00000000));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(3) + 0x00000007));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(3) + 0x00000000));
                // The loop stops only when the source pointer equals the old used end exactly, so
                // used end − start must be a multiple of 8.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                nes_238c632c = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            } while (nes_238c632c);
        }
        // Walks a pointer over the old elements in 8-byte steps without reading or writing them,
        // stopping once it is no longer below the used end.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x00))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x04))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x00))));
        }
        else
        {
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
        bool nes_6874aec6;
        do
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            nes_6874aec6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
        } while (nes_6874aec6);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x00))));
        }
        // The reloaded old start is passed to sub_003C0540 only when it is nonzero. In both paths
        // register 2 then holds the old used end.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0017025C);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x04))));
        }
        else
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x04))));
        }
        // New reserved end = new start + byte size.
        ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(20)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x00))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x08), ctx->GetU32(3));
        // The used size carries over: new used end = new start + ((old used end − old start) >> 3
        // << 3). For example, old start 0x1000, used end 0x1010 and new start 0x2000 give 0x2010.
        // The old start was read into register 4 before the header's start is overwritten.
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x00), ctx->GetU32(17));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3));
        ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x04), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50)));
        }
        // Both branches meet here to restore registers 17–20 and 31 and release the frame;
        // register 16 was restored inside each branch.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x00)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is the header address (kept in 19), 5 the insert position (kept in 20), 6 the
    /// number of copies (kept in 17) and 7 the address of the 32-bit fill value (kept in 21).
    /// Elements are 4 bytes.
    /// </summary>
    public static unsafe void sub_001702A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001702A8, ctx, ram)) return;
        // Reserves 128 bytes: registers 22 down to 16 are saved at 0x10 to 0x70 and register 31 at
        // offset 0, matching the restore block at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-128)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x00), ctx->GetU64(31));
        // Spare room in elements is (reserved end − used end) >> 2. If it is below the count, the
        // else branch reallocates; otherwise the insert happens in place.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x04))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x08))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(18)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
        bool nes_57355d4f = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        if (!nes_57355d4f)
        {
        // A zero count skips all work on this path, leaving the header unchanged.
        bool nes_015a5191 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetS32(18) - ctx->GetS32(20)));
        if (!nes_015a5191)
        {
        // The fill value is read once, before any element moves, so later shifts cannot change
        // which value is written.
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0x00))));
        // Register 5 = elements after the position, (used end − position) >> 2; register 16 keeps
        // the old used end.
        ctx->SetS32(5, (int)(ctx->GetS32(2) >> 2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(5) ? 1 : 0));
        bool nes_240b9c98 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
        if (!nes_240b9c98)
        {
            // This handles count < elements after. Example: used end 0x120, position 0x100, count
            // 2 give register 16 = 8. sub_00463750 moves 0x118–0x11F to 0x120, and the header's
            // used end becomes 0x128.
            ctx->SetS32(16, (int)((uint)ctx->GetU32(17) << 2));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(17, (int)(ctx->GetS32(18) - ctx->GetS32(16)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00170328);
            ctx->SetS32(6, (int)(ctx->GetS32(18) - ctx->GetS32(17)));
            sub_00463750(ctx, ram);
            // Register 17 becomes 0x118 − 0x100 = 0x18. sub_0047C384 gets destination 0x120 − 0x18
            // = 0x108, source 0x100 and that length, shifting the middle up by the count.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x04))));
            ctx->SetS32(17, (int)(ctx->GetS32(17) - ctx->GetS32(20)));
            ctx->SetS32(4, (int)(ctx->GetS32(18) - ctx->GetS32(17)));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00170348);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x04), ctx->GetU32(3));
            sub_0047C384(ctx, ram);
            // The bound is position + count × 4 (0x108 in the example). The loop writes the value
            // from the position up to that bound, filling exactly the gap opened by the shift.
            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(20)));
            bool nes_0a4ba0c2 = ctx->GetU64(20) == ctx->GetU64(2);
            ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
            if (!nes_0a4ba0c2)
            {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00), ctx->GetU32(21));
            while (true)
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00), ctx->GetU32(21));
            }
            }
        }
        else
        {
        // Otherwise the insert reaches past the old used end. Count − elements after copies are
        // written first, starting at the old used end, with register 6 counting down.
        ctx->SetS32(2, (int)(ctx->GetS32(17) - ctx->GetS32(5)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, (int)((uint)ctx->GetU32(5) << 2));
        bool nes_2ca144fa = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)(ctx->GetS32(2) + (-1)));
        if (!nes_2ca144fa)
        {
            bool nes_22101f28;
            do
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0x00), ctx->GetU32(21));
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                nes_22101f28 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, (int)(ctx->GetS32(6) + (-1)));
            } while (nes_22101f28);
        }
        // The used end is advanced past those copies before sub_00463750 moves the old words from
        // the position up to the old used end (register 16) to just after them. Example: used end
        // 0x120, position 0x118, count 5 put three copies at 0x120–0x12B and move two words to
        // 0x12C, leaving the used end at 0x134.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x04))));
        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(ctx->GetS32(16) - ctx->GetS32(20)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001703C8);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x04), ctx->GetU32(2));
        sub_00463750(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x04))));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(17)));
        // The original slots from the position up to the old used end are then overwritten with
        // the value; the loop is skipped when the two are equal.
        bool nes_083f2ee9 = ctx->GetU64(20) == ctx->GetU64(16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x04), ctx->GetU32(3));
        if (!nes_083f2ee9)
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0x00), ctx->GetU32(21));
            while (true)
            {
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                if (ctx->GetU64(4) == ctx->GetU64(16)) break;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0x00), ctx->GetU32(21));
            }
        }
        }
        }
        }
        else
        {
        // On this path the new capacity is the larger of size + count and double the size, with 1
        // in place of double when the size is zero.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x00))));
        ctx->SetS32(4, 1);
        ctx->SetS32(2, (int)(ctx->GetS32(18) - ctx->GetS32(2)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        ctx->SetS32(5, (int)((uint)ctx->GetU32(2) << 1));
        ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
        if (ctx->GetU64(2) != 0)
        {
            ctx->SetU64(4, ctx->GetU64(5));
        }
        // Example: size 3 and count 2 give max(6, 5) = 6; size 3 and count 10 give max(6, 13) =
        // 13.
        ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(3) == 0)
        {
            ctx->SetU64(2, ctx->GetU64(6));
        }
        bool nes_771af666 = ctx->GetU64(2) == ctx->GetU64(0);
        // Capacity is turned into bytes and kept in register 22 for the new reserved end. A zero
        // capacity skips the allocation and leaves new start and byte size at zero.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        if (!nes_771af666)
        {
            ctx->SetS32(5, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + (-1984)));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + (-1976)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, 209);
            ctx->SetU64(31, 0x00170458);
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Copies the prefix, from start up to the position, into the new block; register 16 holds
        // its byte length.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x00))));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, (int)(ctx->GetS32(20) - ctx->GetS32(5)));
        ctx->SetU64(31, 0x0017047C);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        // The fill address is the value sub_00463750 leaves in register 2 plus the prefix length.
        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0x00))));
        ctx->SetS32(6, (int)((uint)ctx->GetU32(17) << 2));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        bool nes_4f51061c = ctx->GetU64(17) == ctx->GetU64(0);
        // Writes count copies of the value, with register 3 counting down; a zero count skips the
        // loop.
        ctx->SetS32(3, (int)(ctx->GetS32(17) + (-1)));
        if (!nes_4f51061c)
        {
            bool nes_249e8ca4;
            do
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0x00), ctx->GetU32(7));
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                nes_249e8ca4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (-1)));
            } while (nes_249e8ca4);
        }
        // The suffix, from the position up to the old used end, is copied right after the inserted
        // copies. Register 2 after the call plus the suffix length becomes the new used end.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x04))));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(20)));
        ctx->SetU64(31, 0x001704C8);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x04))));
        ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x00))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x00))));
        }
        else
        {
        // Walks a pointer over the old elements in 4-byte steps without touching them, then
        // reloads the old start.
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        while (true)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x00))));
        }
        // The old block goes to sub_003C0540 only when its start is nonzero. The new reserved end
        // is recomputed afterwards because the call may change register 2.
        bool nes_3ac6f83f = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(22)));
        if (!nes_3ac6f83f)
        {
            ctx->SetU64(31, 0x00170514);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(22)));
        }
        // The header is written last (used end, reserved end, then start), all pointing into the
        // new block.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x04), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x08), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x00), ctx->GetU32(18));
        }
        // Both paths meet here to restore registers 16–22 and 31 and release the 128-byte frame
        // before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x60)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x00)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
