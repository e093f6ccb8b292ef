using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions. Do not edit manually.
/// Re-run the recompiler to regenerate.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0042FAB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0042FAB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -1152);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1136u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1104u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1088u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1056u, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1120u, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1072u, ctx->GetVec(20));
        var v1 = ctx->GetU64(21) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1040u, ctx->GetU64(31));
        if (!v1)
        {
            ctx->SetS32(5, -65536);
            ctx->SetU64(31, 0x0042FAF0u);
            ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu);
            sub_003DC988(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u));
        var v2 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!v2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000001Cu));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL);
            var v3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 260);
            if (!v3)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000018u));
                var v4 = (long)ctx->GetS32(5) * ctx->GetS32(2);
                ctx->LO = (ulong)(int)(v4);
                ctx->HI = (ulong)(int)(v4 >> 32);
                ctx->SetS32(2, (int)v4);
                ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
            }
        }
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            var v5 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (v5) goto L7;
        }
        else
        {
            var v6 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(17) + 188);
            if (!v6)
            {
                ctx->SetS32(5, -65536);
                ctx->SetU64(31, 0x0042FB44u);
                ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu);
                sub_003DC988(ctx, ram);
            }
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x0000001Cu));
            }
            else
            {
                var v7 = 1;
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
                if (v7 != 0) goto L0;
            }
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            L0:;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x0000001Cu, (byte)ctx->GetU32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            ctx->SetU64(2, ctx->GetU64(2) & 0x00000001u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000009u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x0000001Du, (byte)ctx->GetU32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            }
            ctx->SetU64(2, ctx->GetU64(2) & 0x00000002u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x0000000Au));
                ctx->SetS32(3, -4194304);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000001Cu));
                ctx->SetU64(3, ctx->GetU64(3) | 0x0000FFFFu);
                ctx->SetU64(2, ctx->GetU64(2) & 0x0000003Fu);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(16 & 0x1F));
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000001Cu, (uint)ctx->GetU32(4));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            }
            ctx->SetU64(2, ctx->GetU64(2) & 0x00000004u);
            var v8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 2143289344);
            if (!v8)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000008u));
                ctx->SetS32(3, -2143354880);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000001Cu));
                ctx->SetU64(3, ctx->GetU64(3) | 0x0000FFFFu);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(5));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000001Cu, (uint)ctx->GetU32(2));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            ctx->SetU64(2, ctx->GetU64(2) & 0x00000008u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
                goto L6;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000020u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000000Cu));
            if (ctx->GetU64(6) == ctx->GetU64(5))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
                goto L6;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x000000E8u));
            var v9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
            if (!v9)
            {
                var v10 = ctx->GetS64(2) <= 0;
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (v10) goto L5;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1024u, ctx->GetU32(0));
                ctx->SetS32(20, 1024);
                ctx->SetU64(2, (ctx->GetU64(16) < 1024) ? 1UL : 0UL);
                var v11 = false;
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000018u));
                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != 0)
                    {
                        ctx->SetU64(7, ctx->GetU64(16));
                    }
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(8, ctx->GetS32(29) + 1024);
                    ctx->SetU64(31, 0x0042FC40u);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00439A10(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                    var v12 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1024u));
                    if (v12) goto L5;
                    v11 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(16) < 1024) ? 1UL : 0UL);
                } while (v11);
                var v13 = 1;
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
                if (v13 != 0) goto L6;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                goto L1;
            }

            var v14 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (v14) goto L7;
            ctx->SetU64(31, 0x0042FC7Cu);
            ctx->SetS32(4, ctx->GetS32(17) + 188);
            sub_003DC9A8(ctx, ram);
        }
        ctx->SetU64(31, 0x0042FC84u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        var v15 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (v15 != 0) goto L7;
        L1:;
        ctx->SetS32(4, 12);
        ctx->SetS32(2, 5898240);
        var v16 = (long)ctx->GetS32(3) * ctx->GetS32(4);
        ctx->LO = (ulong)(int)(v16);
        ctx->HI = (ulong)(int)(v16 >> 32);
        ctx->SetS32(3, (int)v16);
        ctx->SetS32(2, ctx->GetS32(2) + -32640);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
        var v17 = !(ctx->GetU64(4) == ctx->GetU64(17));
        ctx->SetS32(2, 1);
        if (!v17)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000058u));
            var v18 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(5)) ? 1UL : 0UL);
            if (!v18)
            {
                var v19 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (v19) goto L3;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000005Cu));
                ctx->SetS32(5, -65536);
                ctx->SetU64(5, ctx->GetU64(5) | 0x0000FFFFu);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u));
                var v20 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0042FCE0u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(v20, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000058u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000000Cu));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000004u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000020u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(3));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
                var v21 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
                if (!v21)
                {
                    var v22 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), (uint)ctx->GetU32(5));
                    if (v22 != 0) goto L2;
                }
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000004Cu, (uint)ctx->GetU32(2));
                L2:;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000005Cu));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000018u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001Cu));
                var v23 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0042FD30u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(v23, ctx, ram);
                var v24 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000000Cu));
                if (v24 != 0) goto L4;
            }
            ctx->SetS32(2, 1);
        }
        L3:;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000004Cu, (uint)ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000000Cu));
        L4:;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000020u, (uint)ctx->GetU32(2));
        L5:;
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
        L6:;
        ctx->SetU64(2, ctx->GetU64(2) & 0x00000010u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000010u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000024u, (uint)ctx->GetU32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
        }
        ctx->SetU64(2, ctx->GetU64(2) & 0x00000020u);
        var v25 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 2147418112);
        if (!v25)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000008u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000001Cu));
            ctx->SetU64(3, ctx->GetU64(3) | 0x0000FFFFu);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> (int)(31 & 0x1F));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
            ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(31 & 0x1F));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000001Cu, (uint)ctx->GetU32(4));
        }
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
        ctx->SetU64(2, ctx->GetU64(2) & 0x00000040u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000014u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000028u, (uint)ctx->GetU32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x00000008u));
        }
        ctx->SetU64(2, ctx->GetU64(2) & 0x00000080u);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000018u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000002Cu, (uint)ctx->GetU32(2));
        }
        var v26 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!v26)
        {
            ctx->SetU64(31, 0x0042FDD0u);
            ctx->SetS32(4, ctx->GetS32(17) + 188);
            sub_003DC9A8(ctx, ram);
            ctx->SetU64(31, 0x0042FDD8u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DC9A8(ctx, ram);
            ctx->SetS32(2, 1);
        }
        L7:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1136u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1120u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1104u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1088u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1072u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1056u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1040u));
        ctx->SetS32(29, ctx->GetS32(29) + 1152);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
