using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0162 // unreachable code

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_0041EE38
    public static void sub_0041EE38(CpuContext* ctx, byte* ram)
    {
        // Appends one 64-byte packet at the write pointer kept at a0+1572. The packet is a header
        // quadword, two vectors built from six floats at a1 and multiplied by f3, and a trailing
        // quadword.
        if (RuntimeDispatcher.CheckEntry(0x41EE38, ctx, ram)) return;
        // The 48-byte frame holds s0 and s1 as full 128-bit values and ra at offset 0. The
        // restores at the end use the same offsets, so the two sets must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v0, 1572(s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1568u)); // lw v1, 1568(s0)
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 64);
        // This is the space check: (write pointer - start at 1568) + 64 must be below 16337. For
        // example, 16272 bytes used gives 16336 and the packet is appended in place, while 16288
        // used gives 16352 and forces the flush first. The 64 is the size this routine appends.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0));
        bool likely_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // likely branch: beq
        if (!likely_0)
        {
            // The guest return address is set before the call so the callee returns to the point
            // after this call.
            ctx->SetU64(31, 0x41EE70UL);
            sub_0041D198(ctx, ram);
            // After the flush, the start (1568) and the write pointer (1572) get the same base, so
            // the list is empty. 1576 and 1580 are rewritten in the same step.
            ctx->SetS32(2, 1879048192);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, 16368);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1580u, ctx->GetU32(3)); // sw v1, 1580(s0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1568u, ctx->GetU32(2)); // sw v0, 1568(s0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1576u, ctx->GetU32(4)); // sw a0, 1576(s0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1572u, ctx->GetU32(2)); // sw v0, 1572(s0)
        }
        // The pointer is read again from memory because the flush path may have replaced it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v1, 1572(s0)
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 2UL);
        ctx->SetS32(5, 1812070400);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2)); // sw v0, 0(v1)
        ctx->SetU64(5, ctx->GetU64(5) | 32768UL);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(1, 1124073472);
        // f3 has two uses: it scales the three components of each vector and is also stored
        // unscaled as each vector's fourth word.
        ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 at, $f3
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v1, 1572(s0)
        ctx->SetS32(8, 268435456);
        ctx->SetS32(7, 335544320);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 4u, ctx->GetU32(0)); // sw zero, 4(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v0, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 8u, ctx->GetU32(0)); // sw zero, 8(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v1, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 12u, ctx->GetU32(5)); // sw a1, 12(v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw a0, 1572(s0)
        // This word is shifted right by 3 and ORed with the bits preloaded in register 7. The
        // result becomes the last word of the trailing quadword.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)) + 16512u)); // lw a1, 16512(a2)
        // The pointer moves past the header and both vectors (+48) and is stored before the
        // vectors are filled, while a0 and v1 keep the old packet addresses. The trailing quadword
        // is placed at the stored pointer, so if this store were skipped it would overwrite the
        // header.
        ctx->SetS32(2, ctx->GetS32(4) + 48);
        ctx->SetS32(3, ctx->GetS32(4) + 16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1572u, ctx->GetU32(2)); // sw v0, 1572(s0)
        ctx->SetS32(5, (int)((ctx->GetU32(5)) >> 3));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(7));
        // The source order is swapped here: the floats at +16..+24 form the first vector (packet
        // +16), and those at +0..+8 form the second (packet +32).
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u))); // lwc1 $f0, 16(t1)
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetFpuBits(0)); // swc1 $f0, 16(a0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u))); // lwc1 $f1, 20(t1)
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(1)); // swc1 $f1, 4(v1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u))); // lwc1 $f2, 24(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12u), ctx->GetFpuBits(3)); // swc1 $f3, 12(v1)
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetFpuBits(2)); // swc1 $f2, 8(v1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lwc1 $f0, 0(t1)
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 16u), ctx->GetFpuBits(0)); // swc1 $f0, 16(v1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))); // lwc1 $f1, 4(t1)
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 20u), ctx->GetFpuBits(1)); // swc1 $f1, 20(v1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u))); // lwc1 $f0, 8(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 28u), ctx->GetFpuBits(3)); // swc1 $f3, 28(v1)
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 24u), ctx->GetFpuBits(0)); // swc1 $f0, 24(v1)
        // The trailing quadword goes at packet +48. The final +16 brings the total to 64, the
        // amount the space check reserves.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v0, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(8)); // sw t0, 0(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v1, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(0)); // sw zero, 4(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v0, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(0)); // sw zero, 8(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v1, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12u), ctx->GetU32(5)); // sw a1, 12(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v0, 1572(s0)
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1572u), ctx->GetU32(2)); // sw v0, 1572(s0)
        // The saved registers are restored from the frame, and OnReturn passes control to the
        // restored ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0041EF80
    public static void sub_0041EF80(CpuContext* ctx, byte* ram)
    {
        // This uses the same flush rule and packet layout as sub_0041EE38, except the six floats
        // are copied without scaling and in source order. The floats at +0..+8 fill the first
        // vector and those at +12..+20 fill the second, while f3 still supplies each fourth word.
        if (RuntimeDispatcher.CheckEntry(0x41EF80, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v0, 1572(s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1568u)); // lw v1, 1568(s0)
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 64);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0));
        bool likely_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // likely branch: beq
        if (!likely_1)
        {
            ctx->SetU64(31, 0x41EFB8UL);
            sub_0041D198(ctx, ram);
            ctx->SetS32(2, 1879048192);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, 16368);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1580u, ctx->GetU32(3)); // sw v1, 1580(s0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1568u, ctx->GetU32(2)); // sw v0, 1568(s0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1576u, ctx->GetU32(4)); // sw a0, 1576(s0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1572u, ctx->GetU32(2)); // sw v0, 1572(s0)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v1, 1572(s0)
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 2UL);
        ctx->SetS32(4, 1812070400);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2)); // sw v0, 0(v1)
        ctx->SetU64(4, ctx->GetU64(4) | 32768UL);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(1, 1124073472);
        ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 at, $f3
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v1, 1572(s0)
        ctx->SetS32(8, 268435456);
        ctx->SetS32(7, 335544320);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 4u, ctx->GetU32(0)); // sw zero, 4(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v0, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 8u, ctx->GetU32(0)); // sw zero, 8(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v1, 1572(s0)
        // a0 holds the header word here and is reused for the advanced pointer just below, so this
        // store must come first.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 12u, ctx->GetU32(4)); // sw a0, 12(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 1572u)); // lw v0, 1572(s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)) + 16512u)); // lw a1, 16512(a2)
        // v0 keeps the old packet address for the first vector's x, and v1 = old + 16 addresses
        // the rest.
        ctx->SetS32(4, ctx->GetS32(2) + 48);
        ctx->SetS32(3, ctx->GetS32(2) + 16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 1572u, ctx->GetU32(4)); // sw a0, 1572(s0)
        ctx->SetS32(5, (int)((ctx->GetU32(5)) >> 3));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(7));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lwc1 $f0, 0(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16u), ctx->GetFpuBits(0)); // swc1 $f0, 16(v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))); // lwc1 $f1, 4(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(1)); // swc1 $f1, 4(v1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u))); // lwc1 $f2, 8(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12u), ctx->GetFpuBits(3)); // swc1 $f3, 12(v1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetFpuBits(2)); // swc1 $f2, 8(v1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))); // lwc1 $f0, 12(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 16u), ctx->GetFpuBits(0)); // swc1 $f0, 16(v1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u))); // lwc1 $f1, 16(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 20u), ctx->GetFpuBits(1)); // swc1 $f1, 20(v1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u))); // lwc1 $f0, 20(t1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 28u), ctx->GetFpuBits(3)); // swc1 $f3, 28(v1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 24u), ctx->GetFpuBits(0)); // swc1 $f0, 24(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v0, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(8)); // sw t0, 0(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v1, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(0)); // sw zero, 4(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v0, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(0)); // sw zero, 8(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v1, 1572(s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12u), ctx->GetU32(5)); // sw a1, 12(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572u))); // lw v0, 1572(s0)
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1572u), ctx->GetU32(2)); // sw v0, 1572(s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
