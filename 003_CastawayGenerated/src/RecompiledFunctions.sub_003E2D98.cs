/*
 * Updates a set of shared counters and float values in emulated memory, starting from an object
 * whose address arrives in register 4. It first calls sub_003E1ED0 and several table-dispatched
 * routines on that object. It then derives a count clamped to 1..15 from stored floats, keeps a
 * short float history and writes clamped and derived values into fixed words. Next it divides 50
 * or 60 by the count and stores the quotient. It ends with more fixed and table-dispatched calls.
 * All values pass through the CpuContext registers and `ram`, so the order of register writes
 * matters. Registers 16–18, float register 20 and register 31 are saved in an 80-byte frame and
 * restored before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Address: 0x3E2D98
    public static unsafe void sub_003E2D98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, nothing in the body
        // runs, so no frame is reserved and no registers change.
        if (RuntimeDispatcher.CheckEntry(0x003E2D98, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(5, -65536);
        // Registers 16, 17 and 18 are stored at frame offsets 16, 32 and 48 because the body
        // reuses them across calls. They are read back from the same offsets just before the frame
        // is released.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535UL);
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetS32(4, (*ctx).GetS32(18) + 36);
        // Float register 20 is saved because it later holds a call result across several calls and
        // float operations.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(16, 4849664);
        // Register 31 is saved before it is overwritten with continuation addresses; the final
        // OnReturn uses the value reloaded from this slot.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4074956uL);
        (*ctx).SetS32(17, (*ctx).GetS32(18) + 16);
        // The argument is the incoming object plus 36, with register 5 set to -1, since -65536
        // ORed with 65535 sets every low bit of a sign-extended value. Register 18 keeps the
        // object and register 17 keeps object+16 for later calls.
        sub_003E1ED0(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1656u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 24u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28u));
        var tempU32A = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 4074980uL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // Table dispatch: the object pointer is loaded, its first word gives a table, and the
        // table supplies a signed 16-bit adjustment and a target address. The adjustment is added
        // to the object pointer to form register 4, then the target runs. The next three calls
        // follow the same steps with other table slots.
        RuntimeDispatcher.CallIndirect(tempU32A, ctx, ram);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1656u));
        (*ctx).SetS32(5, (*ctx).GetS32(18) + 24);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 32u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 36u));
        var tempU32B = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 4075008uL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // Same object, table slot at +32/+36, with register 5 pointing at the incoming object plus
        // 24.
        RuntimeDispatcher.CallIndirect(tempU32B, ctx, ram);
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1656u));
        (*ctx).SetS32(9, 4849664);
        (*ctx).SetS32(10, 4849664);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 4294966708u));
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4294966712u));
        (*ctx).SetU64(3, (ulong)((*ctx).GetU64(3) < 1UL ? 1 : 0));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 40u));
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 44u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
        // The word at base-588 (the large unsigned offset wraps in 32-bit arithmetic) is toggled:
        // zero becomes 1 and any nonzero value becomes 0. The word at base-584 is incremented
        // alongside it.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(9) + 4294966708u, (*ctx).GetU32(3));
        var tempU32C = (*ctx).GetU32(7);
        (*ctx).SetU64(31, 4075068uL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(10) + 4294966712u, (*ctx).GetU32(2));
        // Slot +40/+44 is called with register 5 = object+16. Its float result in register 0 is
        // then copied into float register 20 and used for the rest of the method.
        RuntimeDispatcher.CallIndirect(tempU32C, ctx, ram);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1656u));
        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 32u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 36u));
        var tempU32D = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 4075100uL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // Slot +32/+36 is called again, this time with object+16 instead of object+24.
        RuntimeDispatcher.CallIndirect(tempU32D, ctx, ram);
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966760u));
        // The span indexes count back from 32, so [^32] is float register 0, [^31] register 1,
        // [^30] register 2, [^29] register 3, [^28] register 4 and [^12] register 20. This step
        // adds the saved call result to the float at base-536.
        MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Add(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^12]);
        // The branch depends on the word at object+8 (register 3 was reloaded from it), not on the
        // toggle computed above.
        bool flagClear = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294966760u, (*ctx).GetFpuBits(0));
        if (!flagClear)
        {
            (*ctx).SetS32(4, 4849664);
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetS32(5, 4849664);
            (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4294966740u));
            (*ctx).SetS32(6, 5767168);
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966744u));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294966756u));
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294966752u));
            // The largest of four floats, read from base-556, -552, -544 and -540, ends up in
            // float register 0 over this step and the maxima at 93 and 96.
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31] = Ps2Float.Max(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^29]);
            (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294947540u));
            (*ctx).SetS32(7, (*ctx).GetS32(2) + -576);
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Max(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^30]);
            (*ctx).SetS32(1, 1056964608);
            (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Max(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31]);
            (*ctx).SetU64(8, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // That maximum is divided by the float at the second base-19756, then a constant is
            // added and the sum is converted to an integer with CvtWS.
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Div(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^28]);
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Add(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^29]);
            (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32]));
            (*ctx).SetS32(3, (int)(*ctx).GetFpuBits(1));
            // The converted count is clamped. A value of 0 or below becomes 1, values 1..15 are
            // kept and 16 or more becomes 15. For example, 20 gives 15, 7 gives 7 and -3 gives 1.
            bool firstCountNotPositive = (*ctx).GetS64(3) <= 0L;
            // The raw count is written to base-576, but register 7 also points to base-576, so the
            // clamped value written at the end of this path replaces it.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294966720u, (*ctx).GetU32(3));
            if (!firstCountNotPositive)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                (*ctx).SetS32(3, 15);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < 16L ? 1 : 0));
                // Register 2 is 1 only when the count is below 16. When it is 0, register 4 takes
                // the 15 held in register 3.
                if ((*ctx).GetU64(2) == 0UL)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(3));
                }
            }
            else
            {
                (*ctx).SetS32(4, 1);
            }
            // The clamped count overwrites the raw value at base-576.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7), (*ctx).GetU32(4));
        }
        else
        {
            (*ctx).SetS32(3, 5767168);
            (*ctx).SetS32(1, 1056964608);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294947540u));
            (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, 4849664);
            // When object+8 is zero, the count comes from the saved call result divided by the
            // float at base-19756, plus a constant. The clamp that follows is the same as in the
            // other path.
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Div(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^12], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32]);
            (*ctx).SetS32(5, (*ctx).GetS32(2) + -576);
            (*ctx).SetU64(8, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Add(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31]);
            (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32]));
            (*ctx).SetS32(3, (int)(*ctx).GetFpuBits(1));
            bool secondCountNotPositive = (*ctx).GetS64(3) <= 0L;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294966720u, (*ctx).GetU32(3));
            if (!secondCountNotPositive)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                (*ctx).SetS32(3, 15);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < 16L ? 1 : 0));
                if ((*ctx).GetU64(2) == 0UL)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(3));
                }
            }
            else
            {
                (*ctx).SetS32(4, 1);
            }
            // Register 5 is base-576 here, the same word the other path writes.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(4));
        }
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4294966720u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966716u));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
        // Before this branch, the clamped count is added to a running total at base-580, and the
        // word at object+8 is tested again.
        bool modeClear = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294966716u, (*ctx).GetU32(3));
        if (!modeClear)
        {
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294947540u));
            (*ctx).Cop1Condition = Ps2Float.CompareLe(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^12]);
            bool notWithinLimit = !(*ctx).Cop1Condition;
            (*ctx).SetFpuBits(4, (*ctx).GetFpuBits(1));
            if (!notWithinLimit)
            {
                (*ctx).SetS32(1, 1097859072);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                // In that case float register 4 becomes the smaller of the call result and the
                // divisor times a constant. Otherwise register 4 keeps the divisor.
                MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Mul(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32]);
                MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^28] = Ps2Float.Min(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^12], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32]);
            }
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294966772u));
            bool resetClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 5767168);
            // A nonzero flag at base-524 clears itself and seeds both history slots with the
            // divisor float.
            if (!resetClear)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294947540u));
                (*ctx).SetS32(2, (*ctx).GetS32(4) + -20416);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294966772u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294946880u, (*ctx).GetFpuBits(0));
                // Register 2 is the second base minus 20416, so the writes at 181 and 182 fill two
                // adjacent words, slot 0 and slot 4 bytes above it.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetFpuBits(0));
            }
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4294946880u));
            (*ctx).SetS32(2, (*ctx).GetS32(4) + -20416);
            (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(3, 4849664);
            // The sum of the new value in float register 4, old slot 0 and old slot 1 (register 3)
            // is scaled by a constant at 196.
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Add(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^28], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31]);
            (*ctx).SetS32(1, 1051328512);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | 43691UL);
            (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
            // The history shifts: old slot 0 moves to slot 1 here, and the new value goes into
            // slot 0 at 194.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetFpuBits(1));
            (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294946880u, (*ctx).GetFpuBits(4));
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Add(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^29]);
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Mul(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^30]);
            // The scaled sum is stored at base-572, and register 5 is set so that the shared code
            // below reads it back.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294966724u, (*ctx).GetFpuBits(0));
        }
        else
        {
            (*ctx).SetFpuBits(0, (*ctx).GetU32(5));
            // When object+8 is zero, the clamped count is converted to float, multiplied by the
            // divisor float and stored at base-572.
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294947540u));
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Mul(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31]);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294966724u, (*ctx).GetFpuBits(0));
        }
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294966724u));
        (*ctx).SetS32(2, 5767168);
        (*ctx).SetS32(1, 1023934464);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 34953UL);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Ps2Float.CompareLt(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31]);
        // The value at base-572 is written to base-19752, then replaced by a constant when that
        // constant is smaller. The steps at 228 and 240 repeat this with two other constants into
        // -19748 and -19744, so each word holds the value capped at its own ceiling.
        bool withinFirstLimit = !(*ctx).Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294947544u, (*ctx).GetFpuBits(1));
        if (!withinFirstLimit)
        {
            // Only runs when the first constant is smaller than the value.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294947544u, (*ctx).GetFpuBits(0));
        }
        (*ctx).SetS32(1, 1028390912);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429UL);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(1));
        (*ctx).SetS32(2, 5767168);
        (*ctx).Cop1Condition = Ps2Float.CompareLt(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^30], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32]);
        bool withinSecondLimit = !(*ctx).Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294947548u, (*ctx).GetFpuBits(0));
        if (!withinSecondLimit)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294947548u, (*ctx).GetFpuBits(2));
        }
        (*ctx).SetS32(1, 1032323072);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 34953UL);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        (*ctx).SetS32(2, 5767168);
        (*ctx).Cop1Condition = Ps2Float.CompareLt(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^30], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32]);
        bool withinThirdLimit = !(*ctx).Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294947552u, (*ctx).GetFpuBits(0));
        if (!withinThirdLimit)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294947552u, (*ctx).GetFpuBits(2));
        }
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = Ps2Float.CompareEq(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^30]);
        // Float register 2 gets the all-zero bits of register 0, so this tests whether the value
        // equals zero. A zero value stores 0 at base-564 instead of dividing.
        bool valueNonZero = !(*ctx).Cop1Condition;
        (*ctx).SetS32(2, 4849664);
        if (!valueNonZero)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294966732u, (*ctx).GetFpuBits(2));
        }
        else
        {
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            // A nonzero value stores a constant divided by it at base-564.
            MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32] = Ps2Float.Div(MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^32], MemoryMarshal.CreateSpan(ref (*ctx).F.E0, 32)[^31]);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294966732u, (*ctx).GetFpuBits(0));
        }
        (*ctx).SetS32(2, 5242880);
        (*ctx).SetS32(4, 1);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1592u));
        // The dividend is 50 when the word at the third base+1592 equals 1, and 60 otherwise. The
        // divisor is the clamped count at base-576.
        bool modeNotOne = !((*ctx).GetU64(3) == (*ctx).GetU64(4));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4294966720u));
        if (!modeNotOne)
        {
            (*ctx).SetS32(2, 50);
        }
        else
        {
            (*ctx).SetS32(2, 60);
        }
        (*ctx).SetS32(4, 4849664);
        var dividend = (*ctx).GetS32(2);
        var divisor = (*ctx).GetS32(3);
        // Signed division keeps the HI/LO results. A zero divisor gives LO = -1 (or 1 for a
        // negative dividend) with HI = dividend, and int.MinValue / -1 gives a LO of 0x80000000
        // sign-extended instead of an exception. For example, 60 / 4 leaves LO = 15 and HI = 0.
        if (divisor == 0)
        {
            (*ctx).LO = (ulong)(dividend >= 0 ? -1L : 1L);
            (*ctx).HI = (ulong)dividend;
        }
        else if (dividend == int.MinValue && divisor == -1)
        {
            (*ctx).LO = 0xFFFFFFFF80000000UL;
            (*ctx).HI = 0;
        }
        else
        {
            (*ctx).LO = (ulong)(dividend / divisor);
            (*ctx).HI = (ulong)(dividend % divisor);
        }
        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
        {
            // Break code 7 is raised after LO and HI are already set, so the quotient is still
            // stored if the dispatcher returns.
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        (*ctx).SetU64(2, (*ctx).LO);
        // The quotient from LO is stored at base-560.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294966736u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(4, 5963776);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16288u));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + -31032);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 40u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        // Increments the word at offset 40 of the object whose address is stored at base+16288.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 40u, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 4075808uL);
        // Receives register 4 = the fourth base minus 31032.
        sub_00463678(ctx, ram);
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1664u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
        var tempU32E = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 4075836uL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // The table here is reached through offset 8 of the object at base+1664, not its first
        // word, and slot +16/+20 is used.
        RuntimeDispatcher.CallIndirect(tempU32E, ctx, ram);
        (*ctx).SetS32(4, 5963776);
        (*ctx).SetU64(31, 4075848uL);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + -30976);
        // Receives register 4 = the fourth base minus 30976.
        sub_0045A270(ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 1832u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
        var tempU32F = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 4075876uL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // Each of the calls at 326, 335 and 344 uses table slot +48/+52, on the objects stored at
        // base+1832, at the second base-19760 and at the fourth base-31116.
        RuntimeDispatcher.CallIndirect(tempU32F, ctx, ram);
        (*ctx).SetS32(2, 5767168);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294947536u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 48u));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 52u));
        var tempU32G = (*ctx).GetU32(5);
        (*ctx).SetU64(31, 4075904uL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(tempU32G, ctx, ram);
        (*ctx).SetS32(2, 5963776);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294936180u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 48u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 52u));
        var tempU32H = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 4075932uL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(tempU32H, ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // The saved registers are reloaded and the 80-byte frame is released first, so OnReturn
        // receives the return address saved at entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
