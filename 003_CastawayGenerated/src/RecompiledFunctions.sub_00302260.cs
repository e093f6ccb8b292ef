/*
 * Unpacks the four bytes of the 32-bit value in register 5, converts each to a float and
 * multiplies it by a shared constant. Each byte then goes through a per-channel multiply and add
 * taken from two adjacent four-float tables in guest memory, followed by another constant
 * multiply. A lower clamp comes from register 0; the upper bound depends on a word read from
 * memory. The four results are turned into 32-bit integers and stored at the address formed from
 * registers 4 and 0. All state passes through ctx registers and ram.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its inputs from ctx registers and guest memory and ends through
        /// RuntimeDispatcher.OnReturn instead of a C# return value; the only early exit is the
        /// CheckEntry test.
        /// </summary>
        public static unsafe void sub_00302260(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00302260u, ctx, ram))
                return;
            // Byte 3 of register 5: for 0x11223344 this gives 0x11. The >>> on the int cast is a
            // logical shift, so the result stays in 0 to 255.
            ctx->SetS32(2, (int)ctx->GetU32(5) >>> 24);
            // Register 6 is the output base for the four stores at the end, so registers 4 and 0
            // must hold their values on entry.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            // Chooses between a signed and an unsigned int-to-float path, since CvtSW reads its
            // input as signed.
            if (ctx->GetS64(2) >= 0)
            {
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            }
            else
            {
                // Unsigned path: halves the value while keeping bit 0 as a sticky bit, converts
                // the half as signed, then doubles it with the Add, so a value with the top bit
                // set still becomes a positive float.
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                ctx->SetS32(3, (int)ctx->GetU32(5) >>> 25);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }
            // F0 is built from a raw bit pattern in two steps, upper half then OR of the lower
            // half, and is the factor shared by all four byte conversions; the unsigned branches
            // rebuild it the same way.
            ctx->SetS32(1, unchecked((int)0x3B800000));
            ctx->SetU64(1, ctx->GetU64(1) | 0x00008081);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, (int)ctx->GetU32(5) >>> 16);
            ctx->F[8] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // Byte 2 of register 5, 0x22 in the example.
            ctx->SetU64(3, ctx->GetU64(2) & 0xff);
            if (ctx->GetS64(3) >= 0)
            {
                ctx->SetFpuBits(1, ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                // Prepares r5 >>> 8 so the following mask yields byte 1, 0x33 in the example.
                ctx->SetS32(2, (int)ctx->GetU32(5) >>> 8);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                ctx->SetS32(1, unchecked((int)0x3B800000));
                ctx->SetU64(1, ctx->GetU64(1) | 0x00008081);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, (int)ctx->GetU32(5) >>> 8);
            }
            ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetU64(3, ctx->GetU64(2) & 0xff);
            if (ctx->GetS64(3) >= 0)
            {
                ctx->SetFpuBits(1, ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }
            ctx->SetS32(1, unchecked((int)0x3B800000));
            ctx->SetU64(1, ctx->GetU64(1) | 0x00008081);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Byte 0 is masked directly from register 5, 0x44 in the example.
            ctx->SetU64(3, ctx->GetU64(5) & 0xff);
            ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            if (ctx->GetS64(3) >= 0)
            {
                ctx->SetFpuBits(1, ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(2, 0x00520000);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(5) & 1);
                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                ctx->SetS32(1, unchecked((int)0x3B800000));
                ctx->SetU64(1, ctx->GetU64(1) | 0x00008081);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 0x00520000);
            }
            // Register 3 becomes 0x00525818, base of four floats at offsets 0, 4, 8 and 12 that
            // scale F8, F7, F6 and F5 in that order.
            ctx->SetS32(3, ctx->GetS32(2) + unchecked((int)0x00005818));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00005818u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000000Cu));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u));
            ctx->SetS32(4, 0x00520000);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u));
            // Register 2 becomes 0x00525828, a second four-float table right after the first,
            // whose entries are added to the same channels in the same order.
            ctx->SetS32(2, ctx->GetS32(4) + unchecked((int)0x00005828));
            // Loads and arithmetic are interleaved so each FPU register is used before it is
            // reloaded: F2, F0 and F1 hold a scale entry until its multiply, then receive an
            // offset entry; moving a load ahead of its use would apply the wrong value.
            ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[2]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000000Cu));
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00005828u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u));
            ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[0]);
            ctx->SetS32(3, 0x004A0000);
            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[1]);
            // F8 is multiplied by the constant placed in F0, the other three channels by the one
            // in F1; F1 also serves as the upper clamp when the loaded word differs from register
            // 0.
            ctx->SetS32(1, unchecked((int)0x42FE0000));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
            ctx->SetS32(1, unchecked((int)0x43000000));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
            // 0x004A0000 + 0xFFFFA724 wraps in 32 bits to 0x0049A724; the word read there selects
            // the upper bound.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA724u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
            // Lower clamp: each channel is raised to at least the float whose bits are register
            // 0's low 32 bits.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->F[5] = Ps2Float.Max(ctx->F[5], ctx->F[0]);
            ctx->F[8] = Ps2Float.Max(ctx->F[8], ctx->F[0]);
            ctx->F[7] = Ps2Float.Max(ctx->F[7], ctx->F[0]);
            ctx->F[6] = Ps2Float.Max(ctx->F[6], ctx->F[0]);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->F[5] = Ps2Float.Min(ctx->F[5], ctx->F[1]);
                ctx->F[8] = Ps2Float.Min(ctx->F[8], ctx->F[1]);
                ctx->F[7] = Ps2Float.Min(ctx->F[7], ctx->F[1]);
                ctx->F[6] = Ps2Float.Min(ctx->F[6], ctx->F[1]);
            }
            else
            {
                // Equal case: a different constant, loaded into F0, replaces F1 as the upper
                // bound.
                ctx->SetS32(1, unchecked((int)0x437F0000));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[5] = Ps2Float.Min(ctx->F[5], ctx->F[0]);
                ctx->F[8] = Ps2Float.Min(ctx->F[8], ctx->F[0]);
                ctx->F[7] = Ps2Float.Min(ctx->F[7], ctx->F[0]);
                ctx->F[6] = Ps2Float.Min(ctx->F[6], ctx->F[0]);
            }
            // Stored order differs from bit order: byte 3's channel goes to offset 12, bytes 2, 1
            // and 0 to offsets 0, 4 and 8.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[8]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0000000Cu, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[7]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000000u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[6]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000004u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[5]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000008u, ctx->GetFpuBits(0));
            // Control leaves through RuntimeDispatcher with register 31 as the target address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
