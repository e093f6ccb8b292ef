/*
 * Takes an object pointer in register 5 and two points addressed by registers 6 and 7, and builds
 * an integer bounding box from them relative to two floats read through a global pointer. It then
 * widens that box and turns it back into floats. Three indirect calls follow, each made through a
 * table found at offset 96 of the object and each passed the object pointer plus a signed 16-bit
 * adjustment taken from the table. Next it fills three stack buffers with per-column records. For
 * each row of the box it rewrites one word of every 16-byte record and calls a fourth table entry
 * with the buffers. Registers 16–23, f20–f24 and the return address are spilled to the frame first
 * and restored before control returns through the dispatcher.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Generated PlayStation 2 recompiled functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from MIPS address 0x001550D0.</summary>
    public static void sub_001550D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this function's own address (0x001550D0 in
        // decimal), the body is skipped, so no frame is built and nothing is saved.
        if (RuntimeDispatcher.CheckEntry(1396944u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 3744-byte frame holds three scratch buffers at
        // sp+16, sp+2032 and sp+3040, and the saved registers from sp+3552 upward.
        ctx->SetS32(29, ctx->GetS32(29) + -3744);
        // Upper part of a fixed global address, combined with 20136 at the load below.
        ctx->SetS32(2, 5308416);
        // These saves let the loops keep state in registers 16–23 and f20–f24 across the indirect
        // calls. The epilogue reloads each one from the same offset.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3664u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3632u, ctx->GetVec(19));
        // Register 17 keeps the object pointer passed in register 5. Every later table lookup and
        // adjusted call argument is built from it.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3616u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3600u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3584u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3568u, ctx->GetVec(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 3728u, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 3720u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 3712u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 3704u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 3696u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3680u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3648u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 3552u, ctx->GetU64(31));
        // Loads a pointer from the global. The two floats at +52 and +56 are subtracted from the
        // first point now and added back to the box later.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u)));
        // Only the point at register 6 is shifted by those floats; the point at register 7 is read
        // as is.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        // Truncating float-to-integer conversions give r7 and r6 from the shifted first point, and
        // r3 and r8 from the first and second words of the second point.
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(7, (int)ctx->GetFpuBits(1));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[2]));
        ctx->SetS32(8, (int)ctx->GetFpuBits(1));
        ctx->SetS32(13, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(0));
        // f1 is reloaded because the conversions above reused that register.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        // Signed 16-bit adjustment from the table at +248, later added to the object pointer to
        // form the first argument. The word at +252 is the call target.
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(13) + 248u)));
        ctx->SetU64(9, ctx->GetU64(8) + ctx->GetU64(0));
        // All four comparisons are taken before any move, so the conditional moves cannot disturb
        // each other. The results are: r8 and r9 become the larger and smaller second values, and
        // r3 and r2 the larger and smaller first values. Example: r7=10, r3=4 gives r5=0 and
        // r11=1, so r3 becomes 10 and r2 keeps 4.
        ctx->SetU64(12, (ctx->GetS64(8) < ctx->GetS64(6) ? 1UL : 0UL));
        ctx->SetU64(10, (ctx->GetS64(6) < ctx->GetS64(8) ? 1UL : 0UL));
        ctx->SetU64(11, (ctx->GetS64(3) < ctx->GetS64(7) ? 1UL : 0UL));
        ctx->SetU64(5, (ctx->GetS64(7) < ctx->GetS64(3) ? 1UL : 0UL));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(10) == 0UL) ctx->SetU64(8, ctx->GetU64(6));
        if (ctx->GetU64(5) == 0UL) ctx->SetU64(3, ctx->GetU64(7));
        if (ctx->GetU64(11) == 0UL) ctx->SetU64(2, ctx->GetU64(7));
        if (ctx->GetU64(12) == 0UL) ctx->SetU64(9, ctx->GetU64(6));
        // Bounds back as floats: f20 is the larger second value, f0 the smaller second, f22 the
        // smaller first and f21 the larger first.
        ctx->SetFpuBits(20, ctx->GetU32(8));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, ctx->GetU32(9));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        ctx->SetFpuBits(22, ctx->GetU32(2));
        ctx->F[22] = Ps2Float.CvtSW((int)ctx->GetFpuBits(22));
        ctx->SetFpuBits(21, ctx->GetU32(3));
        ctx->F[21] = Ps2Float.CvtSW((int)ctx->GetFpuBits(21));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 252u)));
        // Each bound moves outward by the f23 constant, minimums down and maximums up. The
        // matching global float is then added back, undoing the earlier subtraction.
        ctx->F[24] = Ps2Float.Sub(ctx->F[0], ctx->F[23]);
        ctx->F[22] = Ps2Float.Sub(ctx->F[22], ctx->F[23]);
        ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[23]);
        ctx->F[24] = Ps2Float.Add(ctx->F[24], ctx->F[1]);
        ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[5]);
        ctx->F[22] = Ps2Float.Add(ctx->F[22], ctx->F[5]);
        // The target and return address are set first. The add on the next line still runs before
        // the call, so f20 is final when the callee starts.
        uint t0 = ctx->GetU32(2); ctx->SetU64(31, 1397232UL);
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // The table pointer is re-read from the object after each call instead of being kept in a
        // register.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The constant is built in two halves and passed in f12, with 0 in register 5, to the
        // entry at +456/+460.
        ctx->SetS32(1, 1045168128);
        ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460u)));
        uint t1 = ctx->GetU32(3); ctx->SetU64(31, 1397268UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
        // The third call uses the entry at +304/+308 with 8 in register 5.
        ctx->SetS32(5, 8);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 304u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 308u)));
        uint t2 = ctx->GetU32(3); ctx->SetU64(31, 1397292UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // f21 and f20 become the span of the widened box in each direction, each plus the f23
        // constant.
        ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[22]);
        // Registers 21–23 keep the three buffer addresses for the row calls, while registers 5–7
        // act as moving write cursors.
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[24]);
        ctx->SetS32(6, ctx->GetS32(29) + 2032);
        ctx->SetS32(7, ctx->GetS32(29) + 3040);
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[23]);
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(4, -1);
        // Truncated spans: r3 sets the column count and r8 the row count.
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[21]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
        ctx->SetS32(8, (int)ctx->GetFpuBits(0));
        // Adding the sign bit before the arithmetic shift halves r3 rounding toward zero, so 5
        // gives 2 and -3 gives -1. f0 starts at the negated half.
        ctx->SetS32(2, ((int)(ctx->GetU32(3))) >>> 31);
        // Register 19 holds r3+1, the number of passes below, and register 20 holds twice that,
        // the number of 16-byte records per row.
        ctx->SetS32(19, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(20, (int)(ctx->GetU32(19) << 1));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // The loop counts r3 down and stops at -1 (register 4). It therefore runs r3+1 times when
        // r3 starts at zero or more, writing two records per pass.
        bool branch_369 = (ctx->GetU64(3) == ctx->GetU64(4));
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        if (!branch_369)
        {
            // Fixed values go into every pass: f2 into the third word of each 16-byte record,
            // register 2's word into each 4-byte record, and f1 as the step.
            ctx->SetS32(1, 1028390912);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(2, -2139160576);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            do
            {
                // Both 16-byte records of a pass share the current f22 and leave their second word
                // unwritten; the row loop fills it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(22));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                // The two 8-byte records share f0 but carry 0 and then f1 as their second word.
                // f22 and f0 each advance by f1 once per pass.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
                ctx->SetS32(5, ctx->GetS32(5) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(22));
                ctx->SetS32(7, ctx->GetS32(7) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(2));
                ctx->F[22] = Ps2Float.Add(ctx->F[22], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
                ctx->SetS32(5, ctx->GetS32(5) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 8);
                branch_369 = (ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetS32(7, ctx->GetS32(7) + 4);
            } while (!branch_369);
        }
        // r8 is decremented before the test, so the row loop runs r8 times and is skipped when r8
        // is zero. f20 starts at the lower widened bound f24.
        ctx->SetS32(8, ctx->GetS32(8) + -1);
        ctx->SetS32(2, -1);
        bool branch_385 = (ctx->GetU64(8) == ctx->GetU64(2));
        ctx->SetFpuBits(20, ctx->GetFpuBits(24));
        if (!branch_385)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            // Register 18 holds the -1 end marker and register 16 the next row counter. Both are
            // read again after each call.
            ctx->SetS32(18, -1);
            ctx->SetFpuBits(22, ctx->GetFpuBits(21));
            ctx->SetS32(16, ctx->GetS32(8) + -1);
            do
            {
                // The inner loop runs register-19 times from the buffer start, two records per
                // pass, covering all register-20 records. It is skipped when register 19 is zero.
                ctx->SetS32(3, ctx->GetS32(19) + -1);
                branch_385 = (ctx->GetU64(3) == ctx->GetU64(18));
                ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
                if (!branch_385)
                {
                    // The second words alternate between the current row value f20 and f20 plus
                    // the f22 step.
                    ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                    ctx->SetS32(4, -1);
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(20));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(2, ctx->GetS32(2) + 16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                        branch_385 = (ctx->GetU64(3) == ctx->GetU64(4));
                        ctx->SetS32(2, ctx->GetS32(2) + 16);
                    } while (!branch_385);
                }
                // Per-row call arguments: register 5 holds the record count, and registers 6, 7
                // and 9 the three buffers. Registers 8, 10, 11 and the word at sp are zero.
                // Register 4 is the object pointer adjusted by the 16-bit value at +32 of the
                // table.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 16);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                uint t3 = ctx->GetU32(2); ctx->SetU64(31, 1397648UL);
                // Advances f20 one step for the next row; like the other delayed steps, this runs
                // before the call.
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[21]);
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                // The loop test uses the counter saved in register 16 before the call, and the
                // next counter is prepared after the test.
                ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                branch_385 = (ctx->GetU64(8) == ctx->GetU64(18));
                ctx->SetS32(16, ctx->GetS32(8) + -1);
            } while (!branch_385);
        }
        // Restores every saved register from the offsets used in the prologue, then frees the
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3680u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3664u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3648u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3632u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3616u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3600u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3584u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3568u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 3552u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 3728u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 3720u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 3712u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 3704u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 3696u));
        ctx->SetS32(29, ctx->GetS32(29) + 3744);
        // Control returns through the dispatcher using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
