/*
 * Runs a lowest-cost-first route search over 27 nodes and a 72-entry link table, operating on the
 * CpuContext register file and guest RAM through Ps2Memory. The stack frame holds 27 node records
 * of 24 bytes each, plus a circular doubly linked open list whose sentinel sits at sp+656. The
 * search first indexes every link under its source node. It then repeatedly takes the cheapest
 * open node, closes it and relaxes its passable links. When the goal node is taken, it walks the
 * parent chain back to the start, adds totals into three caller-supplied outputs and writes the
 * route's link numbers in order into an optional byte buffer. Register 2 returns 1 when a route is
 * built and 0 otherwise.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs arrive in registers: the low byte of 5 is the start node id and the low byte of 6
        /// is the goal node id. The low 16 bits of 7 are passed on sign-extended. Register 8 points
        /// to a 16-bit total, 9 to a 32-bit float total and 10 to a second 16-bit total. Register
        /// 11 points to an optional route byte buffer, where 0 means none.
        /// </summary>
        public static unsafe void sub_001FDD30(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address, the body is skipped entirely. No
            // frame is built and no registers are changed here.
            if (RuntimeDispatcher.CheckEntry(0x001FDD30, ctx, ram)) return;
            // Reserves 896 bytes. Offsets 0..647 hold the 27 node records. Offset 656 holds the
            // open-list sentinel and 672 the scan cursor. Offsets 704 and 708 keep the register 8
            // and 10 pointers, 712 keeps a threshold and 720 is a spill slot. The saved registers
            // sit from 736 upward.
            ctx->SetS32(29, ctx->GetS32(29) + -896);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 768), ctx->GetVec(23));
            ctx->SetS32(7, ctx->GetS32(7) << 16);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 816), ctx->GetVec(20));
            ctx->SetU64(23, ctx->GetU64(5) & 255);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 800), ctx->GetVec(21));
            // Keeps the route buffer pointer in register 20, which is saved in the frame and
            // restored at exit, so it outlives the calls below.
            ctx->SetU64(20, ctx->GetU64(11) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 784), ctx->GetVec(22));
            // Goal id, masked to 0..255 so it compares directly with the byte ids stored in the
            // node records.
            ctx->SetU64(21, ctx->GetU64(6) & 255);
            // The uint sum wraps modulo 2^32, so this reads the word 22868 bytes below the value
            // set in register 2. That word becomes the first argument of the next call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428)));
            // Register 22 holds the pointer to the float accumulator, which path reconstruction
            // reads and writes in place.
            ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 880), ctx->GetVec(16));
            ctx->SetS32(5, (ctx->GetS32(7) >> 16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 864), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 848), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 832), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 752), ctx->GetVec(30));
            // Register 31 is saved because the jal-style calls below replace it with their return
            // links.
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 736), ctx->GetU64(31));
            // The register 8 and 10 pointers are stored in the frame. Every later use reloads them
            // from 704 and 708, so only these stack copies matter after the calls.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 704), ctx->GetU32(8));
            ctx->SetU64(31, (ulong)(uint)(0x001FDD88));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 708), ctx->GetU32(10));
            // Called with register 4 holding the word read above and register 5 holding the
            // sign-extended value. Its result in register 2 is copied to 16. A zero result skips
            // everything and returns 0.
            sub_00251578(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool noMap = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 704)));
            bool routeBuilt = false;
            if (!noMap)
            {
                // The three caller totals are cleared before the search, so they hold only the
                // sums from this route. A failed search leaves them at zero.
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2)), (ushort)(ctx->GetU32(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 708)));
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22)), ctx->GetU32(0));
                // A signed halfword at offset 140 of the returned object is saved at sp+712. Each
                // expanded link compares its offset 10 field against this value to choose how its
                // step value is formed.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 140)));
                ctx->SetU64(31, (ulong)(uint)(0x001FDDB0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 712), ctx->GetU32(2));
                // Both calls run before the node records are built. The second receives the
                // returned object in register 4.
                sub_001FD608(ctx, ram);
                ctx->SetU64(31, (ulong)(uint)(0x001FDDB8));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001FDC50(ctx, ram);
                // Writes a zero terminator first, so the buffer reads as empty if no route is
                // found later.
                if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(20)), (byte)(ctx->GetU32(0)));
                }
                // Sets the sentinel's next (sp+656) and prev (sp+660) to its own address, making
                // an empty circular list. Register 12 keeps the sentinel address for the whole
                // search.
                ctx->SetS32(2, ctx->GetS32(29) + 656);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetU32(2));
                ctx->SetU64(12, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 656), ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(12) + ctx->GetU64(0));
                // Register 7 is the record stride of 24 and register 6 is the "open" state value
                // 1. The first product 0*24 gives the offset of record 0.
                ctx->SetS32(7, 24);
                ctx->SetS32(6, 1);
                { long _r0 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(7)); ctx->LO = (ulong)(int)_r0; ctx->HI = (ulong)(int)(_r0 >> 32); ctx->SetS32(2, (int)_r0); }
                bool moreSlots;
                // Fills the 27 node records. The record at sp+i*24 gets id i+1 (so ids run 1..27),
                // zero cost, zero parent link, zero predecessor, a zero 16-bit value and zero link
                // count. Offset 17 holds the state: 0 unseen, 1 open, 2 closed.
                do
                {
                    ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(29)));
                    ctx->SetS32(2, (ctx->GetS32(3) + 1));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 18), (byte)(ctx->GetU32(0)));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(2) & 255);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 14), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 15), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 16), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetU32(0));
                    // Only the record whose id equals the start id enters the open list. With no
                    // match (start 0 or above 27), the list stays empty and the search returns 0.
                    bool isStart = ctx->GetU64(3) == ctx->GetU64(23);
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 12), (ushort)(ctx->GetU32(0)));
                    if (isStart)
                    {
                        // Marks the start record open and splices it in right after the sentinel.
                        // It sets its prev to the sentinel and its next to the old first node,
                        // then points the sentinel and the old first node's prev at it.
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 17), (byte)(ctx->GetU32(6)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 656)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(8));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 656), ctx->GetU32(4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetU32(4));
                    }
                    else
                    {
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 17), (byte)(ctx->GetU32(0)));
                    }
                    ctx->SetU64(3, ctx->GetU64(5) & 255);
                    // Continues while the next id is below 27. The last pass handles i=26, id 27.
                    ctx->SetU64(2, ctx->GetU64(3) < (ulong)27 ? 1UL : 0);
                    moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
                    { long _r1 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(7)); ctx->LO = (ulong)(int)_r1; ctx->HI = (ulong)(int)(_r1 >> 32); ctx->SetS32(2, (int)_r1); }
                } while (moreSlots);
                // Register 13 is the base of the global link table at 6029312 − 31296, with 72
                // records of 24 bytes. Register 14 is the base of the node records for the binary
                // search.
                ctx->SetS32(2, 6029312);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(13, (ctx->GetS32(2) + -31296));
                ctx->SetS32(11, 24);
                ctx->SetU64(14, ctx->GetU64(29) + ctx->GetU64(0));
                { long _r2 = (long)(ctx->GetS32(9)) * (long)(ctx->GetS32(11)); ctx->LO = (ulong)(int)_r2; ctx->HI = (ulong)(int)(_r2 >> 32); ctx->SetS32(3, (int)_r2); }
                // For each link index 0..71, finds the node whose id equals the link's offset 14
                // byte (its source id). It then appends the link index to that node's list at
                // offsets 19 and up and counts it in offset 18.
                while (true)
                {
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(7, 26);
                    ctx->SetS32(10, ctx->GetS32(9) + 1);
                    ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(13)));
                    ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 14))));
                    ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(7)));
                    bool slotFound = false;
                    // Binary search over the node records, which are sorted by id. Low is register
                    // 8 and high is register 7. For key 20: mid 13 holds id 14, so low becomes 14.
                    // Mid 20 holds id 21, so high becomes 19. Mid 16 holds id 17, so low becomes
                    // 17. Mid 18 holds id 19, so low becomes 19. Mid 19 holds id 20, which is
                    // found.
                    while (true)
                    {
                        // Adds the sign bit before the shift so the halving rounds toward zero, as
                        // signed division by two would.
                        ctx->SetS32(3, (int)(ctx->GetU32(2)) >>> 31);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(5, (ctx->GetS32(2) >> 1));
                        { long _r3 = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(11)); ctx->LO = (ulong)(int)_r3; ctx->HI = (ulong)(int)(_r3 >> 32); ctx->SetS32(2, (int)_r3); }
                        ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(14)));
                        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 14))));
                        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(6) ? 1UL : 0);
                        bool slotLower = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0);
                        if (slotLower)
                        {
                            ctx->SetS32(8, (ctx->GetS32(5) + 1));
                        }
                        else
                        {
                            bool slotHigher = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(7, (ctx->GetS32(5) + -1));
                            if (!slotHigher)
                            {
                                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                                slotFound = true;
                                break;
                            }
                        }
                        // The search ends without a match once high drops below low.
                        ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? 1UL : 0);
                        bool slotSearching = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(7)));
                        if (!slotSearching) { break; }
                    }
                    if (!slotFound)
                    {
                        // With no matching id, the record address is taken as 0.
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // The old count gives the byte slot, at 19+count, for this link index. The
                    // count is then raised by one.
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 18))));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + 1));
                    ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(3)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 18), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 19), (byte)(ctx->GetU32(9)));
                    // The index is masked to a byte and the loop stops after index 71.
                    ctx->SetU64(9, ctx->GetU64(10) & 255);
                    ctx->SetU64(2, ctx->GetU64(9) < (ulong)72 ? 1UL : 0);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                    { long _r4 = (long)(ctx->GetS32(9)) * (long)(ctx->GetS32(11)); ctx->LO = (ulong)(int)_r4; ctx->HI = (ulong)(int)(_r4 >> 32); ctx->SetS32(3, (int)_r4); }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 660)));
                // An empty open list means the start was never inserted, so the search is skipped
                // and 0 is returned.
                bool openEmpty = ctx->GetU64(2) == ctx->GetU64(12);
                ctx->SetU64(30, ctx->GetU64(12) + ctx->GetU64(0));
                if (!openEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 656)));
                    bool moreOpen;
                    // Main search loop. Each pass chooses the cheapest open node. It either
                    // finishes at the goal or closes the node and expands its links. The loop
                    // repeats while the open list is not empty.
                    do
                    {
                        // Register 19 holds the best node so far, where 0 means none yet. The
                        // cursor is kept at sp+672.
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 688), ctx->GetU32(30));
                        bool atListEnd = ctx->GetU64(2) == ctx->GetU64(30);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 672), ctx->GetU32(2));
                        if (!atListEnd)
                        {
                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                            bool moreNodes;
                            // A linear scan over the open list from the sentinel's next back to
                            // the sentinel, comparing the signed costs at offset 8.
                            do
                            {
                                bool noBest = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 672)));
                                if (noBest)
                                {
                                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 672)));
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    // Only a strictly lower cost replaces the best. Among equal
                                    // costs, the first one met in list order wins, and newly
                                    // opened nodes sit at the front.
                                    ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0);
                                    if (ctx->GetU64(3) != 0UL)
                                    {
                                        ctx->SetU64(19, ctx->GetU64(2));
                                    }
                                }
                                // Follows the next pointer of the node just visited and stops on
                                // returning to the sentinel, which is register 6.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                                moreNodes = ctx->GetU64(2) != ctx->GetU64(6);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 672), ctx->GetU32(2));
                            } while (moreNodes);
                        }
                        bool noCandidate = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        // With no node chosen, the search leaves with register 2 set to 0.
                        if (noCandidate) { break; }
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 14))));
                        // If the chosen node is the goal, path reconstruction runs and then
                        // returns 1 without expanding it.
                        if (ctx->GetU64(2) == ctx->GetU64(21))
                        {
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 15))));
                            // Register 9 counts the bytes written to the route buffer. A goal with
                            // parent link 0, which is only the start itself, writes nothing.
                            bool noParent = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noParent)
                            {
                                ctx->SetS32(2, 6029312);
                                ctx->SetS32(1, 1048576000);
                                // Register 2 of the FPU is loaded with a fixed float constant from
                                // its bit pattern. It is used as the step increment when a link's
                                // offset 0 field is zero.
                                ctx->SetFpuBits(2, ctx->GetU32(1));
                                ctx->SetS32(12, (ctx->GetS32(2) + -31296));
                                ctx->SetS32(11, 24);
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 15))));
                                // A node's offset 15 byte is the 1-based number of the link that
                                // reached it. Subtracting one gives the link table index.
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                bool moreSteps;
                                do
                                {
                                    // An index outside 0..71 gives a link record address of 0
                                    // instead of an address in the table.
                                    ctx->SetU64(3, ctx->GetU64(2) < (ulong)72 ? 1UL : 0);
                                    bool inRange = ctx->GetU64(3) != ctx->GetU64(0);
                                    { long _r5 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(11)); ctx->LO = (ulong)(int)_r5; ctx->HI = (ulong)(int)(_r5 >> 32); ctx->SetS32(3, (int)_r5); }
                                    if (inRange)
                                    {
                                        ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(12)));
                                    }
                                    else
                                    {
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    // When a buffer is present, stores the node's link number at
                                    // buffer[count] and advances the count. The route is therefore
                                    // written from goal toward start.
                                    bool noBuffer = ctx->GetU64(20) == ctx->GetU64(0);
                                    ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(9)));
                                    if (!noBuffer)
                                    {
                                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 15))));
                                        ctx->SetS32(9, (ctx->GetS32(9) + 1));
                                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2)), (byte)(ctx->GetU32(3)));
                                    }
                                    // Adds the node's 16-bit value at offset 12 into the register
                                    // 8 output. The sum keeps only the low 16 bits on the store.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 704)));
                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)))));
                                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 12))));
                                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 704)));
                                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)(ctx->GetU32(2)));
                                    // Adds the link's unsigned halfword at offset 2 into the
                                    // register 10 output, also truncated to 16 bits.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 708)));
                                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 2))));
                                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 708)));
                                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2)), (ushort)(ctx->GetU32(3)));
                                    // The link's signed offset 0 halfword, converted to float, is
                                    // added to the float total. If that halfword is zero, the
                                    // constant in FPU register 2 is added instead.
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
                                    bool zeroCost = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22))));
                                    if (zeroCost)
                                    {
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                    }
                                    else
                                    {
                                        ctx->SetFpuBits(1, ctx->GetU32(2));
                                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                    }
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22)), ctx->GetFpuBits(0));
                                    // Looks up the predecessor whose id is stored at offset 16,
                                    // using the same binary search over the node records. If it is
                                    // not found, register 4 becomes 0.
                                    ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 16))));
                                    ctx->SetU64(13, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(7, 26);
                                    ctx->SetS32(10, 24);
                                    ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(7)));
                                    bool stepFound = false;
                                    while (true)
                                    {
                                        ctx->SetS32(3, (int)(ctx->GetU32(2)) >>> 31);
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                        ctx->SetS32(4, (ctx->GetS32(2) >> 1));
                                        { long _r6 = (long)(ctx->GetS32(4)) * (long)(ctx->GetS32(10)); ctx->LO = (ulong)(int)_r6; ctx->HI = (ulong)(int)(_r6 >> 32); ctx->SetS32(2, (int)_r6); }
                                        ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(13)));
                                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 14))));
                                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0);
                                        bool stepLower = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(3) ? 1UL : 0);
                                        if (stepLower)
                                        {
                                            ctx->SetS32(8, (ctx->GetS32(4) + 1));
                                        }
                                        else
                                        {
                                            bool stepSame = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(7, (ctx->GetS32(4) + -1));
                                            if (stepSame)
                                            {
                                                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                                                stepFound = true;
                                                break;
                                            }
                                        }
                                        ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? 1UL : 0);
                                        bool stepSearching = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(7)));
                                        if (!stepSearching) { break; }
                                    }
                                    if (!stepFound)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    // The loop repeats while the predecessor has a nonzero parent
                                    // link. The start record keeps 0 from setup, so the walk stops
                                    // there.
                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 15))));
                                    moreSteps = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                } while (moreSteps);
                            }
                            // With a buffer, writes a zero terminator after the count bytes. It
                            // then reverses those bytes in place so the route reads from start to
                            // goal.
                            bool noRouteBuffer = ctx->GetU64(20) == ctx->GetU64(0);
                            ctx->SetS32(3, (ctx->GetS32(20) + ctx->GetS32(9)));
                            if (!noRouteBuffer)
                            {
                                ctx->SetS32(2, (int)(ctx->GetU32(9)) >>> 31);
                                ctx->SetS32(2, (ctx->GetS32(9) + ctx->GetS32(2)));
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3)), (byte)(ctx->GetU32(0)));
                                // The swap count is count/2 rounded toward zero. For buffer
                                // [5,9,2] with count 3: byte 0 is written at index 3, then one
                                // swap gives [2,9,5].
                                ctx->SetS32(3, (ctx->GetS32(2) >> 1));
                                bool nothingToSwap = ctx->GetS64(3) <= 0;
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!nothingToSwap)
                                {
                                    ctx->SetS32(2, (ctx->GetS32(20) + -1));
                                    ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                                    ctx->SetS32(5, (ctx->GetS32(9) + ctx->GetS32(2)));
                                    ctx->SetU64(11, ctx->GetU64(20) + ctx->GetU64(0));
                                    bool moreSwaps;
                                    // Register 11 walks forward from the first byte and register 5
                                    // walks backward from buffer+count−1, swapping one pair per
                                    // pass.
                                    do
                                    {
                                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5)))));
                                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(11)))));
                                        ctx->SetU64(4, ctx->GetS64(6) < ctx->GetS64(7) ? 1UL : 0);
                                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(11)), (byte)(ctx->GetU32(2)));
                                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5)), (byte)(ctx->GetU32(3)));
                                        ctx->SetS32(11, (ctx->GetS32(11) + 1));
                                        moreSwaps = ctx->GetU64(4) != ctx->GetU64(0);
                                        ctx->SetS32(5, (ctx->GetS32(5) + -1));
                                    } while (moreSwaps);
                                }
                            }
                            // Returns 1 in register 2. Breaking here skips the failure path that
                            // would clear it.
                            ctx->SetS32(2, (1));
                            routeBuilt = true;
                            break;
                        }
                        // Removes the chosen node from the open list by linking its prev and next
                        // to each other. It then marks it closed with state 2, so it is never
                        // reopened or rescanned.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                        ctx->SetS32(4, (2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), (ctx->GetU32(3)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(19) + 17), (byte)(ctx->GetU32(4)));
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 18))));
                        // A node with no indexed links adds nothing to the list. The loop then
                        // checks whether other open nodes remain.
                        bool noLinks = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noLinks)
                        {
                            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(17)));
                            bool moreLinks;
                            do
                            {
                                ctx->SetS32(5, (24));
                                // Each byte at offset 19+k is a link table index. It is scaled by
                                // 24 into register 18, the link record.
                                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 19))));
                                ctx->SetS32(2, 6029312);
                                ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 14))));
                                { long _r7 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(5)); ctx->LO = (ulong)(int)_r7; ctx->HI = (ulong)(int)(_r7 >> 32); ctx->SetS32(3, (int)_r7); }
                                ctx->SetS32(4, (ctx->GetS32(2) + -31296));
                                ctx->SetS32(18, (ctx->GetS32(3) + ctx->GetS32(4)));
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 14))));
                                // Only links whose source id equals the current node's id are
                                // expanded. Others are skipped but still counted.
                                bool linkFromNode = ctx->GetU64(2) == ctx->GetU64(6);
                                ctx->SetS32(10, ctx->GetS32(17) + 1);
                                if (linkFromNode)
                                {
                                    ctx->SetS32(16, (4784128));
                                    // A global pointer at 4784128+9624 is read. If it is zero, the
                                    // two calls below produce a value that is stored there, and
                                    // later passes reuse the stored pointer.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 9624)));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 16))));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 720), ctx->GetVec(12));
                                        ctx->SetU64(31, (ulong)(uint)(0x001FE14C));
                                        ctx->SetS32(4, (296));
                                        sub_003C03B0(ctx, ram);
                                        ctx->SetU64(31, (ulong)(uint)(0x001FE154));
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_0024FC08(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 9624), (ctx->GetU32(2)));
                                        ctx->SetVec(12, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 720))));
                                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 16))));
                                    }
                                    // The link number minus one, taken as 16 bits, must be below
                                    // 71. It then indexes a byte at offset 218 of the global
                                    // object.
                                    ctx->SetS32(3, (ctx->GetS32(3) + -1));
                                    ctx->SetU64(2, ctx->GetU64(3) & 65535);
                                    ctx->SetU64(2, ctx->GetU64(2) < ((ulong)71) ? 1UL : 0);
                                    bool validIndex = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 9624)));
                                    if (validIndex)
                                    {
                                        ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(3)));
                                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 218))));
                                        // A link is passable only when bit value 4 of that byte is
                                        // set. An out-of-range number counts as impassable.
                                        ctx->SetU64(2, ctx->GetU64(2) & 4);
                                        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0);
                                    }
                                    else
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    bool passable = ctx->GetU64(2) != ctx->GetU64(0);
                                    // Register 10, the next link position, is set again here after
                                    // the calls on the path above.
                                    ctx->SetS32(10, ctx->GetS32(17) + 1);
                                    if (passable)
                                    {
                                        // Finds the node record for the link's target id (offset
                                        // 15) by binary search and reads its state. With no match,
                                        // the address is 0 and the state is read from address 17.
                                        ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 15))));
                                        ctx->SetU64(11, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(7, 26);
                                        ctx->SetS32(9, 24);
                                        ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(7)));
                                        bool targetFound = false;
                                        while (true)
                                        {
                                            ctx->SetS32(3, (int)(ctx->GetU32(2)) >>> 31);
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                            ctx->SetS32(4, (ctx->GetS32(2) >> 1));
                                            { long _r8 = (long)(ctx->GetS32(4)) * (long)(ctx->GetS32(9)); ctx->LO = (ulong)(int)_r8; ctx->HI = (ulong)(int)(_r8 >> 32); ctx->SetS32(2, (int)_r8); }
                                            ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(11)));
                                            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 14))));
                                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0);
                                            bool targetLower = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(3) ? 1UL : 0);
                                            if (targetLower)
                                            {
                                                ctx->SetS32(8, (ctx->GetS32(4) + 1));
                                            }
                                            else if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 17))));
                                                targetFound = true;
                                                break;
                                            }
                                            else
                                            {
                                                ctx->SetS32(7, (ctx->GetS32(4) + -1));
                                            }
                                            ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? 1UL : 0);
                                            bool targetSearching = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(7)));
                                            if (!targetSearching) { break; }
                                        }
                                        if (!targetFound)
                                        {
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 17))));
                                        }
                                        ctx->SetS32(3, (2));
                                        // Targets already closed are skipped.
                                        bool targetClosed = ctx->GetU64(2) == ctx->GetU64(3);
                                        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                                        if (!targetClosed)
                                        {
                                            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 14))));
                                            // Register 4 gets an extra term. It is 0 when the
                                            // target id lies strictly between start and goal in
                                            // either order. Otherwise it is the distance from the
                                            // goal id: start 3, goal 10, target 12 gives 10−12 =
                                            // −2, which fails −1 < −2, so the result is 12−10 = 2.
                                            ctx->SetU64(2, ctx->GetU64(23) < ctx->GetU64(3) ? 1UL : 0);
                                            bool pastStart = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                            bool betweenEnds = false;
                                            if (pastStart)
                                            {
                                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(21) ? 1UL : 0);
                                                betweenEnds = ctx->GetU64(2) != ctx->GetU64(0);
                                            }
                                            if (betweenEnds)
                                            {
                                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 10)));
                                            }
                                            else
                                            {
                                                ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(3) ? 1UL : 0);
                                                bool pastGoal = ctx->GetU64(2) != ctx->GetU64(0);
                                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(23) ? 1UL : 0);
                                                if (pastGoal && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                                {
                                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 10)));
                                                }
                                                else
                                                {
                                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 14))));
                                                    ctx->SetS32(3, (-1));
                                                    ctx->SetS32(4, (ctx->GetS32(21) - ctx->GetS32(2)));
                                                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(21)));
                                                    ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0);
                                                    if (ctx->GetU64(3) == 0UL)
                                                    {
                                                        ctx->SetU64(4, ctx->GetU64(2));
                                                    }
                                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 10)));
                                                }
                                            }
                                            // If the threshold from sp+712 is below the link's
                                            // offset 10 value, the step value is the signed offset
                                            // 4 halfword. Otherwise it is offset 4 minus offset
                                            // 12, truncated and sign-extended to 16 bits.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 712)));
                                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
                                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                            {
                                                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 4)));
                                            }
                                            else
                                            {
                                                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 4))));
                                                ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 12))));
                                                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                                                ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
                                                ctx->SetS32(6, (ctx->GetS32(2) >> 16));
                                            }
                                            // The new cost is the current cost, plus the extra
                                            // term, plus 1, plus the conversion of (step value +
                                            // offset 0 halfword × float constant). With cost 5,
                                            // extra 2, step 30 and offset 0 equal to 0, the result
                                            // is 5+3+30 = 38.
                                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18))));
                                            ctx->SetFpuBits(1, ctx->GetU32(6));
                                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                            ctx->SetS32(1, 1050214400);
                                            ctx->SetU64(1, ctx->GetU64(1) | 39322);
                                            ctx->SetFpuBits(2, ctx->GetU32(1));
                                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                                            ctx->SetFpuBits(0, ctx->GetU32(3));
                                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)));
                                            ctx->SetS32(7, (1));
                                            ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                                            bool alreadyOpen = ctx->GetU64(8) == ctx->GetU64(7);
                                            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                                            // For an open target, the cost, step value, parent
                                            // link number and predecessor id are replaced only
                                            // when the new cost is strictly lower.
                                            if (alreadyOpen)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                                {
                                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8), (ctx->GetU32(4)));
                                                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 12), (ushort)(ctx->GetU32(6)));
                                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 16))));
                                                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 15), (byte)(ctx->GetU32(2)));
                                                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 14))));
                                                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 16), (byte)(ctx->GetU32(3)));
                                                }
                                            }
                                            else
                                            {
                                                // An unseen target receives the new cost, step
                                                // value, parent link number and predecessor id. It
                                                // is marked open with register 7 (1) and spliced in
                                                // right after the sentinel, so the next scan meets
                                                // it first.
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8), (ctx->GetU32(4)));
                                                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 12), (ushort)(ctx->GetU32(6)));
                                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 16))));
                                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 15), (byte)(ctx->GetU32(2)));
                                                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 14))));
                                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 17), (byte)(ctx->GetU32(7)));
                                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 16), (byte)(ctx->GetU32(3)));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 656)));
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (ctx->GetU32(12)));
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), (ctx->GetU32(2)));
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 656), (ctx->GetU32(5)));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), (ctx->GetU32(5)));
                                            }
                                        }
                                    }
                                }
                                // Advances to the next link byte of the current node. The loop
                                // continues while the masked position is below the node's link
                                // count.
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 18))));
                                ctx->SetU64(17, ctx->GetU64(10) & 255);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0);
                                moreLinks = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(17)));
                            } while (moreLinks);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 660)));
                        // The main loop repeats while the sentinel's prev is not the sentinel
                        // itself, meaning open nodes remain.
                        moreOpen = ctx->GetU64(2) != ctx->GetU64(12);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 656)));
                    } while (moreOpen);
                }
            }
            if (!routeBuilt)
            {
                // Any exit without a built route returns 0 in register 2.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Restores the saved registers from the same offsets used at entry. The frame is
            // popped only after the last read from it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 880)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 864)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 848)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 832)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 816)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 800)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 784)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 768)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 752)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 736)));
            ctx->SetS32(29, (ctx->GetS32(29) + 896));
            // Control returns through the dispatcher to the address restored into register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
