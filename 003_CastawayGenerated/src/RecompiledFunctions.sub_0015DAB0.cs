/*
 * Moves a signed 16-bit value up or down by 2 inside 0 to 6, wrapping at both ends. The value is
 * found through sub_00215868 on the first of two objects, named at words 0 and 4 of the structure
 * passed in register 4. When the result differs from the stored value, both objects go through
 * table calls for up to 8 rounds until the stored value matches. Each round also visits child
 * objects or a linked list. Later steps pick an update path from helper results, update the second
 * object, and copy three words per node between two lists.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function 0x00000000_0015DAB0</summary>
    public static unsafe void sub_0015DAB0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the function returns at once, before any
        // frame is built or any register is changed here, so the restore sequence at the end does
        // not run on that path.
        if (RuntimeDispatcher.CheckEntry(0x0015DAB0, ctx, ram)) return;

        // Reserves a 160-byte frame by lowering register 29; the same 160 is added back just
        // before OnReturn. Offsets 48 to 159 hold saved vector registers, 32 holds register 31,
        // and offsets 0 to 27 are a local block whose base address is later passed to several
        // callees.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Full 128-bit contents of registers 16 to 22 are saved because the body keeps values in
        // them across calls; each store offset must match its load in the restore sequence at the
        // end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        // Keeps the first argument, the structure whose words at 0 and 4 are read throughout as
        // the first and second object pointers, in register 19, because register 4 is reused as
        // the argument of most calls below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        // Register 31 is saved as 64 bits since it is overwritten before each call below and must
        // be back in place for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // A zero first object pointer skips the whole body and goes straight to the register
        // restore. Register 0 serves as the zero value in these comparisons and in the adds that
        // copy one register into another.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
        bool noPrimary = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 keeps the second argument as a mode: 1 later steps the value down, 0 steps
        // it up, and any other value leaves it as read.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noPrimary)
        {
            // The second object pointer must also be nonzero, otherwise nothing else runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Calls sub_00215868 with the first object's address plus 132 and 1; the signed
                // halfword at the returned address is the current value, copied into register 20,
                // where the target is then computed.
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                ctx->SetU64(31, 1432316ul);
                ctx->SetS32(5, 1);
                sub_00215868(ctx, ram);
                ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                // Register 2 is set to 1 so that the comparison below tests the mode against 1
                // rather than against the pointer just returned.
                ctx->SetS32(2, 1);

                bool stepDown = ctx->GetU64(16) == ctx->GetU64(2);
                if (stepDown || ctx->GetU64(16) == ctx->GetU64(0))
                {
                    // Mode 1 subtracts 2, mode 0 adds 2. Example: value 4 in mode 0 becomes 6 and
                    // stays; value 6 becomes 8 and wraps to 0; value 0 in mode 1 becomes -2 and
                    // wraps to 6.
                    ctx->SetS32(20, ctx->GetS32(20) + (stepDown ? -2 : 2));
                    // The clamp keeps register 20 inside 0 to 6. A negative result skips the inner
                    // block, so register 2 keeps 6. A result above 6 makes the signed compare true
                    // and register 20 is replaced by zero. A value 0 to 6 passes through
                    // unchanged.
                    bool inRange = ctx->GetS64(20) >= 0;
                    ctx->SetS32(2, 6);
                    if (inRange)
                    {
                        // Register 2 still holds 6 here, so this tests 6 < value; the compare is
                        // signed because register 20 was checked non-negative just before.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(20) ? 1 : 0));
                        if (ctx->GetU64(2) != 0) ctx->SetU64(20, ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                    }
                    // Copies the clamped result back into register 20, where it stays as the
                    // target for the rest of the function.
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // Register 4 held the address plus 132 for the first lookup, so the pointer is
                // read again from the structure before the same lookup is repeated to get the
                // currently stored value.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                ctx->SetS32(5, 1);
                ctx->SetU64(31, 1432404ul);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                // When the stored value already equals the computed target, nothing more happens.
                // Everything from here to the call to sub_0034B038 runs only when the two differ.
                bool unchanged = ctx->GetU64(20) == ctx->GetU64(3);
                // Register 3 is loaded with a fixed base; the word at that base plus 9404 is
                // written with 1 and later with 0 around calls.
                ctx->SetS32(3, 4784128);
                if (!unchanged)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    ctx->SetS32(2, 1);
                    // Register 22 keeps that base across calls so the word at base plus 9404 can
                    // be written again after the round loop and around the later slot 296 call.
                    ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                    // Copies 8 bytes from the first object's offset 196, which need not be 8-byte
                    // aligned, into frame offsets 0 to 7 using left and right load and store
                    // pairs; the frame base is later passed to callees as a pointer to this local
                    // block.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 203);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 196);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0);
                    ctx->SetU64(31, 1432452ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 9404, ctx->GetU32(2));
                    // sub_002535B0 is called with the first object still in register 4; only a
                    // nonzero result triggers the table call at slot 296 on it.
                    sub_002535B0(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // Table call pattern used throughout: the word at object plus 80 points to
                        // a table, the signed halfword at the slot offset is added to the object
                        // pointer to form register 4, and the word 4 bytes further on is the
                        // target given to RuntimeDispatcher.CallIndirect.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 1432484ul);
                        // Register 5 still holds the unadjusted object pointer when the call is
                        // made; only register 4 carries the adjusted one.
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetU64(31, 1432492ul);
                    // The same sub_002535B0 test and slot 296 call are repeated for the second
                    // object.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    sub_002535B0(ctx, ram);
                    bool secondaryIdle = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 17 becomes the round counter of the loop below and is zero on both
                    // paths, whether or not the slot 296 call ran.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!secondaryIdle)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 1432524ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    }

                    while (true)
                    {
                        // The loop ends once the counter reaches 8, so at most 8 rounds run, with
                        // counter values 0 to 7. Register 5 is set to 1 before the test because
                        // the calls that follow take it as their second argument.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 8 ? 1 : 0));
                        bool limitReached = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, 1);
                        if (limitReached) break;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        ctx->SetU64(31, 1433012ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                        // Each round first rereads the stored value through sub_00215868 on the
                        // first object plus 132.
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                        // Stops as soon as the stored value equals the target in register 20, so
                        // the loop can end before 8 rounds when earlier rounds have already moved
                        // the value.
                        if (ctx->GetU64(3) == ctx->GetU64(20)) break;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                        ctx->SetS32(5, 1);
                        // Calls slot 288 on the first object and then on the second object, each
                        // with register 5 set to 1.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));
                        uint first = ctx->GetU32(3);
                        ctx->SetU64(31, 1432560ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(first, ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));
                        uint second = ctx->GetU32(3);
                        ctx->SetU64(31, 1432588ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(second, ctx, ram);
                        // Register 16 now holds the first object; it is tested and reused by the
                        // branch below.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                        // The signed halfword at offset 20 of the record pointed to by the first
                        // object's word at 232 picks the branch: zero walks the first object's own
                        // children by index, nonzero walks a list found through slot 24 lookups.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            // The starting index comes from the words at 240 and 244. Their
                            // difference is multiplied by a fixed constant built from two parts by
                            // an OR, and the product is shifted right arithmetically by 2 and
                            // reduced by 2. Example: a product low word of 40 gives 10 after the
                            // shift and a starting index of 8, so indices 8 down to 0 are visited.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240));
                            ctx->SetS32(3, 954400768);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244));
                            ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
                            // The next counter value is saved in register 21 first, because
                            // register 17 is reused as the inner index and is restored from 21 at
                            // the end of the round.
                            ctx->SetS32(21, ctx->GetS32(17) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                            { long r = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(long)(int)r; ctx->HI = (ulong)(long)(int)(r >> 32); ctx->SetS32(2, (int)r); }
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetS32(17, ctx->GetS32(2) + -2);
                            // A negative starting index, which results whenever the shifted value
                            // is below 2, skips the inner loop entirely.
                            if (ctx->GetS64(17) >= 0)
                            {
                                while (true)
                                {
                                    // For each index, sub_002537D0 is called with the first object
                                    // in register 4 and the index in register 5.
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1432900ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_002537D0(ctx, ram);
                                    // A zero result means no entry at that index; register 6 is
                                    // cleared first so that it stays zero and the child call below
                                    // is skipped.
                                    bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!missing)
                                    {
                                        // Otherwise the signed halfword at offset 4 of the
                                        // returned record is passed together with the first object
                                        // to sub_002457B0, whose result becomes the child object
                                        // in register 6.
                                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                                        ctx->SetU64(31, 1432920ul);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_002457B0(ctx, ram);
                                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                    }
                                    // A nonzero child whose own state halfword is zero receives
                                    // the slot 288 call with register 5 set to 1. The state
                                    // halfword sits at offset 20 of the record its word at 232
                                    // points to, and the slot 288 call is the same one made on
                                    // both objects earlier in the round.
                                    if (ctx->GetU64(6) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 232));
                                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                                        if (ctx->GetU64(3) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80));
                                            ctx->SetS32(5, 1);
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));
                                            uint target = ctx->GetU32(3);
                                            ctx->SetU64(31, 1432972ul);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                        }
                                    }
                                    // The index counts down by one, and the loop ends after index
                                    // 0 has been handled.
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                    if (ctx->GetS64(17) < 0) break;
                                }
                            }
                        }
                        else
                        {
                            // A zero pointer here leaves register 5 as zero for the lookup below
                            // instead of taking the slot 24 path.
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                // Calls slot 24 on the first object; its result, in register 2, is
                                // used to choose the object for the second lookup.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 1432636ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                // Selection: the word at offset 320 of the result is used if
                                // nonzero, else the result itself if nonzero, else the first
                                // object stays in register 5. Example: a result R whose word at
                                // 320 is 0 selects R.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 320));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                if (ctx->GetU64(3) == 0) ctx->SetU64(3, ctx->GetU64(2));
                                if (ctx->GetU64(3) != 0) ctx->SetU64(5, ctx->GetU64(3));
                            }
                            // Slot 24 is called again, this time on the chosen object, and its
                            // result is the head of a list whose nodes link through offset 316.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                            // Register 21 takes the next counter value here, before register 17 is
                            // overwritten by the list head.
                            ctx->SetS32(21, ctx->GetS32(17) + 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            uint lookup = ctx->GetU32(2);
                            ctx->SetU64(31, 1432676ul);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(lookup, ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noList = ctx->GetU64(17) == ctx->GetU64(0);
                            // Register 18 holds the same multiply constant used in the other
                            // branch, so it survives the calls made during the list walk.
                            ctx->SetS32(18, 954400768);
                            if (!noList)
                            {
                                ctx->SetU64(18, ctx->GetU64(18) | 36409ul);
                                // The word at 244 is read before entering the loop and again for
                                // each following node, just after the link is followed.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                                while (true)
                                {
                                    // For each node the same starting-index computation is applied
                                    // to its words at 240 and 244, with register 16 as the
                                    // countdown index.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                    { long r = (long)ctx->GetS32(2) * (long)ctx->GetS32(18); ctx->LO = (ulong)(long)(int)r; ctx->HI = (ulong)(long)(int)(r >> 32); ctx->SetS32(2, (int)r); }
                                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                    ctx->SetS32(16, ctx->GetS32(2) + -2);
                                    if (ctx->GetS64(16) >= 0)
                                    {
                                        while (true)
                                        {
                                            // The inner walk matches the one in the other branch,
                                            // except that sub_002537D0 and sub_002457B0 receive
                                            // the current list node instead of the first object.
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(31, 1432736ul);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_002537D0(ctx, ram);
                                            bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!missing)
                                            {
                                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                                                ctx->SetU64(31, 1432756ul);
                                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                sub_002457B0(ctx, ram);
                                                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                            }
                                            if (ctx->GetU64(6) != ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 232));
                                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80));
                                                    ctx->SetS32(5, 1);
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));
                                                    uint target = ctx->GetU32(3);
                                                    ctx->SetU64(31, 1432808ul);
                                                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                                }
                                            }
                                            // Counts the index down and leaves the inner loop
                                            // after index 0.
                                            ctx->SetS32(16, ctx->GetS32(16) + -1);
                                            if (ctx->GetS64(16) < 0) break;
                                        }
                                    }
                                    // Advances to the next node through offset 316 and ends the
                                    // list walk at a zero link.
                                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316));
                                    if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                                }
                            }
                        }
                        // Restores the round counter, now one higher, from register 21 for the
                        // limit test at the top of the loop.
                        ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                    }

                    // Clears the local block: halfwords at frame offsets 16 and 18 and words at 20
                    // and 24. The halfwords and the word at 20 are read back after the frame
                    // address has been passed to callees.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    ctx->SetU64(31, 1433052ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                    // sub_002E8EB8 receives the first object's word at 236; its result is tested
                    // for zero before its byte at offset 7 is read.
                    sub_002E8EB8(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // When the returned record's byte at offset 7 is nonzero, the word at
                        // frame offset 24 becomes 1; otherwise it stays 0.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 7));
                        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!flagClear)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    // checkState becomes true only when the first object is nonzero and the final
                    // sub_002535B0 test on it returns zero. On every other path, register 2 is
                    // forced to zero and the fallback through sub_0015D5E8 runs.
                    bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                    // Register 17 holds the frame base, passed as register 5 to the state helpers
                    // below.
                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                    bool checkState = false;
                    if (!noOwner)
                    {
                        ctx->SetU64(31, 1433096ul);
                        sub_002535B0(ctx, ram);
                        bool ownerIdle = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 2 is set to 1 before the test so it can be written to the word
                        // at base plus 9404 if the call path is taken.
                        ctx->SetS32(2, 1);
                        if (!ownerIdle)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                            // The word at base plus 9404 is 1 for the duration of the slot 296
                            // call on the first object and is written back to 0 right after it.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 9404, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300));
                            uint target = ctx->GetU32(2);
                            ctx->SetU64(31, 1433132ul);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 9404, ctx->GetU32(0));
                        }
                        // The second object gets the same slot 296 call when it is nonzero and
                        // sub_002535B0 on it returns nonzero, without touching the word at 9404.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 1433156ul);
                            sub_002535B0(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));
                                uint target = ctx->GetU32(3);
                                ctx->SetU64(31, 1433188ul);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                        }
                        // The first object is read and tested again. A zero sub_002535B0 result
                        // loads its word at 232 into register 2 for the state check; a nonzero
                        // result leaves checkState false.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        if (ctx->GetU64(16) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 1433208ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002535B0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                                checkState = true;
                            }
                        }
                    }

                    if (checkState)
                    {
                        // A nonzero state halfword calls sub_00153160 with the first object and
                        // the frame base; a zero one calls sub_00153260 with the same two plus the
                        // address of the local block at frame offset 16.
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                        bool stateClear = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!stateClear)
                        {
                            ctx->SetU64(31, 1433244ul);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00153160(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 1433264ul);
                            ctx->SetS32(6, ctx->GetS32(29) + 16);
                            sub_00153260(ctx, ram);
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }

                    // The result of the chosen helper, in register 2, decides the path. The word
                    // at frame offset 20 is loaded before the branch so the nested zero test can
                    // use it.
                    bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    if (!notFound)
                    {
                        // Register 5 takes the halfword at frame offset 16 on both sides, though
                        // only the nonzero side passes it on to sub_00255750.
                        bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
                        if (!noEntry)
                        {
                            // With a nonzero word at offset 20, sub_00255750 receives the first
                            // object's word at 180 and the halfword at frame offset 16. Register
                            // 16 keeps the slot 312 address so its target word at plus 4 can be
                            // read after that call.
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 312));
                            ctx->SetS32(16, ctx->GetS32(16) + 312);
                            ctx->SetU64(31, 1433308ul);
                            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                            // The result of sub_00255750 goes in register 7 and the halfword at
                            // frame offset 18 in register 8 for the slot 312 call.
                            sub_00255750(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
                            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                        }
                        else
                        {
                            // With a zero word at offset 20, the same slot 312 call is prepared
                            // with registers 7 and 8 both zero.
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 80));
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
                            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                        }
                        // Both sides call slot 312 on the first object with register 5 set to the
                        // frame base and register 6 set to 1.
                        uint apply = ctx->GetU32(3);
                        ctx->SetU64(31, 1433380ul);
                        RuntimeDispatcher.CallIndirect(apply, ctx, ram);
                        // Slot 376 is then called on the first object, whichever side ran.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
                        uint refresh = ctx->GetU32(3);
                        ctx->SetU64(31, 1433404ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(refresh, ctx, ram);
                    }
                    else
                    {
                        // When no state helper returned a nonzero result, sub_0015D5E8 receives
                        // the two-pointer structure itself, the frame base, and the local block at
                        // frame offset 16.
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 1433428ul);
                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                        sub_0015D5E8(ctx, ram);
                    }
                    // The second object is reread here because registers used above may now hold
                    // other values.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));

                    // The word at base plus 9404 is written with 0 on every path here, which also
                    // covers the 1 written to it before the first stored-value lookup.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 9404, ctx->GetU32(0));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 304));
                    ctx->SetS32(16, ctx->GetS32(16) + 304);
                    ctx->SetU64(31, 1433460ul);
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                    // Starts the first update: sub_00253EC0 is called with the second object. Its
                    // result goes in register 6, the frame base in register 5, and zeros in 7 and
                    // 8 for the call to the target word at slot 304 plus 4.
                    sub_00253EC0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    uint firstUpdate = ctx->GetU32(3);
                    ctx->SetU64(31, 1433488ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(firstUpdate, ctx, ram);
                    // A zero result from that call skips the second update; the second object
                    // pointer is reread from the structure on both paths.
                    bool updateFailed = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    if (!updateFailed)
                    {
                        // The second update repeats the same pattern with slot 312 on the second
                        // object.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 312));
                        ctx->SetS32(16, ctx->GetS32(16) + 312);
                        ctx->SetU64(31, 1433520ul);
                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                        sub_00253EC0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        uint secondUpdate = ctx->GetU32(3);
                        ctx->SetU64(31, 1433548ul);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(secondUpdate, ctx, ram);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }

                    // Copying runs only when both object pointers are nonzero and the first
                    // object's state halfword at offset 20 of its 232 record is nonzero.
                    bool noSecondary = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    if (!noSecondary && ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            // Slot 24 is called on the first object to obtain a source node; slot
                            // 456 is then called on that node before any copying.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            uint lookup = ctx->GetU32(2);
                            ctx->SetU64(31, 1433604ul);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(lookup, ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460));
                            uint prepare = ctx->GetU32(3);
                            ctx->SetU64(31, 1433628ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(prepare, ctx, ram);
                            // Walks the second object and its successors through offset 316,
                            // copying the words at 336, 340 and 344 from the matching source node.
                            // The destination list sets the length: once the source list ends, the
                            // remaining destination nodes are left unchanged.
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            do
                            {
                                // A zero source pointer only skips the copy for this node; the
                                // loop still advances along the destination list.
                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 336));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 336, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 340));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 340, ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 344));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 344, ctx->GetU32(2));
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                                }
                                // The loop runs at least once, starting with the second object
                                // itself, and ends at the first zero destination link.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 316));
                            } while (ctx->GetU64(4) != ctx->GetU64(0));
                        }
                    }
                    // sub_0034B038 is called with the first object as the last step of the path
                    // taken when the value changed.
                    ctx->SetU64(31, 1433688ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    sub_0034B038(ctx, ram);
                }
            }
        }

        // Restores registers 16 to 22 and 31 from the same offsets used on entry; every path that
        // passed CheckEntry ends here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // Releases the 160-byte frame, returning register 29 to its value on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // RuntimeDispatcher.OnReturn receives the low 32 bits of the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
