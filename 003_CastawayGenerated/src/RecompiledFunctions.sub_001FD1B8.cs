/*
 * Runs one routine against the register set in ctx and the memory in ram. It saves registers in a
 * 0x150-byte stack frame, does its work only when the word at 0x510000 + 0x514C is zero, then
 * restores them and returns through the dispatcher. The work treats the low byte of register 5 as
 * a signed value and uses that value minus one as an index into a table of 8-byte entries, which
 * is made on first use. It then walks a list by index, comparing each element's first word with a
 * threshold word, and passes elements with neighbours or fixed buffers to sub_00353740. The
 * resulting 8-byte records, bounded by the words at sp+0x10 and sp+0x14, are summed and delivered
 * through indirect calls on targets when a second global pointer is set, and are finally passed to
 * sub_003C0540.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001FD1B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the method returns at once, before any
        // stack frame exists, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x1fd1b8, ctx, ram)) return;

        // Register 29 serves as the stack pointer (sp below). The frame holds scratch buffers from
        // sp+0x10 to sp+0x8F, locals from sp+0x90 to sp+0xA7 and the save area from sp+0xB0 up.
        ctx->SetS32(29, ctx->GetS32(29) - 0x150);
        ctx->SetS32(2, 0x510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0u, ctx->GetVec(22));
        // Shifting left by 24 here and arithmetic right by 24 below sign-extends the low byte of
        // register 5 into register 22. For example 0xFF becomes -1 and 0x1A becomes 26. Register
        // 22 is kept for the whole call and passed as register 8 to sub_00353740.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 24);
        // A nonzero word here makes the method skip all work and go straight to the restore
        // sequence.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x514Cu));
        ctx->SetS32(22, ctx->GetS32(5) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(30));
        bool busy = ctx->GetU64(3) != ctx->GetU64(0);
        // Only 64 bits of the return-address register are saved; it is restored from this slot
        // before returning.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetU64(31));

        if (!busy)
        {
            // Register 16 keeps 0x490000 so the table slot at +0x2598 can be reread after calls;
            // the caller's value of register 16 is already in the save area.
            ctx->SetS32(16, 0x490000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2598u));
            // A zero slot means the table has not been made yet.
            bool haveTable = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(22) - 1);
            if (!haveTable)
            {
                // Before each call register 31 is set to the address the callee returns to; the
                // real return address survives in the slot at sp+0xB0.
                ctx->SetU64(31, 0x1FD210ul);
                // sub_003C03B0 is called with 0x128, and its register 2 result is passed to
                // sub_0024FC08. Whatever sub_0024FC08 leaves in register 2 is stored in the table
                // slot.
                ctx->SetS32(4, 0x128);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x1FD218ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0024FC08(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2598u, ctx->GetU32(2));
                // Register 4 is recomputed because the calls may change it.
                ctx->SetS32(4, ctx->GetS32(22) - 1);
            }

            // Masking to 16 bits and comparing unsigned with 27 accepts register 22 values 1 to
            // 27. A value of 1 gives index 0 and 27 gives 26. A value of 0 gives -1, whose low
            // half 0xFFFF fails, and 28 gives 27, which also fails.
            ctx->SetU64(2, ctx->GetU64(4) & 0xFFFFul);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 27ul ? 1 : 0));
            bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
            // The pointer is reread from its slot so a freshly made table and an existing one are
            // handled alike.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2598u));
            if (!inRange)
            {
                // An out-of-range index passes zero onward instead of a table word.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Each entry is 8 bytes: a 16-bit word at offset 0, whose bit 0 is tested, and a
                // 32-bit value at offset 4. For index 3, register 16 is 24 and the value lives at
                // table + 28.
                ctx->SetS32(16, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(17, ctx->GetS32(3) + 4);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool cached = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                // With bit 0 clear, sub_001E3128 and then sub_001C20D8 are called on the scratch
                // word at sp+0x10, and the word left there is written into the entry's offset 4.
                if (!cached)
                {
                    ctx->SetU64(31, 0x1FD25Cul);
                    ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                    sub_001E3128(ctx, ram);
                    ctx->SetU64(31, 0x1FD264ul);
                    ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                    sub_001C20D8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                    // Registers 17 and 16 are kept across the calls, so the entry address is
                    // rebuilt from them.
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                }
                // On both paths the entry's value at offset 4 is what ends up in register 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }

            // The chosen value, or zero, goes to sp+0x90, and sub_001E3148 is called with sp as
            // its first argument and sp+0x90 as its second. The list walk later reads the word at
            // sp as its threshold.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1FD288ul);
            ctx->SetS32(5, ctx->GetS32(29) + 0x90);
            sub_001E3148(ctx, ram);
            ctx->SetS32(3, 0x510000);
            // Register 20 holds the list pointer; when it is zero nothing further happens besides
            // restoring registers.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 0x595Cu));
            bool noList = ctx->GetU64(20) == ctx->GetU64(0);
            // Register 4 is set to sp+0x30 before the branch, as the first argument of the second
            // sub_001E3148 call.
            ctx->SetS32(4, ctx->GetS32(29) + 0x30);

            if (!noList)
            {
                // The words at sp+0x10, 0x14 and 0x18 are cleared. sp+0x10 is passed to every
                // sub_00353740 call, and the code after the walk reads the first two words as the
                // start and end of 8-byte records.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(29) + 0x94);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetU32(0));
                // Register 21 holds the previous element, zero on the first pass, and register 16
                // holds the current index; both start at zero.
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // The word at list + 0x434 goes to sp+0x98 and zero goes to sp+0x94, then
                // sub_001E3148 is called on sp+0x30 and sp+0x94. sp+0x98 is read back afterwards
                // as the element count.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x434u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x94u, ctx->GetU32(0));
                ctx->SetU64(31, 0x1FD2C0ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x98u, ctx->GetU32(2));
                sub_001E3148(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                // A count of zero or less skips the walk; the signed compare treats a count with
                // its top bit set as negative.
                bool noEntries = ctx->GetS64(3) <= 0L;
                ctx->SetS32(2, ctx->GetS32(29) + 0x50);

                if (!noEntries)
                {
                    // Stack slots keep values that registers 2 and 3 cannot hold across calls: the
                    // last index (count minus one) at sp+0xA0, and the buffer addresses sp+0x50
                    // and sp+0x60 at sp+0x9C and sp+0xA4. Registers 18, 30 and 23 point at buffers
                    // sp+0x40, sp+0x70 and sp+0x80.
                    ctx->SetS32(3, ctx->GetS32(3) - 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x9Cu, ctx->GetU32(2));
                    ctx->SetS32(18, ctx->GetS32(29) + 0x40);
                    ctx->SetS32(2, ctx->GetS32(29) + 0x60);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xA4u, ctx->GetU32(2));
                    ctx->SetS32(30, ctx->GetS32(29) + 0x70);
                    ctx->SetS32(23, ctx->GetS32(29) + 0x80);
                    bool more;
                    do
                    {
                        // sub_003569D8 is called with the list and the current index. Its result
                        // becomes the current element in register 17, and zero means there is no
                        // element.
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x1FD2FCul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003569D8(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool missing = ctx->GetU64(17) == ctx->GetU64(0);
                        // Register 19 holds the next index, which is copied into register 16 at
                        // the end of each pass.
                        ctx->SetS32(19, ctx->GetS32(16) + 1);

                        if (!missing)
                        {
                            // The element's first word is compared, signed, with the threshold
                            // word at sp; after the xor, register 2 is 1 when the element's word
                            // is at least the threshold. Example: element 5 and threshold 7 give
                            // 0, which takes the below-threshold branch.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);

                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xA0u));
                                // A below-threshold element is acted on only at the last index,
                                // for a count of 4 that is index 3.
                                bool notLast = ctx->GetU64(16) != ctx->GetU64(3);
                                if (!notLast)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                                    // sub_001E3138 is called on sp+0x40 with sp, and on sp+0x80
                                    // with the word at 0x510000 - 0x5980 plus 0xCC. sub_00353740
                                    // then gets the list, the element, both buffers, the signed
                                    // byte and sp+0x10 in registers 4 through 9.
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x1FD418ul);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_001E3138(ctx, ram);
                                    ctx->SetS32(2, 0x510000);
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x5980u));
                                    ctx->SetU64(31, 0x1FD42Cul);
                                    ctx->SetS32(5, ctx->GetS32(5) + 0xCC);
                                    sub_001E3138(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                    ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x1FD448ul);
                                    ctx->SetS32(9, ctx->GetS32(29) + 0x10);
                                    sub_00353740(ctx, ram);
                                }
                            }
                            else
                            {
                                // With no previous element the pair step is skipped, and only the
                                // last index is loaded for the comparison below.
                                if (ctx->GetU64(21) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xA0u));
                                }
                                else
                                {
                                    // The previous element's first word is compared with the
                                    // threshold still in register 3. Only when it is below is
                                    // sub_00353740 called for the previous element, with sp+0x40
                                    // filled from sp and sp+0x50 from the current element.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                    bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    if (!notBelow)
                                    {
                                        ctx->SetU64(31, 0x1FD340ul);
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        sub_001E3138(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x9Cu));
                                        ctx->SetU64(31, 0x1FD34Cul);
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_001E3138(ctx, ram);
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x9Cu));
                                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1FD368ul);
                                        ctx->SetS32(9, ctx->GetS32(29) + 0x10);
                                        sub_00353740(ctx, ram);
                                    }
                                    // Register 3 is reloaded with the last index because the calls
                                    // above may change it.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xA0u));
                                }

                                // Before the last index the next element is fetched by index + 1.
                                // At the last index, sp+0x70 is set up from the global word plus
                                // 0xCC instead.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0));
                                bool atLast = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(16) + 1);
                                bool dispatch = true;
                                if (!atLast)
                                {
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x1FD388ul);
                                    // Register 19 gets the next index before the call. Register 16
                                    // then briefly holds the next element rather than an index,
                                    // and is reset from register 19 at the end of the pass.
                                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_003569D8(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    bool nextMissing = ctx->GetU64(16) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    // A missing next element skips the dispatch for this pass; the
                                    // current element still becomes the previous one.
                                    if (nextMissing)
                                    {
                                        dispatch = false;
                                    }
                                    else
                                    {
                                        // sub_001E3138 is called on sp+0x40 with the current
                                        // element and on sp+0x60 with the next element. These two
                                        // buffers become registers 6 and 7.
                                        ctx->SetU64(31, 0x1FD39Cul);
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_001E3138(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xA4u));
                                        ctx->SetU64(31, 0x1FD3A8ul);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001E3138(ctx, ram);
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xA4u));
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                    }
                                }
                                else
                                {
                                    // sub_001E3138 is called on sp+0x40 with the current element
                                    // and on sp+0x70 with the global word plus 0xCC; those buffers
                                    // become registers 6 and 7.
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x1FD3C8ul);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_001E3138(ctx, ram);
                                    ctx->SetS32(19, ctx->GetS32(16) + 1);
                                    ctx->SetS32(2, 0x510000);
                                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x5980u));
                                    ctx->SetU64(31, 0x1FD3E0ul);
                                    ctx->SetS32(5, ctx->GetS32(5) + 0xCC);
                                    sub_001E3138(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                                }

                                // Every dispatch through here passes the signed byte in register 8
                                // and sp+0x10 in register 9; registers 4 to 7 come from the branch
                                // taken.
                                if (dispatch)
                                {
                                    ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x1FD3FCul);
                                    ctx->SetS32(9, ctx->GetS32(29) + 0x10);
                                    sub_00353740(ctx, ram);
                                }
                            }
                        }

                        // The count is reread from sp+0x98 on each pass, and the loop runs while
                        // the next index is below it: a count of 3 visits indices 0, 1 and 2. The
                        // current element, even a zero one, becomes the previous element for the
                        // next pass.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0));
                        more = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
                    } while (more);
                }

                ctx->SetS32(2, 0x510000);
                // Register 19 holds a second global pointer. When it is zero the records are only
                // passed to sub_003C0540; otherwise they are first summed and delivered to
                // targets.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x597Cu));
                bool hasHandler = ctx->GetU64(19) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(29) + 0x40);

                if (!hasHandler)
                {
                    // Registers 3 and 5 hold the start and end words. When start is below end,
                    // compared unsigned, register 3 advances in 8-byte steps until it reaches or
                    // passes end.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!empty)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        }
                    }
                    // sub_003C0540 is called with the start word only when that word is nonzero;
                    // register 16 first gets the caller's value back from its save slot.
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
                        ctx->SetU64(31, 0x1FD4B0ul);
                        sub_003C0540(ctx, ram);
                    }
                }
                else
                {
                    // sub_0047C480 is called with sp+0x40, zero and 8. Register 18 counts the
                    // records and starts at zero.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, 8);
                    ctx->SetU64(31, 0x1FD4C8ul);
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                    // Equal start and end words mean there are no records, so the sums are skipped
                    // and register 18 stays zero.
                    if (ctx->GetU64(4) != ctx->GetU64(2))
                    {
                        ctx->SetS32(9, ctx->GetS32(29) + 0x40);
                        bool moreItems;
                        do
                        {
                            // The four 16-bit values of each 8-byte record are added to the four
                            // halfwords at sp+0x40, wrapping within 16 bits. Register 7 counts 3,
                            // 2, 1, 0 and the loop stops at -1, giving four steps. Example: a sum
                            // of 0xFFFF plus a record value of 2 gives 0x0001.
                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetS32(8, ctx->GetS32(4) + 8);
                            ctx->SetS32(6, ctx->GetS32(18) + 1);
                            ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
                            ctx->SetS32(7, 3);
                            bool moreCounters;
                            do
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(7, ctx->GetS32(7) - 1);
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(5, ctx->GetS32(5) + 2);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
                                moreCounters = ctx->GetS64(7) >= 0L;
                                ctx->SetS32(4, ctx->GetS32(4) + 2);
                            } while (moreCounters);
                            // Shifting left then arithmetic right by 16 keeps the record count as
                            // a signed 16-bit value, so 32768 records would read as -32768.
                            ctx->SetS32(2, (int)ctx->GetU32(6) << 16);
                            // The end word is reread from sp+0x14 for each record, and the loop
                            // continues until the next record address equals it exactly.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                            moreItems = ctx->GetU64(4) != ctx->GetU64(3);
                            ctx->SetS32(18, ctx->GetS32(2) >> 16);
                        } while (moreItems);
                    }

                    // Register 19 is checked again after the calls. Targets are visited only when
                    // it is nonzero and the record count is above zero.
                    bool noHandler = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                    if (!noHandler)
                    {
                        bool noCount = ctx->GetS64(18) <= 0L;
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!noCount)
                        {
                            ctx->SetU64(31, 0x1FD544ul);
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            // sub_00255890 is called on register 19, and its signed result is the
                            // highest index visited. A result below zero visits nothing; a result
                            // of 2 visits indices 0, 1 and 2.
                            sub_00255890(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noLast = ctx->GetS64(17) < 0L;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                            if (!noLast)
                            {
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                bool moreTargets;
                                do
                                {
                                    ctx->SetU64(31, 0x1FD560ul);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    // sub_00255750 gives the target for each index. A zero result
                                    // is skipped, but the index still advances.
                                    sub_00255750(ctx, ram);
                                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                                    bool noTarget = ctx->GetU64(7) == ctx->GetU64(0);
                                    ctx->SetS32(5, ctx->GetS32(29) + 0x40);
                                    if (!noTarget)
                                    {
                                        // The word at target + 0x50 points to a block. Its signed
                                        // halfword at 0x110 is added to the target address to form
                                        // register 4, and its word at 0x114 is the address called.
                                        // Registers 5 and 6 carry sp+0x40 and the record count.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x50u));
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x110u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x114u));
                                        uint target = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x1FD584ul);
                                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    }
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                    // The loop continues while the index does not exceed the
                                    // result of sub_00255890.
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(16) ? 1 : 0));
                                    moreTargets = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                } while (moreTargets);
                                // Register 3 is reloaded with the start word, since the calls may
                                // have changed it.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                            }
                        }
                    }

                    // As on the other branch, the end-word walk follows and sub_003C0540 gets the
                    // start word when it is nonzero.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!empty)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        }
                    }
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
                        ctx->SetU64(31, 0x1FD5D8ul);
                        sub_003C0540(ctx, ram);
                    }
                }
            }
        }

        // All saved registers come back from the offsets used at entry, and the 0x150-byte frame
        // is released. Control then passes to the dispatcher with the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x110u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xB0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x150);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
