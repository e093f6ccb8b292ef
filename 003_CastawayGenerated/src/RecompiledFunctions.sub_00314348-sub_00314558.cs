/*
 * Two routines walk the same structure: a table of 64 word slots at the address passed in register
 * 4, where each nonzero slot starts a chain linked through each element's first word. Registers
 * live in ctx and guest memory in ram. Both routines keep a three-word cursor {table base, slot
 * index, current element} in their stack frame, build an end cursor {base, 64, 0}, and run a loop
 * body until all three words match it. For each element whose word at offset 84 is nonzero,
 * sub_00314348 takes the value returned by sub_003C03B0, writes into it and stores it at offset
 * 92. For the same elements, sub_00314558 passes the word at offset 92 to two calls and then
 * zeroes it.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the table address in register 4, visits every element reachable from the 64 slots, and
    /// returns through RuntimeDispatcher.OnReturn with registers 16–23 and 31 restored.
    /// </summary>
    public static unsafe void sub_00314348(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, nothing below
        // runs: no frame is made and no register is saved.
        if (RuntimeDispatcher.CheckEntry(0x00314348u, ctx, ram))
        {
            return;
        }

        // Reserves a 208-byte frame: registers 16–23 go to sp+80..sp+192 and register 31 to sp+64,
        // while sp+0..sp+56 hold four 12-byte cursor copies at sp+0, sp+16, sp+32 and sp+48.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        // Register 19 points at the end cursor at sp+48, so the later store through it at offset 4
        // writes the end index at sp+52.
        ctx->SetS32(19, ctx->GetS32(29) + 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        // Adding register 0, which always reads zero on this CPU, copies the table address into
        // register 20, which survives the calls below.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // These zero stores and the base store at sp+32 set up the scan cursor {table, 0, 0} at
        // sp+32; the live cursor at sp+0 gets its base later, by copy at label_L2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(20));
        // The constant condition always jumps to label_L1, so slot 0, already read into register
        // 2, is tested before any increment.
        const bool signedLt127 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        if (signedLt127)
        {
            goto label_L1;
        }

    label_L0:
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        bool signedLt134 = ctx->GetS64(2) < 64L;
        ctx->SetU64(2, signedLt134 ? 1u : 0u);
        bool eq138 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        if (eq138)
        {
            goto label_L2;
        }
        // Reads slot i at base + 4*i; for example, index 5 reads the word at base+20.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    label_L1:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            goto label_L0;
        }

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
    label_L2:
        ctx->SetS32(2, 5111808);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(4));
        // Registers 23, 22 and 21 keep fixed values for the whole loop: 23 is written into each
        // new block at offset 8, 22 supplies the 1 used by the cursor comparison, and 21 is the
        // base of the first argument to sub_003E25E0.
        ctx->SetS32(23, ctx->GetS32(2) + -20384);
        ctx->SetS32(22, 1);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        // Entering at the loop test means an empty table, whose cursor already equals {table, 64,
        // 0}, runs the body zero times.
        const bool signedLt190 = true;
        ctx->SetS32(21, 5767168);
        if (signedLt190)
        {
            goto label_L6;
        }

    label_L3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
        bool eq198 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        if (!eq198)
        {
            // Register 31 is overwritten before each call, which is why its entry value was saved
            // at sp+64.
            ctx->SetU64(31, 3228700u);
            ctx->SetS32(4, 16);
            // Called with 16 in register 4; its result in register 2 is kept in register 16 and
            // used as an address for the stores below.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetU64(31, 3228716u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463538(ctx, ram);
            // Offsets 12 (the current element) and 8 (register 23) are written after sub_00463538
            // returns, so they hold these values whatever that call stored there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(23));
            ctx->SetS32(4, ctx->GetS32(21) + -20432);
            ctx->SetU64(31, 3228740u);
            // The block is linked into the element at offset 92 before sub_003E25E0 runs with the
            // constant in register 4 and the block in register 5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92u, ctx->GetU32(16));
            sub_003E25E0(ctx, ram);
            // The element is read again from sp+8 because register 2 was overwritten by the calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        }

        // Advance step with register 4 pointing at the live cursor at sp+0: a nonzero current
        // element's first word becomes the next element in its chain.
        bool eq246 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!eq246)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            bool ne252 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            if (!ne252)
            {
                // When a chain ends, the index moves past the finished slot, for example from 7 to
                // 8, and the slot scan below resumes there.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            bool ne270 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // A nonzero next element keeps the same slot and goes straight to the end test,
            // carrying end index 64 in register 2.
            ctx->SetS32(2, 64);
            if (ne270)
            {
                goto label_L7;
            }
        }

        // Scans for the next nonempty slot from the stored index; an index of 64 or more skips the
        // scan and leaves the element zero, which matches the end cursor.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        bool signedLt278 = ctx->GetS64(3) < 64L;
        ctx->SetU64(2, signedLt278 ? 1u : 0u);
        bool eq284 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        if (!eq284)
        {
            const bool signedLt288 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            if (signedLt288)
            {
                goto label_L5;
            }

        label_L4:
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
            bool signedLt296 = ctx->GetS64(2) < 64L;
            ctx->SetU64(2, signedLt296 ? 1u : 0u);
            bool eq300 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 64);
            if (eq300)
            {
                goto label_L7;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        label_L5:
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                goto label_L4;
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        }

    label_L6:
        ctx->SetS32(2, 64);

    label_L7:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
        // The cursors are compared field by field: index sp+4 against sp+20, then element sp+8
        // against sp+24, then base sp+0 against sp+16; any mismatch leaves register 4 at 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        bool ne400 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!ne400)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            bool ne408 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Register 2 is register 4 XOR 1, so 1 means continue and 0 means stop; for example, a
            // matching index but a different element gives 0 ^ 1 = 1.
            ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
            if (ne408)
            {
                goto label_L8;
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Register 4 becomes 1, copied from register 22, only when all three words match,
            // which makes register 2 zero and ends the loop.
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
            if (ctx->GetU64(3) != 0UL)
            {
                ctx->SetU64(4, ctx->GetU64(0));
            }
        }

        ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);

    label_L8:
        bool ne460 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 18 is loaded with the current element before the branch, so the body at
        // label_L3 works on it.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        if (ne460)
        {
            goto label_L3;
        }

        // Restores registers 16–23 and 31 from the frame, releases the 208 bytes and passes the
        // saved return address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same cursor walk over the table in register 4, but for each element whose offset-84
    /// word is nonzero it passes the word at offset 92 to sub_003E2610 and sub_003C0480, then
    /// zeroes that field.
    /// </summary>
    public static unsafe void sub_00314558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00314558u, ctx, ram))
        {
            return;
        }

        // The 176-byte frame saves registers 16–21 at sp+80..sp+160 and register 31 at sp+64; the
        // cursor layout at sp+0 through sp+56 matches sub_00314348.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(29) + 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // Register 18 keeps the table address across calls, and register 17 points at the end
        // cursor, so the store through it at offset 4 sets sp+52.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(18));
        // Same slot scan as in sub_00314348: it finds the first nonzero word among the 64 slots
        // and leaves it at sp+40 with its index at sp+36.
        const bool signedLt127 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        if (signedLt127)
        {
            goto label_L1;
        }

    label_L0:
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        bool signedLt134 = ctx->GetS64(2) < 64L;
        ctx->SetU64(2, signedLt134 ? 1u : 0u);
        bool eq138 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        if (eq138)
        {
            goto label_L2;
        }
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    label_L1:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            goto label_L0;
        }

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
    label_L2:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        // Register 21 supplies the 1 for the cursor comparison, register 20 the end index 64, and
        // register 19 the base of the first argument to sub_003E2610.
        ctx->SetS32(21, 1);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
        ctx->SetS32(20, 64);
        const bool signedLt190 = true;
        ctx->SetS32(19, 5767168);
        if (signedLt190)
        {
            goto label_L6;
        }

    label_L3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        bool eq198 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        if (!eq198)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetU64(31, 3229224u);
            // Register 4 is computed the same way sub_00314348 computes its first argument to
            // sub_003E25E0, and register 5 carries the value stored at offset 92.
            ctx->SetS32(4, ctx->GetS32(19) + -20432);
            sub_003E2610(ctx, ram);
            ctx->SetU64(31, 3229232u);
            // Offset 92 is read again from memory rather than taken from register 5, whose value
            // after sub_003E2610 is not relied on.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            sub_003C0480(ctx, ram);
            // Zeroing offset 92 after both calls means a later pass over this element passes zero
            // instead of the old value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        }

        // Advances along the chain through the element's first word and increments the index at
        // sp+4 when the chain ends.
        bool eq246 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!eq246)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            bool ne252 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            if (!ne252)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            bool ne270 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The end index is set from register 20 at label_L7, so unlike sub_00314348, this path
            // does not need register 2 to carry 64.
            if (ne270)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                goto label_L7;
            }
        }

        // Scans for the next nonempty slot from the stored index; an index of 64 or more goes
        // straight to the end test with the element at zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        bool signedLt278 = ctx->GetS64(3) < 64L;
        ctx->SetU64(2, signedLt278 ? 1u : 0u);
        bool eq284 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        if (!eq284)
        {
            const bool signedLt288 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            if (signedLt288)
            {
                goto label_L5;
            }

        label_L4:
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
            bool signedLt296 = ctx->GetS64(2) < 64L;
            ctx->SetU64(2, signedLt296 ? 1u : 0u);
            bool eq300 = ctx->GetU64(2) == ctx->GetU64(0);
            if (eq300)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                goto label_L7;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        label_L5:
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                goto label_L4;
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        }

    label_L6:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));

    label_L7:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(18));
        // Stores 64 from register 20 at sp+52, completing the end cursor {table, 64, 0} at sp+48
        // before it is copied to sp+16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(20));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(6));
        // Same three-field comparison as in sub_00314348, with register 21 supplying the 1 only
        // when index, element and base all match.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        bool ne400 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!ne400)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            bool ne408 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
            if (ne408)
            {
                goto label_L8;
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
            if (ctx->GetU64(3) != 0UL)
            {
                ctx->SetU64(4, ctx->GetU64(0));
            }
        }

        ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);

    label_L8:
        bool ne460 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 receives the current element for the next pass through the body.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        if (ne460)
        {
            goto label_L3;
        }

        // Restores registers 16–21 and 31, releases the 176-byte frame and passes the saved return
        // address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
