/*
 * Runs one routine against the CPU context and RAM passed in. It saves the callee-saved registers
 * on a 208-byte stack frame and asks an object, through an indirect call, whether to start. If the
 * answer is 1, it walks a table of 24-byte records. For each entry it makes an indirect check,
 * then takes one of two helper paths chosen by a lookup. Register 30 carries the outcome: 1 while
 * all goes well, 0 after a helper fails. The outcome ends up at offset 16 or 20 of the first
 * argument's block and is returned in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 acts as the stack pointer and register 31 as the return address; register 0
    /// reads as zero, so "x + reg0" is a plain copy. Registers 4, 5 and 6 hold the incoming
    /// arguments.
    /// </summary>
    public static unsafe void sub_00207090(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the method returns before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x00207090u, ctx, ram)) return;
        // Restore adds the same 208 back, so every exit path must pass through Restore.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Start adds 9812 to register 3, so this base must be loaded before the jump there.
        ctx->SetS32(3, (int)(0x00490000u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 80), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 112), ctx->GetVec(21));
        // Register 23 keeps the first argument for the whole call; its words at 16, 20 and 32
        // serve as status fields.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 192), ctx->GetVec(16));
        // Register 21 keeps the third argument; its word at 332 is reread after each call rather
        // than kept in a register.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 176), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 160), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 144), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 128), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 96), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 64), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29) + 48), ctx->GetU64(31));
        // The second argument is parked at sp+40 and reloaded into register 6 for each of the
        // three indirect calls.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 40), (uint)(uint)ctx->GetU64(5));
        // Offset 32 of the first argument starts at zero; CheckLimit reads it back, and a nonzero
        // value there skips the size checks.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(23) + 32), (uint)(uint)ctx->GetU64(0));
        // sp+44 decides whether Cleanup's closing indirect call runs; only Body sets it, so a
        // refused start skips that call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 44), (uint)(uint)ctx->GetU64(0));
        goto Start;
    // Setting register 30 to 0 makes Finish skip sub_00262CE8 and makes Cleanup store status 3.
    ClearResult:
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        goto Finish;
    Body:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(21) + 332))));
        // Register 3 is 1 here, set just before the jump from Start.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 44), (uint)(uint)ctx->GetU64(3));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 31 is set to the next address before each call, so callees and OnReturn see
        // where the call returns.
        ctx->SetU64(31, 0x002070F4u);
        // Register 16 takes word 20 of the object at offset 332 before sub_003BF780 runs, and is
        // then passed to sub_003BFC60.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 20))));
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(0x00000040u));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0020710Cu);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_003BFC60 gets the sub_003BF780 result, that word, 0x40 and two zeros. Its result,
        // kept in register 19, goes back to sub_003BFF60 at Finish.
        sub_003BFC60(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(21) + 332))));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // Stack slots hold the walk state: slot 0 the object, slot 4 the record index, slot 8 the
        // position inside a record, and slot 12 a running sum.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 4), (uint)(uint)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 0), (uint)(uint)ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 8), (uint)(uint)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 12), (uint)(uint)ctx->GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 4))));
        // The first entry size is word 4 of record 0 in the table at object+4. A zero size goes
        // straight to Finish with register 30 still 1, so an empty table counts as success.
        ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 4))));
        bool listEmpty = ctx->GetU64(20) == ctx->GetU64(0);
        // LoopTop adds 16160 to register 2, so this base is loaded before every branch there.
        ctx->SetS32(2, (int)(0x004A0000u));
        if (listEmpty) goto Finish;
    LoopTop:
        ctx->SetS32(3, (int)(0x00490000u));
        // This call has the same shape as the one in Start, but it uses the 16-bit adjustment at
        // table offset 56 and the function at offset 60. It also passes the entry size, the
        // running offset and the sub_003BFC60 result in registers 7 to 9.
        ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 16160))));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 9812))));
        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(10) + 0))));
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 40))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(3) + 56))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 60))));
        uint tmp1 = (uint)ctx->GetU64(2);
        ctx->SetU64(31, 0x00207168u);
        // The 16-bit value was sign-extended, so a negative adjustment moves the object pointer
        // backwards.
        ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(0x00000001u));
        // Any result other than 1 stays in register 30 and ends the walk; Cleanup then records
        // status 3.
        bool stopLoop = ctx->GetU64(30) != ctx->GetU64(2);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        if (stopLoop) goto Finish;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(21) + 332))));
        // sp+16 and sp+20 are cleared before sub_0020E868, which also gets pointers to sp+32 and
        // sp+36 and the running offset in register 5.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 16), (uint)(uint)ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 20), (uint)(uint)ctx->GetU64(0));
        ctx->SetU64(31, 0x00207190u);
        ctx->SetS32(7, ctx->GetS32(29) + 36);
        sub_0020E868(ctx, ram);
        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 32))));
        if (!notFound)
        {
            // On a hit, sub_002530D8 gets the values left at sp+32 and sp+36 and a pointer to
            // sp+16, which now holds the entry size and the sub_003BFC60 result. Its result is not
            // checked.
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 36))));
            ctx->SetS32(7, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 20), (uint)(uint)ctx->GetU64(19));
            ctx->SetU64(31, 0x002071B0u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 16), (uint)(uint)ctx->GetU64(20));
            sub_002530D8(ctx, ram);
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 4))));
            goto Advance;
        }
        // The index path via sub_00253200 is taken when the running offset is zero or equals word
        // 32 of the table at object+4. Otherwise CheckLimit runs with word 12 of the sub_003BFC60
        // result in register 2.
        bool noIndex = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(21) + 332))));
        if (!noIndex)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 4))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 32))));
            if (ctx->GetU64(22) != ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19) + 12))));
                goto CheckLimit;
            }
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002071DCu);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        sub_00253200(ctx, ram);
        ctx->SetS32(3, 24);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        {
            // For example, an index of 3 from sub_00253200 gives 72, so register 8 later reads the
            // word at table+76.
            long prod = (long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(3);
            // LO and HI get the product's low and high 32 bits, as a multiply does; register 2
            // keeps only the low word.
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)((int)prod));
        }
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 4))));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 0x00207204u);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 4))));
        // Register 8 carries that record's second word as the size.
        sub_00206EB0(ctx, ram);
        goto CheckResult;
    CheckLimit:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19) + 4))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(23) + 32))));
        bool hasLimit = ctx->GetU64(4) != ctx->GetU64(0);
        // Register 17 becomes the sum of words 12 and 4 of the sub_003BFC60 result, e.g. 0x40 +
        // 0x80 = 0xC0.
        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
        if (hasLimit) goto CallHelper;
        bool zeroSize = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(0x00000004u));
        if (!zeroSize)
        {
            // The comparison is unsigned. With a limit of 0xC0, an entry size of 0x80 writes
            // status 4 and zeroes register 2, so CheckResult fails; a size of 0x100 goes to
            // Resize. A zero limit fails the same way.
            ctx->SetU64(2, (ctx->GetU64(20) < ctx->GetU64(17)) ? 1u : 0u);
            bool fits = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(0x00000004u));
            if (fits) goto Resize;
        }
        // The status 4 stored here is later replaced by 3 in Cleanup, since register 30 is 0 by
        // then.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(23) + 16), (uint)(uint)ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto CheckResult;
    Resize:
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19) + 16))));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Word 16 of the sub_003BFC60 result is cleared only for the sub_003D9878 call and put
        // back afterwards whatever it returns.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19) + 16), (uint)(uint)ctx->GetU64(0));
        ctx->SetU64(31, 0x00207250u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D9878(ctx, ram);
        // The XOR is zero only when sub_003D9878 returned the saved word; then register 3 copies
        // register 30 (1 here) and control falls into CallHelper. Otherwise -4, never equal to 1,
        // leads to status 4 and failure.
        ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
        ctx->SetS32(3, -4);
        if (ctx->GetU64(2) == 0) { ctx->SetU64(3, ctx->GetU64(30)); }
        bool unchanged = ctx->GetU64(3) == ctx->GetU64(30);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19) + 16), (uint)(uint)ctx->GetU64(16));
        if (!unchanged)
        {
            ctx->SetS32(3, (int)(0x00000004u));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(23) + 16), (uint)(uint)ctx->GetU64(3));
            goto CheckResult;
        }
    CallHelper:
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0020728Cu);
        ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
        sub_00206EB0(ctx, ram);
    CheckResult:
        bool failed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 4))));
        if (failed) goto ClearResult;
    Advance:
        ctx->SetS32(2, (int)(0x00000018u));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 0))));
        {
            // The 24-byte stride again: record index 2 gives byte offset 48 into the table.
            long prod = (long)(int)ctx->GetS32(8) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(6, (int)((int)prod));
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 12))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(5) + 4))));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 8))));
        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 4))));
        // Adds the current record's second word to the sum kept at sp+12.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 12), (uint)(uint)ctx->GetU64(4));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(5) + 4))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 0))));
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        // The position is compared unsigned with count-1, where count is record word 0. With a
        // count of 3, positions 0 and 1 step forward; at 2 the position resets and the record
        // index moves on.
        ctx->SetU64(3, (ctx->GetU64(7) < ctx->GetU64(3)) ? 1u : 0u);
        bool atEnd = ctx->GetU64(3) == ctx->GetU64(0);
        // The running offset grows by the entry size on every step, whichever branch follows.
        ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(20));
        if (!atEnd)
        {
            ctx->SetS32(2, ctx->GetS32(7) + 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 8), (uint)(uint)ctx->GetU64(2));
            goto NextEntry;
        }
        // Slots 4 and 8 are updated here only when the count word is nonzero.
        bool noMore = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(8) + 1);
        if (!noMore)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 8), (uint)(uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 4), (uint)(uint)ctx->GetU64(2));
        }
    NextEntry:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 4))));
        ctx->SetS32(3, 24);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 0))));
        {
            long prod = (long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(3);
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)((int)prod));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(4) + 4))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 4))));
        bool moreEntries = ctx->GetU64(20) != ctx->GetU64(0);
        ctx->SetS32(2, (int)(0x004A0000u));
        if (moreEntries) goto LoopTop;
    Finish:
        ctx->SetU64(31, 0x00207320u);
        // This runs on every path that entered Body; the sub_003BF780 result and register 19 are
        // passed to sub_003BFF60.
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0020732Cu);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetS32(2, (int)(0x00000001u));
        bool notDone = ctx->GetU64(30) != ctx->GetU64(2);
        ctx->SetS32(3, (int)(0x00490000u));
        if (notDone) goto Cleanup;
        // Reached only when register 30 is 1; afterwards offset 16 of the third argument is
        // cleared.
        ctx->SetS32(4, ctx->GetS32(21) + 20);
        ctx->SetU64(31, 0x00207344u);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 9812))));
        sub_00262CE8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(21) + 16), (uint)(uint)ctx->GetU64(0));
        goto Cleanup;
    Start:
        ctx->SetS32(2, (int)(0x004A0000u));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 9812))));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 16160))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 40))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(7) + 0))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(3) + 32))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 36))));
        uint tmp3 = (uint)ctx->GetU64(2);
        ctx->SetU64(31, 0x00207370u);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(0x00000001u));
        bool proceed = ctx->GetU64(30) == ctx->GetU64(2);
        ctx->SetS32(3, (int)(0x00000001u));
        if (proceed) goto Body;
    Cleanup:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 44))));
        bool skipHook = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(0x004A0000u));
        if (!skipHook)
        {
            ctx->SetS32(3, (int)(0x00490000u));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 16160))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 9812))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(7) + 0))));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 40))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(3) + 40))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 44))));
            uint tmp2 = (uint)ctx->GetU64(2);
            ctx->SetU64(31, 0x002073B0u);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp2, ctx, ram);
        }
        ctx->SetS32(2, (int)(0x00000001u));
        // On success, 1 is stored at offset 20 of the first argument; otherwise 3 is stored at
        // offset 16 and offset 20 is left alone.
        bool succeeded = ctx->GetU64(30) == ctx->GetU64(2);
        ctx->SetS32(2, (int)(0x00000003u));
        if (!succeeded)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(23) + 16), (uint)(uint)ctx->GetU64(2));
            goto Restore;
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(23) + 20), (uint)(uint)ctx->GetU64(30));
    Restore:
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 192)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 176)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 160)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 144)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 128)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 112)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 96)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 80)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 48)));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Returns through the dispatcher to the address saved at sp+48 on entry.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }
}
