/*
 * Walks one list of records and, for each record whose type word is 1 to 8, runs the action that a
 * jump table picks for that type. It works on emulated PS2 registers in ctx and on memory in ram.
 * Register 4 points at a structure whose word at +4 is an array of 8-byte entries, and register 6
 * picks one entry. That entry holds a record count followed by a pointer to an array of record
 * pointers. Register 5 supplies a context that is passed to the helper calls and read for slot
 * lookups. Loop state lives in registers 16 to 23, which are saved in a 160-byte frame and
 * restored before control returns through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003A1D00(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the method returns before it touches the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(3808512u, ctx, ram)) return;
        // Frame layout: sp+0 and sp+4 are the two output words for sub_00392688, sp+16 holds the
        // return address, and sp+32 to sp+159 hold 128-bit copies of registers 16 to 23.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
        // Each save comes before the line that overwrites that register, so the interleaved order
        // matters: 19 is saved before it takes argument 6, 20 before it is zeroed, 21 before
        // argument 5, and 23 before argument 4.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(20));
        // Adding register 0, which holds zero under the MIPS convention, makes this a plain copy.
        ctx->SetU64(19, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(21));
        // Register 20 is the record index and starts at 0.
        ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(23));
        ctx->SetU64(21, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(16));
        ctx->SetU64(23, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(17));
        // Entries are 8 bytes wide, so the index is shifted left by 3; index 3 gives offset 24
        // into the entry array.
        ctx->SetS32(4, unchecked((int)ctx->GetU32(19) << 3));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23) + 4u))));
        ctx->SetS32(3, unchecked(ctx->GetS32(4) + ctx->GetS32(6)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // The sign-extended count is compared as signed 64-bit, so a count of zero or a negative
        // count skips the loop entirely.
        bool noEntries = unchecked(ctx->GetS64(2) <= 0L);
        ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
        if (!noEntries)
        {
            // Register 4 now holds the entry address; its word at +4 is the record pointer array.
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(6)));
            while (true)
            {
                // The record index is scaled by 4 to reach a pointer slot; index 2 reads the
                // pointer at offset 8.
                ctx->SetS32(2, unchecked((int)ctx->GetU32(20) << 2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // The type is reduced by one and compared unsigned, so type 0 wraps to a huge
                // value and fails the test along with types above 8; type 3 becomes index 2.
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                ctx->SetU64(2, unchecked(ctx->GetU64(3) < 8ul ? 1 : 0));
                bool typeOutOfRange = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                // On the out-of-range path this value is never used, and register 2 is overwritten
                // before the next read.
                ctx->SetS32(2, 5177344);
                if (!typeOutOfRange)
                {
                    // The index is scaled by 4 and added to a fixed base address; the word found
                    // there is the handler address.
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -23936));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    // Known handler addresses continue at local labels. Any other address is
                    // passed to JumpIndirect, and the method returns at once without running the
                    // epilogue below.
                    switch (ctx->GetU32(4))
                    {
                        case 3808660u:
                        goto L0;
                        case 3808944u:
                        goto L4;
                        case 3809008u:
                        goto L6;
                        // This handler address leads straight to the loop tail, so records that
                        // map to it get no action.
                        case 3809076u:
                        goto L7;
                        default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                    }
                    L0:;
                    // Calls sub_00392688 with register 21, the record's word at +8, and pointers
                    // to the stack words at sp+0 and sp+4.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(7, unchecked(ctx->GetU64(29) | 4ul));
                    ctx->SetU64(31, 3808680ul);
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_00392688(ctx, ram);
                    ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    // The word at +12 is a slot index, and -1 means no slot; register 18 stays 0
                    // unless a slot is found.
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u))));
                    ctx->SetS32(7, -1);
                    bool noSlot = unchecked(ctx->GetU64(6) == ctx->GetU64(7));
                    ctx->SetS32(17, unchecked(ctx->GetS32(16) + 4));
                    if (!noSlot)
                    {
                        // The slot value is read through a chain of fields from the register-22
                        // context (+76, +8, +4, +24) and indexed by slot times 4.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 76u))));
                        ctx->SetS32(5, unchecked((int)ctx->GetU32(6) << 2));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u))));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    }
                    // Reads the word at sp+4, which was set aside as an output slot for
                    // sub_00392688; zero sends the record to the shared call path at L3.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u))));
                    bool noTarget = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, 5439488);
                    if (!noTarget)
                    {
                        // Registers 6 and 7 still hold the slot index and -1, so this repeats the
                        // earlier test. A record with a slot also takes the call path, while a
                        // record without one gets its fields copied below.
                        bool hasSlot = !unchecked(ctx->GetU64(6) == ctx->GetU64(7));
                        ctx->SetS32(5, 20);
                        if (hasSlot) goto L3;
                        // The record's flag word at +4 chooses, bit by bit, whether each field of
                        // the object at target+4 receives a record value or keeps its own. Bit 4
                        // writes the address record+16 into field +4; when the bit is clear, the
                        // field's current value is written back.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 16));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & 4ul));
                        bool flag4Set = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                        if (!flag4Set)
                        {
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                        }
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), ctx->GetU32(4));
                        // Bit 8 works the same way for field +8, using the address record+40.
                        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 40));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & 8ul));
                        bool flag8Set = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                        if (!flag8Set)
                        {
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u))));
                        }
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetU32(4));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & 128ul));
                        bool flag128Clear = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                        if (!flag128Clear)
                        {
                            // jumpToL1 is always 1, so the value loaded on the next line, the
                            // record word at +60, is what gets stored into field +12.
                            var jumpToL1 = 1;
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 56u))));
                            if (jumpToL1 != 0) goto L1;
                        }
                        // With bit 128 clear, field +12 is read and written back unchanged.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12u))));
                        L1:;
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 12u), ctx->GetU32(2));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & 16ul));
                        bool flag16Clear = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                        if (!flag16Clear)
                        {
                            var jumpToL2 = 1;
                            // With bit 16 set, the raw float bits at record+48 go into field +16;
                            // otherwise the field keeps its bits.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 44u)));
                            if (jumpToL2 != 0) goto L2;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 16u)));
                        L2:;
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 16u), ctx->GetFpuBits(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u))));
                        // Register 5 takes the whole flag word, which is ORed into field +20 of
                        // the same object.
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 20u))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(5)));
                        var jumpToL7 = 1;
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 20u), ctx->GetU32(2));
                        // This jump is always taken, so the field-copy path ends at L7 and skips
                        // the call path.
                        if (jumpToL7 != 0) goto L7;
                    }
                    // On the no-target path, register 2 still holds the base loaded just before
                    // the test.
                    ctx->SetS32(5, 20);
                    L3:;
                    ctx->SetU64(31, 3808920ul);
                    // Adding this large constant wraps around 32 bits, so it acts as a negative
                    // offset from the base in register 2.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u))));
                    // sub_003AD6B8 is called with 20 in register 5, and its result in register 2
                    // becomes the first argument of sub_00392560.
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8u))));
                    // Register 8 is the slot value, or 0 when the record had no slot or no target.
                    ctx->SetU64(8, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    // Always taken, so this path skips the L4 setup and joins the shared call at
                    // L5.
                    var jumpToL5 = 1;
                    ctx->SetU64(6, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                    if (jumpToL5 != 0) goto L5;
                    L4:;
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 20);
                    ctx->SetU64(31, 3808960ul);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u))));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    // This handler differs from L3 only in passing the record word at +4 instead
                    // of +8 and always passing 0 in register 8.
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    L5:;
                    ctx->SetU64(31, 3808988ul);
                    // The result of sub_00392560 is handed to sub_003926D8 along with the
                    // register-21 context.
                    sub_00392560(ctx, ram);
                    ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3809000ul);
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_003926D8(ctx, ram);
                    // Always taken; register 6 is reloaded on the way so the loop tail at L8 can
                    // rebuild the entry address.
                    var jumpToL8 = 1;
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23) + 4u))));
                    if (jumpToL8 != 0) goto L8;
                    L6:;
                    // This handler acts only when the register-22 context is non-zero and the
                    // entry index in register 19 is 0.
                    if (unchecked(ctx->GetU64(22) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23) + 4u))));
                        goto L8;
                    }
                    if (unchecked(!(ctx->GetU64(19) == ctx->GetU64(0))))
                    {
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23) + 4u))));
                        goto L8;
                    }
                    // Uses the same lookup chain as the slot read, indexed by the record word at
                    // +4, and passes the found object's word at +8 with 0 as the second argument.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 76u))));
                    ctx->SetS32(3, 5439488);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294940796u))));
                    ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 2));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 24u))));
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(3)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    // The call target is taken from a fixed global before registers 31 and 4 are
                    // set up.
                    var callTarget = ctx->GetU32(7);
                    // The return address equals the L7 handler value, so control resumes at the
                    // loop tail after the indirect call.
                    ctx->SetU64(31, 3809076ul);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
                L7:;
                // Register 6 is reloaded because the calls above may have overwritten it.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23) + 4u))));
                L8:;
                // The entry address and the count are rebuilt on every pass, so the loop bound
                // reflects whatever the count word holds after the current record's calls.
                ctx->SetS32(4, unchecked((int)ctx->GetU32(19) << 3));
                ctx->SetS32(20, unchecked(ctx->GetS32(20) + 1));
                ctx->SetS32(3, unchecked(ctx->GetS32(4) + ctx->GetS32(6)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                // The signed comparison ends the loop once the index reaches the count; with count
                // 3, indexes 0, 1 and 2 are processed.
                ctx->SetU64(2, unchecked(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                if (unchecked(ctx->GetU64(2) == ctx->GetU64(0))) break;
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(6)));
            }
        }
        // The saved registers are restored from the same offsets they were stored at in the
        // prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        // The frame is released before control returns to the address restored into register 31.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
