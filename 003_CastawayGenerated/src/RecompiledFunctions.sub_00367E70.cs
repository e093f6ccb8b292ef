/*
 * Pops n entries (n is the fourth argument) from a stack held in the structure passed as the first
 * argument, and picks one of three routes from the header word of the object passed as the third
 * argument. For a kind-9 object with bit 4 set, the function at the object's offset 36 runs, and
 * its result replaces the popped entries. For a kind 43-45 object with bit 4 set, the object is
 * made current at structure offset 48 and the second argument is pushed on a second stack at
 * offset 36. The object's argument slots are then filled from the stack, and a series of table
 * calls and sub_0036A028 run before the saved fields are put back. Otherwise, including a null
 * object, the entries are popped and a fixed word is pushed. Every popped entry gets an indirect
 * call through its own table first, and a nonzero word at offset 84 finally trims the stack to its
 * entry depth minus n.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // @ 0x00367E70
    public static unsafe void sub_00367E70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this address itself, the method returns at once, before the
        // frame is built, so nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00367E70u, ctx, ram)) return;
        // Register 29 is the stack pointer: a 208-byte frame opens here and closes with the
        // matching add just before OnReturn, and every save slot below is an offset into it.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Registers 16-23 and 30 are saved as 128-bit values and register 31 as 64 bits. Registers
        // 19, 20 and 21 are each stored before the copy that follows overwrites them, so swapping
        // a save with its copy would lose the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        // Register 19 keeps the first argument, the structure whose word at offset 0 is the stack
        // count and whose word at offset 8 is the base of its 4-byte slots. Adding register 0,
        // read as zero throughout, makes this a plain copy.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        // Register 20 keeps the fourth argument, n, the number of stack entries this call
        // consumes.
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        // Register 21 keeps the second argument, which is used by the kind-9 call and by the push
        // at L2.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        // The return address is saved because every call below overwrites register 31; it is
        // reloaded just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The stack count as it stands on entry.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        // Register 6 is the third argument, the object whose header chooses the route. A null
        // object goes straight to the generic pop-and-push at the end.
        bool objectIsNull = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 30 is the depth the stack should reach once n entries are gone, computed from
        // the entry count; it is used only by the trim at L4. Example: count 7 and n 3 give 4.
        ctx->SetS32(30, ctx->GetS32(2) - ctx->GetS32(20));
        if (!objectIsNull)
        {
            // Header word of the object: its top 7 bits (shift by 25) are a kind number, and bit 4
            // is the flag tested below.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(2, 9);
            ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
            // Register 5 is cleared first and set from bit 4 only when the kind equals 9, so any
            // other kind leaves the flag 0.
            bool kindDiffers = ctx->GetU64(4) != ctx->GetU64(2);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!kindDiffers)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1ul);
            }
            bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 2 becomes kind minus 43, kept for the unsigned range test after this
            // branch.
            ctx->SetS32(2, ctx->GetS32(4) + -43);
            if (!flagClear)
            {
                // Kind-9 route: the word at object offset 36 is a function address called
                // indirectly. It gets register 21 first, n in register 5, the object still in
                // register 6, and n still in register 7, the untouched fourth argument.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u)));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                // The 8 bytes at structure offsets 52-59 are copied with the left/right unaligned
                // pair into frame offset 0, so whatever the callee does to them is undone
                // afterwards.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 59u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 52u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0u);
                { uint __t = ctx->GetU32(2); ctx->SetU64(31, 0x367EF8u); ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // Register 17 keeps the returned value, the entry that replaces the popped ones.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(20) ? 1UL : 0UL);
                // When the count has fallen below n by now, pop and push are skipped and only the
                // 8 bytes are restored.
                bool tooFew = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, 5111808);
                if (!tooFew)
                {
                    // The returned object holds a table pointer at offset 8. Each table entry used
                    // here is a signed 16-bit this-adjustment followed 4 bytes later by a function
                    // address, so the call goes to the address at +12 with the object plus the
                    // adjustment at +8 as first argument.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                    ctx->SetS32(6, 5111808);
                    // Registers 21 and 18 keep the two constant bases, so the loop below can
                    // rebuild the same address arguments after each call.
                    ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                    ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                    ctx->SetS32(5, ctx->GetS32(5) + -6328);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    ctx->SetS32(6, ctx->GetS32(6) + -6424);
                    ctx->SetS32(7, 211);
                    { uint __t = ctx->GetU32(3); ctx->SetU64(31, 0x367F3Cu); ctx->SetS32(16, 1); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                    // When n is zero or less, no entries are visited.
                    bool noCount = ctx->GetS64(20) <= 0L;
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    if (!noCount)
                    {
                        bool more;
                        do
                        {
                            // Each pass takes the slot at count minus the counter, so the top
                            // entry comes first; for count 5 and n 2 the passes visit slots 4 and
                            // 3.
                            ctx->SetS32(5, ctx->GetS32(21) + -6328);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                            ctx->SetS32(6, ctx->GetS32(18) + -6424);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                            ctx->SetS32(7, 220);
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            // The counter is bumped before the call, and the exit test stops once
                            // it exceeds n, giving exactly n passes.
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            // Loads the entry and calls its table slot at offsets 16 and 20 with
                            // the two rebuilt addresses and 220.
                            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                            { uint __t = ctx->GetU32(8); ctx->SetU64(31, 0x367F80u); ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(16) ? 1UL : 0UL);
                            more = ctx->GetU64(2) == ctx->GetU64(0);
                            // The count is reread from memory on each pass, since a callee may
                            // have changed it.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        } while (more);
                    }
                    // The result goes into the slot of the lowest popped entry (count minus n),
                    // and the count becomes count + 1 - n. With count 5 and n 2, the result lands
                    // in slot 3 and the count becomes 4.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                }
                // Restores the 8 bytes saved at frame offset 0 into structure offsets 52-59,
                // whether or not the pop ran; the route then goes to L4 with the word at offset
                // 84.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 59u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 52u);
                { int __v = 1; ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u))); if (__v != 0) goto L4; }
            }
            // The kind-43 difference is tested unsigned, so only kinds 43, 44 and 45 fall below 3;
            // a smaller kind wraps to a large value and fails.
            ctx->SetU64(2, ctx->GetU64(2) < 3ul ? 1UL : 0UL);
            bool notBelowThree = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notBelowThree)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(4, ctx->GetU64(2) & 1ul);
            }
            // With the flag clear, or any other kind, the count is reloaded and control falls to
            // the generic pop-and-push after this block.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            }
            else
            {
                // Kind 43-45 route: the current-object word at offset 48 is saved in frame offset
                // 32 and the 8 bytes at 52-59 in frame offset 0. L3 restores both, so this route
                // leaves them as it found them.
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(7));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(19) + 59u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(19) + 52u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0u);
                // The object becomes current at offset 48; later steps reach it through this field
                // rather than register 6.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48u, ctx->GetU32(6));
                // Table slot 168/172 of the object is called with only the adjusted object
                // pointer.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u)));
                { uint __t = ctx->GetU32(2); ctx->SetU64(31, 0x368014u); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // The 64-bit return is split into low and high 32-bit halves, stored side by side
                // at frame offset 16, and copied as 8 bytes into structure offsets 52-59. Example:
                // a return of 0x0000000500000003 gives 3 at frame offset 16 and 5 at offset 20.
                ctx->SetU64(3, ctx->GetU64(2) << 32);
                ctx->SetU64(3, ctx->GetU64(3) >> 32);
                ctx->SetU64(2, ctx->GetU64(2) >> 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 59u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 52u);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                // Register 16 is the pointer at object offset 36. The inverted bit 4 of its header
                // decides the next step: with bit 4 clear the route goes straight to L0.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                }
                else
                {
                    // sub_003ACD28 is called on that pointer. A result of 19 leads to
                    // sub_003ACE70, and register 17 becomes 1 only when that second result is 0;
                    // any other first result leaves register 17 at 0.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x368064u);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003ACD28(ctx, ram);
                    // Register 18 holds 19 for both comparisons. The second one relies on register
                    // 18 surviving the calls, as registers 16-23 are callee-saved under the
                    // calling convention this code follows.
                    ctx->SetS32(18, 19);
                    if (ctx->GetU64(2) == ctx->GetU64(18))
                    {
                        ctx->SetU64(31, 0x368078u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACE70(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) < 1ul ? 1UL : 0UL);
                    }
                    // Register 4 is reloaded with the current object, since both the test below
                    // and the block after it read its offset 36.
                    bool firstClear = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                    if (!firstClear)
                    {
                        // Takes bits 18-19 of the word at offset 92 of the pointed-to data; when
                        // both are 0, the route goes to L0 with the count in register 2.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 18));
                        ctx->SetU64(2, ctx->GetU64(2) & 3ul);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                            goto L0;
                        }
                    }
                    // The same two-call test runs again on the pointer at offset 36 of the current
                    // object, read fresh because the earlier calls may have changed it.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u)));
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3680ACu);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACD28(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(18))
                    {
                        ctx->SetU64(31, 0x3680BCu);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACE70(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) < 1ul ? 1UL : 0UL);
                    }
                    bool secondClear = ctx->GetU64(17) == ctx->GetU64(0);
                    // Register 5 holds 2 for the field compare below; a failed test goes to L1.
                    ctx->SetS32(5, 2);
                    if (secondClear) goto L1;
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 18));
                    ctx->SetU64(2, ctx->GetU64(2) & 3ul);
                    // A field value other than 2 goes to L2 with the second stack's count in
                    // register 4, the same state L1builds; a value of 2 falls through to L0.
                    if (ctx->GetU64(2) != ctx->GetU64(5))
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u)));
                        goto L2;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                }
                L0:
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(20) ? 1UL : 0UL);
                bool shortStack = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 21 now holds a constant base; the word pushed below is read at that
                // base minus 21524, which is what the wrapped unsigned offset amounts to.
                ctx->SetS32(21, 5439488);
                if (!shortStack)
                {
                    // When n is zero or less the loop is skipped, but the count minus n is still
                    // written back.
                    bool noItems = ctx->GetS64(20) <= 0L;
                    ctx->SetS32(16, 1);
                    if (!noItems)
                    {
                        // Registers 18 and 17 keep the constant bases that rebuild the two address
                        // arguments after each call.
                        ctx->SetS32(18, 5111808);
                        ctx->SetS32(17, 5111808);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        while (true)
                        {
                            ctx->SetS32(5, ctx->GetS32(18) + -6224);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                            ctx->SetS32(6, ctx->GetS32(17) + -6424);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                            ctx->SetS32(7, 180);
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                            { uint __t = ctx->GetU32(8); ctx->SetU64(31, 0x368140u); ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(16) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        }
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                }
                // Push: the fixed word goes into slot count and the count grows by one. Example:
                // count 4 stores into slot 4 and becomes 5.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294945772u)));
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                // The same fixed word replaces the pointer at offset 36 of the current object,
                // then control goes to L3.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294945772u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                { int __v = 1; Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(4)); if (__v != 0) goto L3; }
                L1:
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u)));
                L2:
                ctx->SetS32(3, ctx->GetS32(19) + 36);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(6, 5111808);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                // The second argument, still in register 21 on this path, is pushed on the second
                // stack and its count is raised.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(21));
                ctx->SetS32(5, 5111808);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 36u, ctx->GetU32(4));
                ctx->SetS32(5, ctx->GetS32(5) + -5064);
                ctx->SetS32(6, ctx->GetS32(6) + -6984);
                ctx->SetS32(7, 120);
                // Table slot 8/12 of the second argument is called with two constant addresses and
                // 120.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u)));
                ctx->SetS32(16, 5111808);
                ctx->SetS32(17, 5111808);
                // Register 18 starts at 0 and later counts the argument slots filled.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                { uint __t = ctx->GetU32(3); ctx->SetU64(31, 0x3681E0u); ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // Table slot 16/20 of the current object is called with two constant addresses and
                // 2137.
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                ctx->SetS32(7, 2137);
                ctx->SetS32(5, ctx->GetS32(16) + -4864);
                ctx->SetS32(6, ctx->GetS32(17) + -6008);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                { uint __t = ctx->GetU32(3); ctx->SetU64(31, 0x368204u); ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // Slot 176/180 of the current object gets the frame buffer at offset 16 (kept in
                // register 23 for a later call), the second argument, and the object itself in
                // register 7.
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180u)));
                { uint __t = ctx->GetU32(3); ctx->SetU64(31, 0x368228u); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // Slot 144/148 returns the number of slots to fill, kept in register 17 as m.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u)));
                { uint __t = ctx->GetU32(2); ctx->SetU64(31, 0x368240u); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 16 becomes min(m, n): m 3 and n 5 give 3, while m 6 and n 2 give 2.
                // Register 2 records whether m is above 0, for when the loop below doesn't run.
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(20) ? 1UL : 0UL);
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                if ((ctx->GetU64(2) == 0ul)) ctx->SetU64(16, ctx->GetU64(20));
                bool noneToCopy = ctx->GetS64(16) <= 0L;
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(17) ? 1UL : 0UL);
                if (!noneToCopy)
                {
                    // Slot 184/188 is called for indexes 0 through min(m, n) - 1, each with the
                    // stack entry at count-1-index, so index 0 gets the top entry; nothing is
                    // popped here.
                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                    while (true)
                    {
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 184u)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 188u)));
                        // The unsigned offset wraps to minus 4, so this reads slot (count - index)
                        // - 1.
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        { uint __t = ctx->GetU32(7); ctx->SetU64(31, 0x368294u); ctx->SetS32(18, ctx->GetS32(18) + 1); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(16) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                    }
                    // After the stack-filled slots, register 2 tells whether any remain below m.
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(17) ? 1UL : 0UL);
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                }
                else
                {
                    // Any remaining slots up to m - 1 get the fixed word, read at a constant base
                    // minus 21524. Example: m 4 and n 2 fill slots 0-1 from the stack and slots
                    // 2-3 with that word.
                    ctx->SetS32(16, 5439488);
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                    while (true)
                    {
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294945772u)));
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u)));
                        { uint __t = ctx->GetU32(3); ctx->SetU64(31, 0x3682D8u); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(17) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                }
                // Then n entries are popped with a 180 call each, as at L0, unless the count is
                // below n; both branches leave the current object in register 2.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(20) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                }
                else
                {
                    bool nothingLeft = ctx->GetS64(20) <= 0L;
                    ctx->SetS32(16, 1);
                    if (!nothingLeft)
                    {
                        ctx->SetS32(18, 5111808);
                        ctx->SetS32(17, 5111808);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        while (true)
                        {
                            ctx->SetS32(5, ctx->GetS32(18) + -6224);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                            ctx->SetS32(6, ctx->GetS32(17) + -6424);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                            ctx->SetS32(7, 180);
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                            { uint __t = ctx->GetU32(8); ctx->SetU64(31, 0x368340u); ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(16) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        }
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                }
                // Register 18 defaults to 0. sub_0038D080 gets the word at offset 40 of the
                // current object, and a nonzero result supplies its word at offset 76 instead.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x368368u);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u)));
                sub_0038D080(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u)));
                }
                // Slots 152/156 and 160/164 of the current object give two values, kept in
                // registers 17 and 2.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u)));
                { uint __t = ctx->GetU32(2); ctx->SetU64(31, 0x368388u); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u)));
                { uint __t = ctx->GetU32(2); ctx->SetU64(31, 0x3683A4u); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // sub_0036A028 gets, in registers 4-8, the structure, the slot-152 result, the
                // word at offset 36 of the current object, the slot-160 result, and register 18.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
                ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3683BCu);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0036A028(ctx, ram);
                // Slot 192/196 gets the frame buffer at offset 16 filled by slot 176, with the
                // object in register 6.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u)));
                { uint __t = ctx->GetU32(3); ctx->SetU64(31, 0x3683D8u); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // Slot 16/20 of the current object is called with two constant addresses and 2171.
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u)));
                ctx->SetS32(2, 5111808);
                ctx->SetS32(5, ctx->GetS32(2) + -4864);
                ctx->SetS32(3, 5111808);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
                ctx->SetS32(6, ctx->GetS32(3) + -6008);
                ctx->SetS32(7, 2171);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
                { uint __t = ctx->GetU32(3); ctx->SetU64(31, 0x368404u); ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                // The top of the second stack, the second argument pushed at L2, gets its slot
                // 16/20 call with two constant addresses and 126. The second stack's count then
                // drops by one.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u)));
                ctx->SetS32(4, 5111808);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u)));
                ctx->SetS32(6, ctx->GetS32(4) + -6984);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, ctx->GetS32(5) + -7024);
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
                ctx->SetS32(7, 126);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                { uint __t = ctx->GetU32(8); ctx->SetU64(31, 0x368440u); ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 36u, ctx->GetU32(2));
                L3:
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48u, ctx->GetU32(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 59u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 52u);
                { int __v = 1; ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u))); if (__v != 0) goto L4; }
            }
        }
        // Generic route, taken for a null object, another kind, or a clear flag: n entries are
        // popped as at L0, then the fixed word is pushed.
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(20) ? 1UL : 0UL);
        bool stackShort = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(21, 5439488);
        if (!stackShort)
        {
            bool emptyRange = ctx->GetS64(20) <= 0L;
            ctx->SetS32(16, 1);
            if (!emptyRange)
            {
                ctx->SetS32(18, 5111808);
                ctx->SetS32(17, 5111808);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                while (true)
                {
                    ctx->SetS32(5, ctx->GetS32(18) + -6224);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                    ctx->SetS32(6, ctx->GetS32(17) + -6424);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(7, 180);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                    { uint __t = ctx->GetU32(8); ctx->SetU64(31, 0x3684C8u); ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                    ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(16) ? 1UL : 0UL);
                    if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                }
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        }
        // Push: the fixed word read at the constant base minus 21524 goes into slot count, and the
        // count increases by one.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294945772u)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
        // Trim flag from structure offset 84, tested at L4.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u)));
        L4:
        bool trimOff = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        if (!trimOff)
        {
            // Entries are removed only when the count is above the depth in register 30; register
            // 17 is the excess. Example: depth 4 with count 5 after popping 3 and pushing one
            // gives excess 1, which removes the pushed entry too.
            ctx->SetU64(2, ctx->GetS64(30) < ctx->GetS64(3) ? 1UL : 0UL);
            bool notAbove = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(3) - ctx->GetS32(30));
            if (!notAbove)
            {
                // count < count - depth holds only when the depth is negative, that is when n
                // exceeded the entry count. That case skips the trim and jumps to L5.
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(17) ? 1UL : 0UL);
                bool underflow = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 16 is reloaded here so the jump to L5 finds it restored; on the other
                // path the trim loop overwrites it and it is reloaded again below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                if (underflow) goto L5;
                bool zeroExcess = ctx->GetS64(17) <= 0L;
                ctx->SetS32(16, 1);
                // Each excess entry gets the 180 call top first, then the count drops by the
                // excess, leaving it at the depth.
                if (!zeroExcess)
                {
                    ctx->SetS32(20, 5111808);
                    ctx->SetS32(18, 5111808);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    while (true)
                    {
                        ctx->SetS32(5, ctx->GetS32(20) + -6224);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
                        ctx->SetS32(6, ctx->GetS32(18) + -6424);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                        ctx->SetS32(7, 180);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                        { uint __t = ctx->GetU32(8); ctx->SetU64(31, 0x368570u); ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(16) ? 1UL : 0UL);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    }
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            }
        }
        // Reloads register 16 on every path that doesn't jump to L5.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
