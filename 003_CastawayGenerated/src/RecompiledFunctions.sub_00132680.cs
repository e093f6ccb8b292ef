/*
 * Builds a fifteen-slot table for the object passed in register 4, then builds a block of four
 * 32-byte parts for it. Ids 26 to 40 map to slot indices 0 to 14. In the first phase each slot is
 * cleared and may be refilled through sub_0013DBF0; a refilled slot is then set up by an indirect
 * call, handed to sub_00148E18 with the object stored at +4, and flagged with bit 0x800. Repeated
 * passes then ask each filled slot for a list of ids and fill any listed slot that is still empty,
 * stopping after a pass that fills nothing new. The four-part block is then allocated, stored at
 * object+500 and passed through per-part calls, and each filled slot gets one final indirect call.
 * Register 2 returns 1 if any slot was filled, otherwise 0.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object pointer in register 4 and returns 0 or 1 in register 2. Register 29 is
        /// the stack pointer, with a 256-byte frame. Register 31 holds the resume address handed to
        /// RuntimeDispatcher.OnReturn. Register 0 reads as zero, so adding it copies a value and
        /// storing it clears a word.
        /// </summary>
        public static unsafe void sub_00132680(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes over this entry address, the whole body is skipped, so no
            // frame is pushed and nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x00132680u, ctx, ram)) return;
            // Opens the frame. sp+0..56 holds fifteen per-slot done flags, sp+64 onward and sp+80
            // receive ids and their count from the per-slot query, sp+84 holds the result, sp+88
            // holds a saved base address, and sp+96..255 holds the saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            // Registers 16-23 and 30 are saved as full 128-bit values because each of them is
            // overwritten below; they are restored from the same offsets at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
            // Keeps the object pointer in register 18 so that it survives every call below; all
            // object offsets (+4, +8, +68, +496, +500) are taken from it.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
            // The result word starts at zero. It is only ever set to 1, when a slot gets filled
            // through sub_0013DBF0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
            // sub_001321F8 is called on the object unless both the word at +496 and the word at
            // +500 are zero. For example, +496 zero with +500 non-zero still takes the call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
            bool skipInit = false;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
                skipInit = ctx->GetU64(2) == ctx->GetU64(0);
                // In the both-zero case the size 60 is loaded here, and the other path loads it
                // after its call, so sub_003C0418 receives 60 either way.
                ctx->SetS32(4, 60);
            }
            if (!skipInit)
            {
                ctx->SetU64(31, 0x001326D4u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001321F8(ctx, ram);
                ctx->SetS32(4, 60);
            }
            ctx->SetU64(31, 0x001326E0u);
            // Register 20 is the id counter for the first loop and runs 26 through 40 inclusive,
            // which is fifteen ids.
            ctx->SetS32(20, 26);
            // 60 bytes make fifteen 4-byte entries, indices 0 to 14, matching the bound of 15
            // tested in every index loop below.
            sub_003C0418(ctx, ram);
            // sp+88 keeps object+8, the base of a second fifteen-word array indexed like the
            // table. The word there for each index is the input given to sub_00148E90 and
            // sub_00148EB8.
            ctx->SetS32(3, ctx->GetS32(18) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(3));
            // The new block becomes the slot table at object+496, replacing the pointer that was
            // there. Every later table access rereads this word rather than keeping it in a
            // register.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 496u, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(20) + -26);
            bool firstAgain;
            do
            {
                // Maps an id to a slot index. The index is id-26 when that lies in 0..14; the
                // compare is unsigned, so ids below 26 wrap to large values and fail it.
                // Otherwise, ids below 26 go through sub_00129E30 and its result minus 26 is used,
                // and ids of 41 or more clamp to index 14. For example, id 30 gives index 4 and id
                // 45 gives 14.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 15ul ? 1 : 0));
                bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (!inRange)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(20) < 26ul ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 14);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x00132710u);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_00129E30(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(2) + -26);
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                // Only the low byte of the index is kept. It is scaled by four into a byte offset
                // that is used for both the table and the array at object+8.
                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                ctx->SetS32(19, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                // The slot is cleared first, so a slot that is skipped below stays zero and counts
                // as empty in the later passes.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(17, ctx->GetS32(5) + ctx->GetS32(19));
                ctx->SetU64(31, 0x00132738u);
                // sub_00148E90 and sub_00148EB8 each receive the same array word, reread after the
                // first call. The first result is parked in register 16 for the comparison.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                sub_00148E90(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 0x00132744u);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00148EB8(ctx, ram);
                // When the two results differ, the slot is filled straight away. Only when they
                // match is sub_001249A0 consulted, with the word plus 4 and the value 1, and a
                // zero result from it leaves the slot empty.
                bool differs = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(2, 1);
                bool skipSlot = false;
                if (!differs)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x0013275Cu);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    sub_001249A0(ctx, ram);
                    skipSlot = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                }
                if (!skipSlot)
                {
                    // To fill a slot, the result word is set to 1, sub_0013DBF0 gets the id in
                    // register 4, and its return value is stored as the slot entry.
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00132770u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                    sub_0013DBF0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                    // Registers 5 and 6 are set after sub_0013DBF0 returns because they are the
                    // second and third arguments (the object and zero) of the indirect call below.
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                    // Indirect call on the new entry. The entry's word at +16 points to a record;
                    // the record's signed 16-bit value at +16 is added to the entry to form the
                    // first argument, and its word at +20 is the target address.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    var tmp0 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001327A4u);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp0, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                    // The object at +4 is created on first need: sub_003C03B0 is called with 820,
                    // its result is passed with zero to sub_0012A6B8, and that result is stored
                    // back. Later fills then reuse it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    bool hasPool = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // The slot address is formed from a fresh read of the table pointer, taken
                    // after the indirect call.
                    ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(3));
                    if (!hasPool)
                    {
                        ctx->SetU64(31, 0x001327BCu);
                        ctx->SetS32(4, 820);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001327C8u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0012A6B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                    }
                    // sub_00148E18 receives the slot entry and the object held at +4.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(31, 0x001327D8u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    sub_00148E18(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    // Sets bit 11 (2048) in the entry's word at +4 and leaves the other bits
                    // unchanged.
                    ctx->SetU64(3, ctx->GetU64(3) | 2048ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
                }
                // The loop runs while the id is below 41 (signed compare), so the last id handled
                // is 40.
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 41L ? 1 : 0));
                firstAgain = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(20) + -26);
            } while (firstAgain);
            // Clears the fifteen done flags at sp+0..56. Each store uses the address computed from
            // the old counter, so offsets 0, 4, ..., 56 are written, and the loop stops once the
            // incremented counter reaches 15.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool clearAgain;
            do
            {
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(4, ctx->GetS32(5) + 1);
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                ctx->SetU64(5, ctx->GetU64(4) & 255ul);
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 15ul ? 1 : 0));
                clearAgain = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            } while (clearAgain);
            // Register 30 records whether a pass filled any slot. It is reset after each pass, and
            // a new pass starts only when it was set.
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            bool passAgain;
            do
            {
                // Each pass walks ids 26..40 again, using the same id-to-index mapping as the
                // first loop.
                ctx->SetS32(17, 26);
                ctx->SetS32(3, ctx->GetS32(17) + -26);
                bool slotAgain;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 15ul ? 1 : 0));
                    bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!inRange)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 26ul ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, 14);
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00132850u);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00129E30(ctx, ram);
                            ctx->SetS32(2, ctx->GetS32(2) + -26);
                        }
                    }
                    ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                    ctx->SetS32(16, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(8, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    bool slotEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 22 holds the next id because register 17 is overwritten when a
                    // listed slot is filled.
                    ctx->SetS32(22, ctx->GetS32(17) + 1);
                    if (!slotEmpty)
                    {
                        // A filled slot is queried only once overall. Its done flag at sp+index*4
                        // is checked here and set to 1 after its ids are processed, and the flags
                        // are kept across passes.
                        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(16));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            // Queries the entry through the record's +96 offset and +100 target,
                            // passing sp+64 for the ids, sp+80 for the count (zeroed first) and 3
                            // in register 7. The index offset is copied to register 21 and the id
                            // counter in register 19 starts at 0, because register 16 is reused
                            // below.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
                            ctx->SetS32(5, ctx->GetS32(29) + 64);
                            ctx->SetS32(6, ctx->GetS32(29) + 80);
                            ctx->SetS32(7, 3);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                            ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                            var tmp1 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x001328B0u);
                            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                            // With a count of zero, the id loop is skipped and the slot is only
                            // marked done.
                            bool noLinks = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(29) + 64);
                            if (!noLinks)
                            {
                                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                                // An id equal to 127 is passed over. Any other id is mapped to an
                                // index as above; when it is below 26, the id already in register
                                // 4 is what sub_00129E30 receives.
                                ctx->SetS32(23, 127);
                                bool linkAgain;
                                do
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                    bool isNone = ctx->GetU64(4) == ctx->GetU64(23);
                                    ctx->SetS32(3, ctx->GetS32(4) + -26);
                                    bool alreadySet = false;
                                    if (!isNone)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 15ul ? 1 : 0));
                                        bool linkInRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                        if (!linkInRange)
                                        {
                                            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 26ul ? 1 : 0));
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, 14);
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 0x001328F4u);
                                                sub_00129E30(ctx, ram);
                                                ctx->SetS32(2, ctx->GetS32(2) + -26);
                                            }
                                        }
                                        ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                                        ctx->SetS32(16, (int)ctx->GetU32(2) << 2);
                                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        // A listed slot that is already filled is left alone. An
                                        // empty one is filled by the same steps as the first loop
                                        // and also sets register 30. For example, if the entry at
                                        // index 7 lists id 27 and index 1 is empty, index 1 is
                                        // filled now, but it was already passed in this sweep, so
                                        // it is queried in the next pass.
                                        alreadySet = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                        if (!alreadySet)
                                        {
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                            ctx->SetS32(3, 1);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(3));
                                            ctx->SetU64(31, 0x00132928u);
                                            ctx->SetS32(30, 1);
                                            sub_0013DBF0(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u));
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                            var tmp2 = ctx->GetU32(2);
                                            ctx->SetU64(31, 0x0013295Cu);
                                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(tmp2, ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                            bool hasPool = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(3));
                                            if (!hasPool)
                                            {
                                                ctx->SetU64(31, 0x00132974u);
                                                ctx->SetS32(4, 820);
                                                sub_003C03B0(ctx, ram);
                                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x00132980u);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                sub_0012A6B8(ctx, ram);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                                            }
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            ctx->SetU64(31, 0x00132990u);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                            sub_00148E18(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
                                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                            ctx->SetU64(3, ctx->GetU64(3) | 2048ul);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
                                        }
                                    }
                                    // Whichever branch ran, register 2 ends up holding the count
                                    // from sp+80 for the loop test.
                                    if (!alreadySet)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                    }
                                    // Advances to the next buffered id, 4 bytes on, and continues
                                    // while the counter is below the count (unsigned compare).
                                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(2) ? 1 : 0));
                                    linkAgain = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(20, ctx->GetS32(20) + 4);
                                } while (linkAgain);
                            }
                            // Marks this slot's index done, using the offset saved in register 21.
                            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(21));
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        }
                    }
                    ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 41L ? 1 : 0));
                    slotAgain = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(17) + -26);
                } while (slotAgain);
                passAgain = !(ctx->GetU64(30) == ctx->GetU64(0));
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            } while (passAgain);
            // Allocates 144 bytes: a 16-byte header whose first word is set to 4, followed by four
            // 32-byte parts at +16, +48, +80 and +112.
            ctx->SetS32(4, 144);
            ctx->SetU64(31, 0x001329ECu);
            ctx->SetS32(17, 3);
            sub_003C0418(ctx, ram);
            ctx->SetS32(20, -1);
            ctx->SetS32(3, 4);
            ctx->SetS32(19, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            bool partAgain;
            do
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00132A0Cu);
                // Register 17 counts 3, 2, 1, 0 and is decremented before each test, so
                // sub_00149830 runs four times, once on each part address.
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                sub_00149830(ctx, ram);
                partAgain = !(ctx->GetU64(17) == ctx->GetU64(20));
                ctx->SetS32(16, ctx->GetS32(16) + 32);
            } while (partAgain);
            // The object's +500 word points at the first part, not at the block start, so the
            // header sits 16 bytes before it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 500u, ctx->GetU32(19));
            // Register 16 gets a constant built from two immediates. Part i receives that constant
            // plus 4*i as its fourth argument.
            ctx->SetS32(16, 4915200);
            ctx->SetS32(16, ctx->GetS32(16) + -26304);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Each part has a record pointer at its +28, with the same layout of a +16 offset and
            // a +20 target. The four calls read that pointer at 28, 60, 92 and 124 from the first
            // part (32*i+28), and pass the object and the part number 0..3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            // Register 17 walks from object+68 in 32-byte steps for the per-part loop below.
            ctx->SetS32(17, ctx->GetS32(18) + 68);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            var tmp3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00132A4Cu);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(7, ctx->GetS32(16) + 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetS32(4, ctx->GetS32(4) + 32);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            var tmp4 = ctx->GetU32(8);
            ctx->SetU64(31, 0x00132A74u);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(tmp4, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, 2);
            ctx->SetS32(7, ctx->GetS32(16) + 8);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92u));
            ctx->SetS32(4, ctx->GetS32(4) + 64);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            var tmp5 = ctx->GetU32(8);
            ctx->SetU64(31, 0x00132A9Cu);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(tmp5, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            ctx->SetS32(7, ctx->GetS32(16) + 12);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, 3);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124u));
            ctx->SetS32(4, ctx->GetS32(4) + 96);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            var tmp6 = ctx->GetU32(8);
            ctx->SetU64(31, 0x00132AC4u);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(tmp6, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            while (true)
            {
                // For parts 0..3, sub_0013F060 receives the part address (first part + 32*i) and
                // the words at +12 and +24 of the current 32-byte step from object+68. The +500
                // pointer is reread on each iteration.
                ctx->SetS32(4, (int)ctx->GetU32(20) << 5);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetU64(31, 0x00132AE4u);
                ctx->SetS32(17, ctx->GetS32(17) + 32);
                sub_0013F060(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(20) < 4ul ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            }
            // Final sweep over indices 0..14, in which each filled slot gets one more indirect
            // call.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
            while (true)
            {
                ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool slotEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                if (!slotEmpty)
                {
                    // The entry's record supplies a signed offset at +72 and the target at +76.
                    // sub_00148EB8 is called again on the matching object+8 array word, and its
                    // result is passed as the second argument, with zeros in registers 6 to 8.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 72u));
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                    ctx->SetS32(17, ctx->GetS32(17) + 72);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 0x00132B28u);
                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(16));
                    sub_00148EB8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    var tmp7 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00132B44u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(tmp7, ctx, ram);
                }
                ctx->SetS32(2, ctx->GetS32(19) + 1);
                // The index is masked to a byte, and the sweep stops once it reaches 15.
                ctx->SetU64(19, ctx->GetU64(2) & 255ul);
                ctx->SetU64(3, (ulong)(ctx->GetU64(19) < 15ul ? 1 : 0));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
            }
            // Loads the result flag: 1 if any slot was filled in either phase, otherwise 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            // Restores the saved registers from the same frame offsets, pops the 256-byte frame
            // and resumes at the address in register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
