/*
 * Two routines work on the shared CpuContext register file and emulated RAM, following the MIPS
 * convention: arguments in registers 4 and 5, results in register 2 or F[0], return point in 31,
 * stack pointer in 29. Register 0 reads as zero, so adding it acts as a plain move. sub_0045B5D8
 * takes an object pointer and a block holding two 3-float points, takes their midpoint, scores it
 * against the object's table of four-float rows, and leaves a float factor in F[0]. sub_0045B788
 * fills parts of a structure in place and returns the same pointer in register 2. Each keeps the
 * preserved registers it changes in its own stack frame, restores them at the end and hands
 * control back through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 4 to point to the object and register 5 to two 3-float points at offsets 0
    /// and 12; the result is left in F[0].
    /// </summary>
    public static unsafe void sub_0045B5D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is opened and no register
        // is touched here.
        if (RuntimeDispatcher.CheckEntry(4568536u, ctx, ram))
            return;
        // Opens an 80-byte frame. Registers 16, 17 and 31 are saved at +64, +48 and +32 and
        // restored from the same slots, so the float scratch area at +0..+27 must stay below +32.
        ctx->SetS32(29, ((int)ctx->GetS32(29)) + (int)-80);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)48), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)32), ctx->GetU64(31));
        // Register 17 keeps the object pointer and register 16 the point block across the call
        // below, because those registers are preserved across calls.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)112)));
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // A zero word at object+112 short-circuits to a result of 1.0, the IEEE bit pattern
        // 1065353216.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(1, (int)(int)1065353216);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        }
        else
        {
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)116)));
            // sub_0045A538 runs only when the word at +116 is also nonzero, with the object
            // pointer as its first argument; the return point is placed in register 31 before the
            // call.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(int)(((int)ctx->GetS32(16)) + (int)12));
                ctx->SetU64(31, (ulong)4568604ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0045A538(ctx, ram);
            }
            // Register 2 is set again to point block +12 because the call above may change it;
            // from here the second point is read through it.
            ctx->SetS32(2, (int)(int)(((int)ctx->GetS32(16)) + (int)12));
            // The interleaved loads and adds build per-axis sums of the two points: F[3] = p0.x +
            // p1.x, F[2] = p0.y + p1.y, F[4] = p0.z + p1.z.
            ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)8)));
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)(int)8)));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)12)));
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
            ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)(int)4)));
            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)4)));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
            // 1056964608 is the bit pattern of 0.5, which halves each sum into the midpoint.
            ctx->SetS32(1, (int)(int)1056964608);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)104)));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            // After these stores the midpoint x, y, z sits at +0, +4, +8 and the raw sums at +16,
            // +20, +24. For points (2,4,6) and (4,8,10) that gives (3,6,8) and (6,12,16).
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)24), ctx->GetFpuBits(4));
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)16), ctx->GetFpuBits(3));
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)20), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)8), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)4), ctx->GetFpuBits(3));
            // When the word at object+104 is zero, the point is rebuilt. x and y have the object's
            // floats at +36 and +40 subtracted, and z becomes the negated float at +44.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)8), (uint)ctx->GetU32(0));
                ctx->SetS32(2, (int)(int)(((int)ctx->GetS32(17)) + (int)36));
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)36)));
                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)(int)8)));
                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)(int)4)));
                ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                ctx->F[2] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)16), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)24), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)20), ctx->GetFpuBits(2));
                // The unaligned 8-byte load/store pair plus one word move copies the 12 bytes at
                // +16..+27 over +0..+11, so the loop below reads the adjusted point from +0.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)(int)23));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)(int)16));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)24)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)(int)7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)(int)0));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)8), (uint)ctx->GetU32(3));
            }
            // The word at object+108 is the row count. F[4] starts at -100.0 (bit pattern
            // -1027080192) and acts as the floor of the running maximum. The floats at +88 and +92
            // are kept for the final scaling and threshold.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)108)));
            ctx->SetS32(1, (int)(int)-1027080192);
            ctx->SetFpuBits(4, (uint)ctx->GetU32(1));
            ctx->SetFpuBits(9, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)88)));
            ctx->SetFpuBits(10, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)92)));
            // A count of zero or less skips the loop and leaves F[4] at -100.0.
            if ((long)ctx->GetS64(2) > 0L)
            {
                // Rows are 16 bytes each, starting at object+128. Register 3 counts down from the
                // row count and the loop ends when it reaches zero. The float at object+84 is
                // subtracted from every row's value.
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetFpuBits(8, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetFpuBits(7, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)4)));
                ctx->SetS32(2, (int)(int)(((int)ctx->GetS32(17)) + (int)128));
                ctx->SetFpuBits(6, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)8)));
                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)84)));
                do
                {
                    // Each row (a,b,c,d) yields a*x + b*y + c*z + d minus the +84 float. For
                    // example, row (1,0,0,2) with point (3,6,8) and an offset of 1 gives 4.
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)(int)4)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)(int)8)));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
                    ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)(int)12)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                    // F[4] is replaced only when it is strictly less than the new row result, so
                    // it ends as the largest value seen or -100.0.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
                    if ((bool)ctx->Cop1Condition)
                        ctx->SetFpuBits(4, (uint)ctx->GetFpuBits(0));
                    ctx->SetS32(3, ((int)ctx->GetS32(3)) + (int)-1);
                    ctx->SetS32(2, ((int)ctx->GetS32(2)) + (int)16);
                } while (ctx->GetU64(3) != ctx->GetU64(0));
            }
            // The maximum is scaled by the float at +88. If the product is not at least the +92
            // float, it goes through the +96/+100 test; otherwise the result is 1.0.
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[10], ctx->F[1]);
            if (!(bool)ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)96)));
                // A product below the +96 float is replaced by the +100 float; otherwise the
                // product itself is returned. With +92 = 3, +96 = 2 and a product of 1, the result
                // is the +100 value.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if ((bool)ctx->Cop1Condition)
                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)(int)100)));
                ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(1));
            }
            else
            {
                ctx->SetS32(1, (int)(int)1065353216);
                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(1));
            }
        }
        // Every path joins here with the result in F[0], and the saved registers come back before
        // the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)48)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)32))));
        ctx->SetS32(29, ((int)ctx->GetS32(29)) + (int)80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes the structure pointer in register 4, fills parts of it, and returns the same pointer
    /// in register 2.
    /// </summary>
    public static unsafe void sub_0045B788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4568968u, ctx, ram))
            return;
        // Opens a 128-byte frame, saving register 16 at +112 and register 31 at +96. Register 5 is
        // pointed at the frame base as the first argument block.
        ctx->SetS32(29, ((int)ctx->GetS32(29)) + (int)-128);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)112), ctx->GetVec(16));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)96), ctx->GetU64(31));
        // Each of the five calls to sub_003F5640 gets register 4 = structure +16, +48, +80, +112
        // or +144 (32 bytes apart). It also gets register 5 = a 16-byte stack block at +0, +16,
        // +32, +48 or +64. All four words of that block are zeroed before its call is made.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)12), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)(int)(((int)ctx->GetS32(16)) + (int)16));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)8), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)4), (uint)ctx->GetU32(0));
        ctx->SetU64(31, (ulong)4569012ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)0), (uint)ctx->GetU32(0));
        sub_003F5640(ctx, ram);
        ctx->SetS32(5, (int)(int)(((int)ctx->GetS32(29)) + (int)16));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)28), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)24), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)(int)(((int)ctx->GetS32(16)) + (int)48));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)20), (uint)ctx->GetU32(0));
        ctx->SetU64(31, (ulong)4569040ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)16), (uint)ctx->GetU32(0));
        sub_003F5640(ctx, ram);
        ctx->SetS32(5, (int)(int)(((int)ctx->GetS32(29)) + (int)32));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)44), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)40), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)(int)(((int)ctx->GetS32(16)) + (int)80));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)36), (uint)ctx->GetU32(0));
        ctx->SetU64(31, (ulong)4569068ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)32), (uint)ctx->GetU32(0));
        sub_003F5640(ctx, ram);
        ctx->SetS32(5, (int)(int)(((int)ctx->GetS32(29)) + (int)48));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)60), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)56), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)(int)(((int)ctx->GetS32(16)) + (int)112));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)52), (uint)ctx->GetU32(0));
        ctx->SetU64(31, (ulong)4569096ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)48), (uint)ctx->GetU32(0));
        sub_003F5640(ctx, ram);
        // Last pair: the block at frame+64 goes with structure+144, and its four zero stores again
        // complete before the call.
        ctx->SetS32(5, (int)(int)(((int)ctx->GetS32(29)) + (int)64));
        ctx->SetS32(4, (int)(int)(((int)ctx->GetS32(16)) + (int)144));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)76), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)72), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)68), (uint)ctx->GetU32(0));
        ctx->SetU64(31, (ulong)4569124ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)64), (uint)ctx->GetU32(0));
        sub_003F5640(ctx, ram);
        // Builds a 12-byte zero block at frame +80..+91. The unaligned 8-byte pair plus one word
        // copies it into structure +200..+211.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)88), (uint)ctx->GetU32(0));
        // Register 2 = 1 is the value later written to +228 and +232. Register 4 = 1 is the loop
        // counter, and register 3 starts at structure+4.
        ctx->SetS32(2, (int)(int)1);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)84), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)(int)1);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)80), (uint)ctx->GetU32(0));
        ctx->SetS32(3, (int)(int)(((int)ctx->GetS32(16)) + (int)4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)(int)87));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)(int)80));
        ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)88)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(16) + (uint)(int)207));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(16) + (uint)(int)200));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)208), (uint)ctx->GetU32(6));
        // The block is written with zeros again before the second copy into structure +212..+223.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)88), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)84), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)80), (uint)ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)(int)87));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)(int)80));
        ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)88)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(16) + (uint)(int)219));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(16) + (uint)(int)212));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)220), (uint)ctx->GetU32(6));
        // Structure +228 and +232 receive 1, and +244 receives 0.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)232), (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)228), (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)(int)244), (uint)ctx->GetU32(0));
        // The counter runs 1, then 0, and stops at -1, so exactly two words are cleared walking
        // downward: structure+4, then structure+0.
        do
        {
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)(int)0), (uint)ctx->GetU32(0));
            ctx->SetS32(4, (int)(int)(((int)ctx->GetS32(4)) + (int)-1));
            ctx->SetS32(3, (int)(int)(((int)ctx->GetS32(3)) + (int)-4));
        } while (((long)ctx->GetS64(4) >= 0L));
        // The structure pointer is placed in register 2 as the return value before the frame is
        // torn down.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)96))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)(int)112)));
        ctx->SetS32(29, ((int)ctx->GetS32(29)) + (int)128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
