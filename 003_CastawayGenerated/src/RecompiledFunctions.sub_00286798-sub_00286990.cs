/*
 * Builds, releases and dispatches over global data, working on a CPU register file and a flat RAM
 * image, with register 29 used as the stack pointer and register 31 as the return address.
 * sub_00286798 first calls sub_002868C0 to clear any existing table, then gets a count n from
 * sub_001451D0. It stores the result of sub_003C0418(n * 8) as the table pointer at 0x4A0000 -
 * 26804 and fills its 2n word slots with sub_004127D8 results drawn from two word arrays.
 * sub_002868C0 walks the same 2n slots, so it needs sub_001451D0 to return the same n as at build
 * time. sub_00286990 compares its second argument against a chain of constants and calls the
 * handler for the first comparison that returns 0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes no register arguments; its inputs come from globals and from sub_001451D0. It rebuilds
    /// the table, then stores one more sub_004127D8 result in the word at 0x4A0000 - 26800,
    /// directly after the table pointer. Registers 16 to 21 and 31 are saved in a 112-byte frame
    /// and restored before returning, so callers see them unchanged.
    /// </summary>
    public static void sub_00286798(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00286798, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // Register 16 holds 0x4A0000, the base for the table pointer. It is copied into register
        // 20, which keeps it across the calls and through both fill loops.
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 17 is the slot index for the first loop and starts at 0.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the address just past each call site before the call, so the
        // callee's OnReturn resumes here. The same pattern repeats before every call below.
        ctx->SetU64(31, 0x2867C8);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002868C0(ctx, ram);
        ctx->SetU64(31, 0x2867D0);
        // sub_001451D0 returns the count n in register 2, and it is kept in register 18 for both
        // loops. Example: n = 5 gives a 40-byte request and 10 slots.
        sub_001451D0(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2867DC);
        // The size in register 4 is n shifted left by 3, which is n * 8 bytes, room for two halves
        // of n words each.
        ctx->SetS32(4, (int)(ctx->GetU32(18) << 3));
        sub_003C0418(ctx, ram);
        // 4294940492u wraps to -26804 in 32-bit arithmetic, so the returned pointer lands at
        // 0x4A0000 - 26804, the word that sub_002868C0 reads and clears.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294940492u, ctx->GetU32(2));
        // With n == 0 both loops are skipped, but the table pointer is still stored.
        if (!(ctx->GetU64(18) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(19, 5767168);
            // Register 16 walks a word array at 0x4B0000 - 25048, and each word becomes register 5
            // for sub_004127D8.
            ctx->SetS32(16, ctx->GetS32(2) + -25048);
            bool more;
            do
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // Every call in both loops passes the same first argument, 0x580000 + 21856, with
                // registers 6 and 7 zeroed; only register 5 changes.
                ctx->SetS32(4, ctx->GetS32(19) + 21856);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x286804);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                // The table pointer is re-read from memory after each call rather than held in a
                // register.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294940492u)));
                // The byte offset uses the index from before the increment on the next line, while
                // the loop test uses the incremented value. With n = 3, slots 0, 1 and 2 are
                // written, and the loop stops once register 17 reaches 3.
                ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                // The comparison is unsigned and 64-bit, so the count is treated as unsigned.
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) < ctx->GetU64(18) ? 1u : 0u));
                more = !(ctx->GetU64(4) == ctx->GetU64(0));
                // The call's result in register 2 goes into the slot computed above. The exit
                // decision was already taken, so this store does not affect it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            } while (more);
        }
        // The zero test is taken before register 17 is reset, so both tests use the same n. The
        // reset index then counts the second half.
        bool secondEmpty = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!secondEmpty)
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(21, 5767168);
            // The second source array starts at 0x4B0000 - 24888, which is 160 bytes (40 words)
            // after the first.
            ctx->SetS32(19, ctx->GetS32(2) + -24888);
            // Register 16 now holds the byte offset n * 4, so this loop writes slots n through 2n
            // - 1. Example: n = 3 writes byte offsets 12, 16 and 20 from the table pointer.
            ctx->SetS32(16, (int)(ctx->GetU32(18) << 2));
            bool more;
            do
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(4, ctx->GetS32(21) + 21856);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x286854);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294940492u)));
                ctx->SetS32(19, ctx->GetS32(19) + 4);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) < ctx->GetU64(18) ? 1u : 0u));
                // Each slot address is the table pointer plus the running byte offset, and
                // register 16 advances by 4 after the store.
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                more = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (more);
        }
        // Register 5 is formed from a high constant ORed with 2804, and register 4 is 0x580000 +
        // 32008. These set up a final sub_004127D8 call whose result is kept outside the table.
        ctx->SetS32(5, 532152320);
        ctx->SetS32(4, 5767168);
        ctx->SetS32(4, ctx->GetS32(4) + 32008);
        ctx->SetU64(5, ctx->GetU64(5) | 2804);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x286890);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(3, 4849664);
        // The saved registers are restored from the frame. Register 2 is not among them, so it
        // still holds the last call's result for the store below.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 4294940496u wraps to -26800, which places the result one word after the table pointer;
        // sub_002868C0 clears this word as well.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294940496u, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control returns through the dispatcher to the address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the table built by sub_00286798. When the pointer at 0x4A0000 - 26804 is non-zero,
    /// it calls sub_001451D0 again for n and visits 2n slots. When the pointer is zero, neither
    /// that pointer nor the word after it is touched.
    /// </summary>
    public static void sub_002868C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002868C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // Register 19 keeps 0x4A0000 so the table pointer can be re-read after each call.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940492u)));
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x2868F4);
            // Register 17 is the slot index and starts at 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001451D0(ctx, ram);
            // The slot count is 2n, matching the two halves written by sub_00286798.
            ctx->SetS32(18, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(20, 4849664);
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940492u)));
                bool more;
                do
                {
                    // Register 16 keeps the current slot's byte offset so the slot can be found
                    // again after the call, once the table pointer has been re-read.
                    ctx->SetS32(16, (int)(ctx->GetU32(17) << 2));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    // Zero slots are skipped. A non-zero slot is passed in register 4 to
                    // sub_004525B8 and then set to 0, so a second pass finds nothing to pass on.
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x286924);
                        sub_004525B8(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940492u)));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(18) ? 1u : 0u));
                    more = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 2 is refreshed with the table pointer for the next pass, after the
                    // loop test has already been computed.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940492u)));
                } while (more);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940492u)));
            // Both branches end by zeroing the pointer; only a non-zero pointer is handed to
            // sub_003C0540 first.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294940492u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x286950);
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294940492u, ctx->GetU32(0));
            }
            // The word after the table pointer, filled by sub_00286798's final call, is handled
            // like a slot: it is passed to sub_004525B8 if non-zero, then cleared.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294940496u)));
            // Register 16 is restored here and again after the call, so it holds the saved value
            // on both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x28696C);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294940496u, ctx->GetU32(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
        }
        else
        {
            // With no table, only the frame is unwound, and the word at 0x4A0000 - 26800 is left
            // as it is.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes three arguments in registers 4, 5 and 6, which are kept in registers 17, 16 and 18
    /// across calls. It compares register 5 against constants at 0x4C0000 plus an offset and runs
    /// the handler for the first comparison that returns 0. Most handlers receive the first and
    /// third arguments. If no comparison returns 0, no handler runs.
    /// </summary>
    public static void sub_00286990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00286990, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // The first comparison relies on register 5 still holding the incoming second argument.
        // Each later comparison reloads it from register 16 before its call.
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2869BC);
        ctx->SetS32(4, ctx->GetS32(4) + 24424);
        sub_0047C808(ctx, ram);
        // Register 4 is reset to the 0x4C0000 base after each comparison. Each branch then either
        // loads its handler's arguments or adds the next offset.
        ctx->SetS32(4, 4980736);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2869D0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00286BD0(ctx, ram);
            // Register 16 is restored inside every branch, while registers 17, 18 and 31 are
            // restored at the common exit.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2869E4);
            ctx->SetS32(4, ctx->GetS32(4) + 24432);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, 4980736);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2869F8);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00286FF0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x286A0C);
                ctx->SetS32(4, ctx->GetS32(4) + 24448);
                sub_0047C808(ctx, ram);
                ctx->SetS32(4, 4980736);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x286A20);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00287978(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x286A34);
                    ctx->SetS32(4, ctx->GetS32(4) + 24464);
                    sub_0047C808(ctx, ram);
                    ctx->SetS32(4, 4980736);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x286A48);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_002881D8(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x286A5C);
                        ctx->SetS32(4, ctx->GetS32(4) + 24480);
                        sub_0047C808(ctx, ram);
                        ctx->SetS32(4, 4980736);
                        // A match on the constant at 0x4C0000 + 24480 calls no handler and only
                        // unwinds, and so does the next match, at offset 24504.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x286A70);
                            ctx->SetS32(4, ctx->GetS32(4) + 24504);
                            sub_0047C808(ctx, ram);
                            ctx->SetS32(4, 4980736);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x286A84);
                                ctx->SetS32(4, ctx->GetS32(4) + 24528);
                                sub_0047C808(ctx, ram);
                                ctx->SetS32(4, 4980736);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x286A98);
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_00288328(ctx, ram);
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                }
                                else
                                {
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(4, ctx->GetS32(4) + 24544);
                                    ctx->SetU64(31, 0x286AB0);
                                    // This constant is compared with sub_0047CBB0 and a third
                                    // argument of 12 instead of with sub_0047C808. A zero result
                                    // passes all three arguments, including the second, to
                                    // sub_00287228.
                                    ctx->SetS32(6, 12);
                                    sub_0047CBB0(ctx, ram);
                                    ctx->SetS32(4, 4980736);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x286AC8);
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                        sub_00287228(ctx, ram);
                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                    }
                                    else
                                    {
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x286ADC);
                                        ctx->SetS32(4, ctx->GetS32(4) + 24560);
                                        sub_0047C808(ctx, ram);
                                        ctx->SetS32(4, 4980736);
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x286AF0);
                                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                            sub_00287438(ctx, ram);
                                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                        }
                                        else
                                        {
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x286B04);
                                            ctx->SetS32(4, ctx->GetS32(4) + 24576);
                                            sub_0047C808(ctx, ram);
                                            ctx->SetS32(4, 4980736);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x286B18);
                                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                                sub_00287600(ctx, ram);
                                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                            }
                                            else
                                            {
                                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x286B2C);
                                                // Register 4 was reset after the previous
                                                // comparison, so it becomes 0x4C0000 + 24392 here.
                                                // The non-match branch resets it again because this
                                                // path skips the usual reset.
                                                ctx->SetS32(4, ctx->GetS32(4) + 24392);
                                                sub_0047C808(ctx, ram);
                                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                                {
                                                    // On a match, sub_00294658 and then sub_00294018
                                                    // (with register 5 = 1) run on the first argument.
                                                    // After that, the third argument is compared with
                                                    // the constant at 0x4C0000 + 24592, and sub_002946C0
                                                    // runs only when that comparison is non-zero.
                                                    ctx->SetU64(31, 0x286B3C);
                                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                    sub_00294658(ctx, ram);
                                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x286B48);
                                                    ctx->SetS32(5, 1);
                                                    sub_00294018(ctx, ram);
                                                    ctx->SetS32(4, 4980736);
                                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x286B58);
                                                    ctx->SetS32(4, ctx->GetS32(4) + 24592);
                                                    sub_0047C808(ctx, ram);
                                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                                    {
                                                        ctx->SetU64(31, 0x286B68);
                                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                        sub_002946C0(ctx, ram);
                                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                                    }
                                                }
                                                else
                                                {
                                                    ctx->SetS32(4, 4980736);
                                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x286B7C);
                                                    ctx->SetS32(4, ctx->GetS32(4) + 24600);
                                                    sub_0047C808(ctx, ram);
                                                    ctx->SetS32(4, 4980736);
                                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                                    {
                                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x286B90);
                                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                                        sub_00293B40(ctx, ram);
                                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                                    }
                                                    else
                                                    {
                                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x286BA4);
                                                        ctx->SetS32(4, ctx->GetS32(4) + 24616);
                                                        sub_0047C808(ctx, ram);
                                                        // Register 16 is restored before the last test, so
                                                        // both outcomes leave it restored. A non-zero result
                                                        // here ends the chain with no handler.
                                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                                        {
                                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                            ctx->SetU64(31, 0x286BB8);
                                                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                                            sub_00287748(ctx, ram);
                                                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Every branch meets here to restore registers 17, 18 and 31 and to release the 64-byte
        // frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
