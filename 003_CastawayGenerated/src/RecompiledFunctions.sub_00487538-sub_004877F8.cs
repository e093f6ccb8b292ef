/*
 * Two routines that each fill one shared request block at 0x5B0000 + 8832, pass it to sub_004863B8
 * and turn the outcome into a status in register 2. They work only through the emulated registers
 * in ctx and the guest memory in ram. Both save their callee registers in a stack frame, call
 * sub_004864A8 for an entry pointer and sub_00486928 with a code (3 or 26), and return -9 when
 * that entry or its word at +4 is zero. After that they get a handle from sub_00482560 using a
 * record built at sp+16, store it as the block's first word, and pass it to sub_00482570 on every
 * later exit. When all checks pass, the result is the word at sp+48, whose address is stored at
 * block+4; sub_00486958 runs on every exit once sub_00486928 has been called.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an address in register 5 and a length in register 6. It copies the bytes that run up
    /// to the next 16-byte boundary into the block and, when bit 15 of the entry's +4 word is set,
    /// enters the handle into a 32-slot table at 0x4A0000 + 21472.
    /// </summary>
    public static void sub_00487538(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call before any register or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x00487538u, ctx, ram)) return;
        // Reserves a 224-byte frame; registers 16-23, 30 and 31 are saved into it and restored at
        // the end, so callers see them unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(17));
        // Register 22 keeps the length from register 6 and register 17 the address from register 5
        // across the calls below; adding register 0 acts as a plain copy.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(30));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(18));
        ctx->SetS32(30, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(16));
        // Register 18 points at the shared block, 0x5B0000 plus 8832, which register 30 plus 8832
        // also addresses later.
        ctx->SetS32(18, ctx->GetS32(30) + 8832);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(20));
        // Register 31 is loaded with a link value before each call; its final value comes back
        // from the saved copy at sp+208.
        ctx->SetU64(31, 4748664ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(19));
        sub_004864A8(ctx, ram);
        // Register 16 holds the entry pointer returned by sub_004864A8.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4748676ul);
        ctx->SetS32(4, 3);
        sub_00486928(ctx, ram);
        ctx->SetS32(3, 4849664);
        // A zero word here, a null entry or a zero word at entry+4 all lead to the -9 result.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21604u));
        bool hasEntry = false;
        if (!(ctx->GetU64(2) == ctx->GetU64(0) )
            && !(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            // Register 23 keeps the entry's flags word; bit 15 and bit 29 of it select branches
            // further down.
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            hasEntry = !(ctx->GetU64(23) == ctx->GetU64(0) );
            ctx->SetS32(2, 5963776);
        }

        if (!hasEntry)
        {
            ctx->SetU64(31, 4748720ul);
            sub_00486958(ctx, ram);
            ctx->SetS32(2, -9);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ctx->GetS32(2) + 14208);
            ctx->SetS32(3, 5308416);
            // Entry index is the entry's distance from the table at 0x5B0000 + 14208 divided by
            // 16, so an entry at base + 48 gives 3; it is stored at block+44.
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetS32(3, ctx->GetS32(3) + -24848);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44u, ctx->GetU32(2));
            ctx->SetS32(5, 1);
            // A request record is built at sp+16 with +4 = 1, +8 = 0 and +20 = 0x510000 - 24848;
            // its address goes to sub_00482560 in register 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(5));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
            // Only bit 15 of the flags is kept; it decides whether the handle is entered into the
            // slot table.
            ctx->SetU64(16, ctx->GetU64(23) & 32768ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(17));
            ctx->SetU64(31, 4748796ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            // Register 21 holds the handle from sub_00482560; every later exit path passes it to
            // sub_00482570.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 4);
            ctx->SetS32(2, ctx->GetS32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
            // Block+4 receives sp+48, the stack word read back as the result on full success, and
            // block+8 the constant 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
            bool noFlag = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 30 + 8832 is the block itself, so the handle becomes the block's first
            // word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8832u, ctx->GetU32(21));
            if (!noFlag)
            {
                ctx->SetS32(19, 4849664);
                ctx->SetU64(31, 4748836ul);
                // sub_004825A0 here and sub_00482580 afterwards both receive the word at 0x4A0000
                // + 21620, bracketing the slot search.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 21620u));
                sub_004825A0( ctx, ram);
                ctx->SetS32(7, 4849664);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // The slot table holds 32 words at 0x4A0000 + 21472, and a value of -1 marks a
                // free slot; slot 0 is tested first.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 21472u));
                ctx->SetS32(2, -1);
                bool cond = !(ctx->GetU64(3) == ctx->GetU64(2) );
                // Register 20 is nonzero exactly when bit 15 was set; it is stored at sp+8 for
                // sub_004863B8 and later selects the result of 0.
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8832u));
                    ctx->SetU64(16, ctx->GetU64(17) & 15ul);
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(3));
                    // Slot 0 takes the handle and the block's first word is replaced by its
                    // negation; with handle 5, slot 0 holds 5 and the block word becomes -5.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 21472u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8832u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetU64(16, ctx->GetU64(17) & 15ul);
                    // The search continues from slot 1, with byte offset index*4, so slot 31 sits
                    // at +124.
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    bool slotFound = false;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 32 ? 1 : 0));
                        bool exhausted = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                        // After slot 31 the loop stops with nothing written, and the block word
                        // stays the plain handle.
                        if (exhausted) break;

                        ctx->SetS32(3, ctx->GetS32(7) + 21472);
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, -1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        slotFound = ctx->GetU64(2) == ctx->GetU64(4);
                        // The index advances after the test, but register 5 still holds the
                        // address of the matching slot.
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                    }
                    while (!slotFound);

                    if (slotFound)
                    {
                        // This is the same exchange as for slot 0: the slot gets the handle and
                        // the block's first word gets its negation.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                    }
                }

                ctx->SetU64(31, 4748956ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 21620u));
                sub_00482580( ctx, ram);
            }
            else
            {
                // Without bit 15 no slot is claimed and register 20 is zero.
                ctx->SetU64(16, ctx->GetU64(17) & 15ul);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Head length is 0 if the address in register 17 is 16-byte aligned, else 16 minus its
            // low four bits; for 0x1003 it is 0x1000 - 0x0FF3 = 13.
            bool cond_00487a94 = !(ctx->GetU64(16) == ctx->GetU64(0) );
            ctx->SetS32(2, (int)ctx->GetU32(17) >>> 4);
            if (!cond_00487a94)
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(17) + -16);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(3));
            }

            // The head length is capped by the signed length in register 22, so address 0x1003
            // with length 5 gives 5.
            ctx->SetU64(3, (ulong)(ctx->GetS64(22) < ctx->GetS64(16) ? 1 : 0));
            ctx->SetS32(19, 536870912);
            // Bit 29 of the flags word skips the sub_00485340 call on the address and length.
            ctx->SetU64(2, ctx->GetU64(23) & ctx->GetU64(19));
            bool cond_00487ad4 = !(ctx->GetU64(2) == ctx->GetU64(0) );
            if (ctx->GetU64(3) != 0ul)
            {
                ctx->SetU64(16, ctx->GetU64(22));
            }

            if (!cond_00487ad4)
            {
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 4749032ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00485340( ctx, ram);
            }

            // Bit 29 is set in the source address before the head bytes are read.
            ctx->SetU64(17, ctx->GetU64(17) | ctx->GetU64(19));
            // Block+24 records the head length. At most 15 bytes go to block+28 onward, so they
            // stay below the index word at +44.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(16));
            // A zero or negative head length skips the copy; otherwise the do-while copies one
            // byte per pass.
            bool cond_00487b10 = ctx->GetS64(16) <= 0;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_00487b10)
            {
                ctx->SetS32(6, ctx->GetS32(18) + 28);
                do
                {
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(5));
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(5));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(16) ? 1 : 0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0) ));
            }

            // Arguments for sub_004863B8 are register 4 = 0x5B0000 + 14720, register 5 = 3 (the
            // code given to sub_00486928), register 7 = block, register 8 = 48 bytes (offsets
            // 0-47, including the index word), register 9 = 0x5B0000 + 11968, register 10 = 4, and
            // stack words sp+0 = 0 and sp+8 = bit-15 flag.
            ctx->SetS32(2, 5963776);
            ctx->SetS32(7, ctx->GetS32(30) + 8832);
            ctx->SetS32(16, ctx->GetS32(2) + 11968);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetS32(2, 5963776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(20));
            ctx->SetS32(4, ctx->GetS32(2) + 14720);
            ctx->SetS32(5, 3);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 48);
            ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 4749144ul);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004863B8( ctx, ram);
            // A negative result releases the handle, calls sub_00486958 and returns -11.
            bool cond_00487bbc = ctx->GetS64(2) >= 0;
            ctx->SetS32(2, 536870912);
            if (!cond_00487bbc)
            {
                ctx->SetU64(31, 4749160ul);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_00482570( ctx, ram);
                ctx->SetU64(31, 4749168ul);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -11);
            }
            else
            {
                // The word at 0x5B0000 + 11968, with bit 29 set in the address, is read; zero
                // gives -11 after the handle is released.
                ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(2));
                ctx->SetU64(31, 4749188ul);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00486958( ctx, ram);
                if (ctx->GetU64(16) == ctx->GetU64(0) )
                {
                    ctx->SetU64(31, 4749204ul);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00482570( ctx, ram);
                    ctx->SetS32(2, -11);
                }
                else if (!(ctx->GetU64(20) == ctx->GetU64(0) ))
                {
                    ctx->SetU64(31, 4749228ul);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00482570( ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // Otherwise the handle goes to sub_004825A0 and then sub_00482570, and the
                    // result is the word at sp+48.
                    ctx->SetU64(31, 4749244ul);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_004825A0( ctx, ram);
                    ctx->SetU64(31, 4749252ul);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00482570( ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                }
            }
        }

        // The epilogue restores the saved registers and releases the 224 bytes; the status stays
        // in register 2 and OnReturn gets the restored register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Checks two sizes, each of which must be below 1025, fills the shared block with 1056 bytes
    /// of fields and passes it to sub_004863B8 with code 26. Unlike sub_00487538 it has no slot
    /// table, and it carries on after calling sub_004869B0 when the word at 0x4A0000 + 21604 is
    /// zero.
    /// </summary>
    public static void sub_004877F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004877F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(21));
        // Inputs are kept across calls as register 23 = register 8, 21 = register 5, 20 = register
        // 9, 19 = register 7 (a size) and 16 = register 6 (a source address that may be zero).
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(20));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(19));
        ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(16));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(22));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(18));
        ctx->SetS32(22, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        ctx->SetU64(31, 4749376ul);
        // Register 17 is the shared block at 0x5B0000 + 8832.
        ctx->SetS32(17, ctx->GetS32(22) + 8832);
        sub_004864A8(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4749388ul);
        ctx->SetS32(4, 26);
        sub_00486928(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21604u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 4749412ul);
            sub_004869B0(ctx, ram);
        }

        bool hasEntry = false;
        if (!(ctx->GetU64(18) == ctx->GetU64(0) ))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0) );
            // Sizes are compared as unsigned 64-bit values, so 1025 or more fails, and so does any
            // negative size.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < 1025 ? 1 : 0));
        }

        if (!hasEntry)
        {
            ctx->SetU64(31, 4749440ul);
            sub_00486958(ctx, ram);
            ctx->SetS32(2, -9);
        }
        else
        {
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetU64(20) < 1025 ? 1 : 0));
            // Either size out of range returns -22 after sub_00486958.
            if (cond || ctx->GetU64(2) == ctx->GetU64(0) )
            {
                ctx->SetU64(31, 4749472ul);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -22);
            }
            else
            {
                // A nonzero source is passed to sub_00463750 with block+20 and the register 19
                // size; block+20 plus the 1024 maximum is block+1044, where the next field starts.
                bool hasBuffer = !(ctx->GetU64(16) == ctx->GetU64(0) );
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (!hasBuffer)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1052u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(4, ctx->GetS32(17) + 20);
                    ctx->SetU64(31, 4749508ul);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00463750( ctx, ram);
                }

                // The block fields are +12 = entry's first word, +16 = register 21, +1052 = first
                // size, +1048 = second size, +1044 = register 23, +4 = sp+48, +8 = 4 and +0 =
                // handle.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(21));
                ctx->SetS32(2, ctx->GetS32(2) + -24800);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1052u, ctx->GetU32(19));
                // This is the same request record at sp+16 as in sub_00487538, except that its +20
                // word is 0x510000 - 24800.
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(5));
                // Register 16 is reused for the block address, replacing the source pointer.
                ctx->SetS32(16, ctx->GetS32(22) + 8832);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                ctx->SetU64(31, 4749560ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                sub_00482560( ctx, ram);
                ctx->SetS32(3, 4);
                // Register 18 now holds the handle, and every later exit passes it to
                // sub_00482570.
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(29) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1048u, ctx->GetU32(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
                // sub_00485340 runs on the block with length 1056, covering offsets 0 through 1055
                // and ending with the word at +1052.
                ctx->SetS32(5, 1056);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1044u, ctx->GetU32(23));
                ctx->SetU64(31, 4749604ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
                sub_00485340( ctx, ram);
                ctx->SetS32(2, 5963776);
                ctx->SetS32(4, 5963776);
                ctx->SetS32(17, ctx->GetS32(2) + 11968);
                ctx->SetS32(4, ctx->GetS32(4) + 14720);
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                // Here sp+0 and sp+8 are both 0, register 5 = 26 matches the code given to
                // sub_00486928, and register 8 = 1056 is the full block length.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetS32(5, 26);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 1056);
                ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(10, 4);
                ctx->SetU64(31, 4749660ul);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004863B8( ctx, ram);
                // A negative result releases the handle, calls sub_00486958 and returns -11.
                bool cond_00487b9c = ctx->GetS64(2) >= 0;
                ctx->SetS32(2, 536870912);
                if (!cond_00487b9c)
                {
                    ctx->SetU64(31, 4749676ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00482570( ctx, ram);
                    ctx->SetU64(31, 4749684ul);
                    sub_00486958(ctx, ram);
                    ctx->SetS32(2, -11);
                }
                else
                {
                    // The word at 0x5B0000 + 11968, with bit 29 set in the address, decides
                    // success; zero gives -11.
                    ctx->SetU64(2, ctx->GetU64(17) | ctx->GetU64(2));
                    ctx->SetU64(31, 4749704ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_00486958( ctx, ram);
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 4749720ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00482570( ctx, ram);
                        ctx->SetS32(2, -11);
                    }
                    else
                    {
                        // On success the handle goes to sub_004825A0 and then sub_00482570, and
                        // the result is the word at sp+48.
                        ctx->SetU64(31, 4749736ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_004825A0( ctx, ram);
                        ctx->SetU64(31, 4749744ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00482570( ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    }
                }
            }
        }

        // Restores registers 16-23 and 31 and releases the 208-byte frame before OnReturn;
        // register 30 is neither saved nor changed here.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
