/*
 * Two routines work on guest memory through a CPU register context: each takes its arguments in
 * registers 4–6 and resumes at the address in register 31 through RuntimeDispatcher.OnReturn.
 * sub_001D4E98 exchanges the contents of two records passed in registers 4 and 5. That includes a
 * linked block at offsets 4–12, and it repairs the back-pointers that reach into that block from
 * outside. sub_001D4F90 inserts a 12-byte element into a three-pointer descriptor (begin +0, end
 * +4, capacity end +8). When there is room it shifts elements in place; otherwise it copies
 * everything around the new element into the buffer returned by sub_003C0748 and then passes the
 * old begin to sub_003C0540. Each routine first lets RuntimeDispatcher.CheckEntry skip its whole
 * body.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001D4E98(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no register or memory is changed on
        // that path.
        if (RuntimeDispatcher.CheckEntry(1920664u, ctx, ram)) return;
        // Register 7 holds the first record (from register 5) and register 6 the second (from
        // register 4); adding register 0, the MIPS zero register, makes these plain copies.
        ctx->SetU64(7u, (ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        ctx->SetU64(6u, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        // The word at +20 and the byte at +0 are swapped outright, with both reads done into
        // registers 2 and 3 before either write.
        ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20u));
        ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20u, ctx->GetU32(3));
        ctx->SetZ32(2u, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
        ctx->SetZ32(3u, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)(ctx->GetU32(2)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)(ctx->GetU32(3)));
        // Which case runs depends on whether each record's +12 word is zero. A nonzero +12 is
        // treated as a pointer to an object whose +8 word must point back at its owner's +4 block.
        ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
        bool bne = ctx->GetU64(2) != ctx->GetU64(0);
        // The 32-byte stack adjustment is undone at the end and no stack slot is used; the branch
        // condition was already captured above it.
        ctx->SetS32(29u, ctx->GetS32(29) + -32);
        if (bne)
        {
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
            bool bne_1 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 4 = second record + 4, used below as a back-pointer or a self-link.
            ctx->SetS32(4u, ctx->GetS32(6) + 4);
            if (bne_1)
            {
                // Both +12 words are nonzero: +4, +8 and +12 are exchanged, then each record's new
                // +12 object gets its +8 redirected. Example: if first.+12 = P and second.+12 = Q,
                // the result is second.+12 = P with P.+8 = second+4, and first.+12 = Q with Q.+8 =
                // first+4.
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(5u, ctx->GetS32(7) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(3));
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(3));
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetU32(3));
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
            }
            else
            {
                // Only the second record is nonempty: its +4, +8 and +12 move to the first record,
                // and the moved object's +8 is pointed at first+4. The second record is then
                // reset: +4 and +8 point at its own +4 block and +12 is zero.
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(5u, ctx->GetS32(7) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(3));
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(2));
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
            }
        }
        else
        {
            // The second record's +12 is zero. If the first record's +12 is also zero, nothing
            // beyond +0 and +20 changes.
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
            bool beq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5u, ctx->GetS32(6) + 4);
            if (!beq)
            {
                // Only the first record is nonempty: this mirrors the case above, moving its block
                // into the second record and resetting the first to self-links with +12 zero.
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                ctx->SetS32(4u, ctx->GetS32(7) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(3));
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(2));
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(4));
            }
        }
        ctx->SetS32(29u, ctx->GetS32(29) + 32);
        // Control resumes at the address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001D4F90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1920912u, ctx, ram)) return;
        // Registers 16–20 are saved as 128-bit values and register 31 as 64 bits in a 96-byte
        // frame, because they hold state across the two calls below; they are restored at the end.
        ctx->SetS32(29u, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 16 = pointer to the value (from register 6), register 18 = descriptor (from
        // register 4), register 17 = insert position (from register 5).
        ctx->SetU64(16u, (ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18u, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // end equal to capacity end means there is no spare slot, so the else branch grows the
        // buffer; otherwise the insert is done in place.
        bool beq = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(17u, (ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        if (!beq)
        {
            // If the value lies at or after pos but before end, its source address is raised by
            // 12, because the shift below moves it. Example: pos 0x100, end 0x118, value 0x10C
            // gives source 0x118; a value below pos, or at or past end, keeps its own address.
            ctx->SetU64(2u, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
            bool bne = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5u, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
            if (!bne)
            {
                ctx->SetU64(2u, ctx->GetU64(16) < ctx->GetU64(4) ? 1UL : 0UL);
                ctx->SetS32(5u, ctx->GetS32(16) + 12);
                if (ctx->GetU64(2) == 0) ctx->SetU64(5u, (ulong)ctx->GetU64(16));
            }
            // The last element (end − 12) is copied word by word into the spare slot at end, as
            // raw 32-bit bits through the FPU registers.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967284u));
            ctx->SetS32(2u, ctx->GetS32(4) + -12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
            // The destination cursor (register 3) starts at end and the source cursor (register 2)
            // at end − 12; each is decremented before copying, so the walk runs downward and no
            // element is overwritten before it is read. The loop stops when the source equals pos.
            // Example: end 0x118, pos 0x100 gives one copy, 0x100 to 0x10C. pos equal to end − 12
            // needs no shifting, and pos must otherwise be below it by a multiple of 12.
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(3u, (ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0));
            ctx->SetS32(2u, ctx->GetS32(2) + -12);
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                bool bne_1;
                do
                {
                    ctx->SetS32(3u, ctx->GetS32(3) + -12);
                    ctx->SetS32(2u, ctx->GetS32(2) + -12);
                    // The Left/Right pair at +7 and +0 moves the first eight bytes through
                    // register 4 without needing 8-byte alignment, which a 12-byte stride cannot
                    // guarantee; the word at +8 is moved separately.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(6u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                    bne_1 = ctx->GetU64(2) != ctx->GetU64(17);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
                }
                while (bne_1);
            }
            // The value is written from its possibly adjusted source into the freed slot at pos,
            // then end is advanced by 12.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(2u, ctx->GetS32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Element count = (end − begin) / 12: multiply by the constant in register 3, keep the
            // low 32 bits, then shift right by 2. Example: a 24-byte span gives a product whose
            // low word is 8, and 8 >> 2 = 2.
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(3u, -1431699456);
            ctx->SetU64(3u, ctx->GetU64(3) | 43691UL);
            ctx->SetS32(20u, 1);
            ctx->SetS32(2u, ctx->GetS32(4) - ctx->GetS32(2));
            long mofco=(long)ctx->GetS32(2u) * (long)ctx->GetS32(3u); ctx->LO=(ulong)(int)mofco; ctx->HI=(ulong)(int)(mofco>>32); ctx->SetS32(2u, (int)mofco);
            ctx->SetS32(2u, ctx->GetS32(2) >> 2);
            // The new capacity in register 20 is twice the count, or 1 when the array is empty: 2
            // elements become 4, and 0 becomes 1.
            ctx->SetS32(3u, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0) ctx->SetU64(20u, (ulong)ctx->GetU64(3));
            bool beq_1 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(4u, 12);
            if (!beq_1)
            {
                // sub_003C0748 is called with register 4 = capacity × 12 bytes, taken from LO. Its
                // result in register 2 becomes the new base in register 19. Register 31 is loaded
                // before each call as the return address.
                ctx->SetS32(5u, 4915200);
                long mofco_1=(long)ctx->GetS32(20u) * (long)ctx->GetS32(4u); ctx->LO=(ulong)(int)mofco_1; ctx->HI=(ulong)(int)(mofco_1>>32);
                ctx->SetS32(8u, 4915200);
                ctx->SetS32(5u, ctx->GetS32(5) + 19088);
                ctx->SetS32(8u, ctx->GetS32(8) + 19096);
                ctx->SetU64(6u, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                ctx->SetU64(7u, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                ctx->SetU64(4u, (ulong)ctx->LO);
                ctx->SetU64(31u, 1921200UL);
                ctx->SetS32(9u, 209);
                sub_003C0748(ctx, ram);
                ctx->SetU64(19u, (ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0));
            }
            else
            {
                // A zero capacity leaves the new base at zero.
                ctx->SetU64(19u, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            }
            // Elements in [begin, pos) are copied to the start of the new buffer one 12-byte
            // element at a time; register 2 ends at the slot reserved for the new value.
            ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            bool beq_2 = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(2u, (ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0));
            if (!beq_2)
            {
                ctx->SetU64(4u, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                bool bne_2;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetS32(3u, ctx->GetS32(3) + 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                    bne_2 = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2u, ctx->GetS32(2) + 12);
                }
                while (bne_2);
            }
            // The value is read from its original address in register 16, since the old buffer is
            // untouched until it is passed to sub_003C0540; register 4 then points just past the
            // new value.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4u, ctx->GetS32(2) + 12);
            ctx->SetU64(5u, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            // Elements in [pos, end) are copied after the new value; register 4 finishes as the
            // new end and is kept in register 16.
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            if (ctx->GetU64(5) != ctx->GetU64(2))
            {
                bool bne_3;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->SetS32(5u, ctx->GetS32(5) + 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
                    bne_3 = ctx->GetU64(5) != ctx->GetU64(2);
                    ctx->SetS32(4u, ctx->GetS32(4) + 12);
                }
                while (bne_3);
            }
            ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(16u, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
            ctx->SetS32(5u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(2u, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool beq_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4u, (ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0));
            if (!beq_3)
            {
                ctx->SetS32(3u, ctx->GetS32(3) + 12);
                bool bne_4;
                do
                {
                    ctx->SetU64(2u, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    bne_4 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3u, ctx->GetS32(3) + 12);
                }
                while (bne_4);
            }
            // A nonzero old begin, held in register 4, is passed to sub_003C0540 only after all
            // copies are done; register 2 is reloaded with 12 afterwards because the call may
            // change it.
            bool beq_5 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2u, 12);
            if (!beq_5)
            {
                ctx->SetU64(31u, 1921416UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2u, 12);
            }
            // The descriptor is rewritten: end = new end, begin = new base, capacity end = base +
            // capacity × 12. Example: base 0x2000 with capacity 4 gives +8 = 0x2030.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(16));
            long mofco_2=(long)ctx->GetS32(20u) * (long)ctx->GetS32(2u); ctx->LO=(ulong)(int)mofco_2; ctx->HI=(ulong)(int)(mofco_2>>32); ctx->SetS32(3u, (int)mofco_2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(19));
            ctx->SetS32(2u, ctx->GetS32(3) + ctx->GetS32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        }
        // The saved registers are restored from the same frame offsets, the frame is popped, and
        // execution continues at register 31.
        ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29u, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
