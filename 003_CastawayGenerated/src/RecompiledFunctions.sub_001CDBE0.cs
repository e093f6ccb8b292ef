/*
 * Empties the 16-byte record array of the object passed in r4 (kept in r21), whose begin and end
 * words are [r21] and [r21+4], then refills it and keeps the largest record value (the word at
 * offset 8) in [r21+88]. When the low byte of the control word [r20+28] (r20 = r21+16) is zero, at
 * most one record is built from a single point. Otherwise each set bit d of that byte drives a
 * search over rows and columns that tests and values each cell and up to eight positions offset
 * from it. Counts above [r21+160] are then cut down through a copy, and an empty result writes a
 * status code to [r21+140]; that code is chosen from flags set along the way.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// ctx is the emulated register file and ram the emulated memory. Under the MIPS convention
        /// the body follows, r4 to r7 carry call arguments, r2 carries results, f12 and f13 carry
        /// float arguments, r29 is the stack pointer, r31 the return address and r0 reads as zero.
        /// Adding r0 to a register is therefore a plain copy, and calls may overwrite r1 to r15 but
        /// must preserve r16 to r23 and r30.
        /// </summary>
        public static unsafe void sub_001CDBE0(CpuContext* ctx, byte* ram)
{
    // CheckEntry is given this routine's own address. When it returns true the method leaves
    // before any stack space is reserved or any register saved, so there is nothing to undo on
    // that path.
    if (RuntimeDispatcher.CheckEntry(unchecked((uint)1891296), ctx, ram)) return;
    (*ctx).SetS32(29, (*ctx).GetS32(29) + -416);
    // The frame is 416 bytes. The 128-bit values of r16 to r23 and r30 go to sp+256 through
    // sp+384, r31 to sp+240 and f20 to sp+400, and the labels L88 to L91 reload each from the same
    // offset. A register added to these saves must also be reloaded there, and stack slots used by
    // the body must stay below sp+240.
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 304u), (*ctx).GetVec(21));
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 384u), (*ctx).GetVec(16));
    (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    // The remaining saves run after r21 has already been given r4's value. That order is
    // acceptable only because r21's previous contents went to sp+304 before the copy was made.
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 368u), (*ctx).GetVec(17));
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 352u), (*ctx).GetVec(18));
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 336u), (*ctx).GetVec(19));
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 320u), (*ctx).GetVec(20));
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 288u), (*ctx).GetVec(22));
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 272u), (*ctx).GetVec(23));
    Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 256u), (*ctx).GetVec(30));
    // r31 needs only 64 bits, unlike the 128-bit saves. It is reloaded just before OnReturn, so
    // every call made in between may overwrite it freely.
    Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 240u), (*ctx).GetU64(31));
    // f20 is saved because the search path overwrites it with a constant divided by the step size.
    // That quotient scales the row limits there.
    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 400u), (*ctx).GetFpuBits(20));
    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21)))));
    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
    (*ctx).SetS32(20, (*ctx).GetS32(21) + 16);
    (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1UL : 0UL);
    // The test is true when begin is not below end, meaning the array is already empty, and then
    // the stepping loop is skipped. The assignment to r6 that follows runs on both paths and
    // leaves end minus begin in r6.
    bool tmp = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
    (*ctx).SetS32(6, (*ctx).GetS32(5) - (*ctx).GetS32(3));
    // For a non-empty array, r3 advances from begin+16 in 16-byte strides until it is no longer
    // below end. No memory is read or written while stepping.
    if (!tmp)
    {
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
        bool tmp1;
        // Each pass first compares the current r3 with end and then adds 16. The loop therefore
        // exits once the compared position reaches end.
        do
        {
            (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1UL : 0UL);
            tmp1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
        }
        while (tmp1);
    }
    (*ctx).SetS32(2, (*ctx).GetS32(5) - (*ctx).GetS32(6));
    (*ctx).SetS32(3, -1);
    // r2 holds r5 minus r6, which is end minus (end minus begin), so it equals begin. Storing it
    // as the end word empties the array without touching the elements. Example: begin 4096 and end
    // 4160 give r6 = 64 and r2 = 4096.
    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u), unchecked((*ctx).GetU32(2)));
    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 76u))));
    // [r21+84] and [r21+88] both start at -1. The later signed test "[r21+88] < value" therefore
    // accepts any first record whose value is 0 or more as the new maximum.
    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 88u), unchecked((*ctx).GetU32(3)));
    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 84u), unchecked((*ctx).GetU32(3)));
    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 80u))));
    // [r21+76] is parked in sp+136 because the calls below may overwrite the argument and result
    // registers. Every later use of this object pointer reloads it from that slot.
    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u), unchecked((*ctx).GetU32(2)));
    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + 80u))));
    (*ctx).SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 16u)))));
    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 20u))));
    {
        // Table dispatch: r5 = [r21+80] is the object, its word at offset 80 points to a table,
        // and that table holds a signed 16-bit adjustment at +16 and a code address at +20. The
        // adjustment is added to the object to form r4, and r31 is set to the address where
        // control resumes after the call.
        uint target = unchecked((*ctx).GetU32(2));
        (*ctx).SetU64(31, 1891460UL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // The result pointer in r2 is consumed right away. Its word at offset 1424 decides whether
        // sub_002513A8 is called.
        RuntimeDispatcher.CallIndirect(target,ctx,ram);
    }
    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 1424u))));
    // r19 is cleared on both paths and replaced only when that word is nonzero; sub_002513A8 then
    // receives the word in r4 and its result becomes r19. Later code multiplies r19 by 4 to index
    // the 4-byte float tables used for the f12 and f13 adjustments.
    bool tmp2 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
    (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    // Because r19 is callee-saved, its value survives all later calls. It is read only through the
    // shift by 2 in the table lookups.
    if (!tmp2)
    {
        (*ctx).SetU64(31, 1891480UL);
        sub_002513A8(ctx, ram);
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    }
    // r20 is r21+16, computed right after the header words were loaded. A zero r20 skips
    // everything inside this block and goes straight to the register reload at L88, with the array
    // already emptied.
    bool tmp3 = ((*ctx).GetU64(20) == (*ctx).GetU64(0));
    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
    if (!tmp3)
    {
        // r4 is set to [r21+76]+132 before the branch is resolved, so it is ready as the first
        // argument to sub_00215868. A zero [r21+76] also goes straight to L88.
        bool tmp4 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, (*ctx).GetS32(3) + 132);
        // From here on the body assumes the [r21+76] object exists. Every path inside this block
        // ends by jumping to one of the reload labels.
        if (!tmp4)
        {
            (*ctx).SetU64(31, 1891508UL);
            (*ctx).SetS32(5, 1);
            // sub_00215868 receives [r21+76]+132 and r5 = 1. The signed halfword at the pointer it
            // returns becomes the base index kept at sp+140.
            sub_00215868(ctx, ram);
            (*ctx).SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2))))));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 28u))));
            // The halfword is stored and at once read back into r5 so that the conditional clear
            // below can act on it. sp+140 ends up holding either the halfword or 0.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u), unchecked((*ctx).GetU32(2)));
            (*ctx).SetS32(2, (*ctx).GetS32(3) >> 9);
            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u))));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 76u))));
            (*ctx).SetS32(3, (*ctx).GetS32(3) >> 16);
            // This is a conditional move: when bit 9 of [r20+28] is set (r2 = word >> 9 & 1), the
            // base index becomes zero. r3 meanwhile keeps bit 16 of the same word for the branch
            // that follows.
            if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(5, (*ctx).GetU64(0));
            }
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 1UL);
            // sp+140 is read again before every later use, because r5 is reused as an argument
            // register throughout.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u), unchecked((*ctx).GetU32(5)));
            // The LoadDoubleLeft/LoadDoubleRight pair at +203 and +196 together reads the 8 bytes
            // at [r21+76]+196 whatever their alignment. The store pair then writes them to
            // sp+0..7. This sets the default value of the word pair at sp+0 and sp+4, which bit 16
            // of the control word may replace.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(4) + 203u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(4) + 196u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29));
            // When bit 16 of [r20+28] is set, the word pair at sp+0 is replaced. The replacement
            // comes either from two table calls on the [r21+76] object or, if one of the checks
            // fails, from sub_00253E90.
            bool tmp5 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
            if (!tmp5)
            {
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 232u))));
                (*ctx).SetS32(3, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2) + 20u)))));
                // A zero signed halfword at offset 20 of the object found at [[r21+76]+232] skips
                // both table calls and takes the sub_00253E90 fallback.
                bool tmp6 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                // r4 is reloaded with [r21+76] on both paths, since it serves as the object for
                // the dispatch below or as context for the fallback.
                if (!tmp6)
                {
                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + 80u))));
                    (*ctx).SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)))));
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u))));
                    {
                        // This calls table entry +24/+28 of the [r21+76] object, with the adjusted
                        // object in r4. A zero result sends the code to the sub_00253E90 fallback.
                        uint target = unchecked((*ctx).GetU32(2));
                        (*ctx).SetU64(31, 1891616UL);
                        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(target,ctx,ram);
                    }
                    // r6 is reloaded with the [r21+76] pointer before the branch, because the
                    // second dispatch below needs it again.
                    bool tmp7 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                    if (!tmp7)
                    {
                        (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 80u))));
                        (*ctx).SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)))));
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u))));
                        {
                            // The same +24/+28 entry is called again. This time its result is used
                            // as an object whose own table entry at +464/+468 is called next.
                            uint target = unchecked((*ctx).GetU32(2));
                            (*ctx).SetU64(31, 1891648UL);
                            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                            RuntimeDispatcher.CallIndirect(target,ctx,ram);
                        }
                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 80u))));
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 464u)))));
                        (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 468u))));
                        {
                            // Here r4 is sp+16 (copied from r16) and r5 is the object returned
                            // above plus the halfword at +464. The 8 bytes at sp+16 are then
                            // copied to become the new word pair at sp+0.
                            uint target = unchecked((*ctx).GetU32(6));
                            (*ctx).SetU64(31, 1891672UL);
                            (*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(5));
                            RuntimeDispatcher.CallIndirect(target,ctx,ram);
                        }
                        // This copies 8 bytes from sp+16 to sp+0 with the same unaligned
                        // load/store pattern used for the [r21+76]+196 copy.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29) + 16u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(29));
                        (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 28u))));
                        // Jumps to L0 with r6 already reloaded from [r20+28]. The other two paths
                        // perform that same reload just before L0.
                        goto L0;
                    }
                }
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                (*ctx).SetU64(31, 1891708UL);
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                // Fallback: sub_00253E90 receives r4 = sp+16 and r5 = [r21+76]. The 8 bytes at
                // sp+16 are then copied to sp+0, exactly as on the table path.
                sub_00253E90(ctx, ram);
                // The fallback copy goes through r4 instead of r7, but the effect on sp+0..7 is
                // the same.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(29));
            }
            (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 28u))));
            // From here r6 holds the control word [r20+28], and its low byte selects the path. A
            // nonzero byte loads r5 = [r20+36] and continues at the search after the else block. A
            // zero byte runs the single-record code inside the else block, and every exit from
            // that code is a jump.
            L0:
            (*ctx).SetU64(2, (*ctx).GetU64(6) & 255UL);
            // The low byte tested here is also read back as a zero-extended byte from [r20+28]
            // before L15 and in the search.
            if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 36u))));
            }
            else
            {
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
            // [r20+52] is a mode that decides case by case how f12 is built from the float at
            // [r20+4]. Modes of 0 or less, and mode 4, leave it unchanged. Mode 2 subtracts, and
            // other even modes add, entry r19 of the table at 4915200+26336. Modes 1 and 3
            // subtract, and other odd modes add, entry r19 of the table at 5308416+1384.
            bool tmp8 = ((*ctx).GetS64(4) <= 0L);
            (*ctx).SetS32(2, 4);
            if (!tmp8)
            {
                bool tmp9 = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetU64(2, (*ctx).GetU64(4) & 1UL);
                // Positive modes other than 4 continue at L1, where r2 holds the mode's low bit.
                if (tmp9)
                {
                    goto L1;
                }
            }
            (*ctx).SetFpuBits(12, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 4u))));
            // Modes 0 or less and mode 4 keep f12 equal to [r20+4] and jump past both table
            // lookups to L6.
            goto L6;
            // L1 splits on the low bit computed above: even modes select the table at
            // 4915200+26336 and odd modes the table at 5308416+1384.
            L1:
            bool tmp10 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 1);
            // For even modes, r2 is set to 2 so that mode 2 can be recognised; only mode 2 takes
            // the negated entry through L2.
            if (!tmp10)
            {
                (*ctx).SetS32(2, 2);
                bool tmp11 = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetS32(2, 4915200);
                // Mode 2 goes to L2 with the address already formed, so the entry is negated
                // before [r20+4] is added. Even modes 6, 8 and above go to L4 and add the entry
                // unchanged.
                if (!tmp11)
                {
                    (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                    goto L2;
                }
                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                goto L4;
            }
            // r2 holds 1 here, so this compares the mode with 1. Modes 1 and 3 fall through to the
            // negated lookup in the table at 5308416+1384, while 5, 7 and larger odd modes go to
            // L3 for the plain entry.
            bool tmp12 = ((*ctx).GetU64(4) == (*ctx).GetU64(2));
            (*ctx).SetS32(2, 3);
            if (!tmp12)
            {
                bool tmp13 = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetS32(2, 5308416);
                // r2 is set to 5308416 before this branch, so L3 only has to add the 1384 offset.
                if (tmp13)
                {
                    goto L3;
                }
            }
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
            // L2 adds r19*4 to the table base, loads that float, and stores its negation in f12.
            // L5 then adds [r20+4]. Example: mode 2 with r19 = 3 reads the word at
            // 4915200+26336+12 and sets f12 to [r20+4] minus that entry.
            L2:
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
            (*ctx).F[12] = Ps2Float.Neg((*ctx).F[0]);
            goto L5;
            // L3 rebuilds r3 from r19 and adds the table offset for the odd modes outside 1 and 3;
            // r2 already holds the 5308416 base.
            L3:
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
            // L4 loads the entry straight into f12 without negation. It is reached both by the
            // even modes other than 2 and 4 and by L3.
            L4:
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetFpuBits(12, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
            // L5 adds the base float at [r20+4]. Both the negated and the plain lookup end here,
            // so f12 is always base plus or minus one table entry.
            L5:
            (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 4u))));
            (*ctx).F[12] = Ps2Float.Add((*ctx).F[0],(*ctx).F[12]);
            // L6 builds f13 from the float at [r20+8] with a different mapping of the same mode.
            // Negative modes, 2 and 6 leave it unchanged. Mode 4 subtracts, and other even modes
            // (0, 8 and up) add, the entry of the table at 4915200+26336. Modes 3 and 5 subtract,
            // and other odd modes (1, 7 and up) add, the entry of the table at 5308416+1384.
            L6:
            bool tmp14 = ((*ctx).GetS64(4) < 0L);
            (*ctx).SetS32(2, 2);
            if (!tmp14)
            {
                bool tmp15 = ((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetS32(2, 6);
                if (!tmp15)
                {
                    bool tmp16 = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                    (*ctx).SetU64(2, (*ctx).GetU64(4) & 1UL);
                    // Mode 0 also reaches L7, unlike for f12, and ends up adding the plain entry
                    // through L10.
                    if (tmp16)
                    {
                        goto L7;
                    }
                }
            }
            (*ctx).SetFpuBits(13, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 8u))));
            // Modes below 0, 2 and 6 keep f13 equal to [r20+8] and skip to L12.
            goto L12;
            // L7 sorts by the low bit into even modes (4 is negated) and odd modes (3 and 5 are
            // negated).
            L7:
            bool tmp17 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 3);
            // For even modes, r2 is set to 4 for the comparison; only mode 4 takes the negated
            // path through L8.
            if (!tmp17)
            {
                (*ctx).SetS32(2, 4);
                bool tmp18 = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetS32(2, 4915200);
                if (!tmp18)
                {
                    (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                    goto L8;
                }
                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                goto L10;
            }
            // For odd modes, r2 holds 3 at the first test and 5 at the second. Modes 3 and 5 fall
            // through to the negated entry, and any other odd mode goes to L9.
            bool tmp19 = ((*ctx).GetU64(4) == (*ctx).GetU64(2));
            (*ctx).SetS32(2, 5);
            if (!tmp19)
            {
                bool tmp20 = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetS32(2, 5308416);
                if (tmp20)
                {
                    goto L9;
                }
            }
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
            // L8 negates the table entry into f13, so L11 yields [r20+8] minus the entry.
            L8:
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
            (*ctx).F[13] = Ps2Float.Neg((*ctx).F[0]);
            goto L11;
            // L9 finishes the address for odd modes other than 3 and 5, using the 5308416 base
            // already in r2.
            L9:
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
            // L10 loads the plain entry into f13.
            L10:
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetFpuBits(13, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
            // L11 adds the base float at [r20+8]. f12 and f13 are now the two float arguments for
            // the call at L12.
            L11:
            (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 8u))));
            (*ctx).F[13] = Ps2Float.Add((*ctx).F[0],(*ctx).F[13]);
            // At L12, sub_001CA758 receives r4 = sp (the word pair at sp+0), r5 = the base index
            // from sp+140, r6 = sp+32, and f12/f13 as prepared. r18 then keeps sp+32 for the
            // record built after L18.
            L12:
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 32);
            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u))));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1892044UL);
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // r31 is set before each direct call so that the callee returns into the following
            // code.
            sub_001CA758(ctx, ram);
            (*ctx).SetU64(18, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1892060UL);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_0011D130 receives the two word pairs at sp and sp+32. A result of exactly 1
            // leaves the direction code r17 at -1 and skips computing it.
            sub_0011D130(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1UL);
            // r2 is xored with 1 before the test, so the branch is taken for any result other than
            // 1.
            bool tmp21 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(17, -1);
            // r17 = -1 is set on both paths. It remains the code when the two pairs lie in the
            // same cell or when the call returned 1.
            if (!tmp21)
            {
                (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29)))));
                (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 32u))));
                (*ctx).SetS32(3, (*ctx).GetS32(7) >> 4);
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
                (*ctx).SetS32(2, (*ctx).GetS32(6) >> 4);
                // Each word is divided by 16 with an arithmetic shift before comparing, so pairs
                // in the same 16-unit cell on both axes count as equal. Example: 35 and 40 both
                // give 2.
                bool tmp22 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 36u))));
                if (!tmp22)
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(5) >> 4);
                    (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4);
                    // The second axis is tested only when the first matched. Matching on both axes
                    // jumps to L15 with r17 still -1.
                    if (unchecked((*ctx).GetU64(3) == (*ctx).GetU64(2)))
                    {
                        (*ctx).SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram,unchecked((*ctx).GetU32(20) + 28u))));
                        // The zero-extended low byte of [r20+28] is read into r2 here and on every
                        // other route into L15, because L15 tests it.
                        goto L15;
                    }
                }
                (*ctx).SetS32(8, (*ctx).GetS32(4) - (*ctx).GetS32(5));
                (*ctx).SetS32(7, (*ctx).GetS32(6) - (*ctx).GetS32(7));
                (*ctx).SetU64(2, ((*ctx).GetS64(17) < (*ctx).GetS64(7)) ? 1UL : 0UL);
                (*ctx).SetS32(5, (*ctx).GetS32(0) - (*ctx).GetS32(7));
                // r7 is dx = [sp+32] - [sp+0] and r8 is dy = [sp+36] - [sp+4]. Comparing -1 in r17
                // with dx tests dx >= 0, and the conditional move turns r5 into |dx|.
                if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetU64(5, (*ctx).GetU64(7));
                }
                (*ctx).SetU64(3, ((*ctx).GetS64(17) < (*ctx).GetS64(8)) ? 1UL : 0UL);
                (*ctx).SetS32(4, (*ctx).GetS32(0) - (*ctx).GetS32(8));
                (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(5) << 1)));
                // The same conditional move makes r4 = |dy|, while r2 already holds 2|dx| for the
                // comparison that follows.
                if (!unchecked((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
                    (*ctx).SetU64(4, (*ctx).GetU64(8));
                }
                (*ctx).SetU64(2, ((*ctx).GetS64(2) < (*ctx).GetS64(4)) ? 1UL : 0UL);
                // The code starts at 4 when 2|dx| < |dy|. Otherwise it becomes 2 when 2|dy| <
                // |dx|, and 3 when neither axis is more than twice the other.
                bool tmp23 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(6, 4);
                if (!tmp23)
                {
                    (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(4) << 1)));
                    (*ctx).SetS32(6, 3);
                    (*ctx).SetU64(2, ((*ctx).GetS64(2) < (*ctx).GetS64(5)) ? 1UL : 0UL);
                    (*ctx).SetS32(3, 2);
                    // The conditional move picks 2 over 3. Example: |dx| = 40 and |dy| = 5 give 10
                    // < 40, so the code becomes 2.
                    if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                        (*ctx).SetU64(6, (*ctx).GetU64(3));
                    }
                }
                // A negative dx maps code 2 to 6 and code 3 to 5, and leaves 4 unchanged.
                bool tmp24 = ((*ctx).GetS64(7) >= 0L);
                (*ctx).SetS32(2, 2);
                if (!tmp24)
                {
                    // r2 is set to 2 and then 3 around the tests, so the code can be compared with
                    // each constant in turn.
                    bool tmp25 = ((*ctx).GetU64(6) == (*ctx).GetU64(2));
                    (*ctx).SetS32(2, 3);
                    if (!tmp25)
                    {
                        if (unchecked((*ctx).GetU64(6) == (*ctx).GetU64(2)))
                        {
                            (*ctx).SetS32(6, 5);
                        }
                    }
                    else
                    {
                        (*ctx).SetS32(6, 6);
                    }
                }
                // A negative dy maps 4 to 0, 3 to 1 and 5 to 7, and leaves 2 and 6 unchanged. r17
                // holds the final code 0..7. Examples: dx 40, dy 5 gives 2; dx -30, dy -30 gives
                // 7; dx 0, dy -50 gives 0.
                bool tmp26 = ((*ctx).GetS64(8) >= 0L);
                (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                // r17 has already been given the unadjusted code, so the codes that dy does not
                // change (2 and 6) can jump straight to L15.
                if (!tmp26)
                {
                    (*ctx).SetS32(2, 4);
                    bool tmp27 = ((*ctx).GetU64(6) == (*ctx).GetU64(2));
                    (*ctx).SetU64(2, ((*ctx).GetS64(6) < 5L) ? 1UL : 0UL);
                    if (!tmp27)
                    {
                        bool tmp28 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(2, 3);
                        if (!tmp28)
                        {
                            bool tmp29 = ((*ctx).GetU64(6) == (*ctx).GetU64(2));
                            (*ctx).SetS32(6, 1);
                            // Code 3 becomes 1 through L14. Code 2 keeps r17 = 2 and goes straight
                            // to L15.
                            if (tmp29) goto L14;
                            (*ctx).SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram,unchecked((*ctx).GetU32(20) + 28u))));
                            goto L15;
                        }
                        (*ctx).SetS32(2, 5);
                        bool tmp30 = ((*ctx).GetU64(6) == (*ctx).GetU64(2));
                        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        // Code 5 becomes 7 through L13. Code 6 keeps r17 = 6.
                        if (tmp30) goto L13;
                        (*ctx).SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram,unchecked((*ctx).GetU32(20) + 28u))));
                        goto L15;
                    }
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Code 4 becomes 0 and is stored through L14.
                    goto L14;
                    // L13 is reached only from code 5 with negative dy.
                    L13:
                    (*ctx).SetS32(6, 7);
                    // L14 copies the adjusted code into r17, which is callee-saved and so survives
                    // sub_00215D90 and becomes r6 for sub_001CAF08.
                    L14:
                    (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                }
            }
            (*ctx).SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram,unchecked((*ctx).GetU32(20) + 28u))));
            // At L15, r5 is the base index and r7 = [r21+80], whose field at offset 132 is passed
            // to sub_00215D90.
            L15:
            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u))));
            bool tmp31 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 80u))));
            // A zero control byte uses base index + 4 as the value reduced below.
            if (!tmp31)
            {
                (*ctx).SetS32(2, (*ctx).GetS32(5) + 4);
                goto L16;
            }
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
            (*ctx).SetU64(2, ~((*ctx).GetU64(0) | (*ctx).GetU64(4)));
            // ~r4 (a nor with r0) is zero only when [r20+52] is -1, and that mode makes the value
            // 0.
            bool tmp32 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, -2);
            if (!tmp32)
            {
                (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                goto L17;
            }
            // Mode -2 makes the value 4.
            bool tmp33 = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
            (*ctx).SetS32(2, -3);
            if (!tmp33)
            {
                (*ctx).SetS32(3, 4);
                goto L17;
            }
            // Mode -3 skips sub_00215D90 and jumps to L18. Any other mode adds itself to the base
            // index.
            bool tmp34 = ((*ctx).GetU64(4) == (*ctx).GetU64(2));
            (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            if (tmp34)
            {
                goto L18;
            }
            // At L16, shifting left and then right by 16 sign-extends the low halfword. Example: a
            // sum of 65539 becomes 3.
            L16:
            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 16)));
            (*ctx).SetS32(3, (*ctx).GetS32(2) >> 16);
            // L17 computes r3 modulo 8 with the sign of r3. Negative values are raised by 7 before
            // the arithmetic shift by 3, so the quotient rounds toward zero. Examples: 11 gives 3,
            // -3 gives -3, -11 gives -3.
            L17:
            (*ctx).SetS32(2, -1);
            (*ctx).SetS32(6, (*ctx).GetS32(3) + 7);
            (*ctx).SetU64(2, ((*ctx).GetS64(2) < (*ctx).GetS64(3)) ? 1UL : 0UL);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + 132);
            // This conditional move drops the +7 bias when r3 is not negative.
            if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(6, (*ctx).GetU64(3));
            }
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(6, (*ctx).GetS32(6) >> 3);
            (*ctx).SetS32(6, unchecked((int)((*ctx).GetU32(6) << 3)));
            (*ctx).SetS32(6, (*ctx).GetS32(3) - (*ctx).GetS32(6));
            (*ctx).SetS32(6, unchecked((int)((*ctx).GetU32(6) << 16)));
            (*ctx).SetU64(31, 1892428UL);
            (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
            // sub_00215D90 receives r4 = [r21+80]+132, r5 = 1 and r6 = that remainder as a signed
            // halfword.
            sub_00215D90(ctx, ram);
            // At L18, six flag words at sp+48..68 are cleared before sub_001CAF08. The jump table
            // below sets some of them, and the final priority check reads them.
            L18:
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // The stores are interleaved with the argument setup, but all six words are zero
            // before the call.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 48u), unchecked((*ctx).GetU32(0)));
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 52u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 56u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 60u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 64u), unchecked((*ctx).GetU32(0)));
            (*ctx).SetU64(31, 1892468UL);
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 68u), unchecked((*ctx).GetU32(0)));
            // sub_001CAF08 receives r4 = r21, r5 = sp+32 (the pair built for sub_001CA758) and r6
            // = the direction code, which may be -1.
            sub_001CAF08(ctx, ram);
            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (((*ctx).GetU64(6) < 6UL)) ? 1UL : 0UL);
            // Only results 0..5 index the six-entry table at 4915200+28048. The unsigned compare
            // also sends negative results past it. r5 = sp+48 is set on both paths as the base for
            // the flag words.
            bool tmp35 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 48);
            if (!tmp35)
            {
                (*ctx).SetS32(2, 4915200);
                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(6) << 2)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 28048);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3)))));
                // Each table word is a code address. The known addresses map to the labels below.
                switch (unchecked((*ctx).GetU32(4)))
                {
                    case 1892512:
                        goto L19;
                    case 1892524:
                        goto L20;
                    case 1892536:
                        goto L21;
                    case 1892548:
                        goto L22;
                    case 1892556:
                        goto L23;
                }
                {
                    // Any other address is handed to RuntimeDispatcher.JumpIndirect, and the
                    // method returns without running the reloads at L88 to L91.
                    uint target = unchecked((*ctx).GetU32(4));
                    RuntimeDispatcher.JumpIndirect(target,ctx,ram);
                    return;
                }
                // Each case sets one flag word relative to r5 = sp+48: L19 sets offset 20, L20
                // offset 12, L21 offset 16 and L22 offset 8. The fifth known address goes to L23
                // without setting a flag.
                L19:
                (*ctx).SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 20u), unchecked((*ctx).GetU32(2)));
                // All cases join at L23, where result 5 is tested.
                goto L23;
                L20:
                (*ctx).SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 12u), unchecked((*ctx).GetU32(2)));
                goto L23;
                L21:
                (*ctx).SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 16u), unchecked((*ctx).GetU32(2)));
                goto L23;
                L22:
                (*ctx).SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 8u), unchecked((*ctx).GetU32(2)));
            }
            // At L23, result 5 creates a record. Any other result falls through to the flag
            // checks, which pick the status code.
            L23:
            (*ctx).SetS32(2, 5);
            bool tmp36 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 52u))));
            // r2 is loaded from sp+52 before this branch, so the first flag test below can reuse
            // it.
            if (!tmp36)
            {
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                (*ctx).SetS32(3, 100);
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 8u))));
                // This builds the 16-byte record at sp+32..47. Bytes 0..7 are the pair already at
                // sp+32, the value word at +8 is 100, and the halfword at +12 is 0.
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 40u), unchecked((*ctx).GetU32(3)));
                (*ctx).SetU64(2, ((*ctx).GetU64(5) < (*ctx).GetU64(2)) ? 1UL : 0UL);
                bool tmp37 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // The halfword store clears only bytes 44..45; bytes 46..47 keep whatever the
                // stack held.
                Ps2Memory.Write16(ctx, ram, unchecked((*ctx).GetU32(29) + 44u), unchecked((ushort)(*ctx).GetU32(0)));
                // When the end [r21+4] is below the limit [r21+8], the array has room: end
                // advances by 16 and the record is copied in place. Otherwise sub_001D6FC0
                // receives r21, the old end and the record's address.
                if (!tmp37)
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(5) + 16);
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u), unchecked((*ctx).GetU32(2)));
                    // Two unaligned 8-byte pairs move the whole record into registers r8 and r2.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 32u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 47u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 40u);
                    // The stores write the record at the old end, which was read before end was
                    // advanced.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(5) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(5) + 8u);
                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 40u))));
                    // Both ways of appending continue at L24 with r3 holding the record value 100.
                    goto L24;
                }
                (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1892656UL);
                (*ctx).SetS32(6, (*ctx).GetS32(29) + 32);
                // After sub_001D6FC0 the value is reloaded from sp+40, because r3 is not preserved
                // across the call.
                sub_001D6FC0(ctx, ram);
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 40u))));
                // L24 keeps the largest value in [r21+88]. Against the starting -1 the value 100
                // is stored, and either way this path then leaves through the reload labels.
                L24:
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 88u))));
                (*ctx).SetU64(2, ((*ctx).GetS64(2) < (*ctx).GetS64(3)) ? 1UL : 0UL);
                if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    // The new maximum is written and the routine leaves through L88.
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 88u), unchecked((*ctx).GetU32(3)));
                    goto L88;
                }
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 384u)));
                // Reloading r16 here and entering at L89 performs the same restore as L88.
                goto L89;
            }
            // When no record was made, the status code is chosen by priority from the flag words
            // relative to sp+48. Offset 4 gives 9, offset 16 gives 13, offset 12 gives 8, offset
            // 20 gives 11, and offset 0 gives 10 at L86, or 0 when it is clear. The first nonzero
            // word wins.
            bool tmp38 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 9);
            if (tmp38)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 64u))));
            bool tmp39 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 13);
            if (tmp39)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 60u))));
            bool tmp40 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 8);
            if (tmp40)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 68u))));
            bool tmp41 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 11);
            if (tmp41)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 48u))));
            // r2 holds the word at offset 0, and L86 turns it into 10 or 0.
            goto L86;
            }
            // The search path starts here with r5 = [r20+36] as the inner bound. [r20+40] is the
            // outer bound and [r20+44] a reference length, and they are kept at sp+144, sp+148 and
            // sp+152.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 144u), unchecked((*ctx).GetU32(5)));
            (*ctx).SetU64(2, ((*ctx).GetU64(5) < 513UL) ? 1UL : 0UL);
            (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 40u))));
            // These bounds are reread from the slots inside the loops, since every register
            // holding them is reused.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 148u), unchecked((*ctx).GetU32(7)));
            (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 44u))));
            bool tmp42 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 152u), unchecked((*ctx).GetU32(8)));
            // The search requires [r20+36] < 513 (unsigned), 0 < [r20+40] < 513, [r20+36] <=
            // [r20+40], and [r20+36] <= [r20+44] <= [r20+40]. Each failed check leaves through a
            // reload label. Example: 32, 128 and 64 pass.
            if (tmp42)
            {
                goto L88;
            }
            // A non-positive outer bound leaves through L88.
            bool tmp43 = ((*ctx).GetS64(7) <= 0L);
            (*ctx).SetU64(2, ((*ctx).GetS64(7) < 513L) ? 1UL : 0UL);
            if (tmp43)
            {
                goto L88;
            }
            // An outer bound of 513 or more leaves; r2 already holds outer < inner for the next
            // test.
            bool tmp44 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(2, ((*ctx).GetS64(7) < (*ctx).GetS64(5)) ? 1UL : 0UL);
            if (tmp44)
            {
                goto L88;
            }
            // The exits differ only in how many registers are reloaded before the jump. L89 is
            // entered after reloading r16, L90 after r16 and r17, and L91 after r16 to r18, so
            // each exit still reloads every saved register.
            bool tmp45 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 384u)));
            if (tmp45)
            {
                goto L89;
            }
            (*ctx).SetU64(2, ((*ctx).GetS64(8) < (*ctx).GetS64(5)) ? 1UL : 0UL);
            // A reference length below the inner bound leaves through L90.
            bool tmp46 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 368u)));
            if (tmp46)
            {
                goto L90;
            }
            (*ctx).SetU64(2, ((*ctx).GetS64(7) < (*ctx).GetS64(8)) ? 1UL : 0UL);
            // A reference length above the outer bound leaves through L91.
            bool tmp47 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 352u)));
            if (tmp47)
            {
                goto L91;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 16u))));
            {
                // These are MIPS mult semantics: LO gets the low 32 bits and HI the high 32 bits
                // of the 64-bit product, each sign-extended. Here the square of [r20+40] also goes
                // to r4 so it can be stored at sp+164.
                long product = unchecked((long)(*ctx).GetS32(7) * (long)(*ctx).GetS32(7));
                (*ctx).LO = unchecked((ulong)(int)product);
                (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                (*ctx).SetS32(4, unchecked((int)product));
            }
            (*ctx).SetS32(5, 10);
            (*ctx).SetU64(6, (*ctx).GetU64(6) & 2048UL);
            // sp+160 holds [r20+16] only briefly. It is replaced below by ten times the larger of
            // [r20+16] and [r20+24].
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 160u), unchecked((*ctx).GetU32(2)));
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 144u))));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 24u))));
            {
                // This squares [r20+36]; the result, read from LO, goes to sp+168 as the lower
                // bound on squared length.
                long product = unchecked((long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(2));
                (*ctx).LO = unchecked((ulong)(int)product);
                (*ctx).HI = unchecked((ulong)(int)(product >> 32));
            }
            // sp+164, the square of the outer bound, is the upper limit for the squared length of
            // a candidate cell.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 164u), unchecked((*ctx).GetU32(4)));
            (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 160u))));
            (*ctx).SetU64(2, (*ctx).LO);
            // sp+168 holds the square of the inner bound.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 168u), unchecked((*ctx).GetU32(2)));
            (*ctx).SetU64(2, ((*ctx).GetS64(7) < (*ctx).GetS64(3)) ? 1UL : 0UL);
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 20u))));
            // This conditional move makes r7 = [r20+24] when [r20+16] is smaller, giving the
            // maximum of the two.
            if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(7, (*ctx).GetU64(3));
            }
            // sp+24 is the value word of the record built for each candidate, and it starts at 0.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u), unchecked((*ctx).GetU32(0)));
            {
                // Ten times [r20+20] goes to sp+156. Its sign selects later branches, and a
                // nonzero value enables the 16-unit neighbour offsets.
                long product = unchecked((long)(*ctx).GetS32(4) * (long)(*ctx).GetS32(5));
                (*ctx).LO = unchecked((ulong)(int)product);
                (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                (*ctx).SetS32(8, unchecked((int)product));
            }
            // sp+172 stores the stack pointer itself. Later calls pass it as r4, so sub_001CA758
            // always receives the word pair at sp+0.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 172u), unchecked((*ctx).GetU32(29)));
            // sp+176 is an eight-bit mask. It stays 0 when bit 11 of the control word is set, and
            // otherwise it takes the result of sub_00214AC0.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 176u), unchecked((*ctx).GetU32(0)));
            // sp+156 is also the bonus added to a candidate's value at the cell positions reached
            // through sub_0020FFB8.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 156u), unchecked((*ctx).GetU32(8)));
            {
                // Ten times the maximum goes to sp+160. Example: [r20+16] 3 and [r20+24] 5 give
                // 50.
                long product = unchecked((long)(*ctx).GetS32(7) * (long)(*ctx).GetS32(5));
                (*ctx).LO = unchecked((ulong)(int)product);
                (*ctx).HI = unchecked((ulong)(int)(product >> 32));
            }
            (*ctx).SetU64(2, (*ctx).LO);
            // r6 still holds the control word masked with 2048, so this tests bit 11.
            bool tmp48 = !((*ctx).GetU64(6) == (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 160u), unchecked((*ctx).GetU32(2)));
            if (!tmp48)
            {
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 32);
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                (*ctx).SetU64(31, 1892924UL);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // sub_00253ED0 receives r4 = sp+32 and r5 = the [r21+76] object from sp+136.
                sub_00253ED0(ctx, ram);
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u))));
                (*ctx).SetU64(31, 1892936UL);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // sub_00214AC0 receives sp+32 and the base index; its result becomes the mask at
                // sp+176.
                sub_00214AC0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 176u), unchecked((*ctx).GetU32(2)));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1892952UL);
                (*ctx).SetS32(5, 2);
                // sub_00248BE0 receives sp+32 with r5 = 2. The same pair of arguments, a buffer
                // and 2, appears again after sub_00248AF0.
                sub_00248BE0(ctx, ram);
            }
            // sp+180 collects a widened mask: for each set bit i of sp+176 it sets bits i-1, i and
            // i+1 modulo 8. Example: bit 0 alone gives 1 + 2 + 128 = 131.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 180u), unchecked((*ctx).GetU32(0)));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 176u))));
            bool tmp49 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
            (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 56u))));
            // An empty mask skips the loop, leaving sp+180 at 0.
            if (!tmp49)
            {
                (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 1);
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 176u))));
                bool tmp50;
                // The loop runs i = 0..7 in r3; r5 holds i+1 and becomes the next i.
                do
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(4) >> ((int)((*ctx).GetU32(3)) & 31));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                    bool tmp51 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(3) + 1);
                    // The neighbour bit positions are (i+1) & 7 and (i-1) & 7, so bit 7 and bit 0
                    // wrap around to each other.
                    if (!tmp51)
                    {
                        (*ctx).SetS32(2, (*ctx).GetS32(3) + -1);
                        (*ctx).SetU64(4, (*ctx).GetU64(5) & 7UL);
                        (*ctx).SetS32(4, unchecked((int)((*ctx).GetU32(6) << ((int)((*ctx).GetU32(4)) & 31))));
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 7UL);
                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(6) << ((int)((*ctx).GetU32(3)) & 31))));
                        (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 180u))));
                        (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(6) << ((int)((*ctx).GetU32(2)) & 31))));
                        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(4));
                        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(2));
                        (*ctx).SetU64(8, (*ctx).GetU64(8) | (*ctx).GetU64(3));
                        // The slot is updated in memory on each pass, and the mask is reloaded
                        // from sp+176 each pass.
                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 180u), unchecked((*ctx).GetU32(8)));
                    }
                    (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                    (*ctx).SetU64(2, ((*ctx).GetS64(3) < 8L) ? 1UL : 0UL);
                    // The loop continues while i+1 < 8.
                    tmp50 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 176u))));
                }
                while (tmp50);
            }
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 156u))));
            (*ctx).SetS32(2, 16);
            (*ctx).SetS32(1, 1098907648);
            (*ctx).SetFpuBits(1, unchecked((*ctx).GetU32(1)));
            // The step size is 16, or [r20+56] when sp+156 is zero. It is stored at sp+184 and
            // multiplies the row and column numbers.
            if (unchecked((*ctx).GetU64(3) == 0UL)) {
                (*ctx).SetU64(2, (*ctx).GetU64(7));
            }
            // f20 becomes the fixed float constant placed in f1 divided by the step. It scales the
            // bounds from sp+144 and sp+148 into row limits.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 184u), unchecked((*ctx).GetU32(2)));
            (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(29) + 184u))));
            (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
            (*ctx).F[20] = Ps2Float.Div((*ctx).F[1],(*ctx).F[0]);
            // sp+32 becomes 1 only when sp+156 is positive and sp+160 is zero. It is the last flag
            // tested after the search.
            bool tmp52 = ((*ctx).GetS64(3) <= 0L);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!tmp52)
            {
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 160u))));
                (*ctx).SetU64(2, ((*ctx).GetU64(4) < 1UL) ? 1UL : 0UL);
            }
            // The flag words at sp+32..52 start at zero, and the jump table and rejection paths
            // set them during the search.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 32u), unchecked((*ctx).GetU32(2)));
            // sp+188 is the direction counter d.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 36u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 40u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 44u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 48u), unchecked((*ctx).GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 52u), unchecked((*ctx).GetU32(0)));
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 28u))));
            // This outer loop runs over d = sp+188 from 0 to 7. sp+224 holds d+1 and becomes the
            // next d at L80. r6 keeps the control word for the mode checks.
            for (;;)
            {
                (*ctx).SetS32(3, 1);
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u))));
                (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u))));
                (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> ((int)((*ctx).GetU32(7)) & 31));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                bool tmp53 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // sp+224 is written before the branch, so every exit to L80 finds the next d
                // ready.
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 224u), unchecked((*ctx).GetU32(5)));
                // Only values of d whose bit is set in the low byte of the control word are
                // searched; the others go straight to L80.
                if (!tmp53)
                {
                    (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 176u))));
                    (*ctx).SetS32(2, (*ctx).GetS32(8) >> ((int)((*ctx).GetU32(7)) & 31));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                    // If bit d is also set in the mask at sp+176, flag sp+52 becomes 1 and this d
                    // is skipped. Otherwise r3 takes the outer bound used for the row limits.
                    if (unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                    {
                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 148u))));
                    }
                    else
                    {
                        // r3 is 1 on this path, so the flag word at sp+52 receives 1.
                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 52u), unchecked((*ctx).GetU32(3)));
                        goto L80;
                    }
                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u))));
                    (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u))));
                    (*ctx).SetS32(2, (*ctx).GetS32(0) - (*ctx).GetS32(3));
                    (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(2)));
                    (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
                    (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 144u))));
                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(7));
                    (*ctx).SetS32(1, 1031798784);
                    (*ctx).SetFpuBits(2, unchecked((*ctx).GetU32(1)));
                    (*ctx).SetS32(5, -1);
                    (*ctx).SetS32(3, (*ctx).GetS32(4) + 7);
                    (*ctx).SetU64(2, ((*ctx).GetS64(5) < (*ctx).GetS64(4)) ? 1UL : 0UL);
                    (*ctx).F[0] = Ps2Float.Mul((*ctx).F[20],(*ctx).F[0]);
                    // sp+192 is (base index + d) modulo 8 with the sign of the sum, using the same
                    // bias-by-7 method as L17. Example: base 5 and d 6 give 11, then 3.
                    if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                        (*ctx).SetU64(3, (*ctx).GetU64(4));
                    }
                    (*ctx).SetS32(3, (*ctx).GetS32(3) >> 3);
                    (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(3) << 3)));
                    (*ctx).F[3] = Ps2Float.Mul((*ctx).F[0],(*ctx).F[2]);
                    (*ctx).SetS32(3, (*ctx).GetS32(0) - (*ctx).GetS32(8));
                    (*ctx).SetS32(4, (*ctx).GetS32(4) - (*ctx).GetS32(2));
                    (*ctx).SetFpuBits(1, unchecked((*ctx).GetU32(3)));
                    (*ctx).F[1] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(1)));
                    (*ctx).SetS32(2, (*ctx).GetS32(4) + 11);
                    (*ctx).SetS32(3, (*ctx).GetS32(4) + 4);
                    (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(0)));
                    (*ctx).SetU64(5, ((*ctx).GetS64(5) < (*ctx).GetS64(3)) ? 1UL : 0UL);
                    // sp+192 is the rotated index. It is passed to sub_001CA758 and sub_001CAF08
                    // for every cell in this direction.
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 192u), unchecked((*ctx).GetU32(4)));
                    if (!unchecked((*ctx).GetU64(5) == (*ctx).GetU64(0))) {
                        (*ctx).SetU64(2, (*ctx).GetU64(3));
                    }
                    (*ctx).F[1] = Ps2Float.Mul((*ctx).F[20],(*ctx).F[1]);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[3],(*ctx).F[0]);
                    // sp+196 becomes (sp+192 + 4) modulo 8. Negative sums are biased through +11,
                    // which is +4 then +7. Example: 6 gives 2.
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 196u), unchecked((*ctx).GetU32(2)));
                    (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 3)));
                    (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1],(*ctx).F[2]);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(2));
                    bool tmp54 = !(*ctx).Cop1Condition;
                    // The partial value written to sp+196 just before is overwritten here by the
                    // final remainder.
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 196u), unchecked((*ctx).GetU32(3)));
                    // Before conversion to integer, f3 is moved away from zero by a fixed
                    // constant: subtracted when negative, added otherwise.
                    if (!tmp54)
                    {
                        (*ctx).SetS32(1, 925302784);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 50604UL);
                        (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(1)));
                        (*ctx).F[3] = Ps2Float.Sub((*ctx).F[3],(*ctx).F[0]);
                        goto L25;
                    }
                    (*ctx).SetS32(1, 925302784);
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 50604UL);
                    (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(1)));
                    (*ctx).F[3] = Ps2Float.Add((*ctx).F[3],(*ctx).F[0]);
                    // f1, the scaled inner bound, gets the same adjustment away from zero.
                    L25:
                    (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(0)));
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1],(*ctx).F[0]);
                    // Cop1Condition is recomputed for f1 against the zero now in f0.
                    if ((*ctx).Cop1Condition)
                    {
                        (*ctx).SetS32(1, 925302784);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 50604UL);
                        (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(1)));
                        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1],(*ctx).F[0]);
                        goto L26;
                    }
                    (*ctx).SetS32(1, 925302784);
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 50604UL);
                    (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(1)));
                    (*ctx).F[1] = Ps2Float.Add((*ctx).F[1],(*ctx).F[0]);
                    // After L26, sp+200 receives the converted outer row limit (from -[sp+148])
                    // and r16 the inner one (from -[sp+144]).
                    L26:
                    (*ctx).SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS((*ctx).F[3])));
                    // sp+200 is the lowest row; the rows loop stops once a row falls below it.
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 200u), (*ctx).GetFpuBits(0));
                    (*ctx).SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS((*ctx).F[1])));
                    (*ctx).SetS32(16, unchecked((int)((*ctx).GetFpuBits(0))));
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 156u))));
                    // When sp+156 is positive, the inner limit becomes min(r16+1, -1) and the
                    // outer limit decreases by 1. Example: r16 = -3 becomes -2, and r16 = 0
                    // becomes -1.
                    bool tmp55 = ((*ctx).GetS64(2) <= 0L);
                    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 200u))));
                    if (!tmp55)
                    {
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                        (*ctx).SetS32(3, -1);
                        (*ctx).SetU64(2, ((*ctx).GetS64(16) < 0L) ? 1UL : 0UL);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
                        // This conditional move replaces r16 with -1 when r16+1 is not negative.
                        if (unchecked((*ctx).GetU64(2) == 0UL)) {
                            (*ctx).SetU64(16, (*ctx).GetU64(3));
                        }
                        // The outer limit decreased by 1 is written back to sp+200.
                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 200u), unchecked((*ctx).GetU32(4)));
                    }
                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 192u))));
                    (*ctx).SetU64(3, (*ctx).GetU64(6) & 255UL);
                    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 80u))));
                    (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(5) << 16)));
                    (*ctx).SetS32(6, (*ctx).GetS32(2) >> 16);
                    // This is the same remainder and sub_00215D90 call as at L17, built from the
                    // rotated index. Mode -1 passes sp+192 itself, -2 passes sp+192 + 4, -3 skips
                    // the call, and any other mode passes the base index plus the mode.
                    bool tmp56 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 140u))));
                    if (!tmp56)
                    {
                        (*ctx).SetS32(2, (*ctx).GetS32(5) + 4);
                        goto L27;
                    }
                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
                    (*ctx).SetU64(2, ~((*ctx).GetU64(0) | (*ctx).GetU64(3)));
                    // ~r3 is zero only for mode -1.
                    bool tmp57 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, -2);
                    if (!tmp57)
                    {
                        (*ctx).SetU64(3, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        goto L28;
                    }
                    // Mode -2 starts from sp+192 (sign-extended in r6) plus 4.
                    bool tmp58 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    (*ctx).SetS32(2, -3);
                    if (!tmp58)
                    {
                        (*ctx).SetS32(2, (*ctx).GetS32(6) + 4);
                        goto L27;
                    }
                    // Mode -3 goes to L29 without calling sub_00215D90.
                    bool tmp59 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(3));
                    if (tmp59)
                    {
                        goto L29;
                    }
                    // L27 sign-extends the low halfword of the sum.
                    L27:
                    (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 16)));
                    (*ctx).SetS32(3, (*ctx).GetS32(2) >> 16);
                    // L28 computes the modulo 8 of r3 with its sign, as at L17, and passes
                    // [r21+80]+132 with r5 = 1.
                    L28:
                    (*ctx).SetS32(2, -1);
                    (*ctx).SetS32(6, (*ctx).GetS32(3) + 7);
                    (*ctx).SetU64(2, ((*ctx).GetS64(2) < (*ctx).GetS64(3)) ? 1UL : 0UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 132);
                    if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                        (*ctx).SetU64(6, (*ctx).GetU64(3));
                    }
                    (*ctx).SetS32(5, 1);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) >> 3);
                    (*ctx).SetS32(6, unchecked((int)((*ctx).GetU32(6) << 3)));
                    (*ctx).SetS32(6, (*ctx).GetS32(3) - (*ctx).GetS32(6));
                    (*ctx).SetS32(6, unchecked((int)((*ctx).GetU32(6) << 16)));
                    (*ctx).SetU64(31, 1893656UL);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
                    // The result is not used, and r16, which holds the inner row limit, is
                    // preserved across the call.
                    sub_00215D90(ctx, ram);
                    // At L29 the first row r22 is the inner limit, and rows run downward to
                    // sp+200. The whole rows loop is skipped when r22 already lies below sp+200.
                    L29:
                    (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u))));
                    (*ctx).SetU64(22, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 200u))));
                    (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                    // sp+204 is set by L74 in the second jump table, and a nonzero value ends the
                    // rows loop.
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 204u), unchecked((*ctx).GetU32(0)));
                    (*ctx).SetU64(2, ((*ctx).GetS64(22) < (*ctx).GetS64(6)) ? 1UL : 0UL);
                    bool tmp60 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    // sp+224 gets d+1 again because r7 was reloaded from sp+188.
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 224u), unchecked((*ctx).GetU32(7)));
                    // The condition is true when r22 is below sp+200, which skips the rows.
                    if (!tmp60)
                    {
                        (*ctx).SetS32(8, (*ctx).GetS32(0) - (*ctx).GetS32(22));
                        bool tmp61;
                        // Each pass handles one row r22; r8 = -r22 is the last column.
                        do
                        {
                            (*ctx).SetS32(3, (*ctx).GetS32(22) + -1);
                            // For row r, the columns j run from r up to -r (sp+208), so only rows
                            // of 0 or less have any columns. sp+228 holds r-1 for the next row.
                            // Example: r = -2 gives columns -2..2.
                            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 208u), unchecked((*ctx).GetU32(8)));
                            (*ctx).SetU64(2, ((*ctx).GetS64(8) < (*ctx).GetS64(22)) ? 1UL : 0UL);
                            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 212u), unchecked((*ctx).GetU32(22)));
                            bool tmp62 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            // sp+212 is the current column j; it is written at each pass and read
                            // back inside.
                            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 228u), unchecked((*ctx).GetU32(3)));
                            // The condition is true when -r < r, that is for positive rows, which
                            // skip the columns.
                            if (!tmp62)
                            {
                                bool tmp63;
                                // For each column, f12 and f13 are computed, sub_001CA758 is
                                // called once, and then the neighbour loop runs.
                                do
                                {
                                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
                                    // This uses the same mode mapping as f12 on the single-record
                                    // path. The base-plus-table result lands in f12 before the
                                    // column offset is added.
                                    bool tmp64 = ((*ctx).GetS64(3) <= 0L);
                                    (*ctx).SetS32(2, 4);
                                    if (!tmp64)
                                    {
                                        bool tmp65 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetU64(2, (*ctx).GetU64(3) & 1UL);
                                        if (tmp65)
                                        {
                                            goto L30;
                                        }
                                    }
                                    (*ctx).SetFpuBits(12, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 4u))));
                                    // Modes of 0 or less, and mode 4, skip the table but still
                                    // receive the column offset at L35.
                                    goto L35;
                                    // L30 sorts the modes into even and odd as at L1.
                                    L30:
                                    bool tmp66 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(2, 1);
                                    if (!tmp66)
                                    {
                                        (*ctx).SetS32(2, 2);
                                        bool tmp67 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetS32(2, 4915200);
                                        if (!tmp67)
                                        {
                                            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                            (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                            goto L31;
                                        }
                                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                        goto L33;
                                    }
                                    bool tmp68 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                    (*ctx).SetS32(2, 3);
                                    if (!tmp68)
                                    {
                                        bool tmp69 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetS32(2, 5308416);
                                        if (tmp69)
                                        {
                                            goto L32;
                                        }
                                    }
                                    (*ctx).SetS32(2, 5308416);
                                    (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                    // L31 negates the entry into f1, and L34 adds [r20+4].
                                    L31:
                                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                    (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                    (*ctx).F[1] = Ps2Float.Neg((*ctx).F[0]);
                                    goto L34;
                                    L32:
                                    (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                    L33:
                                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                    (*ctx).SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                    // L34 stores base x plus the table term in f12.
                                    L34:
                                    (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 4u))));
                                    (*ctx).F[12] = Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
                                    // L35 adds j times the step as a float, so f12 = [r20+4] ±
                                    // table term + j*[sp+184]. Example: j = -2 and step 16 add
                                    // -32.
                                    L35:
                                    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 212u))));
                                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 184u))));
                                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
                                    {
                                        // The column j comes from sp+212 and the step from sp+184.
                                        // LO/HI are set as for every MIPS multiply.
                                        long product = unchecked((long)(*ctx).GetS32(4) * (long)(*ctx).GetS32(5));
                                        (*ctx).LO = unchecked((ulong)(int)product);
                                        (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                                        (*ctx).SetS32(2, unchecked((int)product));
                                    }
                                    (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(2)));
                                    (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
                                    // This uses the same mapping as f13 on the single-record path;
                                    // the result goes to f0, with the row offset added at L41.
                                    bool tmp70 = ((*ctx).GetS64(3) < 0L);
                                    (*ctx).F[12] = Ps2Float.Add((*ctx).F[0],(*ctx).F[12]);
                                    if (!tmp70)
                                    {
                                        (*ctx).SetS32(2, 2);
                                        bool tmp71 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetS32(2, 6);
                                        if (!tmp71)
                                        {
                                            bool tmp72 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetU64(2, (*ctx).GetU64(3) & 1UL);
                                            if (tmp72)
                                            {
                                                goto L36;
                                            }
                                        }
                                    }
                                    (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 8u))));
                                    // Negative modes, 2 and 6 use [r20+8] unchanged.
                                    goto L41;
                                    L36:
                                    bool tmp73 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(2, 3);
                                    if (!tmp73)
                                    {
                                        (*ctx).SetS32(2, 4);
                                        bool tmp74 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetS32(2, 4915200);
                                        if (!tmp74)
                                        {
                                            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                            (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                            goto L37;
                                        }
                                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                        goto L39;
                                    }
                                    bool tmp75 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                    (*ctx).SetS32(2, 5);
                                    if (!tmp75)
                                    {
                                        bool tmp76 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetS32(2, 5308416);
                                        if (tmp76)
                                        {
                                            goto L38;
                                        }
                                    }
                                    (*ctx).SetS32(2, 5308416);
                                    (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                    L37:
                                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                    (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                    (*ctx).F[1] = Ps2Float.Neg((*ctx).F[0]);
                                    goto L40;
                                    L38:
                                    (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                    L39:
                                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                    (*ctx).SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                    // L40 adds the y base float to the table term in f0.
                                    L40:
                                    (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 8u))));
                                    (*ctx).F[0] = Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
                                    // At L41, f0 holds the y base with its table term. r30 = -1
                                    // starts the neighbour counter, which is saved because r30 is
                                    // callee-saved.
                                    L41:
                                    (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 184u))));
                                    (*ctx).SetS32(30, -1);
                                    (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 212u))));
                                    {
                                        // This computes the row r22 times the step, and f13 = that
                                        // + f0. Example: row -2 with step 16 adds -32.
                                        long product = unchecked((long)(*ctx).GetS32(22) * (long)(*ctx).GetS32(6));
                                        (*ctx).LO = unchecked((ulong)(int)product);
                                        (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                                        (*ctx).SetS32(2, unchecked((int)product));
                                    }
                                    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 172u))));
                                    (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 192u))));
                                    (*ctx).SetS32(6, (*ctx).GetS32(29) + 16);
                                    // sp+232 keeps j+1 for the column test at L79.
                                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 232u), unchecked((*ctx).GetU32(7)));
                                    (*ctx).SetFpuBits(13, unchecked((*ctx).GetU32(2)));
                                    (*ctx).F[13] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(13)));
                                    (*ctx).SetU64(31, 1894092UL);
                                    (*ctx).F[13] = Ps2Float.Add((*ctx).F[13],(*ctx).F[0]);
                                    // sub_001CA758 receives r4 = sp (the pair at sp+0), r5 =
                                    // sp+192 and r6 = sp+16, with f12 and f13 as the cell's float
                                    // coordinates.
                                    sub_001CA758(ctx, ram);
                                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
                                    // The neighbour loop runs over r30 from -1 to 8, ten passes.
                                    // Each pass recomputes the cell centre into sp+128 and sp+132.
                                    for (;;)
                                    {
                                        (*ctx).SetU64(23, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        // r23, sp+216 and sp+220 are reset on each pass. A nonzero
                                        // r23 at L68 means this pass yields a candidate.
                                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 216u), unchecked((*ctx).GetU32(0)));
                                        bool tmp77 = ((*ctx).GetS64(3) <= 0L);
                                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 220u), unchecked((*ctx).GetU32(0)));
                                        if (!tmp77)
                                        {
                                            (*ctx).SetS32(2, 4);
                                            bool tmp78 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetU64(2, (*ctx).GetU64(3) & 1UL);
                                            if (tmp78)
                                            {
                                                goto L42;
                                            }
                                        }
                                        (*ctx).SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 4u))));
                                        // These are the same x modes again, now written into f1.
                                        goto L47;
                                        L42:
                                        bool tmp79 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                        (*ctx).SetS32(2, 1);
                                        if (!tmp79)
                                        {
                                            (*ctx).SetS32(2, 2);
                                            bool tmp80 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetS32(2, 4915200);
                                            if (!tmp80)
                                            {
                                                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                                goto L43;
                                            }
                                            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                            (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                            goto L45;
                                        }
                                        bool tmp81 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetS32(2, 3);
                                        if (!tmp81)
                                        {
                                            bool tmp82 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetS32(2, 5308416);
                                            if (tmp82)
                                            {
                                                goto L44;
                                            }
                                        }
                                        (*ctx).SetS32(2, 5308416);
                                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                        L43:
                                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                        (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                        (*ctx).F[1] = Ps2Float.Neg((*ctx).F[0]);
                                        goto L46;
                                        L44:
                                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                        L45:
                                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                        (*ctx).SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                        L46:
                                        (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 4u))));
                                        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
                                        // L47 forms x = base + table term + j*step as a float,
                                        // then truncates it to integer.
                                        L47:
                                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 184u))));
                                        (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 212u))));
                                        {
                                            // The column and step are reloaded because r8 and r3
                                            // were reused by the mode checks.
                                            long product = unchecked((long)(*ctx).GetS32(8) * (long)(*ctx).GetS32(3));
                                            (*ctx).LO = unchecked((ulong)(int)product);
                                            (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                                            (*ctx).SetS32(2, unchecked((int)product));
                                        }
                                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
                                        (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(2)));
                                        (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
                                        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
                                        (*ctx).SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS((*ctx).F[0])));
                                        // sp+128 holds the integer x of the cell centre.
                                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 128u), (*ctx).GetFpuBits(1));
                                        // The same y modes follow, landing in f1.
                                        bool tmp83 = ((*ctx).GetS64(3) < 0L);
                                        (*ctx).SetS32(2, 2);
                                        if (!tmp83)
                                        {
                                            bool tmp84 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetS32(2, 6);
                                            if (!tmp84)
                                            {
                                                bool tmp85 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                                (*ctx).SetU64(2, (*ctx).GetU64(3) & 1UL);
                                                if (tmp85)
                                                {
                                                    goto L48;
                                                }
                                            }
                                        }
                                        (*ctx).SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 8u))));
                                        goto L53;
                                        L48:
                                        bool tmp86 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                        (*ctx).SetS32(2, 3);
                                        if (!tmp86)
                                        {
                                            (*ctx).SetS32(2, 4);
                                            bool tmp87 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetS32(2, 4915200);
                                            if (!tmp87)
                                            {
                                                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                                goto L49;
                                            }
                                            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                            (*ctx).SetS32(2, (*ctx).GetS32(2) + 26336);
                                            goto L51;
                                        }
                                        bool tmp88 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                        (*ctx).SetS32(2, 5);
                                        if (!tmp88)
                                        {
                                            bool tmp89 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetS32(2, 5308416);
                                            if (tmp89)
                                            {
                                                goto L50;
                                            }
                                        }
                                        (*ctx).SetS32(2, 5308416);
                                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                        L49:
                                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                        (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                        (*ctx).F[1] = Ps2Float.Neg((*ctx).F[0]);
                                        goto L52;
                                        L50:
                                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(19) << 2)));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1384);
                                        L51:
                                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                        (*ctx).SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(3)))));
                                        L52:
                                        (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 8u))));
                                        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
                                        L53:
                                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 184u))));
                                        {
                                            // The row times the step is added to the y float.
                                            long product = unchecked((long)(*ctx).GetS32(22) * (long)(*ctx).GetS32(3));
                                            (*ctx).LO = unchecked((ulong)(int)product);
                                            (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                                            (*ctx).SetS32(2, unchecked((int)product));
                                        }
                                        (*ctx).SetS32(3, -1);
                                        (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(2)));
                                        (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
                                        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
                                        (*ctx).SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS((*ctx).F[0])));
                                        // sp+132 holds the integer y of the cell centre.
                                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 132u), (*ctx).GetFpuBits(1));
                                        // Passes -1 and 8 use the cell itself. r23 becomes sp+160
                                        // on pass 8 when sp+160 < sp+156, and on pass -1
                                        // otherwise. sp+220 becomes 1 << d.
                                        bool tmp90 = ((*ctx).GetU64(30) == (*ctx).GetU64(3));
                                        (*ctx).SetS32(2, 8);
                                        if (!tmp90)
                                        {
                                            bool tmp91 = !((*ctx).GetU64(30) == (*ctx).GetU64(2));
                                            (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 156u))));
                                            // Passes 0..7 go to L54.
                                            if (tmp91)
                                            {
                                                goto L54;
                                            }
                                        }
                                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 160u))));
                                        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 156u))));
                                        (*ctx).SetU64(2, ((*ctx).GetS64(3) < (*ctx).GetS64(4)) ? 1UL : 0UL);
                                        // This is the sp+160 < sp+156 comparison; it chooses which
                                        // of passes -1 and 8 takes the candidate.
                                        bool tmp92 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                        (*ctx).SetU64(2, (*ctx).GetU64(30) ^ 8UL);
                                        // When that compare fails, a nor with r0 makes r2 = ~r30,
                                        // which is zero only on pass -1. Otherwise r30 ^ 8 is zero
                                        // only on pass 8.
                                        if (!tmp92) {
                                            (*ctx).SetU64(2, ~((*ctx).GetU64(0) | (*ctx).GetU64(30)));
                                        }
                                        (*ctx).SetU64(3, ((*ctx).GetU64(2) < 1UL) ? 1UL : 0UL);
                                        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u))));
                                        (*ctx).SetS32(2, 65536);
                                        (*ctx).SetS32(23, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 160u))));
                                        (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << ((int)((*ctx).GetU32(5)) & 31))));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 16);
                                        // This conditional move clears r23 on the pass that is not
                                        // selected, so that pass is counted without a candidate.
                                        if (unchecked((*ctx).GetU64(3) == 0UL)) {
                                            (*ctx).SetU64(23, (*ctx).GetU64(0));
                                        }
                                        // 65536 shifted left by d and then arithmetically right by
                                        // 16 equals 1 << d for d in 0..7. Example: d = 3 gives 8.
                                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 220u), unchecked((*ctx).GetU32(2)));
                                        // The cell-itself passes skip the neighbour checks and go
                                        // directly to evaluation at L68.
                                        goto L68;
                                        // L54 handles passes 0..7 by moving the cell centre 16
                                        // units along one or both words, through the table at
                                        // 4915200+28080 indexed by r30 & 7. The move happens only
                                        // when sp+156 is nonzero.
                                        L54:
                                        bool tmp93 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
                                        (*ctx).SetU64(4, (*ctx).GetU64(30) & 7UL);
                                        // r6 and r5 point to the x and y slots at sp+128 and
                                        // sp+132.
                                        if (!tmp93)
                                        {
                                            (*ctx).SetS32(6, (*ctx).GetS32(29) + 128);
                                            (*ctx).SetU64(2, ((*ctx).GetU64(4) < 8UL) ? 1UL : 0UL);
                                            bool tmp94 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                            (*ctx).SetS32(5, (*ctx).GetS32(29) + 132);
                                            if (!tmp94)
                                            {
                                                (*ctx).SetS32(2, 4915200);
                                                (*ctx).SetS32(4, unchecked((int)((*ctx).GetU32(4) << 2)));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 28080);
                                                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                                                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4)))));
                                                // Each known address selects a chain of labels. A
                                                // chain that falls through changes both words; for
                                                // example, L55 adds 16 to x and then L56 subtracts
                                                // 16 from y.
                                                switch (unchecked((*ctx).GetU32(3)))
                                                {
                                                    case 1894592:
                                                        goto L55;
                                                    case 1894604:
                                                        goto L56;
                                                    case 1894620:
                                                        goto L57;
                                                    case 1894632:
                                                        goto L58;
                                                    case 1894644:
                                                        goto L59;
                                                    case 1894656:
                                                        goto L60;
                                                    case 1894672:
                                                        goto L61;
                                                    case 1894684:
                                                        goto L62;
                                                }
                                                {
                                                    // An unknown address leaves through
                                                    // RuntimeDispatcher.JumpIndirect without the
                                                    // register reloads.
                                                    uint target = unchecked((*ctx).GetU32(3));
                                                    RuntimeDispatcher.JumpIndirect(target,ctx,ram);
                                                    return;
                                                }
                                                // L55 adds 16 to x, then continues at L56, which
                                                // subtracts 16 from y.
                                                L55:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), unchecked((*ctx).GetU32(2)));
                                                L56:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -16);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5)), unchecked((*ctx).GetU32(2)));
                                                goto L64;
                                                // L57 adds 16 to y, then continues at L58, which
                                                // adds 16 to x.
                                                L57:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5)), unchecked((*ctx).GetU32(2)));
                                                L58:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
                                                goto L63;
                                                // L59 subtracts 16 from x, then continues at L60,
                                                // which adds 16 to y.
                                                L59:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -16);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), unchecked((*ctx).GetU32(2)));
                                                L60:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5)), unchecked((*ctx).GetU32(2)));
                                                goto L64;
                                                // L61 subtracts 16 from y, then continues at L62,
                                                // which subtracts 16 from x.
                                                L61:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -16);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5)), unchecked((*ctx).GetU32(2)));
                                                L62:
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6)))));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -16);
                                                // L63 is the shared store of the changed x for the
                                                // chains that end at L58 or L62.
                                                L63:
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), unchecked((*ctx).GetU32(2)));
                                            }
                                            // At L64, r6 and r7 keep the possibly moved x and y.
                                            // r4 and r3 are those values divided by 16, for
                                            // comparison with the row r22 and the last column
                                            // -r22.
                                            L64:
                                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 132u))));
                                            (*ctx).SetS32(5, 1);
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 128u))));
                                            (*ctx).SetU64(7, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                                            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                            (*ctx).SetS32(3, (*ctx).GetS32(3) >> 4);
                                            // r5 = 1 allows the cell check. When y/16 equals r22
                                            // it requires r22 <= x/16 <= -r22. When y/16 is above
                                            // r22 it requires r22 < x/16 < -r22. When y/16 is
                                            // below r22 it stays 1.
                                            bool tmp95 = !((*ctx).GetU64(3) == (*ctx).GetU64(22));
                                            (*ctx).SetS32(4, (*ctx).GetS32(2) >> 4);
                                            // On the equal-row path, r5 is set to 0 before any
                                            // exit is taken.
                                            if (!tmp95)
                                            {
                                                (*ctx).SetU64(2, ((*ctx).GetS64(4) < (*ctx).GetS64(22)) ? 1UL : 0UL);
                                                bool tmp96 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                if (tmp96) goto L65;
                                                (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 208u))));
                                                (*ctx).SetU64(2, ((*ctx).GetS64(8) < (*ctx).GetS64(4)) ? 1UL : 0UL);
                                                (*ctx).SetU64(5, (*ctx).GetU64(2) ^ 1UL);
                                                goto L65;
                                            }
                                            (*ctx).SetU64(2, ((*ctx).GetS64(22) < (*ctx).GetS64(3)) ? 1UL : 0UL);
                                            // This tests y/16 above r22, while r2 is prepared with
                                            // r22 < x/16 for the strict bounds.
                                            bool tmp97 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                            (*ctx).SetU64(2, ((*ctx).GetS64(22) < (*ctx).GetS64(4)) ? 1UL : 0UL);
                                            if (!tmp97)
                                            {
                                                bool tmp98 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                if (!tmp98)
                                                {
                                                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 208u))));
                                                    (*ctx).SetU64(5, ((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                                                }
                                            }
                                            // At L65, r16 = sp+80 is the buffer passed as r6 to
                                            // sub_001CA758.
                                            L65:
                                            bool tmp99 = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
                                            (*ctx).SetS32(16, (*ctx).GetS32(29) + 80);
                                            // The integer centre is converted back to floats in
                                            // f12 and f13 for sub_001CA758, which receives sp, the
                                            // rotated index and sp+80.
                                            if (!tmp99)
                                            {
                                                (*ctx).SetFpuBits(12, unchecked((*ctx).GetU32(6)));
                                                (*ctx).F[12] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(12)));
                                                (*ctx).SetFpuBits(13, unchecked((*ctx).GetU32(7)));
                                                (*ctx).F[13] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(13)));
                                                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 172u))));
                                                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 192u))));
                                                (*ctx).SetU64(31, 1894832UL);
                                                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                                // Across this call, the float results of the centre
                                                // stay in sp+128 and sp+132.
                                                sub_001CA758(ctx, ram);
                                                (*ctx).SetS32(17, (*ctx).GetS32(29) + 96);
                                                (*ctx).SetS32(2, 5308416);
                                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                                (*ctx).SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 4294944416u))));
                                                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                                (*ctx).SetU64(31, 1894860UL);
                                                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                // The offset 4294944416 wraps in 32-bit arithmetic
                                                // to 5308416 minus 22880, and r18 keeps the word
                                                // read there for the byte checks. sub_00248AF0
                                                // receives sp+96, sp+80 and 0.
                                                sub_00248AF0(ctx, ram);
                                                (*ctx).SetS32(3, unchecked((int)((sbyte)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(29) + 96u)))));
                                                // After the xor at L66, r16 is 1 only when 0 < byte0
                                                // < [r18+16]-1 and 0 < byte1 < [r18+20]-1, with the
                                                // bytes at sp+96 and sp+97 read as signed. Example:
                                                // limits 64 with bytes 10 and 5 pass; byte 63 fails.
                                                bool tmp100 = ((*ctx).GetS64(3) <= 0L);
                                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                                if (!tmp100)
                                                {
                                                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(18) + 16u))));
                                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                                    (*ctx).SetU64(2, ((*ctx).GetS64(3) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                                                    bool tmp101 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                    (*ctx).SetS32(3, unchecked((int)((sbyte)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(29) + 97u)))));
                                                    // r16 is preset to 1 so that a failed second byte
                                                    // exits with the rejected value.
                                                    if (!tmp101)
                                                    {
                                                        bool tmp102 = ((*ctx).GetS64(3) <= 0L);
                                                        (*ctx).SetS32(16, 1);
                                                        if (tmp102) goto L66;
                                                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(18) + 20u))));
                                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                                        (*ctx).SetU64(2, ((*ctx).GetS64(3) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                                                        bool tmp103 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                        if (tmp103) goto L66;
                                                    }
                                                }
                                                (*ctx).SetS32(16, 1);
                                                // L66 flips r16, so passing both byte checks leaves
                                                // 1.
                                                L66:
                                                (*ctx).SetU64(16, (*ctx).GetU64(16) ^ 1UL);
                                                (*ctx).SetU64(31, 1894936UL);
                                                (*ctx).SetS32(5, 2);
                                                // sub_00248BE0 receives sp+96 and 2 whatever the
                                                // outcome. r16 is callee-saved, so the test after
                                                // the call still sees it.
                                                sub_00248BE0(ctx, ram);
                                                // Only cells that passed the byte checks are looked
                                                // up further; the others reach L68 with r23 = 0.
                                                if (!unchecked((*ctx).GetU64(16) == (*ctx).GetU64(0)))
                                                {
                                                    (*ctx).SetU64(31, 1894952UL);
                                                    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                                                    // sub_00253EC0 receives the [r21+76] object. Its
                                                    // result becomes r6 for sub_0020FFB8, together with
                                                    // that object, sp+80 and r7 = 0.
                                                    sub_00253EC0(ctx, ram);
                                                    (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                                                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 80);
                                                    (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                                    (*ctx).SetU64(31, 1894972UL);
                                                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                    // The pointer result replaces r16, and zero means
                                                    // nothing was found.
                                                    sub_0020FFB8(ctx, ram);
                                                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                                    // A zero result reaches L68 with r23 still 0.
                                                    if (!unchecked((*ctx).GetU64(16) == (*ctx).GetU64(0)))
                                                    {
                                                        (*ctx).SetU64(31, 1894992UL);
                                                        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 236u))));
                                                        // sub_0019ECD0 receives [r16+236]. The object it
                                                        // returns is dispatched through its own table entry
                                                        // at +112/+116 with r5 = 26.
                                                        sub_0019ECD0(ctx, ram);
                                                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)))));
                                                        (*ctx).SetS32(5, 26);
                                                        (*ctx).SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 112u)))));
                                                        (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 116u))));
                                                        {
                                                            // The table is found through the word at offset 0 of
                                                            // the returned object, not through offset 80 as in
                                                            // the earlier dispatches.
                                                            uint target = unchecked((*ctx).GetU32(6));
                                                            (*ctx).SetU64(31, 1895016UL);
                                                            (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                                                            RuntimeDispatcher.CallIndirect(target,ctx,ram);
                                                        }
                                                        // A zero dispatch result leaves r23 at 0.
                                                        bool tmp104 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                        (*ctx).SetS32(4, (*ctx).GetS32(16) + 132);
                                                        if (!tmp104)
                                                        {
                                                            (*ctx).SetU64(31, 1895032UL);
                                                            (*ctx).SetS32(5, 1);
                                                            // sub_00215868 receives r16+132 and 1, the same call
                                                            // shape used on [r21+76] at the start. Its halfword
                                                            // must equal sp+196.
                                                            sub_00215868(ctx, ram);
                                                            (*ctx).SetS32(3, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2))))));
                                                            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 196u))));
                                                            // r3 is set to 65536 in preparation for the 1 << r30
                                                            // shift.
                                                            bool tmp105 = !((*ctx).GetU64(3) == (*ctx).GetU64(4));
                                                            (*ctx).SetS32(3, 65536);
                                                            // r3 becomes 1 << r30. sp+220 keeps it, and the
                                                            // halfword at [[r16+232]+132] must have that bit
                                                            // set.
                                                            if (!tmp105)
                                                            {
                                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 232u))));
                                                                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(3) << ((int)((*ctx).GetU32(30)) & 31))));
                                                                (*ctx).SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2) + 132u)))));
                                                                (*ctx).SetS32(3, (*ctx).GetS32(3) >> 16);
                                                                (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(3));
                                                                // A clear bit leaves r23 at 0, but sp+220 has
                                                                // already been written.
                                                                bool tmp106 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
                                                                // The record later stores this bit as its halfword
                                                                // at +14.
                                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 220u), unchecked((*ctx).GetU32(3)));
                                                                if (!tmp106)
                                                                {
                                                                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                                                    (*ctx).SetU64(31, 1895088UL);
                                                                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                                    // sub_002537D0 receives r16 and 0. If it returns a
                                                                    // pointer, sub_002457B0 receives r16 and the
                                                                    // halfword at +4, and its result becomes r3;
                                                                    // otherwise r3 stays 0.
                                                                    sub_002537D0(ctx, ram);
                                                                    bool tmp107 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                                    (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                                    // r3 is cleared before the branch, so a zero pointer
                                                                    // counts as no result.
                                                                    if (!tmp107)
                                                                    {
                                                                        (*ctx).SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2) + 4u)))));
                                                                        (*ctx).SetU64(31, 1895108UL);
                                                                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                                                        sub_002457B0(ctx, ram);
                                                                        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                                                    }
                                                                    // A zero r3, or an r3 equal to [r21+80], takes the
                                                                    // halfword at r16+192 into r16 and makes r23 =
                                                                    // sp+156.
                                                                    if (unchecked((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
                                                                        (*ctx).SetS32(16, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(16) + 192u)))));
                                                                    }
                                                                    else
                                                                    {
                                                                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 80u))));
                                                                        // Any other nonzero r3 goes to L67 instead.
                                                                        bool tmp108 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                                                        (*ctx).SetS32(2, 1);
                                                                        if (tmp108)
                                                                        {
                                                                            goto L67;
                                                                        }
                                                                        (*ctx).SetS32(16, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(16) + 192u)))));
                                                                    }
                                                                    (*ctx).SetS32(23, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 156u))));
                                                                    // sp+216 keeps that halfword, which becomes the
                                                                    // record's halfword at +12.
                                                                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 216u), unchecked((*ctx).GetU32(16)));
                                                                    goto L68;
                                                                    // L67 sets flag sp+36 to 1 and copies the unsigned
                                                                    // halfword at r3+192 to [r21+144]. r23 stays 0, so
                                                                    // no candidate is produced.
                                                                    L67:
                                                                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 36u), unchecked((*ctx).GetU32(2)));
                                                                    (*ctx).SetZ32(3, unchecked(((ushort)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 192u)))));
                                                                    // This is the only store into [r21+144] in this
                                                                    // routine.
                                                                    Ps2Memory.Write16(ctx, ram, unchecked((*ctx).GetU32(21) + 144u), unchecked((ushort)(*ctx).GetU32(3)));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // L68 evaluates a candidate only when r23 is nonzero.
                                        // Every other pass goes to L77 and is counted.
                                        L68:
                                        bool tmp109 = ((*ctx).GetU64(23) == (*ctx).GetU64(0));
                                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 128u))));
                                        // r3 carries the integer x into the squaring.
                                        if (!tmp109)
                                        {
                                            (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(29) + 164u))));
                                            (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 132u))));
                                            {
                                                // This computes x² + y² of the centre in integers,
                                                // then converts it to float. Example: (30, 40) gives
                                                // 2500.
                                                long product = unchecked((long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(3));
                                                (*ctx).LO = unchecked((ulong)(int)product);
                                                (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                                                (*ctx).SetS32(3, unchecked((int)product));
                                            }
                                            {
                                                long product = unchecked((long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(2));
                                                (*ctx).LO = unchecked((ulong)(int)product);
                                                (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                                                (*ctx).SetS32(2, unchecked((int)product));
                                            }
                                            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                            (*ctx).SetFpuBits(1, unchecked((*ctx).GetU32(3)));
                                            (*ctx).F[1] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(1)));
                                            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0],(*ctx).F[1]);
                                            // A squared length above [r20+40]² (sp+164) is too
                                            // far: the pass is counted and control moves to L78.
                                            if ((*ctx).Cop1Condition) {
                                                (*ctx).SetS32(30, (*ctx).GetS32(30) + 1);
                                                goto L78;
                                            }
                                            (*ctx).SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(29) + 168u))));
                                            (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
                                            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1],(*ctx).F[0]);
                                            // A squared length below [r20+36]² (sp+168) is too
                                            // near and is counted the same way.
                                            if ((*ctx).Cop1Condition) {
                                                (*ctx).SetS32(30, (*ctx).GetS32(30) + 1);
                                                goto L78;
                                            }
                                            (*ctx).F[1] = Ps2Float.Sqrt((*ctx).F[1]);
                                            (*ctx).SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS((*ctx).F[1])));
                                            (*ctx).SetS32(3, unchecked((int)((*ctx).GetFpuBits(0))));
                                            (*ctx).SetS32(4, -1);
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 152u))));
                                            (*ctx).SetS32(5, 100);
                                            (*ctx).SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(20) + 48u))));
                                            (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(2));
                                            (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 28u))));
                                            (*ctx).SetS32(2, (*ctx).GetS32(0) - (*ctx).GetS32(3));
                                            (*ctx).SetU64(4, ((*ctx).GetS64(4) < (*ctx).GetS64(3)) ? 1UL : 0UL);
                                            // r3 becomes |length - [r20+44]| through the
                                            // conditional move, with the length taken from the
                                            // truncated square root. Example: 2500 gives 50, so a
                                            // reference of 64 gives 14.
                                            if (unchecked((*ctx).GetU64(4) == 0UL)) {
                                                (*ctx).SetU64(3, (*ctx).GetU64(2));
                                            }
                                            (*ctx).SetS32(6, (*ctx).GetS32(6) >> 13);
                                            (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(3)));
                                            (*ctx).F[0] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(0)));
                                            (*ctx).SetU64(6, (*ctx).GetU64(6) & 1UL);
                                            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0],(*ctx).F[1]);
                                            (*ctx).SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS((*ctx).F[0])));
                                            (*ctx).SetS32(2, unchecked((int)((*ctx).GetFpuBits(1))));
                                            (*ctx).SetS32(5, (*ctx).GetS32(5) - (*ctx).GetS32(2));
                                            (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(23));
                                            bool tmp110 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
                                            // The value is 100 - |difference| * float[r20+48] +
                                            // r23, stored at sp+24. Example: 14 times 0.5 gives 7,
                                            // so the value is 93 + r23.
                                            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u), unchecked((*ctx).GetU32(5)));
                                            // r6 holds bit 13 of the control word.
                                            if (!tmp110)
                                            {
                                                (*ctx).SetU64(31, 1895356UL);
                                                // With bit 13 set, the result of sub_00262AF0 taken
                                                // modulo 20, minus 10, is added. Example: 47 adds
                                                // -3.
                                                sub_00262AF0(ctx, ram);
                                                (*ctx).SetS32(3, 20);
                                                {
                                                    // These are MIPS divu semantics: LO gets the
                                                    // quotient and HI the remainder. A zero divisor
                                                    // leaves LO all ones and HI the dividend.
                                                    uint num = unchecked((*ctx).GetU32(2));
                                                    uint den = unchecked((*ctx).GetU32(3));
                                                    if (den == 0) { (*ctx).LO = ulong.MaxValue; (*ctx).HI = unchecked((ulong)(int)num); }
                                                    else { (*ctx).LO = unchecked((ulong)(int)(num / den)); (*ctx).HI = unchecked((ulong)(int)(num % den)); }
                                                }
                                                // RuntimeDispatcher.Break with code 7 is raised when
                                                // the divisor register r3 is zero.
                                                if (unchecked((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
                                                    RuntimeDispatcher.Break(ctx,ram,7u);
                                                }
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u))));
                                                (*ctx).SetU64(4, (*ctx).HI);
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -10);
                                                // The adjusted value is written back to sp+24 before
                                                // the widened-mask test.
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u), unchecked((*ctx).GetU32(2)));
                                            }
                                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 180u))));
                                            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u))));
                                            (*ctx).SetS32(2, (*ctx).GetS32(3) >> ((int)((*ctx).GetU32(4)) & 31));
                                            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1UL);
                                            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                                            // 25 is added when bit d of the widened mask at sp+180
                                            // is clear.
                                            bool tmp111 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u))));
                                            if (!tmp111)
                                            {
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 25);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u), unchecked((*ctx).GetU32(2)));
                                            }
                                            (*ctx).SetFpuBits(12, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(29) + 128u))));
                                            (*ctx).F[12] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(12)));
                                            (*ctx).SetS32(2, (*ctx).GetS32(29) + 80);
                                            (*ctx).SetFpuBits(13, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(29) + 132u))));
                                            (*ctx).F[13] = Ps2Float.CvtSW((int)((*ctx).GetFpuBits(13)));
                                            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 172u))));
                                            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 192u))));
                                            (*ctx).SetU64(31, 1895464UL);
                                            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                            // sub_001CA758 receives the integer centre in f12/f13,
                                            // the rotated index, and r6 = sp+80. A result pair
                                            // equal to [r21+112] and [r21+116] adds 20.
                                            sub_001CA758(ctx, ram);
                                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 80u))));
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 112u))));
                                            // The second words are compared only when the first
                                            // pair matched.
                                            bool tmp112 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                            if (!tmp112)
                                            {
                                                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 84u))));
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 116u))));
                                                (*ctx).SetU64(3, (*ctx).GetU64(3) ^ (*ctx).GetU64(2));
                                                (*ctx).SetU64(4, ((*ctx).GetU64(3) < 1UL) ? 1UL : 0UL);
                                            }
                                            bool tmp113 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u))));
                                            // r4 is 1 only when both words matched.
                                            if (!tmp113)
                                            {
                                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 20);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u), unchecked((*ctx).GetU32(2)));
                                            }
                                            (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 192u))));
                                            (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                                            (*ctx).SetU64(31, 1895528UL);
                                            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                                            // sub_001CAF08 receives r21, sp+16 and the rotated
                                            // index. r6 keeps its result, and r7 keeps the scaled
                                            // index for the second table.
                                            sub_001CAF08(ctx, ram);
                                            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                            (*ctx).SetU64(2, (((*ctx).GetU64(6) < 6UL)) ? 1UL : 0UL);
                                            // Results of 6 or more, including negative ones, skip
                                            // both tables and go to L75.
                                            bool tmp114 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                            (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                                            if (!tmp114)
                                            {
                                                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(6) << 2)));
                                                (*ctx).SetS32(4, 4915200);
                                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 28112);
                                                (*ctx).SetU64(7, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                                                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
                                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3)))));
                                                // The first table, at 4915200+28112, sets flag words
                                                // relative to r5 = sp+32: L69 sets +20, L70 +12, L71
                                                // +16 and L72 +8.
                                                switch (unchecked((*ctx).GetU32(2)))
                                                {
                                                    case 1895576:
                                                        goto L69;
                                                    case 1895588:
                                                        goto L70;
                                                    case 1895600:
                                                        goto L71;
                                                    case 1895612:
                                                        goto L72;
                                                    case 1895620:
                                                        goto L73;
                                                }
                                                {
                                                    // An unknown address leaves through
                                                    // RuntimeDispatcher.JumpIndirect.
                                                    uint target = unchecked((*ctx).GetU32(2));
                                                    RuntimeDispatcher.JumpIndirect(target,ctx,ram);
                                                    return;
                                                }
                                                // The cases store 1 in the chosen flag word and all
                                                // join at L73.
                                                L69:
                                                (*ctx).SetS32(2, 1);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 20u), unchecked((*ctx).GetU32(2)));
                                                goto L73;
                                                L70:
                                                (*ctx).SetS32(2, 1);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 12u), unchecked((*ctx).GetU32(2)));
                                                goto L73;
                                                L71:
                                                (*ctx).SetS32(2, 1);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 16u), unchecked((*ctx).GetU32(2)));
                                                goto L73;
                                                L72:
                                                (*ctx).SetS32(2, 1);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 8u), unchecked((*ctx).GetU32(2)));
                                                // L73 tests r6 < 6 again before the second table
                                                // lookup.
                                                L73:
                                                (*ctx).SetU64(2, (((*ctx).GetU64(6) < 6UL)) ? 1UL : 0UL);
                                                // r2 is preset to 4915200, so only the table offset
                                                // remains to be added.
                                                bool tmp115 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                (*ctx).SetS32(2, 4915200);
                                                if (!tmp115)
                                                {
                                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 28144);
                                                    (*ctx).SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(2));
                                                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)))));
                                                    // The second table, at 4915200+28144, is indexed by
                                                    // the same r7 and decides the outcome. L74 sets
                                                    // sp+204 and counts the pass, L75 builds the record,
                                                    // and L77 only counts the pass.
                                                    switch (unchecked((*ctx).GetU32(3)))
                                                    {
                                                        case 1895652:
                                                            goto L74;
                                                        case 1895664:
                                                            goto L75;
                                                        case 1895932:
                                                            goto L77;
                                                    }
                                                    {
                                                        // Again, an address not listed leaves without the
                                                        // reloads.
                                                        uint target = unchecked((*ctx).GetU32(3));
                                                        RuntimeDispatcher.JumpIndirect(target,ctx,ram);
                                                        return;
                                                    }
                                                    // L74 marks sp+204 so that the rows loop ends after
                                                    // the current row.
                                                    L74:
                                                    (*ctx).SetS32(5, 1);
                                                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 204u), unchecked((*ctx).GetU32(5)));
                                                    goto L77;
                                                }
                                            }
                                            // At L75, with bit 13 clear, the record is appended
                                            // directly. With it set, sub_0020FFB8 is asked again
                                            // with r7 = 1, and a found object that passes both
                                            // checks and whose dispatch result has nonzero low 16
                                            // bits rejects the cell.
                                            L75:
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 28u))));
                                            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 13);
                                            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                                            // r5 receives the array end for the append that
                                            // follows.
                                            if (unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                                                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                                            }
                                            else
                                            {
                                                (*ctx).SetU64(31, 1895692UL);
                                                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                                                sub_00253EC0(ctx, ram);
                                                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 136u))));
                                                (*ctx).SetS32(5, (*ctx).GetS32(29) + 80);
                                                (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                                (*ctx).SetU64(31, 1895712UL);
                                                (*ctx).SetS32(7, 1);
                                                // This matches the earlier lookup except for r7 = 1.
                                                sub_0020FFB8(ctx, ram);
                                                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                                bool tmp116 = ((*ctx).GetU64(16) == (*ctx).GetU64(0));
                                                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                                // r17 is cleared before the checks, so a failed
                                                // check accepts the cell.
                                                if (!tmp116)
                                                {
                                                    (*ctx).SetU64(31, 1895732UL);
                                                    (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                    // sub_00245708 must return 8, and then sub_002456C8
                                                    // must return 2, before the table call with r5 = 15.
                                                    sub_00245708(ctx, ram);
                                                    (*ctx).SetS32(3, 8);
                                                    if (unchecked((*ctx).GetU64(2) == (*ctx).GetU64(3)))
                                                    {
                                                        (*ctx).SetU64(31, 1895752UL);
                                                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                                        sub_002456C8(ctx, ram);
                                                        (*ctx).SetS32(3, 2);
                                                        // r3 is set to 2 as the required result of
                                                        // sub_002456C8.
                                                        if (unchecked((*ctx).GetU64(2) == (*ctx).GetU64(3)))
                                                        {
                                                            (*ctx).SetU64(31, 1895772UL);
                                                            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 236u))));
                                                            sub_0019ECD0(ctx, ram);
                                                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)))));
                                                            (*ctx).SetS32(5, 15);
                                                            (*ctx).SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 112u)))));
                                                            (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 116u))));
                                                            {
                                                                // This uses the same table layout as the call with
                                                                // r5 = 26: the halfword at +112 and the code address
                                                                // at +116.
                                                                uint target = unchecked((*ctx).GetU32(6));
                                                                (*ctx).SetU64(31, 1895796UL);
                                                                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                                                                RuntimeDispatcher.CallIndirect(target,ctx,ram);
                                                            }
                                                            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 16)));
                                                            (*ctx).SetU64(17, ((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? 1UL : 0UL);
                                                        }
                                                    }
                                                    // r17 is 1 when the low 16 bits of the result are
                                                    // nonzero. The cell is then counted and skipped
                                                    // without a record.
                                                    if (!unchecked((*ctx).GetU64(17) == (*ctx).GetU64(0))) {
                                                        (*ctx).SetS32(30, (*ctx).GetS32(30) + 1);
                                                        goto L78;
                                                    }
                                                }
                                                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                                            }
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 8u))));
                                            (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 216u))));
                                            (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 220u))));
                                            (*ctx).SetU64(2, ((*ctx).GetU64(5) < (*ctx).GetU64(2)) ? 1UL : 0UL);
                                            // This completes the record at sp+16..31. Bytes 0..7
                                            // are the area passed as r6 to sub_001CA758 for this
                                            // cell, the value word is sp+24, the halfword at +12
                                            // comes from sp+216 and the halfword at +14 from
                                            // sp+220.
                                            Ps2Memory.Write16(ctx, ram, unchecked((*ctx).GetU32(29) + 28u), unchecked((ushort)(*ctx).GetU32(6)));
                                            bool tmp117 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                            Ps2Memory.Write16(ctx, ram, unchecked((*ctx).GetU32(29) + 30u), unchecked((ushort)(*ctx).GetU32(7)));
                                            // The append works as on the single-record path: an
                                            // in-place copy when end is below the limit, and
                                            // sub_001D6FC0(r21, end, sp+16) otherwise.
                                            if (!tmp117)
                                            {
                                                (*ctx).SetS32(2, (*ctx).GetS32(5) + 16);
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u), unchecked((*ctx).GetU32(2)));
                                                // Two unaligned 8-byte pairs read the record from
                                                // sp+16 and write it at the old end.
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 23u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 16u);
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 31u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 24u);
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(5) + 7u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(5));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 15u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(5) + 8u);
                                                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u))));
                                                goto L76;
                                            }
                                            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                                            (*ctx).SetU64(31, 1895904UL);
                                            (*ctx).SetS32(6, (*ctx).GetS32(29) + 16);
                                            // After the call, the value is reloaded from sp+24 for
                                            // L76.
                                            sub_001D6FC0(ctx, ram);
                                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 24u))));
                                            // At L76, a value above [r21+88] becomes the new
                                            // maximum and ends the neighbour loop. Otherwise the
                                            // loop also ends through L79, so each cell appends at
                                            // most one record.
                                            L76:
                                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 88u))));
                                            (*ctx).SetU64(2, ((*ctx).GetS64(2) < (*ctx).GetS64(3)) ? 1UL : 0UL);
                                            // The comparison is signed and strict, so a value
                                            // equal to the maximum does not replace it.
                                            if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 88u), unchecked((*ctx).GetU32(3)));
                                                // Leaving the neighbour loop this way continues at
                                                // the column step with r5 reloaded from sp+232.
                                                break;
                                            }
                                            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 232u))));
                                            // Skips the reload after the loop, since r5 already
                                            // holds j+1.
                                            goto L79;
                                        }
                                        // At L77, a pass without a record is counted, and the loop
                                        // goes on to the next neighbour.
                                        L77:
                                        (*ctx).SetS32(30, (*ctx).GetS32(30) + 1);
                                        // At L78 the loop continues while r30 < 9, so passes -1
                                        // through 8 are tried.
                                        L78:
                                        (*ctx).SetU64(2, ((*ctx).GetS64(30) < 9L) ? 1UL : 0UL);
                                        if (unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                                        {
                                            // After ten passes without a record, the column
                                            // advances.
                                            break;
                                        }
                                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 52u))));
                                    }
                                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 232u))));
                                    // At L79 the column advances to j+1 and continues while j+1 <=
                                    // -r22.
                                    L79:
                                    (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 208u))));
                                    (*ctx).SetU64(2, ((*ctx).GetS64(6) < (*ctx).GetS64(5)) ? 1UL : 0UL);
                                    // The condition is recomputed from sp+208, because r6 is
                                    // overwritten inside the loop.
                                    tmp63 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 212u), unchecked((*ctx).GetU32(5)));
                                }
                                while (tmp63);
                            }
                            (*ctx).SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 228u))));
                            (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 200u))));
                            (*ctx).SetU64(2, ((*ctx).GetS64(22) < (*ctx).GetS64(7)) ? 1UL : 0UL);
                            // Rows stop when the next row r22-1 falls below sp+200.
                            bool tmp118 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 204u))));
                            if (tmp118)
                            {
                                break;
                            }
                            // A nonzero sp+204, set through L74, also ends the rows loop.
                            tmp61 = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
                            (*ctx).SetS32(8, (*ctx).GetS32(0) - (*ctx).GetS32(22));
                        }
                        while (tmp61);
                    }
                }
                // L80 moves to the next d, and the loop ends after d = 7.
                L80:
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 224u))));
                // sp+188 is written before the test so that the reloads inside the next pass see
                // the new d.
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 188u), unchecked((*ctx).GetU32(2)));
                (*ctx).SetU64(2, ((*ctx).GetS64(2) < 8L) ? 1UL : 0UL);
                if (unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    // When the loop ends, the array holds every record appended for all values of
                    // d.
                    break;
                }
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 28u))));
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21)))));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 160u))));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
            (*ctx).SetU64(3, ((*ctx).GetU64(3) < (*ctx).GetU64(2)) ? 1UL : 0UL);
            // Trimming runs only when the record count (end - begin) / 16 exceeds [r21+160],
            // compared unsigned.
            if (unchecked((*ctx).GetU64(3) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
            }
            else
            {
                bool tmp119 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(16, unchecked((int)((*ctx).GetU32(2) << 4)));
                // r16 is the byte size of the records, count * 16.
                if (!tmp119)
                {
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 124);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetS32(6, 4);
                    (*ctx).SetU64(31, 1896076UL);
                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // sub_001249B0 receives r4 = sp+124, r5 = the byte size, r6 = 4 and r7 = 0.
                    // Its result is the copy start, kept in sp+112.
                    sub_001249B0(ctx, ram);
                    (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    goto L81;
                }
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // At L81, sp+112 is the copy start, sp+120 is start + size, and sp+116 is the copy
                // end, updated after the loop.
                L81:
                (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21)))));
                (*ctx).SetU64(4, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                // A zero byte size gives start 0 and size 0.
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 120u), unchecked((*ctx).GetU32(2)));
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 112u), unchecked((*ctx).GetU32(5)));
                bool tmp120 = ((*ctx).GetU64(3) == (*ctx).GetU64(6));
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u), unchecked((*ctx).GetU32(5)));
                // The copy loop runs only for a non-empty array and moves 16 bytes per pass from
                // the array to the copy.
                if (!tmp120)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                    bool tmp121;
                    do
                    {
                        // Each element is moved with unaligned 8-byte pairs in registers r5 and
                        // r6.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(3) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(3) + 15u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(3) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(4) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(4) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(4) + 8u);
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                        // The loop stops when the source reaches the old end; r4 then points past
                        // the last copied record.
                        tmp121 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 16);
                    }
                    while (tmp121);
                }
                // sp+116 holds the copy end.
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u), unchecked((*ctx).GetU32(4)));
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21)))));
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1UL : 0UL);
                bool tmp122 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(4) - (*ctx).GetS32(3));
                // This steps r3 through the array in 16-byte strides, like the loop at the start,
                // before the array is emptied.
                if (!tmp122)
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                    bool tmp123;
                    do
                    {
                        (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1UL : 0UL);
                        tmp123 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                    }
                    while (tmp123);
                }
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                (*ctx).SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 112u))));
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u))));
                bool tmp124 = ((*ctx).GetU64(16) == (*ctx).GetU64(3));
                // [r21+4] becomes end minus (end - begin), that is begin, which empties the array
                // again before it is refilled from the copy.
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u), unchecked((*ctx).GetU32(2)));
                // With records in the copy, the first pass keeps every record whose halfword at
                // +12 is nonzero. They are appended in copy order, and their value words in the
                // copy are zeroed so that the picks skip them.
                if (!tmp124)
                {
                    (*ctx).SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(16) + 12u)))));
                    // r2 holds the halfword of the current record on entry to each pass.
                    for (;;)
                    {
                        bool tmp125 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u))));
                        // Records with a zero halfword are left in the copy untouched.
                        if (!tmp125)
                        {
                            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 8u))));
                            (*ctx).SetU64(2, ((*ctx).GetU64(5) < (*ctx).GetU64(2)) ? 1UL : 0UL);
                            bool tmp126 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(2, (*ctx).GetS32(5) + 16);
                            // This is the same append pattern: an in-place copy when there is
                            // room, and sub_001D6FC0(r21, end, record) otherwise.
                            if (!tmp126)
                            {
                                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u), unchecked((*ctx).GetU32(2)));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(16) + 15u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(16) + 8u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(5));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(5) + 15u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(5) + 8u);
                                goto L82;
                            }
                            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 1896336UL);
                            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_001D6FC0(ctx, ram);
                            // At L82 the copy's value word at +8 is cleared after the record is
                            // moved, marking it as taken.
                            L82:
                            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u), unchecked((*ctx).GetU32(0)));
                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u))));
                        }
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 16);
                        // The pass ends at the copy end kept in sp+116.
                        if (unchecked((*ctx).GetU64(16) == (*ctx).GetU64(2)))
                        {
                            break;
                        }
                        (*ctx).SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(16) + 12u)))));
                    }
                }
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21)))));
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 160u))));
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
                (*ctx).SetS32(18, (*ctx).GetS32(2) >> 4);
                (*ctx).SetU64(3, ((*ctx).GetS64(18) < (*ctx).GetS64(3)) ? 1UL : 0UL);
                // r18 is the number of records now in the array, and picks continue while r18 <
                // [r21+160], compared signed.
                bool tmp127 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 112u))));
                // r3 holds the copy start on both paths, for the release step after the picks.
                if (!tmp127)
                {
                    (*ctx).SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 112u))));
                    bool tmp128;
                    do
                    {
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u))));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(19));
                        (*ctx).SetS32(16, (*ctx).GetS32(2) >> 4);
                        // r16 is the copy count. When it is nonzero, the start index is the result
                        // of sub_00262AF0 modulo that count. Example: 5 records and a result of 13
                        // start at index 3, which is byte offset 48.
                        bool tmp129 = ((*ctx).GetU64(16) == (*ctx).GetU64(0));
                        (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        if (!tmp129)
                        {
                            (*ctx).SetU64(31, 1896420UL);
                            sub_00262AF0(ctx, ram);
                            {
                                // This division has the same divu semantics as before, with HI
                                // holding the remainder.
                                uint num = unchecked((*ctx).GetU32(2));
                                uint den = unchecked((*ctx).GetU32(16));
                                if (den == 0) { (*ctx).LO = ulong.MaxValue; (*ctx).HI = unchecked((ulong)(int)num); }
                                else { (*ctx).LO = unchecked((ulong)(int)(num / den)); (*ctx).HI = unchecked((ulong)(int)(num % den)); }
                            }
                            // RuntimeDispatcher.Break(7) is raised when the divisor copy r17 is
                            // zero.
                            if (unchecked((*ctx).GetU64(17) == (*ctx).GetU64(0))) {
                                RuntimeDispatcher.Break(ctx,ram,7u);
                            }
                            (*ctx).SetU64(3, (*ctx).HI);
                            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(3) << 4)));
                            goto L83;
                        }
                        (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(3) << 4)));
                        // At L83 the scan starts at the chosen record, and r17 = r18 + 1 is the
                        // next count.
                        L83:
                        (*ctx).SetS32(16, (*ctx).GetS32(19) + (*ctx).GetS32(2));
                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u))));
                        (*ctx).SetS32(17, (*ctx).GetS32(18) + 1);
                        // The scan moves forward from the start to find a record whose value word
                        // is nonzero. It does not wrap, so reaching the copy end means nothing is
                        // picked this round.
                        for (;;)
                        {
                            if (unchecked((*ctx).GetU64(16) == (*ctx).GetU64(3)))
                            {
                                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 160u))));
                                goto L85;
                            }
                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u))));
                            // A nonzero value word means the record has not been taken yet.
                            if (!unchecked((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                            {
                                break;
                            }
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + 16);
                        }
                        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 8u))));
                        (*ctx).SetU64(2, ((*ctx).GetU64(5) < (*ctx).GetU64(2)) ? 1UL : 0UL);
                        bool tmp130 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (*ctx).GetS32(5) + 16);
                        // The picked record is appended in the same way and then marked taken at
                        // L84.
                        if (!tmp130)
                        {
                            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u), unchecked((*ctx).GetU32(2)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(16) + 15u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(16) + 8u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(5));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(5) + 15u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(5) + 8u);
                            goto L84;
                        }
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1896560UL);
                        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_001D6FC0(ctx, ram);
                        // At L84, r2 is reloaded with the limit for the loop test.
                        L84:
                        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u), unchecked((*ctx).GetU32(0)));
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 160u))));
                        // At L85, r18 increases every round whether or not a record was appended.
                        // The picking loop therefore runs at most [r21+160] minus the kept count
                        // times.
                        L85:
                        (*ctx).SetU64(18, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(2, ((*ctx).GetS64(18) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                        // r19 is refreshed from sp+112, because the calls may change caller-saved
                        // registers.
                        tmp128 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 112u))));
                    }
                    while (tmp128);
                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 112u))));
                }
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 116u))));
                (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5)) ? 1UL : 0UL);
                // This steps r3 through the copy in 16-byte strides before the copy is released.
                bool tmp131 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                if (!tmp131)
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                    bool tmp132;
                    do
                    {
                        (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5)) ? 1UL : 0UL);
                        tmp132 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                    }
                    while (tmp132);
                }
                // A copy start of 0 skips sub_003C0540.
                if (unchecked((*ctx).GetU64(4) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                }
                else
                {
                    (*ctx).SetU64(31, 1896648UL);
                    // sub_003C0540 receives the copy start in r4.
                    sub_003C0540(ctx, ram);
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21) + 4u))));
                }
            }
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(21)))));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
            // If any record remains, the routine leaves through L89. An empty array goes on to the
            // status-code checks.
            bool tmp133 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 384u)));
            if (tmp133)
            {
                goto L89;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 36u))));
            // This uses the same priority as the single-record path, with the flags relative to
            // sp+32: sp+36 gives 9, sp+48 gives 13, sp+44 gives 8, sp+52 gives 11, and sp+32 gives
            // 10 at L86.
            bool tmp134 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 9);
            if (tmp134)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 48u))));
            bool tmp135 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 13);
            if (tmp135)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 44u))));
            bool tmp136 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 8);
            if (tmp136)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 52u))));
            bool tmp137 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 11);
            if (tmp137)
            {
                goto L87;
            }
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 32u))));
            // At L86, r3 = 10 is replaced by 0 when the tested word is zero.
            L86:
            (*ctx).SetS32(3, 10);
            if (unchecked((*ctx).GetU64(2) == 0UL)) {
                (*ctx).SetU64(3, (*ctx).GetU64(0));
            }
            // At L87 the chosen status code is written to [r21+140], which happens only when no
            // record was kept.
            L87:
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(21) + 140u), unchecked((*ctx).GetU32(3)));
        }
    }
    // At L88, the reloads of r16 to r23, r30, r31 and f20 mirror the saves at entry. Later labels
    // enter partway through, after the caller has already reloaded the earlier registers.
    L88:
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 384u)));
    // L89 starts with r17; r16 was reloaded before the jump.
    L89:
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 368u)));
    L90:
    (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 352u)));
    // L91 reloads the rest, with r16 to r18 already done by the caller.
    L91:
    (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 336u)));
    (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 320u)));
    (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 304u)));
    (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 288u)));
    (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 272u)));
    (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 256u)));
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 240u)));
    (*ctx).SetFpuBits(20, unchecked(Ps2Memory.Read32(ctx, ram,unchecked((*ctx).GetU32(29) + 400u))));
    (*ctx).SetS32(29, (*ctx).GetS32(29) + 416);
    // OnReturn receives the return address reloaded from sp+240, after the frame's 416 bytes have
    // been released.
    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    return;
}
    }
}
