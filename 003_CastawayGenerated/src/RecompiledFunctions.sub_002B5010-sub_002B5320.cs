/*
 * Four routines that work on CPU register state in CpuContext and on the RAM image through
 * Ps2Memory. Each one starts with RuntimeDispatcher.CheckEntry and ends with
 * RuntimeDispatcher.OnReturn to the address in register 31. Each reserves a stack frame by
 * lowering register 29, saves the registers it reuses, and restores them before returning, with
 * the result in register 2. sub_002B5010 processes an object found at offset 576 of its argument,
 * calls helpers when a cached word differs from a fresh lookup, and returns 1. sub_002B5128 picks
 * a value from a 10-entry table by a mode word and then calls sub_0027A1D0 for a list of 20-byte
 * entries. sub_002B5270 and sub_002B5320 fetch the same record through sub_0034E240 and summarise
 * seven signed 16-bit fields in two ways: as a sum of hundreds and as a count of fields equal to
 * 1000.
 */
using Castaway.Core;
#pragma warning disable CS0162

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_002B5010 @ 0x002B5010
    public static void sub_002B5010(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before any frame is built or
        // register changed.
        if (RuntimeDispatcher.CheckEntry(0x002B5010u, ctx, ram)) return;
        // Reserves a 608-byte frame: offsets 528 to 607 hold the saved register 31 and vector
        // registers 16 to 19, and the area from offset 0 is scratch space handed to the helpers
        // below.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -608));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(16));
        // Copies the first argument into register 16 so it survives the calls that follow (adding
        // register 0, which reads as zero, makes this a plain copy); it is the base for the fields
        // at offsets 596 and 576.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
        // Register 31 is set before each call; the epilogue restores the copy saved at offset 528.
        ctx->SetU64(31, 2838580ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + 596));
        sub_002E9780(ctx, ram);
        ctx->SetS32(2, 5308416);
        // The offset 4294944436 wraps in 32-bit address arithmetic, so the word is read below the
        // base in register 2; a non-zero word is passed to sub_001F5058, and a zero word skips the
        // call.
        ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u)));
        if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(0))
        {
            ctx->SetU64(31, 2838604ul);
            sub_001F5058(ctx, ram);
            // Both branches load the same pointer from offset 576 of the argument; only the call
            // differs between them.
            ctx->SetS32(18, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576u)));
        }
        else
        {
            ctx->SetS32(18, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576u)));
        }
        // A zero pointer skips all the work below and goes to the epilogue, which still returns 1.
        bool r18IsZero = ((ulong)ctx->GetU64(18) == (ulong)ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!r18IsZero)
        {
            // Register 19 is the base for the cached word at the wrapped offset 4294940628, which
            // is read and written below.
            ctx->SetS32(19, 4849664);
            ctx->SetU64(31, 2838628ul);
            ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u)));
            sub_001E0E90(ctx, ram);
            // The result of sub_001E0E90 is kept in register 17 and compared with the cached word
            // twice.
            ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940628u)));
            bool r2EqualsR17 = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(17));
            // Register 4 is set to the frame's scratch area before the branch, so the first call
            // inside the branch receives it as its first argument.
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
            if (!r2EqualsR17)
            {
                ctx->SetS32(5, (int)((int)(ctx->GetS32(29)) + 8));
                ctx->SetU64(31, 2838656ul);
                // sub_002631B0 receives the scratch area, the address 8 bytes into it, and the
                // count 256.
                ctx->SetS32(6, 256);
                sub_002631B0(ctx, ram);
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                ctx->SetU64(31, 2838672ul);
                // sub_0033EE38 is called with the fresh lookup result, the scratch area and zero.
                ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                sub_0033EE38(ctx, ram);
                ctx->SetS32(16, 5046272);
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
                ctx->SetU64(31, 2838688ul);
                ctx->SetS32(16, (int)((int)(ctx->GetS32(16)) + -25888));
                sub_00263310(ctx, ram);
                // Register 16 is loaded before sub_00263310 and becomes the first argument of
                // sub_0027BDE0 after it; the result of sub_00263310 in register 2 becomes the
                // second argument.
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                ctx->SetU64(31, 2838700ul);
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                sub_0027BDE0(ctx, ram);
                // Re-reads the cached word so the comparison below uses its value after the calls,
                // not the value loaded before them.
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940628u)));
            }
            bool r17EqualsR2 = ((ulong)ctx->GetU64(17) == (ulong)ctx->GetU64(2));
            // This is computed before the branch, so register 16 holds the pointer plus 192 on
            // both paths.
            ctx->SetS32(16, (int)((int)(ctx->GetS32(18)) + 192));
            if (!r17EqualsR2)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, (int)((int)(ctx->GetS32(5)) + -26232));
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                ctx->SetS32(6, 12);
                ctx->SetU64(31, 2838736ul);
                // Stores the fresh result into the cached word; while the word still holds it, a
                // later run finds the two equal and skips both blocks.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294940628u, ctx->GetU32(17));
                // sub_0027CE50 is called twice with the same first argument (the pointer plus 192)
                // and 12 as the third argument; the second argument differs, though both are built
                // from the same base.
                sub_0027CE50(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                ctx->SetS32(5, (int)((int)(ctx->GetS32(5)) + -25976));
                ctx->SetU64(31, 2838756ul);
                ctx->SetS32(6, 12);
                sub_0027CE50(ctx, ram);
            }
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u)));
            bool field136IsZero = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            // Vector register 16 is restored here, before the branches, so the early exits below
            // leave it restored without passing the later restore.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
            if (field136IsZero)
            {
                // A zero word at offset 136 jumps straight to setting the result to 1.
                goto L_0027fb80;
            }
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u)));
            bool field148IsZero = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            // The result 1 is set before the branch, so the jump taken for a zero word at offset
            // 148 skips only the repeated assignment; the register restores still run.
            ctx->SetS32(2, 1);
            if (field148IsZero)
            {
                goto L_0027fbc4;
            }
            ctx->SetU64(31, 2838788ul);
            ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 188u)));
            // sub_0029B480 is called only when the words at offsets 136 and 148 are both non-zero,
            // and it receives the word at offset 188.
            sub_0029B480(ctx, ram);
        }
        // Reached when the pointer was zero or after sub_0029B480; it restores vector register 16
        // on those paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
    L_0027fb80:
        ctx->SetS32(2, 1);
    L_0027fbc4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
        // The 608-byte frame is released only after every saved register has been read back from
        // it.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 608));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    // sub_002B5128 @ 0x002B5128
    public static void sub_002B5128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002B5128u, ctx, ram)) return;
        // A 64-byte frame holds register 31 at offset 0 and vector registers 18, 17 and 16 at
        // offsets 16, 32 and 48.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 takes the second argument, a list walked in 20-byte steps, and register 17
        // takes the third, the entry count; register 18 keeps the first argument, an object read
        // at offsets 0, 28, 124 and 780.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool r16IsZero = ((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0));
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        // Work happens only when the list pointer is non-zero and the count is positive; otherwise
        // the function returns 0.
        if (!r16IsZero)
        {
            bool r17IsPositive = ((long)ctx->GetS64(17) > 0L);
            // Register 6 gets its upper half here and its lower half OR-ed in below; this value is
            // passed to sub_0027A1D0 unless a table entry replaces it.
            ctx->SetS32(6, (int)1738276864u);
            if (r17IsPositive)
            {
                goto L_0027fe54;
            }
        }
        int cond1 = 1;
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        // The condition is always true, so this path jumps to the epilogue with 0 in register 2.
        if (cond1 != 0) goto L_00280214;
    L_0027fe54:
        ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 780u)));
        ctx->SetS32(2, 300);
        bool r4Is300 = ((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(2));
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 12098ul));
        if (!r4Is300)
        {
            // Tests the mode below 301 as a signed compare; for example, 100 and 250 both take the
            // inner branch, where only 100 searches the table and 250 keeps the default.
            ctx->SetU64(2, (ulong)((long)ctx->GetS64(4) < 301 ? 1UL : 0UL));
            bool r4NotBelow301 = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(2, 100);
            if (!r4NotBelow301)
            {
                bool r4Is100 = ((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(2));
                ctx->SetS32(5, 5046272);
                if (r4Is100)
                {
                    goto L_0027feec;
                }
                int cond2 = 1;
                ctx->SetS32(8, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                // This is also always true, so a low mode other than 100 loads the object's word
                // at offset 0 and skips the search.
                if (cond2 != 0) goto L_0027fff0;
            }
            ctx->SetS32(2, 400);
            bool r4Is400 = ((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(2));
            // Mode 400 falls through to the search; any other mode above 300 except 700 skips the
            // search after loading the same word at offset 0.
            ctx->SetS32(2, 700);
            if (!r4Is400)
            {
                ctx->SetS32(5, 5046272);
                bool r4IsNot700 = ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(2));
                ctx->SetS32(8, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                if (r4IsNot700)
                {
                    goto L_0027fff0;
                }
            }
        }
    L_0027feec:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(8, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        // Register 3 walks a fixed table starting at this address, and register 7 counts the
        // entries checked.
        ctx->SetS32(3, (int)((int)(ctx->GetS32(2)) + -3976));
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(5, 5046272);
        bool cond3;
        do
        {
            // Each pass compares the signed 16-bit id at offset 4 of a 20-byte entry with the
            // mode; the counter is raised before the test, so the loop stops after the tenth
            // entry.
            bool r3IsZero = ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0));
            ctx->SetS32(7, (int)((int)(ctx->GetS32(7)) + 1));
            if (!r3IsZero)
            {
                ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u))));
                bool idMatches = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(4));
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0))));
                if (idMatches)
                {
                    // On a match, register 2 already holds the address of the matching entry.
                    goto L_00280008;
                }
            }
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(7) < 10UL ? 1UL : 0UL));
            cond3 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + 20));
        } while (cond3);
        // If none of the 10 entries matches, register 2 is left at 0, so register 6 keeps its
        // default.
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
    L_00280008:
        bool r2IsZero = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        if (!r2IsZero)
        {
            // The word at offset 8 of the matched entry replaces the default in register 6.
            ctx->SetS32(6, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
        }
    L_0027fff0:
        bool r8IsZero = ((ulong)ctx->GetU64(8) == (ulong)ctx->GetU64(0));
        // Every path arrives with register 5 holding the same base, so this produces one fixed
        // address, used as the second argument of the first call.
        ctx->SetS32(5, (int)((int)(ctx->GetS32(5)) + -11544));
        if (!r8IsZero)
        {
            // sub_0027A1D0 runs only when the object's words at offsets 0 and 28 are both
            // non-zero; the word at offset 28 is the first argument, the word at offset 124 the
            // fourth, and 0 the fifth.
            ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u)));
            if (!((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0)))
            {
                ctx->SetS32(7, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u)));
                ctx->SetU64(31, 2839044ul);
                ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                sub_0027A1D0(ctx, ram);
            }
        }
        // The loop below counts register 17 down to zero while register 16 advances 20 bytes per
        // entry.
        bool r17IsNotPositive = ((long)ctx->GetS64(17) <= 0L);
        ctx->SetS32(2, 1);
        if (!r17IsNotPositive)
        {
            bool cond4;
            do
            {
                if ((ulong)ctx->GetU64(16) != (ulong)ctx->GetU64(0))
                {
                    // An entry is used only when the list pointer and its word at offset 16 are
                    // both non-zero; that word becomes the second argument and the entry's word at
                    // offset 8 becomes the third.
                    ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                    if ((ulong)ctx->GetU64(5) != (ulong)ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                        bool loadedIsZero = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                        ctx->SetS32(6, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        if (!loadedIsZero)
                        {
                            // The object's words at offsets 0 and 28 are re-read for every entry,
                            // so each call sees their current values.
                            ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u)));
                            if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(0))
                            {
                                ctx->SetS32(7, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u)));
                                ctx->SetU64(31, 2839112ul);
                                ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                sub_0027A1D0(ctx, ram);
                            }
                        }
                        // The count drops by one on every path through the body; for example, a
                        // count of 3 with the list at address A visits A, A+20 and A+40.
                        ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + -1));
                    }
                    else
                    {
                        ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + -1));
                    }
                }
                else
                {
                    ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + -1));
                }
                cond4 = !((ulong)ctx->GetU64(17) == (ulong)ctx->GetU64(0));
                ctx->SetS32(16, (int)((int)(ctx->GetS32(16)) + 20));
            } while (cond4);
            // Returns 1 once the list has been walked.
            ctx->SetS32(2, 1);
        }
    L_00280214:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    // sub_002B5270 @ 0x002B5270
    public static void sub_002B5270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002B5270u, ctx, ram)) return;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -16));
        // The lookup argument is the base 5308416 plus 19376 plus 200; sub_002B5320 builds the
        // same value.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 19376));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2839176ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 200));
        // sub_0034E240 leaves its result in register 2; a zero result makes this function return
        // 0.
        sub_0034E240(ctx, ram);
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        bool resultIsZero = ((ulong)ctx->GetU64(6) == (ulong)ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (!resultIsZero)
        {
            // Every division below uses this 100 in register 2 as its divisor, so only the
            // ordinary branch of each division block runs.
            ctx->SetS32(2, 100);
            ctx->SetS32(3, 100);
            if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetS32(5, 100);
            // Seven signed 16-bit fields, at offsets 124, 126, 128, 130, 136, 140 and 142, are
            // each divided by 100, and the quotients are summed into register 2.
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 126u))));
            ctx->SetS32(9, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 130u))));
            {
                // Division truncates toward zero, as C# int division does: 250 gives 2, -150 gives
                // -1, and 99 gives 0.
                int numw0 = ctx->GetS32(4);
                int divw0 = ctx->GetS32(2);
                if (divw0 == 0)
                {
                    ctx->LO = (ulong)(numw0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numw0;
                }
                else if (numw0 == unchecked((int)0x80000000) && divw0 == -1)
                {
                    ctx->LO = 0xffffffff80000000;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(numw0 / divw0);
                    ctx->HI = (ulong)(numw0 % divw0);
                }
            }
            ctx->SetS32(10, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 128u))));
            ctx->SetS32(7, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 140u))));
            ctx->SetS32(8, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 142u))));
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 136u))));
            // Loads the last field through register 6 and overwrites that pointer in the same
            // step, so every other field has to be read before this load.
            ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 124u))));
            // Each quotient is moved out of LO into its own register before the next division
            // overwrites LO.
            ctx->SetU64(4, (ulong)(ctx->LO));
            {
                int numw0 = ctx->GetS32(9);
                int divw0 = ctx->GetS32(2);
                if (divw0 == 0)
                {
                    ctx->LO = (ulong)(numw0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numw0;
                }
                else if (numw0 == unchecked((int)0x80000000) && divw0 == -1)
                {
                    ctx->LO = 0xffffffff80000000;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(numw0 / divw0);
                    ctx->HI = (ulong)(numw0 % divw0);
                }
            }
            ctx->SetU64(9, (ulong)(ctx->LO));
            {
                int numw0 = ctx->GetS32(10);
                int divw0 = ctx->GetS32(2);
                if (divw0 == 0)
                {
                    ctx->LO = (ulong)(numw0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numw0;
                }
                else if (numw0 == unchecked((int)0x80000000) && divw0 == -1)
                {
                    ctx->LO = 0xffffffff80000000;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(numw0 / divw0);
                    ctx->HI = (ulong)(numw0 % divw0);
                }
            }
            // The additions run one step behind the divisions, so a quotient is added only after
            // it has been taken out of LO.
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(uint)(ctx->GetU64(9))));
            ctx->SetU64(10, (ulong)(ctx->LO));
            {
                int numw0 = ctx->GetS32(7);
                int divw0 = ctx->GetS32(2);
                if (divw0 == 0)
                {
                    ctx->LO = (ulong)(numw0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numw0;
                }
                else if (numw0 == unchecked((int)0x80000000) && divw0 == -1)
                {
                    ctx->LO = 0xffffffff80000000;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(numw0 / divw0);
                    ctx->HI = (ulong)(numw0 % divw0);
                }
            }
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(uint)(ctx->GetU64(10))));
            ctx->SetU64(7, (ulong)(ctx->LO));
            {
                int numw0 = ctx->GetS32(8);
                int divw0 = ctx->GetS32(2);
                if (divw0 == 0)
                {
                    ctx->LO = (ulong)(numw0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numw0;
                }
                else if (numw0 == unchecked((int)0x80000000) && divw0 == -1)
                {
                    ctx->LO = 0xffffffff80000000;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(numw0 / divw0);
                    ctx->HI = (ulong)(numw0 % divw0);
                }
            }
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(uint)(ctx->GetU64(7))));
            ctx->SetU64(8, (ulong)(ctx->LO));
            {
                int numw0 = ctx->GetS32(5);
                int divw0 = ctx->GetS32(2);
                if (divw0 == 0)
                {
                    ctx->LO = (ulong)(numw0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numw0;
                }
                else if (numw0 == unchecked((int)0x80000000) && divw0 == -1)
                {
                    ctx->LO = 0xffffffff80000000;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(numw0 / divw0);
                    ctx->HI = (ulong)(numw0 % divw0);
                }
            }
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(uint)(ctx->GetU64(8))));
            ctx->SetU64(5, (ulong)(ctx->LO));
            {
                int numw0 = ctx->GetS32(6);
                int divw0 = ctx->GetS32(2);
                if (divw0 == 0)
                {
                    ctx->LO = (ulong)(numw0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numw0;
                }
                else if (numw0 == unchecked((int)0x80000000) && divw0 == -1)
                {
                    ctx->LO = 0xffffffff80000000;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(numw0 / divw0);
                    ctx->HI = (ulong)(numw0 % divw0);
                }
            }
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(uint)(ctx->GetU64(5))));
            ctx->SetU64(6, (ulong)(ctx->LO));
            // For example, fields of 250, -150, 99 and 1000 with three zeros give 2 - 1 + 0 + 10 =
            // 11 in register 2.
            ctx->SetS32(2, (int)((int)(ctx->GetS32(4)) + (int)(uint)(ctx->GetU64(6))));
        }
        // Only register 31 was saved, so the epilogue restores it and releases the 16-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    // sub_002B5320 @ 0x002B5320
    public static void sub_002B5320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002B5320u, ctx, ram)) return;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -16));
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 19376));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2839352ul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 200));
        // Fetches the same record as sub_002B5270, through the same call and argument.
        sub_0034E240(ctx, ram);
        ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        bool resultIsZero = ((ulong)ctx->GetU64(8) == (ulong)ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (!resultIsZero)
        {
            // Each of the seven fields is sign-extended, XOR-ed with 1000 and tested for being
            // below 1, which gives 1 only when the field is exactly 1000; the flags are summed, so
            // the result counts matching fields from 0 to 7.
            ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 126u))));
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 130u))));
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 128u))));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1000UL));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) ^ 1000UL));
            ctx->SetS32(7, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 140u))));
            // For example, 1000 XOR 1000 is 0, which is below 1 and gives 1; 999 XOR 1000 is 15,
            // and a negative field sign-extends to a huge unsigned value, so both give 0.
            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) < 1UL ? 1U : 0U));
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) < 1UL ? 1U : 0U));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) ^ 1000UL));
            ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 142u))));
            // The flag for offset 130 is added before register 3 is reused for the field at offset
            // 124.
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(uint)(ctx->GetU64(3))));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(5) < 1UL ? 1U : 0U));
            ctx->SetU64(7, (ulong)(ctx->GetU64(7) ^ 1000UL));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 136u))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(uint)(ctx->GetU64(5))));
            ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(7) < 1UL ? 1U : 0U));
            ctx->SetU64(6, (ulong)(ctx->GetU64(6) ^ 1000UL));
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 124u))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(uint)(ctx->GetU64(7))));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(6) < 1UL ? 1U : 0U));
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) ^ 1000UL));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(uint)(ctx->GetU64(6))));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(4) < 1UL ? 1U : 0U));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) ^ 1000UL));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(uint)(ctx->GetU64(4))));
            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) < 1UL ? 1U : 0U));
            // For example, fields of 1000, 1000 and 500 with four zeros give a count of 2, while
            // the same record adds 10 + 10 + 5 = 25 to the sum in sub_002B5270.
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(uint)(ctx->GetU64(3))));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

}
