/*
 * Keeps a string-keyed hash table of entries in emulated PS2 memory; register 29 serves as the
 * stack pointer and 31 as the return address. sub_003BA8F8 hashes the string in r4, with
 * upper-case ASCII folded to lower case, into a 16-bit key. It picks a bucket by the key modulo a
 * table size, walks the chain comparing key and name, and returns the matching entry in r2. On a
 * miss it takes an entry from a free list or builds one through other routines, attaches a record,
 * and pushes it onto the bucket. Both methods keep a 6-bit count in bits 18..23 of an entry's
 * first word; sub_003BABF8 lowers it and unlinks the entry when it falls from 1 to 0, and a count
 * of 63 is never changed.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns in r2 the entry whose key and name match the zero-terminated string at r4,
        /// creating and linking a new entry when none does, and raises the entry's 6-bit count
        /// unless it is already 63.
        /// </summary>
        public static unsafe void sub_003BA8F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003BA8F8u, ctx, ram)) return;
            // Opens a 144-byte frame; the saves below keep r16..r22 and r31, which hold state
            // across the nested calls, and the restores after L2 undo them in the same slots.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -144));
            ctx->SetS32(5, unchecked((int)0x811C0000));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(19));
            ctx->SetU64(5, unchecked(ctx->GetU64(5) | 40389UL));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(22));
            // r19 keeps the string pointer for the whole call because r4 is overwritten by the
            // hash loop and by later call arguments.
            ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128), ctx->GetVec(16));
            // r6 walks one byte ahead of the character being hashed, so the loop can read the next
            // byte before folding in the current one.
            ctx->SetS32(6, (int)unchecked(ctx->GetS32(19) + 1));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31));
            // Bytes are sign-extended; an empty string skips the loop and leaves the hash at its
            // starting value.
            ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 0)));
            bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            // r22 keeps the table base across calls so the bucket array can be re-read when the
            // new entry is linked.
            ctx->SetS32(22, unchecked((int)0x004A0000));
            if (!isEmpty)
            {
                ctx->SetS32(7, unchecked((int)0x01000000));
                ctx->SetS32(8, 25);
                // r7 is the multiplier used on every step of the hash loop.
                ctx->SetU64(7, unchecked(ctx->GetU64(7) | 403UL));
                bool hasMore;
                do
                {
                    // Upper-case folding: c-65 compared unsigned against 25 is in range only for
                    // 65..90; e.g. 'B' (66) gives 1, so 66+32 = 98 replaces it, while bytes below
                    // 65 wrap to huge values and stay unchanged.
                    ctx->SetS32(2, unchecked(ctx->GetS32(4) + -65));
                    ctx->SetS32(3, unchecked(ctx->GetS32(4) + 32));
                    ctx->SetU64(2, ctx->GetU64(8) < ctx->GetU64(2) ? 1UL : 0UL);
                    unchecked { if (ctx->GetU64(2) == 0) ctx->SetU64(4, ctx->GetU64(3)); }
                    // Each step xors the folded byte into the hash and then multiplies by r7,
                    // keeping the low 32 bits sign-extended.
                    ctx->SetU64(5, unchecked(ctx->GetU64(5) ^ ctx->GetU64(4)));
                    ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(6) + 0)));
                    { var product = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(7)); ctx->LO = unchecked((ulong)(int)product); ctx->HI = unchecked((ulong)(int)(product >> 32)); ctx->SetS32(5, unchecked((int)product)); }
                    // The loop stops after hashing the last non-zero byte, since the test is on
                    // the byte just loaded.
                    hasMore = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                } while (hasMore);
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & 65535UL));
            // A zero low half is replaced by 17767, so the key is never 0; e.g. a hash ending in
            // 0x0000 gives key 17767, while one ending in 0x1234 gives 0x1234.
            unchecked { if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(4, 17767); else ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
            ctx->SetS32(3, unchecked((int)0x004A0000));
            ctx->SetU64(17, unchecked(ctx->GetU64(4) & 65535UL));
            // The table size is the word 2500 bytes below 0x004A0000, reached by 32-bit wraparound
            // of the added offset.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294964796u))));
            {
                var lhs = unchecked((int)ctx->GetU32(17));
                var rhs = unchecked((int)ctx->GetU32(2));
                // Division by zero and int.MinValue/-1 get fixed LO/HI values here instead of a
                // .NET exception; the zero-divisor case is then reported through Break.
                if (rhs == 0) { ctx->LO = unchecked((ulong)(lhs < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)lhs); }
                else if (lhs == int.MinValue && rhs == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; }
                else { ctx->LO = unchecked((ulong)(lhs / rhs)); ctx->HI = unchecked((ulong)(lhs % rhs)); }
            }
            unchecked { if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u); }
            // The bucket array base is the word 2504 bytes below 0x004A0000.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294964792u)));
            ctx->SetU64(3, ctx->HI);
            // The key is a non-negative 16-bit value, so HI (the remainder) is a valid index; r21
            // keeps it for linking a new entry later.
            ctx->SetU64(21, unchecked(ctx->GetU64(3) & 65535UL));
            ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(21) << 2)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0u)));
            // An empty bucket means no match; r7 is set so the free-list head can be addressed
            // below.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(7, unchecked((int)0x004A0000));
            }
            else
            {
                // r18 = 0xFF03FFFF masks out bits 18..23 so a new count can be ORed back in.
                ctx->SetS32(18, unchecked((int)0xFF030000));
                ctx->SetS32(20, 63);
                ctx->SetU64(18, unchecked(ctx->GetU64(18) | 65535UL));
                // Each entry's +12 word points to a record whose 16-bit value at +6 is the key and
                // whose data from +8 is compared with the string.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)));
                while (true)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4) + 6u)));
                    if (ctx->GetU64(2) != ctx->GetU64(17))
                    {
                        // A key mismatch moves on through the chain link at +16.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u)));
                    }
                    else
                    {
                        // sub_0047C808 compares the record's data at +8 with the search string; a
                        // zero result is taken as a match.
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 8));
                        ctx->SetU64(31, 3910112UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                        sub_0047C808(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u)));
                        }
                        else
                        {
                            // On a match the count in bits 18..23 is raised by one unless it is
                            // 63, and the entry is returned without further changes.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)));
                            ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(4) >>> 18)));
                            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 63UL));
                            bool isSaturated = ctx->GetU64(2) == ctx->GetU64(20);
                            ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(4) >>> 18)));
                            if (isSaturated) goto L2;
                            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 63UL));
                            ctx->SetU64(3, ctx->GetU64(2) < 63UL ? 1UL : 0UL);
                            bool atLimit = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                            if (atLimit) goto L2;
                            ctx->SetU64(3, unchecked(ctx->GetU64(4) & ctx->GetU64(18)));
                            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 63UL));
                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 18)));
                            ctx->SetU64(3, unchecked(ctx->GetU64(3) | ctx->GetU64(2)));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), (uint)ctx->GetU64(3));
                            goto L2;
                        }
                    }
                    // A null link ends the chain without a match and falls through to creating an
                    // entry.
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)));
                }
                ctx->SetS32(7, unchecked((int)0x004A0000));
            }
            // The head of a free list of entries is the word 2496 bytes below 0x004A0000.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964800u)));
            bool noFreeEntry = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)0x004A0000));
            if (!noFreeEntry)
            {
                // The head entry is popped: the list head takes its +16 link and the entry is
                // marked with bit value 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u)));
                // r5 points to a header used as a bounded list: +0 a limit, +4 a count and +8 an
                // array of entry pointers.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294958964u)));
                ctx->SetU64(6, unchecked(ctx->GetU64(2) | 4UL));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964800u), (uint)ctx->GetU64(4));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), (uint)ctx->GetU64(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u)));
                // Signed compare; when count < limit the entry is stored at array[count] and the
                // count is raised, e.g. count 3 and limit 8 store at array+12 and leave count 4.
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8u)));
                    ctx->SetS32(3, unchecked((int)unchecked(ctx->GetU32(4) << 2)));
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), (uint)ctx->GetU64(16));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4u), (uint)ctx->GetU64(4));
                }
                else
                {
                    // When the list is full the bit value 4 is cleared again (-5 is ~4), so that
                    // flag is set only on entries held in the list.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, unchecked(ctx->GetU64(6) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), (uint)ctx->GetU64(2));
                }
                ctx->SetS32(17, unchecked(ctx->GetS32(16) + 12));
                ctx->SetU64(31, 3910296UL);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                // sub_00364250 gets the entry's +12 slot; only a zero result leads to sub_003B3B98
                // on that slot with r5 = 0.
                sub_00364250(ctx, ram);
                bool isLinked = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                if (!isLinked)
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3910316UL);
                    ctx->SetU64(5, unchecked(0 + ctx->GetU64(0)));
                    sub_003B3B98(ctx, ram);
                    ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                }
            }
            else
            {
                // With no free entry, sub_003AD6B8 is called with the word 26584 below 0x00530000
                // and 20, and its result is passed to sub_003A4BC0, whose result becomes the
                // entry.
                ctx->SetS32(2, unchecked((int)0x00530000));
                ctx->SetS32(5, 20);
                ctx->SetU64(31, 3910340UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3910348UL);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 3910364UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            // sub_003B5168 gets the frame's slot at sp+0 and the string; the pointer it leaves
            // there is used as the entry's new record.
            sub_003B5168(ctx, ram);
            ctx->SetS32(17, unchecked(ctx->GetS32(16) + 12));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
            // The new record's 16-bit count is raised before the old record's is lowered, so if
            // both are the same record it cannot reach zero in between.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0u)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3) + 0u), unchecked((ushort)ctx->GetU32(2)));
            // The record previously held at +12 loses one reference.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 0u)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            ctx->SetU64(3, unchecked(ctx->GetU64(2) & 65535UL));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 0u), unchecked((ushort)ctx->GetU32(2)));
            // When its 16-bit count reaches zero, the record is released by sub_003AD7F8 with the
            // same word below 0x00530000 as r4 and its 16-bit value at +4 plus 9 as r6.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                ctx->SetS32(2, unchecked((int)0x00530000));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u)));
                ctx->SetU64(31, 3910428UL);
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
            // The entry now holds the new record at +12.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), (uint)ctx->GetU64(2));
            // The reference counted for the stack slot is dropped with the same zero check and
            // release, leaving the one taken for the entry.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 0u)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            ctx->SetU64(3, unchecked(ctx->GetU64(2) & 65535UL));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 0u), unchecked((ushort)ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                ctx->SetS32(2, unchecked((int)0x00530000));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u)));
                ctx->SetU64(31, 3910480UL);
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetU64(31, 3910488UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            // sub_003B5230 is called on the entry's +12 slot once the new record is in place.
            sub_003B5230(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294964792u)));
            ctx->SetS32(3, unchecked((int)unchecked(ctx->GetU32(21) << 2)));
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetS32(6, unchecked((int)0x00500000));
            // The bucket is recomputed from the saved index r21 and base r22, since the nested
            // calls may have overwritten every temporary.
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -17816));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0u)));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + -17912));
            ctx->SetS32(7, 464);
            // The entry is pushed onto the bucket's head: its +16 link takes the old head and the
            // bucket then points to it.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 16u), (uint)ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), (uint)ctx->GetU64(16));
            // Indirect call through the table at +8: a signed 16-bit adjust at +8 is added to the
            // entry for r4 and the target comes from +12; r5, r6 and r7 = 464 are also set as
            // arguments.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
            { uint callTarget = unchecked((uint)(ctx->GetU32(3)));
            ctx->SetU64(31, 3910552UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)));
            ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(4) >>> 18)));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 63UL));
            // The new entry's count is raised by one unless it is already 63, matching the path
            // taken for a found entry.
            ctx->SetU64(3, ctx->GetU64(2) < 63UL ? 1UL : 0UL);
            bool belowLimit = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + 1));
            if (belowLimit)
            {
                ctx->SetS32(2, unchecked((int)0xFF030000));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & 63UL));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65535UL));
                ctx->SetS32(3, unchecked((int)unchecked(ctx->GetU32(3) << 18)));
                ctx->SetU64(2, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), (uint)ctx->GetU64(2));
            }
        // Every path lands here with the entry in r16, which is returned in r2 before the saved
        // registers and frame are restored.
        L2:
            ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 144));
            // Control leaves through the dispatcher using the restored r31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Lowers the 6-bit count of the entry in r4; when the count was 1 it unlinks the entry
        /// from its bucket and makes one of two indirect calls through the entry's table.
        /// </summary>
        public static unsafe void sub_003BABF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003BABF8u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
            // r8 keeps the entry because r4 is reused for its first word and for call arguments.
            ctx->SetU64(8, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetS32(3, 63);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 0u)));
            ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(4) >>> 18)));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) & 63UL));
            // A count of 63 skips all changes, so an entry that reached 63 is never removed here.
            bool isSaturated = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, unchecked((int)0x00FC0000));
            if (!isSaturated)
            {
                // 0x00FC0000 isolates bits 18..23; a zero count is left at zero instead of
                // wrapping to 63.
                ctx->SetU64(2, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                bool hasCount = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(4) >>> 18)));
                if (hasCount)
                {
                    ctx->SetS32(3, unchecked((int)0xFF030000));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 63UL));
                    ctx->SetU64(3, unchecked(ctx->GetU64(3) | 65535UL));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                    ctx->SetU64(3, unchecked(ctx->GetU64(4) & ctx->GetU64(3)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 63UL));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 18)));
                    ctx->SetU64(3, unchecked(ctx->GetU64(3) | ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + 0u), (uint)ctx->GetU64(3));
                }
                ctx->SetS32(2, 1);
                // Only a count that was exactly 1 before lowering goes on to removal; e.g. 5
                // becomes 4 and returns, and 0 stays 0 and returns.
                bool stillHeld = ctx->GetU64(5) != ctx->GetU64(2);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0)));
                if (stillHeld) goto L0;
                // The bucket is found again from the key at +6 of the record at +12, using the
                // same table size and bucket array as sub_003BA8F8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 12u)));
                ctx->SetS32(2, unchecked((int)0x004A0000));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294964796u)));
                ctx->SetS32(6, unchecked((int)0x004A0000));
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 6u)));
                // The divisor is checked for zero before the division; the division block itself
                // records fixed LO/HI values in that case.
                unchecked { if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u); }
                {
                    var lhs = unchecked((int)ctx->GetU32(4));
                    var rhs = unchecked((int)ctx->GetU32(3));
                    if (rhs == 0) { ctx->LO = unchecked((ulong)(lhs < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)lhs); }
                    else if (lhs == int.MinValue && rhs == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; }
                    else { ctx->LO = unchecked((ulong)(lhs / rhs)); ctx->HI = unchecked((ulong)(lhs % rhs)); }
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4294964792u)));
                ctx->SetU64(2, ctx->HI);
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & 65535UL));
                ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(2) << 2)));
                ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(5)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0u)));
                // When the entry is the bucket head, the bucket takes the entry's +16 link and the
                // table call at +20 runs with r7 = 583; otherwise the chain is searched for its
                // predecessor.
                if (ctx->GetU64(3) != ctx->GetU64(8))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 16u)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 16u)));
                    ctx->SetS32(5, unchecked((int)0x00500000));
                    ctx->SetS32(6, unchecked((int)0x00500000));
                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + -17752));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0u), (uint)ctx->GetU64(2));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -17912));
                    ctx->SetS32(7, 583);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));
                    // The table's signed 16-bit adjust at +16 is added to the entry for r4, and
                    // the target is the word at +20.
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));
                    { uint callTarget = unchecked((uint)(ctx->GetU32(3)));
                    ctx->SetU64(31, 3910856UL);
                    ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0)));
                    goto L0;
                }
                // If the head's next link is the entry, the head is its predecessor; otherwise the
                // loop follows +16 links until one points to the entry.
                bool isNext = ctx->GetU64(2) == ctx->GetU64(8);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 16u)));
                if (!isNext)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 16u)));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 16u)));
                        if (ctx->GetU64(2) == ctx->GetU64(8)) break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 16u)));
                    }
                }
                // The predecessor's link skips the entry, taking the entry's own +16 link.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 16u), (uint)ctx->GetU64(4));
                ctx->SetS32(5, unchecked((int)0x00500000));
                ctx->SetS32(6, unchecked((int)0x00500000));
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -17752));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + -17912));
                // Same table call as the head case, but with r7 = 594.
                ctx->SetS32(7, 594);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));
                { uint callTarget = unchecked((uint)(ctx->GetU32(3)));
                ctx->SetU64(31, 3910952UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
            }
            // Paths that skip removal reload r31 here; the others already reloaded it before
            // jumping to L0.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0)));
        L0:
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
