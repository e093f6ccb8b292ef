/*
 * Two routines work on one object, whose base arrives in register 5 for the first and register 4
 * for the second, and read grid dimensions at offsets 132, 136 and 140. The first routine reads a
 * point from the address in register 6 and subtracts an origin. It then scales and clamps each
 * axis, multiplies by each dimension minus 3, and splits the result into integer cell indices and
 * fractional remainders. It writes one packed index word and three fractions to two
 * caller-supplied addresses. The second routine walks a four-level pointer table at offset 148,
 * subtracts entry 0's three halfwords from every later entry in every cell, and then sets the word
 * at offset 156 so later calls skip the work.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_0043B5E0 @ 0x0043B5E0
        public static void sub_0043B5E0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check for this address returns true, the body is skipped
            // entirely, including the stack adjustment below.
            if (RuntimeDispatcher.CheckEntry(0x0043B5E0u, ctx, ram)) return;
            // Register 5 holds the object base. Offsets 168, 172 and 176 hold an origin triple
            // that is subtracted from the point's x, y and z, and offsets 192, 196 and 200 hold
            // per-axis factors applied after the subtraction. Because loads and arithmetic are
            // interleaved, F registers are reused, and F1, F0 and F2 end up holding x, y and z.
            ctx->SetFpuBits(3, Read32(ctx, ram, (uint)(ctx->GetU32(5) + 168u)));
            // Reserves 16 bytes at register 29. The first 12 bytes serve as three float slots that
            // the clamps below rewrite in place.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + -16));
            ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(ctx->GetU32(6))));
            // Register 12 keeps the first argument, the address that receives the three fractions.
            // Register 13 keeps the fourth argument, the address that receives the packed index
            // word.
            ctx->SetU64(12, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetFpuBits(4, Read32(ctx, ram, (uint)(ctx->GetU32(5) + 176u)));
            ctx->SetU64(13, (ctx->GetU64(7) + ctx->GetU64(0)));
            // F1 = point.x - origin.x; F3 is reloaded right after with origin.y for the y axis.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(2, Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
            ctx->SetFpuBits(3, Read32(ctx, ram, (uint)(ctx->GetU32(5) + 172u)));
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(5, Read32(ctx, ram, (uint)(ctx->GetU32(5) + 192u)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(6, Read32(ctx, ram, (uint)(ctx->GetU32(5) + 196u)));
            ctx->SetFpuBits(3, Read32(ctx, ram, (uint)(ctx->GetU32(5) + 200u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            // This integer bit pattern is moved into F4 without conversion, so F4 holds the fixed
            // upper bound used by all three clamps.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            // The scaled x, y and z are spilled to the stack so each clamp can overwrite its slot,
            // and the final value is reloaded from memory.
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
            // Upper clamp for x: if the bound in F4 is less than x, the slot is overwritten with
            // the bound.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
            bool bc1fl_taken = !(ctx->Cop1Condition);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(2));
            if (!bc1fl_taken)
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(4));
            }
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            // F1 takes the bits of register 0, which is zero, and stays the lower bound for all
            // three axes.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            // Lower clamp for x: a value below zero is replaced by zero, so x ends within zero and
            // the F4 bound.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
            }
            // The same pair of clamps runs for y in the slot at offset 4, then for z in the slot
            // at offset 8.
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(4));
            }
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
            }
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(4));
            }
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(1));
            }
            // Grid dimensions are loaded: offset 132 for x into register 10, 136 for y into
            // register 9, and 140 for z into register 11. Register 8 is set to -1 for the
            // negative-index test below.
            ctx->SetS32(10, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5) + 132u)))));
            ctx->SetS32(8, -1);
            ctx->SetS32(11, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5) + 140u)))));
            // Register 2 receives the output pointer from register 12, so it holds the first
            // argument on return.
            ctx->SetU64(2, (ctx->GetU64(12) + ctx->GetU64(0)));
            ctx->SetS32(9, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5) + 136u)))));
            // Each axis is multiplied by its dimension minus 3. For example, a clamped value of
            // 0.5 on an axis with dimension 10 becomes 0.5 * 7 = 3.5.
            ctx->SetS32(5, (int)((uint)ctx->GetS32(10) + -3));
            ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetFpuBits(3, ctx->GetU32(5));
            // CvtSW turns the integer count into a float before the multiply.
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(9) + -3));
            ctx->SetFpuBits(4, ctx->GetU32(4));
            ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(11) + -3));
            ctx->SetFpuBits(2, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            ctx->SetFpuBits(5, ctx->GetU32(3));
            ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
            // Registers 10, 9 and 11 become each dimension minus 4, which is the largest index
            // allowed on that axis and one less than the multiplier used above.
            ctx->SetS32(10, (int)((uint)ctx->GetS32(10) + -4));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->SetS32(9, (int)((uint)ctx->GetS32(9) + -4));
            // CvtWS converts each scaled float to an integer index, which is moved through F3 into
            // registers 3, 4 and 5 for x, y and z.
            ctx->SetFpuBits(3, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
            ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(3)));
            ctx->SetS32(11, (int)((uint)ctx->GetS32(11) + -4));
            ctx->SetFpuBits(3, unchecked((uint)Ps2Float.CvtWS(ctx->F[2])));
            ctx->SetS32(4, unchecked((int)ctx->GetFpuBits(3)));
            ctx->SetFpuBits(3, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            ctx->SetS32(5, unchecked((int)ctx->GetFpuBits(3)));
            // Registers 6 and 7 are 1 only when the index is greater than -1. An index of -1 or
            // lower is replaced by zero below.
            ctx->SetU64(6, ((ctx->GetS64(8) < ctx->GetS64(3)) ? 1u : 0u));
            ctx->SetU64(7, ((ctx->GetS64(8) < ctx->GetS64(4)) ? 1u : 0u));
            if (ctx->GetU64(6) == 0)
            {
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Register 8 is read as -1 here for the last time, so the z test can reuse it for its
            // result.
            ctx->SetU64(8, ((ctx->GetS64(8) < ctx->GetS64(5)) ? 1u : 0u));
            if (ctx->GetU64(7) == 0)
            {
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            if (ctx->GetU64(8) == 0)
            {
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Upper bound per axis: if dimension minus 4 is below the index, the index becomes
            // dimension minus 4. For example, with dimension 10, a scaled value of 7.0 gives index
            // 7, which is capped to 6.
            ctx->SetU64(6, ((ctx->GetS64(10) < ctx->GetS64(3)) ? 1u : 0u));
            ctx->SetU64(7, ((ctx->GetS64(9) < ctx->GetS64(4)) ? 1u : 0u));
            ctx->SetU64(8, ((ctx->GetS64(11) < ctx->GetS64(5)) ? 1u : 0u));
            if (ctx->GetU64(6) != 0)
            {
                ctx->SetU64(3, ctx->GetU64(10));
            }
            if (ctx->GetU64(7) != 0)
            {
                ctx->SetU64(4, ctx->GetU64(9));
            }
            if (ctx->GetU64(8) != 0)
            {
                ctx->SetU64(5, ctx->GetU64(11));
            }
            // The final indices are turned back into floats so the fractional remainder can be
            // taken from the scaled values.
            ctx->SetFpuBits(3, ctx->GetU32(3));
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            ctx->SetFpuBits(4, ctx->GetU32(4));
            ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
            // The indices are packed into one word: x shifted left by 24, y shifted left by 16,
            // and z ORed in unshifted as the low bits. With x=3, y=2 and z=5, the word is
            // 0x03020005.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 24));
            ctx->SetFpuBits(5, ctx->GetU32(5));
            ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 16));
            // Fraction = scaled value minus float(index). For example, 3.5 with index 3 leaves
            // 0.5, while a capped index can leave 1.0, as in 7.0 - 6.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(5)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            // The packed word goes to the fourth argument's address. The x, y and z fractions go
            // to the first argument's address at offsets 0, 4 and 8.
            Write32(ctx, ram, (uint)(ctx->GetU32(13)), ctx->GetU32(3));
            Write32(ctx, ram, (uint)(ctx->GetU32(12)), ctx->GetFpuBits(1));
            Write32(ctx, ram, (uint)(ctx->GetU32(12) + 4u), ctx->GetFpuBits(2));
            Write32(ctx, ram, (uint)(ctx->GetU32(12) + 8u), ctx->GetFpuBits(0));
            // The fractions are also copied into the stack slots before the 16 bytes are released.
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(2));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 16));
            // Passes the return address in register 31 to the dispatcher's return handler.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // sub_0043B7C8 @ 0x0043B7C8
        public static void sub_0043B7C8(CpuContext* ctx, byte* ram)
        {
            // An entry check returning true skips the body.
            if (RuntimeDispatcher.CheckEntry(0x0043B7C8u, ctx, ram)) return;
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + -16));
            // Register 11 holds the object base for the whole routine. Every loop bound and the
            // table base are reloaded from it on each pass, so offsets 132 through 148 are read
            // fresh each time.
            ctx->SetU64(11, (ctx->GetU64(4) + ctx->GetU64(0)));
            // Register 16 is saved because the outer loop uses it for i+1; it is restored from
            // this slot after the loops.
            Write128(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetVec(16));
            // The word at offset 156 is a done flag. Any nonzero value makes the routine return
            // without touching the table.
            ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 156u)))));
            bool bne_taken = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is reloaded from the slot it was just saved to, so it keeps its value on
            // the early-return path.
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29))));
            if (!bne_taken)
            {
                // The x dimension comes from offset 132. A zero or negative value skips all loops,
                // but the flag is still set.
                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 132u)))));
                bool blez_taken = ctx->GetS64(2) <= 0;
                // i, the first index, starts at 0 in register 14.
                ctx->SetU64(14, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!blez_taken)
                {
                    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 136u)))));
                    // Outer loop over i: register 16 holds i+1 and becomes the next i at the
                    // bottom, so the loop runs while i+1 is below the x dimension.
                    while (true)
                    {
                        // j in register 13 restarts at 0 for each i. A non-positive y dimension at
                        // offset 136 skips the j loop.
                        ctx->SetU64(13, (ctx->GetU64(0) + ctx->GetU64(0)));
                        bool blez_taken_1 = ctx->GetS64(2) <= 0;
                        ctx->SetS32(16, (int)((uint)ctx->GetS32(14) + 1));
                        if (!blez_taken_1)
                        {
                            // The z dimension at offset 140 bounds k.
                            ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 140u)))));
                            while (true)
                            {
                                // k in register 3 restarts at 0 for each j, and register 24 holds
                                // j+1.
                                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                                bool blez_taken_2 = ctx->GetS64(2) <= 0;
                                ctx->SetS32(24, (int)((uint)ctx->GetS32(13) + 1));
                                if (!blez_taken_2)
                                {
                                    // Register 25 is set to 6, the byte stride of the records
                                    // indexed by k. Offset 144 holds the entry count m.
                                    ctx->SetS32(25, (int)((uint)(uint)(int)(0 + 6)));
                                    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 144u)))));
                                    while (true)
                                    {
                                        // Entry index n starts at 1, so entry 0 serves as the
                                        // reference and is never changed. When m is 1 or less, the
                                        // inner loop is skipped for this cell.
                                        ctx->SetS32(12, (int)((uint)(uint)(int)(0 + 1)));
                                        ctx->SetU64(2, ((ctx->GetS64(12) < ctx->GetS64(2)) ? 1u : 0u));
                                        bool beql_taken = ctx->GetU64(2) == ctx->GetU64(0);
                                        // Register 15 keeps k+1 because register 3 is overwritten
                                        // as scratch in the inner loop.
                                        ctx->SetS32(15, (int)((uint)ctx->GetS32(3) + 1));
                                        if (!beql_taken)
                                        {
                                            {
                                                // Byte offset of record k is k*6; for example, k=2
                                                // gives 12, so its halfwords sit at 12, 14 and 16.
                                                // HI and LO receive the product's upper and lower 32
                                                // bits.
                                                long _r = (long)ctx->GetS32(3) * (long)ctx->GetS32(25);
                                                ctx->LO = (ulong)(int)_r;
                                                ctx->HI = (ulong)(int)(_r >> 32);
                                                ctx->SetS32(10, (int)_r);
                                            }
                                            // These are the pointer-array offsets for i and j, at
                                            // four bytes per pointer.
                                            ctx->SetS32(9, (int)((uint)ctx->GetU32(14) << 2));
                                            ctx->SetS32(8, (int)((uint)ctx->GetU32(13) << 2));
                                            // Offset 148 holds the base of an array of m pointers,
                                            // one per entry.
                                            ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 148u)))));
                                            while (true)
                                            {
                                                // Register 7 = n*4, the offset of entry n's pointer.
                                                // n is incremented here, so the loop test compares
                                                // n+1.
                                                ctx->SetS32(7, (int)((uint)ctx->GetU32(12) << 2));
                                                ctx->SetS32(12, (int)((uint)ctx->GetS32(12) + 1));
                                                ctx->SetS32(4, (int)((uint)ctx->GetS32(7) + (uint)ctx->GetS32(5)));
                                                // Entry 0, reached through register 5, and entry n,
                                                // reached through register 4, follow the same path.
                                                // Each goes from the entry pointer, adds i*4 and
                                                // dereferences, adds j*4 and dereferences, then adds
                                                // k*6 to reach the record.
                                                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
                                                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
                                                ctx->SetS32(2, (int)((uint)ctx->GetS32(9) + (uint)ctx->GetS32(2)));
                                                ctx->SetS32(3, (int)((uint)ctx->GetS32(9) + (uint)ctx->GetS32(3)));
                                                ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(2))))));
                                                ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(3))))));
                                                ctx->SetS32(4, (int)((uint)ctx->GetS32(8) + (uint)ctx->GetS32(4)));
                                                ctx->SetS32(5, (int)((uint)ctx->GetS32(8) + (uint)ctx->GetS32(5)));
                                                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
                                                ctx->SetS32(6, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
                                                ctx->SetS32(3, (int)((uint)ctx->GetS32(10) + (uint)ctx->GetS32(3)));
                                                ctx->SetS32(6, (int)((uint)ctx->GetS32(10) + (uint)ctx->GetS32(6)));
                                                // First halfword: entry n's value minus entry 0's,
                                                // stored back into entry n. Loads are zero-extended
                                                // and the store keeps the low 16 bits, so 5 - 10 is
                                                // stored as 65531.
                                                ctx->SetZ32(4, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(3))));
                                                ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(6))));
                                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) - (uint)ctx->GetU32(4)));
                                                Write16(ctx, ram, (uint)(ctx->GetU32(6)), (ushort)ctx->GetU32(2));
                                                // The whole pointer chain is walked again from
                                                // offset 148, first for the second halfword at +2
                                                // and then for the third at +4, instead of reusing
                                                // the record addresses.
                                                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 148u)))));
                                                ctx->SetS32(5, (int)((uint)ctx->GetS32(7) + (uint)ctx->GetS32(3)));
                                                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(3))))));
                                                ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
                                                ctx->SetS32(2, (int)((uint)ctx->GetS32(9) + (uint)ctx->GetS32(2)));
                                                ctx->SetS32(4, (int)((uint)ctx->GetS32(9) + (uint)ctx->GetS32(4)));
                                                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(2))))));
                                                ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
                                                ctx->SetS32(3, (int)((uint)ctx->GetS32(8) + (uint)ctx->GetS32(3)));
                                                ctx->SetS32(5, (int)((uint)ctx->GetS32(8) + (uint)ctx->GetS32(5)));
                                                ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(3))))));
                                                ctx->SetS32(6, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
                                                ctx->SetS32(4, (int)((uint)ctx->GetS32(10) + (uint)ctx->GetS32(4)));
                                                ctx->SetS32(6, (int)((uint)ctx->GetS32(10) + (uint)ctx->GetS32(6)));
                                                ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(4) + 2u)));
                                                ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u)));
                                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) - (uint)ctx->GetU32(3)));
                                                Write16(ctx, ram, (uint)(ctx->GetU32(6) + 2u), (ushort)ctx->GetU32(2));
                                                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 148u)))));
                                                ctx->SetS32(7, (int)((uint)ctx->GetS32(7) + (uint)ctx->GetS32(3)));
                                                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(3))))));
                                                ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(7))))));
                                                ctx->SetS32(2, (int)((uint)ctx->GetS32(9) + (uint)ctx->GetS32(2)));
                                                ctx->SetS32(4, (int)((uint)ctx->GetS32(9) + (uint)ctx->GetS32(4)));
                                                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(2))))));
                                                ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
                                                ctx->SetS32(3, (int)((uint)ctx->GetS32(8) + (uint)ctx->GetS32(3)));
                                                ctx->SetS32(5, (int)((uint)ctx->GetS32(8) + (uint)ctx->GetS32(5)));
                                                ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(3))))));
                                                ctx->SetS32(6, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
                                                ctx->SetS32(4, (int)((uint)ctx->GetS32(10) + (uint)ctx->GetS32(4)));
                                                ctx->SetS32(6, (int)((uint)ctx->GetS32(10) + (uint)ctx->GetS32(6)));
                                                ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                                                ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
                                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) - (uint)ctx->GetU32(3)));
                                                Write16(ctx, ram, (uint)(ctx->GetU32(6) + 4u), (ushort)ctx->GetU32(2));
                                                // The loop continues while the incremented n is
                                                // below m, which is reread from offset 144, and the
                                                // table base is reloaded for the next pass.
                                                ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 144u)))));
                                                ctx->SetU64(3, ((ctx->GetS64(12) < ctx->GetS64(3)) ? 1u : 0u));
                                                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                                                ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 148u)))));
                                            }
                                        }
                                        // k advances to the k+1 kept in register 15, and the k
                                        // loop continues while it is below the z dimension.
                                        ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 140u)))));
                                        ctx->SetU64(3, (ctx->GetU64(15) + ctx->GetU64(0)));
                                        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                        ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 144u)))));
                                    }
                                }
                                // j advances from register 24 while it is below the y dimension.
                                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 136u)))));
                                ctx->SetU64(13, (ctx->GetU64(24) + ctx->GetU64(0)));
                                ctx->SetU64(2, ((ctx->GetS64(13) < ctx->GetS64(2)) ? 1u : 0u));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 140u)))));
                            }
                        }
                        // i advances from register 16 while it is below the x dimension.
                        ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 132u)))));
                        ctx->SetU64(14, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(2, ((ctx->GetS64(14) < ctx->GetS64(2)) ? 1u : 0u));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, (uint)(ctx->GetU32(11) + 136u)))));
                    }
                }
                // Sets the done flag at offset 156 to 1. As long as the flag stays set, later
                // calls return early and the subtraction is applied only once per object.
                ctx->SetS32(2, (int)((uint)(uint)(int)(0 + 1)));
                Write32(ctx, ram, (uint)(ctx->GetU32(11) + 156u), ctx->GetU32(2));
                // Restores the caller's register 16 from the slot saved at entry.
                ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29))));
            }
            // Both paths release the 16-byte frame and pass register 31 to the dispatcher.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
