/*
 * Resets and re-evaluates a structure whose address arrives in register 4 and is kept in register
 * 18. It empties the list of 8-byte entries bounded by the words at +452 and +456 and zeroes the
 * counter at +448. It then decides a result word at stack 212, which the tail copies into bit
 * value 128 of the flag word at +436. With flag bit 16 set, that result comes from sub_0016BE20's
 * count and the limit at +444. Otherwise it compares two 3-float vectors, checks the direction
 * between them, and runs a stepping loop that counts values from sub_001E2C90. Registers follow
 * the MIPS convention: 29 is the stack pointer, 31 the return address, 4–7 arguments, 2 the return
 * value, and 0 reads as zero.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0016AA38(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the method returns at
        // once, before any frame is built or any register changes.
        if (RuntimeDispatcher.CheckEntry(0x0016AA38u, ctx, ram)) return;

        // Reserves a 384-byte frame. Offsets 0–211 hold locals, 212 holds the result word, and
        // 224–383 hold the saved registers; the +384 at the end must stay paired with this.
        ctx->SetS32(29, ctx->GetS32(29) + -384);
        // Registers 16–23 and 30 are saved as 128-bit values and register 31 as 64 bits, because
        // the code below keeps values in them across calls. The restore block reads the same
        // offsets, so the two must change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(18));
        // Register 18 holds the structure address for the whole method, since register 4 is
        // overwritten with each call's arguments.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(17));
        ctx->SetS32(7, ctx->GetS32(18) + 452);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224, (ulong)ctx->GetU64(31));
        // Result word starts at 0. It becomes 1 when the checks pass, and the tail turns it into
        // bit value 128 of the flags at +436.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, ctx->GetU32(0));
        // Register 3 gets the list start (word at +452) and register 4 the list end (word at +456,
        // reached through register 7); entries are 8 bytes each.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 452));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // Unsigned start < end. When the list is already empty (start >= end), the walk loop is
        // skipped.
        ctx->SetU64(2, (ulong)(((ulong)((ulong)(ctx->GetU64(3))) < ((ulong)((ulong)(ctx->GetU64(4))))) ? 1 : 0));
        bool branchTaken_1 = (ctx->GetU64(2) == ctx->GetU64(0));

        ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
        if (!(branchTaken_1))
        {
            // The walk only advances register 3 in 8-byte steps until it is no longer below the
            // end. It touches no memory.
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            do
            {
                ctx->SetU64(2, (ulong)(((ulong)((ulong)(ctx->GetU64(3))) < ((ulong)((ulong)(ctx->GetU64(4))))) ? 1 : 0));
                branchTaken_1 = (ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(3, ctx->GetS32(3) + 8);
            }
            while (!(branchTaken_1));
        }

        // end - (end - start) gives back the start. For example, start 0x1000 and end 0x1018 give
        // register 6 = 0x18 and register 2 = 0x1000; storing that as the new end empties the list
        // but keeps its start.
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, (uint)ctx->GetU32(2));
        // The counter at +448 restarts at zero; later code adds one per counted value and reads it
        // to decide the result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 448, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
        // Bit value 16 of the flags at +436 picks the path. When clear, the vector test runs; when
        // set, sub_0016BE20 is called and its count is judged.
        ctx->SetU64(2, ctx->GetU64(2) & 16UL);
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // First float of the vector at +396, loaded here so it can be stored at stack 16
            // below.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 396));
        }
        else
        {
            ctx->SetU64(31, 0x0016AACCu);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // As before every call, register 31 is loaded with the address after the call, which
            // the callee's own return uses. sub_0016BE20 gets the structure in register 4.
            sub_0016BE20(ctx, ram);
            // The counter at +448 is re-read after the call. If it is zero, the result word (still
            // 0) goes straight to L19 and bit 128 is cleared.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 448));
            if ((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));
                goto L19;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
            // Shift by 3 and mask 1 tests flag bit value 8. When it is set, the result becomes 1
            // and bit 128 is set without the limit check.
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, (uint)ctx->GetU32(2));
                goto L18;
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 444));
            // Signed compare of the limit at +444 with the counter. A limit of -1, or a limit not
            // below the counter, gives result 1; a limit from 0 to count-1 keeps result 0. For
            // example, limit 3 with count 5 gives 0, and limit 5 with count 5 gives 1.
            ctx->SetU64(2, (ulong)(((long)((long)(ctx->GetU64(3))) < ((long)((long)(ctx->GetU64(4))))) ? 1 : 0));
            bool branchTaken_11 = (ctx->GetU64(2) == ctx->GetU64(0));

            ctx->SetS32(2, -1);
            if (!(branchTaken_11))
            {
                branchTaken_11 = (ctx->GetU64(3) != ctx->GetU64(2));

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));
                if (branchTaken_11)
                {
                    goto L19;
                }
            }

            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, (uint)ctx->GetU32(3));
            goto L18;
        }

        // This path copies two vectors to the stack: stack 16..24 from +396..404 and stack 32..40
        // from +32..40.
        ctx->SetS32(2, ctx->GetS32(18) + 396);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
        ctx->SetS32(3, ctx->GetS32(18) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)ctx->GetFpuBits(0));
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetS32(17, ctx->GetS32(29) + 32);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // Arguments for sub_00153DF0: register 4 = word at +4, registers 5 and 6 = the two stack
        // vectors, register 7 = 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, (uint)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, (uint)ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, (uint)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetU64(31, 0x0016AB68u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, (uint)ctx->GetFpuBits(1));
        sub_00153DF0(ctx, ram);
        // Both stack vectors are re-read after the call, so any values the callee wrote into them
        // are the ones used.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(21, (ulong)(((ulong)((ulong)(ctx->GetU64(2))) < ((ulong)1UL)) ? 1 : 0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        // Stack 48..56 gets the second vector minus the first, component by component.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, (uint)ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, (uint)ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, (uint)ctx->GetFpuBits(0));
        // The left/right doubleword pair copies x and y (stack 48..55) to stack 0..7 as one 64-bit
        // move. z goes to stack 8 and is then overwritten with zero, so stack 0..8 holds the
        // difference with z cleared.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 55));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 48));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)ctx->GetU32(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // Planar length sqrt(dx² + dy²); for example, dx 3 and dy 4 give 5. F4 holds the zeroed z
        // word, so the compare asks whether the length is zero.
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[4]);
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        bool branchTaken_2 = (ctx->Cop1Condition);

        ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
        if (!(branchTaken_2))
        {
            // For a nonzero length, dx and dy are multiplied by the loaded constant divided by the
            // length, so their planar length becomes that constant. A zero length skips this and
            // the division.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetFpuBits(0));
        }

        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->F[1] = Ps2Float.Abs(ctx->F[0]);
        ctx->F[2] = Ps2Float.Abs(ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        bool branchTaken_3 = (ctx->Cop1Condition);

        ctx->F[1] = Ps2Float.Abs(ctx->F[1]);
        if (!(branchTaken_3))
        {
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[4]);
            branchTaken_3 = (ctx->Cop1Condition);

            ctx->SetS32(2, 1);
            if (branchTaken_3)
            {
                goto L0;
            }

            ctx->SetS32(1, 981663744);
            ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            // CompareLt holds when the difference is below the tolerance; when it does not, the
            // branch goes to L1.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            branchTaken_3 = !(ctx->Cop1Condition);

            // The result word is still 0 here, so at L1 register 3 (0) differs from register 2 (1)
            // and flow goes to L20.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));
            if (branchTaken_3)
            {
                goto L1;
            }
        }

        ctx->SetS32(2, 1);
        // L0 stores 1 and reloads it, so the L1 compare sees 1 == 1 and continues to the search.
        L0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, (uint)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));
        ctx->SetS32(2, 1);
        L1:
        if ((ctx->GetU64(3) != ctx->GetU64(2)))
        {
            // Loads the flag word for L20, which clears bit 128 and keeps the rest.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
            goto L20;
        }

        ctx->SetU64(31, 0x0016AC7Cu);
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        // The object at stack 64 set up by sub_001E2AC0 is later passed to sub_001E2B48,
        // sub_001E2BA0 and sub_001E2C90, and to sub_001E2B20 with 2 at L17.
        sub_001E2AC0(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(2, 5308416);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        bool branchTaken_4 = !(ctx->Cop1Condition);

        // Adding 4294944416 wraps modulo 2^32, so this reads the word 22880 bytes below the
        // address in register 2. Register 30 keeps it; it supplies the bounds at +16 and +20 used
        // at L14 and is passed to sub_001C5470.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        if (!(branchTaken_4))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            branchTaken_4 = !(ctx->Cop1Condition);

            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            if (!(branchTaken_4))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if ((ctx->Cop1Condition))
                {
                    goto L2;
                }
            }
        }

        ctx->SetS32(3, 1);
        L2:
        ctx->SetS32(17, ctx->GetS32(29) + 48);
        if ((ctx->GetU64(3) != ctx->GetU64(0)))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016ACE0u);
            ctx->SetU64(23, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00248AC0(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 128);
            ctx->SetU64(31, 0x0016ACECu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00248AC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016AD00u);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00154078(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016AD0Cu);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00154378(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016AD18u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 19 keeps sub_001ED7E0's result for the pair at stack 48 and 128. A value of
            // 8 skips the whole search, and the result word keeps the 1 written at L0.
            sub_001ED7E0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 8);
            bool branchTaken_5 = (ctx->GetU64(19) == ctx->GetU64(2));

            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!(branchTaken_5))
            {
                ctx->SetU64(31, 0x0016AD30u);
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 22, the mode passed later to sub_001E2C90, starts at 0. sub_001E2948's
                // return is stored at stack 208 and compared with 16 and 32.
                sub_001E2948(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, (uint)ctx->GetU32(2));
                ctx->SetS32(2, 16);
                bool branchTaken_6 = (ctx->GetU64(3) == ctx->GetU64(2));

                ctx->SetS32(20, ctx->GetS32(29) + 208);
                if (branchTaken_6)
                {
                    // Return 16: register 22 = 2 when sub_00153DF0 returned 0 (register 21 = 1),
                    // else 4.
                    ctx->SetS32(2, 4);
                    ctx->SetS32(22, 2);
                    if ((ctx->GetU64(21) == 0UL))
                    {
                        ctx->SetU64(22, ctx->GetU64(2));
                    }

                    goto L4;
                }

                ctx->SetS32(2, 32);
                branchTaken_6 = (ctx->GetU64(3) == ctx->GetU64(2));

                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                if (branchTaken_6)
                {
                    // Return 32: register 22 = 1 when sub_00153DF0 returned 0, else 3.
                    ctx->SetS32(2, 1);
                    ctx->SetS32(22, 3);
                    if ((ctx->GetU64(21) != 0UL))
                    {
                        ctx->SetU64(22, ctx->GetU64(2));
                    }

                    goto L4;
                }

                ctx->SetU64(31, 0x0016AD78u);
                ctx->SetS32(5, ctx->GetS32(29) + 128);
                sub_001ED7E0(ctx, ram);
                // For other returns, sub_001ED7E0 runs again and its result indexes 4-byte words
                // at 4915200 + 48. For example, result 2 reads 4915200 + 56; the word read becomes
                // register 17.
                ctx->SetS32(3, 4915200);
                ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + 48);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, 1);
                bool branchTaken_7 = (ctx->GetU64(5) == ctx->GetU64(4));

                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (branchTaken_7)
                {
                    // If stack 208 holds 1 and sub_00153DF0 returned 0, L3 sees register 3 = 1,
                    // not 2, and flow goes straight to L5.
                    if (!((ctx->GetU64(21) == ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        goto L3;
                    }

                    // If stack 208 holds 1 and sub_00153DF0 returned nonzero: sub_001E28E8(1)
                    // replaces stack 208, and both stack objects go to sub_00248CE8 with the entry
                    // at 5308416 + 1952 + 3 × register 17. For example, register 17 = 4 gives
                    // offset 1964.
                    ctx->SetU64(31, 0x0016ADA8u);
                    ctx->SetS32(16, ((int)ctx->GetU32(17)) << 1);
                    sub_001E28E8(ctx, ram);
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                    ctx->SetS32(3, ctx->GetS32(3) + 1952);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0016ADC8u);
                    // Stored before the next call because register 2 does not survive it.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, (uint)ctx->GetU32(2));
                    sub_00248CE8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0016ADD4u);
                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                    sub_00248CE8(ctx, ram);
                    ctx->SetS32(2, ((int)ctx->GetU32(19)) << 1);
                    goto L5;
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                L3:
                ctx->SetS32(2, 2);
                // If stack 208 holds 2 and sub_00153DF0 returned 0, sub_001E28E8(2) replaces stack
                // 208 and both stack objects go to sub_00248CC0 with the same 3 × register 17
                // entry; otherwise nothing is done.
                branchTaken_7 = (ctx->GetU64(3) == ctx->GetU64(2));

                ctx->SetS32(2, ((int)ctx->GetU32(19)) << 1);
                if (!(branchTaken_7))
                {
                    goto L5;
                }

                ctx->SetS32(2, 1);
                branchTaken_7 = (ctx->GetU64(21) == ctx->GetU64(2));

                ctx->SetS32(2, ((int)ctx->GetU32(19)) << 1);
                if (!(branchTaken_7))
                {
                    goto L5;
                }

                ctx->SetU64(31, 0x0016AE00u);
                ctx->SetS32(4, 2);
                sub_001E28E8(ctx, ram);
                ctx->SetS32(16, ((int)ctx->GetU32(17)) << 1);
                ctx->SetS32(3, 5308416);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                ctx->SetS32(3, ctx->GetS32(3) + 1952);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0016AE24u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), (uint)ctx->GetU32(2));
                sub_00248CC0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0016AE30u);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                sub_00248CC0(ctx, ram);
                L4:
                ctx->SetS32(2, ((int)ctx->GetU32(19)) << 1);
                // L5 reuses register 21 as 3 × register 19 (register 2 holds it doubled); this is
                // the step-entry offset used at L13. For example, 5 gives 15. Register 19 then
                // points at stack 64.
                L5:
                ctx->SetS32(21, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetS32(19, ctx->GetS32(29) + 64);
                // Enters the loop at its test, so a starting position outside the bounds runs no
                // iteration.
                goto L14;

                L6:
                ctx->SetU64(31, 0x0016AE48u);
                ctx->SetS32(5, ctx->GetS32(29) + 128);
                // sub_00248C28 on stack 48 and 128 returning nonzero ends the loop at L16.
                sub_00248C28(ctx, ram);
                bool branchTaken_8 = (ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(17, ctx->GetS32(29) + 144);
                if (!(branchTaken_8))
                {
                    goto L16;
                }

                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0016AE60u);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                // sub_001C5470 gets stack 144, register 30 and stack 48. Stack 144 is then passed
                // to sub_001E2B48 with stack 64 and to sub_001E2B20 with 2.
                sub_001C5470(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0016AE70u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E2B48(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0016AE7Cu);
                ctx->SetS32(5, 2);
                sub_001E2B20(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
                ctx->SetU64(31, 0x0016AE88u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_001E2BA0 (stack 64, value at stack 208) returning 0 skips counting and goes
                // to L11.
                sub_001E2BA0(ctx, ram);
                branchTaken_8 = (ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(4, 5308416);
                if (!(branchTaken_8))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 440));
                    ctx->SetU64(31, 0x0016AE9Cu);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    // Register 16 keeps sub_0034AB58's return for 5308416 + 19760 and the word at
                    // +440. With flag bit 4 set, it is compared against register 8.
                    sub_0034AB58(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0016AEB0u);
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    // Register 8 gets sub_001E2C90's return for stack 64, the value at stack 208
                    // and mode register 22; this is the value that may be counted.
                    sub_001E2C90(ctx, ram);
                    ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
                    // With flag bit 4 set, a value is counted only if it differs from register 16.
                    // With bit 4 clear and bit 8 set, a nonzero value is recorded in the list at
                    // +452 and counted. With both clear, nothing is counted.
                    ctx->SetU64(6, ctx->GetU64(2) & 4UL);
                    bool branchTaken_9 = (ctx->GetU64(6) == ctx->GetU64(0));

                    ctx->SetU64(2, ctx->GetU64(2) & 8UL);
                    if ((branchTaken_9))
                    {
                        goto L8;
                    }

                    if ((ctx->GetU64(8) == ctx->GetU64(16)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
                        goto L12;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 448));
                    goto L10;

                    // L7 adds one to the matching entry's second word. Register 9 = 1 tells L9
                    // that no entry needs appending.
                    L7:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                    ctx->SetS32(9, 1);
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, (uint)ctx->GetU32(2));
                    goto L9;

                    L8:
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
                        goto L12;
                    }

                    branchTaken_9 = (ctx->GetU64(8) == ctx->GetU64(0));

                    ctx->SetS32(4, ctx->GetS32(18) + 452);
                    if (branchTaken_9)
                    {
                        goto L11;
                    }

                    // Entry count = (end - start) >> 3; for example, start 0x2000 and end 0x2018
                    // give 3. Register 6 is 0 here because bit 4 is clear, so the test is 0 <
                    // count.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 452));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                    ctx->SetS32(3, ctx->GetS32(3) >> 3);
                    ctx->SetU64(2, (ulong)(((long)((long)(ctx->GetU64(6))) < ((long)((long)(ctx->GetU64(3))))) ? 1 : 0));
                    branchTaken_9 = (ctx->GetU64(2) == ctx->GetU64(0));

                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(branchTaken_9))
                    {
                        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                        do
                        {
                            // Registers 5 and 6 advance together, so at L7 register 6 points at
                            // the matching entry.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            branchTaken_9 = (ctx->GetU64(2) == ctx->GetU64(8));

                            ctx->SetS32(7, ctx->GetS32(7) + 1);
                            if ((branchTaken_9))
                            {
                                goto L7;
                            }

                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                            ctx->SetU64(2, (ulong)(((long)((long)(ctx->GetU64(7))) < ((long)((long)(ctx->GetU64(3))))) ? 1 : 0));
                            branchTaken_9 = (ctx->GetU64(2) == ctx->GetU64(0));

                            ctx->SetS32(6, ctx->GetS32(6) + 8);
                        }
                        while (!(branchTaken_9));
                    }

                    L9:
                    if ((ctx->GetU64(9) == ctx->GetU64(0)))
                    {
                        // With no match, an 8-byte entry {value, 1} is built at stack 144. If end
                        // is below the word at +460, end grows by 8 and the entry is copied to the
                        // old end. Otherwise sub_001734D8 gets the list at +452, the end and the
                        // entry.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, (uint)ctx->GetU32(8));
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (uint)ctx->GetU32(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                        ctx->SetU64(2, (ulong)(((ulong)((ulong)(ctx->GetU64(5))) < ((ulong)((ulong)(ctx->GetU64(2))))) ? 1 : 0));
                        bool branchTaken_10 = (ctx->GetU64(2) == ctx->GetU64(0));

                        ctx->SetS32(2, ctx->GetS32(5) + 8);
                        if (!(branchTaken_10))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, (uint)ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 151));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 144));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(5) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(5) + 0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 448));
                            goto L10;
                        }

                        ctx->SetU64(31, 0x0016AF88u);
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_001734D8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 448));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 448));
                    }

                    L10:
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 448, (uint)ctx->GetU32(2));
                }

                L11:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
                L12:
                ctx->SetU64(2, ctx->GetU64(2) & 4UL);
                bool branchTaken_12 = (ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(2, -1);
                if (!(branchTaken_12))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 444));
                    branchTaken_12 = (ctx->GetU64(3) == ctx->GetU64(2));

                    ctx->SetS32(6, 5308416);
                    if (branchTaken_12)
                    {
                        goto L13;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 448));
                    ctx->SetU64(2, (ulong)(((long)((long)(ctx->GetU64(3))) < ((long)((long)(ctx->GetU64(2))))) ? 1 : 0));
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, (uint)ctx->GetU32(0));
                        goto L16;
                    }
                }

                ctx->SetS32(6, 5308416);
                L13:
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 1952);
                ctx->SetU64(31, 0x0016AFD4u);
                // Steps the position at stack 48 through sub_00248CC0 with the entry at 5308416 +
                // 1952 + register 21, then sets byte 50 to 1.
                ctx->SetS32(5, ctx->GetS32(21) + ctx->GetS32(6));
                sub_00248CC0(ctx, ram);
                ctx->SetS32(3, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50, (byte)((byte)ctx->GetU32(3)));
                L14:
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48));
                bool branchTaken_13 = (((long)((long)(ctx->GetU64(3)))) <= ((long)0));

                ctx->SetS32(2, 1);
                if (!(branchTaken_13))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, (ulong)(((long)((long)(ctx->GetU64(3))) < (long)((long)(ctx->GetU64(2)))) ? 1 : 0));
                    bool branchTaken_14 = (ctx->GetU64(2) == ctx->GetU64(0));

                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 49));
                    if (!(branchTaken_14))
                    {
                        branchTaken_14 = (((long)((long)(ctx->GetU64(3)))) <= ((long)0));

                        ctx->SetS32(2, 1);
                        if (branchTaken_14)
                        {
                            goto L15;
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ulong)(((long)((long)(ctx->GetU64(3))) < (long)((long)(ctx->GetU64(2)))) ? 1 : 0));
                        branchTaken_14 = (ctx->GetU64(2) != ctx->GetU64(0));

                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (branchTaken_14)
                        {
                            goto L15;
                        }
                    }

                    ctx->SetS32(2, 1);
                }

                L15:
                bool branchTaken_15 = (ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                if (branchTaken_15)
                {
                    goto L6;
                }

                L16:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 448));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));
                if ((ctx->GetU64(2) == 0UL))
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, (uint)ctx->GetU32(3));
            }

            ctx->SetS32(4, ctx->GetS32(29) + 128);
            ctx->SetU64(31, 0x0016B040u);
            ctx->SetS32(5, 2);
            // Both stack objects get sub_00248BE0 with 2, whether the loop ran or register 19 was
            // 8.
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016B04Cu);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 64);
            goto L17;
        }

        // With identical vectors, the result is 0 and only the stack 64 object is passed to
        // sub_001E2B20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, (uint)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        L17:
        ctx->SetU64(31, 0x0016B064u);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        L18:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));
        L19:
        ctx->SetS32(2, 1);
        if ((ctx->GetU64(4) != ctx->GetU64(2)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436));
            ctx->SetU64(2, ctx->GetU64(2) | 128UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 436, (uint)ctx->GetU32(2));
            goto L21;
        }

        L20:
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65407UL);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 436, (uint)ctx->GetU32(3));
        L21:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetS32(29, ctx->GetS32(29) + 384);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
