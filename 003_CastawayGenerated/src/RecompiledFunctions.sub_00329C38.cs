using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Holds routines that each carry out, statement by statement, the instruction named in the // line
/// above. Each takes the emulated register file and a pointer to emulated RAM. In sub_00329C38 the
/// dispatcher check comes before $sp moves, so nothing has changed when the dispatcher takes the
/// entry. The 16-byte frame is used only for the 64-bit slot at $sp that holds $ra. Every jal below
/// overwrites $ra, so it must be saved first.
/// </summary>
public static partial class RecompiledFunctions
{
    // Entry: 0x00329C38
    public static unsafe void sub_00329C38(CpuContext* ctx, byte* ram)
    {
        // Check if this function is registered in the dispatcher
        if (RuntimeDispatcher.CheckEntry(0x00329C38u, ctx, ram)) return;

        // 00329c38  addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00329c3c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329c40  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329c44  sd $ra, ($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00329c48  addiu $a0, $a0, 0x53b8
        ctx->SetS32(4, ctx->GetS32(4) + 21432);
        // 00329c4c  jal 0x261738
        ctx->SetU64(31, 0x00329c54ul);
        // 00329c50  addiu $a1, $a1, -0x66b0
        ctx->SetS32(5, ctx->GetS32(5) + -26288);
        // The instruction after each jal sits in its delay slot and runs before the jump. That is
        // why $a1 is finished before this call. Moving the call above that addiu would hand
        // sub_00261738 a half-built $a1. $ra is set to the jal address plus 8, which skips the
        // delay slot. Worked values for this first pair: $a0 = 0x05200000 + 0x53B8 = 0x052053B8.
        // $a1 = 0x04E00000 - 0x66B0 = 0x04DF9950, a subtraction because the addiu immediate is
        // sign-extended.
        sub_00261738(ctx, ram);
        // 00329c54  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329c58  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329c5c  addiu $a0, $a0, 0x53c0
        ctx->SetS32(4, ctx->GetS32(4) + 21440);
        // 00329c60  jal 0x261738
        ctx->SetU64(31, 0x00329c68ul);
        // 00329c64  addiu $a1, $a1, -0x66a0
        ctx->SetS32(5, ctx->GetS32(5) + -26272);
        // Both registers are rebuilt from lui for every call rather than stepped from the previous
        // values. $a0 and $a1 are argument registers, and the callee may change them. $a0 moves 8
        // bytes per call and is 0x052053C0 here. $a1 = 0x04E00000 - 0x66A0 = 0x04DF9960, which is
        // 16 past the previous one.
        sub_00261738(ctx, ram);
        // 00329c68  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329c6c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329c70  addiu $a0, $a0, 0x53c8
        ctx->SetS32(4, ctx->GetS32(4) + 21448);
        // 00329c74  jal 0x261738
        ctx->SetU64(31, 0x00329c7cul);
        // 00329c78  addiu $a1, $a1, -0x6690
        ctx->SetS32(5, ctx->GetS32(5) + -26256);
        // The $a1 steps are not uniform. Here $a1 is 0x04DF9970, 16 past the previous one, but the
        // next call's $a1 is only 8 further on. Keep each pair's offsets as written rather than
        // computing them from a stride.
        sub_00261738(ctx, ram);
        // 00329c7c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329c80  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329c84  addiu $a0, $a0, 0x53d0
        ctx->SetS32(4, ctx->GetS32(4) + 21456);
        // 00329c88  jal 0x261738
        ctx->SetU64(31, 0x00329c90ul);
        // 00329c8c  addiu $a1, $a1, -0x6688
        ctx->SetS32(5, ctx->GetS32(5) + -26248);
        sub_00261738(ctx, ram);
        // 00329c90  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329c94  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329c98  addiu $a0, $a0, 0x53d8
        ctx->SetS32(4, ctx->GetS32(4) + 21464);
        // 00329c9c  jal 0x261738
        ctx->SetU64(31, 0x00329ca4ul);
        // 00329ca0  addiu $a1, $a1, -0x6678
        ctx->SetS32(5, ctx->GetS32(5) + -26232);
        sub_00261738(ctx, ram);
        // 00329ca4  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329ca8  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329cac  addiu $a0, $a0, 0x53e0
        ctx->SetS32(4, ctx->GetS32(4) + 21472);
        // 00329cb0  jal 0x261738
        ctx->SetU64(31, 0x00329cb8ul);
        // 00329cb4  addiu $a1, $a1, -0x6670
        ctx->SetS32(5, ctx->GetS32(5) + -26224);
        sub_00261738(ctx, ram);
        // 00329cb8  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329cbc  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329cc0  addiu $a0, $a0, 0x53e8
        ctx->SetS32(4, ctx->GetS32(4) + 21480);
        // 00329cc4  jal 0x261738
        ctx->SetU64(31, 0x00329cccul);
        // 00329cc8  addiu $a1, $a1, -0x6660
        ctx->SetS32(5, ctx->GetS32(5) + -26208);
        sub_00261738(ctx, ram);
        // 00329ccc  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329cd0  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329cd4  addiu $a0, $a0, 0x53f0
        ctx->SetS32(4, ctx->GetS32(4) + 21488);
        // 00329cd8  jal 0x261738
        ctx->SetU64(31, 0x00329ce0ul);
        // 00329cdc  addiu $a1, $a1, -0x6650
        ctx->SetS32(5, ctx->GetS32(5) + -26192);
        sub_00261738(ctx, ram);
        // 00329ce0  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329ce4  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329ce8  addiu $a0, $a0, 0x53f8
        ctx->SetS32(4, ctx->GetS32(4) + 21496);
        // 00329cec  jal 0x261738
        ctx->SetU64(31, 0x00329cf4ul);
        // 00329cf0  addiu $a1, $a1, -0x6638
        ctx->SetS32(5, ctx->GetS32(5) + -26168);
        // $a1 jumps by 24 here, from 0x04DF99B0 to 0x04DF99C8, while $a0 still moves by 8 to
        // 0x052053F8.
        sub_00261738(ctx, ram);
        // 00329cf4  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329cf8  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329cfc  addiu $a0, $a0, 0x5400
        ctx->SetS32(4, ctx->GetS32(4) + 21504);
        // 00329d00  jal 0x261738
        ctx->SetU64(31, 0x00329d08ul);
        // 00329d04  addiu $a1, $a1, -0x6630
        ctx->SetS32(5, ctx->GetS32(5) + -26160);
        sub_00261738(ctx, ram);
        // 00329d08  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d0c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329d10  addiu $a0, $a0, 0x5408
        ctx->SetS32(4, ctx->GetS32(4) + 21512);
        // 00329d14  jal 0x261738
        ctx->SetU64(31, 0x00329d1cul);
        // 00329d18  addiu $a1, $a1, -0x6620
        ctx->SetS32(5, ctx->GetS32(5) + -26144);
        sub_00261738(ctx, ram);
        // 00329d1c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d20  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329d24  addiu $a0, $a0, 0x5410
        ctx->SetS32(4, ctx->GetS32(4) + 21520);
        // 00329d28  jal 0x261738
        ctx->SetU64(31, 0x00329d30ul);
        // 00329d2c  addiu $a1, $a1, -0x6610
        ctx->SetS32(5, ctx->GetS32(5) + -26128);
        sub_00261738(ctx, ram);
        // 00329d30  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d34  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329d38  addiu $a0, $a0, 0x5418
        ctx->SetS32(4, ctx->GetS32(4) + 21528);
        // 00329d3c  jal 0x261738
        ctx->SetU64(31, 0x00329d44ul);
        // 00329d40  addiu $a1, $a1, -0x6608
        ctx->SetS32(5, ctx->GetS32(5) + -26120);
        sub_00261738(ctx, ram);
        // 00329d44  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d48  lui $a1, 0x4d0
        ctx->SetS32(5, 5046272);
        // 00329d4c  addiu $a0, $a0, 0x5420
        ctx->SetS32(4, ctx->GetS32(4) + 21536);
        // 00329d50  jal 0x261738
        ctx->SetU64(31, 0x00329d58ul);
        // 00329d54  addiu $a1, $a1, 0x6e88
        ctx->SetS32(5, ctx->GetS32(5) + 28296);
        // Only this pair uses a different high half for $a1. lui 0x4D0 with a positive low half
        // gives 0x04D00000 + 0x6E88 = 0x04D06E88, far from the neighbouring $a1 values. $a0 keeps
        // its 8-byte step here, at 0x05205420.
        sub_00261738(ctx, ram);
        // 00329d58  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d5c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329d60  addiu $a0, $a0, 0x5428
        ctx->SetS32(4, ctx->GetS32(4) + 21544);
        // 00329d64  jal 0x261738
        ctx->SetU64(31, 0x00329d6cul);
        // 00329d68  addiu $a1, $a1, -0x6600
        ctx->SetS32(5, ctx->GetS32(5) + -26112);
        // The $a1 run resumes here at 0x04E00000 - 0x6600 = 0x04DF9A00. That is 8 past 0x04DF99F8
        // from two calls back, so the 0x04D06E88 entry sits outside that run.
        sub_00261738(ctx, ram);
        // 00329d6c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d70  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329d74  addiu $a0, $a0, 0x5430
        ctx->SetS32(4, ctx->GetS32(4) + 21552);
        // 00329d78  jal 0x261738
        ctx->SetU64(31, 0x00329d80ul);
        // 00329d7c  addiu $a1, $a1, -0x65f8
        ctx->SetS32(5, ctx->GetS32(5) + -26104);
        sub_00261738(ctx, ram);
        // 00329d80  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d84  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329d88  addiu $a0, $a0, 0x5438
        ctx->SetS32(4, ctx->GetS32(4) + 21560);
        // 00329d8c  jal 0x261738
        ctx->SetU64(31, 0x00329d94ul);
        // 00329d90  addiu $a1, $a1, -0x65f0
        ctx->SetS32(5, ctx->GetS32(5) + -26096);
        sub_00261738(ctx, ram);
        // 00329d94  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329d98  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329d9c  addiu $a0, $a0, 0x5440
        ctx->SetS32(4, ctx->GetS32(4) + 21568);
        // 00329da0  jal 0x261738
        ctx->SetU64(31, 0x00329da8ul);
        // 00329da4  addiu $a1, $a1, -0x65e8
        ctx->SetS32(5, ctx->GetS32(5) + -26088);
        sub_00261738(ctx, ram);
        // 00329da8  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329dac  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329db0  addiu $a0, $a0, 0x5448
        ctx->SetS32(4, ctx->GetS32(4) + 21576);
        // 00329db4  jal 0x261738
        ctx->SetU64(31, 0x00329dbcul);
        // 00329db8  addiu $a1, $a1, -0x65e0
        ctx->SetS32(5, ctx->GetS32(5) + -26080);
        sub_00261738(ctx, ram);
        // 00329dbc  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329dc0  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329dc4  addiu $a0, $a0, 0x5450
        ctx->SetS32(4, ctx->GetS32(4) + 21584);
        // 00329dc8  jal 0x261738
        ctx->SetU64(31, 0x00329dd0ul);
        // 00329dcc  addiu $a1, $a1, -0x65d8
        ctx->SetS32(5, ctx->GetS32(5) + -26072);
        sub_00261738(ctx, ram);
        // 00329dd0  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329dd4  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329dd8  addiu $a0, $a0, 0x5458
        ctx->SetS32(4, ctx->GetS32(4) + 21592);
        // 00329ddc  jal 0x261738
        ctx->SetU64(31, 0x00329de4ul);
        // 00329de0  addiu $a1, $a1, -0x65d0
        ctx->SetS32(5, ctx->GetS32(5) + -26064);
        sub_00261738(ctx, ram);
        // 00329de4  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329de8  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329dec  addiu $a0, $a0, 0x5460
        ctx->SetS32(4, ctx->GetS32(4) + 21600);
        // 00329df0  jal 0x261738
        ctx->SetU64(31, 0x00329df8ul);
        // 00329df4  addiu $a1, $a1, -0x65c8
        ctx->SetS32(5, ctx->GetS32(5) + -26056);
        sub_00261738(ctx, ram);
        // 00329df8  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329dfc  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e00  addiu $a0, $a0, 0x5468
        ctx->SetS32(4, ctx->GetS32(4) + 21608);
        // 00329e04  jal 0x261738
        ctx->SetU64(31, 0x00329e0cul);
        // 00329e08  addiu $a1, $a1, -0x65c0
        ctx->SetS32(5, ctx->GetS32(5) + -26048);
        sub_00261738(ctx, ram);
        // 00329e0c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e10  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e14  addiu $a0, $a0, 0x5470
        ctx->SetS32(4, ctx->GetS32(4) + 21616);
        // 00329e18  jal 0x261738
        ctx->SetU64(31, 0x00329e20ul);
        // 00329e1c  addiu $a1, $a1, -0x65b8
        ctx->SetS32(5, ctx->GetS32(5) + -26040);
        sub_00261738(ctx, ram);
        // 00329e20  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e24  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e28  addiu $a0, $a0, 0x5478
        ctx->SetS32(4, ctx->GetS32(4) + 21624);
        // 00329e2c  jal 0x261738
        ctx->SetU64(31, 0x00329e34ul);
        // 00329e30  addiu $a1, $a1, -0x65a8
        ctx->SetS32(5, ctx->GetS32(5) + -26024);
        sub_00261738(ctx, ram);
        // 00329e34  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e38  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e3c  addiu $a0, $a0, 0x5480
        ctx->SetS32(4, ctx->GetS32(4) + 21632);
        // 00329e40  jal 0x261738
        ctx->SetU64(31, 0x00329e48ul);
        // 00329e44  addiu $a1, $a1, -0x6598
        ctx->SetS32(5, ctx->GetS32(5) + -26008);
        sub_00261738(ctx, ram);
        // 00329e48  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e4c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e50  addiu $a0, $a0, 0x5488
        ctx->SetS32(4, ctx->GetS32(4) + 21640);
        // 00329e54  jal 0x261738
        ctx->SetU64(31, 0x00329e5cul);
        // 00329e58  addiu $a1, $a1, -0x6588
        ctx->SetS32(5, ctx->GetS32(5) + -25992);
        sub_00261738(ctx, ram);
        // 00329e5c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e60  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e64  addiu $a0, $a0, 0x5490
        ctx->SetS32(4, ctx->GetS32(4) + 21648);
        // 00329e68  jal 0x261738
        ctx->SetU64(31, 0x00329e70ul);
        // 00329e6c  addiu $a1, $a1, -0x6578
        ctx->SetS32(5, ctx->GetS32(5) + -25976);
        sub_00261738(ctx, ram);
        // 00329e70  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e74  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e78  addiu $a0, $a0, 0x5498
        ctx->SetS32(4, ctx->GetS32(4) + 21656);
        // 00329e7c  jal 0x261738
        ctx->SetU64(31, 0x00329e84ul);
        // 00329e80  addiu $a1, $a1, -0x6568
        ctx->SetS32(5, ctx->GetS32(5) + -25960);
        sub_00261738(ctx, ram);
        // 00329e84  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e88  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329e8c  addiu $a0, $a0, 0x54a0
        ctx->SetS32(4, ctx->GetS32(4) + 21664);
        // 00329e90  jal 0x261738
        ctx->SetU64(31, 0x00329e98ul);
        // 00329e94  addiu $a1, $a1, -0x6550
        ctx->SetS32(5, ctx->GetS32(5) + -25936);
        sub_00261738(ctx, ram);
        // 00329e98  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329e9c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329ea0  addiu $a0, $a0, 0x54a8
        ctx->SetS32(4, ctx->GetS32(4) + 21672);
        // 00329ea4  jal 0x261738
        ctx->SetU64(31, 0x00329eacul);
        // 00329ea8  addiu $a1, $a1, -0x6528
        ctx->SetS32(5, ctx->GetS32(5) + -25896);
        // This is the widest $a1 gap in the run: 40 bytes, from 0x04DF9AB0 to 0x04DF9AD8. $a0
        // still moves by only 8, to 0x052054A8.
        sub_00261738(ctx, ram);
        // 00329eac  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329eb0  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329eb4  addiu $a0, $a0, 0x54b0
        ctx->SetS32(4, ctx->GetS32(4) + 21680);
        // 00329eb8  jal 0x261738
        ctx->SetU64(31, 0x00329ec0ul);
        // 00329ebc  addiu $a1, $a1, -0x6518
        ctx->SetS32(5, ctx->GetS32(5) + -25880);
        sub_00261738(ctx, ram);
        // 00329ec0  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329ec4  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329ec8  addiu $a0, $a0, 0x54b8
        ctx->SetS32(4, ctx->GetS32(4) + 21688);
        // 00329ecc  jal 0x261738
        ctx->SetU64(31, 0x00329ed4ul);
        // 00329ed0  addiu $a1, $a1, -0x6508
        ctx->SetS32(5, ctx->GetS32(5) + -25864);
        sub_00261738(ctx, ram);
        // 00329ed4  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329ed8  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329edc  addiu $a0, $a0, 0x54c0
        ctx->SetS32(4, ctx->GetS32(4) + 21696);
        // 00329ee0  jal 0x261738
        ctx->SetU64(31, 0x00329ee8ul);
        // 00329ee4  addiu $a1, $a1, -0x64f8
        ctx->SetS32(5, ctx->GetS32(5) + -25848);
        sub_00261738(ctx, ram);
        // 00329ee8  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329eec  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329ef0  addiu $a0, $a0, 0x54c8
        ctx->SetS32(4, ctx->GetS32(4) + 21704);
        // 00329ef4  jal 0x261738
        ctx->SetU64(31, 0x00329efcul);
        // 00329ef8  addiu $a1, $a1, -0x64e8
        ctx->SetS32(5, ctx->GetS32(5) + -25832);
        sub_00261738(ctx, ram);
        // 00329efc  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f00  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f04  addiu $a0, $a0, 0x54d0
        ctx->SetS32(4, ctx->GetS32(4) + 21712);
        // 00329f08  jal 0x261738
        ctx->SetU64(31, 0x00329f10ul);
        // 00329f0c  addiu $a1, $a1, -0x64d8
        ctx->SetS32(5, ctx->GetS32(5) + -25816);
        sub_00261738(ctx, ram);
        // 00329f10  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f14  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f18  addiu $a0, $a0, 0x54d8
        ctx->SetS32(4, ctx->GetS32(4) + 21720);
        // 00329f1c  jal 0x261738
        ctx->SetU64(31, 0x00329f24ul);
        // 00329f20  addiu $a1, $a1, -0x64c8
        ctx->SetS32(5, ctx->GetS32(5) + -25800);
        sub_00261738(ctx, ram);
        // 00329f24  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f28  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f2c  addiu $a0, $a0, 0x54e0
        ctx->SetS32(4, ctx->GetS32(4) + 21728);
        // 00329f30  jal 0x261738
        ctx->SetU64(31, 0x00329f38ul);
        // 00329f34  addiu $a1, $a1, -0x64c0
        ctx->SetS32(5, ctx->GetS32(5) + -25792);
        sub_00261738(ctx, ram);
        // 00329f38  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f3c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f40  addiu $a0, $a0, 0x54e8
        ctx->SetS32(4, ctx->GetS32(4) + 21736);
        // 00329f44  jal 0x261738
        ctx->SetU64(31, 0x00329f4cul);
        // 00329f48  addiu $a1, $a1, -0x64b0
        ctx->SetS32(5, ctx->GetS32(5) + -25776);
        sub_00261738(ctx, ram);
        // 00329f4c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f50  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f54  addiu $a0, $a0, 0x54f0
        ctx->SetS32(4, ctx->GetS32(4) + 21744);
        // 00329f58  jal 0x261738
        ctx->SetU64(31, 0x00329f60ul);
        // 00329f5c  addiu $a1, $a1, -0x64a0
        ctx->SetS32(5, ctx->GetS32(5) + -25760);
        sub_00261738(ctx, ram);
        // 00329f60  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f64  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f68  addiu $a0, $a0, 0x54f8
        ctx->SetS32(4, ctx->GetS32(4) + 21752);
        // 00329f6c  jal 0x261738
        ctx->SetU64(31, 0x00329f74ul);
        // 00329f70  addiu $a1, $a1, -0x6498
        ctx->SetS32(5, ctx->GetS32(5) + -25752);
        sub_00261738(ctx, ram);
        // 00329f74  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f78  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f7c  addiu $a0, $a0, 0x5500
        ctx->SetS32(4, ctx->GetS32(4) + 21760);
        // 00329f80  jal 0x261738
        ctx->SetU64(31, 0x00329f88ul);
        // 00329f84  addiu $a1, $a1, -0x6490
        ctx->SetS32(5, ctx->GetS32(5) + -25744);
        sub_00261738(ctx, ram);
        // 00329f88  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329f8c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329f90  addiu $a0, $a0, 0x5508
        ctx->SetS32(4, ctx->GetS32(4) + 21768);
        // 00329f94  jal 0x261738
        ctx->SetU64(31, 0x00329f9cul);
        // 00329f98  addiu $a1, $a1, -0x6488
        ctx->SetS32(5, ctx->GetS32(5) + -25736);
        sub_00261738(ctx, ram);
        // 00329f9c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329fa0  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329fa4  addiu $a0, $a0, 0x5510
        ctx->SetS32(4, ctx->GetS32(4) + 21776);
        // 00329fa8  jal 0x261738
        ctx->SetU64(31, 0x00329fb0ul);
        // 00329fac  addiu $a1, $a1, -0x6480
        ctx->SetS32(5, ctx->GetS32(5) + -25728);
        sub_00261738(ctx, ram);
        // 00329fb0  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329fb4  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329fb8  addiu $a0, $a0, 0x5518
        ctx->SetS32(4, ctx->GetS32(4) + 21784);
        // 00329fbc  jal 0x261738
        ctx->SetU64(31, 0x00329fc4ul);
        // 00329fc0  addiu $a1, $a1, -0x6478
        ctx->SetS32(5, ctx->GetS32(5) + -25720);
        sub_00261738(ctx, ram);
        // 00329fc4  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329fc8  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329fcc  addiu $a0, $a0, 0x5520
        ctx->SetS32(4, ctx->GetS32(4) + 21792);
        // 00329fd0  jal 0x261738
        ctx->SetU64(31, 0x00329fd8ul);
        // 00329fd4  addiu $a1, $a1, -0x6468
        ctx->SetS32(5, ctx->GetS32(5) + -25704);
        sub_00261738(ctx, ram);
        // 00329fd8  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329fdc  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329fe0  addiu $a0, $a0, 0x5528
        ctx->SetS32(4, ctx->GetS32(4) + 21800);
        // 00329fe4  jal 0x261738
        ctx->SetU64(31, 0x00329fecul);
        // 00329fe8  addiu $a1, $a1, -0x6450
        ctx->SetS32(5, ctx->GetS32(5) + -25680);
        sub_00261738(ctx, ram);
        // 00329fec  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 00329ff0  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 00329ff4  addiu $a0, $a0, 0x5530
        ctx->SetS32(4, ctx->GetS32(4) + 21808);
        // 00329ff8  jal 0x261738
        ctx->SetU64(31, 0x0032a000ul);
        // 00329ffc  addiu $a1, $a1, -0x6438
        ctx->SetS32(5, ctx->GetS32(5) + -25656);
        sub_00261738(ctx, ram);
        // 0032a000  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 0032a004  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 0032a008  addiu $a0, $a0, 0x5538
        ctx->SetS32(4, ctx->GetS32(4) + 21816);
        // 0032a00c  jal 0x261738
        ctx->SetU64(31, 0x0032a014ul);
        // 0032a010  addiu $a1, $a1, -0x6420
        ctx->SetS32(5, ctx->GetS32(5) + -25632);
        sub_00261738(ctx, ram);
        // 0032a014  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 0032a018  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 0032a01c  addiu $a0, $a0, 0x5540
        ctx->SetS32(4, ctx->GetS32(4) + 21824);
        // 0032a020  jal 0x261738
        ctx->SetU64(31, 0x0032a028ul);
        // 0032a024  addiu $a1, $a1, -0x6410
        ctx->SetS32(5, ctx->GetS32(5) + -25616);
        sub_00261738(ctx, ram);
        // 0032a028  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 0032a02c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 0032a030  addiu $a0, $a0, 0x5548
        ctx->SetS32(4, ctx->GetS32(4) + 21832);
        // 0032a034  jal 0x261738
        ctx->SetU64(31, 0x0032a03cul);
        // 0032a038  addiu $a1, $a1, -0x6400
        ctx->SetS32(5, ctx->GetS32(5) + -25600);
        sub_00261738(ctx, ram);
        // 0032a03c  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 0032a040  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 0032a044  addiu $a0, $a0, 0x5550
        ctx->SetS32(4, ctx->GetS32(4) + 21840);
        // 0032a048  jal 0x261738
        ctx->SetU64(31, 0x0032a050ul);
        // 0032a04c  addiu $a1, $a1, -0x63f0
        ctx->SetS32(5, ctx->GetS32(5) + -25584);
        sub_00261738(ctx, ram);
        // 0032a050  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 0032a054  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 0032a058  addiu $a0, $a0, 0x5558
        ctx->SetS32(4, ctx->GetS32(4) + 21848);
        // 0032a05c  jal 0x261738
        ctx->SetU64(31, 0x0032a064ul);
        // 0032a060  addiu $a1, $a1, -0x63e0
        ctx->SetS32(5, ctx->GetS32(5) + -25568);
        sub_00261738(ctx, ram);
        // 0032a064  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 0032a068  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 0032a06c  addiu $a0, $a0, 0x5560
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        // 0032a070  jal 0x261738
        ctx->SetU64(31, 0x0032a078ul);
        // 0032a074  addiu $a1, $a1, -0x63d0
        ctx->SetS32(5, ctx->GetS32(5) + -25552);
        sub_00261738(ctx, ram);
        // 0032a078  lui $a0, 0x520
        ctx->SetS32(4, 5373952);
        // 0032a07c  lui $a1, 0x4e0
        ctx->SetS32(5, 5111808);
        // 0032a080  addiu $a0, $a0, 0x5568
        ctx->SetS32(4, ctx->GetS32(4) + 21864);
        // 0032a084  jal 0x261738
        ctx->SetU64(31, 0x0032a08cul);
        // 0032a088  addiu $a1, $a1, -0x63c0
        ctx->SetS32(5, ctx->GetS32(5) + -25536);
        // This is the last of the 55 calls. $a0 ends at 0x05205568, and (0x5568 - 0x53B8) / 8 + 1
        // = 55 pairs. $a1 here is 0x04E00000 - 0x63C0 = 0x04DF9C40. To add or drop a pair, add or
        // drop a whole block: two lui, the $a0 addiu, the $ra set, the $a1 addiu and the call.
        // Each block's $ra must equal its own jal address plus 8.
        sub_00261738(ctx, ram);
        // 0032a08c  ld $ra, ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Before this point, $ra is reloaded from the slot saved at entry and then $sp is raised
        // by 16. That order matters because the load reads at the lowered $sp. The value passed to
        // OnReturn is therefore the caller's return address, not the last link value 0x0032a08c.
        // Control goes back through OnReturn; this C# return only leaves the method.
        return;
    }
}
