/*
 * Implements guest functions that work on a CpuContext register file and a flat ram byte array. In
 * that register file, register 29 is the stack pointer, 31 holds the return address, 4 to 8 carry
 * arguments, 2 carries the result and 0 reads as zero. Each function starts with
 * RuntimeDispatcher.CheckEntry and returns at once when it reports true; the ones that finish
 * normally hand control back through RuntimeDispatcher.OnReturn with register 31. sub_001D9A70
 * copies a structure made of a begin/end/capacity triple of 16-byte elements plus a block of
 * scalar fields. The rest are small accessors on an object whose word at 56 points to a record,
 * and whose words at 128 and 144 feed a lookup that sub_001D9E48 caches and sub_001D9DF0 falls
 * back on.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies the structure at register 5 into the one at register 4, allocating a new element
    /// buffer, and returns the destination in register 2.
    /// </summary>
    public static unsafe void sub_001D9A70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9A70u, ctx, ram)) return;
        // Opens a 64-byte frame in which registers 17, 18, 16 and 31 are saved at offsets 32, 16,
        // 48 and 0; they are restored near the end, interleaved with the field copies.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        // Register 18 keeps the source and register 17 keeps the destination for the rest of the
        // function, because registers 4 and 5 are reused as scratch.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // The element count is (end - begin) >> 4, from the source words at 4 and 0: begin 0x1000
        // and end 0x1030 give 48 >> 4 = 3; the shift is arithmetic, so a negative difference stays
        // negative.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // The zero test is taken before register 17 is set, and that assignment runs on both
        // paths.
        var delayTarget_2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!delayTarget_2)
        {
        // The byte size count << 4 (3 elements give 48) is kept in register 16. The call receives
        // destination+12 in register 4, the size in 5, 4 in 6 and 0 in 7, and the value it returns
        // in register 2 becomes the new buffer.
        ctx->SetS32(16, (int)(ctx->GetU32(2) << 4));
        ctx->SetS32(4, ctx->GetS32(17) + 12);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 1940152u);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
        // With no elements nothing is allocated: the buffer and the size are both zero, so the
        // triple written below is 0, 0, 0.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Writes begin = buffer at offset 0, capacity = buffer + size at offset 8, and a
        // provisional end = buffer at offset 4; register 3 becomes the write cursor.
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(4));
        // Sets up the +16 and +32 sub-block pointers on each side for the scalar copy that follows
        // the element loop.
        ctx->SetS32(6, ctx->GetS32(17) + 16);
        ctx->SetS32(5, ctx->GetS32(18) + 16);
        ctx->SetS32(8, ctx->GetS32(17) + 32);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Registers 2 and 4 were reused above, so the source begin and end are read again; an
        // empty range skips the loop.
        var delayTarget_27 = ctx->GetU64(2) == ctx->GetU64(4);
        ctx->SetS32(7, ctx->GetS32(18) + 32);
        if (!delayTarget_27)
        {
            // Copies one 16-byte element per pass with left/right double-word pairs, which accept
            // unaligned addresses, until the source cursor equals the source end; the end must
            // therefore lie a multiple of 16 past begin.
            bool cond_37;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(2) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(2) + 15));
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(2) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 15));
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 8));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                cond_37 = ctx->GetU64(2) == ctx->GetU64(4);
                ctx->SetS32(3, ctx->GetS32(3) + 16);
            } while (!cond_37);
        }
        // The word at destination offset 16 receives a fixed value built in two steps instead of
        // the source's word.
        ctx->SetS32(2, 4915200);
        // The final end is the buffer plus the bytes copied, replacing the provisional end written
        // earlier.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 32704);
        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(7, 2);
        ctx->SetS32(8, -1);
        // The words at absolute offsets 20, 24 and 28 (and later 64) are moved through FPU
        // registers as raw bits, so float fields arrive unchanged.
        var tmp77 = Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4));
        ctx->SetFpuBits(1, tmp77);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4), ctx->GetFpuBits(1));
        var tmp87 = Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8));
        ctx->SetFpuBits(0, tmp87);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8), ctx->GetFpuBits(0));
        var tmp96 = Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12));
        ctx->SetFpuBits(1, tmp96);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12), ctx->GetFpuBits(1));
        // The counter starts at 2 and the loop stops once a decrement makes it -1, so exactly
        // three words are copied: offsets 32, 36 and 40.
        bool cond_510;
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(7, ctx->GetS32(7) + -1);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            cond_510 = ctx->GetU64(7) == ctx->GetU64(8);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (!cond_510);
        // From here each field from offset 44 to 167 is copied individually at its own width;
        // register 2 then receives the destination as the return value.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28)));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 28), ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 32)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 32), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 36)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 36), ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 40)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 40), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 44)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 44), ctx->GetU32(4));
        var tmp157 = Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 48));
        ctx->SetFpuBits(0, tmp157);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 48), ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 52)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 52), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 56)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 56), ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 76)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 76), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 84)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 84), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 88)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 88), ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 92)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 92), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 96), ctx->GetU32(4));
        // Offsets 100 and 112 are copied as 8-byte units with left/right pairs, which accept
        // unaligned addresses.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(18) + 107));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(18) + 100));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(17) + 107));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(17) + 100));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 108)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 108), ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(18) + 119));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(18) + 112));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(17) + 119));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(17) + 112));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 120)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 120), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 124)));
        // The saved registers are restored between copies; none of the restored registers is read
        // by the copies that follow, so the interleaving does not change the copied data.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 124), ctx->GetU32(4));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 128)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 128), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 132)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 132), ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 136)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 136), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 140)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 140), ctx->GetU32(4));
        // Only 16 bits are copied at offsets 144 and 156, so destination bytes 146–147 and 158–159
        // keep their previous contents.
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 144)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 144), (ushort)(ctx->GetU32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 148)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 148), ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 152), ctx->GetU32(3));
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 156)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 156), (ushort)(ctx->GetU32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 160)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 160), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 164)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 164), ctx->GetU32(4));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// If register 5 equals 17, returns the object pointer from register 4 unchanged; otherwise it
    /// makes an indirect call and leaves the callee's register 2 as the result.
    /// </summary>
    public static unsafe void sub_001D9D30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9D30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 17);
        // The comparison is made before the return address is stored, and the store runs on both
        // paths.
        var delayTarget_3 = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!delayTarget_3)
        {
        // Reads a table pointer at object offset 12; from that table it takes a signed 16-bit
        // displacement at 16 and a function address at 20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 12)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
        var tmp11 = ctx->GetU32(2);
        ctx->SetU64(31, 1940824u);
        // The callee receives the object pointer plus the displacement (object 0x2000 with
        // displacement -8 gives 0x1FF8) and the original register 5.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp11, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Reads a record whose bytes 0 and 1 are base coordinates and whose word at 8 is a row stride.
    /// For a column in register 5 and a row in register 6, it stores a bit mask as a byte at
    /// register 8's address and a byte offset as a word at register 7's address.
    /// </summary>
    public static unsafe void sub_001D9D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9D78u, ctx, ram)) return;
        var tmp0 = Ps2Memory.Read8(ctx, ram, ctx->GetU32(4));
        ctx->SetZ32(2, tmp0);
        ctx->SetS32(3, 1);
        var tmp10 = Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 1));
        ctx->SetZ32(9, tmp10);
        // The differences are masked to 0–255, so a coordinate below its base wraps around: column
        // 5 with base 10 gives 251.
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
        ctx->SetU64(5, ctx->GetU64(5) & 0xFFUL);
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(9));
        ctx->SetU64(2, ctx->GetU64(5) & 7UL);
        ctx->SetU64(6, ctx->GetU64(6) & 0xFFUL);
        // The low three bits pick the bit and the rest pick the byte: base 10 and column 21 give
        // 11, so the mask is 1 << 3 = 8 and the byte is 1.
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)((uint)ctx->GetU32(2) & 0x1F)));
        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)(ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        // Row 5 with base 2 gives 3, which times stride 4 is 12, plus byte 1 makes offset 13. The
        // product is also placed in LO/HI, but only its low 32 bits are used.
        var dmul_end_28 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)dmul_end_28; ctx->HI = (ulong)(int)(dmul_end_28 >> 32); ctx->SetS32(6, (int)(dmul_end_28));
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Raises the stack pointer by 16 and continues into sub_001D9DC0, which does not undo that, so
    /// the stack pointer is 16 higher when control comes back.
    /// </summary>
    public static unsafe void sub_001D9DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9DB8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_001D9DC0(ctx, ram);
        return;
    }

    /// <summary>
    /// Calls sub_00254858 with the object's word at 128 in register 4 and the object itself in
    /// register 5, then returns the object's first word; the call's own result is discarded.
    /// </summary>
    public static unsafe void sub_001D9DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9DC0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The object pointer is held in register 16 because register 4 is overwritten for the call
        // and the object is still read after it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1940956u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 128)));
        sub_00254858(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the signed 16-bit index at offset 14 of the record that the object's word at 56
    /// points to. A value of zero or more is returned as is. For -1 the index is read instead
    /// through the result of sub_001D9E48, and anything below -1 returns 0.
    /// </summary>
    public static unsafe void sub_001D9DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9DF0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 56)));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 14)));
        var delayTarget_9 = ctx->GetS64(3) >= 0L;
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        if (!delayTarget_9)
        {
        ctx->SetS32(2, -1);
        // Register 2 is cleared on both branches, so a value such as -3 returns 0; on the -1 path
        // the call then overwrites it.
        var delayTarget_13 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (delayTarget_13)
        {
        ctx->SetU64(31, 1941020u);
        // Register 4 still holds the original object, since nothing above changes it.
        sub_001D9E48(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56)));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 14)));
        }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 when the words at offset 4 of the two objects are equal and 0 otherwise: the XOR
    /// is zero only for equal words, and the unsigned below-1 test turns zero into 1.
    /// </summary>
    public static unsafe void sub_001D9E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9E30u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the pointer cached at object offset 144. On first use it fills that word by calling
    /// sub_00254718 with the object's word at 128 and the object itself. A zero result is stored as
    /// is, so the next call runs the lookup again.
    /// </summary>
    public static unsafe void sub_001D9E48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9E48u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 144)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        else
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 128)));
        ctx->SetU64(31, 1941104u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00254718(ctx, ram);
        // Stores the result and reads it back, so register 2 returns whatever memory holds at
        // offset 144.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 144)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the word at offset 28 of the record that the object's word at 56 points to; it uses
    /// no stack frame.
    /// </summary>
    public static unsafe void sub_001D9E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9E90u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
