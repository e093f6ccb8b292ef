namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0021B3E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x21B3E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        ctx->SetS32(8, 4784128);
        ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -15512);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        ctx->SetS32(3, ctx->GetS32(3) + -14304);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x24B8));
        ctx->SetS32(5, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(6, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(6) + -15544);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x24BC));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + -15568);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(7));
        ctx->SetS32(18, ctx->GetS32(16) + 24);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
        ctx->SetS32(17, ctx->GetS32(16) + 20);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x24B8, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x24BC, ctx->GetU32(2));
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(6));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 20, (byte)ctx->GetU32(0));
        ctx->SetS32(6, 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetU64(31, 2208900UL);
        ctx->SetS32(19, ctx->GetS32(16) + 52);
        sub_0047C480(ctx, ram);
        ctx->SetS32(20, ctx->GetS32(16) + 1824);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(18));
        ctx->SetU64(4, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(18));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
        ctx->SetS32(6, 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        ctx->SetS32(18, ctx->GetS32(16) + 48);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 16, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 48, (byte)ctx->GetU32(0));
        ctx->SetU64(31, 2208952UL);
        ctx->SetS32(17, ctx->GetS32(16) + 1820);
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(19));
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(19));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
        ctx->SetS32(6, 1024);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 16, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        ctx->SetU64(31, 2208996UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1108, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 1112);
        ctx->SetS32(5, ctx->GetS32(16) + 1120);
        ctx->SetU64(31, 2209016UL);
        ctx->SetS32(6, 260);
        sub_00262B80(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 1380);
        ctx->SetS32(5, ctx->GetS32(16) + 1388);
        ctx->SetU64(31, 2209032UL);
        ctx->SetS32(6, 260);
        sub_00262B80(ctx, ram);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1652, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1648, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(16) + 1652);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(16) + 1668);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        ctx->SetS32(12, ctx->GetS32(16) + 1684);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1668, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(29) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(29) + 113);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(8, ctx->GetS32(29) + 114);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1684, ctx->GetU32(0));
        ctx->SetS32(9, ctx->GetS32(29) + 115);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8, ctx->GetU32(0));
        ctx->SetS32(10, ctx->GetS32(29) + 116);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4, ctx->GetU32(0));
        ctx->SetS32(11, ctx->GetS32(29) + 80);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 112, (byte)ctx->GetU32(0));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 113, (byte)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 1700);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 114, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 115, (byte)ctx->GetU32(0));
        ctx->SetU64(31, 2209144UL);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 116, (byte)ctx->GetU32(0));
        sub_00256E60(ctx, ram);
        ctx->SetS32(3, unchecked((int)0xFFFF0000));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1736, ctx->GetU32(0));
        ctx->SetU64(3, (ctx->GetU64(3)) | ((ulong)65535));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1740, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1748, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(16) + 1752);
        ctx->SetU64(31, 2209176UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1744, ctx->GetU32(3));
        sub_0025C640(ctx, ram);
        ctx->SetU64(31, 2209184UL);
        ctx->SetS32(4, ctx->GetS32(16) + 1784);
        sub_0025C640(ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 1816, (ushort)ctx->GetU32(0));
        ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1820, (byte)ctx->GetU32(0));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 2209208UL);
        ctx->SetS32(6, 16);
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(20));
        ctx->SetU64(2, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 16, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1848, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0021B5F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x21B5F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -15544);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetS32(3, ctx->GetS32(3) + -15568);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(18, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetS32(16, ctx->GetS32(17) + 1700);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
        ctx->SetU64(31, 2209356UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        sub_0021BE50(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 1820);
        ctx->SetU64(31, 2209368UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        sub_00256080(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 1784);
        ctx->SetU64(31, 2209380UL);
        ctx->SetS32(5, 2);
        sub_0025C6F0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 1752);
        ctx->SetU64(31, 2209392UL);
        ctx->SetS32(5, 2);
        sub_0025C6F0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 2209408UL);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        sub_00256F90(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
        var belowTwo = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        if (!belowTwo && !((ctx->GetU64(4)) == (ctx->GetU64(0))))
        {
            ctx->SetU64(31, 2209444UL);
            sub_003C0540(ctx, ram);
        }
        ctx->SetS32(4, ctx->GetS32(17) + 1684);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(30, ctx->GetU64(18) & 0x1UL);
        ctx->SetS32(18, ctx->GetS32(17) + 1668);
        ctx->SetS32(19, ctx->GetS32(17) + 1652);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        ctx->SetS32(20, ctx->GetS32(17) + 84);
        ctx->SetS32(21, ctx->GetS32(17) + 48);
        ctx->SetS32(22, ctx->GetS32(17) + 20);
        ctx->SetS32(16, ctx->GetS32(17) + 4);
        var atEnd = (ctx->GetU64(2)) == (ctx->GetU64(0));
        ctx->SetS32(23, 4784128);
        if (!atEnd)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool more;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                more = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if ((ctx->GetU64(4)) == (ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1668));
        }
        else
        {
            ctx->SetU64(31, 2209548UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1668));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool more;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                more = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        if ((ctx->GetU64(4)) == (ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1652));
        }
        else
        {
            ctx->SetU64(31, 2209620UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1652));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool more;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                more = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        var hasBuffer = !((ctx->GetU64(4)) == (ctx->GetU64(0)));
        ctx->SetU64(3, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        if (hasBuffer)
        {
            ctx->SetU64(31, 2209692UL);
            sub_003C0540(ctx, ram);
            ctx->SetU64(3, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        }
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 2));
        bool moreSlots;
        do
        {
            ctx->SetS32(4, ctx->GetS32(3) + 1);
            ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
            {
                ctx->SetU64(3, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
                while (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
                }
                ctx->SetU64(3, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            }
            ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0UL);
            moreSlots = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 2));
        } while (moreSlots);
        ctx->SetU64(4, ((ctx->GetU64(21)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 2209780UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        sub_00256DF8(ctx, ram);
        ctx->SetU64(4, ((ctx->GetU64(22)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 2209792UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        sub_00256D80(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -14304);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x24B8));
        var listEmpty = (ctx->GetU64(3)) == (ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(23) + 0x24B8);
        if (!listEmpty)
        {
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (!((ctx->GetU64(2)) == (ctx->GetU64(16))))
                {
                    ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            } while (!((ctx->GetU64(2)) == (ctx->GetU64(0))));
        }
        var releaseSelf = !((ctx->GetU64(30)) == (ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        if (releaseSelf)
        {
            ctx->SetU64(31, 2209868UL);
            ctx->SetU64(4, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
