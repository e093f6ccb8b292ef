/*
 * Looks up a 16-bit key in a table at a fixed address and returns in register 2 a pointer to the
 * key's 28-byte entry. When the key is missing, it first inserts a new entry for it. The table
 * holds a 32-bit presence bitmap at its base, followed by begin, end and capacity pointers for an
 * array of 28-byte entries. A key's array index is the sum of table lookups over the bitmap bytes
 * up to its bit, minus one. Lookup results are 16-byte stack records of table, array header, slot
 * and index, where slot 18 with the element count as index marks the end. A miss builds a
 * temporary entry on the stack, places it through sub_002420E0 and either a direct append or
 * sub_002424C0, sets the key's bit, and derives the index again to form the returned pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Functions recompiled from MIPS to native C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Runs against the register file in ctx and guest memory in ram. The key comes in through
    /// argument register 4, the entry pointer goes out in register 2, and control leaves through
    /// RuntimeDispatcher.OnReturn. Records at sp+0, sp+16, sp+48, sp+64 and sp+96 are written and
    /// later read back by fixed offsets, so the stack layout must stay as it is.
    /// </summary>
    public static unsafe void sub_00219B30(CpuContext* ctx, byte* ram)
    {
        // Register numbers follow MIPS use: 29 is the stack pointer and 31 the return address.
        // Register 0 reads as zero, so every "x + GetU64(0)" below is a plain copy and "GetU64(0)
        // + GetU64(0)" clears a register.
        const int Sp = 29;
        const int Ra = 31;

        // The dispatcher is asked first, with this routine's entry address (2202416 is 0x219B30,
        // the number in the method name). When it returns true, the method exits before touching
        // the stack or any register.
        if (RuntimeDispatcher.CheckEntry(2202416u, ctx, ram))
        {
            return;
        }

        // Opens a 304-byte frame. Registers 16 to 23 and 30 are saved as full 128-bit values at
        // sp+160 through sp+288, and Ra at sp+144, mixed in with the setup work. The epilogue
        // reloads them from the same offsets, so a change to the frame size must move both sides
        // together.
        ctx->SetS32(Sp, ctx->GetS32(Sp) - 304);
        // The upper address part 5308416 goes into register 2 and is copied to register 30; the
        // table base is that value plus 2232. After calls, the code rebuilds the base from
        // register 30, not from register 2, which calls overwrite with their results.
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 256u, ctx->GetVec(18));
        // Register 18 is the table base. Its first word is the presence bitmap, and the array's
        // begin, end and capacity pointers sit at base+4, base+8 and base+12.
        ctx->SetS32(18, ctx->GetS32(2) + 2232);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 240u, ctx->GetVec(19));
        // Register 17 points at the array header (base+4). It is the argument to sub_00256D68, and
        // r17+4 gives the end pointer.
        ctx->SetS32(17, ctx->GetS32(18) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 176u, ctx->GetVec(23));
        // Register 19 holds 18, the slot value that marks an end record; keys that can have a
        // bitmap bit are below 18.
        ctx->SetS32(19, 18);
        // The key is the low 16 bits of argument register 4; for example, 0x12345 becomes 0x2345.
        // It stays in register 23 for the whole routine and is also kept at sp+32.
        ctx->SetU64(23, ctx->GetU64(4) & 65535ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 288u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 160u, ctx->GetVec(30));
        // Register 16 points at the lookup record at sp+16: word +0 is the table, +4 the array
        // header, +8 the slot and +12 the index.
        ctx->SetS32(16, ctx->GetS32(Sp) + 16);
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        // Pre-fills the record at sp+0 as table 0, array 0, slot 18, index 0. A copy of the sp+16
        // record overwrites it before any comparison reads it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 8u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 32u, ctx->GetU32(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 224u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 208u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 192u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 144u, ctx->GetU64(Ra));
        // Ra is loaded with the address to resume at, as a MIPS jal would. Argument register 4
        // gets the array header before the call to sub_00256D68, and the result in register 2
        // picks one of the two ways of filling the lookup record.
        ctx->SetU64(Ra, 2202516ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00256D68(ctx, ram);
        // A nonzero result skips the bitmap and makes sp+16 the end record directly.
        bool hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 20 points at a second record at sp+48. It first holds the end record used for
        // comparison, then serves as scratch during index derivation, and finally mirrors the
        // insert result.
        ctx->SetS32(20, ctx->GetS32(Sp) + 48);
        if (hasEntry)
        {
            // Fills sp+16 as the end record: table base, array header, slot 18 and the element
            // count as index. The count is (end - begin) bytes divided by 28. The constant built
            // in register 3 times 7 is 1 modulo 2^32, so a multiple of 28 times it gives four
            // times the entry count, and the arithmetic shift by 2 finishes the division. For
            // example, 56 bytes gives 8, which shifts to 2 entries.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(3, -1227161600);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(3, ctx->GetU64(3) | 28087ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 16u, ctx->GetU32(18));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(19));
            Mult(ctx, 2, 2, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 28u, ctx->GetU32(2));
        }
        else
        {
            // Reads the key back from sp+32 and tests it against 18. Keys of 18 and above have no
            // bitmap bit, so they leave 19 in register 5 and are treated as absent.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 32u));
            ctx->SetU64(2, ctx->GetU64(5) < 18ul ? 1ul : 0ul);
            bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 8 starts at 19, the not-present marker; a sum replaces it only when the
            // key's bit turns out to be set.
            ctx->SetS32(8, 19);
            if (!inRange)
            {
                ctx->SetU64(15, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 19);
                ctx->SetS32(20, ctx->GetS32(Sp) + 48);
            }
            else
            {
                // Writes the table base and the key's bit number (key & 31) into the sp+48 record,
                // then reads both back to load the bitmap word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 48u, ctx->GetU32(18));
                ctx->SetS32(2, ctx->GetS32(Sp) + 48);
                ctx->SetU64(6, ctx->GetU64(5) & 31ul);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                // A logical right shift by the bit number, masked to 5 bits, followed by AND 1
                // isolates the key's bit. For example, key 5 with bitmap 0x25 gives 1.
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool bitSet = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 15 keeps the array header for the record built afterwards, whichever
                // way the bit test goes.
                ctx->SetU64(15, ctx->GetU64(17) + ctx->GetU64(0));
                if (bitSet)
                {
                    // Sets up the sum. Register 13 masks bits 0 through the key's bit (all-ones
                    // shifted right by 31 - bit). Register 11 is the number of words to visit
                    // ((key >> 5) + 1), register 12 the key's byte within its word (bit >> 3), and
                    // register 10 the lookup table address. For key 13 this gives mask 0x3FFF, one
                    // word and byte 1.
                    ctx->SetS32(3, 31);
                    ctx->SetS32(2, -65536);
                    ctx->SetS32(4, (int)ctx->GetU32(5) >>> 5);
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    ctx->SetS32(5, 4849664);
                    ctx->SetS32(13, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                    ctx->SetS32(11, ctx->GetS32(4) + 1);
                    ctx->SetU64(14, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(10, ctx->GetS32(5) - 20976);
                    ctx->SetS32(12, (int)ctx->GetU32(6) >>> 3);
                    // Register 8 restarts at zero for the sum and register 3 is the current word
                    // index. Register 9 runs one ahead, so the iteration where register 9 equals
                    // register 11 handles the word holding the key.
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, ctx->GetS32(3) + 1);
                    do
                    {
                        // Words before the key's word are summed whole. Each of their four bytes
                        // is added to the table address, and the byte found there is added to
                        // register 8.
                        if (ctx->GetU64(9) != ctx->GetU64(11))
                        {
                            // The word's byte address is base + 4 * word index.
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                            ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                        }
                        else
                        {
                            // The key's word is ANDed with the mask and parked at sp+128 so its
                            // bytes can be addressed singly. Bytes 0 through the key's byte are
                            // then looked up. In little-endian order, these are every byte the
                            // mask can leave nonzero.
                            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                            ctx->SetS32(5, ctx->GetS32(Sp) + 128);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                            ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(6, ctx->GetS32(4) + 1);
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 128u, ctx->GetU32(3));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                // Register 7 is the same lookup table address, rebuilt from
                                // register 14 (4849664) minus 20976, just like register 10.
                                ctx->SetS32(7, ctx->GetS32(14) - 20976);
                                do
                                {
                                    // Each parked byte indexes the table and the looked-up byte is
                                    // added to register 8. The loop stops once the pointer passes
                                    // the key's byte.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                    ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                                } while (ctx->GetU64(4) != ctx->GetU64(0));
                            }
                        }
                        // The word index takes register 9's value, the loop repeats while it is
                        // below the word count, and register 9 moves one ahead again. For keys
                        // under 18 the count is 1, so only the masked-word path runs.
                        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1ul : 0ul);
                        ctx->SetS32(9, ctx->GetS32(3) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // The sum, or 19 when the bit was clear, becomes the candidate in register 5.
                ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
            }

            // Subtracting one turns the sum into a zero-based entry index, but 19 is left
            // untouched so it still reads as absent. For example, a sum of 3 gives index 2.
            ctx->SetS32(2, ctx->GetS32(5) - 1);
            ctx->SetU64(3, ctx->GetU64(5) ^ 19ul);
            if (ctx->GetU64(3) != 0ul)
            {
                ctx->SetU64(5, ctx->GetU64(2));
            }
            ctx->SetS32(4, 19);
            // A value of 19 means the key is not stored; any other value is the entry's position
            // in the array.
            bool atEnd = ctx->GetU64(5) == ctx->GetU64(4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 32u));
            if (!atEnd)
            {
                // Key present: the record becomes table base, array header, slot = key, and index
                // = the derived value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(15));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 24u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 28u, ctx->GetU32(5));
            }
            else
            {
                // Key absent: the record becomes the end record, with slot 18 and the element
                // count as index, computed from end and begin as in the first branch.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(15) + 4u));
                ctx->SetS32(3, -1227161600);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(3, ctx->GetU64(3) | 28087ul);
                ctx->SetS32(4, 18);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(4));
                Mult(ctx, 2, 2, 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(15));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 28u, ctx->GetU32(2));
            }
        }

        // Builds the end record at sp+48 from register 30, whichever lookup path ran: table base,
        // array header (register 7), slot 18, and the element count at sp+60.
        ctx->SetS32(3, ctx->GetS32(30) + 2232);
        ctx->SetS32(4, -1227161600);
        ctx->SetS32(7, ctx->GetS32(3) + 4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetU64(4, ctx->GetU64(4) | 28087ul);
        // Copies the 16-byte lookup record from sp+16 to sp+0 as two 8-byte moves. Each move is a
        // left/right load pair and a left/right store pair, which transfers the bytes without
        // needing 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(Sp) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(Sp) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(Sp) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(Sp) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(Sp) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(Sp));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(Sp) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(Sp) + 8u);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 48u, ctx->GetU32(3));
        Mult(ctx, 2, 2, 4);
        ctx->SetS32(6, 18);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(7));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(6));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // The lookup counts as a hit unless it equals the end record. Only the table and slot
        // words are compared, never the index, so any record on this table with slot 18 reads as a
        // miss.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
        bool sameTable = ctx->GetU64(4) == ctx->GetU64(3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 60u, ctx->GetU32(2));
        bool sameSlot = false;
        if (sameTable)
        {
            // Slots are compared only when the tables match; sp+56 holds 18 from the end record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 56u));
            sameSlot = ctx->GetU64(3) == ctx->GetU64(2);
        }
        // Register 5 becomes 1 for a hit and stays 0, as cleared before, for a miss.
        if (!sameSlot)
        {
            ctx->SetS32(5, 1);
        }

        // Register 2 holds 28, the entry size in bytes.
        ctx->SetS32(2, 28);
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // Hit: the result is array begin + index * 28, taken from the copied record at sp+0.
            // For example, index 2 gives begin + 56. The routine then goes straight to the
            // epilogue.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 12u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 4u));
            Mult(ctx, 3, 3, 2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        }
        else
        {
            // Miss: builds a temporary entry on the stack. sp+64 will hold the key. sp+68 through
            // sp+79 are the three words later copied as the entry's first 12 bytes, and sp+80
            // (register 21) starts a nested begin/end/capacity triple; all are cleared here.
            ctx->SetS32(5, ctx->GetS32(Sp) + 68);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 64u, ctx->GetU32(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(21, ctx->GetS32(Sp) + 80);
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            // Runs three times, with register 4 counting 0, 1, 2, clearing sp+68, sp+72 and sp+76.
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetU64(2, ctx->GetU64(4) < 3ul ? 1ul : 0ul);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(5) + 12);
            // Register 16 switches from the record pointer to the array header, and register 18 is
            // set to the table base again, both derived from register 30.
            ctx->SetS32(18, ctx->GetS32(30) + 2232);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            ctx->SetS32(16, ctx->GetS32(18) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            // The key enters the temporary only after the zeroing, at sp+64.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 64u, ctx->GetU32(23));
            // sub_00256D68 is called again on the array header. A nonzero result selects the
            // branch that uses begin as the position and records index 0.
            ctx->SetU64(Ra, 2203220ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00256D68(ctx, ram);
            bool found = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (found)
            {
                // Calls sub_002420E0 with the array header and the element count plus one, using
                // the same multiply-and-shift division by 28. The pointers are read again
                // afterwards, so the values used next reflect any change the call made.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(2, -1227161600);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) | 28087ul);
                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
                Mult(ctx, 5, 5, 2);
                ctx->SetS32(5, ctx->GetS32(5) >> 2);
                ctx->SetU64(Ra, 2203264ul);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                sub_002420E0(ctx, ram);
                // A direct append needs spare room (end differs from capacity) and a position
                // equal to end. Here the position is begin, so the append runs only for an empty
                // array with spare capacity.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                bool full = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                if (!full && ctx->GetU64(5) == ctx->GetU64(3))
                {
                    // Direct append: the end pointer at base+8 moves forward by 28, and the slot
                    // at the old end receives the 12 bytes from sp+68 through sp+79.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 28);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(Sp) + 75u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(Sp) + 68u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 76u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
                    // The entry's nested triple is filled as a copy of the temporary's triple at
                    // sp+80. Its byte span is halved to a count of 2-byte items, and when nonzero,
                    // sub_001249B0 is called with entry+24, the byte size, 2 and 0; its result
                    // becomes the new begin.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 80u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    bool hasData = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 17 now points at the new entry's nested triple, at entry + 12.
                    ctx->SetS32(17, ctx->GetS32(4) + 12);
                    if (hasData)
                    {
                        ctx->SetS32(16, (int)ctx->GetU32(2) << 1);
                        ctx->SetS32(4, ctx->GetS32(4) + 24);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 2);
                        ctx->SetU64(Ra, 2203392ul);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    else
                    {
                        // An empty source gives a null begin and a zero size, and no call is made.
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // The new triple gets begin and end both at the buffer and capacity at begin +
                    // size; end is set again after the copy.
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                    // sub_00463750 receives the buffer, the source begin and the byte count. The
                    // triple's end becomes its return value plus that count; for 3 items, the end
                    // lands 6 bytes past the returned pointer.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                    ctx->SetU64(Ra, 2203452ul);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                }
                else
                {
                    // Otherwise sub_002424C0 receives the array header, the position (begin, left
                    // in register 5) and the temporary entry at sp+68.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(Ra, 2203300ul);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002424C0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                }

                // Marks the key present: for keys under 18, bit (key & 31) of the bitmap word is
                // set, so key 5 ORs in 0x20. Larger keys leave the bitmap unchanged.
                ctx->SetU64(2, ctx->GetU64(4) < 18ul ? 1ul : 0ul);
                ctx->SetU64(4, ctx->GetU64(4) & 31ul);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(4) & 31));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                }
                // Builds the result at sp+96 by way of sp+48: table base, array header, slot =
                // key, index 0, and a flag word of 1 at sp+112. The sp+48 record ends as table,
                // header, key, 0.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                ctx->SetS32(2, ctx->GetS32(18) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(18));
                ctx->SetS32(4, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 104u, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 96u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 100u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 112u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 56u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 60u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 108u, ctx->GetU32(0));
            }
            else
            {
                // Bitmap branch: the key's sum is derived as in the first lookup, ending in
                // register 3 as the sum or 19. Register 7 holds the key and register 22 the array
                // header.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) < 18ul ? 1ul : 0ul);
                bool keyInRange = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(8, 19);
                if (!keyInRange)
                {
                    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(3, 19);
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 48u, ctx->GetU32(18));
                    ctx->SetU64(6, ctx->GetU64(7) & 31ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool keyBitSet = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                    if (keyBitSet)
                    {
                        // Same mask, word count, byte index and table setup as the earlier sum,
                        // with sp+132 as the parking word.
                        ctx->SetS32(3, 31);
                        ctx->SetS32(2, -65536);
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                        ctx->SetS32(5, 4849664);
                        ctx->SetS32(4, (int)ctx->GetU32(7) >>> 5);
                        ctx->SetS32(13, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                        ctx->SetS32(11, ctx->GetS32(4) + 1);
                        ctx->SetU64(14, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetS32(10, ctx->GetS32(5) - 20976);
                        ctx->SetS32(12, (int)ctx->GetU32(6) >>> 3);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(9, ctx->GetS32(3) + 1);
                        do
                        {
                            if (ctx->GetU64(9) != ctx->GetU64(11))
                            {
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                                ctx->SetS32(5, ctx->GetS32(Sp) + 132);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(6, ctx->GetS32(4) + 1);
                                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 132u, ctx->GetU32(3));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(7, ctx->GetS32(14) - 20976);
                                    do
                                    {
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                                    } while (ctx->GetU64(4) != ctx->GetU64(0));
                                }
                            }
                            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1ul : 0ul);
                            ctx->SetS32(9, ctx->GetS32(3) + 1);
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                    // Reloads the key into register 7, because the summing loop reused register 7
                    // as a byte address.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                    ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                }

                // Register 16 becomes the zero-based index, or stays 19 when the key is absent, by
                // the same rule as before.
                ctx->SetS32(16, ctx->GetS32(3) - 1);
                ctx->SetU64(2, ctx->GetU64(3) ^ 19ul);
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(16, ctx->GetU64(3));
                }
                // Register 9 starts at 18, meaning no higher key is present; the search below may
                // replace it.
                ctx->SetS32(3, 19);
                ctx->SetS32(9, 18);
                bool reuseSlot = false;
                // Absent key: looks for the lowest set bitmap bit above the key. The mask is
                // all-ones shifted left by key + 1, so for key 3 it is 0xFFFFFFF0. If key + 1
                // reaches 32, no bit can lie above the key.
                if (ctx->GetU64(16) == ctx->GetU64(3))
                {
                    ctx->SetS32(4, ctx->GetS32(7) + 1);
                    ctx->SetU64(2, ctx->GetU64(4) < 32ul ? 1ul : 0ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, -65536);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(4) & 31));
                        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                        bool anyFree = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        bool bitFound = false;
                        if (anyFree)
                        {
                            // Scans the masked word. While its low byte is zero, it shifts right
                            // by one bit and counts the shift in register 5; once the low byte is
                            // nonzero, the number of its lowest set bit is added. For bit 12
                            // alone, five shifts reach 0x80, bit 7 is lowest, and the result is
                            // 12.
                            ctx->SetS32(6, 7);
                            bool moreBits;
                            do
                            {
                                ctx->SetU64(4, ctx->GetU64(2) & 255ul);
                                bool lowByteSet = ctx->GetU64(4) != ctx->GetU64(0);
                                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
                                if (lowByteSet)
                                {
                                    ctx->SetU64(2, ctx->GetU64(4) & 1ul);
                                    ctx->SetS32(3, 0);
                                    // Tests bits 0 to 6 of the low byte in turn, stopping at the
                                    // first set one with its number in register 3.
                                    for (int bit = 1; bit < 7 && ctx->GetU64(2) == ctx->GetU64(0); bit++)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(4) & (1ul << bit));
                                        ctx->SetS32(3, bit);
                                    }
                                    // If none of bits 0 to 6 is set, bit 7 must be, because the
                                    // byte is nonzero, so register 3 ends as 7 (from register 6)
                                    // rather than 8.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(2, ctx->GetU64(4) & 128ul);
                                        ctx->SetS32(3, 8);
                                        if (ctx->GetU64(2) != 0ul)
                                        {
                                            ctx->SetU64(3, ctx->GetU64(6));
                                        }
                                    }
                                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(3));
                                    bitFound = true;
                                    break;
                                }
                                moreBits = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                            } while (moreBits);
                        }
                        // Finding no set bit leaves the same marker value as the case where key +
                        // 1 is 32 or more.
                        if (!bitFound)
                        {
                            ctx->SetS32(2, -65536);
                            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                        }
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(4, -65536);
                        ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
                    }
                    // The NOR with register 0 is zero only for that marker, so register 9 takes
                    // the found bit number, or keeps 18 when there is none.
                    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
                    ctx->SetS32(3, 19);
                    bool atLastSlot = ctx->GetU64(16) == ctx->GetU64(3);
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(9, ctx->GetU64(4));
                    }
                    // When the key is absent and no higher bit exists, reuseSlot is set and
                    // register 5 receives the current end pointer.
                    if (atLastSlot)
                    {
                        ctx->SetS32(2, 18);
                        if (ctx->GetU64(9) == ctx->GetU64(2))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                            reuseSlot = true;
                        }
                    }
                }

                bool appendInPlace = false;
                bool needsInsert = true;
                // End placement: register 19 is the element count, (end - begin) / 28, and
                // sub_002420E0 gets the header and count + 1. The position is then begin + count *
                // 28 from the reloaded pointers. A direct append is chosen when capacity remains
                // and that position equals end.
                if (reuseSlot)
                {
                    ctx->SetS32(3, -1227161600);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetU64(3, ctx->GetU64(3) | 28087ul);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
                    Mult(ctx, 2, 2, 3);
                    ctx->SetS32(19, ctx->GetS32(2) >> 2);
                    ctx->SetU64(Ra, 2204772ul);
                    ctx->SetS32(5, ctx->GetS32(19) + 1);
                    sub_002420E0(ctx, ram);
                    ctx->SetS32(2, 28);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    Mult(ctx, 2, 19, 2);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    bool full = ctx->GetU64(6) == ctx->GetU64(4);
                    ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
                    appendInPlace = !full && ctx->GetU64(5) == ctx->GetU64(6);
                }
                else
                {
                    // Otherwise checks whether the key's own bit is set; keys of 18 and above
                    // count as clear.
                    ctx->SetU64(2, ctx->GetU64(7) < 18ul ? 1ul : 0ul);
                    ctx->SetU64(3, ctx->GetU64(7) & 31ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    bool occupied = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 28);
                    // Key absent but a higher key is present: that key's index is derived from its
                    // bit in register 9, and the new entry's position is begin plus that index
                    // times 28.
                    if (!occupied)
                    {
                        ctx->SetU64(2, ctx->GetU64(9) < 18ul ? 1ul : 0ul);
                        bool slotInRange = ctx->GetU64(2) != ctx->GetU64(0);
                        // A bit number of 18 or more has no bitmap bit and yields the 19 marker.
                        ctx->SetS32(8, 19);
                        if (!slotInRange)
                        {
                            ctx->SetS32(4, 19);
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 48u, ctx->GetU32(18));
                            ctx->SetU64(6, ctx->GetU64(9) & 31ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(6));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                            ctx->SetS32(2, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            bool slotBitSet = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(3, 31);
                            if (slotBitSet)
                            {
                                ctx->SetS32(2, -65536);
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                                ctx->SetS32(5, 4849664);
                                ctx->SetS32(4, (int)ctx->GetU32(9) >>> 5);
                                ctx->SetS32(13, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                                ctx->SetS32(11, ctx->GetS32(4) + 1);
                                ctx->SetU64(14, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetS32(10, ctx->GetS32(5) - 20976);
                                ctx->SetS32(12, (int)ctx->GetU32(6) >>> 3);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(9, ctx->GetS32(3) + 1);
                                do
                                {
                                    if (ctx->GetU64(9) != ctx->GetU64(11))
                                    {
                                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                                        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                                        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                                        ctx->SetS32(5, ctx->GetS32(Sp) + 136);
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                        ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(5));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(6, ctx->GetS32(4) + 1);
                                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 136u, ctx->GetU32(3));
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(7, ctx->GetS32(14) - 20976);
                                            do
                                            {
                                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                                ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                                            } while (ctx->GetU64(4) != ctx->GetU64(0));
                                        }
                                    }
                                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1ul : 0ul);
                                    ctx->SetS32(9, ctx->GetS32(3) + 1);
                                } while (ctx->GetU64(2) != ctx->GetU64(0));
                            }
                            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                        }

                        // Register 3 becomes the higher key's zero-based index, with 19 kept
                        // unchanged.
                        ctx->SetU64(2, ctx->GetU64(4) ^ 19ul);
                        ctx->SetS32(3, ctx->GetS32(4) - 1);
                        if (ctx->GetU64(2) == 0ul)
                        {
                            ctx->SetU64(3, ctx->GetU64(4));
                        }
                        // Turns the index into a byte offset (times 28) and back into an index in
                        // register 19 with the multiply-and-shift, and computes the element count
                        // in register 5 the same way. For example, index 2 gives offset 56 and
                        // register 19 = 2. sub_002420E0 then receives the header and count + 1.
                        ctx->SetS32(16, 28);
                        Mult(ctx, 3, 3, 16);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                        ctx->SetS32(2, -1227161600);
                        ctx->SetU64(2, ctx->GetU64(2) | 28087ul);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
                        Mult(ctx, 5, 5, 2);
                        Mult(ctx, 3, 3, 2);
                        ctx->SetS32(5, ctx->GetS32(5) >> 2);
                        ctx->SetS32(19, ctx->GetS32(3) >> 2);
                        ctx->SetU64(Ra, 2204528ul);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        sub_002420E0(ctx, ram);
                        // After the call, the position is begin + register 19 * 28 from the
                        // reloaded begin. A direct append is chosen only when capacity remains and
                        // the position equals the end pointer.
                        Mult(ctx, 16, 19, 16);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                        bool full = ctx->GetU64(4) == ctx->GetU64(3);
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(16));
                        if (!full)
                        {
                            appendInPlace = ctx->GetU64(5) == ctx->GetU64(4);
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        // Key already present: register 3 is begin + index * 28, the existing
                        // entry. Unless that is the temporary itself, its first 12 bytes are
                        // overwritten from sp+68, and sub_00242310 is called with the entry's
                        // nested triple (entry + 12) and the temporary's triple at sp+80.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        Mult(ctx, 2, 16, 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        bool isCurrent = ctx->GetU64(3) == ctx->GetU64(17);
                        ctx->SetS32(4, ctx->GetS32(3) + 12);
                        if (!isCurrent)
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(Sp) + 75u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(Sp) + 68u);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 76u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(8));
                            ctx->SetU64(Ra, 2204684ul);
                            ctx->SetS32(5, ctx->GetS32(Sp) + 80);
                            sub_00242310(ctx, ram);
                        }
                        // Result record: table, header, slot = key, index = existing index, and
                        // flag 0 at sp+112. No bitmap change or insert follows.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(22));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 104u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 96u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 100u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 108u, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 56u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 60u, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 112u, ctx->GetU32(0));
                        needsInsert = false;
                    }
                }

                // Insertion for both non-present cases, using the position from either the end
                // placement or the higher key's index.
                if (needsInsert)
                {
                    // The same direct append and nested-triple copy as in the earlier branch, from
                    // the temporary at sp+68 and sp+80.
                    if (appendInPlace)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 28);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(Sp) + 75u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(Sp) + 68u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 76u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 80u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(2) >> 1);
                        bool hasData = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(17, ctx->GetS32(4) + 12);
                        if (hasData)
                        {
                            ctx->SetS32(16, (int)ctx->GetU32(2) << 1);
                            ctx->SetS32(4, ctx->GetS32(4) + 24);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 2);
                            ctx->SetU64(Ra, 2204912ul);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001249B0(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                        ctx->SetU64(Ra, 2204972ul);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                    }
                    else
                    {
                        // Otherwise sub_002424C0 receives the header, the position pointer left in
                        // register 5 and the temporary at sp+68.
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(Ra, 2204820ul);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_002424C0(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                    }

                    // Sets the key's bitmap bit, as after the first insert, for keys under 18.
                    ctx->SetU64(2, ctx->GetU64(4) < 18ul ? 1ul : 0ul);
                    ctx->SetU64(4, ctx->GetU64(4) & 31ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(4) & 31));
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                    }
                    // Result record: table, header, slot = key, index = register 19, and flag 1 at
                    // sp+112; sp+48 mirrors the first four words.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 64u));
                    ctx->SetS32(5, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(22));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 104u, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 96u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 100u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 108u, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 112u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 56u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 60u, ctx->GetU32(19));
                }
            }

            // Every miss path ends here. The key is stored back at sp+32, and its index is derived
            // once more from the bitmap, which now includes any bit just set, to locate the entry
            // to return.
            ctx->SetS32(12, ctx->GetS32(30) + 2232);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 32u, ctx->GetU32(23));
            ctx->SetU64(2, ctx->GetU64(23) < 18ul ? 1ul : 0ul);
            bool idInRange = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(8, 19);
            if (!idInRange)
            {
                ctx->SetS32(5, 19);
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 48u, ctx->GetU32(12));
                ctx->SetU64(6, ctx->GetU64(23) & 31ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool idBitSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, 31);
                if (idBitSet)
                {
                    // The same summing scheme, with the base in register 12, the mask in 14, the
                    // byte index in 13, the table in 10 and 15, and the parking word at sp+140.
                    ctx->SetS32(2, -65536);
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    ctx->SetS32(5, 4849664);
                    ctx->SetS32(4, (int)ctx->GetU32(23) >>> 5);
                    ctx->SetS32(14, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(3) & 31));
                    ctx->SetS32(11, ctx->GetS32(4) + 1);
                    ctx->SetU64(15, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(10, ctx->GetS32(5) - 20976);
                    ctx->SetS32(13, (int)ctx->GetU32(6) >>> 3);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, ctx->GetS32(3) + 1);
                    do
                    {
                        if (ctx->GetU64(9) != ctx->GetU64(11))
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                            ctx->SetS32(3, ctx->GetS32(12) + ctx->GetS32(3));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                            ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
                            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(10));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                            ctx->SetS32(5, ctx->GetS32(Sp) + 140);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(12));
                            ctx->SetS32(4, ctx->GetS32(13) + ctx->GetS32(5));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(6, ctx->GetS32(4) + 1);
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(14));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 140u, ctx->GetU32(3));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(7, ctx->GetS32(15) - 20976);
                                do
                                {
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                    ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                                } while (ctx->GetU64(4) != ctx->GetU64(0));
                            }
                        }
                        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1ul : 0ul);
                        ctx->SetS32(9, ctx->GetS32(3) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
            }

            // Index = sum - 1, or 19 if the key's bit is clear.
            ctx->SetS32(4, ctx->GetS32(5) - 1);
            ctx->SetU64(2, ctx->GetU64(5) ^ 19ul);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(5, ctx->GetU64(4));
            }
            // Register 16 = begin + index * 28 is the pointer returned in register 2; index 0
            // returns begin itself.
            ctx->SetS32(3, 28);
            Mult(ctx, 3, 5, 3);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 80u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
            ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(3));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                do
                {
                    ctx->SetS32(5, ctx->GetS32(5) + 2);
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // When the temporary's nested begin pointer is non-null, it is passed to sub_003C0540.
            // Register 2 is reloaded afterwards so the return value stays the entry pointer.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(Ra, 2205468ul);
                sub_003C0540(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }

        // Restores the nine saved 128-bit registers and Ra from the prologue's offsets, pops the
        // 304-byte frame, and hands control back through the dispatcher at the saved return
        // address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 160u));
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 144u));
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));

        // Three-operand multiply: the signed 64-bit product of rs and rt is split so that LO gets
        // the low 32 bits and HI the high 32 bits, each sign-extended, and rd also receives the
        // low 32 bits. For example, 3 * 28 puts 84 in rd, and a byte offset times the divisor
        // constant wraps modulo 2^32, as the division by 28 requires.
        static void Mult(CpuContext* cpu, int rd, int rs, int rt)
        {
            long product = (long)cpu->GetS32(rs) * (long)cpu->GetS32(rt);
            cpu->LO = (ulong)(int)product;
            cpu->HI = (ulong)(int)(product >> 32);
            cpu->SetS32(rd, (int)product);
        }
    }
}
