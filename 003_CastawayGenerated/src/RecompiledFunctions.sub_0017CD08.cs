/*
 * Zeroes the three-float vector at the pointer passed in register 6, then walks a list of 16-bit
 * indices returned by sub_00195480, each selecting a 32-byte record. For each record whose float
 * at offset 8 is not negative, it adds to that vector the offset from the record's position to the
 * point in register 5, scaled by a weighted term divided by the squared distance. The walk ends at
 * a -1 entry or after four entries. Registers 16–18 and 31 are saved in a 96-byte stack frame and
 * restored before returning through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0017CD08(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles entry at this address, the function returns at once and none
        // of the body runs.
        if (RuntimeDispatcher.CheckEntry(1559816u, ctx, ram)) return;
        // Opens a 96-byte frame: offsets 48, 64 and 80 hold 128-bit saves of registers 18, 17 and
        // 16, offset 32 holds the return address, and offsets 0–24 are scratch.
        ctx->SetS32(29, ((int)ctx->GetU32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        // Register 16 keeps the output vector pointer for the whole call, because register 6 is
        // reused later.
        ctx->SetU64(16, ((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(6, ((ulong)(ctx->GetU64(7) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), (ulong)ctx->GetU64(31));
        // Register 17 keeps the reference point, whose x, y and z floats are at offsets 0, 4 and
        // 8.
        ctx->SetU64(17, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // Three zero words go into the frame and are then copied as 12 bytes to the output; the
        // left/right doubleword pairs let the destination start at any byte alignment.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
        // Loads a pointer from offset 28 of the object in register 4; the record table starts 48
        // bytes past it, and the address 24 bytes past it is the argument to sub_00195480.
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 28))));
        ctx->SetS32(18, (ctx->GetS32(4) + 48));
        ctx->SetU64(31, 1559900UL);
        ctx->SetS32(4, (ctx->GetS32(4) + 24));
        sub_00195480(ctx, ram);
        // The returned value is the address of the index list, which register 4 walks two bytes at
        // a time.
        ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(3, ((short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4))));
        // -1 ends the list, so if the first entry is -1 the loop is skipped and the output stays
        // zeroed; register 5 counts visited entries from zero.
        ctx->SetS32(2, (-1));
        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            // Float register 11 holds 0.0 for the sign tests and register 6 now holds the -1
            // terminator; float registers 14, 13 and 12 get constant factors, each built as a high
            // half plus an OR-ed low half in register 1.
            ctx->SetFpuBits(11, ctx->GetU32(0));
            ctx->SetS32(6, (-1));
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 39322UL)));
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetS32(1, 1058471936);
            ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 2621UL)));
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetS32(1, 1038155776);
            ctx->SetU64(1, ((ulong)(ctx->GetU64(1) | 18350UL)));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            // Each index selects a 32-byte record, so index 3 gives offset 96 from the table base.
            ctx->SetS32(2, ((int)ctx->GetU32(3) << 5));
            bool loopAgain;
            do
            {
                ctx->SetS32(3, (ctx->GetS32(18) + ctx->GetS32(2)));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                // Records whose float at offset 8 is below zero are skipped but still count toward
                // the limit of four.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[11], ctx->F[5]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(5, ((int)ctx->GetU32(5) + 1));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    // d = point − record position (offsets 0, 4, 8); register 10 becomes its
                    // squared length, so d = (1, 2, 2) gives 9.
                    ctx->F[9] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                    ctx->F[8] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                    ctx->F[7] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[9], ctx->F[9]);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(9));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(8));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[10] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // The division below needs a positive squared length, so a record exactly at
                    // the point adds nothing; the test result is saved first so that the frame
                    // store of d.z happens on both paths.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[11], ctx->F[10]);
                    { bool __bool = !ctx->Cop1Condition; Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(7)); if (!__bool)
                    {
                        // weight = (rec[16]·f14 + rec[20]·f13 + rec[24]·f12) · rec[12] / |d|²; a
                        // weighted sum of 6, rec[12] = 3 and |d|² = 9 give 2, so d = (1, 2, 2)
                        // adds (2, 4, 4).
                        ctx->SetS32(2, (ctx->GetS32(3) + 16));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[14]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[13]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[12]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[10]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[9], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                        // Each scaled component is added to the matching output float and written
                        // back, so contributions from all accepted records accumulate in place.
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(1));
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(2));
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetFpuBits(5));
                    } }
                    ctx->SetS32(5, ((int)ctx->GetU32(5) + 1));
                }
                // The walk stops after four entries whatever their values; register 4 moves to the
                // next index before the break test is applied, so the step happens on both paths.
                ctx->SetU64(2, ((ctx->GetS64(5) < 4) ? 1UL : 0UL));
                { bool __bool = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(4, ((int)ctx->GetU32(4) + 2)); if (__bool) break; }
                ctx->SetS32(3, ((short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4))));
                // Otherwise the next index is read, its byte offset is computed for the next pass,
                // and the loop repeats until the index equals -1.
                loopAgain = ctx->GetU64(3) != ctx->GetU64(6);
                ctx->SetS32(2, ((int)ctx->GetU32(3) << 5));
            } while (loopAgain);
        }
        // Restores the saved registers and return address, frees the 96-byte frame, and returns to
        // the caller through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
