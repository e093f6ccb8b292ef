using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;
/// <summary>Auto-generated R5900 → C# recompilation. Do not edit manually.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Entry: 0x2063a8  Exit: 0x206608</summary>
    public static void sub_002063A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002063a8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29)) + -160);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 96), ctx->GetVec(19));
        ctx->SetS32(2, (int)(ctx->GetS32(2)) + 19376);
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 80), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 64), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 32), ctx->GetVec(23));
        ctx->SetS32(21, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 16), ctx->GetVec(30));
        ctx->SetS32(23, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 144), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 128), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 112), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 48), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)(int)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 192)));
        ctx->SetS32(30, 4784128);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 4294944388u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8276)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8272)));
            ctx->SetS32(2, (int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3)));
            ctx->SetS32(17, (int)(ctx->GetS32(2)) >> 2);
            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8272)));
                while (true)
                {
                    ctx->SetS32(3, (int)(ctx->GetU32(16)) << 2);
                    ctx->SetS32(16, (int)(ctx->GetS32(16)) + 1);
                    ctx->SetS32(4, (int)(ctx->GetS32(4)) + (int)(ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(4))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 1520)));
                    ctx->SetU64(31, 2122812u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(3) + 1716))); sub_00121A48(ctx, ram);
                    ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8272)));
                }
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(23) + 4294944384u)));
        ctx->SetU64(31, 2122836u);
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(21) + 4294944436u))); sub_001E0E90(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(ctx->GetS32(4)) + 19376);
        ctx->SetS32(2, (int)(ctx->GetS32(19)) + 176);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(3) + 172)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 176)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 4)));
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        bool found = false;
        if (!(ctx->GetU64(16) == ctx->GetU64(3)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(16))));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(5))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(3) + 168)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(3) + 172)));
                uint target = (uint)(int)(ctx->GetS32(2));
                ctx->SetU64(31, 2122900u);
                ctx->SetS32(4, (int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(17))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(16))));
                    found = true;
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4)));
                ctx->SetS32(16, (int)(ctx->GetS32(16)) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2)) { break; }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(16))));
            }
        }
        if (!found)
        {
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(20) + 304)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(6))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(2) + 224)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 228)));
            uint callback = (uint)(int)(ctx->GetS32(3));
            ctx->SetU64(31, 2122964u);
            ctx->SetS32(4, (int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(callback, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(20) + 304)));
        }
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 2122980u);
        ctx->SetS32(5, (int)(ctx->GetS32(5)) + 1); sub_00252988(ctx, ram);
        ctx->SetS32(2, 4784128);
        ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(31, 2122996u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 9408u))); sub_001F5058(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(23) + 4294944384u)));
        ctx->SetS32(6, 1397293056);
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(30) + 9412)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 19785u));
        ctx->SetU64(31, 2123024u);
        ctx->SetU64(8, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); sub_00256350(ctx, ram);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(6, 1213136896);
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(4) + 9414)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 21843u));
        ctx->SetU64(31, 2123056u);
        ctx->SetU64(8, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); sub_002563B8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 4294944416u)));
        ctx->SetU64(31, 2123076u);
        ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); sub_001E41A8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 2123092u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 4294944388u))); sub_00220408(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19))));
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 4)));
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                ctx->SetS32(4, 4784128);
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(16))));
            bool restart = false;
            while (true)
            {
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 4)));
                }
                else
                {
                    ctx->SetU64(31, 2123128u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 12)));
                    sub_002455B8(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 4)));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(16))));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(5) + 188)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 4)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(5) + 190)));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 4)));
                            }
                            else
                            {
                                ctx->SetU64(31, 2123172u);
                                ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                sub_002057E0(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19))));
                                    restart = true;
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 4)));
                            }
                        }
                    }
                }
                ctx->SetS32(16, (int)(ctx->GetS32(16)) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2)) { break; }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(16))));
            }
            if (restart) { continue; }
            ctx->SetS32(4, 4784128);
            break;
        }
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(4) + 9408)));
        ctx->SetU64(31, 2123216u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); sub_00204220(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 144)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 112)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 96)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 80)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 64)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 48)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 32)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29)) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry: 0x206608  Exit: 0x206710</summary>
    public static void sub_00206608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00206608u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29)) + -128);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetU64(22, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(int)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 4294944388u)));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(3) + 4294944436u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(4) + 8272)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(4) + 8276)));
        ctx->SetS32(2, (int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3)));
        ctx->SetS32(20, (int)(ctx->GetS32(2)) >> 2);
        ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!((long)ctx->GetS64(20) <= (long)0))
        {
            ctx->SetS32(21, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(22) + 4294944388u)));
            bool more;
            do
            {
                ctx->SetS32(6, (int)(ctx->GetU32(18)) << 2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(19) + 12)));
                ctx->SetS32(18, (int)(ctx->GetS32(18)) + 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(2) + 8272)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(5) + 40)));
                ctx->SetS32(3, (int)(ctx->GetS32(3)) + (int)(ctx->GetS32(6)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(5) + 44)));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(3))));
                ctx->SetS32(4, (int)(ctx->GetS32(19)) + (int)(ctx->GetS32(4)));
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetU32(17) + 1378)));
                uint target = (uint)(int)(ctx->GetS32(2));
                ctx->SetU64(31, 2123408u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                if (ctx->GetU64(16) == 0UL) { ctx->SetU64(16, (ulong)(ctx->GetU64(21))); }
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, (ulong)(ctx->GetU64(16))); }
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 2123432u);
                ctx->SetS32(5, 13); sub_001DD9B8(ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(20)) ? 1 : 0));
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(22) + 4294944388u)));
            } while (more);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29)) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
