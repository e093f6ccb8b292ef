// AUTO-GENERATED — DO NOT EDIT
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00296030(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00296030u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(20));
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 64u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 60u), ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 68u), ctx->GetU32(8));
            bool condC = (ctx->GetU64(11) == ctx->GetU64(0));
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 128u)));
            if (!condC)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                bool condC_2 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 44u)));
                if (condC_2) goto L0;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28u)));
                bool condC_3 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(6, (ctx->GetU64(11) + ctx->GetU64(0)));
                if (condC_3) goto L0;
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124u)));
                ctx->SetU64(31, 0x0029608Cul);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A268(ctx, ram);
                {
                    int __delaySlot_1 = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                    if (__delaySlot_1 != 0) goto L0;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            bool condC_4 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 44u)));
            if (!condC_4)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28u)));
                bool condC_5 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(6, (ctx->GetU64(10) + ctx->GetU64(0)));
                if (!condC_5)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124u)));
                    ctx->SetU64(31, 0x002960B8ul);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                }
            }
            L0:
            bool condC_6 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 48u)));
            if (!condC_6)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28u)));
                if ((ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 224u)));
                    goto L1;
                }
                ctx->SetS32(6, -583729152);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124u)));
                ctx->SetU64(6, (ctx->GetU64(6) | 0x680Eul));
                ctx->SetU64(31, 0x002960E4ul);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 224u)));
            L1:
            bool condC_7 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!condC_7)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 224u), ctx->GetU32(17));
                ctx->SetS32(19, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 228u), ctx->GetU32(17));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 72u), ctx->GetU32(0));
                ctx->SetU64(31, 0x0029610Cul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 76u), ctx->GetU32(0));
                sub_002B9058(ctx, ram);
            }
            else
            {
                bool condC_8 = (ctx->GetU64(20) == ctx->GetU64(0));
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!condC_8)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 60u)));
                    while (true)
                    {
                        if ((ctx->GetU64(2) != ctx->GetU64(20)))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 72u)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 76u)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 72u), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 76u), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 76u)));
                            bool condC_9 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(19, 1);
                            if (!condC_9)
                            {
                                int __delaySlot_10 = 1;
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 72u), ctx->GetU32(17));
                                if (__delaySlot_10 != 0) goto L2;
                            }
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 224u), ctx->GetU32(17));
                            L2:
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 76u), ctx->GetU32(17));
                            ctx->SetU64(31, 0x00296158ul);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_002B9058(ctx, ram);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 72u)));
                        }
                        if (((ctx->GetU64(16) == ctx->GetU64(0)) || !((ctx->GetU64(19) == ctx->GetU64(0)))))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 60u)));
                    }
                }
            }
            bool condC_11 = !((ctx->GetU64(19) == ctx->GetU64(0)));
            ctx->SetS32(16, 1);
            if (!condC_11)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 228u)));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 72u), ctx->GetU32(17));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 228u)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 76u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 228u), ctx->GetU32(17));
                ctx->SetU64(31, 0x00296194ul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 72u), ctx->GetU32(0));
                sub_002B9058(ctx, ram);
                ctx->SetS32(16, 1);
            }
            ctx->SetS32(2, -1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(16));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(0));
            ctx->SetU64(31, 0x002961B4ul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(2));
            sub_00296538(ctx, ram);
            ctx->SetU64(31, 0x002961BCul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027CA40(ctx, ram);
            ctx->SetU64(31, 0x002961C4ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
            ctx->SetU64(31, 0x002961D0ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetS32(2, (ctx->GetS32(2) + 128));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 32u), ctx->GetU32(3));
            ctx->SetU64(31, 0x002961F0ul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28u), ctx->GetU32(2));
            sub_0027DB58(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
            ctx->SetU64(31, 0x002961FCul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027DCC8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00296208ul);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0027E2A0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00296214ul);
            ctx->SetS32(5, 1);
            sub_00276758(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 48u)));
            ctx->SetU64(31, 0x00296220ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, 0x00FF0000);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00296230ul);
            ctx->SetU64(5, (ctx->GetU64(5) | 0xFFFFul));
            sub_0027E438(ctx, ram);
            ctx->SetU64(31, 0x00296238ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027D910(ctx, ram);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 52u)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
            ctx->SetS32(6, 250);
            ctx->SetU64(31, 0x00296250ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00275C98(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));
            ctx->SetU64(31, 0x0029625Cul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027D268(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetU64(31, 0x00296268ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027D3D8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00296274ul);
            ctx->SetS32(5, 255);
            sub_00276218(ctx, ram);
            ctx->SetU64(31, 0x0029627Cul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0027D190(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetS32(5, 2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 36u), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 32u), ctx->GetU32(2));
            ctx->SetU64(31, 0x0029629Cul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28u), ctx->GetU32(3));
            sub_0027CA60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
