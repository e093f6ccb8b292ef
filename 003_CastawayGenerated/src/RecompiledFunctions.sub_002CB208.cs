using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object base in $a0, kept in $s2, and a name pointer in $a1, kept in $s0. The value
    /// from sub_00344028, called with 128, is the working buffer in $s1. The name is compared with
    /// entries at offsets from 0x004D0000, and $s1 is returned in $v0, or 0 on one path.
    /// </summary>
    public static unsafe void sub_002CB208(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the body is skipped before the frame is built, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x002CB208, ctx, ram)) return;
        // addiu $sp, $sp, -80
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // sq $s2, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // sq $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // addu $s2, $a0, $zero
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        // sq $s1, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // addu $s0, $a1, $zero
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // sd $ra, 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // jal 0x00344028
        ctx->SetU64(31, 0x002CB22Cu); ctx->SetS32(4, 128); sub_00344028(ctx, ram);
        // addu $s1, $v0, $zero
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        // addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // addu $a0, $s1, $zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal 0x0047c480
        ctx->SetU64(31, 0x002CB240u); ctx->SetS32(6, 128); sub_0047C480(ctx, ram);
        // lui $a0, 77
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB250u); ctx->SetS32(4, (ctx->GetS32(4) + 2640)); sub_0047C808(ctx, ram);
        // The SetS32(4, 5046272) on both arms is the branch delay slot (lui $a0, 77), which runs
        // whether or not the branch is taken. The next compare adds its offset to it, e.g. 5046272
        // + 2672 = 0x004D0A70, so dropping either copy corrupts the next entry address.
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb26c; }
        ctx->SetS32(4, 5046272);
        // addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // lui $a1, 77
        ctx->SetS32(5, 5046272);
        // sw $v0, 328($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 328u, ctx->GetU32(2));
        // addiu $a1, $a1, -840
        ctx->SetS32(5, ctx->GetS32(5) + -840);
        // The first entry also stores 1 at offset 328 of the object before 0x004D0000 - 840 is
        // written through sub_0047C954.
        goto L_002cb44c;
L_002cb26c:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB278u); ctx->SetS32(4, (ctx->GetS32(4) + 2672)); sub_0047C808(ctx, ram);
        // A zero result from sub_0047C808 routes to a handler and a nonzero one moves to the next
        // entry, so the first entry that yields zero is the one handled.
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb51c; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB28Cu); ctx->SetS32(4, (ctx->GetS32(4) + 2752)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb51c; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB2A0u); ctx->SetS32(4, (ctx->GetS32(4) + 2656)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb534; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB2B4u); ctx->SetS32(4, (ctx->GetS32(4) + 2688)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb2c4; }
        ctx->SetS32(4, 5046272);
        // lw $v0, 336($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 336u));
        goto L_002cb410;
L_002cb2c4:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB2D0u); ctx->SetS32(4, (ctx->GetS32(4) + 2712)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb2e0; }
        ctx->SetS32(4, 5046272);
        // lw $v0, 336($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 336u));
        goto L_002cb43c;
L_002cb2e0:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB2ECu); ctx->SetS32(4, (ctx->GetS32(4) + 2736)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb51c; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB300u); ctx->SetS32(4, (ctx->GetS32(4) + 2776)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb51c; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB314u); ctx->SetS32(4, (ctx->GetS32(4) + 2800)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb35c; }
        ctx->SetS32(4, 5046272);
        // addiu $a1, $s2, 380
        ctx->SetS32(5, ctx->GetS32(18) + 380);
        // addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // addu $a3, $zero, $zero
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Scans the four words at offsets 380..392 of the object. It leaves in $a2 one more than
        // the index of the last nonzero word, or 0 if all four are zero. Example: words {5, 0, 9,
        // 0} give $a2 = 3.
        do
        {
        // addiu $v0, $a3, 1
            ctx->SetS32(2, ctx->GetS32(7) + 1);
        // lw $a0, 0($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // addu $a3, $v0, $zero
            ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
        // addiu $a1, $a1, 4
            ctx->SetS32(5, ctx->GetS32(5) + 4);
        // slti $v1, $a3, 4
            ctx->SetU64(3, (ulong)(ctx->GetS64(7) < 4 ? 1 : 0));
        // movn $a2, $v0, $a0
            if (ctx->GetU64(4) != 0) ctx->SetU64(6, (ctx->GetU64(2)));
        } while (ctx->GetU64(3) != 0);

        // lui $a1, 77
        ctx->SetS32(5, 5046272);
        // addu $a0, $s1, $zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal 0x003d6990
        ctx->SetU64(31, 0x002CB354u); ctx->SetS32(5, (ctx->GetS32(5) + -1008)); sub_003D6990(ctx, ram);
        // sub_003D6990 receives $s1, 0x004D0000 - 1008 and the value left in $a2 by the scan.
        goto L_002cb56c;
