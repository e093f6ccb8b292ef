/*
 * Resolves an id for the object in argument 4 and checks it against the same fixed table used by
 * sub_00332840. Register 2 returns 1 when sub_0040D9C0 gives non-zero for the id and 0 while the
 * id is pending. When bit 0 of the sub_00245680 flags is set, the id comes from sub_00334348;
 * otherwise it is offset 8 of the sub_00334530 result. Offset 1492 holds the pending id: a
 * different one is passed to sub_0040DE70 and cleared, a matching one is rechecked, and an unknown
 * id is stored there and handed to sub_004128A0.
 */
using Castaway.Core;
namespace Castaway.Generated {
    // sub_00332B30
    public static partial class RecompiledFunctions {
        public static unsafe void sub_00332B30(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(3353392u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // This shift and the arithmetic right shift below sign-extend argument 5's low 16 bits
            // into register 16, e.g. 0x8000 becomes -32768; it is used only as the sub_00334530
            // argument.
            ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetS32(16, ctx->GetS32(5) >> 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, 56);
            ctx->SetU64(31, 3353436ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
            sub_00245680(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 35);
            if (!flagClear) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
                ctx->SetU64(31, 3353460ul);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, 4849664);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                // The third argument is the word at 0x49ADDC, i.e. 0x4A0000 plus the wrapped
                // offset -21028, the same word sub_00332840 reads.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294946268u));
                ctx->SetU64(31, 3353480ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00334348(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            } else {
                ctx->SetS32(2, 4849664);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946268u));
                ctx->SetU64(31, 3353508ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00334530(ctx, ram);
                // The id is the word at offset 8 of the pointer sub_00334530 returns.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            }

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1492u));
            bool noCurrent = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(18, 5767168);
            // lookup stays true when no id is pending or the pending one differed, so the table is
            // queried fresh below; it turns false only when the pending id matches.
            bool lookup = true;
            if (!noCurrent) {
                bool sameEntry = ctx->GetU64(5) == ctx->GetU64(16);
                ctx->SetS32(4, ctx->GetS32(18) + 21856);
                if (!sameEntry) {
                    ctx->SetU64(31, 3353540ul);
                    ctx->SetS32(6, 1);
                    sub_0040DE70(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1492u, ctx->GetU32(0));
                } else {
                    lookup = false;
                    ctx->SetS32(18, ctx->GetS32(18) + 21856);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3353564ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0040D9C0(ctx, ram);
                    // A zero result leaves 1492 set and returns 0. A non-zero result calls
                    // sub_0040DD78 with the pending id and 1, clears 1492 and returns 1.
                    bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (notFound) {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    } else {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1492u));
                        ctx->SetU64(31, 3353584ul);
                        ctx->SetS32(6, 1);
                        sub_0040DD78(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1492u, ctx->GetU32(0));
                        ctx->SetS32(2, 1);
                    }
                }
            }

            if (lookup) {
                // Register 18 still holds 0x580000 on this path, so adding 21856 forms the same
                // table address used by every call here.
                ctx->SetS32(18, ctx->GetS32(18) + 21856);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3353612ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0040D9C0(ctx, ram);
                bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                // On a zero result the id is recorded as pending in 1492, passed to sub_004128A0,
                // and 0 is returned; otherwise register 2 keeps 1.
                if (!found) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1492u, ctx->GetU32(16));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3353636ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_004128A0(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }

            // Registers 16 to 18 and 31 are restored, and the 64-byte frame is released before the
            // return address goes to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
