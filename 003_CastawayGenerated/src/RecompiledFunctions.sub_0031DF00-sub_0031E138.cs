/*
 * Two routines work on one object whose eight table slots sit 12 bytes apart, at offsets 4 through
 * 88 from the pointer passed in register 4. sub_0031E138 fills two stack words through
 * sub_0031E240 and sub_0031E508, calls sub_0031D588, copies the two words into adjacent globals,
 * then passes each slot's address to sub_0031DD38. sub_0031DF00 checks a chain of global words
 * and, when they allow, follows each slot's linked list, calling sub_0031DDB8 for every node,
 * before running three follow-up routines. Both save the registers they reuse in a frame below
 * register 29 and restore them before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the eight linked tables of the active object, passing every
    /// entry to sub_0031DDB8, then runs the three follow-up routines.
    /// </summary>
    public static void sub_0031DF00(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the routine leaves before building its
        // frame, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0031DF00u, ctx, ram))
            return;

        // Reserves a 96-byte frame and saves registers 16 to 20 at offsets 80 down to 16 and
        // register 31 at offset 0, matching the reloads at the end.
        ctx->SetS32(29, ctx->GetS32(29) - 96);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Registers 17 and 20 keep the incoming arguments from registers 4 and 5, so both survive
        // the nested calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19528u));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Nothing beyond saving the frame runs unless the word at 5308416 + 19528 is nonzero.
        var active = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        if (active)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, ctx->GetS32(2) + 19760);
            ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 376u));
            // A zero word at offset 376 of the block at 5308416 + 19760 skips both the table walk
            // and the follow-up calls.
            var hasOwner = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));

            if (hasOwner)
            {
                ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
                ctx->SetS32(2, 1);
                var proceed = true;

                // Only a value of 1 at offset 36 leads to the flag check at offset 384. Any other
                // value leaves proceed true, so a value of 2 skips the walk but still runs the
                // follow-ups.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 384u));
                    // A zero flag at offset 384 clears proceed, which also suppresses the
                    // follow-up calls.
                    proceed = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);

                    if (proceed)
                    {
                        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 21964u));
                        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // The walk runs only if the pointer stored at 4849664 - 21964 refers to a
                        // nonzero word.
                        var hasEntries = ctx->GetU64(4) != ctx->GetU64(0);
                        ctx->SetS32(2, 5963776);

                        if (hasEntries)
                        {
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            var returnAddress = 3268504ul;

                            // Offsets 4, 16, 28, 40, 52, 64, 76 and 88 give eight slots. Each
                            // slot's word is the head of a list.
                            for (var offset = 4u; offset <= 88u; offset += 12u)
                            {
                                ctx->SetS32(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + offset));
                                ctx->SetS32(18, ctx->GetS32(19) - 30832);

                                // Each node holds an entry pointer at offset 0 and the next node
                                // at offset 8. A zero link ends the list, so an empty slot makes
                                // no calls.
                                while (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    // sub_0031DDB8 receives register 19 minus 30832 in register 4,
                                    // and addresses 8 and 20 bytes into the entry in registers 5
                                    // and 6.
                                    ctx->SetS32(6, ctx->GetS32(5) + 20);
                                    ctx->SetU64(31, returnAddress);
                                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                                    sub_0031DDB8(ctx, ram);
                                    ctx->SetS32(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                }

                                // Register 31 advances by 48 per slot, so calls from the first
                                // slot see 3268504 and calls from the eighth see 3268840.
                                returnAddress += 48ul;
                            }
                        }
                    }
                }

                if (proceed)
                {
                    // The three follow-ups each get the object pointer in register 4 and the
                    // second argument in register 5, and run in this fixed order.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3268864ul);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0031D740(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3268876ul);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0031D800(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3268888ul);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0031DBE0(ctx, ram);
                }
            }
        }

        // The restore runs on every path, including when the object is inactive.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the setup routines for the object, stores the two resulting
    /// values and passes each of its eight tables to sub_0031DD38.
    /// </summary>
    public static void sub_0031E138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0031E138u, ctx, ram))
            return;

        // Reserves a 64-byte frame. The two words at its base start at zero and serve as outputs
        // for the calls below.
        ctx->SetS32(29, ctx->GetS32(29) - 64);
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 points at the second output word at frame offset 4, and register 6 points at
        // the first.
        ctx->SetS32(16, ctx->GetS32(29) + 4);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3268972ul);
        ctx->SetS32(8, 1);
        // sub_0031E240 is called twice with the same output words and register 8 set to 1: first
        // with register 5 equal to 1, then with 0.
        sub_0031E240(ctx, ram);

        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, 1);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3268996ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0031E240(ctx, ram);

        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 3269016ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // This call gets the output words in registers 5 and 6, with register 7 set to 1.
        sub_0031E508(ctx, ram);

        ctx->SetU64(31, 3269024ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0031D588(ctx, ram);

        ctx->SetS32(2, 5308416);
        ctx->SetS32(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
        ctx->SetS32(4, 4849664);
        ctx->SetS32(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(2, 4849664);
        ctx->SetS32(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        // The two output words land in neighbouring globals at 4849664 - 21968 and 4849664 -
        // 21972.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 21968u, ctx->GetU32(7));
        // The word at offset 36 of the block named at 5308416 + 20136 becomes a flag: an unsigned
        // 0 or 1 gives 1, and 2 or more gives 0.
        ctx->SetU64(16, ctx->GetU64(16) < 2ul ? 1ul : 0ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 21972u, ctx->GetU32(6));

        var returnAddress = 3269076ul;
        // sub_0031DD38 gets each slot's address rather than its contents, the same flag every
        // time, and a register 31 that rises by 12 per call from 3269076.
        for (var offset = 4; offset <= 88; offset += 12)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(5, ctx->GetS32(17) + offset);
            sub_0031DD38(ctx, ram);
            returnAddress += 12ul;
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
