/*
 * Updates field 41 of the object passed in register 4 by calling sub_00215D90 on its 0x84
 * sub-block. The source record is the pointer at 0xE8, or, after an indirect call on the object,
 * the word at 0x38 of what sub_00254718 returns. The update runs only when the record's halfword
 * at 0x4A and a global record's halfword at 0x8A are both zero. The new value is the current field
 * 41 minus the record's 0x46 or 0x48 halfword, truncated to 16 bits and raised to at least the
 * record's 0x4C halfword.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0020FDB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0020FDB8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xE8u)));
        ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x14u)));
        bool branch_17 = true;
        // Register 17 defaults to the 0xE8 pointer, which is the record used when the halfword at
        // 0x14 is zero.
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu)));
            ctx->SetU64(31, 0x0020FDF0u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            // The target is the word at 0x1C of the pointer at 0x50, and the argument is the
            // object pointer plus the signed halfword at 0x18.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // From here on the update is skipped unless a record is found through sub_00254718.
            branch_17 = false;
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x140u)));
                // A zero word at 0x140 counts as pointing back at the call result, so only a zero
                // link or a self-link reaches the lookup; a link to another object ends the
                // function.
                if (ctx->GetU64(2) == 0ul)
                    ctx->SetU64(2, ctx->GetU64(3));
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xECu)));
                    ctx->SetU64(31, 0x0020FE18u);
                    // sub_00254718 gets the word at 0x80 of the object at 0xEC; a zero result
                    // skips the update.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x80u)));
                    sub_00254718(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x38u)));
                        branch_17 = true;
                    }
                }
            }
        }
        if (branch_17)
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x4Au)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // The global record pointer is loaded from a fixed address formed by this constant
                // plus a negative offset.
                ctx->SetS32(2, (int)(5308416));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA680u)));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8Au)));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 0x84));
                    ctx->SetS32(5, (int)(41));
                    ctx->SetU64(31, 0x0020FE54u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x24u)));
                    // When the current field-41 value equals the record's halfword at 0x24 and its
                    // halfword at 0x46 is nonzero, 0x46 is subtracted; every other case subtracts
                    // the halfword at 0x48. Both are read zero-extended.
                    bool branch_3 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (branch_3)
                    {
                        ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x46u)));
                        branch_3 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x46u));
                    }
                    if (branch_3)
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(5)));
                    }
                    else
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x48u));
                        ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
                    }
                    // Shifting left and then arithmetically right by 16 keeps the low 16 bits
                    // sign-extended, so 3 - 5 stays -2 while 0x18000 becomes -32768.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetS32(3, (int)(ctx->GetS32(2) >> 16));
                    ctx->SetS32(6, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x4Cu)));
                    ctx->SetS32(5, (int)(41));
                    // Register 6 ends as the larger of the difference and the halfword at 0x4C: a
                    // difference of 5 with a limit of 10 passes 10, and a difference of 12 passes
                    // 12.
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(6) ? 1u : 0u);
                    ctx->SetU64(31, 0x0020FE9Cu);
                    if (ctx->GetU64(2) == 0ul)
                        ctx->SetU64(6, ctx->GetU64(3));
                    // The arguments are the 0x84 sub-block, index 41 and the clamped value.
                    sub_00215D90(ctx, ram);
                }
            }
        }
        // Restores registers 16, 17 and 31 from the entry slots and releases the 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
