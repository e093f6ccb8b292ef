#nullable disable

using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions. DO NOT EDIT.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003d7d90
    /// </summary>
    public static unsafe void sub_003D7D90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d7d90, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21)); /* sq */
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30)); /* sq */
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16)); /* sq */
        ctx->SetU64(30, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23)); /* sq */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); /* sd */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22)); /* sq */
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); /* lw */
        ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(22) ? 1UL : 0UL); /* slt */
        bool notShrinking = ctx->GetU64(2) == ctx->GetU64(0); /* beq */
        if (ctx->GetU64(6) != 0) ctx->SetU64(30, ctx->GetU64(6)); /* movn */
        if (!notShrinking)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
            ctx->SetS32(3, (int)ctx->GetU32(21) << 2); /* sll */
            ctx->SetS32(16, (int)(ctx->GetS32(22) - ctx->GetS32(21))); /* subu */
            ctx->SetS32(4, -1); /* li */
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
            bool noneToRelease = ctx->GetU64(16) == ctx->GetU64(4); /* beq */
            ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(2))); /* addu */
            if (!noneToRelease)
            {
                ctx->SetS32(18, -1); /* li */
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); /* lw */
                    ctx->SetU64(31, 0x003d7e10); /* jal */
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); /* addiu */
                    sub_003DE4A8(ctx, ram); /* jal */
                    more = ctx->GetU64(16) != ctx->GetU64(18); /* bne */
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                } while (more);
            }
        }
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) /* bnezl */
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)); /* lw */
            bool capacityDiffers = ctx->GetU64(2) != ctx->GetU64(30); /* bne */
            ctx->SetS32(16, (int)(ctx->GetU32(30) << 2)); /* sll */
            if (!capacityDiffers)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(21)); /* sw */
                ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(21) ? 1UL : 0UL); /* slt */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); /* sw */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); /* lw */
            }
            else
            {
                ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(21) ? 1UL : 0UL); /* slt */
                ctx->SetU64(16, ctx->GetU64(16) << 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); /* sw */
                ctx->SetU64(31, 0x003d7e78); /* jal */
                ctx->SetU64(16, ctx->GetU64(16) >> 32);
                sub_003BD250(ctx, ram); /* jal */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) << 32);
                ctx->SetS64(5, ctx->GetS64(5) >> 32);
                ctx->SetU64(31, 0x003d7e8c); /* jal */
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram); /* jal */
                ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                bool noBuffer = ctx->GetU64(23) == ctx->GetU64(0); /* beq */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); /* lw */
                if (!noBuffer)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
                    if (ctx->GetU64(2) == ctx->GetU64(0)) /* beqz */
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(23)); /* sw */
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); /* lw */
                        ctx->SetU64(17, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(21) ? 1UL : 0UL); /* slt */
                        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0) { ctx->SetU64(20, ctx->GetU64(21)); } /* movz */
                        bool noneToInit = ctx->GetU64(20) == ctx->GetU64(0); /* beq */
                        ctx->SetS32(16, ctx->GetS32(20) + -1);
                        if (!noneToInit)
                        {
                            ctx->SetS32(18, -1); /* li */
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            bool more;
                            do
                            {
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
                                ctx->SetU64(31, 0x003d7ed4); /* jal */
                                ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); /* addiu */
                                sub_003DE498(ctx, ram); /* jal */
                                more = ctx->GetU64(16) != ctx->GetU64(18); /* bne */
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            } while (more);
                        }
                        ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
                        bool noneToCopy = ctx->GetU64(20) == ctx->GetU64(0); /* beq */
                        ctx->SetS32(16, ctx->GetS32(20) + -1);
                        if (!noneToCopy)
                        {
                            ctx->SetS32(20, -1); /* li */
                            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                            bool more;
                            do
                            {
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); /* lw */
                                ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); /* addiu */
                                ctx->SetS32(18, (int)(ctx->GetS32(18) + 4)); /* addiu */
                                ctx->SetU64(31, 0x003d7f10); /* jal */
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
                                sub_003DE5E0(ctx, ram); /* jal */
                                more = ctx->GetU64(16) != ctx->GetU64(20); /* bne */
                                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                            } while (more);
                        }
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); /* lw */
                        ctx->SetS32(2, -1); /* li */
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
                        bool noneToRelease = ctx->GetU64(16) == ctx->GetU64(2); /* beq */
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
                        if (!noneToRelease)
                        {
                            ctx->SetS32(18, -1); /* li */
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            bool more;
                            do
                            {
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); /* lw */
                                ctx->SetU64(31, 0x003d7f48); /* jal */
                                ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); /* addiu */
                                sub_003DE4A8(ctx, ram); /* jal */
                                more = ctx->GetU64(16) != ctx->GetU64(18); /* bne */
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            } while (more);
                        }
                        ctx->SetU64(31, 0x003d7f58); /* jal */
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
                        sub_003BD250(ctx, ram); /* jal */
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003d7f64); /* jal */
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram); /* jal */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(23)); /* sw */
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(30)); /* sw */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(21)); /* sw */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); /* lw */
                }
            }
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
            ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(21) ? 1UL : 0UL); /* slt */
            ctx->SetU64(31, 0x003d7e30); /* jal */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); /* sw */
            sub_003BD250(ctx, ram); /* jal */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003d7e3c); /* jal */
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram); /* jal */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0)); /* sw */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0)); /* sw */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0)); /* sw */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); /* lw */
        }
        bool notGrowing = ctx->GetU64(2) == ctx->GetU64(0); /* beq */
        ctx->SetS32(16, ctx->GetS32(21) - ctx->GetS32(22));
        if (!notGrowing)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
            ctx->SetS32(3, (int)ctx->GetU32(22) << 2); /* sll */
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
            ctx->SetS32(2, -1); /* li */
            bool noneToInit = ctx->GetU64(16) == ctx->GetU64(2); /* beq */
            ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(4))); /* addu */
            if (!noneToInit)
            {
                ctx->SetS32(18, -1); /* li */
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
                    ctx->SetU64(31, 0x003d7fac); /* jal */
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); /* addiu */
                    sub_003DE498(ctx, ram); /* jal */
                    more = ctx->GetU64(16) != ctx->GetU64(18); /* bne */
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                } while (more);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); /* lq */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); /* lq */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); /* lq */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); /* lq */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); /* lq */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); /* lq */
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); /* lq */
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); /* lq */
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); /* lq */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); /* ld */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176)); /* addiu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003d7fe8
    /// </summary>
    public static unsafe void sub_003D7FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d7fe8, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160)); /* addiu */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20)); /* sq */
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30)); /* sq */
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16)); /* sq */
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21)); /* sq */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22)); /* sq */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); /* sd */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18)); /* sq */
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetS32(5, (int)(ctx->GetS32(18) + ctx->GetS32(23)));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1UL : 0UL); /* slt */
        bool fitsCapacity = ctx->GetU64(2) == ctx->GetU64(0); /* beq */
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        if (!fitsCapacity)
        {
            ctx->SetS32(6, 1); /* li */
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(5) ? 1UL : 0UL); /* slt */
            bool noDoubling = ctx->GetU64(2) == ctx->GetU64(0); /* beq */
            ctx->SetS32(22, (int)(ctx->GetU32(20) << 2)); /* sll */
            if (!noDoubling)
            {
                ctx->SetS32(6, (int)(ctx->GetU32(6) << 1)); /* sll */
                while (true)
                {
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(5) ? 1UL : 0UL); /* slt */
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break; /* bnel */
                    ctx->SetS32(6, (int)(ctx->GetU32(6) << 1)); /* sll */
                }
            }
            ctx->SetU64(31, 0x003d8070); /* jal */
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003D7D90(ctx, ram); /* jal */
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
            ctx->SetS32(3, (int)ctx->GetU32(18) << 2); /* sll */
            ctx->SetS32(16, (int)(ctx->GetS32(5) - ctx->GetS32(18))); /* subu */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(5)); /* sw */
            ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(2))); /* addu */
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
            ctx->SetS32(2, -1); /* li */
            bool noneToInit = ctx->GetU64(16) == ctx->GetU64(2); /* beq */
            ctx->SetS32(22, (int)(ctx->GetU32(20) << 2)); /* sll */
            if (!noneToInit)
            {
                ctx->SetS32(21, -1); /* li */
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); /* addiu */
                    ctx->SetU64(31, 0x003d80b4); /* jal */
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); /* addiu */
                    sub_003DE498(ctx, ram); /* jal */
                    more = ctx->GetU64(16) != ctx->GetU64(21); /* bne */
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                } while (more);
            }
        }
        ctx->SetS32(17, (int)(ctx->GetS32(18) - ctx->GetS32(20))); /* subu */
        bool atEnd = ctx->GetU64(20) == ctx->GetU64(18); /* beq */
        if (!atEnd)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw */
            ctx->SetS32(2, (int)ctx->GetU32(17) << 2); /* sll */
            ctx->SetS32(4, (int)ctx->GetU32(23) << 2); /* sll */
            ctx->SetS32(3, (int)(ctx->GetS32(22) + ctx->GetS32(3))); /* addu */
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -4)); /* addiu */
            ctx->SetS32(16, (int)(ctx->GetS32(4) + ctx->GetS32(3))); /* addu */
            ctx->SetS32(18, (int)(ctx->GetS32(3) + ctx->GetS32(2))); /* addu */
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2))); /* addu */
            ctx->SetS32(17, (int)(ctx->GetS32(17) + -1)); /* addiu */
            ctx->SetS32(2, -1); /* li */
            if (ctx->GetU64(17) != ctx->GetU64(2)) /* beq */
            {
                ctx->SetS32(20, -1); /* li */
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); /* lw */
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + -4)); /* addiu */
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -4)); /* addiu */
                    ctx->SetU64(31, 0x003d8118); /* jal */
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -1)); /* addiu */
                    sub_003DE5E0(ctx, ram); /* jal */
                    more = ctx->GetU64(17) != ctx->GetU64(20); /* bne */
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                } while (more);
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(18, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(17, (int)(ctx->GetS32(23) + -1)); /* addiu */
        bool noneToCopy = ctx->GetU64(23) == ctx->GetU64(0); /* beq */
        ctx->SetS32(16, (int)(ctx->GetS32(22) + ctx->GetS32(2))); /* addu */
        if (!noneToCopy)
        {
            ctx->SetS32(19, -1); /* li */
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); /* lw */
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 4)); /* addiu */
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 4)); /* addiu */
                ctx->SetU64(31, 0x003d8158); /* jal */
                ctx->SetS32(17, (int)(ctx->GetS32(17) + -1)); /* addiu */
                sub_003DE5E0(ctx, ram); /* jal */
                more = ctx->GetU64(17) != ctx->GetU64(19); /* bne */
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            } while (more);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); /* lq */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); /* lq */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); /* lq */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); /* lq */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); /* lq */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); /* lq */
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); /* lq */
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); /* lq */
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); /* lq */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); /* ld */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160)); /* addiu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
