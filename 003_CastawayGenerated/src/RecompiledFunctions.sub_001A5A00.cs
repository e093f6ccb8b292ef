/*
 * Walks a 64-entry table of object pointers, whose base arrives in the first argument register,
 * and releases each occupied entry whose word at offset 48 is zero. It counts the entries that
 * stay occupied. Releasing one entry runs a fixed chain: helper calls that fill stack scratch
 * words, a table-driven indirect call whose float result feeds sub_001DBC18, two calls taking the
 * word at 0x00510000+1424, field resets, a second indirect call with argument 3, and clearing of
 * the slot. If 33 or more entries stay occupied, a second pass starts at the index stored just
 * past the table and releases occupied entries in circular order, busy or not, until the count
 * drops below 33. Registers $16 to $23, $30 and $31 are saved in a 240-byte frame for the whole
 * call.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    #region Function Dispatch

    public static unsafe void sub_001A5A00(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this address as handled, nothing below runs: no frame is
        // pushed and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x001A5A00u, ctx, ram))
            return;

        // === Entry: func_001A5A00 ===
        ctx->SetS32(29, ctx->GetS32(29) - 240);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        // $17 is the slot index and starts at 0; adding $0, which always reads zero, is how this
        // code copies or clears a register.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        // For the whole first pass $20 keeps the upper half 0x00510000, the base for the word at
        // +1424 read during each release.
        ctx->SetS32(20, (int)0x00510000); // lui 81
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        // $21 is the table base taken from $4. Slot i is the word at $21 + 4*i for i from 0 to 63,
        // and the word at $21+256 holds the starting index for the second pass.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        // $22 counts occupied slots left in place by the first pass; it is the number later
        // compared against 33.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // Byte offset of the current slot. It is recomputed at the bottom of each iteration, so
        // index 5 gives 20.
        ctx->SetS32(2, (int)((ctx->GetU32(17) & 0xFFFFFFFF) << 2));

        bool moreSlots;
        do
        {
            // $18 keeps the byte offset because $2 is reused at once; the offset later rebuilds
            // the slot address.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
            // $16 is the object pointer stored in the slot; zero means the slot is empty.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            bool slotEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            // $2 is set to the slot address before branching so that the counting path below can
            // reread the slot through it.
            ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(18));
            bool released = false;
            if (!slotEmpty)
            {
                // A nonzero word at object+48 makes the first pass leave the entry in place and
                // count it; only zero lets it be released.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(18));
                if (!busy)
                {
                    ctx->SetS32(2, (int)0x00510000); // lui 81
                    // $19 saves index+1 because $17 is overwritten with a helper argument just
                    // below; the loop bottom copies $19 back into $17.
                    ctx->SetS32(19, ctx->GetS32(17) + 1);
                    // The word at 0x00510000+2288, plus 8, becomes $17, the second argument shared
                    // by the helper calls that follow.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2288));
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // $30 and $23 hold upper halves used after the helper chain, for
                    // 0x00580000-19736 and for the word at 0x004A0000+1656.
                    ctx->SetS32(30, (int)0x00580000); // lui 88
                    ctx->SetS32(17, ctx->GetS32(3) + 8);
                    ctx->SetS32(23, (int)0x004A0000); // lui 74
                    // $31 gets the return address the MIPS code would have had. The call comes
                    // after $5 is set, which matches the delay-slot order.
                    ctx->SetU64(31, 0x001A5A88UL); // jal -> 0x001E5508
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_001E5508 receives scratch sp+16, the $17 value and the object.
                    sub_001E5508(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A5A98UL); // jal -> 0x001E5548
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_001E5548 receives the same $17 value and object, but with scratch sp+32.
                    sub_001E5548(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A5AA4UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    // Six sub_001E54F8 calls follow, each given a pair of scratch addresses in $4
                    // and $5: (sp, sp+16), (sp+4, sp+32), (sp+16, sp), (sp+32, sp+4), (sp+48,
                    // sp+16), (sp+64, sp+32). The order is kept as written because later pairs
                    // name addresses that earlier pairs were given.
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 4);
                    ctx->SetU64(31, 0x001A5AB0UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x001A5ABCUL); // jal -> 0x001E54F8
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetU64(31, 0x001A5AC8UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 4);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetU64(31, 0x001A5AD4UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    ctx->SetU64(31, 0x001A5AE0UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_001E54F8(ctx, ram);
                    // The loop compares the words at sp+48 and sp+64 and calls sub_001E5588 on
                    // sp+48 until they match; if they already match, no call is made.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                        bool notAtEnd = ctx->GetU64(3) != ctx->GetU64(2);
                        // $4 is set to sp+32 before the test, so on exit it is already the first
                        // argument of the next sub_001E54F8 call; inside the loop it is replaced
                        // by sp+48.
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        if (!notAtEnd)
                            break;
                        ctx->SetU64(31, 0x001A5AF0UL); // jal -> 0x001E5588
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_001E5588(ctx, ram);
                        // Reloaded because sub_001E5588 may change the word at sp+48.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    }
                    ctx->SetU64(31, 0x001A5B08UL); // jal -> 0x001E54F8
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E54F8(ctx, ram);
                    // $18 changes from a byte offset into the slot's address, which is used to
                    // reread and finally clear the slot.
                    ctx->SetS32(18, ctx->GetS32(21) + ctx->GetS32(18));
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetU64(31, 0x001A5B18UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 4);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(6, ctx->GetS32(29) + 32);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetS32(7, ctx->GetS32(29) + 48);
                    ctx->SetU64(31, 0x001A5B2CUL); // jal -> 0x001D0268
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_001D0268 takes sp+16, the $17 value, sp+32 and sp+48, the scratch words
                    // the chain above produced.
                    sub_001D0268(ctx, ram);
                    // The object pointer is reloaded from the slot after the helpers, so any
                    // change they made to the slot is picked up.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    // Clears object+48, the word the first pass tests.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
                    ctx->SetU64(31, 0x001A5B3CUL); // jal -> 0x001DBD08
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001DBD08(ctx, ram);
                    // $6 is the object at 0x004A0000+1656. Its first word points to a table in
                    // which the signed halfword at +40 is added to $6 to form $4 and the word at
                    // +44 is the call target; $5 is 0x00580000-19736.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 1656));
                    ctx->SetS32(5, ctx->GetS32(30) + -19736);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                    uint updateTarget = ctx->GetU32(3);
                    // The target is captured before $4 is adjusted, and CallIndirect then runs
                    // whatever code is registered at that address.
                    ctx->SetU64(31, 0x001A5B58UL); // jalr
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(updateTarget, ctx, ram);
                    // Moves the float result in $f0 into $f12, the first float argument of
                    // sub_001DBC18, which is called with the object and 0.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A5B68UL); // jal -> 0x001DBC18
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001DBC18(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1424));
                    // The word at +44 of the object's own table is copied into object+24, and +20
                    // and +28 are cleared before the two calls below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                    ctx->SetU64(31, 0x001A5B88UL); // jal -> 0x001A3768
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                    // sub_001A3768 and sub_001A3820 both take the word at 0x00510000+1424 and the
                    // object; the second also gets 0 as a third argument.
                    sub_001A3768(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1424));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A5B98UL); // jal -> 0x001A3820
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001A3820(ctx, ram);
                    // sub_0047C480 receives object+84, 0 and 32.
                    ctx->SetS32(6, 32);
                    ctx->SetS32(4, ctx->GetS32(16) + 84);
                    ctx->SetU64(31, 0x001A5BA8UL); // jal -> 0x0047C480
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    // Five words, object+128 through object+144, are zeroed.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
                    // The slot is reread. If it is still nonzero, a second indirect call goes
                    // through the table pointed to by object+148: the signed halfword at +8
                    // adjusts the object pointer and the word at +12 is the target, with 3 in $5.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    bool noObject = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!noObject)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 148));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        uint releaseTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001A5BDCUL); // jalr
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                    }
                    // The slot is cleared whether or not the indirect call ran. The released flag
                    // skips counting, so released entries never add to $22.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                    released = true;
                }
            }
            if (!released)
            {
                // Counting path: it rereads the slot through $2 and adds one to $22 only when it
                // is nonzero, so empty slots are skipped and busy ones counted. $4 is computed
                // first and committed by the conditional move.
                ctx->SetS32(4, ctx->GetS32(22) + 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(19, ctx->GetS32(17) + 1);
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetU64(22, ctx->GetU64(4));
                }
            }
            // Advances from the saved $19, since $17 may hold a helper argument after a release.
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            // Signed compare on the 64-bit register; the loop ends after index 63 and visits
            // exactly 64 slots.
            ctx->SetU64(2, ((ctx->GetS64(17) < (long)64)) ? 1UL : 0UL);
            moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)((ctx->GetU32(17) & 0xFFFFFFFF) << 2));
        } while (moreSlots);

        // If 32 or fewer occupied entries remain, the second pass is skipped; with 40 left, it
        // releases entries until 32 remain.
        ctx->SetU64(2, ((ctx->GetS64(22) < (long)33)) ? 1UL : 0UL);
        bool belowLimit = ctx->GetU64(2) != ctx->GetU64(0);
        // $16 is restored here for both paths. The second pass reuses $16, so it restores it again
        // when it finishes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        if (!belowLimit)
        {
            // The starting index is read from slot 64, the word at base+256.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 256));
            bool overLimit;
            do
            {
                ctx->SetS32(2, (int)((ctx->GetU32(4) & 0xFFFFFFFF) << 2));
                // $20 now holds index+64 for the wrap below. This overwrites 0x00510000, so this
                // pass reloads that upper half into $2 before each read of +1424.
                ctx->SetS32(20, ctx->GetS32(4) + 64);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool slotEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                // $19 is index+1 and is computed whether or not the slot is empty, so empty slots
                // still advance the cursor.
                ctx->SetS32(19, ctx->GetS32(4) + 1);
                if (!slotEmpty)
                {
                    ctx->SetS32(2, (int)0x00510000); // lui 81
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2288));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // Each released entry lowers the count. There is no check of object+48 here,
                    // so busy entries are released too.
                    ctx->SetS32(22, ctx->GetS32(22) + -1);
                    ctx->SetS32(30, (int)0x00580000); // lui 88
                    ctx->SetS32(17, ctx->GetS32(3) + 8);
                    ctx->SetS32(23, (int)0x004A0000); // lui 74
                    ctx->SetU64(31, 0x001A5C5CUL); // jal -> 0x001E5508
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001E5508(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A5C6CUL); // jal -> 0x001E5548
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001E5548(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A5C78UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 4);
                    ctx->SetU64(31, 0x001A5C84UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x001A5C90UL); // jal -> 0x001E54F8
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetU64(31, 0x001A5C9CUL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 4);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetU64(31, 0x001A5CA8UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    ctx->SetU64(31, 0x001A5CB4UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                        bool notAtEnd = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        if (!notAtEnd)
                            break;
                        ctx->SetU64(31, 0x001A5CC8UL); // jal -> 0x001E5588
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_001E5588(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    }
                    ctx->SetU64(31, 0x001A5CE0UL); // jal -> 0x001E54F8
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(18, ctx->GetS32(21) + ctx->GetS32(18));
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetU64(31, 0x001A5CF0UL); // jal -> 0x001E54F8
                    ctx->SetS32(5, ctx->GetS32(29) + 4);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(6, ctx->GetS32(29) + 32);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetS32(7, ctx->GetS32(29) + 48);
                    ctx->SetU64(31, 0x001A5D04UL); // jal -> 0x001D0268
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001D0268(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
                    ctx->SetU64(31, 0x001A5D14UL); // jal -> 0x001DBD08
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001DBD08(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 1656));
                    ctx->SetS32(5, ctx->GetS32(30) + -19736);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                    uint updateTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001A5D30UL); // jalr
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(updateTarget, ctx, ram);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A5D40UL); // jal -> 0x001DBC18
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001DBC18(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // Reloaded because $20 no longer holds 0x00510000 in this pass.
                    ctx->SetS32(2, (int)0x00510000); // lui 81
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                    ctx->SetU64(31, 0x001A5D64UL); // jal -> 0x001A3768
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                    sub_001A3768(ctx, ram);
                    // Reloaded again because $2 was overwritten by the table read above.
                    ctx->SetS32(2, (int)0x00510000); // lui 81
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424));
                    ctx->SetU64(31, 0x001A5D78UL); // jal -> 0x001A3820
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001A3820(ctx, ram);
                    ctx->SetS32(6, 32);
                    ctx->SetS32(4, ctx->GetS32(16) + 84);
                    ctx->SetU64(31, 0x001A5D88UL); // jal -> 0x0047C480
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    bool noObject = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!noObject)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 148));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        uint releaseTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001A5DBCUL); // jalr
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                }
                // The index wraps: $19 is index+1. If $19 is nonnegative, $20 takes it; otherwise
                // $20 keeps index+64, which equals $19+63. Shifting right and then left by 6 and
                // subtracting gives the signed remainder of $19 by 64. For example, index 63 gives
                // $19 = 64, 64>>6 = 1, 1<<6 = 64, so the next index is 0; index 10 gives 11.
                ctx->SetS32(2, (int)-1);
                // The exit test uses the count after this iteration: the loop continues while $22
                // is 33 or more, whether or not this slot was released.
                ctx->SetU64(3, ((ctx->GetS64(22) < (long)33)) ? 1UL : 0UL);
                ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(19))) ? 1UL : 0UL);
                // movn $20, $19, $2
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(20, ctx->GetU64(19));
                }
                ctx->SetS32(4, ctx->GetS32(20) >> 6);
                ctx->SetS32(2, (int)((ctx->GetU32(4) & 0xFFFFFFFF) << 6));
                overLimit = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(19) - ctx->GetS32(2));
            } while (overLimit);
            // Restores $16, which this pass used for object pointers.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        }

        // Restores the saved registers and $31 from the frame, pops the 240 bytes and returns
        // through the dispatcher to the address in $31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 240);

        // jr
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    #endregion
}
