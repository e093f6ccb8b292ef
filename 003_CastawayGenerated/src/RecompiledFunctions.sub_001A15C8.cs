/*
 * Scans two circular lists reachable from the first argument and compares each element's table
 * call result against the second argument. It uses 2-D positions and two 16-bit keys fetched
 * through sub_00215868. In the first list it adds or removes per-element link nodes and updates a
 * shared halfword at 4784128+8940. Using the third and fourth arguments as a grid position (or,
 * failing that, the list at arg1+36), it walks 16-byte records through sub_001DC5A0 and builds
 * four 16-entry stack tables: hit counts, value sums, maxima and minima. A closing pass over the
 * 16 slots averages, scales and bounds each slot's value and hands it to sub_001DCA88. Register 2
 * returns the element whose record value had the largest magnitude, or 0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5, 6 and 7, the result leaves in register 2, and register
    /// 29 is the stack pointer. Register 31 is loaded before every call and restored from the frame
    /// before OnReturn, so any added call must follow the same pattern. Adding register 0 to a
    /// value is a plain copy, because register 0 reads as zero.
    /// </summary>
    public static unsafe void sub_001A15C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the function returns at once, before the
        // frame is allocated or any register is saved.
        if (RuntimeDispatcher.CheckEntry(1709512U, ctx, ram))
            return;
        // Frame layout: sp+0 is the list iterator, sp+16 is scratch or the list sentinel, and
        // sp+32..55 stage 8-byte copies. The four 16-word tables sit at sp+128, 192, 256 and 320.
        // sp+384/388 hold the third and fourth arguments, sp+392 a once-only flag, sp+396 the
        // result, sp+400..412 table pointers and the second list head, and sp+416..591 the saved
        // registers.
        ctx->SetS32(29, ctx->GetS32(29) + -592);
        // Register 3 starts at zero because the counting loop below increments it once per node.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // Registers 16-23 and 30 are saved as full 128-bit values. The restore at label_18 must
        // read back exactly these offsets in the same pairing.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448U, ctx->GetVec(23));
        // Register 22 keeps the second argument and register 23 keeps the first for the rest of
        // the function. Most comparisons below are made against register 22.
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560U, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544U, ctx->GetVec(17));
        // Register 4 becomes the address of the sentinel word at arg1+48. A node whose forward
        // link equals this address is the last node.
        ctx->SetS32(4, ctx->GetS32(23) + 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432U, ctx->GetVec(30));
        // Only 64 bits of register 31 are saved, matching the 64-bit restore at the end.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 416U, ctx->GetU64(31));
        // The two floating-point registers are saved as raw 32-bit patterns because both are
        // reused as a running maximum and as zero or scale constants.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 584U, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 576U, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 48U));
        // The third and fourth arguments are parked on the stack because registers 6 and 7 are
        // reused before the grid lookup that needs them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 384U, ctx->GetU32(6));
        bool flag1 = ctx->GetU64(2) == ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 388U, ctx->GetU32(7));
        // Counts nodes by following forward links from the sentinel until they lead back to it.
        // For sentinel -> A -> B -> sentinel, register 2 goes A, B, sentinel while register 3 goes
        // 1, 2, so the count is 2.
        if (!flag1)
        {
            bool flag2;
            do
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                flag2 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            }
            while (flag2);
        }
        // An empty list skips the whole first pass. Register 2 is set to the base 5308416 on both
        // paths, because the code after this block copies it into register 21.
        bool flag3 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!flag3)
        {
            // The first pass begins. Register 30 holds the sentinel address as the loop's end
            // marker, and sp+392 is cleared so the halfword-claiming branch at label_0 can run at
            // most once.
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 48U));
            ctx->SetS32(2, ctx->GetS32(23) + 48);
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 392U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            bool flag4 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
            if (!flag4)
            {
                bool flag5;
                do
                {
                    // Each node's word at +8 is an element pointer, kept in register 17. The
                    // element's first word names a table: its word at +12 is the call target and
                    // its signed halfword at +8 is added to the element pointer to form the first
                    // argument.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(17, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8U));
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12U));
                    uint func = ctx->GetU32(2);
                    ctx->SetU64(31, 1709692UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func, ctx, ram);
                    // A zero result from the table call skips the element entirely. The non-zero
                    // result is kept in register 19 as the element's partner.
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    bool flag6 = ctx->GetU64(19) == ctx->GetU64(0);
                    // Register 18 is the address arg2+132, which sub_00215868 receives together
                    // with a key in register 5.
                    ctx->SetS32(18, ctx->GetS32(22) + 132);
                    if (!flag6)
                    {
                        // Key 34 on the second argument: if the halfword at the returned address
                        // is non-zero, this node is skipped.
                        ctx->SetS32(5, 34);
                        ctx->SetU64(31, 1709716UL);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        bool flag7 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (flag7)
                            goto label_2;
                        // Key 34 on the partner: a zero halfword skips the key-29 match, while a
                        // non-zero one requires the key-29 halfwords of the partner and of the
                        // second argument to be equal.
                        ctx->SetS32(16, ctx->GetS32(19) + 132);
                        ctx->SetS32(5, 34);
                        ctx->SetU64(31, 1709744UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        bool flag8 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!flag8)
                        {
                            ctx->SetU64(31, 1709764UL);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            // The key-29 values are read zero-extended, so they are compared as
                            // unsigned 16-bit numbers.
                            ctx->SetZ32(16, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 1709780UL);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            bool flag9 = !(ctx->GetU64(16) == ctx->GetU64(3));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (flag9)
                                goto label_2;
                        }
                        // The left and right double-word loads and stores copy the 8 bytes at
                        // arg2+196..203 to sp+32..39, whatever the alignment. The two words are
                        // then used as the second argument's x and y.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 203U);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22) + 196U);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39U);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32U);
                        // Register 16 is the sentinel of a second list embedded at element+8.
                        // Element words +24 and +20 go into registers 20 and 21 as two
                        // squared-distance thresholds.
                        ctx->SetS32(6, ctx->GetS32(17) + 8);
                        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196U));
                        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 200U));
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
                        ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36U));
                        ctx->SetS32(20, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24U));
                        // The deltas are partner position minus second-argument position, taken
                        // from partner words +196 and +200.
                        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
                        ctx->SetS32(21, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20U));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(0));
                        // Each multiply also writes LO and HI as the hardware multiply does, and
                        // only the low 32 bits are kept. With dx 3 and dy 4, register 18 ends as 9
                        // + 16 = 25.
                        long num1 = (long) ctx->GetS32(4) * (long) ctx->GetS32(4);
                        ctx->LO = (ulong) (int) num1;
                        ctx->HI = (ulong) (int) (num1 >> 32);
                        ctx->SetS32(4, (int) num1);
                        long num2 = (long) ctx->GetS32(3) * (long) ctx->GetS32(3);
                        ctx->LO = (ulong) (int) num2;
                        ctx->HI = (ulong) (int) (num2 >> 32);
                        ctx->SetS32(3, (int) num2);
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                        // Searches the element's embedded list for a link node whose word at +8
                        // equals the second argument. sp+16 ends holding the matching node, or the
                        // sentinel when none matches.
                        bool flag10 = ctx->GetU64(2) == ctx->GetU64(6);
                        ctx->SetS32(18, ctx->GetS32(4) + ctx->GetS32(3));
                        if (!flag10)
                        {
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                            bool flag11 = ctx->GetU64(2) == ctx->GetU64(22);
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!flag11)
                            {
                                // Each step stores the next node in sp+16 before testing it.
                                // Reaching the sentinel breaks out with sp+16 equal to the
                                // sentinel, which means no match.
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                                bool flag12;
                                do
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(2));
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(3));
                                    bool flag13 = ctx->GetU64(2) == ctx->GetU64(3);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                                    if (flag13)
                                        break;
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                                    flag12 = !(ctx->GetU64(2) == ctx->GetU64(22));
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                                }
                                while (flag12);
                            }
                        }
                        // A match found with the distance beyond both thresholds is removed. A
                        // match within either threshold keeps the link and moves to the next outer
                        // node.
                        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                        bool flag14 = ctx->GetU64(3) == ctx->GetU64(16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(16));
                        if (!flag14)
                        {
                            // Both comparisons are signed. The unlink happens only when word +20 <
                            // distance and word +24 < distance.
                            ctx->SetU64(2, (ulong) (ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                            bool flag15 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, (ulong) (ctx->GetS64(20) < ctx->GetS64(18) ? 1 : 0));
                            if (flag15)
                                goto label_1;
                            bool flag16 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (flag16)
                                goto label_2;
                            // The node to unlink is read back through its successor's backward
                            // link at +4. Its predecessor's forward link and its successor's
                            // backward link are made to bypass it.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU32(3));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU32(2));
                            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4U, ctx->GetU32(2));
                            bool flag17 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96U));
                            if (!flag17)
                            {
                                // The removed node is passed to sub_003C0540 only when the address
                                // is non-zero. The successor pointer is reloaded afterwards
                                // because the call may change register 2.
                                ctx->SetU64(31, 1710016UL);
                                sub_003C0540(ctx, ram);
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96U));
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU32(2));
                        }
                        // With no link found, a positive word +24 and a distance not above it lead
                        // to the attach checks. Otherwise control goes straight to label_0.
                        bool flag18 = ctx->GetS64(20) <= 0L;
                        ctx->SetU64(2, (ulong) (ctx->GetS64(20) < ctx->GetS64(18) ? 1 : 0));
                        if (!flag18)
                        {
                            bool flag19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, 5308416);
                            if (flag19)
                                goto label_0;
                            // sub_00253FD8 receives the partner, the constant 13, the second
                            // argument's signed halfword at +192 and zero. A result other than 1
                            // skips to label_0.
                            ctx->SetS32(6, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 192U));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(5, 13);
                            ctx->SetU64(31, 1710060UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00253FD8(ctx, ram);
                            ctx->SetS32(3, 1);
                            bool flag20 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(3, 5308416);
                            if (flag20)
                                goto label_0;
                            // A zero result from sub_002535B0 on the second argument leaves the
                            // function at once, returning 0 and skipping both passes.
                            ctx->SetU64(31, 1710080UL);
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_002535B0(ctx, ram);
                            bool flag21 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (flag21)
                                goto label_18;
                            // A zero halfword at partner+114 attaches nothing and goes to label_0.
                            // Otherwise a 16-byte node is requested from sub_001249B0, using
                            // element+16 and size 16.
                            ctx->SetS32(2, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 114U));
                            bool flag22 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(17) + 16);
                            if (!flag22)
                            {
                                ctx->SetS32(5, 16);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                // sp+48 holds the second argument and sp+52 the halfword, so the
                                // 8-byte copy below fills the new node's +8 and +12 together.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52U, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(22));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 1710128UL);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(22));
                                sub_001249B0(ctx, ram);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55U);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48U);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15U);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8U);
                                // The new node goes in at the tail: its forward link becomes the
                                // sentinel and its backward link the old tail. Then the old tail
                                // and the sentinel's backward link point to the node, an order
                                // that keeps both directions consistent.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4U, ctx->GetU32(3));
                                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
                                // The word at base+19760+372 must equal the second argument. Only
                                // then is the halfword at 4784128+8940 cleared, with control
                                // continuing at label_1.
                                ctx->SetS32(6, 5308416);
                                ctx->SetS32(6, ctx->GetS32(6) + 19760);
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 372U));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    goto label_2;
                                }
                                bool flag23 = !(ctx->GetU64(2) == ctx->GetU64(22));
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                if (flag23)
                                    goto label_2;
                                ctx->SetS32(2, 4784128);
                                int num3 = 1;
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 8940U, (ushort) ctx->GetU32(0));
                                if (num3 != 0)
                                    goto label_1;
                            }
                        }
                        ctx->SetS32(3, 5308416);
// label_0 proceeds only when the word at base+19760+372 equals the second argument. Otherwise it
// just advances.
label_0:
                        ctx->SetS32(3, ctx->GetS32(3) + 19760);
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372U));
                        bool flag24 = !(ctx->GetU64(22) == ctx->GetU64(2));
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (flag24)
                            goto label_2;
                        // Once sp+392 is non-zero, later nodes skip the halfword update entirely.
                        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 392U));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            goto label_3;
                        }
                        // Within threshold +20, the element's signed halfword at +28 is copied
                        // into the shared halfword. sp+392 is then set to 1, unless the two
                        // already match.
                        ctx->SetU64(2, (ulong) (ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                        bool flag25 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, 4784128);
                        if (!flag25)
                        {
                            ctx->SetS32(5, 4784128);
                            ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28U));
                            ctx->SetS32(2, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8940U));
                            bool flag26 = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetZ32(4, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28U));
                            if (flag26)
                                goto label_1;
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 8940U, (ushort) ctx->GetU32(4));
                            ctx->SetS32(5, 1);
                            int num4 = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 392U, ctx->GetU32(5));
                            if (num4 != 0)
                                goto label_1;
                        }
                        // Beyond threshold +20, the shared halfword is cleared, but only if it
                        // currently equals the element's halfword at +28.
                        ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28U));
                        ctx->SetS32(2, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8940U));
                        if (ctx->GetU64(2) == ctx->GetU64(3))
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 8940U, (ushort) ctx->GetU32(0));
                    }
// The three labels are entry points into the same advance sequence. label_1 reloads the iterator,
// label_2 loads its forward link and label_3 expects that link already in register 3.
label_1:
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
label_2:
                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
label_3:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(30));
                    // The loop ends when the forward link returns to the sentinel in register 30.
                    // sp+16 is reset to the sentinel on every step.
                    flag5 = !(ctx->GetU64(3) == ctx->GetU64(30));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                }
                while (flag5);
            }
            ctx->SetS32(2, 5308416);
        }
        // Register 21 keeps the base 5308416 for the rest of the function. A word equal to 1 at
        // base+19760+1000 ends the call with result 0.
        ctx->SetS32(4, 1);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1000U));
        bool flag27 = ctx->GetU64(3) == ctx->GetU64(4);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flag27)
        {
            // Register 3 is loaded from 4784128+8932 as a grid descriptor: word 0 is the row
            // count, word 4 the column count and word 8 the cell array.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 384U));
            bool flag28 = ctx->GetS64(6) < 0L;
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8932U));
            if (!flag28)
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 388U));
                // A negative row or column, or one not below its count in a signed comparison,
                // leaves register 19 at zero and means no grid cell.
                bool flag29 = ctx->GetS64(2) < 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (flag29)
                    goto label_5;
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, (ulong) (ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                bool flag30 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 388U));
                if (flag30)
                    goto label_5;
                ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                ctx->SetU64(2, (ulong) (ctx->GetS64(4) < ctx->GetS64(6) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                    goto label_4;
                }
            }
            int num5 = 1;
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (num5 != 0)
                goto label_5;
label_4:
            ctx->LO = ctx->GetU64(4);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 384U));
            Ps2Mmi.Madd(ctx, 2, 4, 6);
            ctx->SetS32(2, (int) ctx->GetU32(2) << 4);
            ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(2));
label_5:
            if (ctx->GetU64(19) == ctx->GetU64(0))
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36U));
            else
            {
                // A cell is a word vector described by start and end words, so (end - start) >> 2
                // is its entry count.
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                bool flag31 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 128);
                if (flag31)
                    goto label_6;
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36U));
            }
            ctx->SetS32(4, ctx->GetS32(23) + 36);
            bool flag32 = ctx->GetU64(2) == ctx->GetU64(4);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!flag32)
            {
                bool flag33;
                do
                {
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    flag33 = !(ctx->GetU64(2) == ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                }
                while (flag33);
            }
            // An empty fallback list returns 0 without building any table.
            bool flag34 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 128);
            if (!flag34)
            {
                int num6 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (num6 != 0)
                    goto label_18;
            }
label_6:
            ctx->SetS32(6, ctx->GetS32(29) + 192);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 400U, ctx->GetU32(5));
            ctx->SetS32(2, ctx->GetS32(29) + 256);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 408U, ctx->GetU32(6));
            ctx->SetS32(30, ctx->GetS32(29) + 320);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 412U, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 408U));
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400U));
            // The counter runs from 15 down to -1, so all 16 words of every table are zeroed in
            // one loop.
            ctx->SetS32(2, 15);
            bool flag35;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                flag35 = ctx->GetS64(2) >= 0L;
                ctx->SetS32(6, ctx->GetS32(6) + 4);
            }
            while (flag35);
            // The running maximum magnitude in FPU register 21 and the result at sp+396 both start
            // at zero. The cell's entry count is read again here.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            bool flag36 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 396U, ctx->GetU32(0));
            if (!flag36)
            {
                ctx->SetS32(3, ctx->GetS32(21) + 19760);
                bool flag37;
                do
                {
                    // While the word at base+19760+1008 is non-zero, every element is skipped and
                    // only the index advances.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1008U));
                    bool flag38 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(20, ctx->GetS32(4) + 1);
                    if (!flag38)
                    {
                        // sub_001A2088 receives the first argument, the element from the cell
                        // vector at index times 4, and the second argument. A zero result skips
                        // the element.
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(16, (int) ctx->GetU32(4) << 2);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetU64(31, 1710696UL);
                        ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_001A2088(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                            goto label_9;
                        }
                        // The element's records lie between its words +32 and +36, 16 bytes
                        // apiece. A count of zero or less skips the element.
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetS32(16, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                        ctx->SetS32(3, ctx->GetS32(3) >> 4);
                        if (!(ctx->GetS64(3) > 0L))
                        {
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                            goto label_9;
                        }
                        // FPU register 20 is reset to zero as the sign reference. Register 18
                        // counts records down, and register 17 is the byte offset, growing by 16.
                        ctx->SetFpuBits(20, ctx->GetU32(0));
                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        bool flag39;
                        do
                        {
                            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(31, 1710768UL);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                            // sub_001DC5A0 is called on each record with the second argument. Only
                            // records it accepts feed the tables.
                            sub_001DC5A0(ctx, ram);
                            bool flag40 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400U));
                            if (!flag40)
                            {
                                // The record's first word selects a slot in the four tables. That
                                // slot's count goes up by one and its sum gains the float at
                                // record+4.
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 408U));
                                ctx->SetS32(5, (int) ctx->GetU32(6) << 2);
                                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(5));
                                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
                                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                                // The magnitude of record+4 is compared with the running maximum
                                // in register 21. A larger magnitude replaces it and records the
                                // element at sp+396.
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
                                if (!ctx->Cop1Condition)
                                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                                else
                                {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                                        goto label_7;
                                    }
                                    int num7 = 1;
                                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                    if (num7 != 0)
                                        goto label_8;
                                }
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                                bool flag41 = !ctx->Cop1Condition;
                                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                if (flag41)
                                    goto label_8;
                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
// label_7 recomputes the magnitude from memory, so it stores the absolute value whichever sign led
// here.
label_7:
                                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(17));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
                                bool flag42 = ctx->Cop1Condition;
                                ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                                if (!flag42)
                                    ctx->F[21] = Ps2Float.Neg(ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 396U, ctx->GetU32(16));
// A positive record+4 raises the slot's maximum in the sp+256 table to record+8. Any other value
// lowers the slot's minimum in the sp+320 table to record+8.
label_8:
                                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(17));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                bool flag43 = !ctx->Cop1Condition;
                                ctx->SetS32(2, (int) ctx->GetU32(6) << 2);
                                if (!flag43)
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 412U));
                                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                }
                                else
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                                    ctx->SetS32(2, ctx->GetS32(30) + ctx->GetS32(2));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                }
                                if (ctx->Cop1Condition)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                            }
                            ctx->SetS32(18, ctx->GetS32(18) + -1);
                            flag39 = !(ctx->GetU64(18) == ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(17) + 16);
                        }
                        while (flag39);
                    }
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
label_9:
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, (ulong) (ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                    flag37 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(21) + 19760);
                }
                while (flag37);
            }
            // A non-zero halfword at arg2+1372 skips the second pass and the slot pass, and sp+396
            // is returned straight away.
            ctx->SetS32(2, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 1372U));
            bool flag44 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 396U));
            if (!flag44)
            {
                // The second pass walks the list at arg1+36 with the same iterator scheme. The
                // sentinel is kept at sp+404 because sp+16 is overwritten inside the loop.
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36U));
                ctx->SetS32(2, ctx->GetS32(23) + 36);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 404U, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                bool flag45 = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                if (!flag45)
                {
                    bool flag46;
                    do
                    {
                        // Register 18 is the element, and register 20 holds the partner returned
                        // by the element's table call.
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(18, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8U));
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12U));
                        uint func2 = ctx->GetU32(2);
                        ctx->SetU64(31, 1711132UL);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(func2, ctx, ram);
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        bool flag47 = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetS32(17, ctx->GetS32(22) + 132);
                        if (!flag47)
                        {
                            // In this pass, a non-zero key 34 on either the second argument or the
                            // partner skips the node. The key-29 halfwords must then match.
                            ctx->SetS32(5, 34);
                            ctx->SetU64(31, 1711156UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00215868(ctx, ram);
                            ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            bool flag48 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (flag48)
                                goto label_15;
                            ctx->SetS32(16, ctx->GetS32(20) + 132);
                            ctx->SetS32(5, 34);
                            ctx->SetU64(31, 1711184UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00215868(ctx, ram);
                            ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            bool flag49 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (flag49)
                                goto label_15;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 1711208UL);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(16, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 1711224UL);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            bool flag50 = !(ctx->GetU64(16) == ctx->GetU64(3));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (flag50)
                                goto label_15;
                            // The second argument's position is copied to sp+16..23, replacing the
                            // sentinel copy that label_15 later restores from sp+404.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 203U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 196U);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23U);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16U);
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 196U));
                            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200U));
                            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24U));
                            // The range test compares dx² + dy² with w * (w << 8), where w is
                            // element word +24. With w = 10 the limit is 25600, so dx 100, dy 120
                            // (24400) passes.
                            long num8 = (long) ctx->GetS32(3) * (long) ctx->GetS32(3);
                            ctx->LO = (ulong) (int) num8;
                            ctx->HI = (ulong) (int) (num8 >> 32);
                            ctx->SetS32(3, (int) num8);
                            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
                            long num9 = (long) ctx->GetS32(5) * (long) ctx->GetS32(5);
                            ctx->LO = (ulong) (int) num9;
                            ctx->HI = (ulong) (int) (num9 >> 32);
                            ctx->SetS32(5, (int) num9);
                            ctx->SetS32(2, (int) ctx->GetU32(4) << 8);
                            long num10 = (long) ctx->GetS32(4) * (long) ctx->GetS32(2);
                            ctx->LO = (ulong) (int) num10;
                            ctx->HI = (ulong) (int) (num10 >> 32);
                            ctx->SetS32(4, (int) num10);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                            ctx->SetU64(4, (ulong) (ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
                            bool flag51 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (flag51)
                                goto label_15;
                            // This pass's records lie between element words +8 and +12, 16 bytes
                            // each.
                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12U));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            ctx->SetS32(3, ctx->GetS32(2) >> 4);
                            bool flag52 = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (flag52)
                                goto label_15;
                            // The two immediates form a float bit pattern that scales both factors
                            // below. Register 23, which had held the first argument, is reused as
                            // the record countdown and register 21 as the byte offset.
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
                            ctx->SetFpuBits(21, ctx->GetU32(1));
                            ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                            bool flag53;
                            do
                            {
                                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetU64(31, 1711376UL);
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(21));
                                sub_001DC5A0(ctx, ram);
                                // Every path through the record body decrements register 23
                                // exactly once before label_14 tests it. A new branch must keep
                                // that, or the loop will overrun or stop early.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                    ctx->SetS32(23, ctx->GetS32(23) + -1);
                                else
                                {
                                    // A zero word at element+28 sends the record straight to the
                                    // unscaled accumulation at label_10.
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28U));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                                    bool flag54 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetS32(19, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    if (!flag54)
                                    {
                                        // The partner's word +80 names a table whose halfword at
                                        // +16 and call target at +20 form the call. A zero result
                                        // also takes the unscaled path.
                                        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80U));
                                        ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                                        uint func3 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1711424UL);
                                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(func3, ctx, ram);
                                        bool flag55 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(3, 5308416);
                                        if (!flag55)
                                        {
                                            // A non-zero word at base+19760+1004 takes the
                                            // unscaled path instead of the scaled one.
                                            ctx->SetS32(3, ctx->GetS32(3) + 19760);
                                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1004U));
                                            bool flag56 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(5, 5308416);
                                            if (flag56)
                                                goto label_10;
                                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80U));
                                            ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                                            uint func4 = ctx->GetU32(2);
                                            ctx->SetU64(31, 1711468UL);
                                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                            // The same call is made again to get register 16,
                                            // whose word +1424 goes into register 17. Register 17
                                            // is handed twice to sub_00250DD0 for table calls at
                                            // +32/+36 and +64/+68.
                                            RuntimeDispatcher.CallIndirect(func4, ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetS32(17, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1424U));
                                            ctx->SetU64(31, 1711484UL);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00250DD0(ctx, ram);
                                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            // The second argument's signed halfword at +1376 is
                                            // passed to the +32/+36 target. A result of zero or
                                            // less skips the record after the count decrement.
                                            ctx->SetS32(5, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 1376U));
                                            ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32U));
                                            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36U));
                                            uint func5 = ctx->GetU32(6);
                                            ctx->SetU64(31, 1711508UL);
                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(func5, ctx, ram);
                                            bool flag57 = ctx->GetS64(2) <= 0L;
                                            ctx->SetS32(5, 3);
                                            if (flag57)
                                                goto label_13;
                                            // sub_001DCA68 receives register 16 and the constant
                                            // 3. Its float result times the scale becomes factor
                                            // one in FPU register 20.
                                            ctx->SetU64(31, 1711524UL);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_001DCA68(ctx, ram);
                                            ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                            ctx->SetU64(31, 1711536UL);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00250DD0(ctx, ram);
                                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            ctx->SetS32(5, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 1376U));
                                            ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64U));
                                            ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68U));
                                            uint func6 = ctx->GetU32(7);
                                            ctx->SetU64(31, 1711564UL);
                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                            // The integer result of the +64/+68 call is converted
                                            // to float and scaled into factor two. Both factors
                                            // must be positive, or the record only decrements the
                                            // count.
                                            RuntimeDispatcher.CallIndirect(func6, ctx, ram);
                                            ctx->SetFpuBits(0, ctx->GetU32(2));
                                            ctx->F[0] = Ps2Float.CvtSW((int) ctx->GetFpuBits(0));
                                            ctx->SetFpuBits(3, ctx->GetU32(0));
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                                            if (!ctx->Cop1Condition)
                                            {
                                                ctx->SetS32(23, ctx->GetS32(23) + -1);
                                                goto label_14;
                                            }
                                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[20]);
                                            bool flag58 = !ctx->Cop1Condition;
                                            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400U));
                                            if (flag58)
                                                goto label_13;
                                            // The scaled contribution is record+4 times both
                                            // factors. It is added to the slot's sum after the
                                            // slot count is raised.
                                            ctx->SetS32(6, (int) ctx->GetU32(19) << 2);
                                            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 408U));
                                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(6));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
                                            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(6));
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
                                            bool flag59 = !ctx->Cop1Condition;
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
                                            // The sign of the scaled contribution decides whether
                                            // record+8 raises the maximum table or lowers the
                                            // minimum table.
                                            if (!flag59)
                                            {
                                                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                                                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 412U));
                                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(6));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                                goto label_12;
                                            }
                                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                                            ctx->SetS32(3, ctx->GetS32(30) + ctx->GetS32(6));
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                                            int num11 = 1;
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                                            if (num11 != 0)
                                                goto label_11;
                                        }
                                    }
                                    ctx->SetS32(5, 5308416);
// label_10 adds the record unscaled, unless the word at base+19760+1008 is non-zero. In that case
// it only decrements the countdown.
label_10:
                                    ctx->SetS32(5, ctx->GetS32(5) + 19760);
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1008U));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(23, ctx->GetS32(23) + -1);
                                        goto label_14;
                                    }
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400U));
                                    ctx->SetS32(6, (int) ctx->GetU32(19) << 2);
                                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 408U));
                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(6));
                                    ctx->SetFpuBits(2, ctx->GetU32(0));
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                    ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(6));
                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
                                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                                    bool flag60 = !ctx->Cop1Condition;
                                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 412U));
                                    if (!flag60)
                                    {
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                                        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(6));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                        goto label_12;
                                    }
                                    ctx->SetS32(3, ctx->GetS32(30) + ctx->GetS32(6));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
// The positive branch tests maximum < record+8 and the other branch tests record+8 < minimum.
// label_12 then writes register 1 to the chosen table word.
label_11:
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
label_12:
                                    if (ctx->Cop1Condition)
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
label_13:
                                    ctx->SetS32(23, ctx->GetS32(23) + -1);
                                }
label_14:
                                flag53 = !(ctx->GetU64(23) == ctx->GetU64(0));
                                ctx->SetS32(21, ctx->GetS32(21) + 16);
                            }
                            while (flag53);
                        }
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
// Advance for the second pass: the sentinel comes from sp+404 and the loop stops when the forward
// link reaches it.
label_15:
                        ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 404U));
                        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(5));
                        flag46 = !(ctx->GetU64(3) == ctx->GetU64(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    }
                    while (flag46);
                }
                // The slot pass runs registers 18 from 0 to 15 in parallel with pointers to the
                // count, sum, maximum and minimum tables. Register 21 receives another float bit
                // pattern used as a scale.
                ctx->SetS32(1, 1106247680);
                ctx->SetU64(1, ctx->GetU64(1) | 15744UL);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetU64(20, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(19, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 412U));
                ctx->SetS32(23, 5308416);
                ctx->SetS32(16, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 408U));
                ctx->SetS32(21, 4849664);
                ctx->SetS32(17, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400U));
                bool flag61;
                do
                {
                    // Slots with a zero count are skipped, so neither sub_001DCA68 nor
                    // sub_001DCA88 is called for them.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    bool flag62 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    if (!flag62)
                    {
                        // sub_001DCA68 receives the second argument and the slot index. Its float
                        // result is kept in FPU register 12 as the slot's current value.
                        ctx->SetU64(31, 1712012UL);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DCA68(ctx, ram);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->F[3] = Ps2Float.CvtSW((int) ctx->GetFpuBits(3));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // The address in register 23 minus 22912 is read as unsigned to give a
                        // pointer whose word +152 is one factor. The word at 4849664-572 is
                        // another.
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) - 22912U));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) - 572U));
                        // The sum becomes an average (sum / count) and is written back. It is then
                        // multiplied by the scale and both factors, and the sum slot is
                        // overwritten with the result.
                        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152U));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        // A positive delta is added to the current value only if the total stays
                        // below the slot's maximum. Otherwise the current value is passed on
                        // unchanged.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                        bool flag63 = !ctx->Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
                        if (!flag63)
                        {
                            ctx->F[1] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                            bool flag64 = !ctx->Cop1Condition;
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            if (flag64)
                                goto label_17;
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            int num12 = 1;
                            ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                            if (num12 != 0)
                                goto label_16;
                        }
                        // A zero or negative delta is added only if the total stays above the
                        // slot's minimum. Otherwise the current value is passed on unchanged.
                        ctx->F[1] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        bool flag65 = !ctx->Cop1Condition;
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        if (flag65)
                            goto label_17;
                        ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
label_16:
                        if (ctx->Cop1Condition)
                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
// sub_001DCA88 receives the second argument and the slot index, with the chosen value left in FPU
// register 12.
label_17:
                        ctx->SetU64(31, 1712176UL);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DCA88(ctx, ram);
                    }
                    // All table pointers step by one word, and the loop continues while the slot
                    // index is below 16 in a signed comparison.
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetS32(20, ctx->GetS32(20) + 4);
                    ctx->SetS32(19, ctx->GetS32(19) + 4);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetU64(2, (ulong) (ctx->GetS64(18) < 16L ? 1 : 0));
                    flag61 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                }
                while (flag61);
                // The result is the element recorded at sp+396 for the largest record magnitude,
                // or 0 if none was recorded.
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 396U));
            }
        }
// Every exit arrives here. The saved registers are restored from the same offsets used at entry,
// before the frame is released.
label_18:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 416U));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 584U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576U));
        ctx->SetS32(29, ctx->GetS32(29) + 592);
        // The frame is released before OnReturn, which receives the restored register 31 value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
