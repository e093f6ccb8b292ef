/*
 * Implements five routines that work on a CpuContext and an emulated RAM byte array. Each routine
 * takes arguments in registers 4 to 7 and returns its result in register 2. Register 29 serves as
 * a stack pointer into RAM, and register 31 holds the return address handed to
 * RuntimeDispatcher.OnReturn. sub_001B3D90 and sub_001B3E98 resolve a 16-bit key through the
 * sub_001E57xx/58xx helpers, calling sub_001E58A0 when the resolved position needs it.
 * sub_001B3E98, sub_001B3FF8 and sub_001B4088 walk two circular lists whose sentinels sit at
 * offsets 9652 and 14476 from a base address, returning the matching record or 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a base address in register 4 and a 16-bit key in register 5, and returns a value
        /// in register 2. The path depends on the word at address 4784128 + 9132. A nonzero word
        /// yields a 0/1 comparison result. A zero word yields a word read from the entry resolved
        /// for the key.
        /// </summary>
        public static unsafe void sub_001B3D90(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this address, the body is skipped and the method
            // returns without touching the stack.
            if (RuntimeDispatcher.CheckEntry(0x1B3D90, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
            (*ctx).SetS32(2, 4784128);
            // After the 192-byte frame is opened, registers 16, 17 and 18 are saved as 128-bit
            // values and register 31 as a 64-bit value, at offsets 176, 160, 144 and 128. The
            // calls below can overwrite these registers, so the epilogue reloads all four from the
            // same offsets before releasing the frame.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 9132u));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetU64(31));
            // b0 is true when the global word is zero. Zero selects the branch that resolves the
            // key; nonzero selects the branch that compares two words.
            bool b0 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            // The low 16 bits of register 5 are kept at sp+0 as the key. Later steps reread it as
            // a signed halfword for comparison and as an unsigned halfword when building a record.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)(*ctx).GetU32(5));
            if (!b0)
            {
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x1B3DC8ul);
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // sub_001E5918 is called with the slot sp+16, the base address and the key's
                // address sp+0.
                sub_001E5918(ctx, ram);
                (*ctx).SetS32(5, (*ctx).GetS32(17) + 4);
                (*ctx).SetU64(31, 0x1B3DD4ul);
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                // sub_001E5700 is called with sp+32 and base+4, and the words at sp+16 and sp+32
                // are then compared. The XOR followed by the unsigned 0 < x test gives 1 when they
                // differ and 0 when they are equal: words 8 and 8 give 0, while 8 and 12 give 1.
                sub_001E5700(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                (*ctx).SetU64(2, (*ctx).GetU64(2) ^ (*ctx).GetU64(3));
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0));
            }
            else
            {
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                (*ctx).SetU64(18, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x1B3DFCul);
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // Register 18 keeps the frame address so the key at sp+0 can be reread after the
                // calls. sub_001E5860 receives the slot sp+48, the base address and the key's
                // address.
                sub_001E5860(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
                (*ctx).SetU64(31, 0x1B3E0Cul);
                (*ctx).SetS32(5, (*ctx).GetS32(17) + 4);
                // Register 16 was just cleared and acts as a flag. It becomes 1 when the word at
                // sp+48 equals the word this call leaves at sp+64, or when the key is below the
                // entry's halfword.
                sub_001E5700(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                // Equal words set the flag directly, without calling sub_001E5780.
                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                {
                    (*ctx).SetS32(16, 1);
                }
                else
                {
                    (*ctx).SetU64(31, 0x1B3E24ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                    // sub_001E5780 leaves an address in register 2, and the halfword there is
                    // compared, signed, with the key. For key 5 and entry halfword 7, the test 5 <
                    // 7 sets the flag. An entry halfword of 5 or less leaves the flag at 0.
                    sub_001E5780(ctx, ram);
                    (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                    (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(3) ? 1 : 0));
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(16, 1);
                    }
                }
                // The flag is captured in b1 before register 16 is reused for the frame address
                // sp+80, so this order must be kept.
                bool b1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 80);
                if (!b1)
                {
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 96);
                    (*ctx).SetU64(31, 0x1B3E4Cul);
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 48);
                    // With the flag set, sub_001E5710 is called with the output slot sp+96 and the
                    // slot sp+48.
                    sub_001E5710(ctx, ram);
                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18)));
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // An 8-byte record is assembled at sp+112: the key as an unsigned halfword at
                    // offset 0 and a zero word at offset 4.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116u, (*ctx).GetU32(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 112u, (ushort)(*ctx).GetU32(3));
                    (*ctx).SetS32(6, (*ctx).GetS32(29) + 96);
                    (*ctx).SetU64(31, 0x1B3E6Cul);
                    (*ctx).SetS32(7, (*ctx).GetS32(29) + 112);
                    // sub_001E58A0 receives sp+80, the base address, the position at sp+96 and the
                    // record at sp+112. The word found at sp+80 afterwards replaces the slot at
                    // sp+48, so the shared tail below reads from it.
                    sub_001E58A0(ctx, ram);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(2));
                }
                (*ctx).SetU64(31, 0x1B3E7Cul);
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                // Whether or not sub_001E58A0 ran, sub_001E5780 resolves the slot at sp+48 to an
                // address. The word 4 bytes past that address becomes the result in register 2.
                sub_001E5780(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
            // Registers 16 to 18 and 31 are reloaded and the frame released before this call, so
            // OnReturn receives the caller's return address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Takes a base address in register 4 and a 16-bit key in register 5. It resolves the key
        /// with the same helper sequence as the zero branch of sub_001B3D90. It then uses the word
        /// at offset 4 of the resolved entry to choose which list to scan for a record whose first
        /// halfword equals the key. The record's address is returned in register 2, or 0 when the
        /// chosen list has none.
        /// </summary>
        public static unsafe void sub_001B3E98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1B3E98, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
            // The 160-byte frame saves registers 17, 16 and 31 at sp+128, sp+144 and sp+112. It
            // also holds the key at sp+16, the visited list node at sp+0, and working slots at
            // sp+32 and sp+48.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(17));
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 16);
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 16u, (ushort)(*ctx).GetU32(5));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(16));
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetU64(31));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // sp+0 is zeroed here. During the list walks it holds the node being visited.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            (*ctx).SetU64(31, 0x1B3EC8ul);
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 16 is cleared first so it can serve as the flag. sub_001E5860 gets the slot
            // sp+32, the base address and the key's address sp+16.
            sub_001E5860(ctx, ram);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
            (*ctx).SetU64(31, 0x1B3ED4ul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 4);
            sub_001E5700(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
            // The flag is set when the words at sp+32 and sp+48 match. Otherwise it is set when
            // the key is less than the signed halfword at the address sub_001E5780 returns for
            // sp+32.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(16, 1);
            }
            else
            {
                (*ctx).SetU64(31, 0x1B3EECul);
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                sub_001E5780(ctx, ram);
                (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(3) ? 1 : 0));
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(16, 1);
                }
            }
            // The flag is read into b2 before register 16 is overwritten with sp+64.
            bool b2 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 64);
            if (!b2)
            {
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 80);
                (*ctx).SetU64(31, 0x1B3F14ul);
                (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                sub_001E5710(ctx, ram);
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // The record passed to sub_001E58A0 is built at sp+96: the key halfword at offset
                // 0 and a zero word at offset 4. The word found at sp+64 after the call replaces
                // the slot at sp+32.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 100u, (*ctx).GetU32(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 96u, (ushort)(*ctx).GetU32(3));
                (*ctx).SetS32(6, (*ctx).GetS32(29) + 80);
                (*ctx).SetU64(31, 0x1B3F34ul);
                (*ctx).SetS32(7, (*ctx).GetS32(29) + 96);
                sub_001E58A0(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(2));
            }
            (*ctx).SetU64(31, 0x1B3F44ul);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
            // Register 3 gets the word at offset 4 of the resolved entry, and register 2 is set to
            // 1 for the test. A value of 1 selects the list anchored at base+9652; any other
            // value, such as 0 or 2, selects the list at base+14476.
            sub_001E5780(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(2, 1);
            // found records whether either walk matched. Without it, register 2 would not be
            // cleared to 0 after a walk that ends at the sentinel.
            bool found = false;
            if ((*ctx).GetU64(3) != (*ctx).GetU64(2))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 14476u));
                (*ctx).SetS32(4, (*ctx).GetS32(17) + 14476);
                // sp+32 now holds the sentinel address, and the first link, read from the sentinel
                // itself, goes to sp+0. When that link points back at the sentinel, the list is
                // empty and the loop is skipped.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                bool b6 = (*ctx).GetU64(2) == (*ctx).GetU64(4);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                if (!b6)
                {
                    (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 16u));
                    bool b7;
                    // Each pass takes the node at sp+0, loads the record address at node+8, and
                    // compares the record's first signed halfword with the key. On a match,
                    // register 2 holds the record address. Otherwise the node is kept at sp+48,
                    // the word at node+0 becomes the next node, and the walk stops on reaching the
                    // sentinel.
                    do
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6)));
                        bool b8 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                        (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        if (b8)
                        {
                            found = true;
                            break;
                        }
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(3));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                        b7 = (*ctx).GetU64(2) != (*ctx).GetU64(4);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                    } while (b7);
                }
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 9652u));
                (*ctx).SetS32(4, (*ctx).GetS32(17) + 9652);
                // This branch performs the same walk over the list anchored at base+9652.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                bool b3 = (*ctx).GetU64(2) == (*ctx).GetU64(4);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                if (!b3)
                {
                    (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 16u));
                    bool b4;
                    do
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6)));
                        bool b5 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                        (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        if (b5)
                        {
                            found = true;
                            break;
                        }
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(3));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                        b4 = (*ctx).GetU64(2) != (*ctx).GetU64(4);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                    } while (b4);
                }
            }
            // An empty list, or a walk back to the sentinel without a match, leaves register 2 at
            // 0.
            if (!found)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Searches two circular lists hanging off the base address in register 4: first the one
        /// with its sentinel at base+9652, then the one at base+14476. It looks for a record whose
        /// word at offset 4 equals register 5 and returns that record's address in register 2, or
        /// 0. It calls nothing, so register 31 is never saved. The 64-byte frame holds only the
        /// current node at sp+0, the sentinel at sp+16, and the previous node at sp+32 or sp+48.
        /// </summary>
        public static unsafe void sub_001B3FF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1B3FF8, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 9652u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            (*ctx).SetS32(3, (*ctx).GetS32(4) + 9652);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(3));
            // b9 is true when the sentinel's link points at itself. In that case the first list is
            // empty and only the second is searched.
            bool b9 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
            bool found = false;
            if (!b9)
            {
                (*ctx).SetU64(7, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                bool b10;
                // Register 7 holds the first sentinel for the loop's end test. Each pass follows
                // node+8 to the record and compares its word at offset 4 with register 5. A match
                // leaves the record address in register 2.
                do
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                    bool b11 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                    if (b11)
                    {
                        found = true;
                        break;
                    }
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(3));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(7));
                    b10 = (*ctx).GetU64(2) != (*ctx).GetU64(7);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                } while (b10);
            }

            // The second search tests for the sentinel at the top of each pass, so an empty list
            // or a completed walk sets register 2 to 0 at once. Register 4 is replaced by the
            // second sentinel's address, so the base is no longer in register 4 afterwards.
            if (!found)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 14476u));
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 14476);
                while (true)
                {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(4));
                    bool b12 = (*ctx).GetU64(2) != (*ctx).GetU64(4);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                    if (!b12)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        break;
                    }
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                    // A mismatch stores the node at sp+48 and moves to the word at node+0. A match
                    // returns the record address.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(5))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(3));
                    }
                    else
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        break;
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                }
            }

            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Works like sub_001B3FF8 but matches on two halfword fields: the record's signed halfword
        /// at offset 2 must equal 2, and its signed halfword at offset 8 must equal the key in
        /// register 5. It searches the list at base+9652 and then the one at base+14476. It returns
        /// the record address in register 2, or 0.
        /// </summary>
        public static unsafe void sub_001B4088(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1B4088, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 9652u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 16);
            (*ctx).SetS32(3, (*ctx).GetS32(4) + 9652);
            (*ctx).SetS32(5, (*ctx).GetS32(5) >> 16);
            // The shift left and arithmetic shift right by 16 above cut register 5 to its low 16
            // bits, sign-extended, so it matches the signed halfword loads. For example, 0x1FFFF
            // becomes -1 and 0x12345 becomes 9029.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(3));
            bool b13 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
            bool found = false;
            if (!b13)
            {
                (*ctx).SetU64(7, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                (*ctx).SetS32(8, 2);
                bool b16;
                // Register 7 holds the sentinel and register 8 the constant 2 for the test at
                // offset 2. Only records that pass that test have their offset-8 halfword compared
                // with the key.
                do
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                    (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 2u));
                    // A record whose offset-2 halfword is not 2 is skipped without reading offset
                    // 8. Both non-matching cases store the node at sp+32 before advancing.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(8))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(3));
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 8u));
                        bool b15 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                        (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        if (b15)
                        {
                            found = true;
                            break;
                        }
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(3));
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(7));
                    b16 = (*ctx).GetU64(2) != (*ctx).GetU64(7);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                } while (b16);
            }
            // Only when the first list yields nothing is the second list, at base+14476, searched
            // the same way. Here register 7 is reused for the constant 2 and register 4 for the
            // sentinel.
            if (!found)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 14476u));
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 14476);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(4));
                bool b14 = (*ctx).GetU64(2) == (*ctx).GetU64(4);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                // An empty second list skips the loop, and the result falls to 0 below.
                if (!b14)
                {
                    (*ctx).SetS32(7, 2);
                    bool b17;
                    do
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 2u));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(7))
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(3));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 8u));
                            if ((*ctx).GetU64(2) != (*ctx).GetU64(5))
                            {
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(3));
                            }
                            else
                            {
                                (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                                found = true;
                                break;
                            }
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(4));
                        b17 = (*ctx).GetU64(2) != (*ctx).GetU64(4);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                    } while (b17);
                }
                // Reaching this point without a match in either list sets register 2 to 0.
                if (!found)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Has no body of its own beyond the CheckEntry test. It raises register 29 by 64 and
        /// invokes sub_001B4150 directly with the same context, without calling OnReturn. Whatever
        /// sub_001B4150 leaves in the registers is therefore what the caller sees.
        /// </summary>
        public static unsafe void sub_001B4148(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1B4148, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // The stack adjustment comes before this call, so sub_001B4150 sees the raised stack
            // pointer.
            sub_001B4150(ctx, ram);
        }
    }
}
