using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 00324AD8
    public static void sub_00324AD8(Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped and no register or memory is
        // touched here.
        if (Core.RuntimeDispatcher.CheckEntry(0x00324AD8, ctx, ram)) return;
        bool found = false;
        ctx->SetS32(2, 4849664); // lui v0, 0x004A
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu s0, zero, zero
        // t1 = 0x004A0000 - 21760 = 0x0049AB00. Key rows start 40 bytes past t1, 40 bytes apart.
        // The paired values are the single row of 9 words at t1.
        ctx->SetS32(9, ctx->GetS32(2) + -21760); // addiu t1, v0, -21760
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu s7, zero, zero
        ctx->SetS32(10, ctx->GetS32(9) + 40); // addiu t2, t1, 40
        do {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu t6, zero, zero
            // a1 restarts at t1 for every row, so the value returned depends only on the column of
            // the match, not its row.
            ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0)); // addu a1, t1, zero
            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(10)); // addu v1, s7, t2
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3))); // lw v0, 0(v1)
                // The first match wins. Grid one is scanned fully before grid two, row by row and
                // column by column.
                found = ctx->GetU64(2) == ctx->GetU64(4); // beq v0, a0
                ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu t6, t6, 1
                // Leaving before a1 advances keeps a1 on the matching column's value word.
                if (found) break;
                ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu a1, a1, 4
                // 9 slots of 4 bytes cover 36 of each row's 40 bytes, so the last word of a row is
                // never compared.
                ctx->SetU64(2, ctx->GetS64(6) < 9L ? 1UL : 0UL); // slti v0, t6, 9
                ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu v1, v1, 4
            } while (ctx->GetU64(2) != ctx->GetU64(0)); // bnez v0
            if (found) break;
            ctx->SetS32(8, ctx->GetS32(8) + 1); // addiu s0, s0, 1
            ctx->SetU64(2, ctx->GetS64(8) < 4L ? 1UL : 0UL); // slti v0, s0, 4
            ctx->SetS32(7, ctx->GetS32(7) + 40); // addiu s7, s7, 40
        } while (ctx->GetU64(2) != ctx->GetU64(0)); // bnez v0
        if (!found) {
            ctx->SetS32(2, 4849664); // lui v0, 0x004A
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu s0, zero, zero
            ctx->SetS32(9, ctx->GetS32(2) + -21760); // addiu t1, v0, -21760
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu s7, zero, zero
            // The second grid starts at t1 + 200, right after the first grid's 4 rows (40 + 4 × 40
            // = 200). It has 10 rows.
            ctx->SetS32(10, ctx->GetS32(9) + 200); // addiu t2, t1, 200
            do {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu t6, zero, zero
                ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0)); // addu a1, t1, zero
                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(10)); // addu v1, s7, t2
                do {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3))); // lw v0, 0(v1)
                    found = ctx->GetU64(2) == ctx->GetU64(4); // beq v0, a0
                    ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu t6, t6, 1
                    if (found) break;
                    ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu a1, a1, 4
                    ctx->SetU64(2, ctx->GetS64(6) < 9L ? 1UL : 0UL); // slti v0, t6, 9
                    ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu v1, v1, 4
                } while (ctx->GetU64(2) != ctx->GetU64(0)); // bnez v0
                if (found) break;
                ctx->SetS32(8, ctx->GetS32(8) + 1); // addiu s0, s0, 1
                ctx->SetU64(2, ctx->GetS64(8) < 10L ? 1UL : 0UL); // slti v0, s0, 10
                ctx->SetS32(7, ctx->GetS32(7) + 40); // addiu s7, s7, 40
            } while (ctx->GetU64(2) != ctx->GetU64(0)); // bnez v0
        }
        if (found) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5))); // lw v0, 0(a1)
        } else {
            // Without a match, the key in a0 comes back unchanged in v0.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move v0, a0
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
    }

    // Function at 00324B90
    public static void sub_00324B90(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x00324B90, ctx, ram)) return;
        // s0–s3 are saved as 128-bit values at 128, 112, 96 and 80, and ra at 64. sp + 0 and sp +
        // 16 are buffers handed to the callees. The restores at the end must use the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -144); // addiu sp, sp, -144
        ctx->SetS32(2, 5308416); // lui v0, 0x0051
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 128u, ctx->GetVec(16)); // sq s0, 128(sp)
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 112u, ctx->GetVec(17)); // sq s1, 112(sp)
        ctx->SetS32(16, ctx->GetS32(2) + 19760); // addiu s0, v0, 19760
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 96u, ctx->GetVec(18)); // sq s2, 96(sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move s1, a0
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 80u, ctx->GetVec(19)); // sq s3, 80(sp)
        Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 64u, ctx->GetU64(31)); // sd ra, 64(sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 372u)); // lw v0, 372(s0)
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0); // bnez v0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move s2, a1
        if (!isEmpty) {
            ctx->SetU64(31, 3296200UL); // jal 00325CC0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
            sub_00325CC0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(17))); // lw v0, 0(s1)
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0); // beqz v0
            // v0 is zeroed before the test, so a zero word at 0(s1) returns 0 with no further
            // calls.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move v0, zero
            if (!noEntry) {
                ctx->SetU64(31, 3296220UL); // jal 001DA8F0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move a0, sp
                sub_001DA8F0(ctx, ram);
                // This read must come before s0 is replaced below, since s0 holds the base
                // 0x00514D30 until then.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 372u)); // lw a1, 372(s0)
                ctx->SetS32(16, ctx->GetS32(29) + 16); // addiu s0, sp, 16
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(17))); // lw a2, 0(s1)
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move a0, s0
                ctx->SetU64(31, 3296244UL); // jal 001DA5A0
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0)); // move s3, s0
                sub_001DA5A0(ctx, ram);
                ctx->SetS32(3, 5111808); // lui v1, 0x004E
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move a0, s0
                // 4294940400u is -26864 as a uint, so the sum wraps to 0x004E0000 - 0x68F0 =
                // 0x004D9710.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 4294940400u)); // lw a2, -26864(v1)
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move a1, sp
                ctx->SetU64(31, 3296268UL); // jal 0019F968
                ctx->SetS32(7, 1); // li a3, 0x00000001
                sub_0019F968(ctx, ram);
                ctx->SetU64(31, 3296276UL); // jal 001DA948
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move a0, sp
                sub_001DA948(ctx, ram);
                bool handled = false;
                if (ctx->GetU64(2) == ctx->GetU64(0)) { // beqz v0
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // move a0, s3
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(29))); // lw v0, 0(sp)
                    // The entry a1 (kept in s2) picks the path. Nonzero runs sub_00325F18 and
                    // sub_00349500 and returns 0. Zero runs sub_003250B0 and returns 1. A zero
                    // result from sub_001DA948 also returns 1.
                    if (ctx->GetU64(18) != ctx->GetU64(0)) { // bnez s2
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move a3, zero
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(17))); // lw a1, 0(s1)
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0)); // move a2, v0
                        ctx->SetU64(31, 3296316UL); // jal 00325F18
                        Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 48u, ctx->GetU32(2)); // sw v0, 48(sp)
                        sub_00325F18(ctx, ram);
                        ctx->SetU64(31, 3296324UL); // jal 00349500
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                        sub_00349500(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // move a0, s3
                        ctx->SetU64(31, 3296336UL); // jal 001DA5D8
                        ctx->SetS32(5, 2); // li a1, 0x00000002
                        // Every path past this point ends with the same pair: sub_001DA5D8 on sp +
                        // 16 and sub_001DA900 on sp, each with a1 = 2. The pair is repeated here
                        // only because this path returns 0 rather than 1.
                        sub_001DA5D8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move a0, sp
                        ctx->SetU64(31, 3296348UL); // jal 001DA900
                        ctx->SetS32(5, 2); // li a1, 0x00000002
                        sub_001DA900(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move v0, zero
                        handled = true;
                    } else {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // move a2, sp
                        ctx->SetU64(31, 3296372UL); // jal 003250B0
                        // a0 must already hold s1, because a1 is loaded through it.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(4))); // lw a1, 0(a0)
                        sub_003250B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // move a0, s3
                    }
                }
                if (!handled) {
                    ctx->SetU64(31, 3296384UL); // jal 001DA5D8
                    ctx->SetS32(5, 2); // li a1, 0x00000002
                    sub_001DA5D8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move a0, sp
                    ctx->SetU64(31, 3296396UL); // jal 001DA900
                    ctx->SetS32(5, 2); // li a1, 0x00000002
                    sub_001DA900(ctx, ram);
                    ctx->SetS32(2, 1); // li v0, 0x00000001
                }
            }
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move v0, zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 128u)); // lq s0, 128(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 112u)); // lq s1, 112(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 96u)); // lq s2, 96(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 80u)); // lq s3, 80(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 64u)); // ld ra, 64(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 144); // addiu sp, sp, 144
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
    }

    // Function at 00324CB8
    public static void sub_00324CB8(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x00324CB8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu sp, sp, -80
        ctx->SetS32(2, 5308416); // lui v0, 0x0051
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq s1, 48(sp)
        // 0x00510000 + 20132 = 0x00514EA4, the same word sub_00324B90 reads at s0 + 372
        // (0x00514D30 + 372). When it is zero, neither the list walk nor the notification runs,
        // and v0 returns 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 20132u)); // lw v1, 20132(v0)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move s1, a0
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq s0, 64(sp)
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq s2, 32(sp)
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(19)); // sq s3, 16(sp)
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0); // bnez v1
        Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31)); // sd ra, 0(sp)
        bool notify = false;
        if (!isEmpty) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5))); // lw v1, 0(a1)
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // move s2, zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 4u)); // lw v0, 4(a1)
            bool differs = ctx->GetU64(3) != ctx->GetU64(2); // bne v1, v0
            // sltu against 1 sets s3 to 1 only when the head word v1 is zero. Together with the
            // xori below, s2 becomes 1 only when the words at 0(a1) and 4(a1) are equal and
            // nonzero.
            ctx->SetU64(19, ctx->GetU64(3) < 1UL ? 1UL : 0UL); // sltu s3, v1, 1
            if (!differs) {
                ctx->SetU64(18, ctx->GetU64(19) ^ 1UL); // xori s2, s3, 1
            }
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0)); // move s0, v1
            if (ctx->GetU64(16) != ctx->GetU64(0)) { // beqz s0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16))); // lw v0, 0(s0)
                while (true) {
                    // sub_00324D78 runs only for items whose word at offset 912 is nonzero. Every
                    // item gets the same s2 as a2 and zero as a3.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 912u)); // lw a1, 912(v0)
                    bool noHandler = ctx->GetU64(5) == ctx->GetU64(0); // beqz a1
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                    if (!noHandler) {
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // move a2, s2
                        ctx->SetU64(31, 3296544UL); // jal 00324D78
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move a3, zero
                        sub_00324D78(ctx, ram);
                    }
                    // Each node holds its item at offset 0 and the next node at offset 8. A zero
                    // next pointer ends the walk.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 8u)); // lw s0, 8(s0)
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break; // bnez s0
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16))); // lw v0, 0(s0)
                }
            }
            notify = ctx->GetU64(18) != ctx->GetU64(0); // bnez s2
            ctx->SetS32(2, 5308416); // lui v0, 0x0051
            // When s2 is zero, sub_00324B90 decides instead. It gets s3 as a1, and a nonzero
            // result raises the notification.
            if (!notify) {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                ctx->SetU64(31, 3296576UL); // jal 00324B90
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // move a1, s3
                sub_00324B90(ctx, ram);
                notify = ctx->GetU64(2) != ctx->GetU64(0); // bnez v0
                // The call leaves its result in v0, so the 0x00510000 base is reloaded for the
                // read at 232.
                ctx->SetS32(2, 5308416); // lui v0, 0x0051
            }
        }
        if (notify) {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move a1, zero
            ctx->SetU64(31, 3296604UL); // jal 002E1A30
            // 0x00510000 + 19456 = 0x00514C00. That word goes out as a0, with a1 = 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 19456u)); // lw a0, 19456(v0)
            sub_002E1A30(ctx, ram);
        } else {
            // Without a notification v0 returns 0. With one, v0 keeps whatever sub_002E1A30
            // leaves.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move v0, zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 64u)); // lq s0, 64(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 48u)); // lq s1, 48(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 32u)); // lq s2, 32(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u)); // lq s3, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29))); // ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu sp, sp, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
    }
}
