/*
 * Picks up to four entries from a table of nine 776-byte records whose base comes in register 4,
 * then passes the picked words to other routines. The first loop lists the indices of eligible
 * records in the frame. A loop of 113 swaps reorders that list using byte values returned by
 * sub_00262AF0. From each of the first N listed records, an entry is found by stepping through the
 * record's 16-byte entries by 7. The four picked words go to sub_002A0EE8, and if that returns
 * nonzero, sub_002E8E60 and sub_0024E4B0 are called. Register 2 ends as 1 on that path and 0
 * otherwise.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Follows MIPS register use: 29 is the stack pointer, 31 the return address, 0 reads as zero,
    /// 4 to 7 and 8 carry arguments and 2 the result. Registers 16 to 23 and 30 are saved in the
    /// frame before use and restored at label_10, which every path after the frame setup reaches.
    /// </summary>
    public static unsafe void sub_002A3A28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the method returns before the frame is
        // built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x002A3A28, ctx, ram)) return;
        // Sets up a 240-byte frame. Offsets 0 to 35 hold the index list, 48 to 63 the four picked
        // words, 64 the saved register 6, and 80 upward the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        // After the XOR, register 5 is zero only if the caller passed 13. That test picks the
        // threshold at the next lines.
        ctx->SetU64(5, ctx->GetU64(5) ^ 13u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        ctx->SetS32(23, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        // Register 23 is the threshold that an entry's field at +8 must reach. For example,
        // register 5 == 13 gives 3, and any other value leaves 1. Later code also uses value 1 to
        // mean "any record with entries qualifies".
        if (ctx->GetU64(5) == 0) ctx->SetU64(23, ctx->GetU64(2));
        ctx->SetU64(22, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        // Register 20 keeps the record table base across calls. Record i starts at register 20 +
        // i*776.
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        // Only the low word of register 6 is kept. It is read back near the end, cut to a signed
        // 16-bit value, and passed as the first argument to sub_002A0EE8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(6));
        ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetU64(31, 0x002A3A7C);
        // Register 17 counts the record indices written to the list at the frame base. It starts
        // at zero.
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_002A0A80(ctx, ram);
        ctx->SetS32(6, 36);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002A3A8C);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // The arguments are the frame base, zero and 36, which cover the nine 4-byte list slots
        // that the next loop fills.
        sub_0047C480(ctx, ram);
        ctx->SetS32(14, 776);
        ctx->SetS32(13, 1);
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // Register 6 is the record index i. Register 7 is the write pointer into the list.
        // Register 2 holds "i < 9" for the base-address choice at the top of each pass.
        ctx->SetU64(2, (ctx->GetU64(6) < 9u) ? 1UL : 0UL);
        bool vc87;
        // Visits i = 0 to 8. A record is added to the list at most once, and only if its count
        // word at +768 is positive.
        do
        {
            bool vc72 = !(ctx->GetU64(2) == ctx->GetU64(0));
            {
                // LO and HI copy the CPU multiply registers. Only the low 32 bits go to register
                // 3. For example, i = 2 gives 1552.
                long v_t = (long)ctx->GetS32(6) * (long)ctx->GetS32(14);
                ctx->LO = unchecked((ulong)(int)v_t);
                ctx->HI = unchecked((ulong)(int)(v_t >> 32));
                ctx->SetS32(3, (int)v_t);
            }
            // An index of 9 or more yields address 0 instead of a record address. The count is
            // then read from address 768.
            if (!vc72) { ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); goto label_0; }
            ctx->SetS32(2, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(20)));
        label_0:
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768));
            bool vc67 = ctx->GetS64(9) <= 0L;
            ctx->SetS32(11, (int)((int)ctx->GetS32(6) + 1));
            {
                bool if_84 = !vc67;
                if (if_84)
                {
                    {
                        bool vc68 = !(ctx->GetU64(23) == ctx->GetU64(13));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        // With threshold 1, a record qualifies as soon as its count is positive.
                        // Only a threshold of 3 goes on to scan the entries.
                        if (vc68) { goto label_1; }
                        // Appends i, bumps the list count and advances the write pointer. Control
                        // then joins the common loop step at label_2.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), (uint)(int)ctx->GetU32(6));
                        ctx->SetS32(17, (int)((uint)(int)ctx->GetS32(17) + 1u));
                        { ctx->SetS32(7, (int)((int)ctx->GetS32(7) + 4)); goto label_2; }
                    label_1:
                        ;
                        // This re-tests the count already found positive above, so the branch is
                        // not taken on this path.
                        bool vc64 = ctx->GetS64(9) <= 0L;
                        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (vc64) { goto label_2; }
                        // Register 5 points at the next free list slot, frame base + 4 × current
                        // count. Register 8 becomes 1 once this record has been appended.
                        ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(17) << 2));
                        ctx->SetU64(10, (ctx->GetS64(6) < 9L) ? 1UL : 0UL);
                        ctx->SetS32(5, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(29)));
                        ctx->SetS32(12, 776);
                        // Scans entries j = 0, 1, … (register 4). It stops at the first entry that
                        // meets the threshold, or when j reaches the count.
                        do
                        {
                            bool vc69 = !(ctx->GetU64(10) == ctx->GetU64(0));
                            {
                                long v_t = (long)ctx->GetS32(6) * (long)ctx->GetS32(12);
                                ctx->LO = unchecked((ulong)(int)v_t);
                                ctx->HI = unchecked((ulong)(int)(v_t >> 32));
                                ctx->SetS32(2, (int)v_t);
                            }
                            if (!vc69) { ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); goto label_4; }
                            ctx->SetS32(3, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(20)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 768));
                            // Entry j is at record + j*16 only when 0 <= j < count. Otherwise the
                            // address used is 0. For example, j = 3 gives record + 48.
                            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
                            bool vc65 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            {
                                bool if_85 = !vc65;
                                if (if_85)
                                {
                                    bool vc66 = !(ctx->GetS64(4) >= 0L);
                                    ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(4) << 4));
                                    {
                                        if (vc66) { ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); goto label_5; }
                                    }
                                    ctx->SetS32(2, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                                }
                            }
                        label_5:
                            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        label_4:
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            bool vc70 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, -1);
                            {
                                bool if_86 = !vc70;
                                if (if_86)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                    bool vc71 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    {
                                        if (vc71) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)); goto label_6; }
                                    }
                                    ctx->SetS32(2, -1);
                                }
                            }
                        label_6:
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(23)) ? 1UL : 0UL);
                            bool vc67_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, (int)((uint)(int)ctx->GetS32(4) + 1u));
                            {
                                bool if_87 = !vc67_2;
                                if (if_87)
                                {
                                    // Records the index once, sets the stop flag in register 8,
                                    // and advances both the slot pointer and register 7, which
                                    // mirror each other.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)(int)ctx->GetU32(6));
                                    ctx->SetS32(8, 1);
                                    ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 4));
                                    ctx->SetS32(7, (int)((int)ctx->GetS32(7) + 4));
                                    ctx->SetS32(17, (int)((uint)(int)ctx->GetS32(17) + 1u));
                                }
                            }
                            // When j reaches the count without a match, the record is skipped and
                            // i advances at label_7.
                            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(9)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(6, (ulong)(ctx->GetU64(11) + ctx->GetU64(0))); goto label_7; }
                        } while (ctx->GetU64(8) == ctx->GetU64(0));
                    }
                }
            }
        label_2:
            ctx->SetU64(6, (ulong)(ctx->GetU64(11) + ctx->GetU64(0)));
        label_7:
            ctx->SetU64(2, (ctx->GetS64(6) < 9L) ? 1UL : 0UL);
            vc87 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(6) < 9u) ? 1UL : 0UL);
        } while (vc87);
        // Register 19 becomes the caller's register 7 minus 1. It is used below to limit how many
        // records are picked.
        bool vc74 = !(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(19, (int)((int)ctx->GetS32(22) + -1));
        // An empty list skips all picking and returns 0 through label_9.
        if (vc74) { goto label_8; }
label_9:
        {
            {
                // Shared exit with result 0. It is also used when the entry search below gives up.
                if (true) { ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); goto label_10; }
            }
        }
    label_8:
        ctx->SetS32(30, (int)((int)ctx->GetS32(29) + 48));
        // Register 18 counts down from 111 to -1 before the loop test fails, so 113 swaps are
        // made.
        ctx->SetS32(18, 112);
        bool vc73;
        do
        {
            ctx->SetU64(31, 0x002A3BB0);
            ctx->SetS32(18, (int)((int)ctx->GetS32(18) + -1));
            sub_00262AF0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 0xFFu);
            // The count is known to be nonzero here, so no break is raised. The division block
            // still sets defined LO/HI values for a zero divisor and for MinValue / -1, where C#
            // would throw.
            if (ctx->GetU64(17) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
            {
                // The byte from sub_00262AF0 (0 to 255) modulo the list count gives the first slot
                // to swap, taken from HI.
                int v_a = (int)ctx->GetS32(2), v_b = (int)ctx->GetS32(17);
                if (v_b == 0) { ctx->LO = unchecked((ulong)(v_a < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)v_a); }
                else if (v_a == int.MinValue && v_b == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0ul; }
                else { ctx->LO = unchecked((ulong)(v_a / v_b)); ctx->HI = unchecked((ulong)(v_a % v_b)); }
            }
            ctx->SetU64(16, (ulong)ctx->HI);
            ctx->SetU64(31, 0x002A3BCC);
            sub_00262AF0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 0xFFu);
            if (ctx->GetU64(17) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
            {
                int v_a = (int)ctx->GetS32(2), v_b = (int)ctx->GetS32(17);
                if (v_b == 0) { ctx->LO = unchecked((ulong)(v_a < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)v_a); }
                else if (v_a == int.MinValue && v_b == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0ul; }
                else { ctx->LO = unchecked((ulong)(v_a / v_b)); ctx->HI = unchecked((ulong)(v_a % v_b)); }
            }
            // Slot offsets are index × 4 from the frame base. For example, with a count of 3, a
            // byte of 200 gives slot 2, at frame + 8.
            ctx->SetS32(16, (int)((uint)(int)ctx->GetS32(16) << 2));
            ctx->SetS32(5, (int)((int)ctx->GetS32(29) + (int)ctx->GetS32(16)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(3, (ulong)ctx->HI);
            ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) << 2));
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)ctx->GetS32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // The two reads come before both writes, so the words are swapped. Equal slot numbers
            // leave the list unchanged.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)(int)ctx->GetU32(2));
            vc73 = ctx->GetS64(18) >= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)(int)ctx->GetU32(6));
        } while (vc73);
        // Register 21, the number of records to pick, is the caller's register 7 only when that
        // value is 1 to 4. Otherwise it is 1, and 0 wraps to a large unsigned number that fails
        // the test.
        ctx->SetU64(2, (ctx->GetU64(19) < 4u) ? 1UL : 0UL);
        ctx->SetS32(21, 1);
        if (ctx->GetU64(2) != 0) ctx->SetU64(21, (ulong)ctx->GetU64(22));
        ctx->SetU64(4, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
        // The pick count is then capped at the list length. For example, a register 7 of 4 with
        // two listed records gives 2.
        ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(21)) ? 1UL : 0UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != 0) ctx->SetU64(21, (ulong)ctx->GetU64(17));
        ctx->SetU64(31, 0x002A3C28);
        ctx->SetS32(6, 16);
        // Called with frame + 48, zero and 16, which cover the four output slots. Slots beyond the
        // pick count keep what this call leaves there.
        sub_0047C480(ctx, ram);
        // Register 19 now counts picked words. Register 22 is the output pointer and register 18
        // walks the shuffled list.
        bool vc75 = ctx->GetS64(21) <= 0L;
        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        {
            bool if_88 = !vc75;
            if (if_88)
            {
                ctx->SetU64(22, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(18, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            label_11:
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(2, (ctx->GetU64(17) < 9u) ? 1UL : 0UL);
                bool vc76 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, 776);
                {
                    if (!vc76) { ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); goto label_12; }
                }
                {
                    long v_t = (long)ctx->GetS32(17) * (long)ctx->GetS32(3);
                    ctx->LO = unchecked((ulong)(int)v_t);
                    ctx->HI = unchecked((ulong)(int)(v_t >> 32));
                    ctx->SetS32(3, (int)v_t);
                }
                ctx->SetS32(2, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(20)));
            label_12:
                ctx->SetU64(31, 0x002A3C60);
                // Register 16 is the record's entry count, used as the modulus for the entry
                // position.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768));
                sub_00262AF0(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(2) & 0xFFu);
                ctx->SetU64(8, (ctx->GetS64(17) < 9L) ? 1UL : 0UL);
                {
                    // The start position is a fresh byte from sub_00262AF0 modulo the count, taken
                    // from HI into register 3.
                    int v_a = (int)ctx->GetS32(2), v_b = (int)ctx->GetS32(16);
                    if (v_b == 0) { ctx->LO = unchecked((ulong)(v_a < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)v_a); }
                    else if (v_a == int.MinValue && v_b == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0ul; }
                    else { ctx->LO = unchecked((ulong)(v_a / v_b)); ctx->HI = unchecked((ulong)(v_a % v_b)); }
                }
                ctx->SetS32(10, 776);
                ctx->SetU64(9, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(7, (int)((int)ctx->GetS32(16) + 1));
                // A zero count would raise break 7 here. The first loop only lists records whose
                // count was positive.
                if (ctx->GetU64(16) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // Register 7 = count + 1 limits the attempts. Register 6 counts attempts from 0.
                ctx->SetU64(3, (ulong)ctx->HI);
            // Each attempt finds the entry at the current position, then moves the position by 7
            // modulo the count. For example, count 10 starting at 4 visits 4, 1, 8, 5, 2, 9, 6, 3,
            // 0, 7, 4, 1.
            label_13:
                {
                    bool vc77 = !(ctx->GetU64(8) == ctx->GetU64(0));
                    {
                        long v_t = (long)ctx->GetS32(17) * (long)ctx->GetS32(10);
                        ctx->LO = unchecked((ulong)(int)v_t);
                        ctx->HI = unchecked((ulong)(int)(v_t >> 32));
                        ctx->SetS32(2, (int)v_t);
                    }
                    if (!vc77) { ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); goto label_14; }
                    ctx->SetS32(4, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(20)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 768));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                    bool vc78 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    {
                        bool if_89 = !vc78;
                        if (if_89)
                        {
                            bool vc79 = !(ctx->GetS64(3) >= 0L);
                            ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(3) << 4));
                            {
                                if (vc79) { ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); goto label_15; }
                            }
                            ctx->SetS32(2, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
                        }
                    }
                label_15:
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                label_14:
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 7));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
                    {
                        int v_a = (int)ctx->GetS32(3), v_b = (int)ctx->GetS32(16);
                        if (v_b == 0) { ctx->LO = unchecked((ulong)(v_a < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)v_a); }
                        else if (v_a == int.MinValue && v_b == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0ul; }
                        else { ctx->LO = unchecked((ulong)(v_a / v_b)); ctx->HI = unchecked((ulong)(v_a % v_b)); }
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(9)) RuntimeDispatcher.Break(ctx, ram, 7u);
                    ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(2)) ? 1UL : 0UL);
                    ctx->SetU64(3, (ulong)ctx->HI);
                    bool vc80 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(6, (int)((int)ctx->GetS32(6) + 1));
                    // When the attempt number before the increment exceeds count + 1, the method
                    // returns 0. This means count + 2 failed candidates abandon the whole
                    // selection.
                    if (vc80) { goto label_9; }
                    // Register 4 keeps the entry's first word. That word is what gets stored in an
                    // output slot.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    bool vc81 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, -1);
                    {
                        bool if_90 = !vc81;
                        if (if_90)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                            bool vc82 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            {
                                if (vc82) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)); goto label_16; }
                            }
                            ctx->SetS32(2, -1);
                        }
                    }
                label_16:
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(23)) ? 1UL : 0UL);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto label_13;
                }
                // Stores the chosen entry's first word, then advances to the next listed record
                // until the pick count is reached.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), (uint)(int)ctx->GetU32(4));
                ctx->SetS32(19, (int)((int)ctx->GetS32(19) + 1));
                ctx->SetS32(22, (int)((int)ctx->GetS32(22) + 4));
                ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(21)) ? 1UL : 0UL);
                bool vc83 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(18, (int)((int)ctx->GetS32(18) + 4));
                if (vc83) { goto label_11; }
            }
        }
        // Reads back the saved low word of register 6 for the call below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        // The shift left then arithmetic shift right sign-extends the low 16 bits. For example,
        // 0x0001FFFF becomes -1.
        ctx->SetS32(4, (int)((uint)(int)ctx->GetS32(2) << 16));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) >> 16));
        ctx->SetU64(31, 0x002A3D48);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
        // The four slots go in registers 5 to 8. A zero result returns 0 without the calls below.
        sub_002A0EE8(ctx, ram);
        bool vc84 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        {
            bool if_91 = !vc84;
            if (if_91)
            {
                ctx->SetU64(31, 0x002A3D58);
                // Register 19 holds the threshold in its upper half. Shifting it right by 16 later
                // gives back 1 or 3.
                ctx->SetS32(19, (int)((uint)(int)ctx->GetS32(23) << 16));
                // Its result in register 2 is kept in register 18 and passed as the first argument
                // to each sub_0024E4B0 call.
                sub_002E8E60(ctx, ram);
                ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(16, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetS32(17, 3);
            label_17:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool vc85 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                {
                    bool if_92 = !vc85;
                    if (if_92)
                    {
                        // A zero slot is skipped. Otherwise the signed halfword at the address in
                        // the slot and the threshold go in registers 5 and 6.
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(31, 0x002A3D80);
                        ctx->SetS32(6, (int)((int)ctx->GetS32(19) >> 16));
                        sub_0024E4B0(ctx, ram);
                    }
                }
                ctx->SetS32(17, (int)((int)ctx->GetS32(17) + -1));
                bool vc86 = ctx->GetS64(17) >= 0L;
                ctx->SetS32(16, (int)((int)ctx->GetS32(16) + 4));
                if (vc86) { goto label_17; }
                // Reaching here sets the result to 1.
                ctx->SetS32(2, 1);
            }
        }
    label_10:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        // Frees the 240-byte frame before returning to the restored return address.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
