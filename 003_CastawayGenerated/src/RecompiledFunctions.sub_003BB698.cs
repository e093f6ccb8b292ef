/*
 * Turns three floats read through register 5 into three bytes written through register 6, choosing
 * a path by the word at register 4 plus 7420. When that word is nonzero, the floats are first run
 * through a float table at register 4 plus 80, read as rows 16 bytes apart, then parked on the
 * stack, clamped and converted. When it is zero, each float is clamped and converted directly.
 * Both paths reserve and release the same 16 stack bytes and end by handing register 31 to the
 * runtime dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003BB698(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, nothing below runs, so neither the stack nor guest memory
        // is changed here.
        if (RuntimeDispatcher.CheckEntry(0x003BB698u, ctx, ram)) return;
        // The selector word is compared against register 0, which this code treats as zero
        // throughout.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)((int)7420)));
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // The frame is reserved before the branch so that the single release after it balances
        // both paths.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        if (!isZero)
        {
            // Register 2 takes over as the table base, because register 4 is reused as the loop
            // counter a few steps later.
            ctx->SetS32(2, ctx->GetS32(4) + (int)80);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // Register 3 starts at the stack pointer and is the loop's cursor over the three
            // scratch slots.
            ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)80));
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)16));
            ctx->SetS32(4, (int)2);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
            // With x, y and z read from register 5 offsets 0, 4 and 8, the interleaved loads build
            // F2 = x*t[0] + y*t[16] + z*t[32] + t[48], F0 from offsets 4, 20, 36 and 52, and F1
            // from 8, 24, 40 and 56.
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)24));
            ctx->F[8] = Ps2Float.Mul(ctx->F[3], ctx->F[8]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)32));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[13]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)40));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)36));
            ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)48));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)56));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)52));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[11]);
            // The upper bound passes through register 1 into F6 as raw bits and stays there for
            // every Min in the loop.
            ctx->SetS32(1, (int)1132396544);
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[10]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);
            // The sums land at stack offsets 0, 4 and 8 in table-column order, which fixes which
            // output byte each one becomes.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // Register 4 starts at 2 and the exit test follows the decrement, so the loop runs for
            // the values 2, 1 and 0 and leaves at -1, clamping exactly three slots.
            while (true)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetFpuBits(1, ctx->GetU32(0));
                // A slot becomes Min(value, F6) only when zero is less than or equal to it;
                // otherwise it is rewritten as zero, so -4.0 stores 0.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[6]);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                ctx->SetS32(4, ctx->GetS32(4) + (int)-1);
                ctx->SetS32(3, ctx->GetS32(3) + (int)4);
                if ((long)ctx->GetS64(4) < 0L) break;
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            // The clamped floats are reloaded and converted to integers, and only the low byte of
            // each reaches memory.
            ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(3, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
            ctx->SetS32(4, (int)ctx->GetFpuBits(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1, (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2, (byte)ctx->GetU32(4));
        }
        else
        {
            // Without the table, each of the three floats is clamped and converted in place, one
            // byte at a time.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            // Register 2 is preset to zero, the byte stored when the float is below zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, (int)1132396544);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 255 is preset and replaced by the converted float only when the float does not
                // exceed the bound, so any larger input stores 255.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                ctx->SetS32(2, (int)255);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                }
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // Same clamp for the float at register 5 plus 4, written to the second byte.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, (int)1132396544);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                ctx->SetS32(2, (int)255);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                }
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1, (byte)ctx->GetU32(2));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // Same clamp for the float at register 5 plus 8, written to the third byte.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, (int)1132396544);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                ctx->SetS32(2, (int)255);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                }
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2, (byte)ctx->GetU32(2));
        }
        // Releases the 16 bytes reserved at entry on both paths.
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