L_002cb35c:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB368u); ctx->SetS32(4, (ctx->GetS32(4) + 2824)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb534; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB37Cu); ctx->SetS32(4, (ctx->GetS32(4) + 2848)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb51c; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB390u); ctx->SetS32(4, (ctx->GetS32(4) + 2872)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb51c; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB3A4u); ctx->SetS32(4, (ctx->GetS32(4) + 2888)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, 5046272); goto L_002cb534; }
        ctx->SetS32(4, 5046272);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047cbb0
        ctx->SetU64(31, 0x002CB3BCu); ctx->SetS32(4, (ctx->GetS32(4) + 3736));ctx->SetS32(6,17); sub_0047CBB0(ctx, ram);
        // sub_0047CBB0 gets 17 in $a2. A zero result goes on to the sub_003D6C98 step below, and a
        // nonzero one to the +3008 entry.
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb424; }
        ctx->SetS32(4, 5046272);
        // lui $a1, 77
        ctx->SetS32(5, 5046272);
        // addu $a0, $s0, $zero
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // addiu $a1, $a1, 3760
        ctx->SetS32(5, ctx->GetS32(5) + 3760);
        // sw $zero, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // jal 0x003d6c98
        ctx->SetU64(31, 0x002CB3DCu); ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0))); sub_003D6C98(ctx, ram);
        // addiu $v1, $zero, 1
        ctx->SetS32(3, 1);
        // Only a return of exactly 1 from sub_003D6C98 continues. Any other value goes straight to
        // the epilogue with $v0 = 0, skipping sub_0047CA6C, so the caller gets 0 rather than $s1.
        // The word at 0($sp) was cleared before its address was passed in $a2, so it reads 0 if
        // the call leaves it unwritten.
        if (ctx->GetU64(2) != ctx->GetU64(3)) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L_002cb578; }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // lw $v1, 0($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // sltiu $v0, $v1, 4
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 4 ? 1 : 0));
        // sltiu compares unsigned, so a negative index also fails the bound and takes the -984
        // result. Only 0..3 go on. The delay slot scales the index by 4, e.g. 3 becomes 12.
        if (ctx->GetU64(2) == 0) { ctx->SetS32(4, (int)(ctx->GetU32(3) << 2)); goto L_002cb51c; }
        ctx->SetS32(4, (int)(ctx->GetU32(3) << 2));
        // addu $v0, $s2, $a0
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(4));
        // lw $v1, 380($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
        // A zero word at 380 + 4*index takes the -984 result. Otherwise the word at 364 + 4*index
        // goes to sub_002E8B20, and its return is tested at L_002cb410.
        if (ctx->GetU64(3) == 0) { ctx->SetS32(5, 5046272); goto L_002cb520; }
        ctx->SetS32(5, 5046272);
        // jal 0x002e8b20
        ctx->SetU64(31, 0x002CB410u); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u)); sub_002E8B20(ctx, ram);
// This join is shared by the +2688 entry (word at 336) and the sub_002E8B20 path. Nonzero selects
// the -984 result via L_002cb448, and zero selects -968 via L_002cb41c.
L_002cb410:
        if (ctx->GetU64(2) != 0) { ctx->SetS32(2, 5046272); goto L_002cb448; }
        ctx->SetS32(2, 5046272);
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
L_002cb41c:
        // addiu $a1, $v0, -968
        ctx->SetS32(5, ctx->GetS32(2) + -968);
        goto L_002cb44c;
L_002cb424:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB430u); ctx->SetS32(4, (ctx->GetS32(4) + 3008)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb45c; }
        ctx->SetS32(4, 5046272);
        // lw $v0, 332($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 332u));
// This join maps the other way from L_002cb410: nonzero selects -968 and zero selects -984. It
// serves the +2712 entry (word at 336) and the +3008 entry (word at 332).
L_002cb43c:
        if (ctx->GetU64(2) != 0) { ctx->SetS32(2, 5046272); goto L_002cb41c; }
        ctx->SetS32(2, 5046272);
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
L_002cb448:
        // addiu $a1, $v0, -984
        ctx->SetS32(5, ctx->GetS32(2) + -984);
L_002cb44c:
        // jal 0x0047c954
        ctx->SetU64(31, 0x002CB454u); ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); sub_0047C954(ctx, ram);
        goto L_002cb56c;
