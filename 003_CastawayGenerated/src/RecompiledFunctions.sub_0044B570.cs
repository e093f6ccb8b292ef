/*
 * Inserts r6 (a2) copies of the 0x34-byte element that r7 (a3) points to into an array at position
 * r5 (a1), working on an emulated MIPS register file and RAM; the array is described by three
 * words at r4 (a0). When the room between the end and limit words holds at least r6 elements, it
 * shifts elements in place. Otherwise it requests a new block from sub_003C0748, copies the
 * prefix, the new elements and the suffix into it, then passes the old elements' +36 words and the
 * old block to sub_003C0540 before rewriting the three words. sub_0044B430 is called with a
 * destination in a0 and a source in a1 for slots past the end or in the new block; existing slots
 * are overwritten by an inline field copy followed by sub_001741F0 on the +36 sub-object.
 * Callee-saved registers are kept in a 240-byte frame, and control leaves through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /* 0x0044b570 */
    public static unsafe void sub_0044B570(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled entry to this address, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0044B570, ctx, ram)) return;
        // Opens a 240-byte frame. The same amount is added back just before OnReturn, and every
        // saved slot, the element temporary and the capacity slot sit at fixed offsets from this
        // r29.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // Full 128-bit registers are saved so their upper halves survive the calls below. Each
        // exit branch reloads r16 from sp+224 before the shared reload of the others.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(19));
        // r16 is assembled in two halves, with the low 16 bits ORed in below. It is used only as
        // the multiplier applied to byte spans before the arithmetic shift by 2, and is reused as
        // a pointer once those spans are converted.
        ctx->SetS32(16, -991166464);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(20));
        // r19 holds the array header from a0 for the whole call: word +0 is the start, +4 the end,
        // and +8 the limit of a run of 0x34-byte elements.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(21));
        ctx->SetU64(16, ctx->GetU64(16) | 20165UL);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(23));
        // r20 is the count n from a2, and r21 is the insert position from a1. r23 (set below) is
        // the source element pointer from a3.
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(30));
        // Only 64 bits of r31 are kept, matching the 64-bit reload at exit.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(31));
        // r3 is the end and r2 the limit; limit minus end is the spare room in bytes.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        {
            // The signed 64-bit product mirrors the multiply unit: LO and HI get the sign-extended
            // low and high words, and only the low 32 bits go on to the shift.
            var r = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
            ctx->LO = unchecked((ulong)(int)r);
            ctx->HI = unchecked((ulong)(int)(r >> 32));
            ctx->SetS32(2, unchecked((int)r));
        }
        // The arithmetic shift completes the conversion. The result is treated as an element count
        // from here on, since it is compared with n and multiplied back by 0x34.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // The unsigned compare sets r2 to 1 when the spare room is smaller than n, which selects
        // the reallocating branch at the end of this if.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(20) ? 1 : 0));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        // The spare room holds at least n elements, so the insert happens in place.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // r5 is loaded before the n test, but it is only read by the temporary-copy call just
            // below.
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            // With n = 0 nothing is copied or moved; only r16 is restored before the epilogue.
            if (ctx->GetU64(20) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0044B5E0UL);
                // Copies the source element into a 52-byte temporary at the frame base (sp+0 to
                // sp+51). Every later overwrite reads from this copy rather than from a3, so
                // shifting the array cannot change the source. Its words at sp+36 and sp+40 are
                // read at the end.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0044B430(ctx, ram);
                // r18 is the current end. End minus position, converted the same way, gives r22,
                // the number of elements after the insert point.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(21));
                {
                    var r = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                    ctx->LO = unchecked((ulong)(int)r);
                    ctx->HI = unchecked((ulong)(int)(r >> 32));
                    ctx->SetS32(2, unchecked((int)r));
                }
                ctx->SetS32(22, ctx->GetS32(2) >> 2);
                // Chooses between two in-place layouts: n smaller than the tail (shift the tail by
                // n slots) or n at least the tail (fill past the end first).
                ctx->SetU64(3, (ulong)(ctx->GetU64(20) < ctx->GetU64(22) ? 1 : 0));
                ctx->SetS32(2, 0x00000034);
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    // r22 keeps the old end as the stop for the next loop, and r17 starts writing
                    // at the old end.
                    ctx->SetU64(22, ctx->GetU64(18) + ctx->GetU64(0));
                    {
                        var r = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)r);
                        ctx->HI = unchecked((ulong)(int)(r >> 32));
                        ctx->SetS32(2, unchecked((int)r));
                    }
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    // r16 is the old end minus n*0x34, the first of the last n elements; these
                    // become the sources for the slots past the end. Example: n = 2 starts the
                    // source 104 bytes before the end.
                    ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                    // r30 is sp+36, the temporary's +36 field, which both sub-branches read after
                    // their loops.
                    ctx->SetS32(30, ctx->GetS32(29) + 0x00000024);
                    if (!(ctx->GetU64(16) == ctx->GetU64(18)))
                    {
                        do
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0044B624UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0044B430(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 0x00000034);
                            ctx->SetS32(17, ctx->GetS32(17) + 0x00000034);
                        } while (!(ctx->GetU64(16) == ctx->GetU64(22)));
                    }
                    // Once those slots are filled, the end advances by n*0x34 and is stored at
                    // header +4.
                    ctx->SetS32(2, 0x00000034);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                    {
                        var r = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)r);
                        ctx->HI = unchecked((ulong)(int)(r >> 32));
                        ctx->SetS32(2, unchecked((int)r));
                    }
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // r17 is the old end and r16 is the old end minus n*0x34. The next loop walks
                    // both backward, so each element from the position up to r16 is overwritten
                    // into the slot n places later, last element first. This order means no source
                    // is overwritten before it is read.
                    ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(3));
                    if (!(ctx->GetU64(16) == ctx->GetU64(21)))
                    {
                        // Both pointers step back before the first copy, so the first pass moves
                        // the element just below r16 into the slot just below the old end.
                        ctx->SetS32(16, ctx->GetS32(16) + -0x00000034);
                        bool more;
                        do
                        {
                            ctx->SetS32(17, ctx->GetS32(17) + -0x00000034);
                            // Bytes 0 to 7 and 12 to 19 move as unaligned 64-bit left/right pairs,
                            // and words 8 and 20 as 32-bit words. Bytes 24 to 33 move one at a
                            // time, and bytes 34 and 35 are not copied.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(3));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 19));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 12));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(17) + 19));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(17) + 12));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(2));
                            // a0 and a1 point at the +36 sub-object of the destination and source.
                            // sub_001741F0 is called with them only after the plain fields are
                            // written.
                            ctx->SetS32(4, ctx->GetS32(17) + 0x00000024);
                            ctx->SetS32(5, ctx->GetS32(16) + 0x00000024);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 24), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 25)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 25), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 26)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 26), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 27)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 27), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 28), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 29)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 29), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 30)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 30), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 31)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 31), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 32), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 33)));
                            ctx->SetU64(31, 0x0044B6E8UL);
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 33), (byte)ctx->GetU32(3));
                            sub_001741F0(ctx, ram);
                            // The exit test uses the source address before it is decremented, so
                            // the element at the insert position is the last one copied.
                            more = !(ctx->GetU64(16) == ctx->GetU64(21));
                            ctx->SetS32(16, ctx->GetS32(16) + -0x00000034);
                        } while (more);
                    }
                    // r17 is the stack temporary and r18 the position plus n*0x34. The loop writes
                    // the temporary into each of the n slots starting at the position, using the
                    // same field pattern and sub_001741F0 call.
                    ctx->SetS32(2, 0x00000034);
                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                    {
                        var r = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)r);
                        ctx->HI = unchecked((ulong)(int)(r >> 32));
                        ctx->SetS32(3, unchecked((int)r));
                    }
                    ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(21));
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                    if (!(ctx->GetU64(21) == ctx->GetU64(18)))
                    {
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(17) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(17)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(5));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(17) + 19));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(17) + 12));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 19));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 12));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(5));
                            ctx->SetS32(4, ctx->GetS32(16) + 0x00000024);
                            ctx->SetS32(5, ctx->GetS32(17) + 0x00000024);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 24), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 25)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 25), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 26)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 26), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 27)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 27), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 28), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 29)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 29), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 30)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 30), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 31)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 31), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 32)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 33)));
                            ctx->SetU64(31, 0x0044B794UL);
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 33), (byte)ctx->GetU32(3));
                            sub_001741F0(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 0x00000034);
                            // r3 is reloaded from sp+36 on each pass, but only its value after the
                            // loop is used, together with r4 from sp+40 below.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                        } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 4)));
                    }
                    else
                    {
                        // With no slots to overwrite, the same two temporary words are loaded
                        // directly.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 4)));
                    }
                }
                else
                {
                    // Here n is at least the tail, and r16 = n minus the tail is the number of
                    // temporary copies placed past the old end before any existing element moves.
                    // Example: a tail of 1 and n = 3 gives 2 such copies; a tail equal to n gives
                    // none.
                    ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(22));
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(30, ctx->GetS32(29) + 0x00000024);
                    if (!(ctx->GetU64(23) == ctx->GetU64(0)))
                    {
                        do
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0044B7CCUL);
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            // Called with the next slot past the end in a0 and the temporary in
                            // a1, advancing one slot per pass.
                            sub_0044B430(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + -0x00000001);
                            ctx->SetS32(17, ctx->GetS32(17) + 0x00000034);
                        } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                    }
                    ctx->SetS32(3, 0x00000034);
                    // The end advances by the extra count times 0x34 and is stored immediately.
                    // The following loop then writes starting at that new end.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                    {
                        var r = (long)ctx->GetS32(23) * (long)ctx->GetS32(3);
                        ctx->LO = unchecked((ulong)(int)r);
                        ctx->HI = unchecked((ulong)(int)(r >> 32));
                        ctx->SetS32(3, unchecked((int)r));
                    }
                    ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // r17 is the new end. The loop hands each tail element, from the position up
                    // to the old end held in r20, to sub_0044B430 as the source for the next slot
                    // past the new end.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(2));
                    if (!(ctx->GetU64(21) == ctx->GetU64(18)))
                    {
                        do
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0044B80CUL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0044B430(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 0x00000034);
                            ctx->SetS32(17, ctx->GetS32(17) + 0x00000034);
                        } while (!(ctx->GetU64(16) == ctx->GetU64(20)));
                    }
                    ctx->SetS32(2, 0x00000034);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                    {
                        // The end grows again by the tail length, so across both steps it rose by
                        // n elements.
                        var r = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)r);
                        ctx->HI = unchecked((ulong)(int)(r >> 32));
                        ctx->SetS32(2, unchecked((int)r));
                    }
                    // Every slot from the position up to the old end is then overwritten from the
                    // temporary, using the inline field copy and sub_001741F0.
                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(3));
                    if (!(ctx->GetU64(21) == ctx->GetU64(18)))
                    {
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(17) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(17)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(4));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 19));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 12));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 19));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 12));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(3));
                            ctx->SetS32(4, ctx->GetS32(16) + 0x00000024);
                            ctx->SetS32(5, ctx->GetS32(17) + 0x00000024);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 24), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 25)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 25), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 26)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 26), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 27)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 27), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 28), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 29)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 29), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 30)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 30), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 31)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 31), (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 32)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32), (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 33)));
                            ctx->SetU64(31, 0x0044B8C4UL);
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 33), (byte)ctx->GetU32(3));
                            sub_001741F0(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 0x00000034);
                        } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
                    }
                    // r3 and r4 are the temporary's words at sp+36 and sp+40, which the shared
                    // code below reads.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 4)));
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30))));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30))));
                }
                // r16 is restored before the test and again after the call. When the temporary's
                // word at sp+36 is nonzero, it goes to sub_003C0540 in a0.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x0044B914UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
            }
        }
        else
        {
            // Reallocating branch: r2 becomes the current element count, from end minus start
            // converted as above.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
            // The new capacity in r4 is 1 for an empty array, else twice the count, and is raised
            // to count + n when that is larger. Examples: count 3 and n 1 give 6; count 3 and n 10
            // give 13; count 0 and n 2 give 2.
            ctx->SetS32(4, 0x00000001);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            {
                var r = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                ctx->LO = unchecked((ulong)(int)r);
                ctx->HI = unchecked((ulong)(int)(r >> 32));
                ctx->SetS32(2, unchecked((int)r));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(5, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(20));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            // Unsigned compare: when count + n is not below the doubled value, it replaces it.
            ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(4, ctx->GetU64(6));
            }
            // The capacity is kept at sp+64 because it is needed again after the calls, to compute
            // the limit word.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(4));
            // With a capacity of 0 no block is requested, and the new block pointer in r30 is 0.
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                ctx->SetS32(4, 0x00000034);
                ctx->SetS32(5, 0x00500000);
                ctx->SetS32(8, 0x00500000);
                {
                    // a0 becomes capacity * 0x34 bytes, taken from LO. a1 and r8 get values based
                    // at 0x00500000, a2 and a3 are zero, and r9 is 0xD1.
                    var r = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                    ctx->LO = unchecked((ulong)(int)r);
                    ctx->HI = unchecked((ulong)(int)(r >> 32));
                    ctx->SetS32(5, ctx->GetS32(5) + 0x00004870);
                    ctx->SetS32(8, ctx->GetS32(8) + 0x00004878);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->LO);
                }
                ctx->SetU64(31, 0x0044B97CUL);
                ctx->SetS32(9, 0x000000D1);
                sub_003C0748(ctx, ram);
                // The return value in r2 is the new block base. It stays in r30 until it is stored
                // into header +0.
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // First copy pass: each element from the start up to the insert position is given to
            // sub_0044B430 as the source, with the matching new-block slot as the destination.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
            ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(21)))
            {
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0044B9A4UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0044B430(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 0x00000034);
                    ctx->SetS32(17, ctx->GetS32(17) + 0x00000034);
                } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
            }
            // r22 is the insert point inside the new block. The next loop passes the caller's
            // element in r23 (not a temporary) as the source n times.
            ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
            if (!(ctx->GetU64(20) == ctx->GetU64(0)))
            {
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0044B9CCUL);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_0044B430(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + -0x00000001);
                    ctx->SetS32(16, ctx->GetS32(16) + 0x00000034);
                } while (!(ctx->GetU64(17) == ctx->GetU64(0)));
            }
            ctx->SetS32(2, 0x00000034);
            // Third pass: the elements from the position to the old end are copied to slots
            // starting n places after r22.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            {
                var r = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)r);
                ctx->HI = unchecked((ulong)(int)(r >> 32));
                ctx->SetS32(3, unchecked((int)r));
            }
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(22));
            if (!(ctx->GetU64(16) == ctx->GetU64(18)))
            {
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0044B9FCUL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0044B430(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 0x00000034);
                    ctx->SetS32(17, ctx->GetS32(17) + 0x00000034);
                } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
            }
            // r18 is the new end, kept until it is written to header +4.
            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
            // Walks the old elements from start to end. For each one, its word at +36 is passed to
            // sub_003C0540 when nonzero.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(17) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
            }
            else
            {
                ctx->SetS32(4, ctx->GetS32(5) + 0x00000024);
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 36)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(6) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(6) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                        }
                    }
                    // r16 holds the next element address across the call, and r5 is set from it
                    // again afterwards.
                    ctx->SetS32(16, ctx->GetS32(5) + 0x00000034);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x0044BA6CUL);
                        sub_003C0540(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    // The loop continues while the advanced pointer is below the old end (unsigned
                    // compare).
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(17) ? 1 : 0));
                    ctx->SetS32(4, ctx->GetS32(5) + 0x00000024);
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
            }
            // The old block start is passed to sub_003C0540 unless it is zero. The new end is
            // stored at header +4 on both paths.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(18));
            }
            else
            {
                ctx->SetU64(31, 0x0044BA90UL);
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(18));
            }
            // The header is rewritten: +0 gets the new block, and +8 gets the new block plus
            // capacity*0x34. Example: capacity 6 puts the limit 312 bytes past the block start.
            ctx->SetS32(2, 0x00000034);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(30));
            {
                var r = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)r);
                ctx->HI = unchecked((ulong)(int)(r >> 32));
                ctx->SetS32(3, unchecked((int)r));
            }
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(30));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        }

        // Reloads the saved registers and r31, releases the 240-byte frame, and returns through
        // the dispatcher to the address in r31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x000000F0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
