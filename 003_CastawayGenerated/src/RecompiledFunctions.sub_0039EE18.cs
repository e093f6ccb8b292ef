using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated MIPS->C# recompilation. Do not edit.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>0x39ee18</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0039EE18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x39EE18, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -176);
        ctx->SetS32(2, (int)0x530000);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)96, ctx->GetVec(19));
        ctx->SetS64(17, (long)ctx->GetS64(0) + (long)ctx->GetS64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9994));
        ctx->SetS32(19, (int)(uint)((uint)0 | (uint)503));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)48, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + (uint)32, ctx->GetS64(31));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + (uint)160, ctx->GetFpuBits(20));
        if (!((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0)))
        {
            ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> (int)((uint)2 & 31u)));
            ctx->SetS32(19, (int)((uint)ctx->GetS32(3) >> (int)((uint)17 & 31u)));
            ctx->SetS64(17, (long)((long)ctx->GetS64(2) & (long)255));
        }
        ctx->SetS32(2, (int)0x530000);
        ctx->SetS32(5, (int)(uint)((uint)0 | (uint)36));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF991C));
        ctx->SetU64(31, 3796596UL);
        ctx->SetS32(17, (int)((uint)(int)ctx->GetS32(17) + unchecked((uint)-2)));
        sub_003ACFC8(ctx, ram);
        ctx->SetS64(18, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
        ctx->SetS32(5, (int)(uint)((uint)0 | (uint)27));
        ctx->SetU64(31, 3796612UL);
        ctx->SetS64(4, (long)ctx->GetS64(18) + (long)ctx->GetS64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int)(uint)((uint)4849664 | (uint)327680));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + (uint)12));
        ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)4928));
        ctx->SetS32(5, (int)(uint)((uint)0 | (uint)8));
        ctx->SetU64(31, 3796636UL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + (uint)8, (uint)ctx->GetS32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(18) + (uint)32, (byte)(uint)ctx->GetS32(0));
        ctx->SetS32(5, unchecked((int)(uint)((uint)0xFFFFFE00 | (uint)255)));
        ctx->SetS32(8, (int)0x4A0000);
        ctx->SetS32(3, (int)(uint)((uint)4849664 | (uint)327680));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + (uint)32));
        ctx->SetS32(4, unchecked((int)(uint)((uint)0xFFFFFC00 | (uint)511)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + (uint)0xFFFFF624));
        ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)17464));
        ctx->SetS64(2, (long)ctx->GetS64(2) & (long)ctx->GetS64(5));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + (uint)8, (uint)ctx->GetS32(3));
        ctx->SetS64(2, (long)ctx->GetS64(2) & (long)ctx->GetS64(4));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + (uint)32, (uint)ctx->GetS32(2));
        if (!((ulong)ctx->GetS64(6) == (ulong)ctx->GetS64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
            ctx->SetS32(3, (int)0x4A0000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0xFFFFDF74));
            ctx->SetS64(7, (long)((long)ctx->GetS64(2) | (long)4));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(8) + (uint)0xFFFFF624, (uint)ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5)));
            ctx->SetS64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1L : 0L);
            if (!((ulong)ctx->GetS64(2) == (ulong)ctx->GetS64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << (int)((uint)2 & 31u)));
                ctx->SetS32(4, (int)((uint)(int)ctx->GetS32(4) + (uint)1));
                ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3), (uint)ctx->GetS32(6));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, (uint)ctx->GetS32(4));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)(uint)((uint)0xFFFFFF00 | (uint)251)));
                ctx->SetS64(2, (long)((long)ctx->GetS64(7) & (long)ctx->GetS64(2)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(2));
            }
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12, (uint)ctx->GetS32(17));
        }
        else
        {
            ctx->SetS32(2, (int)0x530000);
            ctx->SetS32(5, (int)(uint)((uint)0 | (uint)16));
            ctx->SetU64(31, 3796796UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
            sub_003AD6B8(ctx, ram);
            ctx->SetS64(16, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
            ctx->SetS32(5, (int)(uint)((uint)0 | (uint)7));
            ctx->SetU64(31, 3796812UL);
            ctx->SetS64(4, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, (int)0x500000);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, (uint)ctx->GetS32(17));
            ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)0xFFFF9570));
            ctx->SetS64(6, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, (uint)ctx->GetS32(3));
        }
        ctx->SetS32(5, (int)0x530000);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + (uint)12));
        ctx->SetS32(5, (int)((uint)(int)ctx->GetS32(5) + (uint)0xFFFFAC18));
        ctx->SetS64(20, (long)ctx->GetS64(4) + (long)ctx->GetS64(0));
        ctx->SetS32(5, (int)((uint)(int)ctx->GetS32(5) + (uint)188));
        ctx->SetU64(31, 3796860UL);
        ctx->SetS32(16, (int)(uint)((uint)4849664 | (uint)327680));
        sub_003A26B0(ctx, ram);
        ctx->SetS64(22, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
        ctx->SetS64(4, (long)ctx->GetS64(29) + (long)ctx->GetS64(0));
        ctx->SetU64(31, 3796876UL);
        ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + (uint)0xFFFF93E8));
        sub_003B5168(ctx, ram);
        ctx->SetS32(2, (int)((uint)0 | (uint)501));
        bool _isKind501 = (ulong)ctx->GetS64(19) == (ulong)ctx->GetS64(2);
        ctx->SetS32(2, (int)((uint)0 | (uint)502));
        if (_isKind501)
        {
            ctx->SetS32(2, (int)0x530000);
            ctx->SetS32(3, (int)0x4A0000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9938));
            ctx->SetS64(21, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0xFFFFF620));
            ctx->SetS64(17, (long)ctx->GetS64(3) + (long)ctx->GetS64(0));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + (uint)116));
            if (!((ulong)ctx->GetS64(6) == (ulong)ctx->GetS64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
                ctx->SetS32(3, (int)0x4A0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0xFFFFDF74));
                ctx->SetS64(7, (long)((long)ctx->GetS64(2) | (long)4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + (uint)0xFFFFF620, (uint)ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5)));
                ctx->SetS64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1L : 0L);
                if (!((ulong)ctx->GetS64(2) == (ulong)ctx->GetS64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << (int)((uint)2 & 31u)));
                    ctx->SetS32(4, (int)((uint)(int)ctx->GetS32(4) + (uint)1));
                    ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3), (uint)ctx->GetS32(6));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, (uint)ctx->GetS32(4));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)(uint)((uint)0xFFFFFF00 | (uint)251)));
                    ctx->SetS64(2, (long)((long)ctx->GetS64(7) & (long)ctx->GetS64(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(2));
                }
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12, ctx->GetFpuBits(20));
                ctx->SetS64(19, (long)ctx->GetS64(6) + (long)ctx->GetS64(0));
            }
            else
            {
                ctx->SetS32(2, (int)0x530000);
                ctx->SetS32(5, (int)(uint)((uint)0 | (uint)16));
                ctx->SetU64(31, 3797032UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                sub_003AD6B8(ctx, ram);
                ctx->SetS64(16, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
                ctx->SetS32(5, (int)(uint)((uint)0 | (uint)6));
                ctx->SetU64(31, 3797052UL);
                ctx->SetS64(4, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                ctx->SetS64(19, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, (int)0x500000);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
                ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)0xFFFF8B98));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, (uint)ctx->GetS32(3));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + (uint)0xFFFF9938));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + (uint)0xFFFFF620));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)120));
            if (!((ulong)ctx->GetS64(6) == (ulong)ctx->GetS64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
                ctx->SetS32(3, (int)0x4A0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0xFFFFDF74));
                ctx->SetS64(7, (long)((long)ctx->GetS64(2) | (long)4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + (uint)0xFFFFF620, (uint)ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5)));
                ctx->SetS64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1L : 0L);
                if (!((ulong)ctx->GetS64(2) == (ulong)ctx->GetS64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << (int)((uint)2 & 31u)));
                    ctx->SetS32(4, (int)((uint)(int)ctx->GetS32(4) + (uint)1));
                    ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3), (uint)ctx->GetS32(6));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, (uint)ctx->GetS32(4));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)(uint)((uint)0xFFFFFF00 | (uint)251)));
                    ctx->SetS64(2, (long)((long)ctx->GetS64(7) & (long)ctx->GetS64(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(2));
                }
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12, ctx->GetFpuBits(20));
                ctx->SetS64(17, (long)ctx->GetS64(6) + (long)ctx->GetS64(0));
            }
            else
            {
                ctx->SetS32(2, (int)0x530000);
                ctx->SetS32(5, (int)(uint)((uint)0 | (uint)16));
                ctx->SetU64(31, 3797196UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                sub_003AD6B8(ctx, ram);
                ctx->SetS64(16, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
                ctx->SetS32(5, (int)(uint)((uint)0 | (uint)6));
                ctx->SetU64(31, 3797216UL);
                ctx->SetS64(4, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                ctx->SetS64(17, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, (int)0x500000);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
                ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)0xFFFF8B98));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, (uint)ctx->GetS32(3));
            }
            ctx->SetS64(5, (long)ctx->GetS64(29) + (long)ctx->GetS64(0));
            ctx->SetS64(6, (long)ctx->GetS64(19) + (long)ctx->GetS64(0));
            ctx->SetU64(31, 3797248UL);
            ctx->SetS64(4, (long)ctx->GetS64(20) + (long)ctx->GetS64(0));
            sub_003A26B0(ctx, ram);
            ctx->SetS32(5, (int)(uint)((uint)5177344 | (uint)65536));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(29) + (uint)16));
            ctx->SetU64(31, 3797264UL);
            ctx->SetS32(5, (int)((uint)(int)ctx->GetS32(5) + (uint)0xFFFF93F8));
            sub_003B5168(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
            ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3)));
            ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + (uint)1));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(3), (ushort)(uint)ctx->GetS32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29)));
            ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5)));
            ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + unchecked((uint)-1)));
            ctx->SetS64(3, (long)((long)ctx->GetS64(2) & (long)65535));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(5), (ushort)(uint)ctx->GetS32(2));
            if ((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0))
            {
                ctx->SetS32(6, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2, (int)0x530000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                ctx->SetU64(31, 3797324UL);
                ctx->SetS32(6, (int)((uint)(int)ctx->GetS32(6) + (uint)9));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), (uint)ctx->GetS32(5));
            ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5)));
            ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + unchecked((uint)-1)));
            ctx->SetS64(3, (long)((long)ctx->GetS64(2) & (long)65535));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(5), (ushort)(uint)ctx->GetS32(2));
            if ((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0))
            {
                ctx->SetS32(6, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2, (int)0x530000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                ctx->SetU64(31, 3797372UL);
                ctx->SetS32(6, (int)((uint)(int)ctx->GetS32(6) + (uint)9));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS64(4, (long)ctx->GetS64(20) + (long)ctx->GetS64(0));
            ctx->SetS64(6, (long)ctx->GetS64(17) + (long)ctx->GetS64(0));
            ctx->SetU64(31, 3797388UL);
            ctx->SetS64(5, (long)ctx->GetS64(29) + (long)ctx->GetS64(0));
            sub_003A26B0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29)));
        }
        else
        {
            bool _isKind502 = (ulong)ctx->GetS64(19) == (ulong)ctx->GetS64(2);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29)));
            if (_isKind502)
            {
                ctx->SetS32(2, (int)0x530000);
                ctx->SetS32(3, (int)0x4A0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9938));
                ctx->SetS64(21, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0xFFFFF620));
                ctx->SetS64(17, (long)ctx->GetS64(3) + (long)ctx->GetS64(0));
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + (uint)132));
                if (!((ulong)ctx->GetS64(6) == (ulong)ctx->GetS64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
                    ctx->SetS32(3, (int)0x4A0000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0xFFFFDF74));
                    ctx->SetS64(7, (long)((long)ctx->GetS64(2) | (long)4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + (uint)0xFFFFF620, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5)));
                    ctx->SetS64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1L : 0L);
                    if (!((ulong)ctx->GetS64(2) == (ulong)ctx->GetS64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << (int)((uint)2 & 31u)));
                        ctx->SetS32(4, (int)((uint)(int)ctx->GetS32(4) + (uint)1));
                        ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3), (uint)ctx->GetS32(6));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, (uint)ctx->GetS32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)(uint)((uint)0xFFFFFF00 | (uint)251)));
                        ctx->SetS64(2, (long)((long)ctx->GetS64(7) & (long)ctx->GetS64(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12, ctx->GetFpuBits(20));
                    ctx->SetS64(19, (long)ctx->GetS64(6) + (long)ctx->GetS64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)0x530000);
                    ctx->SetS32(5, (int)(uint)((uint)0 | (uint)16));
                    ctx->SetU64(31, 3797548UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetS64(16, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
                    ctx->SetS32(5, (int)(uint)((uint)0 | (uint)6));
                    ctx->SetU64(31, 3797568UL);
                    ctx->SetS64(4, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                    ctx->SetS64(19, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, (int)0x500000);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
                    ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)0xFFFF8B98));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, (uint)ctx->GetS32(3));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + (uint)0xFFFF9938));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + (uint)0xFFFFF620));
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)136));
                if (!((ulong)ctx->GetS64(6) == (ulong)ctx->GetS64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
                    ctx->SetS32(3, (int)0x4A0000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0xFFFFDF74));
                    ctx->SetS64(7, (long)((long)ctx->GetS64(2) | (long)4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + (uint)0xFFFFF620, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5)));
                    ctx->SetS64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1L : 0L);
                    if (!((ulong)ctx->GetS64(2) == (ulong)ctx->GetS64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << (int)((uint)2 & 31u)));
                        ctx->SetS32(4, (int)((uint)(int)ctx->GetS32(4) + (uint)1));
                        ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3), (uint)ctx->GetS32(6));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, (uint)ctx->GetS32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)(uint)((uint)0xFFFFFF00 | (uint)251)));
                        ctx->SetS64(2, (long)((long)ctx->GetS64(7) & (long)ctx->GetS64(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), (uint)ctx->GetS32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6) + (uint)12, ctx->GetFpuBits(20));
                    ctx->SetS64(17, (long)ctx->GetS64(6) + (long)ctx->GetS64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)0x530000);
                    ctx->SetS32(5, (int)(uint)((uint)0 | (uint)16));
                    ctx->SetU64(31, 3797712UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetS64(16, (long)ctx->GetS64(2) + (long)ctx->GetS64(0));
                    ctx->SetS32(5, (int)(uint)((uint)0 | (uint)6));
                    ctx->SetU64(31, 3797732UL);
                    ctx->SetS64(4, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                    ctx->SetS64(17, (long)ctx->GetS64(16) + (long)ctx->GetS64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, (int)0x500000);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
                    ctx->SetS32(3, (int)((uint)(int)ctx->GetS32(3) + (uint)0xFFFF8B98));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, (uint)ctx->GetS32(3));
                }
                ctx->SetS32(5, (int)((uint)ctx->GetS32(22) + (uint)0xFFFF93E8));
                ctx->SetU64(31, 3797760UL);
                ctx->SetS32(4, (int)((uint)ctx->GetS32(29) + (uint)16));
                sub_003B5168(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
                ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3)));
                ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + (uint)1));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(3), (ushort)(uint)ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29)));
                ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5)));
                ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + unchecked((uint)-1)));
                ctx->SetS64(3, (long)((long)ctx->GetS64(2) & (long)65535));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(5), (ushort)(uint)ctx->GetS32(2));
                if ((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0))
                {
                    ctx->SetS32(6, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                    ctx->SetS32(2, (int)0x530000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                    ctx->SetU64(31, 3797820UL);
                    ctx->SetS32(6, (int)((uint)(int)ctx->GetS32(6) + (uint)9));
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), (uint)ctx->GetS32(5));
                ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5)));
                ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + unchecked((uint)-1)));
                ctx->SetS64(3, (long)((long)ctx->GetS64(2) & (long)65535));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(5), (ushort)(uint)ctx->GetS32(2));
                if ((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0))
                {
                    ctx->SetS32(6, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                    ctx->SetS32(2, (int)0x530000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                    ctx->SetU64(31, 3797868UL);
                    ctx->SetS32(6, (int)((uint)(int)ctx->GetS32(6) + (uint)9));
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS64(5, (long)ctx->GetS64(29) + (long)ctx->GetS64(0));
                ctx->SetS64(6, (long)ctx->GetS64(19) + (long)ctx->GetS64(0));
                ctx->SetU64(31, 3797884UL);
                ctx->SetS64(4, (long)ctx->GetS64(20) + (long)ctx->GetS64(0));
                sub_003A26B0(ctx, ram);
                ctx->SetS32(5, (int)(uint)((uint)5177344 | (uint)65536));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(29) + (uint)16));
                ctx->SetU64(31, 3797900UL);
                ctx->SetS32(5, (int)((uint)(int)ctx->GetS32(5) + (uint)0xFFFF93F8));
                sub_003B5168(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
                ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3)));
                ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + (uint)1));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(3), (ushort)(uint)ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29)));
                ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5)));
                ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + unchecked((uint)-1)));
                ctx->SetS64(3, (long)((long)ctx->GetS64(2) & (long)65535));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(5), (ushort)(uint)ctx->GetS32(2));
                if ((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0))
                {
                    ctx->SetS32(6, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                    ctx->SetS32(2, (int)0x530000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                    ctx->SetU64(31, 3797960UL);
                    ctx->SetS32(6, (int)((uint)(int)ctx->GetS32(6) + (uint)9));
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), (uint)ctx->GetS32(5));
                ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5)));
                ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + unchecked((uint)-1)));
                ctx->SetS64(3, (long)((long)ctx->GetS64(2) & (long)65535));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(5), (ushort)(uint)ctx->GetS32(2));
                if ((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0))
                {
                    ctx->SetS32(6, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                    ctx->SetS32(2, (int)0x530000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
                    ctx->SetU64(31, 3798008UL);
                    ctx->SetS32(6, (int)((uint)(int)ctx->GetS32(6) + (uint)9));
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS64(4, (long)ctx->GetS64(20) + (long)ctx->GetS64(0));
                ctx->SetS64(6, (long)ctx->GetS64(17) + (long)ctx->GetS64(0));
                ctx->SetU64(31, 3798024UL);
                ctx->SetS64(5, (long)ctx->GetS64(29) + (long)ctx->GetS64(0));
                sub_003A26B0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29)));
            }
        }
        ctx->SetS32(2, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5)));
        ctx->SetS32(2, (int)((uint)(int)ctx->GetS32(2) + unchecked((uint)-1)));
        ctx->SetS64(3, (long)((long)ctx->GetS64(2) & (long)65535));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(5), (ushort)(uint)ctx->GetS32(2));
        if ((ulong)ctx->GetS64(3) == (ulong)ctx->GetS64(0))
        {
            ctx->SetS32(6, (int)(uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
            ctx->SetS32(2, (int)0x530000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)0xFFFF9918));
            ctx->SetU64(31, 3798068UL);
            ctx->SetS32(6, (int)((uint)(int)ctx->GetS32(6) + (uint)9));
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS64(2, (long)ctx->GetS64(18) + (long)ctx->GetS64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)48));
        ctx->SetS64(31, (long)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + (uint)32));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)160));
        ctx->SetS32(29, (int)((uint)(int)ctx->GetS32(29) + (uint)176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
