/*
 * Routines operating on an emulated CPU context and its RAM: registers are read and written
 * through ctx, memory through Ps2Memory, and float steps through Ps2Float. Each routine first asks
 * RuntimeDispatcher.CheckEntry about its own address and returns at once when that reports true,
 * and each ends through RuntimeDispatcher.OnReturn with register 31. sub_003E9338 seeds a 20-word
 * table at 0x580000−19136 and sets the index word at 0x580000−19056 to 20. sub_003E92B8 reads and
 * advances that same index while it updates the table and fills 128 words at 0x580000−19712.
 * sub_003E93E0 turns the float in f12 into two floats written through r4 and r5, using a row table
 * whose address is held at 0x4A0000−484. sub_003E9558 and four small identical routines write
 * fields of the structure addressed by r4, and sub_003E93D8 only returns.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Runs 128 steps over the 20-word table: each step sums two entries, stores the sum back into
    /// the table and into the next output word, and moves the index. r9 is the table base, r7 walks
    /// the output area, and r8 with the unsigned offset 4294948240 (which wraps to −19056)
    /// addresses the index word.
    /// </summary>
    public static void sub_003E92B8(CpuContext* ctx, byte* ram) // 0x003e92b8
    {
        if (RuntimeDispatcher.CheckEntry(0x003e92b8u, ctx, ram)) return;
        ctx->SetS32(2, 5767168);
        ctx->SetS32(3, 5767168);
        ctx->SetS32(9, ctx->GetS32(2) + -19136);
        ctx->SetS32(7, ctx->GetS32(3) + -19712);
        ctx->SetS32(8, 5767168);
        // r6 counts down from 127 and the loop repeats while it is still ≥0 after decrementing,
        // giving exactly 128 passes.
        ctx->SetS32(6, 127);
        bool again;
        do
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294948240u));
            // r5 becomes index−1 and r4 becomes index+2; both are wrapped into 0..19 below.
            ctx->SetS32(5, ctx->GetS32(3) + -1);
            bool inRange = ctx->GetS64(5) >= 0;
            ctx->SetS32(4, ctx->GetS32(3) + 2);
            // When index−1 is negative (index 0), r5 wraps to 19 while r4 keeps index+2, so index
            // 0 reads entries 19 and 2.
            if (!inRange) { ctx->SetS32(5, 19); }
            else
            {
                // If index+2 reaches 20 or more, r4 is replaced by index−18, which equals
                // index+2−20. Example: index 19 gives r5=18 and r4=1; index 20, as left by the
                // seeder, gives r5=19 and r4=2.
                ctx->SetS32(3, ctx->GetS32(3) + -18);
                ctx->SetU64(2, (ctx->GetS64(4) < 20 ? 1ul : 0ul));
                if (ctx->GetU64(2) == 0ul) { ctx->SetU64(4, ctx->GetU64(3)); }
            }
            // Both indices become byte offsets into the table (×4).
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(9));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The index saved for the next pass is r5, so it steps down by one per pass and wraps
            // from 0 to 19.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294948240u, ctx->GetU32(5));
            // table[r5] + table[r4] replaces table[r5] and is also written to the current output
            // word.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            again = ctx->GetS64(6) >= 0;
            ctx->SetS32(7, ctx->GetS32(7) + 4);
        } while (again);
        ctx->SetS32(2, 4849664);
        // After the loop, the word at 0x4A0000−488 is cleared by writing register 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294966808u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Seeds the table from the 32-bit value in r4. It stores 20 as the index, keeps a running
    /// state word at 0x4A0000−492 (4294966804 wraps to −492), and writes 20 successive states into
    /// the table.
    /// </summary>
    public static void sub_003E9338(CpuContext* ctx, byte* ram) // 0x003e9338
    {
        if (RuntimeDispatcher.CheckEntry(0x003e9338u, ctx, ram)) return;
        ctx->SetS32(5, 5767168);
        ctx->SetS32(2, 20);
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294948240u, ctx->GetU32(2));
        // r12 and r13 both equal 0x4A0000, so the conditional store and all reads below hit the
        // same state word.
        ctx->SetU64(12, ctx->GetU64(3) + ctx->GetU64(0));
        // After the OR below, r5 is 0x80000001; adding it to a 32-bit sum with bit 31 set wraps to
        // sum−0x7FFFFFFF.
        ctx->SetS32(5, -2147483648);
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966804u, ctx->GetU32(4));
        ctx->SetU64(13, ctx->GetU64(12) + ctx->GetU64(0));
        ctx->SetS32(11, 16807);
        ctx->SetS32(9, ctx->GetS32(2) + -19136);
        ctx->SetU64(5, ctx->GetU64(5) | 1ul);
        // r7 starts at 19 and the loop runs while it stays ≥0 after decrementing: 20 passes, one
        // per table word, with r9 advancing 4 bytes each time.
        ctx->SetS32(7, 19);
        bool again;
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4294966804u));
            ctx->SetS32(7, ctx->GetS32(7) + -1);
            // The state is multiplied by 16807 in two 16-bit halves so that no product needs more
            // than 32 bits; each multiply also leaves its product in LO and HI.
            ctx->SetS32(4, (int)ctx->GetU32(2) >>> 16);
            { long _p = (long)ctx->GetS32(4) * (long)ctx->GetS32(11); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(4, (int)_p); }
            ctx->SetU64(2, ctx->GetU64(2) & 65535ul);
            { long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(11); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, (int)_p); }
            // The low 15 bits of the high product move to bits 16..30 and its remaining bits shift
            // down, then both are added to the low product; this folds everything above bit 30
            // back in, reducing modulo 2^31−1 without a division.
            ctx->SetU64(3, ctx->GetU64(4) & 32767ul);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
            ctx->SetS32(4, (int)ctx->GetU32(4) >>> 15);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(5));
            // A sum with bit 31 set is corrected by the wrapped subtraction in r3 before it is
            // stored. Example: seed 1 gives products 0 and 16807, sum 16807, not negative, so the
            // state and table[0] become 16807.
            bool negative = !(ctx->GetS64(2) >= 0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 4294966804u, ctx->GetU32(2));
            if (negative) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4294966804u, ctx->GetU32(3)); }
            // The state is read back after the conditional store, so the table receives the
            // corrected value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294966804u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            again = ctx->GetS64(7) >= 0;
            ctx->SetS32(9, ctx->GetS32(9) + 4);
        } while (again);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E93D8(CpuContext* ctx, byte* ram) // 0x003e93d8
    {
        if (RuntimeDispatcher.CheckEntry(0x003e93d8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Computes two floats from f12 and writes them to the address in r4 (copied to r7) and to the
    /// one in r5. f2 starts as 0.0, the bits of register 0; an input equal to it writes 0.0 and 1.0
    /// (bits 0x3F800000) directly.
    /// </summary>
    public static void sub_003E93E0(CpuContext* ctx, byte* ram) // 0x003e93e0
    {
        if (RuntimeDispatcher.CheckEntry(0x003e93e0u, ctx, ram)) return;
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[2]);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->Cop1Condition) {
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; }
        // The bit pattern 0x3F22F983 (about 0.63662) scales the input; CvtWS turns the product
        // into an integer k, and the remainder f = product − k stays in f12.
        ctx->SetS32(1, 1059192832);
        ctx->SetU64(1, ctx->GetU64(1) | 63875ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        ctx->SetS32(6, (int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, ctx->GetU32(6));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[12] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
        // k is masked to 0..3 before the adjustment below, so it can become −1; that value later
        // takes the same path as 3.
        ctx->SetU64(6, ctx->GetU64(6) & 3ul);
        // A negative remainder is moved into [0,1) by adding 1.0 and taking one from k.
        if (ctx->Cop1Condition) {
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]); }
        // Bits 0x41900000 are 18.0; f×18 is split into a row index i and its fraction d.
        ctx->SetS32(1, 1099956224);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, 4849664);
        // The table base is read from 0x4A0000−484; rows are 16 bytes wide, hence i<<4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966812u));
        ctx->SetS32(4, 1);
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        // Each row holds two value/slope pairs: f3 = row[0] + d·row[4] and f1 = row[8] +
        // d·row[12]. Example: a product of 2.25 gives k=2, f=0.25, i=4 and d=0.5, so row 4 is
        // interpolated halfway.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // k=1 writes f1 and −f3; k=0 writes f3 and f1; k=2 writes −f3 and −f1; k=3 or −1 writes
        // −f1 and f3. In each case the first value goes to [r4] and the second to [r5].
        bool firstQuadrant = ctx->GetU64(6) == ctx->GetU64(4);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        if (firstQuadrant) {
        ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; }
        ctx->SetU64(2, (ctx->GetS64(6) < 2 ? 1ul : 0ul));
        if (ctx->GetU64(2) != 0ul) {
        if (ctx->GetU64(6) == 0ul) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->SetS32(2, 2);
        if (ctx->GetU64(6) == ctx->GetU64(2)) {
        ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves r31 in a 16-byte stack frame and writes 0x500000−768 into the word at offset 16 of the
    /// structure in r4. It calls sub_003C0480 only when bit 0 of r5 is set, loading r31 with an
    /// address inside this routine before the call, then restores r31 from the frame.
    /// </summary>
    public static void sub_003E9528(CpuContext* ctx, byte* ram) // 0x003e9528
    {
        if (RuntimeDispatcher.CheckEntry(0x003e9528u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -768);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
        if (!(ctx->GetU64(5) == 0ul)) {
        ctx->SetU64(31, 4101452ul);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the structure at r4: words +0 and +4 become zero, +8 becomes −1.0f, +12 becomes
    /// 1 and +16 becomes 0x500000−1304. It then fills three 44-byte blocks starting at +20, +64 and
    /// +108.
    /// </summary>
    public static void sub_003E9558(CpuContext* ctx, byte* ram) // 0x003e9558
    {
        if (RuntimeDispatcher.CheckEntry(0x003e9558u, ctx, ram)) return;
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, 5242880);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, ctx->GetS32(2) + -1304);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
        ctx->SetS32(6, ctx->GetS32(4) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(3));
        ctx->SetS32(5, ctx->GetS32(4) + 36);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
        // Each loop starts with r3=3 and runs four times, writing 0.5 and 1.0 as pairs eight bytes
        // apart; this first loop covers +32 through +60.
        ctx->SetS32(3, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        bool again;
        do
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294967292u, ctx->GetFpuBits(1));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
        again = ctx->GetS64(3) >= 0;
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        } while (again);
        // 0x3F333333 and 0x3F666666 are about 0.7f and 0.9f; each block begins with 1.0, 0.9 and
        // 0.7 at its offsets 0, 4 and 8, followed by its four pairs from offset 12.
        ctx->SetS32(1, 1060306944);
        ctx->SetU64(1, ctx->GetU64(1) | 13107ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(5, ctx->GetS32(4) + 64);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(7, ctx->GetS32(4) + 108);
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(4) + 80);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(0));
        // f3 takes a copy of 1.0 for the pair loop because f0 is reloaded with 0.5.
        ctx->SetFpuBits(3, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(1));
        ctx->SetS32(3, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(2));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        do
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294967292u, ctx->GetFpuBits(0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(3));
        again = ctx->GetS64(3) >= 0;
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        } while (again);
        ctx->SetS32(1, 1060306944);
        ctx->SetU64(1, ctx->GetU64(1) | 13107ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // r2 = r4+124, so the third block's pairs land at +120 through +148, after its leading
        // floats at +108.
        ctx->SetS32(2, ctx->GetS32(7) + 16);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(3, 3);
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(3, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(2));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        do
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294967292u, ctx->GetFpuBits(0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(3));
        again = ctx->GetS64(3) >= 0;
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        } while (again);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 1060306944);
        ctx->SetU64(1, ctx->GetU64(1) | 13107ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_003E9528; only the return address placed in r31 before the call to
    /// sub_003C0480 differs.
    /// </summary>
    public static void sub_003E96A8(CpuContext* ctx, byte* ram) // 0x003e96a8
    {
        if (RuntimeDispatcher.CheckEntry(0x003e96a8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -768);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
        if (!(ctx->GetU64(5) == 0ul)) {
        ctx->SetU64(31, 4101836ul);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_003E9528, differing only in the r31 value set before the call.
    /// </summary>
    public static void sub_003E96D8(CpuContext* ctx, byte* ram) // 0x003e96d8
    {
        if (RuntimeDispatcher.CheckEntry(0x003e96d8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -768);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
        if (!(ctx->GetU64(5) == 0ul)) {
        ctx->SetU64(31, 4101884ul);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_003E9528, differing only in the r31 value set before the call.
    /// </summary>
    public static void sub_003E9708(CpuContext* ctx, byte* ram) // 0x003e9708
    {
        if (RuntimeDispatcher.CheckEntry(0x003e9708u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -768);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
        if (!(ctx->GetU64(5) == 0ul)) {
        ctx->SetU64(31, 4101932ul);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
