/*
 * Writes a run of 64-bit records into a buffer owned by the structure whose address arrives in
 * register 4. The byte values come from the structure whose address arrives in register 5. A first
 * loop counts how many times the bytes at +93 and +94 of the second structure can be stepped down
 * while both stay at least 4. That count sets how many bytes to reserve. If the words at +1568 and
 * +1572 of the first structure show too little room, sub_0041D198 is called and those words are
 * reset. The code then fills a 16-byte header, a 176-byte block, one 128-byte block and one
 * 128-byte block per counted step, followed by a closing 16-byte record. Words at +1636, +1640,
 * +1588 and +1612 of the first structure carry the loop counter and per-step values between
 * stages, and the word at +1572 is the write cursor that every stage rereads.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads its inputs from registers 4 and 5. Every register it saves in the frame is reloaded
    /// before the final dispatcher call, so callers get registers 16 to 23, 30 and 31 back
    /// unchanged.
    /// </summary>
    public static unsafe void sub_00420748(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, nothing else here runs: no frame is
        // reserved and no memory is written.
        if (RuntimeDispatcher.CheckEntry((uint)0x00420748, ctx, ram))
            return;

        // Register 29 serves as the stack pointer; taking 176 off it reserves the frame, and the
        // matching +176 just before the return releases it.
        ctx->SetS32(29, ((int)ctx->GetU32(29) + -176));
        // Adding register 0 copies register 5 unchanged, so the second structure's address stays
        // in register 25 for the rest of the routine.
        ctx->SetU64(25, (ctx->GetU64(5) + ctx->GetU64(0)));
        // The 128-bit saves fill the frame from +32 up to +160, and the 64-bit save of register 31
        // goes at +16. The lowest slot, at +0, is left free for parking register 25 around the
        // call below.
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(30));
        ctx->SetS32(2, 1);
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 160), ctx->GetVec(16));
        // From here on register 30 is the first structure, and every +15xx and +16xx offset is
        // read or written relative to it.
        ctx->SetU64(30, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), ctx->GetVec(17));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetVec(18));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(19));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(20));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(21));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(22));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(23));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Seeds the step counter at +1636 with 1; the loop below adds one for each step taken.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636), ctx->GetU32(2));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1584), ctx->GetU32(25));
        // Both bytes are zero-extended into registers 16 and 14, which the loop decrements in
        // place.
        ctx->SetZ32(16, (uint)Read8(ctx, ram, (uint)((int)ctx->GetU32(25) + 93)));
        ctx->SetZ32(14, (uint)Read8(ctx, ram, (uint)((int)ctx->GetU32(25) + 94)));
        // Runs at most five times because the counter stops at 6. Example with bytes 8 and 7: the
        // pairs go (8,7), then (7,6), (6,5), (5,4) and (4,3), and the loop exits with the counter
        // at 5 because 3 is below 4.
        while (true)
        {
            ctx->SetS64(2, ((ctx->GetS64(16) < 4L) ? 1 : 0));
            bool widthSmall = ctx->GetS64(2) != ctx->GetS64(0);
            ctx->SetS64(2, ((ctx->GetS64(14) < 4L) ? 1 : 0));
            if (widthSmall || ctx->GetS64(2) != ctx->GetS64(0)) break;
            // The counter lives in memory, so each pass reloads it, adds one and stores it back
            // before the limit test decides whether to leave.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636)));
            ctx->SetS32(16, ((int)ctx->GetU32(16) + -1));
            ctx->SetS32(14, ((int)ctx->GetU32(14) + -1));
            ctx->SetS32(2, ((int)ctx->GetU32(2) + 1));
            ctx->SetS64(3, ((ctx->GetS64(2) < 6L) ? 1 : 0));
            bool limitReached = ctx->GetS64(3) == ctx->GetS64(0);
            Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636), ctx->GetU32(2));
            if (limitReached) break;
        }
        // Turns the counter c into sizes. Register 23 becomes 16c+20 and register 16 becomes
        // 8c+10. Register 16 plus 1 is the size in 16-byte units of the 176-byte block plus c
        // 128-byte blocks. For c=5 that gives 100, then 50, then 51 units, which is 816 bytes.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1568)));
        ctx->SetS32(23, ((int)ctx->GetU32(2) + 20));
        ctx->SetS32(16, (int)ctx->GetU32(23) >> 1);
        // The used space is the cursor at +1572 minus the start at +1568. Register 2 then adds the
        // room needed, (register 16 + 3) × 16, which also covers the 16-byte header before the
        // blocks and the closing 16-byte record after them.
        ctx->SetS32(3, ((int)ctx->GetU32(3) - (int)ctx->GetU32(4)));
        ctx->SetS32(2, ((int)ctx->GetU32(16) + 3));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(3, ((int)ctx->GetU32(3) + (int)ctx->GetU32(2)));
        // Continues in place only if used plus needed is at most 16336. For example, 15000 used
        // plus 816 needed passes, but 15600 used plus 816 does not.
        ctx->SetS64(3, ((ctx->GetS64(3) < 16337L) ? 1 : 0));
        if (ctx->GetS64(3) != ctx->GetS64(0))
        {
            // With room available, register 5 becomes the current cursor, where the header is
            // written.
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        }
        else
        {
            // The first structure's address goes into register 4 as the argument to sub_0041D198.
            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
            // Register 31 holds the address the dispatcher treats as this call's return point.
            ctx->SetU64(31, (ulong)0x00420804);
            // Register 25 is parked in the frame's lowest slot across the call and reloaded
            // afterwards, so the second structure's address survives whatever the callee does with
            // that register.
            Write128(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetVec(25));
            sub_0041D198(ctx, ram);
            ctx->SetS32(2, 1879048192);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, 16368);
            Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1580), ctx->GetU32(3));
            // Setting the start at +1568 and the cursor at +1572 to the same value makes the used
            // space zero, so the reservation that follows starts at the beginning.
            Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1568), ctx->GetU32(2));
            Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1576), ctx->GetU32(4));
            Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572), ctx->GetU32(2));
            ctx->SetVec(25, Read128(ctx, ram, (uint)((int)ctx->GetU32(29))));
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        }
        // Register 4 holds the unit count, register 16 + 1. It is ORed into the header's first
        // word and shifted left 16 into the fourth word, and shifted left 4 it becomes the byte
        // length of the reservation.
        ctx->SetS32(4, ((int)ctx->GetU32(16) + 1));
        ctx->SetS32(2, 268435456);
        ctx->SetS32(3, 1811939328);
        ctx->SetU64(2, (ctx->GetU64(4) | ctx->GetU64(2)));
        ctx->SetS32(6, (int)ctx->GetU32(4) << 16);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(5)), ctx->GetU32(2));
        ctx->SetU64(3, (ctx->GetU64(3) | (ulong)32768));
        ctx->SetU64(6, (ctx->GetU64(6) | ctx->GetU64(3)));
        ctx->SetU64(5, (ctx->GetU64(16) | (ulong)32768));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetU64(2, (ctx->GetU64(0) | (ulong)32768));
        // 32768 is bit 15, so shifting it left by 45 sets bit 60 of the first payload qword, which
        // is ORed with register 16 | 32768.
        ctx->SetU64(2, ctx->GetU64(2) << 45);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
        // Each header word is stored through a fresh reload of the cursor at +1572, because the
        // cursor only moves forward once the whole header is done.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4), ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(2)));
        ctx->SetS32(17, 14);
        ctx->SetS32(14, 20);
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetS32(15, 5);
        ctx->SetS32(16, 8);
        ctx->SetS32(21, 68);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8), ctx->GetU32(0));
        ctx->SetS32(22, 66);
        ctx->SetS32(24, 69);
        ctx->SetU64(18, (ctx->GetU64(0) | (ulong)32768));
        // Builds a constant with bit 35 and value 8 set. It is stored at +64 of the 176-byte
        // block.
        ctx->SetU64(18, ctx->GetU64(18) << 20);
        ctx->SetU64(18, (ctx->GetU64(18) | (ulong)8));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetS32(19, 24);
        ctx->SetS32(20, 96);
        ctx->SetU64(13, (ctx->GetU64(0) | (ulong)32768));
        ctx->SetU64(13, ctx->GetU64(13) << 17);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 12), ctx->GetU32(6));
        ctx->SetS32(11, 78);
        // Keeps 16c+20 at +1532 for whatever reads the structure later.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1532), ctx->GetU32(23));
        ctx->SetS32(8, 196608);
        ctx->SetU64(8, (ctx->GetU64(8) | (ulong)2));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetS32(9, 71);
        ctx->SetU64(10, (ctx->GetU64(0) | (ulong)65280));
        ctx->SetU64(10, ctx->GetU64(10) << 32);
        ctx->SetU64(10, (ctx->GetU64(10) | (ulong)65280));
        ctx->SetU64(10, ctx->GetU64(10) << 8);
        ctx->SetS32(12, 64);
        ctx->SetS32(2, ((int)ctx->GetU32(3) + 16));
        ctx->SetU64(7, (ctx->GetU64(0) | (ulong)65024));
        ctx->SetU64(7, ctx->GetU64(7) << 32);
        ctx->SetU64(7, (ctx->GetU64(7) | (ulong)65024));
        ctx->SetU64(7, ctx->GetU64(7) << 14);
        // Register 4 becomes the cursor plus 16 plus the reserved length. It is stored as the new
        // cursor, while +1528 records where the 176-byte block begins.
        ctx->SetS32(4, ((int)ctx->GetU32(2) + (int)ctx->GetU32(4)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1528), ctx->GetU32(2));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572), ctx->GetU32(4));
        ctx->SetS32(2, 5832704);
        // Register 3 still holds the old cursor, so this qword lands at the block start also saved
        // at +1528.
        Write64(ctx, ram, (uint)((int)ctx->GetU32(3) + 16), ctx->GetU64(5));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, ((int)ctx->GetU32(2) + 20432));
        ctx->SetS32(4, 536805376);
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1528)));
        ctx->SetU64(4, (ctx->GetU64(4) | (ulong)65507));
        // Register 17 still holds 14 here. It is overwritten with the next block's address a few
        // lines later, so moving this store below that reassignment would write an address
        // instead.
        Write64(ctx, ram, (uint)((int)ctx->GetU32(3) + 8), ctx->GetU64(17));
        ctx->SetS32(3, 74);
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1528)));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 40), ctx->GetU64(3));
        // Register 17 now points just past the 176-byte block, where the 128-byte blocks start.
        ctx->SetS32(17, ((int)ctx->GetU32(2) + 176));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 88), ctx->GetU64(14));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 96), ctx->GetU64(15));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 104), ctx->GetU64(16));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 16), ctx->GetU64(21));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 24), ctx->GetU64(22));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 56), ctx->GetU64(24));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 64), ctx->GetU64(18));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 72), ctx->GetU64(19));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 80), ctx->GetU64(20));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 112), ctx->GetU64(13));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 120), ctx->GetU64(11));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 128), ctx->GetU64(8));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 136), ctx->GetU64(9));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 144), ctx->GetU64(10));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 32), ctx->GetU64(0));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 48), ctx->GetU64(0));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 152), ctx->GetU64(12));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 160), ctx->GetU64(7));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(2) + 168), ctx->GetU64(6));
        // Loads a word from a fixed address and keeps it at +1640. It is the starting value both
        // for the first 128-byte block and for the accumulator in the step loop.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 872)));
        // The bytes are reread because the first loop decremented registers 16 and 14.
        ctx->SetZ32(16, (uint)Read8(ctx, ram, (uint)((int)ctx->GetU32(25) + 93)));
        ctx->SetZ32(14, (uint)Read8(ctx, ram, (uint)((int)ctx->GetU32(25) + 94)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1640), ctx->GetU32(3));
        ctx->SetS32(7, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 116)));
        ctx->SetZ32(2, (uint)Read8(ctx, ram, (uint)((int)ctx->GetU32(25) + 95)));
        // The word at +116 is masked before flag bits are added.
        ctx->SetU64(7, (ctx->GetU64(7) & ctx->GetU64(4)));
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(15, (uint)Read8(ctx, ram, (uint)((int)ctx->GetU32(25) + 92)));
        // If byte +95 is nonzero, the extra high bit of 536870912 is set along with 12; otherwise
        // only 12 is ORed in.
        if (!flagClear)
        {
            ctx->SetS32(2, 536870912);
            ctx->SetU64(2, ctx->GetU64(2) | (ulong)12);
            ctx->SetU64(7, (ctx->GetU64(7) | ctx->GetU64(2)));
        }
        else
        {
            ctx->SetU64(7, (ctx->GetU64(7) | (ulong)12));
        }
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1640)));
        ctx->SetS32(3, 1);
        // The shift amounts are masked to 5 bits, so a byte of 32 or more wraps around. For bytes
        // 8 and 7, register 4 becomes 256<<4 = 4096 and register 3 becomes 128<<20 = 134217728.
        ctx->SetS32(4, (int)ctx->GetU32(3) << (int)(ctx->GetU32(16) & 31));
        ctx->SetS32(2, (int)ctx->GetU32(15) << 16);
        ctx->SetZ32(6, Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 112)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(14) & 31));
        ctx->SetU64(5, ctx->GetU64(7) << 32);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 20);
        ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(6)));
        ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
        // Shifting left then right by 32 keeps only the low 32 bits: byte +92 shifted left 16,
        // ORed with the word from +1640.
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetS32(12, 2);
        ctx->SetS32(7, 22);
        ctx->SetU64(2, ctx->GetU64(2) >> 32);
        ctx->SetS32(4, 6);
        ctx->SetS32(6, 76);
        ctx->SetS32(8, 13);
        ctx->SetU64(9, (ctx->GetU64(0) | (ulong)65024));
        ctx->SetU64(9, ctx->GetU64(9) << 32);
        ctx->SetU64(9, (ctx->GetU64(9) | (ulong)65024));
        ctx->SetU64(9, ctx->GetU64(9) << 14);
        ctx->SetS32(10, 5);
        ctx->SetS32(11, 63);
        // Fills the first 128-byte block with 16 qwords. The upper half of the first qword is the
        // flag word, and its lower half is the word read from +112.
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17)), ctx->GetU64(5));
        // Register 13 records whether byte +93 is below 4, before register 13 is reused for block
        // values. The test below reads it instead of recomparing.
        ctx->SetS64(13, ((ctx->GetS64(16) < 4L) ? 1 : 0));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), ctx->GetU64(4));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 16), ctx->GetU64(2));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 24), ctx->GetU64(6));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 32), ctx->GetU64(7));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 72), ctx->GetU64(8));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 80), ctx->GetU64(9));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 88), ctx->GetU64(12));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 96), ctx->GetU64(3));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 104), ctx->GetU64(10));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 120), ctx->GetU64(11));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 40), ctx->GetU64(0));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 48), ctx->GetU64(0));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 56), ctx->GetU64(12));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 64), ctx->GetU64(0));
        Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 112), ctx->GetU64(0));
        ctx->SetS32(17, ((int)ctx->GetU32(17) + 128));
        // The counter word at +1636 is reset to 0 and reused as the step index for the second
        // loop.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636), ctx->GetU32(0));
        bool widthTooSmall = ctx->GetS64(13) != ctx->GetS64(0);
        ctx->SetS32(7, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1640)));
        // The step loop runs only when both bytes are at least 4, which matches the first loop
        // taking at least one step. With the same bytes, tests and limit, the loop writes exactly
        // c − 1 blocks, which is what was reserved.
        if (!widthTooSmall)
        {
            ctx->SetS64(2, ((ctx->GetS64(14) < 4L) ? 1 : 0));
            if (ctx->GetS64(2) == ctx->GetS64(0))
            {
                ctx->SetS32(2, 5242880);
                ctx->SetS32(8, 1);
                // Register 23 is the base of a table of 32-bit words indexed by step. Each entry
                // is added to the running value in register 7.
                ctx->SetS32(23, ((int)ctx->GetU32(2) + 18104));
                ctx->SetS32(22, 6);
                ctx->SetS32(21, 76);
                ctx->SetS32(20, 22);
                ctx->SetS32(9, 2);
                ctx->SetS32(19, 13);
                ctx->SetU64(18, (ctx->GetU64(0) | (ulong)65024));
                ctx->SetU64(18, ctx->GetU64(18) << 32);
                ctx->SetU64(18, (ctx->GetU64(18) | (ulong)65024));
                ctx->SetU64(18, ctx->GetU64(18) << 14);
                ctx->SetS32(13, 5);
                ctx->SetS32(12, 63);
                // Registers 11 and 10 point at two five-word arrays inside the first structure.
                // Each step stores one word into each.
                ctx->SetS32(11, ((int)ctx->GetU32(30) + 1588));
                ctx->SetS32(10, ((int)ctx->GetU32(30) + 1612));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636)));
                while (true)
                {
                    // Packs the pre-decrement values. Register 16 goes to bit 26, only the low two
                    // bits of register 14 survive shifting left 30, and register 15 goes to bit
                    // 14. For register 14 = 9, 9<<30 keeps only bit 30, and 9>>2 = 2 carries the
                    // rest into the high word.
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 26);
                    ctx->SetS32(3, (int)ctx->GetU32(14) << 30);
                    ctx->SetS32(5, (int)ctx->GetU32(15) << 14);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetS32(2, ((int)ctx->GetU32(2) + (int)ctx->GetU32(23)));
                    ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(5)));
                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(2))));
                    // The logical shift halves register 15 without sign extension. For example 256
                    // becomes 128 and then 64.
                    ctx->SetS32(15, (int)ctx->GetU32(15) >>> 1);
                    ctx->SetS32(2, (int)ctx->GetU32(7) << 5);
                    ctx->SetS32(5, (int)ctx->GetU32(14) >> 2);
                    // When halving reaches 0, register 15 is clamped to register 8, which holds 1,
                    // so it never drops below 1.
                    if (ctx->GetU64(15) == (ulong)0)
                        ctx->SetU64(15, ctx->GetU64(8));
                    ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2)));
                    // The running value adds this step's table entry. For example, starting from X
                    // with entry T0 gives X+T0, which feeds the third qword and, shifted left 5,
                    // the array at +1588.
                    ctx->SetS32(7, ((int)ctx->GetU32(7) + (int)ctx->GetU32(4)));
                    ctx->SetS32(16, ((int)ctx->GetU32(16) + -1));
                    ctx->SetS32(14, ((int)ctx->GetU32(14) + -1));
                    ctx->SetS32(2, (int)ctx->GetU32(15) << 16);
                    ctx->SetU64(5, (ctx->GetU64(5) | (ulong)12));
                    ctx->SetU64(3, ctx->GetU64(3) << 32);
                    ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(7)));
                    // The shifts use the decremented values. For new values 7 and 7, register 6
                    // becomes (128<<20) | (128<<4) = 134219776.
                    ctx->SetS32(6, (int)ctx->GetU32(8) << (int)(ctx->GetU32(14) & 31));
                    ctx->SetS32(4, (int)ctx->GetU32(8) << (int)(ctx->GetU32(16) & 31));
                    ctx->SetU64(3, ctx->GetU64(3) >> 32);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
                    ctx->SetU64(5, ctx->GetU64(5) << 32);
                    ctx->SetU64(2, ctx->GetU64(2) << 32);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 20);
                    ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(3)));
                    ctx->SetU64(6, (ctx->GetU64(6) | ctx->GetU64(4)));
                    ctx->SetU64(2, ctx->GetU64(2) >> 32);
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17)), ctx->GetU64(5));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 16), ctx->GetU64(2));
                    ctx->SetS32(4, (int)ctx->GetU32(7) << 5);
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 96), ctx->GetU64(6));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), ctx->GetU64(22));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 24), ctx->GetU64(21));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 32), ctx->GetU64(20));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 40), ctx->GetU64(0));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 48), ctx->GetU64(0));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 56), ctx->GetU64(9));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 64), ctx->GetU64(0));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 72), ctx->GetU64(19));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 80), ctx->GetU64(18));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 88), ctx->GetU64(9));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 104), ctx->GetU64(13));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 112), ctx->GetU64(0));
                    Write64(ctx, ram, (uint)((int)ctx->GetU32(17) + 120), ctx->GetU64(12));
                    ctx->SetS32(17, ((int)ctx->GetU32(17) + 128));
                    // The index is reloaded from +1636 for each array store, because both arrays
                    // are addressed as base + index × 4.
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ((int)ctx->GetU32(11) + (int)ctx->GetU32(2)));
                    Write32(ctx, ram, (uint)((int)ctx->GetU32(2)), ctx->GetU32(4));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636)));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ((int)ctx->GetU32(10) + (int)ctx->GetU32(3)));
                    Write32(ctx, ram, (uint)((int)ctx->GetU32(3)), ctx->GetU32(15));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636)));
                    ctx->SetS32(2, ((int)ctx->GetU32(2) + 1));
                    // Stops after the fifth step, so each array gets at most five entries, at
                    // indices 0 to 4.
                    ctx->SetS64(3, ((ctx->GetS64(2) < 5L) ? 1 : 0));
                    bool levelLimitReached = ctx->GetS64(3) == ctx->GetS64(0);
                    Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636), ctx->GetU32(2));
                    if (levelLimitReached) break;
                    // Also stops as soon as either decremented value drops below 4, which is the
                    // same test that ended the first loop.
                    ctx->SetS64(2, ((ctx->GetS64(16) < 4L) ? 1 : 0));
                    bool levelWidthSmall = ctx->GetS64(2) != ctx->GetS64(0);
                    ctx->SetS64(2, ((ctx->GetS64(14) < 4L) ? 1 : 0));
                    if (levelWidthSmall || ctx->GetS64(2) != ctx->GetS64(0)) break;
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1636)));
                }
            }
        }
        // The closing 16-byte record goes at the cursor, right after the reserved blocks.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetS32(5, 4849664);
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 16560)));
        ctx->SetS32(2, 268435456);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(3)), ctx->GetU32(2));
        ctx->SetS32(5, 335544320);
        // The word from a fixed address is shifted right 3 as unsigned, then ORed with 335544320
        // to form the record's fourth word.
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> 3);
        ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 160)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(5)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4), ctx->GetU32(0));
        ctx->SetVec(18, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8), ctx->GetU32(0));
        ctx->SetVec(20, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetVec(21, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 12), ctx->GetU32(4));
        ctx->SetVec(22, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572)));
        ctx->SetVec(23, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        // Moving the cursor past this record makes the total advance 16 + (register 16 + 1) × 16 +
        // 16 bytes, which equals the amount checked for room earlier.
        ctx->SetS32(2, ((int)ctx->GetU32(2) + 16));
        ctx->SetU64(31, Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(30) + 1572), ctx->GetU32(2));
        ctx->SetVec(30, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 176));
        // Control goes back through the dispatcher using the return address restored from the
        // frame.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
