/*
 * Reads a small record from a byte cursor into an object, then fills an output record from an
 * entry that the object selects, working on emulated MIPS registers in ctx and emulated memory in
 * ram. Register 4 carries the object, register 5 the cursor and register 6 the output record; they
 * are parked in callee-saved registers 17, 18 and 20 so they survive each call. Through repeated
 * sub_00463750 calls, the body copies a mode byte, a 4-byte field, a count byte, and then count
 * key bytes and count words. It sorts the keys in ascending order, moving the words along with
 * them, and picks one key for sub_004554D0. The resulting entry is copied into the output record,
 * and sub_00447EE8 runs on the object on every path past the entry check before registers and the
 * stack are restored.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and results travel through ctx registers and ram; there is no managed return
    /// value, and control goes back through RuntimeDispatcher.OnReturn.
    /// </summary>
    public static void sub_00446FD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once and skips the
        // frame setup, the epilogue and the OnReturn call below.
        if (RuntimeDispatcher.CheckEntry(0x00446FD8, ctx, ram)) return;
        { // sub_00446FD8
            // Register 29 is the stack pointer. The 112-byte frame holds the saved return address
            // at 16, five 128-bit saved registers from 32 to 96, and a scratch buffer at offset 0
            // that receives the mode byte.
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -112)));
            // Registers 16 to 20 are saved as full 128-bit values before being reused and are
            // restored from the same slots at the end, so the caller sees them unchanged.
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 80u)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 64u)), ctx->GetVec(18));
            // Adding register 0, which reads as zero, is a plain move: register 17 keeps the
            // object pointer from register 4 for the whole body.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 32u)), ctx->GetVec(20));
            // Register 18 becomes the read cursor; every copy below takes its source from it and
            // then advances it by the number of bytes copied.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 96u)), ctx->GetVec(16));
            // Register 20 keeps the output record, which is filled near the end.
            ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 48u)), ctx->GetVec(19));
            // The return address in register 31 is saved because each call below overwrites it.
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16u)), ctx->GetU64(31));
            // Sets up the first sub_00463750 call: the destination is the scratch byte at the
            // stack pointer, the source is the cursor still held in register 5, and the count is
            // 1. The cursor register is advanced past that byte before the call.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)((ctx->GetS32(0) + 1)));
            ctx->SetS32(18, (int)((ctx->GetS32(18) + 1)));
            // Bit 2 is ORed into the word at offset 96 of the object before the first call; the
            // mode below ORs one more bit into the same word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 96u))));
            ctx->SetU64(2, ctx->GetU64(2) | 2UL);
            // Register 31 is the MIPS return-address register; each call site first stores the
            // address following the call there, as this method itself relies on at its end.
            ctx->SetU64(31, (uint)((4485148 + ctx->GetS32(0))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 96u)), ctx->GetU32(2));
            sub_00463750(ctx, ram);
            // The byte that the call left in the scratch buffer is the mode; it is also stored as
            // a full word at offset 68 of the object.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(29) + 0u))));
            ctx->SetS32(2, (int)((ctx->GetS32(0) + 1)));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 68u)), ctx->GetU32(3));
            // statusBit picks the extra bit for offset 96 from the mode: 0 gives 16, 1 gives 32, 2
            // gives 64, and any other value gives 0, which leaves the word alone.
            ulong statusBit = 32UL;
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                // A signed less-than-2 test splits the remaining modes. Values of 2 or more take
                // the first branch, where only 2 yields 64; among values below 2, with 1 already
                // handled, only 0 yields 16.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2 ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)((ctx->GetS32(0) + 2)));
                    statusBit = ctx->GetU64(3) == ctx->GetU64(2) ? 64UL : 0UL;
                }
                else
                {
                    statusBit = ctx->GetU64(3) == ctx->GetU64(0) ? 16UL : 0UL;
                }
                // Register 5 is reset to the cursor here or in the next block on every path, so
                // the second copy reads from the current cursor position.
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            }
            if (statusBit != 0)
            {
                // Re-reads the flag word and ORs the mode bit in; for example, mode 2 turns a word
                // holding just 2 into 66.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 96u))));
                ctx->SetU64(2, ctx->GetU64(2) | statusBit);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 96u)), ctx->GetU32(2));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // Second copy: 4 bytes from the cursor to offset 72 of the object, after which the
            // cursor moves on by 4.
            ctx->SetS32(4, (int)((ctx->GetS32(17) + 72)));
            ctx->SetS32(6, (int)((ctx->GetS32(0) + 4)));
            ctx->SetU64(31, (uint)((4485264 + ctx->GetS32(0))));
            ctx->SetS32(18, (int)((ctx->GetS32(18) + 4)));
            sub_00463750(ctx, ram);
            // Register 19 points at offset 68, so its offsets 8, 12 and 16 address the object's
            // count byte at 76 and the two pointers at 80 and 84.
            ctx->SetS32(19, (int)((ctx->GetS32(17) + 68)));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            // Third copy: the 1-byte count goes into offset 76, and the cursor advances by 1.
            ctx->SetS32(4, (int)((ctx->GetS32(17) + 76)));
            ctx->SetS32(6, (int)((ctx->GetS32(0) + 1)));
            ctx->SetU64(31, (uint)((4485288 + ctx->GetS32(0))));
            ctx->SetS32(18, (int)((ctx->GetS32(18) + 1)));
            sub_00463750(ctx, ram);
            ctx->SetU64(31, (uint)((4485296 + ctx->GetS32(0))));
            // sub_0044FD00 receives the address of offset 68, the start of the fields just filled.
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0044FD00(ctx, ram);
            // A zero count skips both sub_00412C50 calls and leaves offsets 80 and 84 untouched.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(19) + 8u))));
            ctx->SetS32(6, (int)((ctx->GetS32(0) + 8)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The first argument of both sub_00412C50 calls is 5832704 plus -6384, built in
                // two steps and kept in register 16 across the first call.
                ctx->SetS32(16, (int)((ctx->GetS32(0) + 5832704)));
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(19) + 8u))));
                ctx->SetS32(16, (int)((ctx->GetS32(16) + -6384)));
                ctx->SetU64(31, (uint)((4485328 + ctx->GetS32(0))));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // Called with the count in register 5 and 8 in register 6. The result in register
                // 2 is saved at offset 80 and is used below as an array holding one key byte per
                // entry.
                sub_00412C50(ctx, ram);
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(19) + 8u))));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 12u)), ctx->GetU32(2));
                ctx->SetS32(6, (int)((ctx->GetS32(0) + 8)));
                ctx->SetU64(31, (uint)((4485352 + ctx->GetS32(0))));
                // The second call gets the count times 4; for example, count 5 passes 20. Its
                // result at offset 84 is used as an array of one 4-byte word per entry.
                ctx->SetS32(5, (int)(ctx->GetU32(5) << (int)2));
                sub_00412C50(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 16u)), ctx->GetU32(2));
            }
            // Register 16 becomes the loop index for the key loop, and the count is read again
            // from offset 76.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 76u))));
            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Each pass copies one byte from the cursor to the key array base plus the index,
                // so index 2 writes base+2. The base is reloaded at the end of a pass because
                // register 4 was offset.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                while (true)
                {
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)((ctx->GetS32(0) + 1)));
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 1)));
                    ctx->SetU64(31, (uint)((4485396 + ctx->GetS32(0))));
                    ctx->SetS32(4, (int)((ctx->GetS32(4) + ctx->GetS32(16))));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(16, (int)((ctx->GetS32(16) + 1)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 76u))));
                    // The loop stops once the index reaches the count, which is re-read from
                    // offset 76 on every pass.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                }
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 76u))));
            }
            // The second loop copies count 4-byte words into the word array at base plus index
            // times 4. With count 0, the earlier read of offset 76 left register 2 at zero, so
            // both loops are skipped.
            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 84u))));
                    ctx->SetS32(4, (int)(ctx->GetU32(16) << (int)2));
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)((ctx->GetS32(0) + 4)));
                    ctx->SetS32(4, (int)((ctx->GetS32(4) + ctx->GetS32(2))));
                    ctx->SetU64(31, (uint)((4485460 + ctx->GetS32(0))));
                    ctx->SetS32(16, (int)((ctx->GetS32(16) + 1)));
                    sub_00463750(ctx, ram);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 76u))));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    // The cursor step sits after the bound test but before the break, so it also
                    // runs on the last pass, and the cursor ends 4 times count further on.
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 4)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                }
            }
            // Sorts the key bytes in ascending order by exchange, swapping the matching words at
            // the same time so each word stays with its key.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 76u))));
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Register 9 is the outer index i and register 8 is the inner index j, starting at
                // i+1. With fewer than two entries, count-1 is not positive and the sort is
                // skipped.
                ctx->SetU64(9, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)((ctx->GetS32(3) + -1)));
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (ctx->GetS64(2) > 0)
                {
                    ctx->SetS32(8, (int)((ctx->GetS32(9) + 1)));
                    while (true)
                    {
                        // Register 11 remembers i+1 so the outer step can advance i after the
                        // inner loop has run register 8 up to the count.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(3) ? 1 : 0));
                        ctx->SetU64(11, (ctx->GetU64(8) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(10, (int)(ctx->GetU32(9) << (int)2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                            while (true)
                            {
                                ctx->SetS32(4, (int)((ctx->GetS32(3) + ctx->GetS32(9))));
                                ctx->SetS32(3, (int)((ctx->GetS32(3) + ctx->GetS32(8))));
                                // Compares key[i] with key[j] unsigned and swaps them when key[j]
                                // is smaller. With keys 3,1,2 and words A,B,C: i=0 and j=1 swap to
                                // give 1,3,2 and B,A,C; then i=1 and j=2 swap to give 1,2,3 and
                                // B,C,A.
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(4) + 0u))));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(3) + 0u))));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
                                ctx->SetS32(5, (int)(ctx->GetU32(8) << (int)2));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    // The swap keeps key[i] in register 6 and word[i] in register
                                    // 7, writes key[j] and word[j] into slot i, then writes the
                                    // saved pair into slot j. Both array bases are re-read from
                                    // offsets 80 and 84 each time.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 84u))));
                                    ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(4) + 0u))));
                                    ctx->SetS32(2, (int)((ctx->GetS32(10) + ctx->GetS32(2))));
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 0u))));
                                    Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(4) + 0u)), (byte)ctx->GetU32(3));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 84u))));
                                    ctx->SetS32(2, (int)((ctx->GetS32(5) + ctx->GetS32(4))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 0u))));
                                    ctx->SetS32(4, (int)((ctx->GetS32(10) + ctx->GetS32(4))));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 0u)), ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                                    ctx->SetS32(2, (int)((ctx->GetS32(2) + ctx->GetS32(8))));
                                    Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(2) + 0u)), (byte)ctx->GetU32(6));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 84u))));
                                    ctx->SetS32(5, (int)((ctx->GetS32(5) + ctx->GetS32(3))));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + 0u)), ctx->GetU32(7));
                                }
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 76u))));
                                ctx->SetS32(8, (int)((ctx->GetS32(8) + 1)));
                                // Register 4 carries the count out of the inner loop so that
                                // register 3 can hold it for the outer bound test.
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(2) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                            }
                        }
                        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
                        ctx->SetU64(9, (ctx->GetU64(11) + ctx->GetU64(0)));
                        // The outer loop runs while i is below count-1.
                        ctx->SetS32(2, (int)((ctx->GetS32(3) + -1)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(9) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                        ctx->SetS32(8, (int)((ctx->GetS32(9) + 1)));
                    }
                }
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(17) + 76u))));
                // 4849664 is used as a base address; its offsets 16764, 16768 and 16776 hold a
                // table pointer, that table's length and a byte index.
                ctx->SetS32(2, 4849664);
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 16764u))));
                    ctx->SetS32(2, 4849664);
                    // With a non-null table pointer, the object's word at offset 8 is looked up in
                    // the table; with a null pointer, the byte at base+16776 selects the key
                    // instead.
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 16768u))));
                        ctx->SetU64(9, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                        // Registers 18, 19 and 16 are free by now and are set to output offsets
                        // 16, 32 and 48 for the copy at the end; each branch sets them.
                        ctx->SetS32(18, (int)((ctx->GetS32(20) + 16)));
                        ctx->SetS32(19, (int)((ctx->GetS32(20) + 32)));
                        ctx->SetS32(16, (int)((ctx->GetS32(20) + 48)));
                        // Linear search: register 4 ends as the index of the first table entry
                        // equal to the object's word at 8, or as the table length when none
                        // matches. For table X,Y,Z, key Y gives 1 and key W gives 3; an empty
                        // table leaves it at 0.
                        if (ctx->GetU64(6) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 8u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 0u))));
                            ctx->SetU64(7, (ctx->GetU64(6) + ctx->GetU64(0)));
                            if (ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                                ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
                                ctx->SetS32(4, (int)((ctx->GetS32(4) + 1)));
                                while (true)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(7) ? 1 : 0));
                                    ctx->SetS32(3, (int)((ctx->GetS32(3) + 4)));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 0u))));
                                    if (ctx->GetU64(6) == ctx->GetU64(2)) { break; }
                                    ctx->SetS32(4, (int)((ctx->GetS32(4) + 1)));
                                }
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 16768u))));
                        // Any match selects the second sorted key, key[1]; no match or an empty
                        // table selects the smallest key, key[0].
                        if (ctx->GetU64(4) != ctx->GetU64(2))
                        {
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(8) + 1u))));
                        }
                        else
                        {
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(8) + 0u))));
                        }
                        ctx->SetU64(31, (uint)((4485808 + ctx->GetS32(0))));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        // sub_004554D0 receives the object and the chosen key byte; afterwards the
                        // word at offset 20 of the object is read back as the entry pointer.
                        sub_004554D0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 20u))));
                    }
                    else
                    {
                        ctx->SetS32(4, 4849664);
                        // The byte at base+16776 is used as an index only when it is below the
                        // count, compared unsigned. With count 3, a value of 2 picks key[2], while
                        // 3 falls back to key[0].
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(4) + 16776u))));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(4) + 16776u))));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(18, (int)((ctx->GetS32(20) + 16)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetS32(19, (int)((ctx->GetS32(20) + 32)));
                            ctx->SetS32(16, (int)((ctx->GetS32(20) + 48)));
                            ctx->SetS32(2, (int)((ctx->GetS32(2) + ctx->GetS32(3))));
                            ctx->SetU64(31, (uint)((4485868 + ctx->GetS32(0))));
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2) + 0u))));
                            sub_004554D0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 20u))));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80u))));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetS32(18, (int)((ctx->GetS32(20) + 16)));
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2) + 0u))));
                            ctx->SetS32(19, (int)((ctx->GetS32(20) + 32)));
                            ctx->SetU64(31, (uint)((4485904 + ctx->GetS32(0))));
                            ctx->SetS32(16, (int)((ctx->GetS32(20) + 48)));
                            sub_004554D0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 20u))));
                        }
                    }
                    // If offset 20 holds zero, the pointer at offset 24 is tried and its own
                    // offset 20 is used; if that pointer is also zero, register 8 stays 0.
                    ctx->SetU64(8, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 24u))));
                        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20u))));
                        }
                    }
                    // Copies the entry into the output field by field: byte 0, halfword 2, words 4
                    // and 8, words 16 to 28 and words 32 to 44. Byte 1 and word 12 are not copied.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(8) + 0u))));
                    ctx->SetS32(6, (int)((ctx->GetS32(8) + 16)));
                    ctx->SetS32(7, (int)((ctx->GetS32(8) + 32)));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(20) + 0u)), (byte)ctx->GetU32(2));
                    ctx->SetS32(5, (int)((ctx->GetS32(8) + 48)));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(8) + 2u))));
                    Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(20) + 2u)), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 4u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 4u)), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 8u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 8u)), ctx->GetU32(2));
                    // FPU registers 0 and 1 only carry raw 32-bit patterns here; they are read and
                    // written as bits with no float conversion.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 16u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 16u)), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 4u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18) + 4u)), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 8u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18) + 8u)), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 12u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18) + 12u)), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 32u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 32u)), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7) + 4u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 4u)), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7) + 8u))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 8u)), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7) + 12u))));
                    ctx->SetU64(31, (uint)((4486048 + ctx->GetS32(0))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 12u)), ctx->GetFpuBits(1));
                    // sub_0040C970 gets output+48 in register 4 and entry+48 in register 5, with
                    // entry+16 and entry+32 in registers 6 and 7.
                    sub_0040C970(ctx, ram);
                }
            }
        }
        // sub_00447EE8 runs on the object on every path past the entry check, including when the
        // count is zero and the selection block was skipped.
        ctx->SetU64(31, (uint)((4486056 + ctx->GetS32(0))));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00447EE8(ctx, ram);
        // Restores registers 16 to 20 and the return address from the slots written at the start,
        // then pops the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 96u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 80u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 64u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 112)));
        // Control returns through the dispatcher to the address in the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
