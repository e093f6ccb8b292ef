/*
 * Maps a 16-bit index, taken from the low half of register 4, to either zero or an address inside
 * a run of 28-byte entries, returning it in register 2. It builds a four-word record on the stack
 * at offset 16 from two words near a fixed base and fills its last two words by one of two routes.
 * The fallback route stores 18 and a scaled difference of two stored words. The index route
 * applies only when sub_00256D68 returns zero, the index is below 18 and its bit is set; it stores
 * the index itself and a value derived from table lookups over the lower bits. A second record
 * built with the fallback values at offset 48 is compared with a copy of the first: a match
 * returns zero, otherwise the result is the pointer at the second word plus 28 times the fourth
 * word.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel through ctx registers and ram rather than C# parameters:
    /// register 4 carries the index in, and register 2 carries the result out.
    /// </summary>
    public static unsafe void sub_00219860(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry the method returns before the 176-byte frame is
        // reserved, so nothing below runs and the stack pointer is unchanged.
        if (RuntimeDispatcher.CheckEntry(2201696u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
        (*ctx).SetU64(4, (*ctx).GetU64(4) & 65535ul);
        // Registers 16 to 20 are saved as full 128-bit values at offsets 96 to 160 and restored
        // from the same slots at the end; offsets 0 to 79 hold the records, the saved index and
        // scratch bytes.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16));
        (*ctx).SetS32(16, 5308416);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19));
        (*ctx).SetS32(19, (*ctx).GetS32(16) + 2232);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20));
        (*ctx).SetS32(18, (*ctx).GetS32(19) + 4);
        (*ctx).SetS32(20, 18);
        // The masked index is parked at offset 32 because register 4 is reused as the call
        // argument; later steps read it back from here.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17));
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // These four words are later overwritten by the copy of the first record, before anything
        // reads them.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(20));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetU32(0));
        // The caller's return address is kept here and reloaded just before OnReturn.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2201776ul);
        (*ctx).SetS32(17, (*ctx).GetS32(29) + 16);
        // Called with register 4 holding register 18's value; a nonzero result in register 2 sends
        // control straight to the fallback record.
        sub_00256D68(ctx, ram);
        bool jumpCond_00219908_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(12, (*ctx).GetS32(29) + 48);
        // skipProduct is set only when the index-based record is already complete, so the shared
        // multiply below fills the fourth word in every other case.
        bool skipProduct = false;
        if (!jumpCond_00219908_0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
            (*ctx).SetS32(3, -1227161600);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 28087ul);
            // Fallback record: the first word is register 19 and the third word is 18; the second
            // word and the multiplied difference are written after the branch.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(19));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(20));
        }
        else
        {
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < 18ul ? 1 : 0));
            // Indexes of 18 or more skip the bit work and take the value 19, which routes them to
            // the fallback record below.
            bool jumpCond_00219964_0 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(8, 19);
            if (!jumpCond_00219964_0)
            {
                (*ctx).SetS32(5, 19);
                (*ctx).SetS32(12, (*ctx).GetS32(29) + 48);
            }
            else
            {
                // Offsets 48 and 52 briefly hold the base address and the index modulo 32; they
                // are read straight back and later overwritten by the end record.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(19));
                (*ctx).SetS32(2, (*ctx).GetS32(29) + 48);
                (*ctx).SetU64(6, (*ctx).GetU64(5) & 31ul);
                (*ctx).SetU64(12, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetU32(6));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 52u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                (*ctx).SetU64(3, (*ctx).GetU64(3) & 31ul);
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >>> ((int)(*ctx).GetU32(3) & 31));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                // Tests bit (index & 31) of the word stored at the base address; for example,
                // index 10 tests bit 10. A clear bit leaves register 8 at 19, so the count also
                // becomes 19 and the fallback record is used.
                bool jumpCond_00219964_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, 31);
                // Scan setup: register 14 masks the low (index & 31)+1 bits (index 10 gives
                // 0x7FF), register 13 is the offset of the last byte to scan (10 >> 3 = 1, so two
                // bytes), register 11 is index >> 5 plus one, and register 8 is a running sum
                // starting at 0.
                if (!jumpCond_00219964_1)
                {
                    (*ctx).SetS32(2, -65536);
                    (*ctx).SetS32(4, (int)(*ctx).GetU32(5) >>> 5);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(6));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535ul);
                    (*ctx).SetS32(5, 4849664);
                    (*ctx).SetS32(14, (int)(*ctx).GetU32(2) >>> ((int)(*ctx).GetU32(3) & 31));
                    (*ctx).SetS32(11, (*ctx).GetS32(4) + 1);
                    (*ctx).SetU64(15, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                    (*ctx).SetS32(10, (*ctx).GetS32(5) + -20976);
                    (*ctx).SetS32(13, (int)(*ctx).GetU32(6) >>> 3);
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(9, (*ctx).GetS32(3) + 1);
                    bool jumpCond_00219A3C_0;
                    // Each pass handles the word at base + 4*i, with register 9 holding i+1; the
                    // pass where register 9 equals register 11 is the final, masked word. With an
                    // index below 18, index >> 5 is 0, so there is one pass and it takes the
                    // masked branch.
                    do
                    {
                        bool jumpCond_00219DC4_0 = !((*ctx).GetU64(9) == (*ctx).GetU64(11));
                        // For a full word, each of its four bytes indexes a byte table at register
                        // 10, and the four table bytes are added to the sum.
                        if (jumpCond_00219DC4_0)
                        {
                            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                            (*ctx).SetS32(3, (*ctx).GetS32(19) + (*ctx).GetS32(3));
                            (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
                            (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 1u));
                            (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 2u));
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(10));
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(10));
                            (*ctx).SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 3u));
                            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4)));
                            (*ctx).SetS32(7, (*ctx).GetS32(7) + (*ctx).GetS32(10));
                            (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5)));
                            (*ctx).SetS32(6, (*ctx).GetS32(6) + (*ctx).GetS32(10));
                            (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7)));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                            (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6)));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                            (*ctx).SetS32(8, (*ctx).GetS32(8) + (*ctx).GetS32(2));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);
                            (*ctx).SetS32(5, (*ctx).GetS32(29) + 64);
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(19));
                            (*ctx).SetS32(4, (*ctx).GetS32(13) + (*ctx).GetS32(5));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                            (*ctx).SetS32(6, (*ctx).GetS32(4) + 1);
                            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(6) ? 1 : 0));
                            (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(14));
                            bool jumpCond_002199C0_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            // The masked word goes to offset 64 so its bytes can be read one at a
                            // time, lowest bits first.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(3));
                            // Register 6 is one past the last byte to scan, and register 13 is at
                            // most 3, so this test holds for every index and the inner loop reads
                            // at least one byte.
                            if (!jumpCond_002199C0_0)
                            {
                                (*ctx).SetS32(7, (*ctx).GetS32(15) + -20976);
                                bool jumpCond_002199DC_0;
                                // Reads the bytes from offset 64 through 64 plus register 13,
                                // looks each one up in the same table as register 10 (register 15
                                // minus 20976), and adds the results to register 8.
                                do
                                {
                                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5)));
                                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(7));
                                    (*ctx).SetU64(4, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(6) ? 1 : 0));
                                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                                    jumpCond_002199DC_0 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(8, (*ctx).GetS32(8) + (*ctx).GetS32(3));
                                } while (jumpCond_002199DC_0);
                            }
                        }
                        (*ctx).SetU64(3, (*ctx).GetU64(9) + (*ctx).GetU64(0));
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(11) ? 1 : 0));
                        // A signed comparison of the finished index against the word count decides
                        // whether another word follows.
                        jumpCond_00219A3C_0 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(9, (*ctx).GetS32(3) + 1);
                    } while (jumpCond_00219A3C_0);
                }
                (*ctx).SetU64(5, (*ctx).GetU64(8) + (*ctx).GetU64(0));
            }
            (*ctx).SetS32(2, (*ctx).GetS32(5) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(5) ^ 19ul);
            // A count other than 19 is lowered by one, while 19 stays as it is; so a sum of 5
            // yields 4, and the 19 set for large indexes or clear bits is kept. A sum of 20 also
            // becomes 19.
            if ((*ctx).GetU64(3) != 0ul)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(2));
            }
            (*ctx).SetS32(4, 19);
            bool jumpCond_00219A60_0 = (*ctx).GetU64(5) == (*ctx).GetU64(4);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            // Any value other than 19 builds the index-based record: the two base addresses first,
            // then the masked index, then the adjusted count.
            if (!jumpCond_00219A60_0)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(18));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(19));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 28u, (*ctx).GetU32(5));
                skipProduct = true;
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                (*ctx).SetS32(3, -1227161600);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 28087ul);
                (*ctx).SetS32(4, 18);
                // These are the same fallback values as the branch taken when sub_00256D68 returns
                // nonzero.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(19));
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(4));
            }
        }
        if (!skipProduct)
        {
            // The fourth fallback word is the difference between the words at register 18 + 4 and
            // register 19 + 4, times the constant in register 3. Only the low 32 bits are kept,
            // then shifted right arithmetically by two; LO and HI mirror the guest multiply.
            long mult2 = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)(int)mult2;
            (*ctx).HI = (ulong)(int)(mult2 >> 32);
            (*ctx).SetS32(2, (int)mult2);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(18));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 28u, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 2232);
        (*ctx).SetS32(4, -1227161600);
        (*ctx).SetS32(7, (*ctx).GetS32(3) + 4);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4u));
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 28087ul);
        // Copies the 16-byte record at offset 16 to offset 0 through 64-bit unaligned load and
        // store pairs. This overwrites registers 5 and 8, and register 5 is reset to zero
        // afterwards.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 8u);
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(6));
        // The end record at offset 48 is rebuilt from fresh reads with the fallback formula: base,
        // base + 4, 18, and the scaled difference.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(3));
        long mult4 = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(4);
        (*ctx).LO = (ulong)(int)mult4;
        (*ctx).HI = (ulong)(int)(mult4 >> 32);
        (*ctx).SetS32(2, (int)mult4);
        (*ctx).SetS32(5, 18);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(12) + 8u, (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(12) + 4u, (*ctx).GetU32(7));
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
        // The records count as equal only when both their first words and their third words match;
        // the second and fourth words are never compared.
        bool jumpCond_00219AF8_0 = !((*ctx).GetU64(4) == (*ctx).GetU64(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 60u, (*ctx).GetU32(2));
        bool sameEntry = false;
        if (!jumpCond_00219AF8_0)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 56u));
            sameEntry = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        }
        if (!sameEntry)
        {
            (*ctx).SetS32(5, 1);
        }
        // Register 5 ends as 0 for equal records and 1 otherwise, which selects the result.
        bool jumpCond_00219B00_0 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 12u));
        // When the copy matches the end record, the result is zero.
        if (!jumpCond_00219B00_0)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(2, 28);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
            // Otherwise the result is the pointer loaded from the record's second word plus 28
            // times its fourth word; a fourth word of 3 gives an offset of 84.
            long mult5 = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)mult5;
            (*ctx).HI = (ulong)(int)(mult5 >> 32);
            (*ctx).SetS32(3, (int)mult5);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
        // Registers 16 to 20, 31 and the stack pointer are all restored first, so the dispatcher
        // resumes at the saved return address with the caller's state intact.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
