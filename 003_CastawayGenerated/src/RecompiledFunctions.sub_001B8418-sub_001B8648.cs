/*
 * Two routines work on an object passed in register 4 whose words at offsets 4, 8 and 12 hold a
 * growable list of 32-bit pointers: start, current end and limit. sub_001B8418 bumps counters at a
 * fixed base address and walks the items reported through function pointers in the object's table.
 * It then calls sub_001B7348 to fill a stack slot and, when that slot ends non-negative, appends
 * that many new records to the list. sub_001B8648 empties the same list from the back, handing
 * each non-null entry to release calls. Both save callee registers in a frame carved from register
 * 29, restore them at the end and pass register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers 4, 5 and 6 and are kept in 19, 21 and 22 across calls,
        /// with register 20 as a loop index starting at 0. Registers 16-23 and 31 are saved in the
        /// 176-byte frame first because the body overwrites them.
        /// </summary>
        public static unsafe void sub_001B8418(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the call here, before any register or memory is
            // changed.
            if (RuntimeDispatcher.CheckEntry(0x001B8418u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            ctx->SetS32(8, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            ctx->SetS32(16, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            // Register 0 always reads as zero, so adding it is a plain register copy: r19 becomes
            // the first argument, the object whose first word points at a function table.
            ctx->SetU64(19, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
            ctx->SetU64(20, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(5)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            ctx->SetU64(22, (ctx->GetU64(6)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // The word at base + 9152 is incremented once per call, while base + 9156 and base +
            // 9160 accumulate values returned by the calls below.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 9152u)));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            // Each table entry pairs a signed 16-bit adjustment with a function address. The
            // adjustment is added to the object pointer to form the callee's register 4. Here the
            // pair at offsets 88/92 is used.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 88u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 92u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 9152u, ctx->GetU32(3));
            uint funcAddr = ctx->GetU32(2);
            // Before each call register 31 is loaded with the link value for that call site.
            ctx->SetU64(31, 1803384);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            // The call's result in register 2 is added to the word at base + 9156, since r16 has
            // held the same base since the prologue.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9156u)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9156u, ctx->GetU32(3));
            // r23 keeps the address of the stack slot at sp+16, which later goes to sub_001B7348
            // as r5.
            ctx->SetS32(23, ctx->GetS32(29) + 16);

            // The count from table entry 88/92 is queried again on every pass, and the loop stops
            // once index r20 is no longer below it (signed compare). A count of 0 or less visits
            // nothing. For example, a count of 3 visits indices 0, 1 and 2 and stops on the fourth
            // query.
            while (true)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u)));
                uint countFuncAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1803496);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(countFuncAddr, ctx, ram);
                ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0);
                if (ctx->GetU64(2) == (ctx->GetU64(0))) break;
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));

                // r5 keeps the index from before the increment for the item call, and r17
                // remembers table + 32 so the handler address can still be read after that call.
                ctx->SetU64(5, (ctx->GetU64(20)) + (ctx->GetU64(0)));
                ctx->SetS32(18, 4784128);
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                ctx->SetS32(17, ctx->GetS32(3) + 32);
                // The table pair at 96/100 is called with the adjusted object and index, and
                // returns the item in r2.
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(16));
                uint itemFuncAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1803448);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(itemFuncAddr, ctx, ram);
                // The handler address is the word at table + 36. Its register 4 is the object plus
                // the adjustment at table + 32, and the fetched item goes in r5. Its result then
                // accumulates in base + 9160.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                uint handlerFuncAddr = ctx->GetU32(6);
                ctx->SetU64(31, 1803464);
                ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(handlerFuncAddr, ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9160u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 9160u, ctx->GetU32(3));
            }

            // The slot at sp+16 is preset to -1 and its address handed to sub_001B7348, with the
            // second argument in r4 and 1 in r6. A value still negative afterwards selects the
            // else branch below instead of the append loop.
            ctx->SetS32(2, -1);
            ctx->SetU64(5, (ctx->GetU64(23)) + (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(21)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 1803532);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            // A second sub_001B7348 call, into a zeroed slot at sp+20, runs only when the word at
            // second argument + 12 is nonzero and the third argument is below 84 (signed). For
            // example, 50 with a nonzero word runs it, while 90 skips it.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u)));
            bool firstIsZero = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetS64(22) < 84) ? (ulong)1 : (ulong)0);
            if (!firstIsZero)
            {
                bool firstNotBelow84 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(21)) + (ctx->GetU64(0)));
                if (!firstNotBelow84)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 20);
                    ctx->SetU64(31, 1803568);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                }
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
            // A non-negative slot value selects the append path, and -1 or any other negative
            // value selects the sub_001D4720 path.
            if (!(ctx->GetS64(2) < 0))
            {
                // The table pair at 56/60 is called once on the object before any records are
                // built.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u)));
                uint methodAddr = ctx->GetU32(3);
                ctx->SetU64(31, 1803668);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(methodAddr, ctx, ram);
                // The slot is read again after the call and used as a down-counter in r17. Zero or
                // less appends nothing, and 2 appends two records.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                bool noEntries = ctx->GetS64(2) <= 0;
                ctx->SetU64(17, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                if (!noEntries)
                {
                    // r16 becomes object + 4, the list header, whose words at +4 and +8 are the
                    // current end and the limit.
                    ctx->SetS32(16, ctx->GetS32(19) + 4);
                    ctx->SetS32(18, ctx->GetS32(29) + 28);
                    do
                    {
                        ctx->SetU64(31, 1803696);
                        ctx->SetS32(4, 20);
                        // sub_003C03B0 is given 20 in r4 and returns a pointer in r2. Words 0, 4,
                        // 8 and 16 at that pointer are cleared, then sub_001DF7C8 receives it in
                        // r4 with the second and third arguments in r5 and r6.
                        sub_003C03B0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        ctx->SetU64(5, (ctx->GetU64(21)) + (ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                        ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                        ctx->SetU64(6, (ctx->GetU64(22)) + (ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
                        ctx->SetU64(31, 1803732);
                        // The pointer is parked at sp+28 because the call can change r2 and r4. It
                        // is read back into r4 before being stored, and sp+28 is also the address
                        // given to the grow path.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                        sub_001DF7C8(ctx, ram);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        // An unsigned compare of end against limit decides the path. When end <
                        // limit, the pointer is written at end and end advances by 4 bytes.
                        // Otherwise sub_001D42E0 gets the header, the current end in r5 and the
                        // address of the parked pointer in r6.
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? (ulong)1 : (ulong)0);
                        bool isFull = ctx->GetU64(2) == (ctx->GetU64(0));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u)));
                        if (!isFull)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                            ctx->SetU64(3, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                        }
                        else
                        {
                            ctx->SetU64(31, 1803788);
                            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                            ctx->SetU64(6, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                            sub_001D42E0(ctx, ram);
                        }
                        // The counter is nonzero on entry, so the body runs exactly as many times
                        // as the slot value said.
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                    } while (!(ctx->GetU64(17) == (ctx->GetU64(0))));
                }
            }
            else
            {
                // On the negative path, an extra sub_001B7348 call with the slot at sp+24 runs
                // only when the word at second argument + 12 is zero and the third argument lies
                // in 79..83. For example, 80 runs it, while 78 or 84 skip it.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u)));
                bool hasValue = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetS32(4, ctx->GetS32(19) + 4);
                if (!hasValue)
                {
                    ctx->SetU64(2, (ctx->GetS64(22) < 79) ? (ulong)1 : (ulong)0);
                    bool below79 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(21)) + (ctx->GetU64(0)));
                    if (!below79)
                    {
                        ctx->SetU64(2, (ctx->GetS64(22) < 84) ? (ulong)1 : (ulong)0);
                        bool notBelow84 = ctx->GetU64(2) == (ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetU64(21)) + (ctx->GetU64(0)));
                        if (!notBelow84)
                        {
                            ctx->SetS32(5, ctx->GetS32(29) + 24);
                            ctx->SetU64(31, 1803628);
                            ctx->SetS32(6, 1);
                            sub_001B7348(ctx, ram);
                        }
                        // r4 is set to the list header again because the call above can change it.
                        ctx->SetS32(4, ctx->GetS32(19) + 4);
                    }
                }
                // Whatever the branch above did, sub_001D4720 ends this path with the list header,
                // the second argument and the third argument.
                ctx->SetU64(5, (ctx->GetU64(21)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 1803644);
                ctx->SetU64(6, (ctx->GetU64(22)) + (ctx->GetU64(0)));
                sub_001D4720(ctx, ram);
            }
            // The saved registers are restored from the offsets used in the prologue, and the
            // stack pointer moves back by 176.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            // Control leaves through OnReturn with the return address restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Pops every pointer from the list whose start is at object + 4 and end at object + 8,
        /// last one first, until end equals start. An empty list (start == end) goes straight to
        /// the epilogue.
        /// </summary>
        public static unsafe void sub_001B8648(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001B8648u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // r18 keeps the object for rereading start, and r17 holds the header address, object +
            // 4.
            ctx->SetU64(18, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetS32(4, ctx->GetS32(18) + 4);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
            bool isEmpty = ctx->GetU64(3) == (ctx->GetU64(2));
            ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            if (!isEmpty)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                // The entry is the word just below the end, read before the loop.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu)));
                while (true)
                {
                    // The end is lowered by 4 and stored before the entry is handled, so the calls
                    // made for it see the shortened list.
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                    bool b = ctx->GetU64(16) == (ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                    // A null entry is only removed. A non-null entry is read as a record whose
                    // first two words land in r3 and r5.
                    if (!b)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? (ulong)1 : (ulong)0);
                        bool noElements = ctx->GetU64(2) == (ctx->GetU64(0));
                        // r4 holds the record's first word for the call below, and later changes
                        // to r3 do not affect it.
                        ctx->SetU64(4, (ctx->GetU64(3)) + (ctx->GetU64(0)));
                        if (!noElements)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            bool more;
                            do
                            {
                                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? (ulong)1 : (ulong)0);
                                more = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                            } while (more);
                        }
                        // If the record's first word is nonzero it goes to sub_003C0540 in r4, and
                        // the record itself then goes to sub_003C0480.
                        if (!(ctx->GetU64(4) == (ctx->GetU64(0))))
                        {
                            ctx->SetU64(31, 1803984);
                            sub_003C0540(ctx, ram);
                        }
                        ctx->SetU64(31, 1803992);
                        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                        sub_003C0480(ctx, ram);
                    }
                    // Start and end are read from memory again because the called routines can
                    // change them, and the loop ends when they meet.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    if (ctx->GetU64(3) == (ctx->GetU64(2))) break;
                    // The next entry is again the word just below the current end.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu)));
                }
            }
            // Registers 16-18 and 31 come back from the 64-byte frame before returning through
            // OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
