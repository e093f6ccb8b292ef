/*
 * Three routines that work on an emulated CPU context and its RAM. They take arguments in
 * registers 4 to 7 and leave results in register 2, following the MIPS convention that these
 * register numbers follow. sub_0045C950 builds a point from two three-float vectors and a blend
 * factor, then writes it through the output pointer in register 4. sub_0045CAB0 checks the first
 * bytes of a buffer against fixed big-endian tags and returns a kind from 0 to 3. sub_0045CB30
 * calls it on the same buffer and uses that kind to pick which big-endian size field to read. Each
 * routine balances its stack adjustment before returning through register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>sub_0045C950 at 0x0045C950</summary>
        public static void sub_0045C950(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x45C950u, ctx, ram)) return;
            // Registers 7 and 6 each point at three consecutive floats at offsets 0, 4 and 8. The
            // steps below form d = [r7] - [r6] componentwise, with x in F5, y in F4 and z in F3.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4U));
            // Reserves an 80-byte frame whose slots hold intermediate vectors until it is released
            // at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4U));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->F[4] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8U));
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8U));
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            // d is spilled to sp+0, sp+4 and sp+8 so that either branch below can reread its x
            // component from the same slot.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(4));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // F1 becomes the length of d, sqrt(dx*dx + dy*dy + dz*dz); for example d = (3,4,0)
            // gives 5.
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // Register 0 is the MIPS zero register, so F0 gets the all-zero bit pattern, +0.0f, to
            // compare against the length.
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(0)));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            // A zero length skips normalization, so no division by zero occurs; the spilled d
            // stays as it is and only its x component is reloaded into F3.
            if (ctx->Cop1Condition)
            {
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
            // 0x3F800000 is 1.0f, so F0 becomes 1/|d| and each component is scaled by it. For
            // example (3,4,0) becomes (0.6,0.8,0), which is written back over the spilled d.
            ctx->SetS32(1, (int)(0x3F800000u));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // The output pointer from register 4 is also the return value in register 2.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            // A fixed float constant K is loaded as raw bits, and the direction components in F3,
            // F5 and F7 are scaled by it.
            ctx->SetS32(1, (int)(0x40600000u));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4U));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // F2, F4 and F8 take the [r6] vector and become p = [r6] + K*dir, a point offset from
            // [r6] along the normalized d.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            // The blend factor t is the float at offset 4 of the block in register 5, not the one
            // at offset 0.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8U));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->SetS32(1, (int)(0x3F800000u));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8U));
            ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[7]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4U));
            // F0 becomes 1 - t, which weights the [r7] components loaded into F10, F9 and F11.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
            // Each result component is t*p + (1-t)*[r7]; for example t = 1 yields p and t = 0
            // yields [r7].
            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
            ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(5));
            ctx->F[11] = Ps2Float.Mul(ctx->F[11], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetFpuBits(6));
            ctx->F[1] = Ps2Float.Mul(ctx->F[8], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52U, ctx->GetFpuBits(3));
            ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetFpuBits(7));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[9]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[11]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetFpuBits(4));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56U, ctx->GetFpuBits(1));
            // Writes the blended point to the three floats at register 4, in z, y, x order.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68U, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetFpuBits(11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40U, ctx->GetFpuBits(0));
            // Releases the frame and returns through the address in register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>sub_0045CAB0 at 0x0045CAB0</summary>
        public static void sub_0045CAB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x45CAB0u, ctx, ram)) return;
            // Keeps the buffer pointer in register 5 and sets register 3 to the 16-bit tag 0xC0FB
            // by ORing it with the zero register.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) | 49403UL);
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U));
            // In C#, % binds tighter than <<, so 8 % 32 is 8 and this is a plain shift by 8.
            // Register 2 becomes the first two bytes read big-endian; for example bytes C0 FB give
            // 0xC0FB.
            ctx->SetS32(2, (int)(ctx->GetU32(6)) << 8 % 32);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
            // A match returns kind 1 without reading bytes 2 and 3.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
            ctx->SetS32(5, unchecked((int)(1UL)));
            }
            else
            {
            // Assembles bytes 0 to 3 into a big-endian word in register 4, with byte 0 in the top
            // 8 bits. It is then compared with the tag 0x42490000 | 18246.
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2U));
            ctx->SetS32(2, (int)(ctx->GetU32(7)) << 16 % 32);
            ctx->SetS32(3, (int)(ctx->GetU32(6)) << 24 % 32);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 3U));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            ctx->SetS32(4, (int)(ctx->GetU32(4)) << 8 % 32);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            ctx->SetS32(2, (int)(0x42490000u));
            ctx->SetU64(4, ctx->GetU64(3) | ctx->GetU64(5));
            ctx->SetU64(2, ctx->GetU64(2) | 18246UL);
            bool c = ctx->GetU64(4) != ctx->GetU64(2);
            ctx->SetS32(3, (int)(0x42490000u));
            if (!c)
            {
            // A full four-byte match returns kind 2.
            ctx->SetS32(5, unchecked((int)(2UL)));
            }
            else
            {
            // The mask 0xFFFFFF00 keeps the top three bytes. XOR with 0x42494700 is zero only when
            // they equal the first three bytes of the kind 2 tag, which returns kind 3; for
            // example bytes 42 49 47 00 fail the word compare but pass here.
            ctx->SetS32(2, unchecked((int)0xFFFF0000u));
            ctx->SetU64(2, ctx->GetU64(2) | 65280UL);
            ctx->SetU64(3, ctx->GetU64(3) | 18176UL);
            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
            ctx->SetS32(5, unchecked((int)(3UL)));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
            if (ctx->GetU64(2) != 0UL)
            {
            // Any other buffer gets kind 0.
            ctx->SetU64(5, ctx->GetU64(0));
            }
            }
            }
            // The kind in register 5 is returned in register 2.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>sub_0045CB30 at 0x0045CB30</summary>
        public static void sub_0045CB30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x45CB30u, ctx, ram)) return;
            // Saves registers 16 and 17, which this routine uses and must hand back unchanged, in
            // full 128 bits. It also saves the return address, because the call below overwrites
            // register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 is set to the address after the call, as a MIPS call would set it, so
            // sub_0045CAB0 returns through it.
            ctx->SetU64(31, 0x45CB48u);
            // Register 16 keeps the buffer pointer across the call, because sub_0045CAB0
            // overwrites register 4 with a byte value on its longer paths.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            {
            sub_0045CAB0(ctx, ram);
            }
            // Register 3 takes the kind, and register 17 defaults to 0, which is the result for
            // kind 0.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)(1UL)));
            bool b = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
            // For kind 1 the result is the big-endian 16-bit value at bytes 2 and 3, plus 4; for
            // example bytes 01 20 give 0x120 + 4 = 292.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2U));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3U));
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 8 % 32);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetS32(17, ctx->GetS32(2) + 4);
            }
            else
            {
            // For other kinds, only values above 0 and below 4 read a word at offset 12, so kinds
            // 2 and 3 return it and kind 0 keeps 0.
            bool d = ctx->GetS64(3) <= 0L;
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 4L) ? 1 : 0));
            if (!d)
            {
            bool e = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(16) + 12);
            if (!e)
            {
            // Bytes 12 to 15 are read big-endian; for example 00 00 10 00 gives 4096.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 12U));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1U));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2U));
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 24 % 32);
            ctx->SetS32(3, (int)(ctx->GetU32(3)) << 16 % 32);
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3U));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetS32(5, (int)(ctx->GetU32(5)) << 8 % 32);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
            ctx->SetU64(17, ctx->GetU64(2) | ctx->GetU64(6));
            }
            }
            }
            // Returns the chosen size in register 2, then restores registers 16, 17 and 31 from
            // the frame before releasing it.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
