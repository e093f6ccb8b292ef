/*
 * Runs one routine against the CPU context and RAM image: it reads a packed stream of 32-bit words
 * starting at 0x005b0000 − 24000 and spreads it into fixed tables near 0x004a0000 and 0x005b0000.
 * Word 0 is a record count n, then come n records of nine words, then a change word that is
 * compared with the copy kept at 0x004a0000 + 18076; when they match, nothing after that point is
 * unpacked. Otherwise it rewrites a 48-byte state table, decodes each record into per-slot arrays
 * indexed by a 6-bit slot number, decodes a 3 × 16 grid of 2-bit cells, and copies fixed and
 * counted blocks whose positions depend on n and on two counts read from the stream. Vector
 * registers 16–23 and 30 are spilled to a 160-byte frame first and reloaded before control returns
 * through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through ctx registers and ram. Register 29 serves as the stack pointer, register
    /// 31 is the return target handed to OnReturn, and register 0 is the MIPS zero register, so
    /// GetU64(0) + GetU64(0) clears a register and a write of GetU32(0) stores 0. Sums are done in
    /// long before the cast back to int, so 32-bit wraparound happens at the cast rather than as a
    /// C# overflow.
    /// </summary>
    public static unsafe void sub_00466488(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken over this entry address, the method
        // returns before any frame is built, so the epilogue at the end does not run either.
        if (RuntimeDispatcher.CheckEntry(0x00466488u, ctx, ram)) return;
        // Register 5 keeps 0x004a0000 until the reset branch, which stores through it again at
        // +18836.
        ctx->SetS32(5, (int)0x004a0000u);
        // Opens a 160-byte frame. Bytes 16 to 159 take nine 16-byte vector spills, and the word at
        // offset 0 is scratch used by the record loop.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + (long)-160));
        ctx->SetS32(2, (int)0x004a0000u);
        // This word is read before anything is overwritten; it is compared with 2 a few steps
        // later to decide whether it and its neighbour at +18840 are zeroed.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 18836U)));
        // Saves the full 128-bit contents of each register the body reuses as scratch; the
        // matching reloads sit just before the return and use the same offsets.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144U), ctx->GetVec(16));
        ctx->SetS32(3, 2);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128U), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112U), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96U), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80U), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64U), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48U), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32U), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetVec(30));
        // Clears the word at 0x004a0000 + 16864 on every call that reaches the body, even one that
        // later finds the stream unchanged.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16864U), ctx->GetU32(0));
        // Only the exact value 2 triggers the reset; any other value, 0 included, leaves both
        // words alone. The result is captured before register 3 is reused for the stream base.
        bool skipReset = ctx->GetU64(4) != ctx->GetU64(3);
        ctx->SetS32(3, (int)0x005b0000u);
        if (!skipReset)
        {
            ctx->SetS32(2, (int)0x004a0000u);
            // Zeros the tested word and the one after it, so a stored 2 triggers the reset once
            // and later calls leave these words alone until 2 is stored there again.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 18836U), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18840U), ctx->GetU32(0));
        }
        ctx->SetS32(8, (int)0x004a0000u);
        // Reads word 0 of the stream, the record count n. 4294943296 is −24000 as an unsigned
        // 32-bit offset, so with register 3 at 0x005b0000 this address equals the base that
        // register 3 is given two lines later.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294943296U)));
        ctx->SetS32(4, (int)0x004a0000u);
        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-24000));
        ctx->SetS32(6, (int)0x004a0000u);
        // Computes 9n as (n << 3) + n, the number of words the records occupy. Example: n = 2
        // gives 16 + 2 = 18.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(7) << 3));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 18076U)));
        ctx->SetS32(16, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(7)));
        // Clears +16924 before the record loop; that loop refills it, together with +16928, only
        // for a record whose low two bits are nonzero, so with no such record it stays 0.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16924U), ctx->GetU32(0));
        // Loads stream word 9n + 1, the first word after the records: with n = 2 that is index 19,
        // 76 bytes past the base.
        ctx->SetS32(2, (int)((long)ctx->GetS32(16) + 1L));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        // Change check: the word is compared with the copy saved at +18076 by an earlier call. If
        // they are equal, everything else is skipped and control falls to the register reloads;
        // the word is stored at +16936 on both paths.
        bool unchanged = ctx->GetU64(2) == ctx->GetU64(5);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 16936U), ctx->GetU32(2));
        if (!unchanged)
        {
            // Saves the new change word, so a later call that sees the same value skips the whole
            // unpack.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 18076U), ctx->GetU32(2));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x005b0000u);
            // Register 9 points at a 48-byte table at 0x004a0000 + 18136 and register 4 at a
            // 48-byte state table at 0x005b0000 − 20664. Register 25 counts 0 to 47, and registers
            // 8, 6 and 5 hold the constants 1, 2 and −1 the loop compares with and writes.
            ctx->SetS32(9, (int)((long)ctx->GetS32(3) + 18136L));
            ctx->SetS32(4, (int)((long)ctx->GetS32(2) + (long)-20664));
            ctx->SetU64(25, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 1);
            ctx->SetS32(6, 2);
            ctx->SetS32(5, -1);
            bool moreBytes;
            do
            {
                // Each state byte is read sign-extended and remapped in place: 1 and 5 become 0, 2
                // becomes 5, and any other value, such as 3 or 4, is kept. Register 3 is set to 5
                // first, so the same register is both the second compare value and the byte
                // written for a 2.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4)));
                bool isOne = ctx->GetU64(2) == ctx->GetU64(8);
                ctx->SetS32(3, 5);
                if (isOne || ctx->GetU64(2) == ctx->GetU64(3))
                {
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(0));
                }
                else if (ctx->GetU64(2) == ctx->GetU64(6))
                {
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(3));
                }
                // Register 3 is formed from the index before it is incremented, so the 0xFF at the
                // bottom of the body lands in entries 0 to 47 of the +18136 table; after the loop
                // every byte of that table is 0xFF.
                ctx->SetS32(3, (int)((long)ctx->GetS32(25) + (long)ctx->GetS32(9)));
                ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 1L));
                ctx->SetS32(25, (int)((long)ctx->GetS32(25) + 1L));
                // Signed compare of the incremented counter with 48, giving exactly 48 passes.
                ctx->SetU64(2, (long)ctx->GetS64(25) < 48L ? 1UL : 0UL);
                moreBytes = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(5));
            }
            while (moreBytes);
            // A count of zero or below skips the record loop and leaves register 16 at 0, so every
            // later word index is computed as if n were 0.
            bool noEntries = ctx->GetS64(7) <= 0L;
            // Register 16 restarts at 0 and gains 9 per record, so after the loop it again equals
            // 9n for any positive n.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                // Record i starts at word 1 + 9i. Register 18 begins at base + 32, record offset
                // 28, and field 0 is read at register 18 − 28. Registers 20, 21, 22, 23 and 30 and
                // the stack word at offset 0 hold base-relative byte offsets 8, 12, 16, 20, 24 and
                // 28, which address fields 1 to 6. Every one of them advances by 36 bytes per
                // record.
                ctx->SetS32(2, (int)0x005b0000u);
                ctx->SetS32(3, (int)28U);
                ctx->SetS32(4, (int)((long)ctx->GetS32(2) + (long)-24000));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(3));
                // Register 25 counts records down from n; the loop test is != 0, so for positive n
                // it runs exactly n times.
                ctx->SetU64(25, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(18, (int)((long)ctx->GetS32(4) + 32L));
                ctx->SetS32(30, 24);
                ctx->SetS32(23, 20);
                ctx->SetS32(22, 16);
                ctx->SetS32(21, 12);
                ctx->SetS32(20, 8);
                bool moreEntries;
                do
                {
                    // Field 0 is split into bit ranges: bits 4–9 give the slot s (0 to 63) in
                    // register 15, bits 10–15 a second 6-bit value, bits 2–3 a 2-bit value, bits
                    // 0–1 a mode, and bits 16–31 a halfword. Example: 0x00012C56 gives s = 5, bits
                    // 10–15 = 11, bits 2–3 = 1, mode 2 and halfword 1.
                    ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294967268U)));
                    ctx->SetS32(4, (int)0x005b0000u);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)-20664));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(2, (int)((long)ctx->GetS32(24) >> 4));
                    ctx->SetU64(15, ctx->GetU64(2) & 63UL);
                    ctx->SetS32(3, (int)((long)ctx->GetS32(15) + (long)ctx->GetS32(4)));
                    // The slot's state byte becomes 4 if it held 3 after the first remap, and 1
                    // otherwise. If two records name the same slot, the second sees 4 and writes
                    // 1.
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3)));
                    bool isThree = ctx->GetU64(2) == ctx->GetU64(5);
                    ctx->SetS32(6, 1);
                    if (!isThree)
                    {
                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(6));
                    }
                    else
                    {
                        ctx->SetS32(2, 4);
                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(2));
                    }
                    ctx->SetS32(8, (int)0x005b0000u);
                    ctx->SetS32(3, (int)((long)ctx->GetS32(24) >> 10));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(24) >> 2));
                    ctx->SetS32(8, (int)((long)ctx->GetS32(8) + (long)-20472));
                    ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                    ctx->SetU64(19, ctx->GetU64(3) & 63UL);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(15) + (long)ctx->GetS32(8)));
                    ctx->SetU64(3, ctx->GetU64(24) & 3UL);
                    bool lowBitsZero = ctx->GetU64(3) == ctx->GetU64(0);
                    // Stores bits 2–3 of field 0 in the byte array at 0x005b0000 − 20472, indexed
                    // by s.
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(2));
                    // A nonzero mode records the mode at +16924 and the slot at +16928; if several
                    // records qualify, the last one processed wins.
                    if (!lowBitsZero)
                    {
                        ctx->SetS32(2, (int)0x004a0000u);
                        ctx->SetS32(4, (int)0x004a0000u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16924U), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16928U), ctx->GetU32(15));
                    }
                    ctx->SetS32(5, (int)0x005b0000u);
                    ctx->SetS32(4, (int)((uint)ctx->GetU32(15) << 2));
                    ctx->SetS32(13, (int)((long)ctx->GetS32(5) + (long)-24000));
                    ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
                    // Loads fields 1, 2 and 3 through the base-relative offsets. The unsigned byte
                    // read at field 3's address is its lowest-addressed byte, the low 8 bits in
                    // little-endian memory, not the top bit used below.
                    ctx->SetS32(6, (int)((long)ctx->GetS32(22) + (long)ctx->GetS32(13)));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(20) + (long)ctx->GetS32(13)));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(21) + (long)ctx->GetS32(13)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                    ctx->SetS32(5, 16711680);
                    ctx->SetZ32(11, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(6)));
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(15) << 1));
                    ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    // Builds the mask 0xFFFFFF from 0xFF0000 | 0xFFFF, so only the low 24 bits of
                    // field 1 are kept.
                    ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                    ctx->SetS32(6, (int)0x005b0000u);
                    ctx->SetU64(7, ctx->GetU64(7) & ctx->GetU64(5));
                    ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)-20424));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)0x005b0000u);
                    // Each per-slot array is addressed as its base plus s times the element size.
                    // The halfwords at 0x005b0000 − 20424 use 2s from register 17, the words at
                    // −20328 and −21048 use 4s from register 4, and the bytes at −20616 and −20520
                    // use s directly.
                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(6)));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-20328));
                    ctx->SetS32(5, (int)0x005b0000u);
                    ctx->SetS32(6, (int)((long)ctx->GetS32(4) + (long)ctx->GetS32(3)));
                    ctx->SetS32(5, (int)((long)ctx->GetS32(5) + (long)-21048));
                    ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)ctx->GetS32(5)));
                    ctx->SetS32(9, (int)((long)ctx->GetS32(24) >> 16));
                    ctx->SetS32(3, (int)0x005b0000u);
                    // Stores bits 16–31 of field 0 as the slot's halfword; the cast to ushort
                    // drops anything above 16 bits.
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(2), (ushort)ctx->GetU32(9));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-20616));
                    ctx->SetS32(5, (int)0x005b0000u);
                    // Field 1's low 24 bits go to the word array at −20328, and field 2 goes whole
                    // to the one at −21048 just below.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6), ctx->GetU32(7));
                    ctx->SetS32(10, (int)((long)ctx->GetS32(15) + (long)ctx->GetS32(3)));
                    ctx->SetS32(5, (int)((long)ctx->GetS32(5) + (long)-20520));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(12));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(15) + (long)ctx->GetS32(5)));
                    // An unsigned shift of field 3 by 31 leaves only its top bit, so the byte at
                    // −20520 + s becomes 0 or 1.
                    ctx->SetS32(8, (int)((uint)ctx->GetU32(8) >> 31));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(8));
                    ctx->SetS32(5, (int)((uint)ctx->GetU32(11) << 24));
                    // Shifting the low byte left by 24 and testing for zero just tests whether
                    // that byte is 0; the byte is stored at −20616 + s either way.
                    bool hasHighByte = ctx->GetU64(5) != ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(10), (byte)ctx->GetU32(11));
                    if (!hasHighByte)
                    {
                        ctx->SetS32(6, (int)0x005b0000u);
                        ctx->SetS32(8, (int)0x004a0000u);
                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)-20568));
                        ctx->SetS32(8, (int)((long)ctx->GetS32(8) + 18136L));
                        ctx->SetS32(3, (int)((long)ctx->GetS32(15) + (long)ctx->GetS32(6)));
                        // When field 3's low byte is 0, the slot's previous entry in the byte
                        // array at 0x005b0000 − 20568 picks a position in the 0xFF-filled table at
                        // 0x004a0000 + 18136, and s is written there. This read has to stay ahead
                        // of the later store that replaces the −20568 entry with this record's
                        // bits 10–15; otherwise it would index by the new value.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3)));
                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(8)));
                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), (byte)ctx->GetU32(15));
                    }
                    ctx->SetS32(2, (int)((long)ctx->GetS32(23) + (long)ctx->GetS32(13)));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(30) + (long)ctx->GetS32(13)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetS32(8, (int)0x005b0000u);
                    ctx->SetS32(2, (int)0x005b0000u);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-20664));
                    ctx->SetS32(3, (int)0x005b0000u);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(15) + (long)ctx->GetS32(2)));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-20568));
                    // Re-reads the state byte written at the top of this pass, which is 1 or 4
                    // here, to decide how field 6 is handled.
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4)));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(15) + (long)ctx->GetS32(3)));
                    ctx->SetS32(4, (int)0x005b0000u);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), (byte)ctx->GetU32(19));
                    ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)-19760));
                    ctx->SetS32(8, (int)((long)ctx->GetS32(8) + (long)-19568));
                    // Fields 4 and 5 go to the word arrays at 0x005b0000 − 19760 and −19568, both
                    // indexed by 4s in register 14.
                    ctx->SetS32(3, (int)((long)ctx->GetS32(14) + (long)ctx->GetS32(4)));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(14) + (long)ctx->GetS32(8)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(6));
                    bool notOne = ctx->GetU64(5) != ctx->GetU64(2);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(7));
                    // State 1 copies field 6, reached through the byte offset held in the stack
                    // word, into the word array at −19376; state 4 stores 0 there instead.
                    if (!notOne)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
                        ctx->SetS32(5, (int)0x005b0000u);
                        ctx->SetS32(5, (int)((long)ctx->GetS32(5) + (long)-19376));
                        ctx->SetS32(2, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(13)));
                        ctx->SetS32(4, (int)((long)ctx->GetS32(14) + (long)ctx->GetS32(5)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(3));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)0x005b0000u);
                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)-19376));
                        ctx->SetS32(2, (int)((long)ctx->GetS32(14) + (long)ctx->GetS32(6)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(0));
                    }
                    ctx->SetS32(8, (int)0x004a0000u);
                    ctx->SetS32(5, (int)0x004a0000u);
                    ctx->SetS32(8, (int)((long)ctx->GetS32(8) + 17080L));
                    // The signed halfword at record offset 28 is stored unconditionally in the
                    // halfword array at 0x004a0000 + 16984. The old entry of the parallel array at
                    // +17080 is read first for the flag test.
                    ctx->SetS32(13, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(17) + (long)ctx->GetS32(8)));
                    ctx->SetS32(5, (int)((long)ctx->GetS32(5) + 16984L));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(17) + (long)ctx->GetS32(5)));
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(2), (ushort)ctx->GetU32(13));
                    // Bit 15 of the old +17080 entry decides the update. If it is clear, the entry
                    // takes the unsigned halfword at record offset 30. If it is set, the flag is
                    // dropped and the old low 15 bits are kept, so 0x8123 becomes 0x0123 and the
                    // record's value is not used on this pass.
                    ctx->SetU64(2, ctx->GetU64(4) & 32768UL);
                    bool hasFlag = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetZ32(13, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 2U)));
                    if (!hasFlag)
                    {
                        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3), (ushort)ctx->GetU32(13));
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(4) & 32767UL);
                        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    }
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
                    ctx->SetS32(6, (int)0x005b0000u);
                    // Field 8, at record offset 32, goes to the word array at 0x005b0000 − 20856,
                    // indexed by 4s.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4U)));
                    ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)-20856));
                    // The stack-held field-6 offset, register 18 and the five offset registers all
                    // advance by one 36-byte record, and register 16 advances by 9 words, keeping
                    // them in step for the next record.
                    ctx->SetS32(8, (int)((long)ctx->GetS32(8) + 36L));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(14) + (long)ctx->GetS32(6)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(8));
                    ctx->SetS32(18, (int)((long)ctx->GetS32(18) + 36L));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(3));
                    ctx->SetS32(30, (int)((long)ctx->GetS32(30) + 36L));
                    ctx->SetS32(23, (int)((long)ctx->GetS32(23) + 36L));
                    ctx->SetS32(22, (int)((long)ctx->GetS32(22) + 36L));
                    ctx->SetS32(21, (int)((long)ctx->GetS32(21) + 36L));
                    ctx->SetS32(20, (int)((long)ctx->GetS32(20) + 36L));
                    ctx->SetS32(25, (int)((long)ctx->GetS32(25) + -1L));
                    // Exits once the countdown from n reaches 0.
                    moreEntries = ctx->GetU64(25) != ctx->GetU64(0);
                    ctx->SetS32(16, (int)((long)ctx->GetS32(16) + 9L));
                }
                while (moreEntries);
            }
            ctx->SetS32(2, (int)0x005b0000u);
            // After the records, word indices are fixed relative to register 16 = 9n: registers 8,
            // 3, 10, 15, 17, 19 and 18 hold 9n + 2, 3, 5, 9, 10, 11 and 12. Register 9 marks the
            // end of the 48-byte state table.
            ctx->SetS32(8, (int)((long)ctx->GetS32(16) + 2L));
            ctx->SetS32(4, (int)((long)ctx->GetS32(2) + (long)-20664));
            ctx->SetS32(3, (int)((long)ctx->GetS32(16) + 3L));
            ctx->SetS32(9, (int)((long)ctx->GetS32(4) + 48L));
            ctx->SetS32(10, (int)((long)ctx->GetS32(16) + 5L));
            ctx->SetS32(15, (int)((long)ctx->GetS32(16) + 9L));
            ctx->SetS32(17, (int)((long)ctx->GetS32(16) + 10L));
            ctx->SetS32(19, (int)((long)ctx->GetS32(16) + 11L));
            ctx->SetS32(18, (int)((long)ctx->GetS32(16) + 12L));
            ctx->SetS32(7, 4);
            ctx->SetS32(6, 3);
            ctx->SetS32(5, 3);
            // Second pass over the state bytes, with the first byte read before the loop and each
            // later byte read at the bottom: 4 becomes 3, 3 becomes 0, and the rest are unchanged.
            // A slot that held 3 and was named once by a record ends at 3; one that held 3 and was
            // not named ends at 0.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4)));
            while (true)
            {
                if (ctx->GetU64(2) == ctx->GetU64(7))
                {
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(6));
                }
                else if (ctx->GetU64(2) == ctx->GetU64(5))
                {
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(0));
                }
                ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 1L));
                // Signed compare of the advancing pointer with base + 48 ends the pass after
                // exactly 48 bytes.
                ctx->SetU64(2, (long)ctx->GetS64(4) < (long)ctx->GetS64(9) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4)));
            }
            ctx->SetS32(4, (int)0x005b0000u);
            ctx->SetS32(5, (int)0x004a0000u);
            ctx->SetS32(7, (int)((long)ctx->GetS32(4) + (long)-24000));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(8) << 2));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(7)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(7)));
            // Words 9n + 2 and 9n + 3 go to +16932 and +16908 unconditionally. The byte at +18080
            // gates word 9n + 4: when the byte is 0, that word is stored at +16912; when it is
            // nonzero, the store is skipped and the byte cleared, so +16912 keeps its old value
            // for this call only.
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) + 18080U)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            ctx->SetS32(2, (int)0x004a0000u);
            ctx->SetS32(3, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16932U), ctx->GetU32(4));
            bool flagSet = ctx->GetU64(6) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16908U), ctx->GetU32(5));
            if (!flagSet)
            {
                ctx->SetS32(2, (int)((long)ctx->GetS32(16) + 4L));
                ctx->SetS32(4, (int)0x004a0000u);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(7)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16912U), ctx->GetU32(3));
            }
            else
            {
                ctx->SetS32(6, (int)0x004a0000u);
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(6) + 18080U), (byte)ctx->GetU32(0));
            }
            ctx->SetS32(8, (int)0x005b0000u);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(10) << 2));
            ctx->SetS32(3, (int)((long)ctx->GetS32(8) + (long)-24000));
            ctx->SetU64(25, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3)));
            ctx->SetU64(14, ctx->GetU64(3) + ctx->GetU64(0));
            // Word 9n + 5 goes to +16904.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 18088L));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16904U), ctx->GetU32(4));
            // Grid setup: three row words starting at 9n + 6 (register 8 times 4, plus the base
            // now held in register 14) fill a 3 × 16 byte grid at 0x004a0000 + 18088. Rows are 16
            // bytes apart via register 9, and registers 12, 11 and 10 hold 3, 4 and 4 for the cell
            // rule.
            ctx->SetS32(8, (int)((long)ctx->GetS32(16) + 6L));
            ctx->SetS32(12, 3);
            ctx->SetS32(11, 4);
            ctx->SetS32(10, 4);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            bool moreRows;
            do
            {
                ctx->SetS32(2, (int)((uint)ctx->GetU32(8) << 2));
                ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(7, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(14)));
                ctx->SetS32(5, (int)((long)ctx->GetS32(9) + (long)ctx->GetS32(3)));
                ctx->SetS32(6, 30);
                bool moreCells;
                do
                {
                    // Each cell takes the next 2-bit field of its row word, most significant
                    // first, using shifts 30, 28, …, 0. Example: the word 0xC0000000 gives 3 for
                    // cell 0 and 0 for cells 1 to 15.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7)));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) >> (int)((uint)ctx->GetU32(6) & 31)));
                    ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                    // A nonzero field overwrites the cell. A zero field depends on the cell's
                    // current value: 3 becomes 4, and anything else, 4 included, becomes 0,
                    // because register 2 is 0 on that path.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(5), (byte)ctx->GetU32(2));
                    }
                    else
                    {
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                        if (ctx->GetU64(4) == ctx->GetU64(12))
                        {
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(5), (byte)ctx->GetU32(11));
                        }
                        else if (ctx->GetU64(4) != ctx->GetU64(10))
                        {
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(5), (byte)ctx->GetU32(2));
                        }
                        else
                        {
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(5), (byte)ctx->GetU32(0));
                        }
                    }
                    ctx->SetS32(13, (int)((long)ctx->GetS32(13) + 1L));
                    ctx->SetS32(5, (int)((long)ctx->GetS32(5) + 1L));
                    // 16 cells per row and 3 rows cover the 48 bytes from +18088, ending exactly
                    // where the 0xFF-filled table at +18136 begins.
                    ctx->SetU64(2, (long)ctx->GetS64(13) < 16L ? 1UL : 0UL);
                    moreCells = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(6, (int)((long)ctx->GetS32(6) + -2L));
                }
                while (moreCells);
                ctx->SetS32(25, (int)((long)ctx->GetS32(25) + 1L));
                ctx->SetS32(9, (int)((long)ctx->GetS32(9) + 16L));
                ctx->SetU64(2, (long)ctx->GetS64(25) < 3L ? 1UL : 0UL);
                moreRows = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(8, (int)((long)ctx->GetS32(8) + 1L));
            }
            while (moreRows);
            ctx->SetS32(6, (int)0x005b0000u);
            // Words 9n + 9, 9n + 10 and 9n + 11 go to 0x004a0000 + 17992, 0x005b0000 − 20136
            // (4294947160 is −20136 unsigned) and 0x004a0000 + 17996.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(15) << 2));
            ctx->SetS32(5, (int)((long)ctx->GetS32(6) + (long)-24000));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(17) << 2));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(5)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(5)));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(19) << 2));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)ctx->GetS32(5)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 17992U), ctx->GetU32(8));
            // Register 24 becomes the running word index, starting at 9n + 12; each block below
            // moves it past the words it consumes.
            ctx->SetU64(24, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, (int)0x005b0000u);
            ctx->SetS32(6, (int)((long)ctx->GetS32(24) + 27L));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294947160U), ctx->GetU32(9));
            ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << 2));
            ctx->SetS32(2, (int)0x004a0000u);
            ctx->SetS32(7, (int)((long)ctx->GetS32(24) + 18L));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 17996U), ctx->GetU32(3));
            ctx->SetS32(4, (int)((long)ctx->GetS32(24) + 9L));
            // Four source runs of 9 words start at indices r24, r24 + 9, r24 + 18 and r24 + 27.
            // Their destinations at 0x005b0000 − 20128, −20088, −20008 and −20048 are 40 bytes
            // apart, and the third and fourth runs land in swapped order.
            ctx->SetS32(10, (int)((uint)ctx->GetU32(24) << 2));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 2));
            ctx->SetS32(7, (int)((uint)ctx->GetU32(7) << 2));
            ctx->SetS32(9, (int)0x005b0000u);
            ctx->SetS32(8, (int)0x005b0000u);
            ctx->SetS32(3, (int)0x005b0000u);
            ctx->SetS32(2, (int)0x005b0000u);
            ctx->SetS32(15, (int)((long)ctx->GetS32(6) + (long)ctx->GetS32(5)));
            ctx->SetS32(17, (int)((long)ctx->GetS32(2) + -20048L));
            ctx->SetS32(16, (int)((long)ctx->GetS32(3) + -20008L));
            ctx->SetS32(8, (int)((long)ctx->GetS32(8) + -20088L));
            ctx->SetS32(9, (int)((long)ctx->GetS32(9) + -20128L));
            ctx->SetS32(6, (int)((long)ctx->GetS32(10) + (long)ctx->GetS32(5)));
            ctx->SetS32(12, (int)((long)ctx->GetS32(4) + (long)ctx->GetS32(5)));
            ctx->SetS32(7, (int)((long)ctx->GetS32(7) + (long)ctx->GetS32(5)));
            // The counter starts at 8 and is decremented before the signed >= 0 test, so each run
            // copies 9 words: after-decrement values 7 down to 0 continue and −1 stops.
            ctx->SetS32(25, 8);
            bool moreWords;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                ctx->SetS32(25, (int)((long)ctx->GetS32(25) + -1L));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12)));
                ctx->SetS32(6, (int)((long)ctx->GetS32(6) + 4L));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7)));
                ctx->SetS32(12, (int)((long)ctx->GetS32(12) + 4L));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(15)));
                ctx->SetS32(7, (int)((long)ctx->GetS32(7) + 4L));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(9), ctx->GetU32(2));
                ctx->SetS32(15, (int)((long)ctx->GetS32(15) + 4L));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(8), ctx->GetU32(3));
                ctx->SetS32(9, (int)((long)ctx->GetS32(9) + 4L));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(4));
                ctx->SetS32(8, (int)((long)ctx->GetS32(8) + 4L));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(5));
                ctx->SetS32(16, (int)((long)ctx->GetS32(16) + 4L));
                moreWords = ctx->GetS64(25) >= 0L;
                ctx->SetS32(17, (int)((long)ctx->GetS32(17) + 4L));
            }
            while (moreWords);
            ctx->SetS32(8, (int)0x005b0000u);
            // Register 24 becomes r18 + 36, the index just past the four runs. The eight words at
            // offsets 0 to 7 from there are stored as single fields below.
            ctx->SetS32(24, (int)((long)ctx->GetS32(18) + 36L));
            ctx->SetS32(15, (int)((long)ctx->GetS32(8) + (long)-24000));
            ctx->SetS32(4, (int)((long)ctx->GetS32(18) + 37L));
            ctx->SetS32(6, (int)((long)ctx->GetS32(18) + 40L));
            ctx->SetS32(5, (int)((long)ctx->GetS32(18) + 38L));
            ctx->SetS32(8, (int)((long)ctx->GetS32(18) + 42L));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 2));
            ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(24) << 2));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(15)));
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)ctx->GetS32(15)));
            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)ctx->GetS32(15)));
            ctx->SetS32(7, (int)((long)ctx->GetS32(18) + 41L));
            ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 2));
            ctx->SetS32(8, (int)((uint)ctx->GetU32(8) << 2));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(5, (int)((long)ctx->GetS32(5) + (long)ctx->GetS32(15)));
            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
            ctx->SetS32(8, (int)((long)ctx->GetS32(8) + (long)ctx->GetS32(15)));
            ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(18) + 39L));
            ctx->SetS32(9, (int)((long)ctx->GetS32(18) + 43L));
            ctx->SetS32(7, (int)((uint)ctx->GetU32(7) << 2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
            ctx->SetS32(7, (int)((long)ctx->GetS32(7) + (long)ctx->GetS32(15)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8)));
            ctx->SetS32(2, (int)0x004a0000u);
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(9, (int)((uint)ctx->GetU32(9) << 2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(15)));
            ctx->SetS32(9, (int)((long)ctx->GetS32(9) + (long)ctx->GetS32(15)));
            ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 18081U)));
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            ctx->SetS32(2, (int)0x005b0000u);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9)));
            ctx->SetS32(3, (int)0x005b0000u);
            // Offsets 0 and 1 go to 0x005b0000 − 19776 and −19772, since the large unsigned
            // constants are negative offsets. Offset 2 goes to 0x004a0000 + 18020, offsets 4 and 5
            // to +18008 and +18004, and offsets 6 and 7 to 0x005b0000 − 19768 and −19764.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294947520U), ctx->GetU32(11));
            // Offset 3 is split: its low 8 bits go to +18012, and the word shifted arithmetically
            // right by 8 goes to +18016. Example: 0xFFFF1234 stores 0x34 and 0xFFFFFF12.
            ctx->SetU64(14, ctx->GetU64(10) & 255UL);
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294947524U), ctx->GetU32(12));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18020U), ctx->GetU32(4));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            ctx->SetS32(10, (int)((long)ctx->GetS32(10) >> 8));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18016U), ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18012U), ctx->GetU32(14));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18008U), ctx->GetU32(13));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18004U), ctx->GetU32(5));
            ctx->SetS32(3, (int)0x005b0000u);
            ctx->SetS32(2, (int)0x005b0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294947528U), ctx->GetU32(6));
            // Same one-shot gate as before, using the byte at +18081: when it is 0, offset 8
            // (index r18 + 44) is stored at +16920; otherwise the store is skipped and the byte
            // cleared.
            bool secondFlagSet = ctx->GetU64(8) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294947532U), ctx->GetU32(7));
            if (!secondFlagSet)
            {
                ctx->SetS32(2, (int)((long)ctx->GetS32(18) + 44L));
                ctx->SetS32(4, (int)0x004a0000u);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(15)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16920U), ctx->GetU32(3));
            }
            else
            {
                ctx->SetS32(3, (int)0x004a0000u);
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3) + 18081U), (byte)ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)0x004a0000u);
            // A third gate uses the byte at +18082: when it is 0, offset 9 (r24 + 9) goes to
            // +16916; otherwise the byte is cleared. Register 6 is loaded before the branch, but
            // only the clearing path uses it.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 18082U)));
            bool thirdFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(6, (int)0x004a0000u);
            if (!thirdFlagSet)
            {
                ctx->SetS32(5, (int)0x005b0000u);
                ctx->SetS32(2, (int)((long)ctx->GetS32(24) + 9L));
                ctx->SetS32(4, (int)((long)ctx->GetS32(5) + (long)-24000));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(4)));
                ctx->SetS32(5, (int)0x004a0000u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 16916U), ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(6) + 18082U), (byte)ctx->GetU32(0));
            }
            ctx->SetS32(8, (int)0x005b0000u);
            // Offsets 10 to 19 from register 24 are read next. Bits 0, 1 and 2 of offset 10 become
            // separate 0/1 bytes at +18000, +18001 and +18002.
            ctx->SetS32(5, (int)((long)ctx->GetS32(24) + 12L));
            ctx->SetS32(17, (int)((long)ctx->GetS32(8) + (long)-24000));
            ctx->SetS32(6, (int)((long)ctx->GetS32(24) + 11L));
            ctx->SetS32(7, (int)((long)ctx->GetS32(24) + 13L));
            ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 2));
            ctx->SetS32(5, (int)((long)ctx->GetS32(5) + (long)ctx->GetS32(17)));
            ctx->SetS32(2, (int)((long)ctx->GetS32(24) + 10L));
            ctx->SetS32(8, (int)((long)ctx->GetS32(24) + 14L));
            ctx->SetS32(10, (int)((long)ctx->GetS32(24) + 15L));
            ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << 2));
            ctx->SetS32(7, (int)((uint)ctx->GetU32(7) << 2));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)ctx->GetS32(17)));
            ctx->SetS32(7, (int)((long)ctx->GetS32(7) + (long)ctx->GetS32(17)));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(11, (int)((long)ctx->GetS32(24) + 16L));
            ctx->SetS32(13, (int)((long)ctx->GetS32(24) + 17L));
            ctx->SetS32(8, (int)((uint)ctx->GetU32(8) << 2));
            ctx->SetS32(10, (int)((uint)ctx->GetU32(10) << 2));
            ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(17)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7)));
            ctx->SetS32(8, (int)((long)ctx->GetS32(8) + (long)ctx->GetS32(17)));
            ctx->SetS32(10, (int)((long)ctx->GetS32(10) + (long)ctx->GetS32(17)));
            ctx->SetS32(14, (int)((long)ctx->GetS32(24) + 18L));
            ctx->SetS32(11, (int)((uint)ctx->GetU32(11) << 2));
            ctx->SetS32(13, (int)((uint)ctx->GetU32(13) << 2));
            ctx->SetS32(3, (int)((long)ctx->GetS32(24) + 19L));
            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(11, (int)((long)ctx->GetS32(11) + (long)ctx->GetS32(17)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8)));
            ctx->SetS32(13, (int)((long)ctx->GetS32(13) + (long)ctx->GetS32(17)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(10)));
            ctx->SetS32(14, (int)((uint)ctx->GetU32(14) << 2));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(11)));
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(13)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(17)));
            ctx->SetS32(14, (int)((long)ctx->GetS32(14) + (long)ctx->GetS32(17)));
            ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(14)));
            ctx->SetS32(9, (int)((uint)ctx->GetU32(12) >> 2));
            ctx->SetS32(2, (int)0x004a0000u);
            ctx->SetU64(4, ctx->GetU64(4) & 1UL);
            ctx->SetS32(12, (int)((uint)ctx->GetU32(12) >> 1));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 18000U), (byte)ctx->GetU32(4));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            ctx->SetU64(12, ctx->GetU64(12) & 1UL);
            ctx->SetU64(9, ctx->GetU64(9) & 1UL);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3) + 18001U), (byte)ctx->GetU32(12));
            ctx->SetU64(25, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 18002U), (byte)ctx->GetU32(9));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            // Offsets 11 to 18 are stored whole: 11 at +18024, 12 at +18044, 13 at +18036, 14 at
            // +18040, 15 at +18048, 16 at +18052, 17 at +18056 and 18 at +18060.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18024U), ctx->GetU32(15));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18044U), ctx->GetU32(16));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18036U), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18040U), ctx->GetU32(6));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18048U), ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18052U), ctx->GetU32(8));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18056U), ctx->GetU32(10));
            // Offset 19 is a count k of extra words that start at offset 20. Zero or a negative
            // value copies nothing and leaves register 25 at 0, so no extra words are skipped.
            bool noExtra = ctx->GetS64(13) <= 0L;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18060U), ctx->GetU32(11));
            if (!noExtra)
            {
                ctx->SetS32(2, (int)((long)ctx->GetS32(24) + 20L));
                ctx->SetS32(3, (int)0x005b0000u);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-19968));
                ctx->SetS32(4, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(17)));
                // Copies exactly k words to 0x005b0000 − 19968 (decrement, then test != 0), then
                // reloads register 25 with k because the loop counted it down to 0.
                ctx->SetU64(25, ctx->GetU64(13) + ctx->GetU64(0));
                bool moreExtra;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                    ctx->SetS32(25, (int)((long)ctx->GetS32(25) + -1L));
                    ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 4L));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(2));
                    moreExtra = ctx->GetU64(25) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
                }
                while (moreExtra);
                ctx->SetU64(25, ctx->GetU64(13) + ctx->GetU64(0));
            }
            ctx->SetS32(2, (int)0x005b0000u);
            // Moves past the k extra words so later offsets are relative to the position after
            // them; with k = 0 nothing moves. Offset 21 goes to +18064, and a table starting at
            // offset 22 goes to +18568.
            ctx->SetS32(24, (int)((long)ctx->GetS32(24) + (long)ctx->GetS32(25)));
            ctx->SetS32(6, (int)((long)ctx->GetS32(2) + (long)-24000));
            ctx->SetS32(3, (int)((long)ctx->GetS32(24) + 22L));
            ctx->SetS32(2, (int)((long)ctx->GetS32(24) + 21L));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(4, (int)0x004a0000u);
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(6)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(6)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 18568L));
            ctx->SetS32(2, (int)0x004a0000u);
            // A counter of 47 with decrement-then->= 0 gives 48 copied words.
            ctx->SetS32(25, 47);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 18064U), ctx->GetU32(5));
            bool moreTable;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                ctx->SetS32(25, (int)((long)ctx->GetS32(25) + -1L));
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(2));
                moreTable = ctx->GetS64(25) >= 0L;
                ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 4L));
            }
            while (moreTable);
            // Moves register 24 past those 48 words. Offsets 23 and 24 then go to +16888 and
            // +16892 (register 7 holds +16888), and an 8-word block from offset 25 goes to +16952,
            // the counter of 7 giving 8 copies.
            ctx->SetS32(24, (int)((long)ctx->GetS32(24) + 48L));
            ctx->SetS32(3, (int)0x005b0000u);
            ctx->SetS32(4, (int)((long)ctx->GetS32(3) + (long)-24000));
            ctx->SetS32(2, (int)((long)ctx->GetS32(24) + 23L));
            ctx->SetS32(3, (int)((long)ctx->GetS32(24) + 24L));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(4)));
            ctx->SetS32(6, (int)0x004a0000u);
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(4)));
            ctx->SetS32(7, (int)((long)ctx->GetS32(6) + 16888L));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            ctx->SetS32(8, (int)0x004a0000u);
            ctx->SetS32(2, (int)((long)ctx->GetS32(24) + 25L));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 16888U), ctx->GetU32(5));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(3, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4U), ctx->GetU32(6));
            ctx->SetS32(4, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(4)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 16952L));
            ctx->SetS32(25, 7);
            bool moreBlock;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                ctx->SetS32(25, (int)((long)ctx->GetS32(25) + -1L));
                ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 4L));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(2));
                moreBlock = ctx->GetS64(25) >= 0L;
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            }
            while (moreBlock);
            // Offset 33 goes to +16940. Register 24 then moves forward by 34 to the word holding a
            // triple count m, which is stored at +16844.
            ctx->SetS32(3, (int)((long)ctx->GetS32(24) + 33L));
            ctx->SetS32(2, (int)0x005b0000u);
            ctx->SetS32(9, (int)((long)ctx->GetS32(2) + (long)-24000));
            ctx->SetS32(24, (int)((long)ctx->GetS32(24) + 34L));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(24) << 2));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(9)));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(9)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            ctx->SetU64(25, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16940U), ctx->GetU32(4));
            // An m of zero or below skips the copy and leaves register 25 at 0, so the index step
            // after it skips no triples.
            bool noTriples = ctx->GetS64(6) <= 0L;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16844U), ctx->GetU32(6));
            if (!noTriples)
            {
                // Each triple (a, b, c) at r24 + 1 + 3i is written to 0x005b0000 − 21952 + 12i in
                // the order b, c, a. Register 6 points at the third destination word, and the
                // other two stores use −8 and −4 (4294967288 and 4294967292 unsigned).
                ctx->SetS32(3, (int)0x005b0000u);
                ctx->SetS32(4, (int)((long)ctx->GetS32(24) + 3L));
                ctx->SetS32(5, (int)((long)ctx->GetS32(24) + 2L));
                ctx->SetS32(2, (int)((long)ctx->GetS32(24) + 1L));
                ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-21952));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 2));
                ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(6, (int)((long)ctx->GetS32(3) + 8L));
                ctx->SetS32(8, (int)((long)ctx->GetS32(4) + (long)ctx->GetS32(9)));
                ctx->SetS32(7, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(9)));
                ctx->SetS32(5, (int)((long)ctx->GetS32(5) + (long)ctx->GetS32(9)));
                ctx->SetU64(25, ctx->GetU64(10) + ctx->GetU64(0));
                bool moreTriples;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7)));
                    ctx->SetS32(25, (int)((long)ctx->GetS32(25) + -1L));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(7, (int)((long)ctx->GetS32(7) + 12L));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8)));
                    ctx->SetS32(5, (int)((long)ctx->GetS32(5) + 12L));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6), ctx->GetU32(2));
                    ctx->SetS32(8, (int)((long)ctx->GetS32(8) + 12L));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4294967288U), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4294967292U), ctx->GetU32(3));
                    // Runs exactly m times; register 25 is reloaded with m afterwards because the
                    // loop counted it down.
                    moreTriples = ctx->GetU64(25) != ctx->GetU64(0);
                    ctx->SetS32(6, (int)((long)ctx->GetS32(6) + 12L));
                }
                while (moreTriples);
                ctx->SetU64(25, ctx->GetU64(10) + ctx->GetU64(0));
            }
            // Moves past the count word and the 3m triple words: r24 becomes r24 + 1 + 3m, so m =
            // 2 moves it forward by 7.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(25) << 1));
            ctx->SetS32(3, (int)((long)ctx->GetS32(24) + 1L));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetU32(25)));
            ctx->SetS32(4, (int)0x005b0000u);
            ctx->SetS32(24, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(2)));
            ctx->SetS32(5, (int)((long)ctx->GetS32(4) + (long)-24000));
            ctx->SetS32(6, (int)((long)ctx->GetS32(24) + 1L));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(24) << 2));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(5)));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 2));
            // Only the lowest-addressed byte of the word at r24 is read, and it is stored at
            // +16944; the word at r24 + 1 goes to +16856.
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(5)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 16944U), (byte)ctx->GetU32(4));
            ctx->SetS32(3, (int)0x004a0000u);
            ctx->SetS32(2, (int)0x004a0000u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16856U), ctx->GetU32(5));
            // Stores the index r24 + 1 itself, not a word read from the stream. Traced from the
            // start, it equals 9n + 132 + k + 3m, so 132 when n, k and m are all 0.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16860U), ctx->GetU32(6));
        }
        // Reloads the nine saved vector registers from the same frame slots; this runs on both the
        // unchanged path and the unpacking path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96U)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80U)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64U)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48U)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32U)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16U)));
        // Pops the 160-byte frame before passing register 31 to the dispatcher as the return
        // target.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 160L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
