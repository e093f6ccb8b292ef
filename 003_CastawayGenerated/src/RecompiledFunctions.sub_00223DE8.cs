/*
 * Tries up to eight offset positions derived from a pair of position words and reports, in
 * register 2, whether a callback accepted one: 1 if it did, 0 if not. The position is read from
 * two 32-bit words at the address passed in register 5. Each word is shifted right by 4 and cut to
 * a signed byte. A table of eight three-byte records at 0x510798 supplies signed x and y offsets.
 * The first phase builds eight (x, y, 1) entries on the stack. The second loops over them, adds
 * the same table offset again, rejects results outside the limits found at offsets 16 and 20 of
 * the structure whose address is stored at 0x50A6A0, and for each survivor calls sub_00175800 and
 * then a function pointer reached through register 4. When that pointer call returns nonzero,
 * eight bytes from the stack buffer at +176 are copied over the position words; every saved
 * register is restored from the 368-byte frame before OnReturn.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Inputs arrive in MIPS argument registers. Register 4 is kept in register 21 and used as the
    /// base for the indirect call. Register 5 points at the two position words and is kept in
    /// register 17. Registers 6, 7 and 8 are only carried through, unchanged, to the indirect call.
    /// </summary>
    public static unsafe void sub_00223DE8(Castaway.Core.CpuContext* ctx, byte* ram) {
        // When the dispatcher's entry check reports true, the method returns at once, before the
        // stack pointer or any register has been changed.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x223DE8, ctx, ram)) return;

        // Register 29 is the stack pointer. The 368-byte frame holds these areas: eight 3-byte
        // entries at +0..+23; a scratch (x, y, flag) triple at +32..+34; eight 16-byte records at
        // +48..+175; a buffer at +176 filled by sub_00175800; the saved registers 6 and 8 at +192
        // and +196; the return address at +208; and nine 128-bit register saves at +224..+352.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -368));
        ctx->SetS32(2, unchecked((int)(5308416)));
        // Registers 16 to 23 and 30 are saved as full 128-bit values because this body reuses them
        // as locals. The matching Read128 calls in the epilogue restore them in the same slots.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 288), ctx->GetVec(20));
        ctx->SetS32(3, unchecked((int)(7)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 272), ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 336), ctx->GetVec(17));
        // Adding register 0, which is always zero, is a plain copy. Register 21 now holds the
        // incoming register 4 for the whole call.
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 256), ctx->GetVec(22));
        // Register 17 keeps the position pointer. Each of the eight building blocks rereads both
        // words through it, and the success path writes eight bytes back through it.
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 240), ctx->GetVec(23));
        // Register 22 is set to the address just past the eight 3-byte entries (stack+24). It is
        // read only after the search, as the starting point of the backward pointer walks.
        ctx->SetS32(22, unchecked(ctx->GetS32(29) + 24));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224), ctx->GetVec(30));
        ctx->SetS32(23, unchecked((int)(5308416)));
        // The constant 0xFFFFA6A0 added to 0x510000 wraps in 32 bits to 0x50A6A0. The word loaded
        // from there is kept in register 20 as a pointer. The search loop reads the x limit at its
        // offset 16 and the y limit at its offset 20.
        ctx->SetS32(20, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA6A0)))));
        // Register 30 keeps the incoming register 7, which is passed unchanged as the fourth
        // argument of the indirect call.
        ctx->SetU64(30, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 352), ctx->GetVec(16));
        ctx->SetU64(2, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 320), ctx->GetVec(18));
        ctx->SetS32(4, unchecked((int)(-1)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 304), ctx->GetVec(19));
        // The return address and registers 6 and 8 are stored because the later calls may
        // overwrite them. Registers 6 and 8 are reloaded from +192 and +196 just before each
        // indirect call.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 208), ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 192), ctx->GetU32(6));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 196), ctx->GetU32(8));
        // This loop zeroes the third byte of each 3-byte entry. Register 3 starts at 7 and is
        // decremented before it is compared with register 4, which holds -1. So the loop runs 8
        // times, for post-decrement values 6 down to -1. It writes stack+2, +5, ..., +23, with
        // register 2 advancing by 3 after each compare.
        do {
            Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 2), unchecked((byte)(ctx->GetU32(0))));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -1)));
            { bool c = unchecked(ctx->GetU64(3) != ctx->GetU64(4));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 3)));
            if (c) continue; }
            break;
        } while (true);
        // This is the first of eight similar blocks, one for each table record. Both position
        // words are shifted right by 4 (arithmetic, so sign is kept), and the low byte of each is
        // sign-extended. The record's signed dx and dy are then added. For example, a word value
        // 0x1230 gives 0x123, whose low byte is 35; with dx = -1 the candidate x is 34.
        ctx->SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        ctx->SetS32(10, unchecked((int)(ctx->GetS32(23) + 0x798)));
        ctx->SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(9, unchecked((int)(1)));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 4)));
        // Register 10 holds 0x510798, the table base. Record k occupies bytes 3k, 3k+1 and 3k+2,
        // and only the first two bytes (dx and dy) are read in these blocks.
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(23) + 0x798)))))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) >> 4)));
        // Shifting left by 24 and then arithmetically right by 24 sign-extends the low byte. For
        // example, 0x123 becomes 0x23 = 35, and 0xFF becomes -1.
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(6)) << 24))));
        ctx->SetS32(7, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 1)))))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(5)) << 24))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(4, unchecked((int)(unchecked((int)(ctx->GetU32(2)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(7))));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 24)));
        // The un-offset low bytes of x and y, plus a constant 1, go into the first 16-byte record
        // at stack+48. Each later block fills the next record, 16 bytes further on, up to +160.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 48), unchecked((byte)(ctx->GetU32(6))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 49), unchecked((byte)(ctx->GetU32(5))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 50), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(2))));
        { bool c = unchecked(ctx->GetU64(4) != ctx->GetU64(2));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(3))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(3))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        // From here on, each block first computes the next record's candidate, then copies the
        // previous block's clamped result from +32/+33 into the stack entries. That ordering lets
        // the scratch triple be reused for every record.
        ctx->SetS32(8, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        // Registers 14, 13 and 12 are set to the table base plus 3, 6 and 9. The later blocks add
        // 0xC to them, so entries five to seven read table bytes 0xF, 0x12 and 0x15 as their dx
        // values.
        ctx->SetS32(14, unchecked((int)(ctx->GetS32(10) + 0x3)));
        ctx->SetS32(7, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(11, unchecked((int)(1)));
        ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) >> 4)));
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0x3)))))));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) >> 4)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(8)) << 24))));
        ctx->SetS32(5, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(14) + 1)))))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(7)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        // The previous block's clamped x and y are read back zero-extended and stored as entry 0
        // at stack+0 and +1, with a third byte of 1. This replaces the zero that the clearing loop
        // left there.
        ctx->SetZ32(6, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
        ctx->SetZ32(4, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(3)) << 24))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29)), unchecked((byte)(ctx->GetU32(6))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 1), unchecked((byte)(ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 2), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(9))));
        // The raw low bytes of x and y, with a flag of 1, go into the second record at stack+64.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 64), unchecked((byte)(ctx->GetU32(8))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 65), unchecked((byte)(ctx->GetU32(7))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 66), unchecked((byte)(ctx->GetU32(11))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(3))));
        { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(3));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(5))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(5))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        // The third block uses table bytes 6 and 7, stores its predecessor's result as entry 1 at
        // stack+3..+5, and writes the raw record at +80.
        ctx->SetS32(8, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        ctx->SetS32(13, unchecked((int)(ctx->GetS32(10) + 0x6)));
        ctx->SetS32(7, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(9, unchecked((int)(1)));
        ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) >> 4)));
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0x6)))))));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) >> 4)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(8)) << 24))));
        ctx->SetS32(5, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(13) + 1)))))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(7)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        ctx->SetZ32(6, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
        ctx->SetZ32(4, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(3)) << 24))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 3), unchecked((byte)(ctx->GetU32(6))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 4), unchecked((byte)(ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 5), unchecked((byte)(ctx->GetU32(11))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(11))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 80), unchecked((byte)(ctx->GetU32(8))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 81), unchecked((byte)(ctx->GetU32(7))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 82), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(3))));
        { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(3));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(5))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(5))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        // The fourth block uses table bytes 9 and 10 and stores entry 2 at stack+6..+8.
        ctx->SetS32(8, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        ctx->SetS32(12, unchecked((int)(ctx->GetS32(10) + 0x9)));
        ctx->SetS32(7, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(11, unchecked((int)(1)));
        ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) >> 4)));
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0x9)))))));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) >> 4)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(8)) << 24))));
        ctx->SetS32(5, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(12) + 1)))))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(7)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        ctx->SetZ32(6, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
        ctx->SetZ32(4, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(3)) << 24))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 6), unchecked((byte)(ctx->GetU32(6))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 7), unchecked((byte)(ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 8), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 96), unchecked((byte)(ctx->GetU32(8))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 97), unchecked((byte)(ctx->GetU32(7))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 98), unchecked((byte)(ctx->GetU32(11))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(3))));
        { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(3));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(5))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(5))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        // The fifth block reads dx and dy at table offsets 0xC and 0xD directly from the base, and
        // stores entry 3 at stack+9..+11.
        ctx->SetS32(8, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        ctx->SetS32(9, unchecked((int)(1)));
        ctx->SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) >> 4)));
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0xC)))))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) >> 4)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(8)) << 24))));
        ctx->SetS32(6, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0xD)))))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(5)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        ctx->SetZ32(7, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(6))));
        ctx->SetZ32(4, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(3)) << 24))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 9), unchecked((byte)(ctx->GetU32(7))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 10), unchecked((byte)(ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 11), unchecked((byte)(ctx->GetU32(11))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(11))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 112), unchecked((byte)(ctx->GetU32(8))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 113), unchecked((byte)(ctx->GetU32(5))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 114), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(3))));
        { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(3));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(6))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(6))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        // The sixth block uses register 14 plus 0xC (table byte 0xF) for dx and table byte 0x10
        // for dy, and stores entry 4 at stack+12..+14.
        ctx->SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        ctx->SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) >> 4)));
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(14) + 0xC)))))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 4)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(5)) << 24))));
        ctx->SetS32(7, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0x10)))))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(6)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        ctx->SetZ32(8, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(7))));
        ctx->SetZ32(4, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(3)) << 24))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 12), unchecked((byte)(ctx->GetU32(8))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 13), unchecked((byte)(ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 14), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 128), unchecked((byte)(ctx->GetU32(5))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 129), unchecked((byte)(ctx->GetU32(6))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 130), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(3))));
        { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(3));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(7))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(7))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        // The seventh and eighth blocks follow the same pattern with table bytes 0x12/0x13 and
        // 0x15/0x16. They store entries 5 and 6 at +15 and +18.
        ctx->SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        ctx->SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) >> 4)));
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(13) + 0xC)))))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 4)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(5)) << 24))));
        ctx->SetS32(7, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0x13)))))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(6)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        ctx->SetZ32(8, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(7))));
        ctx->SetZ32(4, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(3)) << 24))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 15), unchecked((byte)(ctx->GetU32(8))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 16), unchecked((byte)(ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 17), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 144), unchecked((byte)(ctx->GetU32(5))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 145), unchecked((byte)(ctx->GetU32(6))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 146), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(3))));
        { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(3));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(7))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(7))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        ctx->SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))))));
        ctx->SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) >> 4)));
        ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(12) + 0xC)))))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 4)));
        ctx->SetS32(3, unchecked((int)(unchecked((int)(ctx->GetU32(5)) << 24))));
        ctx->SetS32(7, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(10) + 0x16)))))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 24)));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(6)) << 24))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        ctx->SetZ32(8, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(7))));
        ctx->SetZ32(4, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(3)) << 24))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 18), unchecked((byte)(ctx->GetU32(8))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 19), unchecked((byte)(ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 20), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 160), unchecked((byte)(ctx->GetU32(5))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 161), unchecked((byte)(ctx->GetU32(6))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 162), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(3))));
        { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(3));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(7))));
        if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
        ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
        if (unchecked(ctx->GetU64(2) != ctx->GetU64(7))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
        // No ninth block follows, so the eighth record's clamped result is flushed here as entry 7
        // at stack+21..+23. That completes all eight (x, y, 1) entries.
        ctx->SetZ32(2, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))));
        // Before the search starts, register 19 counts attempts from 0, register 16 points at the
        // current entry starting at stack+0, and register 18 holds the byte offset 3k shared by
        // the entry and the table record.
        ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetZ32(3, unchecked((uint)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))));
        ctx->SetU64(16, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 21), unchecked((byte)(ctx->GetU32(2))));
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 22), unchecked((byte)(ctx->GetU32(3))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 23), unchecked((byte)(ctx->GetU32(9))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(9))));
        // The found flag records whether the loop left through the success path, which decides
        // whether the result is 1 or 0 after the loop.
        bool found = false;
        do {
            // The entry's stored x and y are offset a second time by the same table record,
            // register 18 bytes past 0x510798. The sum is clamped to 0 on signed-byte overflow,
            // exactly as in the building blocks.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(23) + 0x798)));
            ctx->SetS32(4, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16))))))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(2))));
            ctx->SetS32(6, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 1)))))));
            ctx->SetS32(3, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2))))))));
            ctx->SetS32(5, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 1)))))));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + ctx->GetS32(3))));
            ctx->SetS32(7, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 2)))))));
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(5))));
            ctx->SetS32(2, unchecked((int)(unchecked((int)(ctx->GetU32(4)) << 24))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 24)));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(4))));
            { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(4));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(6))));
            if (c) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 32), unchecked((byte)(ctx->GetU32(0)))); }
            ctx->SetS32(2, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
            if (unchecked(ctx->GetU64(2) != ctx->GetU64(6))) Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 33), unchecked((byte)(ctx->GetU32(0))));
            ctx->SetS32(3, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 32)))))));
            // The candidate counts as in bounds only when 0 < x < xLimit - 1 and 0 < y < yLimit -
            // 1, using the words at offsets 16 and 20 of the structure in register 20. Register 2
            // ends at 0 when both hold and at 1 otherwise.
            bool xNotPositive = (long)(ctx->GetS64(3)) <= (long)0L;
            // The entry's third byte is copied into the scratch flag at +34. This happens before
            // the branch, so it occurs for in-bounds and out-of-bounds candidates alike.
            Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 34), unchecked((byte)(ctx->GetU32(7))));
            if (!xNotPositive) {
            ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 16)))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
            // A set-less-than yields 1 or 0. For example, with an x limit of 20 the bound is 19: x
            // = 18 gives 1 (in range), while x = 19 gives 0 and the candidate is rejected.
            ctx->SetU64(2, unchecked(unchecked((long)(ctx->GetS64(3)) < unchecked((long)(ctx->GetS64(2)))) ? 1U : 0U));
            bool xInRange = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 33)))))));
            if (xInRange) {
            bool yNotPositive = (long)(ctx->GetS64(3)) <= (long)0L;
            ctx->SetS32(2, unchecked((int)(1)));
            if (!yNotPositive) {
            ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 20)))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
            ctx->SetU64(2, unchecked(unchecked((long)(ctx->GetS64(3)) < unchecked((long)(ctx->GetS64(2)))) ? 1U : 0U));
            bool yInRange = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!yInRange) ctx->SetS32(2, unchecked((int)(1)));
            }
            }
            else {
            ctx->SetS32(2, unchecked((int)(1)));
            }
            }
            else {
            ctx->SetS32(2, unchecked((int)(1)));
            }
            // An out-of-bounds candidate is skipped: only the attempt counter advances, and
            // neither call is made.
            if (unchecked(ctx->GetU64(2) != ctx->GetU64(0))) {
            ctx->SetS32(19, unchecked((int)(ctx->GetS32(19) + 1)));
            }
            else {
            // The arguments for sub_00175800 are set up here. Register 4 is the buffer at
            // stack+176. Registers 5 and 6 are the entry's own stored x and y, read at stack +
            // register 18 and stack + register 18 + 1, not the doubly offset candidate tested
            // above.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(29) + 1)));
            ctx->SetS32(5, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16))))))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(18))));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 0xB0)));
            // Register 31 is loaded with a continuation address before each call, as a MIPS
            // jump-and-link would set it, so the callee and the dispatcher see a return address.
            ctx->SetU64(31, unchecked((ulong)(0x2242F8)));
            ctx->SetS32(6, unchecked((int)(unchecked((sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2))))))));
            sub_00175800(ctx, ram);
            // The word at register 21 + 80 is treated as an object pointer. Its signed 16-bit
            // value at +0x130 is added to register 21 to form the first argument, and its word at
            // +0x134 is the target address.
            ctx->SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 80)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0xB0)));
            // Registers 6 and 8 are reloaded from the frame because sub_00175800 may have changed
            // them. Register 7 is restored from register 30, and register 5 again points at the
            // stack+176 buffer.
            ctx->SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 192)))));
            ctx->SetU64(7, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)(unchecked((short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0x130)))))));
            ctx->SetS32(8, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 196)))));
            ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0x134)))));
            uint p = unchecked((uint)(ctx->GetU32(2)));
            ctx->SetU64(31, unchecked((ulong)(0x22431C)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(21) + ctx->GetS32(4))));
            Castaway.Core.RuntimeDispatcher.CallIndirect(p, ctx, ram);
            { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(2, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
            if (c) {
            // The left/right double-word pairs move eight bytes without needing alignment. They
            // load the first eight bytes of the stack+176 buffer and store them over the two
            // position words at register 17.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(29) + 0xB7));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(29) + 0xB0));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(17) + 0x7));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(17)));
            if (unchecked(ctx->GetU64(29) != ctx->GetU64(2))) {
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -3)));
            do {
            { bool more = unchecked(ctx->GetU64(29) != ctx->GetU64(2));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -3)));
            if (!more) break; }
            } while (true);
            }
            // On success, register 2 is set to 1 and the search stops, so later entries are not
            // tried.
            ctx->SetS32(2, unchecked((int)(1)));
            found = true;
            break;
            }
            }
            // When the indirect call returns 0, the attempt is counted and the loop moves on to
            // the next entry.
            ctx->SetS32(19, unchecked((int)(ctx->GetS32(19) + 1)));
            }
            // The entry pointer and the table offset both advance by 3 together. The loop ends
            // once register 19 reaches 8, so each of the eight entries is visited at most once.
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
            ctx->SetU64(2, unchecked((long)(ctx->GetS64(19)) < 8L ? 1UL : 0UL));
            { bool c = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 3)));
            if (c) continue; }
            break;
        } while (true);
        // When no attempt succeeded, register 2 is left as 0, which is the not-found result
        // returned to the caller.
        if (!found) {
        ctx->SetU64(2, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        if (unchecked(ctx->GetU64(29) == ctx->GetU64(2))) {
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else {
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -3)));
        do {
        { bool c = unchecked(ctx->GetU64(29) != ctx->GetU64(2));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -3)));
        if (!c) break; }
        } while (true);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        }
        // The saved registers are restored from the same frame slots they were stored in at entry,
        // in reverse order. The return address is reloaded from +208.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 352)));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 336)));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 320)));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 304)));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 288)));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272)));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 256)));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240)));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 208)));
        // Adding 368 pops the frame, so register 29 matches its value at entry before control goes
        // back.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 368)));
        // Control returns through the dispatcher to the restored return address, with the result
        // left in register 2.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
