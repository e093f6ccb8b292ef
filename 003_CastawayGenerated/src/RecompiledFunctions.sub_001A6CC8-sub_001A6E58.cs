/*
 * Two routines walk twelve 64-byte slots inside an object passed in register 4. Each uses the word
 * at object+768 as the start index and the word at object+772 minus it as the count, and sends
 * each slot that qualifies through a chain of helper calls. sub_001A6CC8 first tests a word 84
 * bytes past a fixed base address and clears a byte at object+776. It then processes a slot only
 * while that byte reads zero. sub_001A6E58 instead processes a slot only while the word at base+84
 * is nonzero. Both keep registers 16–22 and 31 in a 144-byte frame, read the word at sp+0 that
 * sub_003260E8 is handed a pointer to, and leave through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled static functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Method 0x001a6cc8.
    /// </summary>
    public static void sub_001A6CC8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method returns before the stack
        // pointer or any register is changed, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x001a6cc8u, ctx, ram)) return;

        // Adding 4294967152 wraps modulo 2^32, which moves the stack pointer down by 144.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967152));
        ctx->SetS32(2, 5308416);
        // Registers 16–22 are saved as full 128-bit values at sp+32 through sp+128 in 16-byte
        // steps, and register 31 goes to sp+16. The exit sequence reads the same offsets, so both
        // sides must change together, and sp+0 is left free for the word read after sub_003260E8.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        // Register 16 becomes the fixed base address, built from register 2 plus 19376. The word
        // 84 bytes past it gates most of the work below.
        ctx->SetS32(16, unchecked((int)((uint)ctx->GetS32(2) + 19376)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        // Register 17 keeps the incoming object pointer for the whole call, because register 4 is
        // reused for arguments. Adding register 0 is how values are copied here, since register 0
        // serves as zero.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 84u))));
        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 2 is preset to zero, so a zero word at base+84 sends control straight to the
        // early exit.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isNull)
        {
            ctx->SetU64(31, 1731852UL);
            sub_002BBDF0(ctx, ram);
            // The unsigned test 0 < result turns any nonzero result of sub_002BBDF0 into 1. A zero
            // result takes the early exit.
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }

        if ((ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            // The early exit restores only register 16 here; the shared tail restores the rest.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        }
        else
        {
            // Stores the low byte of the zero register, which clears the flag byte at object+776.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 776u), (byte)(ctx->GetU32(0)));
            // The base+84 word is read again. If it is nonzero it is passed to sub_002BBD50.
            // Either way, register 3 ends with the word at object+772 for the emptiness test.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 84u))));
            if ((ctx->GetU64(4) == (ctx->GetU64(0))))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 772u))));
            }
            else
            {
                ctx->SetU64(31, 1731888UL);
                sub_002BBD50(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 772u))));
            }

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 768u))));
            // Equal words at object+768 and object+772 mean no slots are pending, so the loop is
            // skipped entirely. Register 20 is the zero-based pass counter.
            bool isEmpty = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!isEmpty)
            {
                // Register 22 takes a copy of the base, because register 16 is reused below for
                // the slot address. Register 21 holds the divisor 12.
                ctx->SetU64(22, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(21, 12);
                // Primes register 2 for the test at the top of the loop; the loop bottom reloads
                // it before every later pass.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 84u))));
                while (true)
                {
                    // While the base+84 word is nonzero, the flag byte is cleared again on every
                    // pass.
                    if ((ctx->GetU64(2) != (ctx->GetU64(0))))
                    {
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 776u), (byte)(ctx->GetU32(0)));
                    }

                    // A nonzero flag byte skips this slot. Register 3 is still loaded with the
                    // object+772 word because the loop tail needs it.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 776u)));
                    if ((ctx->GetU64(2) != (ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 772u))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 768u))));
                        // The break with code 7 runs only when register 21 is zero.
                        if ((ctx->GetU64(21) == (ctx->GetU64(0)))) RuntimeDispatcher.Break(ctx, ram, 7u);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        // Slot index = (start word + counter) mod 12. Example: start 10, counter 3
                        // gives 13, remainder 1.
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                        uint dividend = ctx->GetU32(2);
                        uint divisor = ctx->GetU32(21);
                        if (divisor == 0u)
                        {
                            // Only HI, the remainder, is read afterward.
                            ctx->LO = ulong.MaxValue;
                            ctx->HI = (ulong)(int)dividend;
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(dividend / divisor);
                            ctx->HI = (ulong)(int)(dividend % divisor);
                        }
                        ctx->SetU64(3, ctx->HI);
                        // Shifting left by 6 multiplies the remainder by 64. Remainder 1 gives
                        // offset 64. Remainders 0–11 cover object+0 through object+767, just below
                        // the start word at object+768.
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(3));
                        ctx->SetU64(31, 1731984UL);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // sub_001DC4D8 receives the object in register 4 and the slot in register
                        // 5. A zero result skips the slot.
                        sub_001DC4D8(ctx, ram);
                        if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 772u))));
                        }
                        else
                        {
                            ctx->SetU64(31, 1732000UL);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            // The result of sub_0024D730 on the slot becomes the first argument of
                            // sub_003260E8, whose second argument is the stack pointer. Register
                            // 19 keeps what sub_003260E8 returns.
                            sub_0024D730(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1732012UL);
                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                            sub_003260E8(ctx, ram);
                            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                            // The slot is skipped only when register 19 is zero and the word at
                            // sp+0 is also zero. If either is nonzero, work continues.
                            bool found = !(ctx->GetU64(19) == ctx->GetU64(0));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            bool skipped = false;
                            if (!found)
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                                {
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 772u))));
                                    skipped = true;
                                }
                            }

                            if (!skipped)
                            {
                                ctx->SetU64(31, 1732044UL);
                                // sub_001A6418 receives the object and the pass counter. Register
                                // 18 keeps its result for the sixth argument below.
                                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_001A6418(ctx, ram);
                                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 84u))));
                                bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
                                // Register 4 is preloaded with the sp+0 word, so it is ready for
                                // the test that follows even when the base+84 word is zero and the
                                // calls are bypassed.
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                if (!noTarget)
                                {
                                    ctx->SetU64(31, 1732068UL);
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_0024D628(ctx, ram);
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 84u))));
                                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                    // The arguments to sub_002BBC60 are: base+84 word, slot,
                                    // result of sub_0024D628, register 19, sp+0 word, and the
                                    // sub_001A6418 result.
                                    ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 1732096UL);
                                    ctx->SetU64(9, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    sub_002BBC60(ctx, ram);
                                    // The sp+0 word is reloaded because the call sequence
                                    // overwrote register 4.
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                }

                                // A nonzero sp+0 word is passed to sub_004525B8. Register 3 is
                                // reloaded on both branches for the loop tail.
                                if ((ctx->GetU64(4) == (ctx->GetU64(0))))
                                {
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 772u))));
                                }
                                else
                                {
                                    ctx->SetU64(31, 1732116UL);
                                    sub_004525B8(ctx, ram);
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 772u))));
                                }
                            }
                        }
                    }

                    ctx->SetS32(20, (int)((uint)ctx->GetS32(20) + 1u));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 768u))));
                    // The loop continues while counter < (word at 772 − word at 768), compared
                    // unsigned. Example: 768 holds 2 and 772 holds 5, so the difference is 3 and
                    // passes run for counters 0, 1 and 2.
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                    ctx->SetU64(3, (ulong)((ctx->GetU64(20) < ctx->GetU64(3)) ? 1 : 0));
                    if ((ctx->GetU64(3) == (ctx->GetU64(0))))
                    {
                        break;
                    }
                    // Reloads the base+84 word for the next pass's top test.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 84u))));
                }
            }

            // Restores register 16 on the path that ran the loop. The early exit restored it
            // separately.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        }

        // Restores read the same offsets the entry saves wrote.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        // Releases the 144-byte frame, matching the entry adjustment.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 144u));
        // Control continues through RuntimeDispatcher.OnReturn, using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Method 0x001a6e58.
    /// </summary>
    public static void sub_001A6E58(CpuContext* ctx, byte* ram)
    {
        // Same entry check as sub_001A6CC8; a true result returns before any frame is set up.
        if (RuntimeDispatcher.CheckEntry(0x001a6e58u, ctx, ram)) return;

        // Reserves the same 144-byte frame with the same save offsets as sub_001A6CC8, written in
        // a different order.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967152));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        // Register 18 keeps the incoming object pointer for the whole call.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 772u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 768u))));
        // Equal start and end words mean no slots are pending. Register 20 starts the pass counter
        // at zero.
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isEmpty)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(21, 12);
            // Register 22 is the fixed base address and register 21 holds the divisor 12. The
            // base+84 word primes the first test.
            ctx->SetS32(22, unchecked((int)((uint)ctx->GetS32(2) + 19376)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 84u))));
            while (true)
            {
                // A zero base+84 word skips this slot. This routine never reads or clears the flag
                // byte at object+776.
                if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 772u))));
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 768u))));
                    if ((ctx->GetU64(21) == (ctx->GetU64(0)))) RuntimeDispatcher.Break(ctx, ram, 7u);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // Slot index = (start word + counter) mod 12, taken from HI below. Example:
                    // start 11, counter 2 gives 13, remainder 1.
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                    uint dividend = ctx->GetU32(2);
                    uint divisor = ctx->GetU32(21);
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
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                    // Register 17 becomes the slot address, object + remainder × 64.
                    ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(3));
                    ctx->SetU64(31, 1732308UL);
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_001DC4D8(ctx, ram);
                    // A zero result from sub_001DC4D8 with the object and slot skips the slot.
                    if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 772u))));
                    }
                    else
                    {
                        ctx->SetU64(31, 1732324UL);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_0024D730(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1732336UL);
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_003260E8(ctx, ram);
                        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                        // The skip rule matches the first routine: register 19 zero and the sp+0
                        // word zero.
                        bool found = !(ctx->GetU64(19) == ctx->GetU64(0));
                        // Register 5 is preloaded with the pass counter for sub_001A6418.
                        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                        bool skipped = false;
                        if (!found)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                            if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                            {
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 772u))));
                                skipped = true;
                            }
                        }

                        if (!skipped)
                        {
                            ctx->SetU64(31, 1732368UL);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_001A6418(ctx, ram);
                            // Register 16 keeps the sub_001A6418 result, to be passed as the sixth
                            // argument.
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1732380UL);
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            // Unlike sub_001A6CC8, sub_0024D628 and the following call run without
                            // re-reading the base+84 word first. Register 4 simply gets a fresh
                            // read of it.
                            sub_0024D628(ctx, ram);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 84u))));
                            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1732408UL);
                            ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
                            // sub_002BBC88 receives the base+84 word, slot, result of
                            // sub_0024D628, register 19, sp+0 word and the sub_001A6418 result.
                            sub_002BBC88(ctx, ram);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                            // A nonzero sp+0 word is passed to sub_004525B8. Register 3 gets the
                            // end word on both branches.
                            if ((ctx->GetU64(4) == (ctx->GetU64(0))))
                            {
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 772u))));
                            }
                            else
                            {
                                ctx->SetU64(31, 1732428UL);
                                sub_004525B8(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 772u))));
                            }
                        }
                    }
                }

                ctx->SetS32(20, (int)((uint)ctx->GetS32(20) + 1u));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 768u))));
                // The loop continues while counter < (end word − start word), compared unsigned,
                // as in the first routine.
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetU64(3, (ulong)((ctx->GetU64(20) < ctx->GetU64(3)) ? 1 : 0));
                if ((ctx->GetU64(3) == (ctx->GetU64(0))))
                {
                    break;
                }
                // Reloads the base+84 word for the next pass's top test.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 84u))));
            }
        }

        // This routine has a single exit, so all registers including 16 are restored here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        // Releases the frame and returns through RuntimeDispatcher.OnReturn with the restored
        // register 31.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 144u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
