/*
 * Five routines that work on a register file held in ctx and on guest memory in ram, all with one
 * calling pattern. Arguments go in registers 4 to 7 and the result comes back in register 2;
 * register 29 is the stack pointer and register 31 the return address. Each routine opens a frame
 * by lowering register 29 and spills there the 128-bit registers it reuses plus register 31. On
 * exit it reloads them, pops the frame and passes register 31 to RuntimeDispatcher.OnReturn.
 * sub_00179750 builds a value through three helpers and then hands it to sub_001797D0. Three
 * routines call methods through a table whose address sits at offset 80 of an object, each slot
 * holding a signed 16-bit amount added to the object address and a 32-bit target.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the word that argument 4 points at and returns in register 2 whether that word ends up
    /// nonzero (1) or not (0). A word that is already nonzero at entry makes the routine return 0
    /// without touching it.
    /// </summary>
    public static unsafe void sub_00179648(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before any frame is pushed, so nothing
        // needs undoing; 1545800 is 0x179648, the address in the method name.
        if (RuntimeDispatcher.CheckEntry(1545800u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // Frame of 80 bytes: register 31 at offset 0, registers 19, 18, 17 and 16 at 16, 32, 48
        // and 64; the exit code reads the same offsets back, so both must change together.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // Register 16 now holds argument 5 and register 18 the pointer from argument 4; a sum with
        // register 0 is a plain copy, and these saved registers keep their values across the calls
        // below.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));

        // The branch is taken only when the pointed-to word is already nonzero; loadEntry then
        // stays false and the result is 0. Register 19 keeps only the low byte of argument 6
        // (0x1234 becomes 0x34) for sub_0015D0D8.
        bool branchCond_0 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(19, (*ctx).GetU64(6) & 255UL);

        bool loadEntry = false;
        if (!branchCond_0)
        {
            (*ctx).SetU64(31, 1545852UL);
            (*ctx).SetS32(4, 1);
            // sub_002E9578 is called with 1 in register 4; afterward F[0] is compared against the
            // bits moved from register 1 into F[1].
            sub_002E9578(ctx, ram);
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
            // Cop1Condition is true when F[1] is less than F[0]; the fill path runs only when it
            // is false. Register 2 becomes a base, and adding a large unsigned offset to it wraps
            // in 32 bits, reaching a global just below the base.
            bool c_1 = !(*ctx).Cop1Condition;
            (*ctx).SetS32(2, 5308416);
            loadEntry = c_1;
        }

        // Reached both when the word was nonzero at entry and when the comparison held; either way
        // the result is 0 and nothing is written through register 18.
        if (!loadEntry)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1545900UL);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944412u));
            // sub_00254590 gets that global word in register 4 and the kept argument 5 in register
            // 5; its result decides which branch follows.
            sub_00254590(ctx, ram);

            // Register 17 gets the same base so the global at its wrapping offset can be read
            // twice below.
            bool branchCond_23 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(17, 5308416);

            if (!branchCond_23)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1545920UL);
                (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294944388u));
                // The lookup result is the only argument of sub_001D9E48; register 16 is reused
                // for a global word, as argument 5 is no longer needed.
                sub_001D9E48(ctx, ram);

                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1545936UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // sub_002215D0 receives the global word, the result of sub_001D9E48 and zero in
                // registers 4, 5 and 6.
                sub_002215D0(ctx, ram);

                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294944388u));
                (*ctx).SetU64(31, 1545948UL);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // sub_00255750 receives the global word again and the result of sub_002215D0; its
                // own result is what gets stored.
                sub_00255750(ctx, ram);

                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // A failed lookup stores 0, so the test below skips the setup calls and the
                // routine returns 0.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
            }

            bool entryMissing = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));

            // Either way the word is read once more at the end and the result is 1 when it is
            // nonzero (unsigned 0 < value), else 0.
            if (!entryMissing)
            {
                (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1545984UL);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // sub_0015D0D8 receives the pointer in register 4, the stored value in register 5
                // and the kept low byte in register 6.
                sub_0015D0D8(ctx, ram);

                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1546004UL);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 196);
                // Register 6 gets the stored object address before register 5 is advanced by 196;
                // an object at 0x1000 gives 0x10C4 in register 5.
                sub_0015D380(ctx, ram);

                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                // The word is reread because the calls may have changed it. The left/right load
                // pair fetches the 8 bytes at offsets 196 to 203 of that object without needing
                // alignment, and the store pair writes them to offsets 24 to 31 of the block at
                // register 18.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(2) + 203u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(2) + 196u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(18) + 31u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(18) + 24u);
            }

            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0));
        }

        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Returns in register 2 the result of sub_002500B0, which gets the result of sub_003C03B0
    /// (called with 348), argument 5, the word at offset 4 of argument 4 and a global word. That
    /// result then goes to sub_00222EA0 and sub_001797D0; the latter's result is discarded.
    /// </summary>
    public static unsafe void sub_00179750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1546064u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, 5308416);
        // Frame of 64 bytes: register 31 at 0, registers 18, 17 and 16 at 16, 32 and 48.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        (*ctx).SetS32(4, 348);

        (*ctx).SetU64(31, 1546108UL);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944388u));
        // Register 17 holds the same global word that sub_00179648 reads through register 17; it
        // is passed later as argument 7 and then as argument 4.
        sub_003C03B0(ctx, ram);

        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));

        (*ctx).SetU64(31, 1546128UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_002500B0(ctx, ram);

        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        (*ctx).SetU64(31, 1546152UL);
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sub_00222EA0 gets the global word, the new value, and zeros in registers 6 and 7.
        sub_00222EA0(ctx, ram);

        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));

        (*ctx).SetU64(31, 1546164UL);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // A zero value here makes sub_001797D0 return 0 at once.
        sub_001797D0(ctx, ram);

        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Returns 0 when argument 5 is zero. Otherwise it calls one table method on that object,
    /// passes a global word and the object to sub_0034ACE8, and returns 1.
    /// </summary>
    public static unsafe void sub_001797D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1546192u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        // The test is made before register 31 is spilled; the spill occurs on both paths, so the
        // shared exit can always reload it.
        bool branchCond_1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));

        if (!branchCond_1)
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80u));
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
            // Slot 240 gives the signed amount added to the object address to form argument 4 and
            // slot 244 the target; an object at 0x2000 with amount -8 passes 0x1FF8.
            uint t9_4 = (*ctx).GetU32(3);

            (*ctx).SetU64(31, 1546232UL);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(t9_4, ctx, ram);

            (*ctx).SetS32(2, 5308416);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1546248UL);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944424u));
            // The indirect call's result is unused; register 16 still holds the object for
            // sub_0034ACE8.
            sub_0034ACE8(ctx, ram);

            (*ctx).SetS32(2, 1);
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }

        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Writes nothing when argument 5 or argument 6 is zero, or when the halfword at offset 20 of
    /// the block at offset 232 of argument 6 is zero. Otherwise it obtains a source chain from a
    /// table method of argument 6 and copies fields along the chain starting at argument 5.
    /// </summary>
    public static unsafe void sub_00179828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1546280u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // Frame of 48 bytes: register 31 at 0, registers 17 and 16 at 16 and 32.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        bool branchCond_1 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));

        if (!branchCond_1)
        {
            // Register 16 is restored here because the early exits below reload nothing else; it
            // has not been changed yet.
            bool c_2 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

            if (!c_2)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 232u));
                (*ctx).SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 20u));

                if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 80u));
                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));
                    // Slot 24 gives the adjustment and slot 28 the target; the method's result
                    // becomes the source chain in register 16.
                    uint t9_5 = (*ctx).GetU32(2);

                    (*ctx).SetU64(31, 1546348UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(t9_5, ctx, ram);

                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80u));
                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 456u));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 460u));
                    // Slots 456 and 460 name a second method run on the source object; its result
                    // is ignored.
                    uint t9_6 = (*ctx).GetU32(3);

                    (*ctx).SetU64(31, 1546372UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(t9_6, ctx, ram);

                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));

                    // Register 5 starts as argument 5, known nonzero, so the first pass is valid.
                    // Each pass follows the link at offset 316 in both chains; once the source
                    // runs out, the destination is walked to its end without copying. A two-node
                    // source and three-node destination fill the first two nodes.
                    do
                    {
                        if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 316u));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 336u));
                            // The source link is read before the destination link so both chains
                            // advance together.
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 336u, (*ctx).GetU32(2));
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 340u));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 340u, (*ctx).GetU32(3));
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 344u));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 344u, (*ctx).GetU32(2));
                            (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
                            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 316u));
                        }
                    } while (!((*ctx).GetU64(5) == (*ctx).GetU64(0)));

                    (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
                }
            }
        }
        else
        {
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }

        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// For each nonzero pointer at offsets 0 and 4 of argument 4 for which sub_002535B0 returns
    /// nonzero, it calls the method in table slots 296 and 300 on that object. Only the first call
    /// is bracketed by setting a global word to 1 and back to 0.
    /// </summary>
    public static unsafe void sub_001798D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1546448u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // Frame of 48 bytes: register 31 at 0, registers 17 and 16 at 16 and 32; register 17 keeps
        // argument 4 across calls.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));

        // A zero first pointer skips straight to the second one.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        }
        else
        {
            (*ctx).SetU64(31, 1546488UL);
            sub_002535B0(ctx, ram);

            bool branchCond_10 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(16, 4784128);

            // Register 16 gets the base of the flag word at offset 9404; this is why register 16
            // is reloaded from the frame before each exit.
            if (!branchCond_10)
            {
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
                (*ctx).SetS32(2, 1);
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 80u));
                // The flag reads 1 only while the indirect call runs; the object pointer is reread
                // from offset 0 of argument 4 after sub_002535B0 returns.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 9404u, (*ctx).GetU32(2));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 296u));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 300u));
                uint t9_7 = (*ctx).GetU32(2);

                (*ctx).SetU64(31, 1546528UL);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t9_7, ctx, ram);

                // Register 0 supplies the zero that clears the flag.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 9404u, (*ctx).GetU32(0));
            }

            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        }

        // Register 4 now holds the second pointer on both paths; zero skips the second check.
        bool branchCond_20 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        if (!branchCond_20)
        {
            (*ctx).SetU64(31, 1546552UL);
            sub_002535B0(ctx, ram);

            bool branchCond_23 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

            if (!branchCond_23)
            {
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 80u));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 296u));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 300u));
                // Same slots 296 and 300 as the first call, but the flag word is left untouched.
                uint t9_8 = (*ctx).GetU32(3);

                (*ctx).SetU64(31, 1546584UL);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t9_8, ctx, ram);

                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            }
        }

        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
