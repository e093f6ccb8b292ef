/*
 * Creates or takes an object, fills it from optional stack arguments, then runs kind-dependent
 * follow-up work on it. The object pointer is kept in the frame slot at register 29 + 16. It comes
 * either from register 5 or from a slot that sub_00392D38 fills. Later steps reload it from that
 * slot, copy the 32- and 24-byte blocks, store the optional value and float, and classify the
 * object with sub_003ACD28 and sub_003ACE70. For kinds 13 and 18 it walks a list from
 * sub_003A2BD0/sub_003A2C38, passes entries that match neither reference record to sub_00365690,
 * and then calls sub_0038BEB8. Register 2 returns the object pointer, or 0 when creation fails.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_00393C88() → 0x00393C88
    /// </summary>
    public static void sub_00393C88(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // entirely and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00393C88u, ctx, ram))
            return;
        // Register 29 is the stack pointer; this 160-byte frame is popped by the matching +160
        // just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // The full 128-bit contents of registers 16–21 are saved because the body reuses them as
        // working registers across calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // Float register 20 is saved as raw bits in a 32-bit slot at +144, then reused to hold the
        // float argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        // Adding register 0, which always reads as zero, is a plain copy; register 20 keeps the
        // first argument for the later sub_00393940 call.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The incoming register 5 becomes the object pointer slot; the creation path below
        // overwrites it through sub_00392D38.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
        // Offsets 160–184 lie just past this frame, in the caller's area, so they read the first
        // four stack-passed arguments into registers 16–19.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
        var hasObject = !(ctx->GetU64(5) == ctx->GetU64(0));
        // The word at +20 starts at 0 and acts as the pending flag tested before sub_00393940.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        var createFailed = false;
        if (!hasObject)
        {
            // With no object given, each argument register moves down one place (6→5 … 11→10), so
            // the caller's remaining arguments line up for sub_00392D38.
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(29) + 20);
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            // The address of the pending flag goes to the outgoing stack argument slot at +0,
            // letting sub_00392D38 set it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(10) + ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(11) + ctx->GetU64(0));
            // Register 31 is loaded with a return address before each call, as the callee's return
            // path expects.
            ctx->SetU64(31, 0x00393CF8ul);
            // Register 11 points at the object slot, so sub_00392D38 can write the new object
            // pointer there.
            ctx->SetS32(11, ctx->GetS32(29) + 16);
            sub_00392D38(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            // A zero object means failure: register 16 is restored here, because the success path
            // restores it separately, and register 2 already holds 0 as the return value.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                createFailed = true;
            }
        }
        if (!createFailed)
        {
            var noFirstBlock = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 2 is reloaded from the slot before each block because calls and the copies
            // reuse it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!noFirstBlock)
            {
                // Each left/right pair reads one 8-byte word with no alignment requirement; four
                // words move 32 bytes from the first stack argument to object +40…+71, e.g. source
                // +0…7 goes to object +40…47.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 47u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 48u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 63u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 56u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 71u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 64u);
            }
            var noSecondBlock = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!noSecondBlock)
            {
                // Three words copy 24 bytes from the second stack argument into object +16…+39.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 32u);
            }
            var noValue = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!noValue)
            {
                // A nonzero third stack argument is stored at offset 32 of the record whose
                // pointer sits at object +76.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(18));
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            // Register 17 ends up 1 only when sub_003ACD28 returns 17 and sub_003ACE70 then
            // returns 0; the `< 1` test is true only for 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00393DA4ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 17);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 0x00393DB8ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) < 1ul) ? 1ul : 0ul);
            }
            var notKind17 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!notKind17)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                // The float argument's raw bits go to offset 24 of the same record at object +76.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetFpuBits(20));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            // Only sub_00392D38, which got the flag's address, can have made this nonzero; when an
            // object was passed in, no call precedes this test.
            var nothingPending = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!nothingPending)
            {
                // Arguments are the saved first argument, the object, and 1.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00393DE4ul);
                ctx->SetS32(6, 1);
                sub_00393940(ctx, ram);
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            // Register 18 becomes 1 if the object tests as kind 13 or as kind 18, each with
            // sub_003ACE70 returning 0; kind 18 is tried only when the kind 13 test fails.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00393DF8ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 13);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 0x00393E0Cul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) < 1ul) ? 1ul : 0ul);
            }
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                ctx->SetS32(18, 1);
            }
            else
            {
                // Register 4 is set again because the earlier calls may have overwritten it.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00393E24ul);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 18);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 0x00393E38ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) < 1ul) ? 1ul : 0ul);
                }
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetS32(18, 1);
                }
            }
            var noMatchingKind = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!noMatchingKind)
            {
                // Register 19 still holds the fourth stack argument; bit 4 of its first word gates
                // the list walk, e.g. word 0x10 gives (0x10 >> 4) & 1 = 1.
                var hasOwner = !(ctx->GetU64(19) == ctx->GetU64(0));
                if (hasOwner)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // The word at +8 points to a table: the signed halfword at +32 adjusts the
                        // pointer passed in register 4, and the word at +36 is the function
                        // called, e.g. halfword −8 passes register 19 − 8.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        var target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00393E7Cul);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The returned handle is kept in saved register 17 so that sub_003A2BD0
                        // and each sub_003A2C38 call work on the same list.
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00393E88ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003A2BD0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        var noEntry = ctx->GetU64(16) == ctx->GetU64(0);
                        // Register 19 is reused as a base value once the fourth argument is no
                        // longer needed; register 21 is base − 21480 and register 20 keeps base
                        // for the later −26280 offset.
                        ctx->SetS32(19, 5439488);
                        if (!noEntry)
                        {
                            // Register 18 is set to 1 and used as the "match" value picked in the
                            // conditional selections below.
                            ctx->SetS32(18, 1);
                            ctx->SetS32(21, ctx->GetS32(19) + -21480);
                            ctx->SetS32(20, 5439488);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            while (true)
                            {
                                // Adding 4294945816 wraps to −21480 in 32 bits, so this reads the
                                // same word as register 21 + 0: the first reference record.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294945816u));
                                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                                // A match first needs equal halfwords at +2; register 2 defaults
                                // to 0, meaning no match.
                                var typeDiffers = !(ctx->GetU64(6) == ctx->GetU64(2));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!typeDiffers)
                                {
                                    var notSame = !(ctx->GetU64(4) == ctx->GetU64(5));
                                    // Register 4 is advanced by 8 in both branches so it is ready
                                    // as the first argument if sub_0047C2F0 is called.
                                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                                    if (!notSame)
                                    {
                                        ctx->SetS32(2, 1);
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x00393ED4ul);
                                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                                        // The two records are compared from +8 onward; a zero
                                        // result means they match.
                                        sub_0047C2F0(ctx, ram);
                                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                        // Register 3 becomes register 18 (1) when the result is 0,
                                        // otherwise it stays 0.
                                        if (ctx->GetU64(2) == 0ul) ctx->SetU64(3, ctx->GetU64(18));
                                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                    }
                                }
                                var isFirstType = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                if (!isFirstType)
                                {
                                    // The entry's first word is reloaded because register 4 was
                                    // advanced by 8 and the call may have changed it.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    // The second reference record is read from register 21 + 480,
                                    // i.e. base − 21000.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 480u));
                                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                                    var secondTypeDiffers = !(ctx->GetU64(6) == ctx->GetU64(2));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!secondTypeDiffers)
                                    {
                                        var notSameSecond = !(ctx->GetU64(4) == ctx->GetU64(5));
                                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                                        if (!notSameSecond)
                                        {
                                            ctx->SetS32(2, 1);
                                        }
                                        else
                                        {
                                            ctx->SetU64(31, 0x00393F18ul);
                                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                                            sub_0047C2F0(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (ctx->GetU64(2) == 0ul) ctx->SetU64(4, ctx->GetU64(18));
                                            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                                        }
                                    }
                                    var isSecondType = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (!isSecondType)
                                    {
                                        // An entry matching neither reference goes to sub_00365690
                                        // with base − 26280, the object, 0, the entry, the entry's
                                        // word at +4, 1, 1 and 0 in registers 4–11.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                        ctx->SetS32(4, ctx->GetS32(20) + -26280);
                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(9, 1);
                                        ctx->SetS32(10, 1);
                                        ctx->SetU64(31, 0x00393F50ul);
                                        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00365690(ctx, ram);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    }
                                }
                                ctx->SetU64(31, 0x00393F5Cul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // The next entry comes from the same handle; a zero result ends
                                // the walk.
                                sub_003A2C38(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                if (ctx->GetU64(16) == 0ul) break;
                                // The first word of the next entry is loaded into register 4 for
                                // the comparison at the top of the loop.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            }
                        }
                    }
                }
                // sub_0038BEB8 runs for kinds 13 and 18 even when the owner is absent or its bit
                // is clear.
                ctx->SetU64(31, 0x00393F70ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                sub_0038BEB8(ctx, ram);
                // Register 2 is set back to the object pointer as the return value, because the
                // calls above overwrote it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            }
            // Register 16 is restored here on the success path; the failure path restored it at
            // creation.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        // The remaining saved registers, the return address and float register 20 come back from
        // the same offsets used on entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Control goes back through the dispatcher to the restored return address, after the frame
        // is popped.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
