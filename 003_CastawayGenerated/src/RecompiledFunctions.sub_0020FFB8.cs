/*
 * Walks objects starting from what sub_002534B8 returns and advances with sub_002535E0. It returns
 * the first object whose flag bit, taken from field 8 of its 0x84 sub-block, is clear. When
 * register 7 is nonzero on entry, each object that passes the flag test also goes through
 * sub_00245708, sub_002456C8 and an indirect call. The last such object whose call result has
 * nonzero low 16 bits is remembered. If no object stops the walk, the remembered object is
 * returned, or 0 if there is none.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0020FFB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0020FFB8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        // Register 19 keeps the entry value of register 7, which enables the extra checks;
        // registers 4–6 reach sub_002534B8 unchanged.
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0020FFDCu);
        // Register 18 holds the remembered object and starts at 0.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002534B8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 0x84));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            do
            {
                ctx->SetS32(5, (int)(8));
                ctx->SetU64(31, 0x0020FFF4u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                // The flag bit depends on bit 2 of field 8: with bit 2 set it is the inverse of
                // bit 1, otherwise it is bit 4. For example, 0x04 gives 1, 0x06 gives 0, 0x10
                // gives 1 and 0 gives 0.
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 2));
                ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x00210010u);
                    ctx->SetS32(5, (int)(8));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 1));
                    ctx->SetU64(3, ctx->GetU64(3) ^ 1ul);
                }
                else
                {
                    ctx->SetU64(31, 0x00210028u);
                    ctx->SetS32(5, (int)(8));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 4));
                }
                ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                // A clear flag bit exits the loop with register 17 still nonzero, and the final
                // selection returns that object directly.
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(19) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x0021004Cu);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    // Only a result of 8 from sub_00245708, followed by a result of 2 from
                    // sub_002456C8, leads to the indirect call.
                    sub_00245708(ctx, ram);
                    ctx->SetS32(3, (int)(8));
                    if (ctx->GetU64(2) != ctx->GetU64(3))
                    {
                        if (ctx->GetU64(16) != 0ul)
                            ctx->SetU64(18, ctx->GetU64(17));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x00210060u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002456C8(ctx, ram);
                        ctx->SetS32(3, (int)(2));
                        if (ctx->GetU64(2) != ctx->GetU64(3))
                        {
                            if (ctx->GetU64(16) != 0ul)
                                ctx->SetU64(18, ctx->GetU64(17));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00210074u);
                            // sub_0019ECD0 receives the word at 0xEC. The word its result points
                            // to holds a table: the halfword at 0x70 adjusts the argument pointer
                            // and the word at 0x74 is the call target, called with 15 as the
                            // second argument.
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xECu)));
                            sub_0019ECD0(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                            ctx->SetS32(5, (int)(15));
                            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70u)));
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74u)));
                            ctx->SetU64(31, 0x0021008Cu);
                            ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(6), ctx, ram);
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                            // Only the low 16 bits of the call result count: 0x10000 fails while
                            // 0x0001 passes.
                            ctx->SetU64(16, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
                            if (ctx->GetU64(16) != 0ul)
                                ctx->SetU64(18, ctx->GetU64(17));
                        }
                    }
                }
                ctx->SetU64(31, 0x002100A0u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_002535E0 yields the next object from the current one; 0 ends the loop.
                sub_002535E0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 0x84));
            }
            while (ctx->GetU64(17) != ctx->GetU64(0));
        }
        // Register 17 is nonzero only after a break, so the stopping object wins over the
        // remembered one. Otherwise the remembered object is returned, and an empty remembered
        // slot returns register 17, which is 0.
        if (ctx->GetU64(17) != ctx->GetU64(0))
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        else if (ctx->GetU64(18) == ctx->GetU64(0))
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        else
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Restores registers 16–19 and the return address, then releases the 80 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
