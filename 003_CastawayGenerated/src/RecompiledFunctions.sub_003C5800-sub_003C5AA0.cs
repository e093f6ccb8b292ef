/*
 * Computes axis-aligned bounding boxes of 3D points under a 4x4 float matrix, working on a CPU
 * register context and a RAM byte array. sub_003C5930 takes an input box (register 5), a matrix
 * (register 6) and an output box (register 4). It writes the eight corners of the input box into
 * its stack frame, transforms the first corner to seed the output box, then calls sub_003C5800 to
 * transform the other seven and widen the box around them. Boxes are six floats, with minimum x,
 * y, z at offsets 0–8 and maximum at 12–20, and the matrix has rows 16 bytes apart with
 * translation at 0x30–0x38. sub_003C5AA0 loads two floats from a structure and continues in
 * sub_003C5AAC, and all values pass through registers and memory, with register 29 as stack
 * pointer and register 31 as return address.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Widens the box at register 4 to cover each of the register-6 count of points, which sit 12
    /// bytes apart from register 5, after transforming each point by the matrix at register 7; the
    /// 16-byte frame holds the transformed point.
    /// </summary>
    public static unsafe void sub_003C5800(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the body is skipped and the frame is
        // never allocated.
        if (RuntimeDispatcher.CheckEntry(0x003C5800, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(-16)));
        // Register 12 keeps the array base because register 5 is reused, first as the index*12
        // offset and then as the frame cursor in the inner loop.
        ctx->SetU64(12, (ctx->GetU64(5) + ctx->GetU64(0)));
        // Register 3 is the point index and starts at 0.
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        // A count of zero or less, compared as signed 64-bit, goes straight to the epilogue and
        // leaves the box untouched.
        if (!(ctx->GetS64(6) <= 0L))
        {
        ctx->SetS32(11, (int)((uint)(0xC)));
        ctx->SetU64(10, (ctx->GetU64(29) + ctx->GetU64(0)));
        {
            // Point i starts i*12 bytes in, since each point is three 4-byte floats; for example,
            // i=3 gives 36. The multiply also fills LO and HI with the sign-extended low and high
            // halves, as a MIPS mult does.
            var prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(11);
            ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(5, (int)(prod));
        }
        while (true)
        {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000008u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000000u)));
        // Register 9 holds the next index for the loop test, because register 3 is reused below as
        // the box cursor.
        ctx->SetS32(9, (ctx->GetS32(3) + (int)(1)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000004u)));
        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000010u)));
        ctx->SetS32(8, (int)((uint)(0x2)));
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(12)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000018u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000000u)));
        ctx->SetU64(5, (ctx->GetU64(10) + ctx->GetU64(0)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000004u)));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000014u)));
        // The interleaved loads and products compute x' = x*m[0]+y*m[4]+z*m[8]+m[12], y' =
        // x*m[1]+y*m[5]+z*m[9]+m[13] and z' = x*m[2]+y*m[6]+z*m[10]+m[14], with m indexed in
        // floats. F3, F0 and F1 end as x', y' and z'. The order matters, because F2, F4, F8 and
        // F10 are reloaded with new matrix entries right after their first product consumes them.
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000008u)));
        ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000020u)));
        ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[4]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000024u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000028u)));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[10]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000030u)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000034u)));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x00000038u)));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[10]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[8]);
        // x', y' and z' go to frame offsets 0, 4 and 8, so the inner loop can walk them in step
        // with the box fields.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000008u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000000u), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000004u), ctx->GetFpuBits(0));
        // Runs three times while register 8 counts 2, 1, 0, comparing one axis of the point
        // (register 5) with the box minimum at register 3 and the maximum at register 3 plus 12.
        while (true)
        {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x00000000u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x00000000u)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        // A value is checked against the maximum only when it is not below the minimum. For
        // example, with min 1 and max 5, a value of 0 replaces the min, 7 replaces the max and 3
        // changes nothing.
        if (!ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x0000000Cu)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x0000000Cu), ctx->GetFpuBits(1));
            }
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000000u), ctx->GetFpuBits(1));
        }
        ctx->SetS32(3, (ctx->GetS32(3) + (int)(4)));
        ctx->SetS32(8, (ctx->GetS32(8) + (int)(-1)));
        // The counter is tested after the decrement, so the loop leaves once it reaches -1; both
        // branches advance register 5 to the next axis of the point.
        if (!(ctx->GetS64(8) >= 0L))
        {
        ctx->SetS32(5, (ctx->GetS32(5) + (int)(4)));
        break;
        }
        else
        {
        ctx->SetS32(5, (ctx->GetS32(5) + (int)(4)));
        }
        }
        ctx->SetU64(3, (ctx->GetU64(9) + ctx->GetU64(0)));
        // Signed compare of the next index against the count; while points remain, the next
        // point's offset is recomputed from the new index.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        {
            var prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(11);
            ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(5, (int)(prod));
        }
        }
        else
        {
        break;
        }
        }
        }
        // Releases the 16-byte frame before handing control back through register 31.
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Transforms the box at register 5 by the matrix at register 6 and writes the bounding box of
    /// the result to the box at register 4. The frame holds eight 12-byte corners at 0–0x5F, the
    /// transformed first corner at 0x60 and the saved return address at 0x70.
    /// </summary>
    public static unsafe void sub_003C5930(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C5930, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(-128)));
        ctx->SetU64(8, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Register 31 is saved here because it is overwritten before the call to sub_003C5800.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x00000070u), ctx->GetU64(31));
        ctx->SetU64(9, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)((uint)(0x7)));
        // Register 6 points at the second corner slot and later becomes the points array, which
        // skips corner 0 because that corner seeds the box.
        ctx->SetS32(6, (ctx->GetS32(29) + (int)(12)));
        ctx->SetS32(3, unchecked((int)((uint)(0xFFFFFFFF))));
        ctx->SetS32(2, (ctx->GetS32(2) + (int)(-1)));
        while (true)
        {
        bool again = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetS32(2, (ctx->GetS32(2) + (int)(-1)));
        if (!again) break;
        }
        // Builds eight corners: bit 0 of index register 4 selects max x (offset 12) over min x,
        // bit 1 selects max y (16) and bit 2 selects max z (20). For example, index 5 (binary 101)
        // gives (max x, min y, max z), stored at frame offset 60.
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(3, (ctx->GetU64(29) + ctx->GetU64(0)));
        while (true)
        {
        ctx->SetU64(2, ctx->GetU64(4) & 0x1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x00000000u)));
        }
        else
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x0000000Cu)));
        }
        ctx->SetU64(2, ctx->GetU64(4) & 0x2UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x00000004u)));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x00000010u)));
        }
        ctx->SetU64(2, ctx->GetU64(4) & 0x4UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x00000008u)));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x00000014u)));
        }
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000000u), ctx->GetFpuBits(2));
        ctx->SetS32(4, (ctx->GetS32(4) + (int)(1)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000004u), ctx->GetFpuBits(1));
        // The loop runs while the incremented index is below 8, so indexes 0 to 7 each write one
        // corner.
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 8L ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000008u), ctx->GetFpuBits(0));
        bool more = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (ctx->GetS32(3) + (int)(12)));
        if (!more) break;
        }
        // Corner 0, made of all three minimums, is transformed inline with the same formula
        // sub_003C5800 uses; F3, F1 and F0 end as x', y' and z'.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000000u)));
        // Registers 7, 5 and 4 become the matrix, corner array and output box for the call below.
        ctx->SetU64(7, (ctx->GetU64(8) + ctx->GetU64(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000004u)));
        ctx->SetU64(5, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000000u)));
        ctx->SetU64(4, (ctx->GetU64(9) + ctx->GetU64(0)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000008u)));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000010u)));
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000014u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000004u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000018u)));
        ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000020u)));
        ctx->F[5] = Ps2Float.Mul(ctx->F[7], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000028u)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000008u)));
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000024u)));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000030u)));
        ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000038u)));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x00000034u)));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        // Storing x', y' and z' contiguously at 0x60–0x68 lets the unaligned 8-byte load pick up
        // x' and y' together in register 2, with z' read separately into register 3.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000060u), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000068u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000064u), ctx->GetFpuBits(1));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000067u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000060u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000068u)));
        // The transformed corner is written as the output maximum, then copied from there to the
        // minimum, so the box starts as that single point. The input box was read completely into
        // corners before this point, so the output may share its memory.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 0x00000013u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0x0000000Cu);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(9) + 0x00000014u), ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 0x00000013u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0x0000000Cu);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 0x00000014u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 0x00000007u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0x00000000u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(9) + 0x00000008u), ctx->GetU32(3));
        // Register 31 gets the address execution resumes at after the call, and register 6 the
        // count of seven remaining corners.
        ctx->SetU64(31, (ulong)((uint)(0x003c5a90)));
        ctx->SetS32(6, (int)((uint)(0x7)));
        sub_003C5800(ctx, ram);
        // Restores the return address saved at entry before freeing the 128-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x00000070u)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads the floats at offsets 12 and 16 of the structure at register 4 into F3 and F6, leaving
    /// register 2 pointing at offset 12.
    /// </summary>
    public static unsafe void sub_003C5AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C5AA0, ctx, ram)) return;
        ctx->SetS32(2, (ctx->GetS32(4) + (int)(12)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x0000000Cu)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000004u)));
        // Control goes on to sub_003C5AAC with F3, F6 and register 2 as set here; this method
        // makes no OnReturn call of its own.
        sub_003C5AAC(ctx, ram);
    }
}
