/*
 * Two routines run on a CpuContext register file and a flat ram byte array, following the PS2
 * register conventions by hand: register 29 is the stack pointer, register 31 holds the return
 * address, r4 to r7 carry call arguments, r2 carries a result, and r16 to r20 are spilled to the
 * frame on entry and reloaded before RuntimeDispatcher.OnReturn. sub_0043C138 fills an object at
 * r4 from a source object at r5 by calling one function pointer, found through the source, many
 * times with a destination address and a byte count. It then resizes a 4-byte array held at
 * offsets 36 and 40 of the object and fills it the same way. sub_0043C438 writes a fixed word into
 * its object and hands each non-null pointer it holds to sub_003C0540. It then passes the object
 * to sub_00452460 and, when bit 0 of its second argument is set, to sub_003BFF60. Both begin with
 * RuntimeDispatcher.CheckEntry and return at once when it reports true.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the object at r4 (kept in r18) from the source at r5 (kept in r17). Every read uses
    /// the same sequence: load the table pointer at source+40, take the signed 16-bit adjustment at
    /// table+24 and the function address at table+28, set r4 to source plus adjustment, r5 to the
    /// destination and r6 to the byte count, store the return point in r31, then call through
    /// CallIndirect. The 112-byte frame holds the count at sp+0, a zero word at sp+4, r31 at sp+16
    /// and r20, r19, r18, r17, r16 at sp+32 through sp+96.
    /// </summary>
    public static unsafe void sub_0043C138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, prologue included, so no frame
        // is built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x0043C138u, ctx, ram)) return;

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -112));
        (*ctx).SetS32(6, 4);
        // r16, r17 and r18 are spilled as 128-bit values before they are overwritten with the
        // source and object addresses, so those addresses survive every indirect call below while
        // r4 and r5 are rebuilt for each call.
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 96u), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 80u), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 64u), (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 32u), (*ctx).GetVec(20));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 48u), (*ctx).GetVec(19));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // The caller's r31 is saved at sp+16 before each call replaces it with its own return
        // point; r5 already points at sp+0 as the first read's destination, with r6 = 4 set at the
        // top.
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(20, unchecked((*ctx).GetS32(18) + 36));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        // The count slot at sp+0 is zeroed before the first read, so it holds 0 unless that read
        // stores into it, and a 0 count makes the array loop at the end do nothing.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU32(0));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        // The adjustment is sign-extended from 16 bits, so it can move r4 below the source: with
        // the source at 0x1000 and an adjustment of -8, r4 becomes 0xFF8.
        uint target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C180uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        // First read: 4 bytes into sp+0, the element count used once the fixed fields are filled.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, 4);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        // Before each further read the table pointer at source+40 and both table fields are loaded
        // again rather than kept in r3 and r2, which are not among the registers this method
        // preserves across calls.
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C19CuL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        // The next six reads move 4 bytes each (r6 = 4) into object+0, +4, +8, +12, +16 and +20,
        // one offset per call.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 4));
        (*ctx).SetS32(6, 4);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C1B8uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 8));
        (*ctx).SetS32(6, 4);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C1D4uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 12));
        (*ctx).SetS32(6, 4);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C1F0uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 16));
        (*ctx).SetS32(6, 4);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C20CuL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 20));
        (*ctx).SetS32(6, 4);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C228uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 24));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C244uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        // From here ten reads move 1 byte each (r6 = 1) into object+24 through object+33.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 25));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C260uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 26));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C27CuL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 27));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C298uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 28));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C2B4uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 29));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C2D0uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 30));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C2ECuL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 31));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C308uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 32));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C324uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) + 33));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
        target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x43C340uL);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
        // This is the last of the 17 indirect calls made before the array is handled; r20 was set
        // earlier to object+36, the address of the array's begin pointer, with its end pointer at
        // r20+4.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 4u)));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(18) + 36u)));
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(2, unchecked((*ctx).GetS32(16) - (*ctx).GetS32(4)));
        (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) >> 2));
        (*ctx).SetU64(3, (*ctx).GetU64(2) < (*ctx).GetU64(6) ? 1u : 0u);
        // r2 is the current slot count, (end - begin) >> 2, and r3 is 1 when it is below the
        // requested count from sp+0: begin 0x1000 and end 0x1010 give 4 slots, so a request of 6
        // sets r3 = 1.
        bool bc56 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Grow path, taken when the array has fewer slots than requested; r6 becomes the number of
        // missing slots, 2 in the example of 4 slots and 6 requested.
        if (!bc56)
        {
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(6) - (*ctx).GetS32(2)));
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // The zero word stored at sp+4 is what r7 points to; r7 is built as sp | 4, which
            // equals sp + 4 when bit 2 of sp is clear.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u), (*ctx).GetU32(0));
            (*ctx).SetU64(31, 0x43C374uL);
            (*ctx).SetU64(7, (*ctx).GetU64(29) | 4u);
            // sub_0044B188 receives the address of the begin pointer, the old end, the missing
            // count and the pointer to the zero word; afterwards r2 is reloaded with the requested
            // count.
            sub_0044B188(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29))));
        }
        else
        {
            (*ctx).SetS32(2, (int)(*ctx).GetU32(6) << 2);
            (*ctx).SetS32(19, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x43C390uL);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // Shrink-or-equal path: r19 = begin + count * 4 is the new end, and sub_00463750 gets
            // r4 = new end, r5 = old end (set before the branch) and r6 = 0; its r2 result is
            // compared with the end pointer reloaded from object+40.
            sub_00463750(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 4u)));
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1u : 0u);
            bool bc1080 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Both arms end by loading the end pointer at object+40 into r2 for the adjustment
            // below.
            if (bc1080)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 4u)));
            }
            else
            {
                (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                bool bc1112;
                do
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1u : 0u);
                    bc1112 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                } while (bc1112);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(20) + 4u)));
            }
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(16) - (*ctx).GetS32(19)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) - (*ctx).GetS32(3)));
            // The stored end drops by old end minus new end: with begin 0x1000, end 0x1010 and a
            // count of 2, r19 = 0x1008, r3 = 8 and the end becomes 0x1008. The drop is applied to
            // the end as reloaded after sub_00463750.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(20) + 4u), (*ctx).GetU32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29))));
        }
        // Both paths leave the requested count in r2, read back from sp+0; a count of zero or
        // below skips the element reads, and r16 starts as index 0.
        bool bc1156 = (*ctx).GetS64(2) <= 0L;
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!bc1156)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
            // Each pass reads 4 bytes into begin + index * 4, with begin taken from object+36
            // after the resize so the reads land in the buffer the resize left behind.
            while (true)
            {
                (*ctx).SetS32(7, (int)(*ctx).GetU32(16) << 2);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(18) + 36u)));
                (*ctx).SetS32(6, 4);
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 24u)));
                (*ctx).SetS32(16, unchecked((*ctx).GetS32(16) + 1));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 28u)));
                (*ctx).SetS32(5, unchecked((*ctx).GetS32(5) + (*ctx).GetS32(7)));
                // r7 takes the index before r16 is incremented, so the first pass writes begin+0;
                // r16 is a preserved register, so the index survives the call.
                target = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x43C404uL);
                (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) + (*ctx).GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29))));
                (*ctx).SetU64(3, (*ctx).GetS64(16) < (*ctx).GetS64(3) ? 1u : 0u);
                // The loop stops once the incremented index is no longer below the count reloaded
                // from sp+0, compared signed: with a count of 3 the reads hit begin+0, +4 and +8,
                // and the loop exits when r16 reaches 3.
                bool bc1292 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                if (bc1292)
                {
                    break;
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 40u)));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 96u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 80u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 64u)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 32u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 112));
        // The epilogue has reloaded r16 to r20 and r31 from the offsets used on entry and released
        // the 112 bytes; the restored return address goes to OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Works on the object at r4 (kept in r18) and a second argument at r5 (kept in r16 until its
    /// bit 0 is copied to r20). The 96-byte frame holds r31 at sp+0 and r20, r19, r18, r17, r16 at
    /// sp+16 through sp+80.
    /// </summary>
    public static unsafe void sub_0043C438(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry returns before any frame is built or register changed.
        if (RuntimeDispatcher.CheckEntry(0x0043C438u, ctx, ram)) return;

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -96));
        (*ctx).SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 80u), (*ctx).GetVec(16));
        (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + 22560));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 48u), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 64u), (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 32u), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetVec(20));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        // Word 0 of the object is overwritten with 5242880 + 22560 = 5265440, built in r2 between
        // the register saves, before any held pointer is released.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(18) + 32u)));
        // A non-null pointer at object+32 is passed in r4 to sub_003C0540; a null one is skipped.
        bool bc140 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!bc140)
        {
            (*ctx).SetU64(31, 0x43C478uL);
            sub_003C0540(ctx, ram);
        }
        (*ctx).SetS32(19, unchecked((*ctx).GetS32(18) + 44));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(18) + 44u)));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(19) + 4u)));
        (*ctx).SetU64(2, (*ctx).GetU64(5) < (*ctx).GetU64(17) ? 1u : 0u);
        // r5 walks from the begin pointer at object+44 toward the end pointer at object+48, held
        // in r17 for the whole walk; a begin not below the end skips the walk entirely.
        bool bc616 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(20, (*ctx).GetU64(16) & 1uL);
        // Bit 0 of the second argument was copied to r20 just above, because r16 is reused inside
        // the loop as the next-element pointer.
        if (!bc616)
        {
            (*ctx).SetS32(4, unchecked((*ctx).GetS32(5) + 36));
            bool bc740;
            // Elements are 52 bytes apart (r16 = r5 + 52 is the next one) and each holds a pointer
            // at offset 36: with begin 0x2000 and end 0x2068, elements at 0x2000 and 0x2034 are
            // visited, and the walk stops at 0x2068, two elements later.
            do
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + 36u)));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + 4u)));
                (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(6) ? 1u : 0u);
                bool bc676 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(16, unchecked((*ctx).GetS32(5) + 52));
                if (!bc676)
                {
                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                    while (true)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(6) ? 1u : 0u);
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            break;
                        }
                        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                    }
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                // Only a non-null pointer at element+36 is passed to sub_003C0540.
                bool bc692 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (!bc692)
                {
                    (*ctx).SetU64(31, 0x43C4DCuL);
                    // r5 is set to the next element again after the call because the callee may
                    // change r5, while r16 keeps that address across the call.
                    sub_003C0540(ctx, ram);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                }
                (*ctx).SetU64(2, (*ctx).GetU64(5) < (*ctx).GetU64(17) ? 1u : 0u);
                // The walk continues while the next element is still below the end held in r17,
                // which is not read again, so a change to object+48 during the walk is not seen.
                bc740 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(4, unchecked((*ctx).GetS32(5) + 36));
            } while (bc740);
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        // The begin pointer at object+44 itself goes to sub_003C0540 when non-null; both arms then
        // set r4 back to the object address.
        bool bc768 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        if (bc768)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetU64(31, 0x43C500uL);
            sub_003C0540(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        }
        (*ctx).SetU64(31, 0x43C50CuL);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sub_00452460 gets r4 = object and r5 = 0.
        sub_00452460(ctx, ram);
        // r16 is reloaded from the frame before the branch, so it holds the caller's value on the
        // path that makes no more calls.
        bool bc852 = (*ctx).GetU64(20) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 80u)));
        if (!bc852)
        {
            (*ctx).SetU64(31, 0x43C51CuL);
            // When bit 0 of the second argument was set, sub_003BD250 runs first and its r2 result
            // becomes r4 for sub_003BFF60, with the object address in r5.
            sub_003BD250(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x43C528uL);
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // r16 is reloaded again after these two calls, so the caller gets back its own value
            // on this path too.
            sub_003BFF60(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 80u)));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 64u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 96));
        // The epilogue has restored r17 to r20 and r31 and released the 96-byte frame; the
        // restored return address goes to OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
