using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // 0x0032B128
        public static unsafe void sub_0032B128(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped; the test comes before the frame is
            // built, so the early return leaves register 29 and every saved register as the caller
            // set them.
            if (RuntimeDispatcher.CheckEntry(0x0032B128, ctx, ram)) return;
            // Register 29 is the stack pointer: 128 bytes are reserved, offsets 16–112 receive the
            // seven 128-bit registers 16–22 and offset 0 the return address, and the same offsets
            // are read back before the frame is released.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
            ctx->SetS32(2, unchecked((int)0x00510000));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112U), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80U), ctx->GetVec(18));
            // Adding register 0, which always reads zero, is a plain copy: the third argument
            // (register 6) becomes the entry count in 16, the second (5) the object in 20 and the
            // first (4) the owner in 21.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48U), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32U), ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16U), ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96U), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64U), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0U), ctx->GetU64(31));
            // 4294944388 added to a 32-bit address wraps, so this reads the word 22908 bytes below
            // 0x00510000; register 22 keeps it as the first argument of every sub_00254F20 lookup
            // in the loop.
            ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944388U))));
            // The object's first word points to a table: the signed halfword at +64 is added to
            // the object pointer to form the call's first argument, and the word at +68 is the
            // call target.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0U)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 64U))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 68U))));
            // The target is captured before registers 2 and 31 change; register 31 is set to the
            // resume address so the callee's return comes back to this point.
            uint _t0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0032B174U);
            ctx->SetS32(4, unchecked(ctx->GetS32(20) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
            // NOR with zero is bitwise NOT, so the result is zero only when all 64 bits of
            // register 16 are set, i.e. the third argument was -1; in that case the count returned
            // by the table call replaces it.
            ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(16)));
            if ((ctx->GetU64(3) == 0UL))
            {
                ctx->SetU64(16, ctx->GetU64(2));
            }
            // The scan runs from count-1 down to 0; a count of 3 visits indices 2, 1, 0. A count
            // of 0 gives -1 here, skips the loop and leaves the result 0.
            ctx->SetS32(18, unchecked(ctx->GetS32(16) + -1));
            bool branchTaken1 = ctx->GetS64(18) < 0;// Branch if LTZ.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchTaken1)// Branch if LTZ.
            {
                bool matched = false;
                // The table pointer is loaded here and again at the bottom of each pass because
                // the calls inside the loop overwrite register 3.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0U)));
                while (true)
                {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // Second table slot (+72 adjustment, +76 target) returns the entry for the
                    // index in register 5; the word it points to is passed with register 22 to
                    // sub_00254F20.
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 72U))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 76U))));
                    uint _t1 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0032B1A4U);
                    ctx->SetS32(4, unchecked(ctx->GetS32(20) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U)));
                    ctx->SetU64(31, 0x0032B1B0U);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_00254F20(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // A zero lookup result skips every check for this index; register 19 (result +
                    // 132) is computed either way but only used on the nonzero path.
                    bool branchTaken2 = ctx->GetU64(17) == ctx->GetU64(0);// Branch if EQ.
                    ctx->SetS32(19, unchecked((int)ctx->GetS32(17) + 132));
                    if (!branchTaken2)// Branch if EQ.
                    {
                        // Register 16 is reused because the loop counter lives in register 18; it
                        // now holds the signed halfword at +192 of the found item for the
                        // comparison below.
                        ctx->SetS32(16, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 192U))));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0032B1CCU);
                        ctx->SetS32(5, 11);
                        // sub_00215868 gets the +132 address and selector 11; the signed halfword
                        // its result points to must equal the +192 value for the item to go on.
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0U)));
                        if ((ctx->GetU64(16) == ctx->GetU64(3)))
                        {
                            // The item is rejected if it is the same pointer as the word at +372
                            // of the owner, or if bit 6 (mask 64) of its word at +228 is set.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 372U))));
                            if (!(ctx->GetU64(17) == ctx->GetU64(2)))
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 228U))));
                                ctx->SetU64(2, ctx->GetU64(2) & 64);
                                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(31, 0x0032B1FCU);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    // The remaining conditions, in order: sub_002535B0 returns
                                    // nonzero, the halfword behind sub_00215868(+132 address, 34)
                                    // is zero, and sub_001B0898 returns nonzero; failing any one
                                    // moves on to the next lower index.
                                    sub_002535B0(ctx, ram);
                                    bool branchTaken3 = ctx->GetU64(2) == ctx->GetU64(0);// Branch if EQ.
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    if (!branchTaken3)// Branch if EQ.
                                    {
                                        ctx->SetU64(31, 0x0032B20CU);
                                        ctx->SetS32(5, 34);
                                        sub_00215868(ctx, ram);
                                        ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0U)));
                                        if ((ctx->GetU64(3) == ctx->GetU64(0)))
                                        {
                                            ctx->SetU64(31, 0x0032B220U);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_001B0898(ctx, ram);
                                            bool branchTaken4 = ctx->GetU64(2) == ctx->GetU64(0);// Branch if EQ.
                                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                            if (!branchTaken4)// Branch if EQ.
                                            {
                                                ctx->SetU64(31, 0x0032B230U);
                                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                                // First qualifying item: sub_0032AC78 receives the
                                                // owner and the item, and the scan stops with 1 in
                                                // register 2.
                                                sub_0032AC78(ctx, ram);
                                                ctx->SetS32(2, 1);
                                                matched = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Decrement, then test as a signed 64-bit value, so the pass for index 0 is
                    // the last.
                    ctx->SetS32(18, unchecked(ctx->GetS32(18) + -1));
                    if ((ctx->GetS64(18) < 0))// Branch if LTZ
                    {
                        break;
                    }
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0U)));
                }
                // The loop ran out without a qualifying item, so the result is 0.
                if (!matched)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            // Registers 16–22 and the return address come back from the offsets they were saved to
            // before the 128 bytes are released; register 2 carries 1 or 0 to the caller.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112U)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96U)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80U)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64U)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48U)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32U)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0U)));
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x0032B270
        public static unsafe void sub_0032B270(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0032B270, ctx, ram)) return;
            // 160-byte frame: registers 16–23 and 30 are saved at offsets 16–144 and the return
            // address at 0.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
            ctx->SetS32(2, unchecked((int)0x00510000));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64U), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32U), ctx->GetVec(23));
            // Register 21 gets the same global word sub_0032B128 reads (0x00510000 minus 22908);
            // when it is zero the function returns without doing anything else.
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944388U))));
            // Register 23 keeps the first argument for every sub_0032B128 call and for the final
            // sub_0032AC78 call.
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144U), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128U), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112U), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96U), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80U), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48U), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16U), ctx->GetVec(30));
            bool branchTaken1 = ctx->GetU64(21) == ctx->GetU64(0);// Branch if EQ.
            // The return address is saved before the branch so that the early exit and the full
            // path can both restore it from offset 0.
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0U), ctx->GetU64(31));
            if (!branchTaken1)// Branch if EQ.
            {
                ctx->SetU64(31, 0x0032B2B4U);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                // sub_002554B8 on the global must return nonzero for the search to go ahead.
                sub_002554B8(ctx, ram);
                bool branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);// Branch if EQ.
                ctx->SetS32(3, unchecked((int)0x00510000));
                if (!branchTaken2)// Branch if EQ.
                {
                    ctx->SetS32(2, unchecked((int)0x00510000));
                    // Register 30 keeps 0x00510000 so the collection handle 22868 bytes below it
                    // can be reloaded into register 4 before each sub_002518C0 call, since every
                    // call overwrites register 4.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294944428U))));
                    ctx->SetU64(30, ctx->GetU64(3) + ctx->GetU64(0));
                    // Register 22 is the value searched for, a word at 0x00510000 + 20132;
                    // register 16 starts at -1, meaning no hit.
                    ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20132U))));
                    ctx->SetU64(31, 0x0032B2D4U);
                    ctx->SetS32(16, -1);
                    // sub_002518A8 returns the element count (register 20), and sub_002518C0
                    // returns an element by index; a count of 0 or less skips the search.
                    sub_002518A8(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    bool branchTaken3 = ctx->GetS64(20) <= 0;// Branch if LEZ.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchTaken3)// Branch if LEZ.
                    {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 4294944428U))));
                        while (true)
                        {
                            ctx->SetU64(31, 0x0032B2F0U);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_002518C0(ctx, ram);
                            // When the searched-for value is zero, no entries are inspected,
                            // register 16 stays -1 for each element, and the search ends with no
                            // hit.
                            bool branchTaken4 = ctx->GetU64(22) == ctx->GetU64(0);// Branch if EQ.
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            bool matched = false;
                            if (!branchTaken4)// Branch if EQ.
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U)));
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                // Same table layout as in sub_0032B128: the slot at +64/+68
                                // returns the element's entry count and the slot at +72/+76
                                // returns the entry at an index.
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 64U))));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 68U))));
                                uint _t0 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0032B310U);
                                ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
                                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                if ((ctx->GetS64(18) > 0))// Branch if GTZ
                                {
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U)));
                                    while (true)
                                    {
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 72U))));
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 76U))));
                                        uint _t1 = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x0032B334U);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
                                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U)));
                                        ctx->SetU64(31, 0x0032B340U);
                                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                        sub_00254F20(ctx, ram);
                                        // A hit leaves register 16 holding the matching entry
                                        // index (0 or more), which also stops the outer loop with
                                        // register 19 still holding the element index.
                                        if ((ctx->GetU64(2) == ctx->GetU64(22)))
                                        {
                                            matched = true;
                                            break;
                                        }
                                        // Entries are tried in ascending order, 0 to count-1;
                                        // running out resets register 16 to -1 below.
                                        ctx->SetS32(16, unchecked((int)ctx->GetS32(16) + 1));
                                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL));
                                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U)));
                                    }
                                }
                            }
                            if (!matched)
                            {
                                ctx->SetS32(16, -1);
                            }
                            // A non-negative entry index means a hit; otherwise the next element
                            // is tried until the count in register 20 is reached.
                            if ((ctx->GetS64(16) >= 0))// Branch if GEZ
                            {
                                break;
                            }
                            ctx->SetS32(19, unchecked((int)ctx->GetS32(19) + 1));
                            ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(20) ? 1UL : 0UL));
                            if ((ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                break;
                            }
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 4294944428U))));
                        }
                    }
                    // With no hit anywhere, element 0 is used and -1 is passed as the third
                    // argument, so sub_0032B128 scans all of that element's entries.
                    bool branchTaken5 = ctx->GetS64(16) >= 0;// Branch if GEZ.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 4294944428U))));
                    if (!branchTaken5)// Branch if GEZ.
                    {
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(16, -1);
                    }
                    ctx->SetU64(31, 0x0032B38CU);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // First attempt: with a hit at entry k, the third argument k limits
                    // sub_0032B128 to entries k-1 down to 0.
                    sub_002518C0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0032B39CU);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_0032B128(ctx, ram);
                    // A nonzero result ends the function at once, with that result left in
                    // register 2.
                    bool branchTaken6 = ctx->GetU64(2) != ctx->GetU64(0);// Branch if NE.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144U)));
                    if (branchTaken6)// Branch if NE.
                    {
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128U)));
                        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112U)));
                        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96U)));
                        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80U)));
                        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64U)));
                        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48U)));
                        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32U)));
                        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16U)));
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0U)));
                        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 160));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    // Register 18 = count+1 bounds the attempt counter in register 17, which runs
                    // 1..count, so count further attempts are made; a count of 0 or less makes
                    // none.
                    ctx->SetS32(2, unchecked((int)ctx->GetS32(20) + 1));
                    ctx->SetS32(17, 1);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL));
                    bool branchTaken7 = ctx->GetU64(2) == ctx->GetU64(0);// Branch if EQ.
                    ctx->SetS32(2, unchecked((int)ctx->GetS32(19) + ctx->GetS32(20)));
                    bool branchTaken8 = false;
                    if (!branchTaken7)// Branch if EQ.
                    {
                        // Register 16 starts at start+count-1 and decreases, and its remainder
                        // modulo the count walks the elements backward from the one before the
                        // start, wrapping, and ends on the start element. With count 4 and start 1
                        // the values 4,3,2,1 give elements 0,3,2,1.
                        ctx->SetS32(16, unchecked((int)ctx->GetS32(2) + -1));
                        bool branchTaken9;
                        do
                        {
                            // Signed division with the emulated divide's results: a zero divisor
                            // gives LO = 1 or -1 and HI = dividend, and int.MinValue / -1 gives LO
                            // = int.MinValue and HI = 0 instead of throwing; only the remainder in
                            // HI is used.
                            int dividend = ctx->GetS32(16);
                            int divisor = ctx->GetS32(20);
                            if (divisor == 0)
                            {
                                ctx->LO = unchecked((ulong)(dividend < 0 ? 1L : -1L));
                                ctx->HI = unchecked((ulong)dividend);
                            }
                            else if (dividend == int.MinValue && divisor == -1)
                            {
                                ctx->LO = 0xFFFFFFFF80000000UL;
                                ctx->HI = 0UL;
                            }
                            else
                            {
                                ctx->LO = unchecked((ulong)(dividend / divisor));
                                ctx->HI = unchecked((ulong)(dividend % divisor));
                            }
                            if ((ctx->GetU64(20) == ctx->GetU64(0)))
                            {
                                // A zero divisor also raises break code 7 through the dispatcher
                                // after the result registers are set.
                                RuntimeDispatcher.Break(ctx, ram, 7U);
                            }
                            ctx->SetU64(5, ctx->HI);
                            ctx->SetU64(31, 0x0032B3D8U);
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 4294944428U))));
                            sub_002518C0(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0032B3E8U);
                            ctx->SetS32(6, -1);
                            // These attempts pass -1, so sub_0032B128 scans each element's full
                            // entry range, including the start element that the first attempt only
                            // partly covered.
                            sub_0032B128(ctx, ram);
                            branchTaken8 = ctx->GetU64(2) != ctx->GetU64(0);// Branch if NE.
                            ctx->SetS32(17, unchecked((int)ctx->GetS32(17) + 1));
                            if (branchTaken8)// Branch if NE.
                            {
                                break;
                            }
                            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(18) ? 1UL : 0UL));
                            branchTaken9 = ctx->GetU64(2) != ctx->GetU64(0);// Branch if NE.
                            ctx->SetS32(16, unchecked((int)ctx->GetS32(16) + -1));
                        } while (branchTaken9);
                    }
                    // No attempt succeeded, so sub_0032AC78 gets the first argument and the
                    // searched-for value from register 22.
                    if (!branchTaken8)
                    {
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0032B408U);
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_0032AC78(ctx, ram);
                    }
                }
            }
            // Common exit: restores registers 16–23, 30 and the return address and releases the
            // 160 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144U)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128U)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112U)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96U)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80U)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64U)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48U)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32U)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0U)));
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x0032B438
        public static unsafe void sub_0032B438(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0032B438, ctx, ram)) return;
            // 48-byte frame: register 16 is saved at 32 and the return address at 16, and a
            // 12-byte buffer at 0–11 is zeroed so the arithmetic below reads zero bits when no
            // data is found.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32U), ctx->GetVec(16));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8U), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4U), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0U), ctx->GetU32(0));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16U), ctx->GetU64(31));
            ctx->SetU64(31, 0x0032B458U);
            // Register 16 keeps the second argument, the address of the two-word output.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00177FC8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0032B468U);
            ctx->SetS32(6, -1);
            // sub_00177FC8's result goes to sub_00177F18 with 0 and -1; a zero result leaves the
            // buffer zeroed.
            sub_00177F18(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, unchecked((int)0x00510000));
            }
            else
            {
                ctx->SetU64(31, 0x0032B478U);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00177530(ctx, ram);
                // The left/right load and store pairs move 8 bytes with no alignment requirement
                // on either address, and a 32-bit copy adds the third word, filling the buffer
                // from the pointer sub_00177530 returned.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(2) + 7U));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(2) + 0U));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8U))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(29) + 7U));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(29) + 0U));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8U), ctx->GetU32(4));
                ctx->SetS32(2, unchecked((int)0x00510000));
            }
            // f1 takes the float at buffer offset 4 and f3 the one at offset 0; the words at
            // 0x00510000 + 19760 + 352 and + 348 are subtracted from them.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4U)));
            ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + 19760));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0U)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 352U)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 348U)));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            // f4 receives this bit pattern as the threshold for both fraction checks below.
            ctx->SetS32(1, unchecked((int)1056964608));
            ctx->SetFpuBits(4, (uint)ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
            // Each difference is converted to an integer, the integer is converted back and
            // subtracted, and the integer goes up by one when f4 is at most the leftover fraction.
            // If 7.75 converts to 7, the leftover 0.75 is compared with f4, and passing makes the
            // result 8.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
            ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(0, ctx->GetU32(3));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[1]);
            if ((ctx->Cop1Condition))// Branch if true.
            {
                ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 1));
            }
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]);
            if ((ctx->Cop1Condition))// Branch if true.
            {
                ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + 1));
            }
            // Both integers are shifted left by 4, i.e. multiplied by 16, so 8 becomes 128. The
            // value from buffer offset 4 goes to output word 0 and the one from offset 0 to output
            // word 1.
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2)) << unchecked((int)((int)4)));
            ctx->SetS32(3, unchecked((int)ctx->GetU32(3)) << unchecked((int)((int)4)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4U), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0U), ctx->GetU32(3));
            // Restores register 16 and the return address and releases the 48-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16U)));
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