L_002cb45c:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB468u); ctx->SetS32(4, (ctx->GetS32(4) + 3064)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb48c; }
        ctx->SetS32(4, 5046272);
        // lui $a1, 77
        ctx->SetS32(5, 5046272);
        // lw $a2, 360($s2)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 360u));
        // addiu $a1, $a1, -1008
        ctx->SetS32(5, ctx->GetS32(5) + -1008);
        // jal 0x003d6990
        ctx->SetU64(31, 0x002CB484u); ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); sub_003D6990(ctx, ram);
        goto L_002cb56c;
L_002cb48c:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB498u); ctx->SetS32(4, (ctx->GetS32(4) + 3080)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb4b0; }
        ctx->SetS32(4, 5046272);
        // jal 0x002cbf20
        ctx->SetU64(31, 0x002CB4A8u); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); sub_002CBF20(ctx, ram);
        // addu $s0, $v0, $zero
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        goto L_002cb4d0;
L_002cb4b0:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB4BCu); ctx->SetS32(4, (ctx->GetS32(4) + 3096)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb4e8; }
        ctx->SetS32(4, 5046272);
        // jal 0x002cbde8
        ctx->SetU64(31, 0x002CB4CCu); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); sub_002CBDE8(ctx, ram);
        // addu $s0, $v0, $zero
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
// $s0 now holds the return of sub_002CBF20 or sub_002CBDE8 instead of the name, which is not read
// again. When it is nonzero, $s1 is passed to sub_00344060 and then replaced by it, so that value
// is finished and returned.
L_002cb4d0:
        if (ctx->GetU64(16) == 0) goto L_002cb56c;
        // jal 0x00344060
        ctx->SetU64(31, 0x002CB4E0u); ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); sub_00344060(ctx, ram);
        // addu $s1, $s0, $zero
        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
        goto L_002cb56c;
L_002cb4e8:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB4F4u); ctx->SetS32(4, (ctx->GetS32(4) + 3048)); sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) { ctx->SetS32(4, 5046272); goto L_002cb54c; }
        ctx->SetS32(4, 5046272);
        // lui $v0, 79
        ctx->SetS32(2, 5308416);
        // lw $v1, -22908($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        // lw $a0, 8240($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8240u));
        // lw $v0, 8244($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8244u));
        // subu $v0, $v0, $a0
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
        // sra $v0, $v0, 2
        ctx->SetS32(2, (ctx->GetS32(2) >> 2));
        // $v0 is the gap between the words at 8244 and 8240 of the loaded structure, in 4-byte
        // units, e.g. a gap of 0x40 gives 16. Zero selects -968 and anything else -984.
        // 4294944388u is -22908 wrapped to 32 bits, so the address read is 0x00510000 - 22908.
        if (ctx->GetU64(2) == 0) { ctx->SetS32(5, 5046272); goto L_002cb538; }
        ctx->SetS32(5, 5046272);
L_002cb51c:
        // lui $a1, 77
        ctx->SetS32(5, 5046272);
L_002cb520:
        // addu $a0, $s1, $zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal 0x0047c954
        ctx->SetU64(31, 0x002CB52Cu); ctx->SetS32(5, (ctx->GetS32(5) + -984)); sub_0047C954(ctx, ram);
        goto L_002cb56c;
L_002cb534:
        // lui $a1, 77
        ctx->SetS32(5, 5046272);
L_002cb538:
        // addu $a0, $s1, $zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal 0x0047c954
        ctx->SetU64(31, 0x002CB544u); ctx->SetS32(5, (ctx->GetS32(5) + -968)); sub_0047C954(ctx, ram);
        goto L_002cb56c;
L_002cb54c:
        // addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // jal 0x0047c808
        ctx->SetU64(31, 0x002CB558u); ctx->SetS32(4, (ctx->GetS32(4) + 3032)); sub_0047C808(ctx, ram);
        // A nonzero result here means no entry matched, so the buffer is finished and returned
        // with no result written.
        if (ctx->GetU64(2) != 0) { ctx->SetS32(5, 5046272); goto L_002cb56c; }
        ctx->SetS32(5, 5046272);
        // addu $a0, $s1, $zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal 0x0047c954
        ctx->SetU64(31, 0x002CB56Cu); ctx->SetS32(5, (ctx->GetS32(5) + 3784)); sub_0047C954(ctx, ram);
L_002cb56c:
        // jal 0x0047ca6c
        ctx->SetU64(31, 0x002CB574u); ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); sub_0047CA6C(ctx, ram);
        // addu $v0, $s1, $zero
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
// This is reached directly only from the sub_003D6C98 check, with $v0 already 0.
L_002cb578:
        // lq $s0, 64($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // lq $s1, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq $s2, 32($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // ld $ra, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // jr $ra
        // addiu $sp, $sp, 80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // $ra was reloaded from 16($sp), so OnReturn receives the caller's address, not a link
        // value set by a call in this body.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
