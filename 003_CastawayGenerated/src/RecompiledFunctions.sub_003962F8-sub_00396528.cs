/*
 * Decides which record an owner object treats as current (the word at owner+100) and runs the
 * steps tied to dropping one record and taking up another. Everything works on guest state:
 * numbered registers in ctx, and guest memory in ram addressed by 32-bit values. sub_00396528
 * first asks sub_00395DD0 whether the current record still holds. If it does not, it processes the
 * previous record, clears the slot, scans the owner's pointer array for the first record
 * sub_00395DD0 accepts, installs it and processes it. Each record change calls sub_0038C490 and
 * then sub_003962F8, passing mode 2 for the previous record and mode 1 for the new one. Calls pass
 * arguments in registers 4 to 8 and return results in register 2, and saved registers are spilled
 * to a 160-byte frame below register 29.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
#pragma warning disable CS0219 // variable assigned but never used
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the owner in register 4, a record in register 5 and a mode in register 6. The mode is
    /// used three ways: as a bit mask against each descriptor entry, as the argument to
    /// sub_00396298, and as the selector (2, 1, 4 or 8) of one word in the descriptor's four-word
    /// table. The owner is kept in register 30 so it can reach sub_0038D358 and the final
    /// sub_0037D5A0 call.
    /// </summary>
    public static unsafe void sub_003962F8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, so no
        // frame is built and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x003962F8u, ctx, ram)) return;
        // Nine 128-bit saves cover registers 16 to 23 and 30, and the return address goes at
        // offset 0. The epilogue reads them back from the same offsets, so any offset change must
        // be made in both places.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20));
        // Register 19 is the loop index starting at 0. Registers 20 and 21 keep the record and
        // mode, because registers 4 to 7 are reassigned before each call below.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(30));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // The record's word at +76 leads to an object whose word at +8 is the descriptor, kept in
        // register 22. The descriptor gives an entry count at +52, an entry array at +56 and a
        // four-word slot table at +60.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 76u)));
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 52u)));
        // The count is compared as a signed value before the first pass, so a zero or negative
        // count skips the loop.
        int noEntries = (ctx->GetS64(2) <= 0) ? 1 : 0;
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        if (noEntries == 0)
        {
            ctx->SetS32(23, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 56u)));
            // Entries are 8 bytes each, so index 3 addresses base+24. An entry's first word is
            // ANDed with the mode, and only a nonzero result leads to the two calls. The address
            // of the entry's second word is passed on.
            while (true)
            {
                ctx->SetS32(3, (int)(ctx->GetU32(19) << 3));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(21));
                int notMatched = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(16, ctx->GetS32(3) + 4);
                if (notMatched == 0)
                {
                    // sub_0038D358 receives the owner. Its result becomes the first argument of
                    // sub_0037E730, followed by entry+4, the record's word at +72, and the word
                    // 8344 bytes below register 23; the uint offset wraps in 32-bit addition.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 72u)));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 4294958952u)));
                    // Each call site stores its own resume address in register 31, the same
                    // register the epilogue restores and hands to OnReturn.
                    ctx->SetU64(31, 3761016u);
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    sub_0038D358(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3761036u);
                    ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0037E730(ctx, ram);
                }
                // The count and the array base are reread on every pass rather than cached, so
                // callee changes to +52 or +56 apply on the next iteration. For example, a count
                // that drops to the current index ends the loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 52u)));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 56u)));
            }
        }
        ctx->SetU64(31, 3761064u);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // sub_00396298 receives the mode. Its result is kept in register 19 and becomes the mask
        // for the fixed table below.
        sub_00396298(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8u)));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // This is an indirect call through the block at the record's +8 word. The signed 16-bit
        // value at +32 is added to the record pointer to form the first argument, and the word at
        // +36 is the target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
        uint handler = ctx->GetU32(2);
        ctx->SetU64(31, 3761088u);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
        // The word at +16 of the indirect call's result is ANDed with the mask. If they share no
        // bit, the fixed table is skipped.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 16u)));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(19));
        int noFlags = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0;
        ctx->SetS32(2, 4849664);
        if (noFlags == 0)
        {
            // The fixed table runs from 6264 to 6180 bytes below 4849664 in 12-byte steps: (6264 -
            // 6180) / 12 = 7 entries, at offsets 0, 12, ..., 72. Each entry's +0 mask is tested
            // against the sub_00396298 result alone.
            ctx->SetS32(23, 5439488);
            ctx->SetS32(18, ctx->GetS32(2) + -6264);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(19) & ctx->GetU64(2));
                int bitClear = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(3, 4849664);
                if (bitClear == 0)
                {
                    ctx->SetU64(31, 3761140u);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // sub_0038A3D8 receives the record. Its result, plus the address of the 4-byte
                    // element chosen by the entry's +4 index in the table 21480 bytes below
                    // 5439488, go to sub_003A2AB8. That call's result is kept in register 17.
                    sub_0038A3D8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + -21480);
                    ctx->SetU64(31, 3761168u);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    sub_003A2AB8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    int notFound = (ctx->GetU64(17) == ctx->GetU64(0)) ? 1 : 0;
                    // This word lies 26312 bytes below 5439488. It is loaded whether or not a
                    // value was found, but it is only used as sub_0038D358's argument inside the
                    // branch.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 4294940984u)));
                    if (notFound == 0)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
                        // The entry's +8 word is packed as follows: keep the low 7 bits, shift
                        // left by 10, then set bits 0 and 2. For example, 200 gives 72, then
                        // 73728, then 73733.
                        ctx->SetU64(16, ctx->GetU64(16) & 127UL);
                        ctx->SetS32(16, (int)(ctx->GetU32(16) << 10));
                        ctx->SetU64(31, 3761200u);
                        ctx->SetU64(16, ctx->GetU64(16) | 5UL);
                        sub_0038D358(ctx, ram);
                        // sub_0037E9C8 receives the sub_0038D358 result, the record, the found
                        // value, zero, and the packed value in register 8.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 3761224u);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0037E9C8(ctx, ram);
                    }
                    // Register 3 is set again so that the end bound below is computed from 4849664
                    // on both paths.
                    ctx->SetS32(3, 4849664);
                }
                ctx->SetS32(18, ctx->GetS32(18) + 12);
                ctx->SetS32(3, ctx->GetS32(3) + -6180);
                ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(3)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
            }
        }
        // Register 3 now holds the slot table from descriptor+60; if it is null, no callback runs.
        // The mode picks one word: 2 reads +0, 1 reads +4, 4 reads +8 and 8 reads +12. Any other
        // mode, such as 3, reads nothing.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 60u)));
        int noTable = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0;
        ctx->SetS32(2, 2);
        if (noTable == 0)
        {
            // The signed test against 3 splits the cases: below 3 only 1 can still match, and
            // otherwise only 4 or 8.
            int isTwo = (ctx->GetU64(21) == ctx->GetU64(2)) ? 1 : 0;
            ctx->SetU64(2, (ctx->GetS64(21) < 3L) ? 1UL : 0UL);
            int callSite = 0;
            if (isTwo == 0)
            {
                int notBelowThree = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(2, 1);
                if (notBelowThree == 0)
                {
                    if (ctx->GetU64(21) == ctx->GetU64(2))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
                        callSite = 1;
                    }
                }
                else
                {
                    ctx->SetS32(2, 4);
                    int isFour = (ctx->GetU64(21) == ctx->GetU64(2)) ? 1 : 0;
                    ctx->SetS32(2, 8);
                    if (isFour != 0)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
                        callSite = 1;
                    }
                    else if (ctx->GetU64(21) == ctx->GetU64(2))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)));
                        callSite = 2;
                    }
                }
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
                callSite = 1;
            }
            // Both call sites do the same work and differ only in the resume address. A null slot
            // word is skipped. Otherwise the slot record's +8 word is the first argument and zero
            // the second. The target is read from the fixed word 26500 bytes below 5439488, not
            // from the record.
            if (callSite == 1)
            {
                int isNull = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(2, 5439488);
                if (isNull == 0)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940796u)));
                    uint callback = ctx->GetU32(3);
                    ctx->SetU64(31, 3761356u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                }
            }
            else if (callSite == 2)
            {
                int isNull = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(2, 5439488);
                if (isNull == 0)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940796u)));
                    uint callback = ctx->GetU32(3);
                    ctx->SetU64(31, 3761388u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                }
            }
        }
        // sub_0037D5A0 receives the owner saved in register 30. After that, every saved register
        // and the return address are reloaded and the frame is released.
        ctx->SetU64(31, 3761396u);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_0037D5A0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes the owner in register 4 and keeps it in register 16. The frame words at offsets 0 and
    /// 4 are scratch slots whose addresses go to sub_00395DD0 as its second and third arguments.
    /// </summary>
    public static unsafe void sub_00396528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00396528u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23));
        // This frame saves registers 16 to 23 but not 30, and stores the return address at +16,
        // leaving +0 to +15 for the scratch slots.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100u)));
        int noCurrent = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0;
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        int finished = 0;
        // If a record is current, sub_00395DD0 is asked about current+12. A nonzero answer keeps
        // that record and skips straight to the restore, leaving +100 untouched.
        if (noCurrent == 0)
        {
            ctx->SetS32(4, ctx->GetS32(4) + 12);
            ctx->SetU64(31, 3761516u);
            ctx->SetU64(6, ctx->GetU64(29) | 4UL);
            sub_00395DD0(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
                finished = 1;
            }
            else
            {
                // After a zero answer the slot is reread, and a record still there gets
                // sub_0038C490 with 1 and then sub_003962F8 with mode 2.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100u)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3761544u);
                    ctx->SetS32(5, 1);
                    sub_0038C490(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100u)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3761560u);
                    ctx->SetS32(6, 2);
                    sub_003962F8(ctx, ram);
                    // The slot is reread again after those calls. If it is still set, the record's
                    // handler is called through its +8 block (signed adjustment at +16, target at
                    // +20), with two fixed addresses and 360 as the remaining arguments.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100u)));
                    int stillNoCurrent = (ctx->GetU64(8) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetS32(5, 5111808);
                    if (stillNoCurrent == 0)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)));
                        ctx->SetS32(6, 5111808);
                        ctx->SetS32(5, ctx->GetS32(5) + 27744);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
                        ctx->SetS32(6, ctx->GetS32(6) + 27800);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                        ctx->SetS32(7, 360);
                        uint handler = ctx->GetU32(2);
                        ctx->SetU64(31, 3761608u);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                    }
                }
            }
        }
        // This path runs when there was no current record or sub_00395DD0 rejected it. The slot is
        // cleared first, so a scan that accepts nothing leaves the owner with no current record,
        // and only the restore follows.
        if (finished == 0)
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 100u), ctx->GetU32(0));
            // Register 20 points at owner+8. The halfword at +8 is the target for the count of
            // non-null entries checked, and the halfword at +10 bounds the index into the pointer
            // array at +12. If either is zero, the scan is skipped.
            ctx->SetS32(2, ctx->GetS32(16) + 8);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 2u)));
            int noCount = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0;
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            int loaded = 0;
            if (noCount == 0)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 8u)));
                int noEntries = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(2, 4849664);
                if (noEntries == 0)
                {
                    ctx->SetS32(23, 5111808);
                    ctx->SetS32(21, ctx->GetS32(2) + -2520);
                    ctx->SetS32(22, 5111808);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                    // Null pointers only advance the index. Non-null ones also advance register
                    // 18. For example, with [A, null, B, C], +8 = 2 and +10 = 4, and nothing
                    // accepted: A counts 1, the null is passed over, B counts 2, and the scan
                    // stops before C.
                    while (true)
                    {
                        ctx->SetS32(17, (int)(ctx->GetU32(19) << 2));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 2u)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
                            // An entry whose +12 word equals the fixed address 2520 bytes below
                            // 4849664 is not offered to sub_00395DD0, but it still counts toward
                            // register 18.
                            int isSkipped = (ctx->GetU64(2) == ctx->GetU64(21)) ? 1 : 0;
                            ctx->SetS32(4, ctx->GetS32(4) + 12);
                            if (isSkipped == 0)
                            {
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 3761708u);
                                ctx->SetS32(6, ctx->GetS32(29) + 4);
                                // sub_00395DD0 receives entry+12 and both scratch slots. The first
                                // nonzero answer makes that entry current and calls its handler
                                // with two fixed addresses and 377, which ends the scan.
                                sub_00395DD0(ctx, ram);
                                int notMatched = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                                ctx->SetS32(5, ctx->GetS32(23) + 27744);
                                if (notMatched == 0)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                                    ctx->SetS32(6, ctx->GetS32(22) + 27800);
                                    ctx->SetS32(7, 377);
                                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 100u), ctx->GetU32(4));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
                                    uint callback = ctx->GetU32(8);
                                    ctx->SetU64(31, 3761760u);
                                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                                    RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                                    // The slot is read back after the handler, so register 4
                                    // carries whatever +100 then holds into the final step.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100u)));
                                    loaded = 1;
                                    break;
                                }
                            }
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 2u)));
                        }
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100u)));
                            loaded = 1;
                            break;
                        }
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 8u)));
                        if (ctx->GetU64(18) == ctx->GetU64(2))
                            break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                    }
                }
            }
            // Every way out of the scan leaves the current slot in register 4. The exits that did
            // not load it, and the skipped scan, read it here.
            if (loaded == 0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100u)));
            // When a record is current, it gets sub_0038C490 with 2, and then sub_003962F8 runs
            // with the owner, the slot's value and mode 1.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            }
            else
            {
                ctx->SetU64(31, 3761824u);
                ctx->SetS32(5, 2);
                sub_0038C490(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 3761840u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 100u)));
                sub_003962F8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            }
        }
        // Register 16 was already restored on each path above. The rest are reloaded here before
        // the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
