/*
 * Finds or creates a halfword element for a key and returns a pointer to it in r2. The key is the
 * first word of the record passed in r5 (kept in r20), and the new halfword value sits at +4 of
 * that record. If the word table at 4980736 + -25056 holds zero for the key, a fixed address is
 * returned instead. Otherwise the object returned by sub_00219860 is searched first, then the
 * object passed in r4 (kept in r18); each has bit words at offset 0 and a halfword vector (begin,
 * end and a third word) at offset 12, and a key below 72 counts as found when its bit is set.
 * Lookups fill 16-byte stack records {object, vector, key, position}, where key 72 plus the
 * element count stands for the vector's end. The chosen record is copied to sp+0, L51 turns its
 * vector and position into the returned pointer, and every path past the entry check leaves
 * through L52.
 */
#pragma warning disable CS8500

namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    // Function: sub_002176F0 at 0x002176F0
    public static unsafe void sub_002176F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped before the frame is built, so on
        // that path neither r29 nor any callee-saved register is changed and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x002176F0, ctx, ram)) return;
        // Reserves 336 bytes below r29. r16–r22 are saved as 128-bit values at sp+224..sp+320 and
        // r31 at sp+208, and L52 reloads from exactly these offsets, so locals must stay below
        // sp+208. The stack records used below all lie between sp+0 and sp+199, which keeps them
        // clear of these slots.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // r3 is built in two steps, here and two lines down, into the base of a table of 32-bit
        // words indexed by the key. Interleaving it with the register saves is harmless, because
        // none of the saves reads r3.
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(3) + -25056);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(20));
        // r18 keeps the first argument (r4) and r20 the second (r5) for the whole body. Both are
        // callee-saved registers under the MIPS convention, so their values survive the calls made
        // below. Adding r0, which always reads as zero, is a plain register copy, and this idiom
        // recurs throughout.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(21));
        // r2 = r4 + 12 addresses the halfword vector inside the first object. The word at +0 of
        // the vector is the begin pointer and the word at +4, read on the next line, is the end
        // pointer.
        ctx->SetS32(2, ctx->GetS32(18) + 12);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(22));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16));
        // r21 points at the 16-byte record at sp+32, laid out as object, vector, key and position.
        // r22 holds 72, the key value stored whenever a record stands for the end of a vector
        // rather than for a found element.
        ctx->SetS32(21, ctx->GetS32(29) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17));
        ctx->SetS32(22, 72);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(19));
        // r31 has to be saved because each call below first overwrites it with its own return
        // address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        // Computes the element count of the first object's vector: the end pointer read here minus
        // the begin pointer read a few lines down, arithmetic-shifted right by one because each
        // element is two bytes. Example: begin 0x1000 and end 0x1010 give 16 >> 1 = 8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        // The key is the first word of the record at r5. It is scaled by four and added to the
        // table base, so each key selects one 32-bit entry; key 3, for example, reads the word at
        // base + 12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(22));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // These loads read back the words just stored at sp+32, sp+36 and sp+40, so those stores
        // must come first. The values then seed the result record at sp+0.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->SetS32(4, ctx->GetS32(4) >> 1);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // The result record at sp+0 starts as the end of the first object's vector, {r4, r4+12,
        // 72, count}. Unless a later path copies another record over it, L51 returns begin +
        // count*2, the address just past the last element. sp+44 also receives the count, so the
        // sp+32 record describes that same end position.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(4));
        // A zero entry in the first table skips all searching and reaches the fixed address built
        // at the bottom of the function. Any nonzero entry leads into the lookups, and the entry's
        // value is not used beyond this test.
        bool cond1 = ctx->GetU64(7) == ctx->GetU64(0);
        // sp+16 is cleared next to the result record. Insert paths later set it to 1 and in-place
        // overwrites set it to 0, but L51 reads only sp+4 and sp+12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        if (!cond1)
        {
            // sub_00219860 receives in r4 the zero-extended byte at offset 28 of the first object,
            // and its r2 result becomes r17, the second object to be searched. r31 is first set to
            // the guest address at which execution continues after the call.
            ctx->SetU64(31, 2193292UL);
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 28u));
            sub_00219860(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // r16 (and r19 below) point at the second object's vector at offset 12, with the same
            // begin/end/third-word layout as the first object.
            ctx->SetS32(16, ctx->GetS32(17) + 12);
            ctx->SetU64(31, 2193308UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_00256D50 receives the second object's vector in r4. A nonzero r2 skips the bit
            // lookup and records the vector's end directly; zero leads into the key search below.
            sub_00256D50(ctx, ram);
            bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            if (!cond2)
            {
                // On a nonzero result the found record at sp+32 becomes the end of the second
                // vector, {r17, r16, 72, count}, with the byte length halved at L3. r12 is set to
                // sp+48 because L4 writes 72 through r12 + 8, which is sp+56.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(12, ctx->GetS32(29) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(22));
                goto L3;
            }
            // Key search in the second object. r8 = 73 is what the search yields when the key is
            // 72 or more or its bit is clear. At L2 the value 73 is kept unchanged, while every
            // other result is decreased by one.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetU64(2, ctx->GetU64(3) < 72UL ? 1UL : 0UL);
            bool cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(8, 73);
            // Keys of 72 and up never touch the bit words: r5 = 73 goes straight to L2, which
            // treats the key as absent. r12 is still set to sp+48 for the write at L4.
            if (!cond3)
            {
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, 73);
                ctx->SetS32(12, ctx->GetS32(29) + 48);
                goto L2;
            }
            // Splits the key into a word index (key >> 5) and a bit index (key & 31); key 40 gives
            // word 1, bit 8. The word address and bit index pass through sp+48 and sp+52 and are
            // read back before use, so these stores must stay ahead of the loads.
            ctx->SetS32(6, (int)(ctx->GetU32(3) >> 5));
            ctx->SetU64(5, ctx->GetU64(3) & 31UL);
            ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
            ctx->SetS32(3, ctx->GetS32(29) + 48);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetU64(12, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            // Tests the key's bit by shifting the bit word right by the bit index, with the shift
            // amount masked to five bits, and keeping bit 0. A clear bit leaves r8 at 73, which
            // reads as not found.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(3, ctx->GetU64(3) & 31UL);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)ctx->GetU32(3) & 31)));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            // With the bit set, the position is derived by walking the bit words from word 0 up to
            // the byte that holds the key's bit. Each byte value selects an entry in a
            // byte-indexed table, and the entries are summed; bits above the key in its own word
            // are masked off first.
            if (!cond4)
            {
                // r14 = 0xFFFFFFFF >> (31 - bit) keeps bits 0..bit of the key's word; for bit 8
                // the shift is 23 and the mask is 0x1FF. r13 = bit >> 3 is the last byte of that
                // word to include, which is 1 for bit 8.
                ctx->SetS32(2, 31);
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                ctx->SetS32(4, 4849664);
                ctx->SetS32(14, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(2) & 31)));
                ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
                // r10 is the table at 4849664 + -20976. Each byte value from the bit words is
                // added to this base, and the byte found there is accumulated into r8, which
                // starts at 0.
                ctx->SetS32(10, ctx->GetS32(4) + -20976);
                // r11 = word index + 1 is the loop bound. r3 is the current word index and r9 = r3
                // + 1, so the else branch runs for the key's own word and the if branch for every
                // earlier word.
                ctx->SetS32(11, ctx->GetS32(6) + 1);
                ctx->SetS32(13, (int)(ctx->GetU32(5) >> 3));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, ctx->GetS32(3) + 1);
                bool cond5;
                do
                {
                    // Words before the key's word are taken whole: r3 becomes the byte offset of
                    // the word, and all four of its bytes are looked up below.
                    if (ctx->GetU64(9) != ctx->GetU64(11))
                    {
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    }
                    else
                    {
                        // For the key's own word, the word is masked with r14 and stored at sp+176
                        // so that its bytes can be read one at a time. Only bytes sp+176 through
                        // sp+176 + r13 are summed. With the little-endian layout, byte k holds
                        // bits 8k..8k+7, so bytes above the one holding the key's bit are left
                        // out.
                        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(5, ctx->GetS32(29) + 176);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetS32(4, ctx->GetS32(13) + ctx->GetS32(5));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(6, ctx->GetS32(4) + 1);
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(14));
                        bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(3));
                        if (cond6) goto L0;
                        ctx->SetS32(7, ctx->GetS32(15) + -20976);
                        bool cond7;
                        do
                        {
                            // Each pass reads one byte of the masked copy, adds it to the table
                            // base in r7 and accumulates the table byte into r8. The loop stops
                            // once r5 passes sp+176 + r13; for key 40 it visits sp+176 and sp+177.
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                            ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            cond7 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                        } while (cond7);
                        // r3 = r9 marks the key's word as done, so the bound test at L1 fails and
                        // the outer loop ends.
                        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                        goto L1;
                    }
                    // For a full word, all four bytes are read, each is offset into the table at
                    // r10, and the four table bytes are added into r8.
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                    ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                    ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                L0:;
                    // Advances to the next word. The comparison against r11 is signed, and the
                    // loop ends once r3 reaches r11. For key 40 (r11 = 2) the passes are word 0
                    // whole, then word 1 masked to 0x1FF.
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                L1:;
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1UL : 0UL);
                    cond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(9, ctx->GetS32(3) + 1);
                } while (cond5);
            }
            // r5 takes the accumulated sum. At L2 it is reduced by one and used as the element
            // position, so a sum of 3 gives position 2 and element address begin + 4.
            ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        L2:;
            // r2 = r5 - 1 is always computed, but r5 takes it only when r5 is not 73, so the
            // not-found value survives unchanged. The same pattern recurs at L10, L27, L36 and in
            // the later insert-position calculations.
            ctx->SetS32(2, ctx->GetS32(5) + -1);
            ctx->SetU64(3, ctx->GetU64(5) ^ 73UL);
            if (ctx->GetU64(3) != 0)
            {
                ctx->SetU64(5, ctx->GetU64(2));
            }
            ctx->SetS32(4, 73);
            // A position of 73 means not found, and the found record becomes the second vector's
            // end {r17, r19, 72, count}. Any other position produces {r17, r19, key, position},
            // with the key read again from the record at r20.
            if (ctx->GetU64(5) == ctx->GetU64(4))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            }
            else
            {
                // For a found key, sp+40 receives the key and sp+44 the position. Control then
                // jumps straight to L4, so the halving at L3 does not apply to the position.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(19));
                goto L4;
            }
            // For a key that is not found, 72 is written into the record's key field through r21 +
            // 8, which is sp+40.
            ctx->SetS32(4, 72);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(4));
        L3:;
            // Converts a byte length into an element count for the end-record paths that arrive at
            // L3.
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(2));
        L4:;
            // Builds at sp+48 the end record of the second vector, {r17, r19, 72, count}, so it
            // can be compared with the found record at sp+32.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetS32(7, 72);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(17));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8u, ctx->GetU32(7));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
            // r5 becomes 1 when the found record matches the end record in both object and key.
            // The vector and position words are not compared, and if the object fields differ r5
            // stays 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            bool cond8 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                ctx->SetU64(5, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
            }
            bool cond9 = ctx->GetU64(5) == ctx->GetU64(0);
            // The second table, at 4980736 + -24760 and indexed by key*4 like the first, is
            // consulted only when the key was not found. There r4 = 1 when the entry is zero; a
            // found key, or a nonzero entry, leaves r4 at 0.
            ctx->SetS32(3, 4980736);
            if (!cond9)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(3, ctx->GetS32(3) + -24760);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, ctx->GetU64(4) < 1UL ? 1UL : 0UL);
            }
            // r4 = 1 (key absent and second-table entry zero) inserts the key into the second
            // object inside the else block, which ends at L51. With r4 = 0, r3 is loaded with the
            // begin pointer for the checks after the block.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            }
            else
            {
                // sub_00256D50 is called again on the second vector (r19). A nonzero result
                // inserts at the front: sub_00173220 receives the vector in r4 and count + 1 in
                // r5, and the new halfword goes at the begin position.
                ctx->SetU64(31, 2193876UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00256D50(ctx, ram);
                bool cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!cond10)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(5) >> 1);
                    ctx->SetU64(31, 2193908UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    sub_00173220(ctx, ram);
                    // The vector words are reread after sub_00173220. The inline store is taken
                    // only when the end differs from the vector's third word and begin equals end.
                    // Any other case calls sub_00173340 with the vector, the begin pointer in r5
                    // and the address of the halfword at key record + 4 in r6.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(6, ctx->GetS32(20) + 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    bool cond11 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    if (!cond11 && ctx->GetU64(5) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    }
                    else
                    {
                        // r5 is reloaded with the key after sub_00173340, because L5 needs it to
                        // set the key's bit.
                        ctx->SetU64(31, 2193944UL);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_00173340(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        goto L5;
                    }
                    // For the inline store, the end word at +16 is advanced by 2 and the halfword
                    // from key record + 4 is written at the old end, so the element count grows by
                    // one.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                L5:;
                    // Sets the key's bit in the second object by ORing word key >> 5 with 1 <<
                    // (key & 31); key 40 ORs 0x100 into word 1. Keys of 72 and up leave the bit
                    // words untouched.
                    ctx->SetU64(2, ctx->GetU64(5) < 72UL ? 1UL : 0UL);
                    bool cond12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5));
                    if (!cond12)
                    {
                        ctx->SetS32(3, 1);
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                        ctx->SetU64(5, ctx->GetU64(5) & 31UL);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)ctx->GetU32(5) & 31)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    }
                    // Writes the records {r17, r19, key, 0} at sp+64 and sp+96, with 1 at sp+80.
                    // L23 then copies the sp+64 record and that flag into the result, so the
                    // returned pointer is the begin pointer.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(0));
                    goto L23;
                }
                // When sub_00256D50 returns zero, r7 keeps the key for the bit test at L14. Keys
                // under 72 get their rank at L7; others go to L10 with 73, which reads as absent.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) < 72UL ? 1UL : 0UL);
                bool cond13 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(8, 73);
                if (cond13) goto L7;
                ctx->SetS32(3, 73);
                goto L10;
            // L6 converts a word index and a bit offset into an absolute bit number, (r5 << 5) +
            // bit; word 1 bit 3 gives 35. The result in r4 then flows to L13.
            L6:;
                ctx->SetS32(2, (int)(ctx->GetU32(5) << 5));
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                goto L13;
            L7:;
                // Performs the same rank count as the first search on the second object's bit
                // words. The word address and bit go to sp+96 and sp+100, and the masked key word
                // to sp+180. Register roles move: r13 holds the mask, r14 holds 4849664 for the
                // inner-loop table address, and r12 the last byte to include.
                ctx->SetS32(6, (int)(ctx->GetU32(7) >> 5));
                ctx->SetU64(5, ctx->GetU64(7) & 31UL);
                ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(5));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)ctx->GetU32(3) & 31)));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool cond14 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 31);
                if (!cond14)
                {
                    ctx->SetS32(3, -65536);
                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                    ctx->SetS32(4, 4849664);
                    ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(2) & 31)));
                    ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(10, ctx->GetS32(4) + -20976);
                    ctx->SetS32(11, ctx->GetS32(6) + 1);
                    ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, ctx->GetS32(3) + 1);
                    bool cond15;
                    do
                    {
                        if (ctx->GetU64(9) != ctx->GetU64(11))
                        {
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                            ctx->SetS32(5, ctx->GetS32(29) + 180);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(6, ctx->GetS32(4) + 1);
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                            bool cond16 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(3));
                            if (cond16) goto L8;
                            ctx->SetS32(7, ctx->GetS32(14) + -20976);
                            bool cond17;
                            do
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                cond17 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                            } while (cond17);
                            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                            goto L9;
                        }
                        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                        ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                    L8:;
                        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                    L9:;
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1UL : 0UL);
                        cond15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(9, ctx->GetS32(3) + 1);
                    } while (cond15);
                }
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
            L10:;
                // r9 becomes the position (rank - 1), or stays 73 when the key is 72 or more or
                // its bit is clear.
                ctx->SetS32(9, ctx->GetS32(3) + -1);
                ctx->SetU64(2, ctx->GetU64(3) ^ 73UL);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(9, ctx->GetU64(3));
                }
                ctx->SetS32(3, 73);
                // A found key (r9 not 73) jumps to L14. r12 = 72 is the default for the next set
                // bit and is kept when no higher bit turns up.
                bool cond18 = !(ctx->GetU64(9) == ctx->GetU64(3));
                ctx->SetS32(12, 72);
                if (cond18) goto L14;
                // Searches upward for the first set bit above the key. The search starts at key +
                // 1, clears the lower bits of that word with 0xFFFFFFFF << ((key + 1) & 31), then
                // moves through the following words. Key 5 gives start 6 in word 0 and mask
                // 0xFFFFFFC0. Only words 0..2 are scanned, since r5 must stay below 3.
                ctx->SetS32(2, ctx->GetS32(7) + 1);
                ctx->SetS32(3, -65536);
                ctx->SetS32(5, (int)(ctx->GetU32(2) >> 5));
                ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                ctx->SetS32(4, (int)(ctx->GetU32(5) << 2));
                ctx->SetU64(2, ctx->GetU64(2) & 31UL);
                ctx->SetS32(6, ctx->GetS32(17) + ctx->GetS32(4));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)ctx->GetU32(2) & 31)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(2, ctx->GetU64(5) < 3UL ? 1UL : 0UL);
                bool cond19 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                if (!cond19)
                {
                    // r11 holds all ones, the marker for a word with no set bit, and r8 walks the
                    // word addresses.
                    ctx->SetS32(11, -65536);
                    ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(11, ctx->GetU64(11) | 65535UL);
                    bool cond20;
                    do
                    {
                        // A zero word cannot hold the bit, so only the address advances; the next
                        // word is loaded at the bottom of the loop.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(8, ctx->GetS32(8) + 4);
                        }
                        else
                        {
                            // Finds the lowest set bit of the nonzero word r4. While the low byte
                            // is zero, the word is shifted right by one and r6 counts the shifts.
                            // The cascade then picks the first set bit of that byte (1 gives 0, 2
                            // gives 1 … 64 gives 6, 128 gives r10 = 7) and adds r6. Example 0x500:
                            // one shift gives 0x280 with r6 = 1, its low byte 0x80 gives 7, result
                            // 8.
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(10, 7);
                            bool cond21;
                            do
                            {
                                ctx->SetU64(3, ctx->GetU64(4) & 255UL);
                                bool cond22 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                                if (!cond22)
                                {
                                    bool cond23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!cond23)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                                        bool cond24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(4, 1);
                                        if (!cond24)
                                        {
                                            ctx->SetU64(2, ctx->GetU64(3) & 4UL);
                                            bool cond25 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(4, 2);
                                            if (!cond25)
                                            {
                                                ctx->SetU64(2, ctx->GetU64(3) & 8UL);
                                                bool cond26 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetS32(4, 3);
                                                if (!cond26)
                                                {
                                                    ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                                                    bool cond27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    ctx->SetS32(4, 4);
                                                    if (!cond27)
                                                    {
                                                        ctx->SetU64(2, ctx->GetU64(3) & 32UL);
                                                        bool cond28 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        ctx->SetS32(4, 5);
                                                        if (!cond28)
                                                        {
                                                            ctx->SetU64(2, ctx->GetU64(3) & 64UL);
                                                            bool cond29 = ctx->GetU64(2) == ctx->GetU64(0);
                                                            ctx->SetU64(2, ctx->GetU64(3) & 128UL);
                                                            if (!cond29)
                                                            {
                                                                ctx->SetS32(4, 6);
                                                                goto L11;
                                                            }
                                                            ctx->SetS32(4, 8);
                                                            if (ctx->GetU64(2) != 0)
                                                            {
                                                                ctx->SetU64(4, ctx->GetU64(10));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                L11:;
                                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                    goto L12;
                                }
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> 1));
                                cond21 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(6) + 1);
                            } while (cond21);
                            // If the shift loop ends with r4 zero, r4 becomes all ones so that L12
                            // reports no bit.
                            ctx->SetS32(4, -65536);
                            ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
                        L12:;
                            // A result other than all ones jumps to L6 with the word index still
                            // in r5, which yields the absolute bit number. Otherwise the scan
                            // continues with the next word.
                            bool cond30 = !(ctx->GetU64(4) == ctx->GetU64(11));
                            ctx->SetS32(8, ctx->GetS32(8) + 4);
                            if (cond30) goto L6;
                        }
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        ctx->SetU64(2, ctx->GetU64(5) < 3UL ? 1UL : 0UL);
                        cond20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    } while (cond20);
                }
                // No set bit in the scanned words leaves r4 all ones.
                ctx->SetS32(4, -65536);
                ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
            L13:;
                // r12 takes the found bit number unless r4 is all ones (~r4 is then 0), in which
                // case r12 keeps 72.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
                ctx->SetS32(3, 73);
                bool cond31 = !(ctx->GetU64(9) == ctx->GetU64(3));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(12, ctx->GetU64(4));
                }
                // If the key is absent and no higher bit is set, the new element goes at the end
                // of the vector through L19, with r5 holding the end pointer.
                if (!cond31)
                {
                    ctx->SetS32(2, 72);
                    if (ctx->GetU64(12) == ctx->GetU64(2))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        goto L19;
                    }
                }
            L14:;
                // Tests the key's own bit again, giving r2 = 0 for keys of 72 and up. A set bit
                // means the key is present, and its halfword is overwritten in place at position
                // r9.
                ctx->SetU64(2, ctx->GetU64(7) < 72UL ? 1UL : 0UL);
                bool cond32 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(7) >> 5));
                if (!cond32)
                {
                    ctx->SetU64(4, ctx->GetU64(7) & 31UL);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(4) & 31)));
                    ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                    goto L15;
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L15:;
                // For a set bit, r2 receives the begin pointer used for the overwrite that starts
                // after this block.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                }
                else
                {
                    // If the key is absent but a higher bit r12 exists, the rank of r12 is
                    // computed the same way, with the masked word at sp+184. The new element is
                    // inserted just before the element belonging to r12. An r12 of 72 or more
                    // gives 73.
                    ctx->SetU64(2, ctx->GetU64(12) < 72UL ? 1UL : 0UL);
                    bool cond33 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(8, 73);
                    if (!cond33)
                    {
                        ctx->SetS32(4, 73);
                        ctx->SetS32(21, ctx->GetS32(20) + 4);
                        goto L18;
                    }
                    ctx->SetS32(6, (int)(ctx->GetU32(12) >> 5));
                    ctx->SetU64(5, ctx->GetU64(12) & 31UL);
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(5));
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
                    ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)ctx->GetU32(3) & 31)));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool cond34 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(21, ctx->GetS32(20) + 4);
                    if (!cond34)
                    {
                        ctx->SetS32(2, 31);
                        ctx->SetS32(3, -65536);
                        ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        ctx->SetS32(4, 4849664);
                        ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(2) & 31)));
                        ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(10, ctx->GetS32(4) + -20976);
                        ctx->SetS32(11, ctx->GetS32(6) + 1);
                        ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(9, ctx->GetS32(3) + 1);
                        bool cond35;
                        do
                        {
                            if (ctx->GetU64(9) != ctx->GetU64(11))
                            {
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                                ctx->SetS32(5, ctx->GetS32(29) + 184);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(6, ctx->GetS32(4) + 1);
                                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                                bool cond36 = ctx->GetU64(2) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU32(3));
                                if (cond36) goto L16;
                                ctx->SetS32(7, ctx->GetS32(14) + -20976);
                                bool cond37;
                                do
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                    ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    cond37 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                                } while (cond37);
                                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                                goto L17;
                            }
                            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                            ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                        L16:;
                            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                        L17:;
                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1UL : 0UL);
                            cond35 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(9, ctx->GetS32(3) + 1);
                        } while (cond35);
                    }
                    // r4 receives the rank of r12, which L18 turns into the insert position.
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                L18:;
                    // The position is the rank minus one, or 73 unchanged. Doubling and then
                    // arithmetic halving leave r16 equal to that position. For rank 4 the position
                    // is 3, and the insert address computed after the call is begin + 6.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetU64(2, ctx->GetU64(4) ^ 73UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(3, ctx->GetS32(4) + -1);
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(3, ctx->GetU64(4));
                    }
                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
                    ctx->SetS32(5, ctx->GetS32(5) >> 1);
                    ctx->SetS32(16, ctx->GetS32(3) >> 1);
                    // sub_00173220 receives the vector in r4 and count + 1 in r5 before the
                    // element is placed.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 2195116UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    sub_00173220(ctx, ram);
                    // With the vector reread, the inline path is taken only when the end differs
                    // from the third word and the insert address begin + position*2 equals the
                    // end. Every other case goes to sub_00173340 at L20.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetS32(4, (int)(ctx->GetU32(16) << 1));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    bool cond38 = ctx->GetU64(6) == ctx->GetU64(3);
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(4));
                    if (!cond38 && ctx->GetU64(5) == ctx->GetU64(6))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                        goto L21;
                    }
                    // r6 = r21, the address of the halfword at key record + 4, is the value
                    // argument for sub_00173340.
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    goto L20;
                }
                // With the key's bit already set, the halfword from key record + 4 overwrites
                // element r9 at begin + r9*2. The records carry position r9 and a 0 flag at sp+80,
                // since nothing was inserted.
                ctx->SetS32(3, (int)(ctx->GetU32(9) << 1));
                ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(17));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
                goto L23;
            // L19 appends. The position r16 equals the count, sub_00173220 receives count + 1, and
            // the insert address begin + count*2 equals the end, so the inline path applies unless
            // the end has reached the third word.
            L19:;
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
                ctx->SetS32(16, ctx->GetS32(2) >> 1);
                ctx->SetU64(31, 2195240UL);
                ctx->SetS32(5, ctx->GetS32(16) + 1);
                sub_00173220(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 1));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(6, ctx->GetS32(20) + 4);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                bool cond39 = ctx->GetU64(7) == ctx->GetU64(3);
                ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(2));
                if (!cond39 && ctx->GetU64(5) == ctx->GetU64(7))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    goto L21;
                }
            L20:;
                // L20 calls sub_00173340 with the vector (r4), the insert address (r5) and the
                // address of the new halfword (r6). r5 is then reloaded with the key for the bit
                // update.
                ctx->SetU64(31, 2195284UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00173340(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                goto L22;
            L21:;
                // L21 places the halfword inline at the current end, and the end word at +16 moves
                // forward by two bytes.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            L22:;
                // Sets the key's bit after insertion, as in the front-insert path; keys of 72 and
                // up are skipped.
                ctx->SetU64(2, ctx->GetU64(5) < 72UL ? 1UL : 0UL);
                bool cond40 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5));
                if (!cond40)
                {
                    ctx->SetS32(3, 1);
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                    ctx->SetU64(5, ctx->GetU64(5) & 31UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)ctx->GetU32(5) & 31)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                }
                // Writes the records {r17, r19, key, r16} at sp+64 and sp+96, with flag 1 at
                // sp+80.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(16));
            L23:;
                // L23 copies the 16-byte record at sp+64 into sp+0 as two 64-bit halves. Each
                // LoadDoubleLeft/LoadDoubleRight pair, at +7 and +0, assembles one doubleword
                // without needing alignment, and the store pair writes it back the same way. The
                // flag from sp+80 goes to sp+16, and r3 receives the result's vector pointer for
                // L51.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 79u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 72u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                goto L51;
            }
            // Reached when nothing was inserted into the second object. sp+64 is set to that
            // object's end record, and r5 and r6 start at 0 for the checks below.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(17));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(2));
            bool cond41 = !(ctx->GetU64(4) == ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(19));
            // r5 = 1 when the found record's object is r17 and its key is 72, meaning the found
            // record is the end record.
            if (!cond41)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                ctx->SetU64(5, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
            }
            bool cond42 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, 4980736);
            // A not-found key whose second-table entry is nonzero sets r6 = 1 and skips the
            // halfword comparison.
            if (!cond42)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(3, ctx->GetS32(3) + -24760);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 1);
                    goto L24;
                }
            }
            // For a found key, the stored halfword at the found position (vector from sp+36,
            // position from sp+44) is compared with the halfword at key record + 4. Both are
            // sign-extended, and a difference sets r6 = 1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            if (!(ctx->GetU64(4) == ctx->GetU64(5)))
            {
                ctx->SetS32(6, 1);
            }
        L24:;
            // r6 = 1 moves the work to the first object (r18). r6 = 0, meaning found with an equal
            // halfword, continues after this block.
            bool cond43 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(18) + 12);
            if (!cond43)
            {
                // r17 and r15 are repointed at sp+80, the record slot for the first object, so
                // from here r17 no longer holds the second object. sub_00256D50 is called on the
                // first object's vector, kept in r16. A nonzero result makes sp+80 the first
                // vector's end record.
                ctx->SetS32(17, ctx->GetS32(29) + 80);
                ctx->SetU64(31, 2195608UL);
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                sub_00256D50(ctx, ram);
                bool cond44 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(15, ctx->GetU64(17) + ctx->GetU64(0));
                if (!cond44)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, 72);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 8u, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(18));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(16));
                    goto L28;
                }
                // Runs the same key search as in the second object, now over the first object's
                // bit words. The word address and bit go to sp+112 and sp+116, and the masked key
                // word to sp+188.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetU64(2, ctx->GetU64(3) < 72UL ? 1UL : 0UL);
                bool cond45 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(8, 73);
                if (!cond45)
                {
                    ctx->SetS32(5, 73);
                    goto L27;
                }
                ctx->SetS32(6, (int)(ctx->GetU32(3) >> 5));
                ctx->SetU64(5, ctx->GetU64(3) & 31UL);
                ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(5));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)ctx->GetU32(3) & 31)));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool cond46 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 31);
                if (!cond46)
                {
                    ctx->SetS32(3, -65536);
                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                    ctx->SetS32(4, 4849664);
                    ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(2) & 31)));
                    ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(10, ctx->GetS32(4) + -20976);
                    ctx->SetS32(11, ctx->GetS32(6) + 1);
                    ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, ctx->GetS32(3) + 1);
                    bool cond47;
                    do
                    {
                        if (ctx->GetU64(9) != ctx->GetU64(11))
                        {
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                            ctx->SetS32(5, ctx->GetS32(29) + 188);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                            ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(6, ctx->GetS32(4) + 1);
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                            bool cond48 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 188u, ctx->GetU32(3));
                            if (cond48) goto L25;
                            ctx->SetS32(7, ctx->GetS32(14) + -20976);
                            bool cond49;
                            do
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                cond49 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                            } while (cond49);
                            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                            goto L26;
                        }
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                        ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                    L25:;
                        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                    L26:;
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1UL : 0UL);
                        cond47 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(9, ctx->GetS32(3) + 1);
                    } while (cond47);
                }
                ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
            L27:;
                // The L27 decrement: 73 leads to the end record, and any other value to {r18, r16,
                // key, position} at sp+80.
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetU64(3, ctx->GetU64(5) ^ 73UL);
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetU64(5, ctx->GetU64(2));
                }
                ctx->SetS32(4, 73);
                // A not-found result loads the end pointer here; r17 + 8 is sp+88, which receives
                // 72.
                if (ctx->GetU64(5) == ctx->GetU64(4))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(16));
                    goto L29;
                }
                ctx->SetS32(4, 72);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(18));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
            L28:;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(2));
            L29:;
                // L29 copies the sp+80 record into sp+32 through r8 and r9, so the found record
                // now describes the first object. It then rewrites sp+80 as the first vector's end
                // record {r18, r16, 72, count}, with r15 + 8 being sp+88.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetS32(6, 72);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 95u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 88u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 47u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 40u);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(18));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(4, ctx->GetS32(2) >> 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 8u, ctx->GetU32(6));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(16));
                // r5 = 1 when the found record's object is r18 and its key is 72. That not-found
                // case sets r7 = 1 to request insertion.
                bool cond50 = !(ctx->GetU64(3) == ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(4));
                if (!cond50)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                    ctx->SetU64(5, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                }
                if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetS32(7, 1);
                }
                else
                {
                    // Otherwise sp+96 receives the same end record and the key is compared with 72
                    // again. A key other than 72 sets r5 = 1, which leads to comparing the stored
                    // halfword at the found position with the halfword at key record + 4; a
                    // difference sets r7 = 1.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(18));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(4));
                    bool cond51 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(16));
                    if (!cond51)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            goto L30;
                        }
                    }
                    ctx->SetS32(5, 1);
                L30:;
                    bool cond52 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    if (!cond52)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(5)))
                        {
                            ctx->SetS32(7, 1);
                        }
                    }
                }
                // r7 = 1 (not found, or found with a different halfword) inserts into or
                // overwrites the first object. r7 = 0 goes to the equality check after this block.
                bool cond53 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                if (!cond53)
                {
                    // Follows the same sequence as for the second object, on the first object's
                    // vector r16 = r4 + 12. A nonzero sub_00256D50 result inserts at the front,
                    // growing the vector through sub_00173220 with count + 1.
                    ctx->SetU64(31, 2196264UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00256D50(ctx, ram);
                    bool cond54 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!cond54)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                        ctx->SetS32(5, ctx->GetS32(5) >> 1);
                        ctx->SetU64(31, 2196296UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        sub_00173220(ctx, ram);
                        // The vector is reread here because sub_00173220 may have changed its
                        // words.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(6, ctx->GetS32(20) + 4);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        bool cond55 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                        // The inline store is used only when the end differs from the third word
                        // and begin equals end. Otherwise sub_00173340 receives the vector, the
                        // begin pointer and key record + 4.
                        if (!cond55 && ctx->GetU64(5) == ctx->GetU64(3))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                        }
                        else
                        {
                            ctx->SetU64(31, 2196332UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00173340(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            goto L31;
                        }
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(2));
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    L31:;
                        // Sets the key's bit in the first object, for keys under 72 only.
                        ctx->SetU64(2, ctx->GetU64(5) < 72UL ? 1UL : 0UL);
                        bool cond56 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5));
                        if (!cond56)
                        {
                            ctx->SetS32(3, 1);
                            ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                            ctx->SetU64(5, ctx->GetU64(5) & 31UL);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)ctx->GetU32(5) & 31)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                        }
                        // Writes the records {r18, r16, key, 0} at sp+128 and sp+160, with flag 1
                        // at sp+144; L49 copies the first of these into the result.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(0));
                        goto L49;
                    }
                    // For a zero result, the rank of the key is computed in the first object's
                    // bits, using sp+160 and sp+164 as scratch and sp+192 for the masked word. The
                    // same next-set-bit scan as in the second object follows.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) < 72UL ? 1UL : 0UL);
                    bool cond57 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(8, 73);
                    if (cond57) goto L33;
                    ctx->SetS32(3, 73);
                    goto L36;
                L32:;
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 5));
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    goto L39;
                L33:;
                    ctx->SetS32(6, (int)(ctx->GetU32(7) >> 5));
                    ctx->SetU64(5, ctx->GetU64(7) & 31UL);
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(5));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                    ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)ctx->GetU32(3) & 31)));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool cond58 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 31);
                    if (!cond58)
                    {
                        ctx->SetS32(3, -65536);
                        ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        ctx->SetS32(4, 4849664);
                        ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(2) & 31)));
                        ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(10, ctx->GetS32(4) + -20976);
                        ctx->SetS32(11, ctx->GetS32(6) + 1);
                        ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(9, ctx->GetS32(3) + 1);
                        bool cond59;
                        do
                        {
                            if (ctx->GetU64(9) != ctx->GetU64(11))
                            {
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                                ctx->SetS32(5, ctx->GetS32(29) + 192);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(6, ctx->GetS32(4) + 1);
                                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                                bool cond60 = ctx->GetU64(2) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(3));
                                if (cond60) goto L34;
                                ctx->SetS32(7, ctx->GetS32(14) + -20976);
                                bool cond61;
                                do
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                    ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    cond61 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                                } while (cond61);
                                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                                goto L35;
                            }
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                            ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                        L34:;
                            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                        L35:;
                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1UL : 0UL);
                            cond59 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(9, ctx->GetS32(3) + 1);
                        } while (cond59);
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                L36:;
                    // r9 becomes the position or 73, and a found key jumps to L40.
                    ctx->SetS32(9, ctx->GetS32(3) + -1);
                    ctx->SetU64(2, ctx->GetU64(3) ^ 73UL);
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(9, ctx->GetU64(3));
                    }
                    ctx->SetS32(3, 73);
                    bool cond62 = !(ctx->GetU64(9) == ctx->GetU64(3));
                    ctx->SetS32(12, 72);
                    if (cond62) goto L40;
                    // Scans for the next set bit above the key in the first object's words 0..2,
                    // using the same byte cascade. Example: key 40 starts at bit 41 in word 1 with
                    // mask 0xFFFFFE00.
                    ctx->SetS32(2, ctx->GetS32(7) + 1);
                    ctx->SetS32(3, -65536);
                    ctx->SetS32(5, (int)(ctx->GetU32(2) >> 5));
                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                    ctx->SetS32(4, (int)(ctx->GetU32(5) << 2));
                    ctx->SetU64(2, ctx->GetU64(2) & 31UL);
                    ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)ctx->GetU32(2) & 31)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetU64(2, ctx->GetU64(5) < 3UL ? 1UL : 0UL);
                    bool cond63 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                    if (!cond63)
                    {
                        ctx->SetS32(11, -65536);
                        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetU64(11, ctx->GetU64(11) | 65535UL);
                        bool cond64;
                        do
                        {
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(8, ctx->GetS32(8) + 4);
                            }
                            else
                            {
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(10, 7);
                                bool cond65;
                                do
                                {
                                    ctx->SetU64(3, ctx->GetU64(4) & 255UL);
                                    bool cond66 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                                    if (!cond66)
                                    {
                                        bool cond67 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!cond67)
                                        {
                                            ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                                            bool cond68 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(4, 1);
                                            if (!cond68)
                                            {
                                                ctx->SetU64(2, ctx->GetU64(3) & 4UL);
                                                bool cond69 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetS32(4, 2);
                                                if (!cond69)
                                                {
                                                    ctx->SetU64(2, ctx->GetU64(3) & 8UL);
                                                    bool cond70 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    ctx->SetS32(4, 3);
                                                    if (!cond70)
                                                    {
                                                        ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                                                        bool cond71 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        ctx->SetS32(4, 4);
                                                        if (!cond71)
                                                        {
                                                            ctx->SetU64(2, ctx->GetU64(3) & 32UL);
                                                            bool cond72 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                            ctx->SetS32(4, 5);
                                                            if (!cond72)
                                                            {
                                                                ctx->SetU64(2, ctx->GetU64(3) & 64UL);
                                                                bool cond73 = ctx->GetU64(2) == ctx->GetU64(0);
                                                                ctx->SetU64(2, ctx->GetU64(3) & 128UL);
                                                                if (!cond73)
                                                                {
                                                                    ctx->SetS32(4, 6);
                                                                    goto L37;
                                                                }
                                                                ctx->SetS32(4, 8);
                                                                if (ctx->GetU64(2) != 0)
                                                                {
                                                                    ctx->SetU64(4, ctx->GetU64(10));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    L37:;
                                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                        goto L38;
                                    }
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> 1));
                                    cond65 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                                } while (cond65);
                                ctx->SetS32(4, -65536);
                                ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
                            L38:;
                                bool cond74 = !(ctx->GetU64(4) == ctx->GetU64(11));
                                ctx->SetS32(8, ctx->GetS32(8) + 4);
                                if (cond74) goto L32;
                            }
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetU64(2, ctx->GetU64(5) < 3UL ? 1UL : 0UL);
                            cond64 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        } while (cond64);
                    }
                    // If no bit is found in words 0..2, r4 becomes all ones and r12 keeps 72.
                    ctx->SetS32(4, -65536);
                    ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
                L39:;
                    // r12 becomes the next set bit or stays 72. A key that is absent with r12 = 72
                    // is appended at L45, with r5 holding the end pointer.
                    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
                    ctx->SetS32(3, 73);
                    bool cond75 = !(ctx->GetU64(9) == ctx->GetU64(3));
                    if (ctx->GetU64(2) != 0)
                    {
                        ctx->SetU64(12, ctx->GetU64(4));
                    }
                    if (!cond75)
                    {
                        ctx->SetS32(2, 72);
                        if (ctx->GetU64(12) == ctx->GetU64(2))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            goto L45;
                        }
                    }
                L40:;
                    // Tests the key's bit, giving 0 for keys of 72 and up. A set bit overwrites
                    // element r9 of the first vector in place.
                    ctx->SetU64(2, ctx->GetU64(7) < 72UL ? 1UL : 0UL);
                    bool cond76 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetU32(7) >> 5));
                    if (!cond76)
                    {
                        ctx->SetU64(4, ctx->GetU64(7) & 31UL);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(4) & 31)));
                        ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                        goto L41;
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                L41:;
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    }
                    else
                    {
                        // If the key is absent and a higher bit r12 exists, the rank of r12
                        // (masked word at sp+196) fixes the insert position just before that bit's
                        // element. An r12 of 72 or more gives 73.
                        ctx->SetU64(2, ctx->GetU64(12) < 72UL ? 1UL : 0UL);
                        bool cond77 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(8, 73);
                        if (!cond77)
                        {
                            ctx->SetS32(4, 73);
                            ctx->SetS32(21, ctx->GetS32(20) + 4);
                            goto L44;
                        }
                        ctx->SetS32(6, (int)(ctx->GetU32(12) >> 5));
                        ctx->SetU64(5, ctx->GetU64(12) & 31UL);
                        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(5));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)ctx->GetU32(3) & 31)));
                        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                        bool cond78 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(21, ctx->GetS32(20) + 4);
                        if (!cond78)
                        {
                            ctx->SetS32(2, 31);
                            ctx->SetS32(3, -65536);
                            ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                            ctx->SetS32(4, 4849664);
                            ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)ctx->GetU32(2) & 31)));
                            ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetS32(10, ctx->GetS32(4) + -20976);
                            ctx->SetS32(11, ctx->GetS32(6) + 1);
                            ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(9, ctx->GetS32(3) + 1);
                            bool cond79;
                            do
                            {
                                if (ctx->GetU64(9) != ctx->GetU64(11))
                                {
                                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                                    ctx->SetS32(5, ctx->GetS32(29) + 196);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                    ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(6, ctx->GetS32(4) + 1);
                                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                                    bool cond80 = ctx->GetU64(2) == ctx->GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(3));
                                    if (cond80) goto L42;
                                    ctx->SetS32(7, ctx->GetS32(14) + -20976);
                                    bool cond81;
                                    do
                                    {
                                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                        cond81 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                                    } while (cond81);
                                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                                    goto L43;
                                }
                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                                ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                            L42:;
                                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                            L43:;
                                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1UL : 0UL);
                                cond79 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(9, ctx->GetS32(3) + 1);
                            } while (cond79);
                        }
                        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    L44:;
                        // Reads begin and end for the count passed to sub_00173220. The position
                        // is rank - 1, or 73 unchanged.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                        ctx->SetU64(2, ctx->GetU64(4) ^ 73UL);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(3, ctx->GetS32(4) + -1);
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(3, ctx->GetU64(4));
                        }
                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
                        // The doubling and arithmetic halving leave r17 equal to the position. The
                        // insert address is begin + r17*2, and the inline path needs it to equal
                        // the end while the end differs from the third word.
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
                        ctx->SetS32(5, ctx->GetS32(5) >> 1);
                        ctx->SetS32(17, ctx->GetS32(3) >> 1);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2197500UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        sub_00173220(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                        ctx->SetS32(4, (int)(ctx->GetU32(17) << 1));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        bool cond82 = ctx->GetU64(6) == ctx->GetU64(3);
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(4));
                        if (!cond82 && ctx->GetU64(5) == ctx->GetU64(6))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                            goto L47;
                        }
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        goto L46;
                    }
                    // Overwrites element r9 of the first vector in place with the halfword at key
                    // record + 4. The records carry position r9 and flag 0 at sp+144.
                    ctx->SetS32(3, (int)(ctx->GetU32(9) << 1));
                    ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(9));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(9));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(0));
                    goto L49;
                L45:;
                    // L45 appends at the end of the first vector, with position r17 equal to the
                    // count and count + 1 passed to sub_00173220.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
                    ctx->SetS32(17, ctx->GetS32(2) >> 1);
                    ctx->SetU64(31, 2197624UL);
                    ctx->SetS32(5, ctx->GetS32(17) + 1);
                    sub_00173220(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    ctx->SetS32(2, (int)(ctx->GetU32(17) << 1));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(6, ctx->GetS32(20) + 4);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    bool cond83 = ctx->GetU64(7) == ctx->GetU64(3);
                    ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(2));
                    if (!cond83 && ctx->GetU64(5) == ctx->GetU64(7))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                        goto L47;
                    }
                L46:;
                    // L46 calls sub_00173340 with the vector, the insert address and the value
                    // address in r4, r5 and r6.
                    ctx->SetU64(31, 2197668UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00173340(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    goto L48;
                L47:;
                    // L47 stores inline at the old end and advances the end word by 2.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(2));
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                L48:;
                    // Sets the key's bit in the first object when the key is under 72.
                    ctx->SetU64(2, ctx->GetU64(5) < 72UL ? 1UL : 0UL);
                    bool cond84 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5));
                    if (!cond84)
                    {
                        ctx->SetS32(3, 1);
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                        ctx->SetU64(5, ctx->GetU64(5) & 31UL);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)ctx->GetU32(5) & 31)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    }
                    // Writes the records {r18, r16, key, r17} at sp+128 and sp+160, with flag 1 at
                    // sp+144.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(17));
                L49:;
                    // L49 copies the sp+128 record into the result at sp+0 and its flag from
                    // sp+144 into sp+16, then loads r3 with the result's vector pointer.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 135u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 128u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 143u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 136u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    goto L51;
                }
                // Reached when the key was found in the first object with r7 = 0, and the stored
                // halfword is compared once more with key record + 4. An equal halfword copies the
                // found record at sp+32 into the result; a difference leaves the result at its
                // default, the first vector's end.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                bool cond85 = !(ctx->GetU64(4) == ctx->GetU64(5));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (cond85) goto L51;
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 47u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                goto L51;
            }
            // Reached when the key was found in the second object with an equal halfword. sp+80
            // becomes the second vector's end record, and r6 = 1 when the found key differs from
            // 72.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetS32(5, 72);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(17));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(2));
            bool cond86 = !(ctx->GetU64(4) == ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(19));
            if (!cond86)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    goto L50;
                }
            }
            ctx->SetS32(6, 1);
        L50:;
            // r7 = 1 when the halfword at the found position equals the halfword at key record +
            // 4, computed as XOR followed by a test for zero.
            bool cond87 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            if (!cond87)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
                ctx->SetU64(7, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
            }
            // With r7 = 0, sp+96 receives the second vector's end record and the result stays at
            // its default.
            if (ctx->GetU64(7) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            }
            else
            {
                // With equal halfwords, sub_00218AB0 is called with the first object in r4 and the
                // low byte of the key word in r5. The found record for the second object then
                // becomes the result, so the returned pointer addresses the matching element in
                // the second vector.
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                ctx->SetU64(31, 2198044UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00218AB0(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                goto L51;
            }
            ctx->SetS32(4, 72);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // L51 loads the begin word through the result's vector pointer in r3 and adds position*2
        // from sp+12, leaving the address in r2, which the MIPS convention uses for results.
        // Example: begin 0x2000 and position 3 give 0x2006, while the default record gives begin +
        // count*2.
        L51:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            goto L52;
        }
        // When the first table's entry is zero, r2 = 4980736 + -24472 is returned without any
        // object being read or written.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -24472);
    L52:;
        // Restores r16–r22 from the slots written at entry and r31 from sp+208, then releases the
        // 336-byte frame. This has to precede OnReturn, which is given the restored r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        // OnReturn receives the caller's return address from the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
