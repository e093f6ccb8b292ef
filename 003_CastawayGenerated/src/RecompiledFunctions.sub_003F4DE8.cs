/*
 * Walks a table of one-byte slot indices held by the object in register 4, from the last slot down
 * to the first, and handles each slot according to its byte. A byte of -1 means the slot is free:
 * those slots are squeezed out of the table, the count is lowered, each moved record gets its new
 * position written into its flags word, and the scan restarts from the new end. For a used slot,
 * the byte selects a 208-byte record. The code fills a 12-byte stack descriptor for that record
 * and either calls sub_003EFA58 on it or calls an indirect callback taken from the record. After
 * sub_003EFA58, a partner record found through a linked list is handled the same way, and both are
 * paired through sub_003EF548. The caller's buffers in registers 5 and 6 carry the last descriptor
 * and record from one used slot to the next, and the register-9 selector alternates between two
 * buffer pairs.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003F4DE8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry point, the function returns before any register
        // or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x003F4DE8u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 192-byte frame holds the current-record descriptor
        // at sp+0..11, the partner descriptor at sp+16..27, the return address at sp+32 and the
        // saved 128-bit registers from sp+48 upward.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Register 9 selects between two buffer pairs and starts at 0 on every call. Only the
        // used-slot branch changes it, toggling it between 0 and 1.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // These registers are overwritten below and restored from the same offsets just before
        // returning, so calls made from here see them intact.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        // Register 16 keeps the object across all calls. Its fields used here are the slot count
        // at +116, the slot-byte array pointer at +120, the record table base at +76, and words at
        // +44 and +12 passed to callbacks.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        // Register 22 points to a word that holds the previously handled record; the word is read
        // at 360 and overwritten at 380.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        // The return address register is saved because every call below reloads it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
        // The scan starts at count-1; a count of 4, for example, starts at slot 3.
        ctx->SetS32(6, ctx->GetS32(2) + -1);
        // A count of zero or less makes the index negative, so the whole table walk is skipped.
        bool tableEmpty = ctx->GetS64(6) < 0;
        // Register 23 points to a 12-byte buffer that receives each used slot's descriptor at
        // 374-377 and is passed to sub_003EF548 at 365.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        if (!tableEmpty)
        {
            ctx->SetS32(2, 5767168);
            // Register 30 is the fixed base of the two 8192-byte buffers that register 9 selects
            // between at 127-129.
            ctx->SetS32(30, ctx->GetS32(2) + -18864);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
            while (true)
            {
                ctx->SetS32(4, -1);
                // Register 7 is the address of the current slot byte; the used-slot branch reads
                // it again at 139.
                ctx->SetS32(7, ctx->GetS32(2) + ctx->GetS32(6));
                // The byte is read sign-extended, so a stored 0xFF compares equal to the -1 in
                // register 4.
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                bool slotUsed = ctx->GetU64(3) != ctx->GetU64(4);
                // This value is the high part of the address that 126 completes in the used-slot
                // branch.
                ctx->SetS32(4, 5767168);
                if (!slotUsed)
                {
                    // Free-slot branch: the count is read again, and the array is compacted
                    // scanning down from count-1, with register 4 holding the count as the upper
                    // bound.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                    ctx->SetS32(5, ctx->GetS32(2) + -1);
                    bool noEntries = ctx->GetS64(5) < 0;
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!noEntries)
                    {
                        // Register 12 holds -1 for the free-slot test inside the compaction loop.
                        ctx->SetS32(12, -1);
                        bool moreEntries;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            bool entryUsed = ctx->GetU64(3) != ctx->GetU64(12);
                            // The next lower index is taken before any shifting, so the scan keeps
                            // moving down even after entries above it move.
                            ctx->SetS32(10, ctx->GetS32(5) + -1);
                            if (!entryUsed)
                            {
                                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(4) + -1);
                                // A free slot is shifted out only if it lies below count-1. With a
                                // count of 4 and slot 3 free, 3<3 is false, so only the count
                                // drops.
                                ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(2) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                                }
                                else
                                {
                                    // 1073676288 OR 65535 gives a mask that keeps the low 30 bits
                                    // of a record's flags word and clears its top two bits.
                                    ctx->SetS32(7, 1073676288);
                                    ctx->SetS32(8, -1);
                                    // 208 is the size of a record in the table at object+76.
                                    ctx->SetS32(11, 208);
                                    ctx->SetU64(7, ctx->GetU64(7) | 65535);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                                    while (true)
                                    {
                                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(2));
                                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                                        // If the byte after the current position is -1, nothing is
                                        // copied into this position and the loop just advances.
                                        bool nextFree = ctx->GetU64(2) == ctx->GetU64(8);
                                        ctx->SetZ32(4, (uint)(byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                                        if (!nextFree)
                                        {
                                            // The following slot's byte moves down one position.
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU64(4));
                                            // Only the low two bits of the new position survive
                                            // the shift into bits 30-31; position 5, for example,
                                            // gives 0x40000000.
                                            ctx->SetS32(5, (int)ctx->GetU32(6) << 30);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                                            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                            // The record address is the table base plus the slot
                                            // byte times 208; a byte of 3 gives base+624. LO and
                                            // HI receive the product halves, but only the low word
                                            // is used.
                                            long product = (long)ctx->GetS32(4) * ctx->GetS32(11);
                                            ctx->LO = unchecked((ulong)(int)product);
                                            ctx->HI = unchecked((ulong)(int)(product >> 32));
                                            ctx->SetS32(4, (int)product);
                                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
                                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
                                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                                            // The record's flags word at +56 now carries its new
                                            // position in its top two bits; bits 0-29 are
                                            // unchanged.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(2));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                                            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                                            // The position just moved from is marked free with
                                            // 0xFF.
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1u, (byte)ctx->GetU64(8));
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        // The bound count-1 is reread from memory each pass and
                                        // compared unsigned; the loop ends once the position
                                        // reaches count-1.
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(2) ? 1 : 0));
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                                }
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                // Each free slot found lowers the stored count by one, whether or
                                // not anything was shifted.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(2));
                            }
                            ctx->SetU64(5, ctx->GetU64(10) + ctx->GetU64(0));
                            // The compaction loop continues while the next index is 0 or more, and
                            // register 4 is refreshed with the current count.
                            moreEntries = ctx->GetS64(5) >= 0;
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                        } while (moreEntries);
                    }
                    // After compaction the outer scan restarts at the new count-1. If the table is
                    // now empty, this is -1 and the loop ends at 386.
                    ctx->SetS32(6, ctx->GetS32(4) + -1);
                }
                else
                {
                    // Used-slot branch. The multiply-add starts from LO, preloaded with the
                    // address finished at 126, adds register 9 times 96, and leaves the sum in
                    // register 3. With selector 1, the word stored at sp+8 is that address plus
                    // 96.
                    ctx->SetS32(3, 96);
                    ctx->SetS32(4, ctx->GetS32(4) + 7664);
                    // Shifting left by 13 multiplies by 8192, so selector 0 gives the buffer at
                    // register 30 and selector 1 gives the buffer 8192 bytes higher.
                    ctx->SetS32(2, (int)ctx->GetU32(9) << 13);
                    ctx->LO = ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(30));
                    Ps2Mmi.Madd(ctx, 3, 9, 3);
                    // The 12-byte descriptor at sp+0 holds the buffer address, a zero word and the
                    // address from the multiply-add.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU64(0));
                    ctx->SetS32(5, 208);
                    // The next selector and next index go into saved registers 20 and 21 so that
                    // they survive the calls below.
                    ctx->SetS32(20, ctx->GetS32(9) + 1);
                    ctx->SetS32(21, ctx->GetS32(6) + -1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU64(3));
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                    long offset = (long)ctx->GetS32(2) * ctx->GetS32(5);
                    ctx->LO = unchecked((ulong)(int)offset);
                    ctx->HI = unchecked((ulong)(int)(offset >> 32));
                    ctx->SetS32(2, (int)offset);
                    // Register 17 is the record selected by this slot's byte, computed the same
                    // way as at 88.
                    ctx->SetS32(17, ctx->GetS32(4) + ctx->GetS32(2));
                    // The list starts at record+156 and links through +16. Each node's word at +28
                    // names another record, and the first such record with flag bit 26 set becomes
                    // the partner.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
                    bool partnerFound = false;
                    while (true)
                    {
                        bool listEnd = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(3, 67108864);
                        if (listEnd)
                        {
                            break;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            partnerFound = true;
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                    }
                    if (partnerFound)
                    {
                        // Register 18 holds the partner record, or zero when the list held none.
                        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                    ctx->SetS32(3, 268435456);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    // Flag bit 28 in the record's word at +56 skips all processing of this record,
                    // and register 19 stays 0.
                    bool entryDisabled = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!entryDisabled)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                        ctx->SetS32(2, 1);
                        bool entryHandled = false;
                        // The float test runs only when the word at +196 equals 1 and the word at
                        // +140 is nonzero. Otherwise the callback pointer at +44 is loaded.
                        if (ctx->GetU64(3) != ctx->GetU64(2))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                            }
                            else
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
                                ctx->SetFpuBits(0, ctx->GetU32(0));
                                // Register 0 supplies zero bits, so the condition is true when the
                                // float at record+96 is greater than 0.0.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                bool notBelow = !ctx->Cop1Condition;
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (!notBelow)
                                {
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 4149232);
                                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                    // sub_003EFA58 receives the object, the record and the address
                                    // of the descriptor at sp+0.
                                    sub_003EFA58(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                                    ctx->SetS32(3, 33554432);
                                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                                    // The descriptor's first word is read after the call, so any
                                    // change made to it by sub_003EFA58 is what sub_003F49E0
                                    // receives when flag bit 25 is set.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    if (!flagClear)
                                    {
                                        ctx->SetU64(31, 4149260);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_003F49E0(ctx, ram);
                                    }
                                    // Register 19 becomes 1 only on this path, so the partner and
                                    // pairing work from 239 on follows a call to sub_003EFA58.
                                    ctx->SetS32(19, 1);
                                    entryHandled = true;
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                                }
                            }
                        }
                        if (!entryHandled)
                        {
                            // With a zero callback pointer nothing is called for this record.
                            bool noCallback = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!noCallback)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                uint callbackTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 4149300);
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                // The callback gets the record word at +52, the record, zero, and
                                // the object's words at +44 and +12 in registers 4 to 8.
                                RuntimeDispatcher.CallIndirect(callbackTarget, ctx, ram);
                            }
                        }
                    }
                    if (ctx->GetU64(19) != ctx->GetU64(0))
                    {
                        bool noPartner = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(2, 5767168);
                        if (!noPartner)
                        {
                            // The partner descriptor at sp+16 uses fixed addresses instead of the
                            // register-9 selector and has a zero middle word.
                            ctx->SetS32(3, 5767168);
                            ctx->SetS32(2, ctx->GetS32(2) + -2480);
                            ctx->SetS32(3, ctx->GetS32(3) + 7856);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                            ctx->SetS32(4, 268435456);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, (uint)ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56u));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                            // A partner with flag bit 28 set is not processed. Register 2 gets the
                            // current record's flags, ready for the bit-29 test at 323.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                                ctx->SetS32(2, 1);
                                bool partnerHandled = false;
                                if (ctx->GetU64(3) != ctx->GetU64(2))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                                    }
                                    else
                                    {
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
                                        ctx->SetFpuBits(0, ctx->GetU32(0));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                        bool partnerNotBelow = !ctx->Cop1Condition;
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        if (!partnerNotBelow)
                                        {
                                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(31, 4149428);
                                            ctx->SetS32(6, ctx->GetS32(29) + 16);
                                            // Same handling as for the record itself, but the
                                            // descriptor passed is the one at sp+16.
                                            sub_003EFA58(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56u));
                                            ctx->SetS32(3, 33554432);
                                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                            bool partnerFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                            if (!partnerFlagClear)
                                            {
                                                ctx->SetU64(31, 4149456);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_003F49E0(ctx, ram);
                                            }
                                            partnerHandled = true;
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                                        }
                                    }
                                }
                                if (!partnerHandled)
                                {
                                    bool noPartnerCallback = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    if (!noPartnerCallback)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        uint partnerCallbackTarget = ctx->GetU32(2);
                                        ctx->SetU64(31, 4149496);
                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                        RuntimeDispatcher.CallIndirect(partnerCallbackTarget, ctx, ram);
                                    }
                                }
                                // Register 2 must hold the current record's flags before the
                                // bit-29 comparison below.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                            }
                            ctx->SetS32(3, 536870912);
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            bool entryFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56u));
                            // sub_003F49E0 runs with the partner descriptor's first word only when
                            // bit 29 differs between the record and its partner. Set on both or
                            // clear on both, it is skipped.
                            if (!entryFlagClear)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                bool partnerFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                if (!partnerFlagSet)
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                    ctx->SetU64(31, 4149540);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003F49E0(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                bool partnerFlagUnset = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                if (!partnerFlagUnset)
                                {
                                    ctx->SetU64(31, 4149568);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003F49E0(ctx, ram);
                                }
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            }
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, ctx->GetS32(29) + 16);
                            ctx->SetU64(31, 4149588);
                            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                            // sub_003EF548 pairs the object, the partner, the partner descriptor
                            // at sp+16 and the record's descriptor at sp+0.
                            sub_003EF548(ctx, ram);
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                        // A zero previous-record word means no earlier used slot has been stored,
                        // so no pairing with it takes place.
                        bool hasPrevious = ctx->GetU64(5) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (hasPrevious)
                        {
                            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 4149612);
                            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                            // The previous record is paired with the buffer in register 23, which
                            // still holds the earlier descriptor, and with the current descriptor
                            // at sp+0.
                            sub_003EF548(ctx, ram);
                        }
                    }
                    // The left/right load and store pairs copy 8 bytes without requiring the
                    // address in register 23 to be aligned. The third word is copied separately at
                    // 377.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(23) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(23));
                    ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, (uint)ctx->GetU64(2));
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)ctx->GetU32(9) >>> 31);
                    // The current record becomes the previous one for the next used slot.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), (uint)ctx->GetU64(17));
                    ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                    // These steps take the signed remainder of the incremented selector divided by
                    // 2, so 0 becomes 1 and 1 becomes 2, which becomes 0.
                    ctx->SetS32(9, ctx->GetS32(9) - ctx->GetS32(2));
                }
                // The scan ends once the index drops below zero. Otherwise the array pointer is
                // reloaded into register 2, because the loop head adds the index to it.
                if (ctx->GetS64(6) < 0)
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
            }
        }
        // The saved registers are restored from the offsets used at entry, the frame is released,
        // and control returns through the dispatcher to the saved return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
