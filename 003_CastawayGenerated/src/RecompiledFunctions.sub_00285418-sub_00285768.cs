/*
 * Three routines run against an emulated PS2 CPU context through Ps2Memory. Arguments arrive in
 * general registers from 4 upward, and locals live in the saved registers from 16 upward, which
 * each routine stores in its own stack frame and reloads before returning. The first reads a state
 * word at offset 412 of the object in register 4 and, by that value, calls different helpers and
 * stores a code at object offset 260 or 1220. The second resets words of an object, passes it and
 * its two other arguments to helpers, and fills three 16-byte records at offsets 356, 372 and 388
 * from stack scratch. The third walks a pointer table at object offset 200, bounded by a global
 * count at 0x4927C4, and for one index or every index calls a routine reached through each entry.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 0x00285418
    // Stack: 80 bytes
    public static void sub_00285418(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher check returns true the body is skipped, so no frame is reserved and
        // no register is saved on that path.
        if (RuntimeDispatcher.CheckEntry(0x285418, ctx, ram)) return;
        // Reserves an 80-byte frame in register 29, the stack pointer; the save offsets here (16
        // to 64, return address at 0) must match the reloads at the end.
        ctx->SetS32(29, ctx->GetS32(29) - 80);
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Register 0 always reads zero, so adding it is a copy: register 17 keeps the object
        // pointer from argument register 4 because the calls below reuse register 4.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The state word at object offset 412 picks the branch: 2 runs the counting loop, 1 and
        // values below 1 take the below-three side, and 3 and above take the last side.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 412u));
        // Both tests are taken before register 2 is overwritten by the signed below-3 flag that
        // the else side reads; e.g. state 5 gives isTwo false and register 2 = 0.
        bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1ul : 0ul);
        if (isTwo)
        {
            // Calls sub_00293508 with the object; register 18 is zeroed with it and, being kept
            // across calls, serves as the loop counter afterwards.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 31 gets the address after the call site before each call, so the callee's
            // OnReturn receives it.
            ctx->SetU64(31, 0x2854C8ul);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00293508(ctx, ram);
            ctx->SetS32(3, 0x490000);
            // The loop bound is the word at 0x490000 + 10180 = 0x4927C4; a count of zero or less
            // skips the loop and leaves register 16 at zero, so code 1 is stored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180u));
            bool empty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!empty)
            {
                // The base 0x490000 is copied into saved register 19 because register 3 is reused
                // inside the loop and not kept across calls.
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                bool more;
                do
                {
                    // The bound is reread on each pass, so a call that changes the count changes
                    // how many passes run.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                    ctx->SetS32(4, ctx->GetS32(17) + 256);
                    // Unsigned division of the counter by the count puts the quotient in LO and
                    // the remainder in HI; a zero divisor instead leaves LO all ones and HI the
                    // sign-extended dividend.
                    uint dividend = ctx->GetU32(18);
                    uint divisor = ctx->GetU32(2);
                    if (divisor == 0u)
                    {
                        ctx->LO = ulong.MaxValue;
                        ctx->HI = (ulong)(int)dividend;
                    }
                    else
                    {
                        ctx->LO = (ulong)(int)(dividend / divisor);
                        ctx->HI = (ulong)(int)(dividend % divisor);
                    }
                    // A zero divisor also raises break code 7 through the dispatcher after LO and
                    // HI are set.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    // The remainder is the second argument and object+256 the first; while the
                    // counter stays below the count the remainder equals it, e.g. count 3 passes
                    // 0, 1 and 2.
                    ctx->SetU64(5, ctx->HI);
                    ctx->SetU64(31, 0x285500ul);
                    // The counter is incremented before the call, so the loop test compares the
                    // next index with the freshly reread count.
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    sub_001249A0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                    // The incremented tally in register 3 replaces register 16 only when the call
                    // returned nonzero in register 2, so register 16 counts nonzero results.
                    ctx->SetS32(3, ctx->GetS32(16) + 1);
                    ctx->SetU64(4, ctx->GetS64(18) < ctx->GetS64(4) ? 1ul : 0ul);
                    more = ctx->GetU64(4) != ctx->GetU64(0);
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(16, ctx->GetU64(3));
                    }
                } while (more);
            }
            // Any nonzero result gives code 3 and none gives 1, stored as a word at object offset
            // 1220.
            bool found = ctx->GetU64(16) != ctx->GetU64(0);
            ctx->SetS32(2, 3);
            if (!found)
            {
                ctx->SetS32(2, 1);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1220u, ctx->GetU32(2));
        }
        else
        {
            // Register 2 is reset to 1 so the same register serves for the state-1 test inside the
            // below-three side.
            bool belowThree = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (belowThree)
            {
                bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                // State 1 and states below 1 both clear the word at object offset 260 first.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 260u, ctx->GetU32(0));
                if (isOne)
                {
                    // State 1 calls sub_00293598 with the object and zero, then sub_001249A0 with
                    // object+256 and 14.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x28547Cul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00293598(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(17) + 256);
                    ctx->SetU64(31, 0x285488ul);
                    ctx->SetS32(5, 14);
                    sub_001249A0(ctx, ram);
                    // When that call returns zero, bit 0x4000 is set in the word at object offset
                    // 256 by read, OR and write back, keeping its other bits.
                    bool flagged = ctx->GetU64(2) != ctx->GetU64(0);
                    // The upper half 0x4C0000 is loaded before the branch and 24008 added after,
                    // giving 0x4C5DC8 as the first argument to sub_00279D38, with registers 5
                    // through 8 all zero.
                    ctx->SetS32(4, 0x4C0000);
                    if (!flagged)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                        ctx->SetU64(2, ctx->GetU64(2) | 0x4000ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
                    }
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 24008);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2854B4ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00279D38(ctx, ram);
                }
                else
                {
                    // States 0 and below only call sub_00293598 with the object and zero.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x285550ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00293598(ctx, ram);
                }
            }
            else
            {
                // Register 2 holds 3 for the comparison and then 7 as the value to store; state 3
                // writes 7 to object offset 1220 and calls sub_00293508 with the object.
                ctx->SetS32(2, 3);
                bool isThree = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 7);
                if (isThree)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x28553Cul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1220u, ctx->GetU32(2));
                    sub_00293508(ctx, ram);
                }
                else
                {
                    // States above 3 clear object offset 260 and call sub_00293598 with the object
                    // and zero, as states below 1 do.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 260u, ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x285550ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00293598(ctx, ram);
                }
            }
        }
        // Reloads the saved registers and return address from the offsets they were stored to,
        // then releases the 80 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);

        // The reloaded return address is handed to the dispatcher; the routine itself returns
        // nothing.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function at 0x00285570
    // Stack: 128 bytes
    public static void sub_00285570(CpuContext* ctx, byte* ram)
    {
        // Same entry check; the 128-byte frame keeps saves at offsets 48 to 112, leaving offsets 0
        // to 47 as scratch for the records built below.
        if (RuntimeDispatcher.CheckEntry(0x285570, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 128);
        ctx->SetS32(2, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Registers 16, 18 and 19 keep the object and the second and third arguments across the
        // calls that follow.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2855A4ul);
        // Object offset 260 is set to 3 before sub_00293598 is called with the object and zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 260u, ctx->GetU32(2));
        sub_00293598(ctx, ram);
        // After that call register 17 points at object+316, word 268 is cleared and words 264 and
        // 276 are set to 1.
        ctx->SetS32(17, ctx->GetS32(16) + 316);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 268u, ctx->GetU32(0));
        // Arguments for sub_0034A810 are 0x510000 + 19760 = 0x514D30, 0x4C0000 + 24064 = 0x4C5E00
        // and zero.
        ctx->SetS32(4, 0x510000);
        ctx->SetS32(5, 0x4C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 24064);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 264u, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 276u, ctx->GetU32(2));
        ctx->SetU64(31, 0x2855D0ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        // A zero result makes the next argument zero; otherwise the word it points at is passed,
        // so the result is read only when nonzero.
        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noResult)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2855E4ul);
        // sub_00261738 runs three times: object+316 with the looked-up word, object+308 with the
        // second argument, object+312 with the third.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2855F0ul);
        ctx->SetS32(4, ctx->GetS32(16) + 308);
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2855FCul);
        ctx->SetS32(4, ctx->GetS32(16) + 312);
        sub_00261738(ctx, ram);
        // Eight bytes at 0x4C0000 + 24072 = 0x4C5E08 go to stack offset 16 through a left/right
        // load and store pair, which moves a doubleword at any alignment.
        ctx->SetS32(2, 0x4C0000);
        ctx->SetS32(3, 0x290000);
        ctx->SetS32(7, ctx->GetS32(2) + 24072);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        // Register 19 now points at that stack copy; the third argument it held has already been
        // passed.
        ctx->SetS32(19, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(3) + 13824);
        // First record: the object pointer is its third word at stack offset 8; when nonzero,
        // sub_00463750 gets the stack base, the stack copy and 8, otherwise only stack offset 0 is
        // cleared.
        bool noObject = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!noObject)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x28563Cul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // The fourth word is 0x290000 + 13824 = 0x293600, then stack offsets 0 to 15 move as two
        // doublewords into object offsets 356 to 371.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        ctx->SetS32(2, 0x290000);
        ctx->SetS32(3, 0x4C0000);
        // Second record: fourth word 0x292B30, and the 8 bytes at 0x4C5DF0 copied to stack offset
        // 32, which register 5 carries as the source.
        ctx->SetS32(17, ctx->GetS32(2) + 11056);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 363u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 356u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 371u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 364u);
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 24048);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        bool stillNoObject = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!stillNoObject)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2856A4ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // This record lands at object offsets 372 to 387.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        ctx->SetS32(2, 0x190000);
        ctx->SetS32(4, 0x4C0000);
        // Third record: fourth word 0x197E40, 8 bytes from 0x4C5DF8 overwriting stack offset 16,
        // and object+264 instead of the object as the pointer word and test.
        ctx->SetS32(18, ctx->GetS32(2) + 32320);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 379u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 372u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 387u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 380u);
        ctx->SetS32(3, ctx->GetS32(16) + 264);
        ctx->SetS32(5, ctx->GetS32(4) + 24056);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
        // Register 17 keeps object+264 so it can be the argument of sub_002BB5B8 at the end.
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        bool noSlot = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        if (!noSlot)
        {
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x285714ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // This record lands at object offsets 388 to 403 before sub_002BB5B8 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 395u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 388u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 403u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 396u);
        ctx->SetU64(31, 0x28574Cul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002BB5B8(ctx, ram);
        // Reloads from offsets 112 down to 48 and releases the 128 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function at 0x00285768
    // Stack: 64 bytes
    public static void sub_00285768(CpuContext* ctx, byte* ram)
    {
        // Same entry check; the 64-byte frame saves registers 16 to 18 and the return address.
        if (RuntimeDispatcher.CheckEntry(0x285768, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 17 keeps the object; register 5 is an index, and a negative index makes the
        // routine visit every entry.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        bool allEntries = ctx->GetS64(5) < 0L;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!allEntries)
        {
            // A non-negative index is used only when below the count at 0x4927C4; e.g. count 4
            // accepts 0 to 3 and ignores 4.
            ctx->SetS32(3, 0x490000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180u));
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0ul);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Index times 4 is the byte offset of a 32-bit pointer in the table whose base is the
            // word at object offset 200.
            ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
            if (outOfRange)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // An empty slot, or one whose word at offset 196 is zero, ends without a call.
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                if (noEntry)
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
                    bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                    if (!noOwner)
                    {
                        // The word at owner offset 508 points at a record: its signed halfword at
                        // 88 is added to the owner to form the first argument, and its word at 92
                        // is the address called through the dispatcher.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 508u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x2857CCul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // Registers 16 and 17 are reloaded on each exit path, while 18 and the
                        // return address are reloaded in the shared tail.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                    }
                }
            }
        }
        else
        {
            ctx->SetS32(3, 0x490000);
            // Register 16 counts from zero; register 18 keeps the base 0x490000 so the count can
            // be reread after calls.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180u));
            bool empty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            if (!empty)
            {
                // The table base is loaded before the first pass and reread from object offset 200
                // at the end of each later pass, because the call may overwrite register 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                while (true)
                {
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // The count is reread on every pass, with or without a call, so the loop ends
                    // against its current value.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
                        if (!noOwner)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 508u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x285824ul);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
                        }
                    }
                    // The loop stops once the incremented index is no longer below the count; e.g.
                    // count 3 visits 0, 1 and 2, and count 0 or less visits none.
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // Shared tail for both paths: reload register 18 and the return address, then release the
        // 64 bytes.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
