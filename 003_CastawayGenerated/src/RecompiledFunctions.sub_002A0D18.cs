/*
 * Stores the object passed in register 5 into one of four word slots that follow the first word of
 * the block passed in register 4, using the slot index in register 6. Each object is read as
 * words: a data pointer at offset 0, a flag at 4, and counters at 8 and 12. If a slot already
 * holds a live object, that object is released first: values returned by sub_002BC1E0 move its
 * counters and, when its flag is clear, reduce the block's first word. The new object is then
 * stored and sub_002BC0D0 is called; on a non-zero result the same kind of adjustment is applied
 * the other way. Register 2 returns 1 once the object is stored and 0 on rejection.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // === subroutine at 0x002A0D18 ===
    public static void sub_002A0D18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports a hit for this address, the routine does nothing further, so
        // no frame is built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x002A0D18, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        // A 96-byte frame holds registers 16 to 20 as full 128-bit values at offsets 80 down to
        // 16, and the return register at offset 0; the same offsets are read back in the epilogue.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 80), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 64), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 48), (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 32), (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 16), (*ctx).GetVec(20));
        (*ctx).SetU64(2, ((*ctx).GetU64(16) < (ulong)(int)(int)(4) ? 1UL : 0UL));
        bool inRange = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29)), (*ctx).GetU64(31));
        bool accepted = false;
        if (inRange)
        {
            // A null object leaves register 2 at zero and the object not accepted, so the routine
            // returns 0 without touching any slot.
            bool isNull = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!isNull)
            {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17)))));
                // Register 3 is cleared first, so an object whose data pointer is zero, or whose
                // word at offset 12 is positive, falls through as rejected.
                bool isEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!isEmpty)
                {
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 12))));
                    if (!((*ctx).GetS64(2) > (long)(int)(int)(0)))
                    {
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 4))));
                        // When the flag at offset 4 is zero, the object is accepted without
                        // calling sub_002BC1E0.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(3, (int)(int)(1));
                        }
                        else
                        {
                            (*ctx).SetU64(31, 2755968UL);
                            // The object is accepted only when its word at offset 8 is at least
                            // the value this call leaves in register 2: for example, 5 against 3
                            // gives (5 < 3) ^ 1 = 1.
                            sub_002BC1E0(ctx, ram);
                            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 8))));

                            (*ctx).SetU64(3, ((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1UL : 0UL));
                            (*ctx).SetU64(3, (*ctx).GetU64(3) ^ 1UL);
                        }
                    }
                }
                // Register 2 is set to the block address plus 4, the base of the slot array, for
                // use in the accepted path.
                accepted = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)((*ctx).GetS32(18) + 4));
            }
        }
        // The rejected path returns 0 and leaves memory untouched apart from the stack frame.
        if (!accepted)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(3, (int)(int)((*ctx).GetU32(16) << (int)(2)));
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(20, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(3)));
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)))));
            bool slotEmpty = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)((*ctx).GetS32(19) + (*ctx).GetS32(20))); // delay slot
            if (!slotEmpty)
            {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3)))));
                // An occupied slot is released only when its object has a non-zero data pointer
                // and a positive word at offset 12.
                bool oldEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!oldEmpty)
                {
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 12))));

                    bool positive = (*ctx).GetS64(2) > (long)(int)(int)(0);
                    (*ctx).SetS32(2, (int)(int)(1));
                    if (!positive)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                }
                bool release = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)((*ctx).GetS32(19) + (*ctx).GetS32(20)));
                if (release)
                {
                    (*ctx).SetU64(31, 2756068UL);
                    (*ctx).SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)))));
                    // The old object is kept in register 16 for the calls that follow. When its
                    // word at offset 12 is smaller than the returned value, the release is
                    // skipped, but the slot is still overwritten.
                    sub_002BC1E0(ctx, ram);
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 12))));

                    (*ctx).SetU64(3, ((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1UL : 0UL));
                    bool tooFew = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(19) + (*ctx).GetS32(20)));
                    if (!tooFew)
                    {
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)))));
                        bool noData = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, (int)((*ctx).GetS32(19) + (*ctx).GetS32(20)));
                        // Without a data pointer, the old object's counters stay unchanged.
                        if (!noData)
                        {
                            (*ctx).SetU64(31, 2756104UL);
                            sub_002BC1E0(ctx, ram);
                            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 8))));

                            (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                            (*ctx).SetU64(31, 2756120UL);
                            // The old object's offset 8 grows by the returned value, and the next
                            // call's value is then taken off its offset 12, reversing what storing
                            // the new object does further down.
                            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 8), (*ctx).GetU32(3));
                            sub_002BC1E0(ctx, ram);
                            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 12))));
                            (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 4))));
                            (*ctx).SetS32(3, (int)((*ctx).GetS32(3) - (*ctx).GetS32(2)));
                            // The flag is read before offset 12 is written back, and only a zero
                            // flag lets the block's first word change.
                            bool hasFlag = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 12), (*ctx).GetU32(3));
                            if (!hasFlag)
                            {
                                (*ctx).SetU64(31, 2756148UL);
                                sub_002BC1E0(ctx, ram);
                                (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)))));

                                (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18)))));
                                (*ctx).SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(5) + 2)))));
                                { long product__ = (long)((*ctx).GetS32(3)) * (long)((*ctx).GetS32(2)); (*ctx).LO = (ulong)(int)product__; (*ctx).HI = (ulong)(int)(product__ >> 32); (*ctx).SetS32(3, (int)(int)product__); }
                                (*ctx).SetS32(4, (int)((*ctx).GetS32(4) - (*ctx).GetS32(3)));
                                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18)), (*ctx).GetU32(4));
                            }
                        }
                    }
                }
                (*ctx).SetS32(2, (int)((*ctx).GetS32(19) + (*ctx).GetS32(20)));
            }
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // The new object goes into the slot whatever the release steps did, and it stays there
            // even when sub_002BC0D0 then returns zero.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(2)), (*ctx).GetU32(17));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2756196UL);
            (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18))))); // delay slot

            // The new object travels in register 4, the block's first word in register 5, and zero
            // in register 6.
            sub_002BC0D0(ctx, ram);
            bool failed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)(int)(1));
            if (!failed)
            {
                (*ctx).SetU64(31, 2756212UL);
                sub_002BC1E0(ctx, ram);
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 8))));

                (*ctx).SetS32(3, (int)((*ctx).GetS32(3) - (*ctx).GetS32(2)));
                (*ctx).SetU64(31, 2756228UL);
                // The new object's offset 8 loses the returned value, and offset 12 gains the next
                // one: the mirror of the release above.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + 8), (*ctx).GetU32(3));
                sub_002BC1E0(ctx, ram);
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 12))));
                (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 4))));
                (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                bool hasFlag = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + 12), (*ctx).GetU32(3));
                if (!hasFlag)
                {
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17)))));
                    bool noData = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(int)(1));
                    // With a zero flag and a data pointer, the block's first word grows by the
                    // 16-bit field at data offset 2 times the returned value.
                    if (!noData)
                    {
                        (*ctx).SetU64(31, 2756268UL);
                        sub_002BC1E0(ctx, ram);
                        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17)))));

                        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18)))));
                        (*ctx).SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(5) + 2)))));
                        { long product__ = (long)((*ctx).GetS32(3)) * (long)((*ctx).GetS32(2)); (*ctx).LO = (ulong)(int)product__; (*ctx).HI = (ulong)(int)(product__ >> 32); (*ctx).SetS32(3, (int)(int)product__); }
                        (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18)), (*ctx).GetU32(4));
                    }
                }
                (*ctx).SetS32(2, (int)(int)(1));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 80)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 64)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 48)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 96)); // delay slot

        // The saved return register and the restored stack pointer are in place before control
        // goes back through the dispatcher, with register 2 holding the result.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
