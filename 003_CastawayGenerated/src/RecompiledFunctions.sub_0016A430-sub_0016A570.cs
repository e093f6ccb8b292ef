using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x16A430
    public static unsafe void sub_0016A430(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0016A430u, ctx, ram)) return;
            ctx->SetS32(29,(int)(ctx->GetS32(29) + -64));
            ctx->SetS32(3,(int)4784128);
            Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(3) + 8332u));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            bool b = (ctx->GetU64(2) == ctx->GetU64(0));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                ctx->SetU64(31, 0x0016A45Cu);
                sub_0016D6F8(ctx, ram);
            }
            ctx->SetS32(3,(int)4784128);
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(3) + 8160u));
            ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(2)));
            bool b001233 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!b001233)
            {
                ctx->SetS32(2,(int)((uint)ctx->GetS32(4) << 5));
                ctx->SetS32(2,(int)(ctx->GetS32(3) + ctx->GetS32(2)));
            }
            bool b1241230 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(16) + 8160u));
            if (!b1241230)
            {
                ctx->SetU64(31, 0x0016A490u);
                sub_00346710(ctx, ram);
                ctx->SetU64(31, 0x0016A498u);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00346758(ctx, ram);
                bool b001245 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(16) + 8160u));
                if (!b001245)
                {
                    ctx->SetU64(31, 0x0016A4A8u);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003460E0(ctx, ram);
                    ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(16) + 8160u));
                }
            }
            ctx->SetS32(18,(int)-1);
            ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2,(int)((uint)ctx->GetS32(2) << 5));
            ctx->SetS32(16,(int)(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(16) + 20u));
            bool b001250 = (ctx->GetU64(3) == ctx->GetU64(18));
            ctx->SetS32(2,(int)4849664);
            if (!b001250)
            {
                ctx->SetU64(31, 0x0016A4D4u);
                ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(2) + 1664u));
                sub_004111C0(ctx, ram);
                ctx->SetS32(5,(int)Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetU64(31, 0x0016A4E0u);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00462E08(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(18));
            }
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(17,(int)(ctx->GetS32(17) + 100));
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
            bool b001261 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5,(int)(ctx->GetS32(4) - ctx->GetS32(3)));
            if (!b001261)
            {
                ctx->SetS32(3,(int)(ctx->GetS32(3) + 12));
                bool b001265;
                do
                {
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
                    b001265 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3,(int)(ctx->GetS32(3) + 12));
                }while (b001265);
            }
            ctx->SetS32(2,(int)(ctx->GetS32(4) - ctx->GetS32(5)));
            Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            ctx->SetU64(31, 0x0016A528u);
            Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            sub_002800F0(ctx, ram);
            ctx->SetS32(6,(int)4915200);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0016A53Cu);
            ctx->SetS32(6,(int)(ctx->GetS32(6) + 2264));
            sub_00280418(ctx, ram);
            ctx->SetS32(2,(int)5308416);
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
            bool b001270 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (!b001270)
            {
                ctx->SetU64(31, 0x0016A554u);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001E4948(ctx, ram);
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29,(int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    // 0x16A570 [calls indirect]
    public static unsafe void sub_0016A570(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0016A570u, ctx, ram)) return;
            ctx->SetS32(29,(int)(ctx->GetS32(29) + -192));
            ctx->SetS32(2,(int)4915200);
            Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            ctx->SetS32(2,(int)(ctx->GetS32(2) + 3896));
            Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            ctx->SetS32(3,(int)(ctx->GetS32(29) + 24));
            Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            ctx->SetU64(21, (ctx->GetU64(3) + ctx->GetU64(0)));
            Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            ctx->SetU64(22, (ctx->GetU64(5) + ctx->GetU64(0)));
            Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            ctx->SetS32(6,(int)Read32(ctx, ram, ctx->GetU32(17) + 444u));
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
            ctx->SetS32(2,(int)-1);
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
            Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            bool b001350 = (ctx->GetU64(6) != ctx->GetU64(2));
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(4));
            if (!b001350)
            {
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(17) + 500u));
                ctx->SetS32(2,(int)(ctx->GetS32(6) - ctx->GetS32(2)));
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
            }
            ctx->SetS32(16,(int)(ctx->GetS32(17) + 452));
            ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(17) + 452u));
            ctx->SetS32(5,(int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(19, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5,(int)(ctx->GetS32(5) - ctx->GetS32(2)));
            ctx->SetS32(20,(int)(ctx->GetS32(17) + 468));
            ctx->SetU64(31, 0x0016A60Cu);
            ctx->SetS32(5,(int)(ctx->GetS32(5) >> 3));
            sub_00174DD0(ctx, ram);
            ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(17) + 452u));
            ctx->SetS32(2,(int)(ctx->GetS32(2) - ctx->GetS32(3)));
            ctx->SetS32(2,(int)(ctx->GetS32(2) >> 3));
            if ((ctx->GetS64(2) <= 0))
            {
                ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(19) + 4u));
            }
            else
            {
                ctx->SetS32(5,(int)Read32(ctx, ram, ctx->GetU32(17) + 452u));
                while (true)
                {
                    ctx->SetS32(2,(int)((uint)ctx->GetS32(18) << 3));
                    ctx->SetS32(6,(int)Read32(ctx, ram, ctx->GetU32(29) + 28u));
                    ctx->SetS32(5,(int)(ctx->GetS32(5) + ctx->GetS32(2)));
                    ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(3, ((ctx->GetU64(6) < ctx->GetU64(3) ? 1UL : 0UL)));
                    Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(4));
                    ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    bool b001399 = (ctx->GetU64(3) == ctx->GetU64(0));
                    Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                    if (!b001399)
                    {
                        ctx->SetS32(2,(int)(ctx->GetS32(6) + 8));
                        Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
                        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
                        ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    }
                    else
                    {
                        ctx->SetU64(5, (ctx->GetU64(6) + ctx->GetU64(0)));
                        ctx->SetS32(4,(int)(ctx->GetS32(29) + 24));
                        ctx->SetU64(31, 0x0016A680u);
                        ctx->SetS32(6,(int)(ctx->GetS32(29) + 48));
                        sub_001734D8(ctx, ram);
                        ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    }
                    ctx->SetS32(18,(int)(ctx->GetS32(18) + 1));
                    ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(17) + 452u));
                    ctx->SetS32(2,(int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2,(int)(ctx->GetS32(2) >> 3));
                    ctx->SetU64(2, ((ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5,(int)Read32(ctx, ram, ctx->GetU32(17) + 452u));
                }
                ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(17) + 452u));
            }
            ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
            bool b001408 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(6,(int)(ctx->GetS32(5) - ctx->GetS32(3)));
            if (!b001408)
            {
                ctx->SetS32(3,(int)(ctx->GetS32(3) + 8));
                bool b001412;
                do
                {
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
                    b001412 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3,(int)(ctx->GetS32(3) + 8));
                }while (b001412);
            }
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(22));
            ctx->SetS32(2,(int)(ctx->GetS32(5) - ctx->GetS32(6)));
            Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(20) + 12u));
            uint v001434 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0016A6F8u);
            Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            RuntimeDispatcher.CallIndirect(v001434, ctx, ram);
            ctx->SetS32(2,(int)Read32(ctx, ram, ctx->GetU32(17) + 444u));
            Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 500u, ctx->GetU32(2));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(29) + 28u));
            ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
            bool b001443 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(6,(int)(ctx->GetS32(5) - ctx->GetS32(3)));
            if (!b001443)
            {
                ctx->SetS32(3,(int)(ctx->GetS32(3) + 8));
                bool b001447;
                do
                {
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
                    b001447 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3,(int)(ctx->GetS32(3) + 8));
                }while (b001447);
            }
            ctx->SetS32(2,(int)(ctx->GetS32(5) - ctx->GetS32(6)));
            ctx->SetS32(3,(int)Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
            bool b001465 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!b001465)
            {
                ctx->SetS32(3,(int)(ctx->GetS32(3) + 8));
                while (true)
                {
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3,(int)(ctx->GetS32(3) + 8));
                }
            }
            ctx->SetS32(4,(int)Read32(ctx, ram, ctx->GetU32(21)));
            bool b1475 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2,(int)4915200);
            if (!b1475)
            {
                ctx->SetU64(31, 0x0016A784u);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2,(int)4915200);
            }
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetS32(2,(int)(ctx->GetS32(2) + 5872));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 144u));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29,(int)(ctx->GetS32(29) + 192));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
