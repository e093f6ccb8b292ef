using Castaway.Core;

namespace Castaway.Generated {

/// <summary>
/// Auto-generated from MIPS. DO NOT EDIT.
/// </summary>
public static partial class RecompiledFunctions {
    public static unsafe void sub_002A7698(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002A7698U, ctx, ram)) return;
        // 002a7698: addiu $sp, $sp, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 002a769c: sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        // 002a76a0: sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        // 002a76a4: daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 002a76a8: sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        // 002a76ac: sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        // 002a76b0: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // 002a76b4: lw $v0, 0x148($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 328U));
        bool beq_80556032 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5);
        if (beq_80556032) goto L_2A7980;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416U));
        bool beq_80565376 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 5308416);
        if (!beq_80565376) {
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332U));
        bool beq_80588120 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!beq_80588120) {
        ctx->SetU64(2, ctx->GetU64(2) ^ 3UL);
        ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
        }
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        goto L_2A7984;
        }
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420U));
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136U));
        bool bne_80634436 = ctx->GetU64(2) != ctx->GetU64(0);
        if (bne_80634436) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416U));
        goto L_2A77FC;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420U));
        }
        bool beq_80647096 = ctx->GetU64(3) == ctx->GetU64(5);
        ctx->SetS32(2, 1);
        if (beq_80647096 && !(ctx->GetU64(3) == ctx->GetU64(2))) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416U));
        } else {
        ctx->SetU64(31, 2783012UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002A8900(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416U));
        }
    L_2A77FC:
        ctx->SetS32(2, 4);
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436U));
        } else {
        ctx->SetS32(2, ctx->GetS32(17) + 19760);
        ctx->SetS32(5, 55);
        ctx->SetU64(31, 2783044UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 496U));
        sub_0027F0C0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        goto L_2A7984;
        }
        ctx->SetU64(31, 2783060UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002BDB98(ctx, ram);
        ctx->SetS32(2, 5);
        bool sw_435918222 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416U, ctx->GetU32(2));
        if (sw_435918222) goto L_2A7980;
        }
        bool beq_80685671 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        if (!beq_80685671) {
        ctx->SetU64(2, (ctx->GetU64(3) < 10UL) ? 1UL : 0UL);
        bool beq_80694754 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436U, ctx->GetU32(0));
        if (!beq_80694754) {
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -16128);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        switch (ctx->GetU32(4)) {
            case 2783120: goto case_2a7810;
            case 2783144: goto case_2a7828;
            case 2783212: goto case_2a786c;
            case 2783232: goto case_2a7884;
            case 2783252: goto case_2a789c;
            case 2783260: goto case_2a78a4;
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    case_2a7810:
        ctx->SetS32(2, 6);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2783136UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296U, ctx->GetU32(2));
        sub_002A8088(ctx, ram);
        bool sw_1816692428 = true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        if (sw_1816692428) goto L_2A78A4;
    case_2a7828:
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19468U));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156U));
        bool beq_1816693898 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (!beq_1816693898) {
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        goto L_2A78A4;
        }
        ctx->SetU64(31, 2783188UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002BDC40(ctx, ram);
        bool sw_140761108 = true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        if (sw_140761108) goto L_2A78A4;
        }
        }
        ctx->SetU64(31, 2783204UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002A97D0(ctx, ram);
        bool sw_1302095919 = true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        if (sw_1302095919) goto L_2A78A4;
    case_2a786c:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2783224UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002A7DB0(ctx, ram);
        bool sw_1302096064 = true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        if (sw_1302096064) goto L_2A78A4;
    case_2a7884:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2783244UL);
        ctx->SetS32(5, 2);
        sub_002A7DB0(ctx, ram);
        bool sw_2266240746 = true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        if (sw_2266240746) goto L_2A78A4;
    case_2a789c:
        ctx->SetU64(31, 2783260UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002A7FA0(ctx, ram);
        }
    case_2a78a4:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        }
    L_2A78A4:
        ctx->SetS32(2, 11);
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        } else {
        ctx->SetU64(31, 2783284UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002BD888(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        }
        ctx->SetS32(2, 6);
        bool bne_303080800 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416U));
        if (!bne_303080800) {
        ctx->SetS32(2, 1);
        bool beq_303081088 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 2);
        if (beq_303081088) goto L_2A7878;
        ctx->SetU64(31, 2783320UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002BD7F0(ctx, ram);
        bool beq_1816694459 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 180);
        if (!beq_1816694459) {
        ctx->SetS32(6, -65536);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2783344UL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535UL);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(16) + 188);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2783364UL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535UL);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(16) + 192);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2783384UL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535UL);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(16) + 196);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2783404UL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535UL);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(17) + 19760);
        ctx->SetS32(4, 3);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332U));
        bool beq_911177432 = ctx->GetU64(2) == ctx->GetU64(4);
        ctx->SetS32(4, 5046272);
        if (!beq_911177432) {
        ctx->SetU64(31, 2783436UL);
        ctx->SetS32(4, ctx->GetS32(4) + -22344);
        sub_002BAE68(ctx, ram);
        bool sw_58808112 = true;
        ctx->SetS32(2, ctx->GetS32(17) + 19760);
        if (sw_58808112) goto L_2A78D0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200U));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 312U, ctx->GetU32(0));
        }
        ctx->SetS32(2, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 304U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 332U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 308U, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(17) + 19760);
    L_2A78D0:
        ctx->SetS32(4, 10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1136U, ctx->GetU32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296U, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416U, ctx->GetU32(3));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416U));
        }
        ctx->SetS32(2, 2);
    L_2A7878:
        bool beq_1816695584 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 255);
        if (!beq_1816695584) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284U));
        bool beq_1302098078 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(19, 10);
        if (!beq_1302098078) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        bool beq_2607111956 = ctx->GetU64(3) == ctx->GetU64(19);
        ctx->SetS32(2, 16);
        if (beq_2607111956 || ctx->GetU64(3) == ctx->GetU64(2)) {
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2783564UL);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034F260(ctx, ram);
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
        ctx->SetU64(31, 2783580UL);
        ctx->SetU64(5, ctx->GetU64(29) | 4UL);
        sub_0034F260(ctx, ram);
        ctx->SetS32(3, 5439488);
        ctx->SetS32(17, ctx->GetS32(3) + 4528);
        ctx->SetU64(31, 2783596UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DA158(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        } else {
        ctx->SetU64(31, 2783612UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DA180(ctx, ram);
        ctx->SetU64(18, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
        }
        bool beq_2943645332 = !(ctx->GetU64(2) == ctx->GetU64(19));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!beq_2943645332) {
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428U));
        goto L_2A7894;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428U));
        goto L_2A7894;
        }
        if (!(ctx->GetU64(18) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428U));
        goto L_2A7894;
        }
        ctx->SetS32(2, 6);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2783672UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296U, ctx->GetU32(2));
        sub_002A8088(ctx, ram);
        goto L_2A7974;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428U));
    L_2A7894:
        bool beq_2295965649 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 1);
        if (!beq_2295965649) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432U));
        bool beq_2295966100 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 1);
        if (beq_2295966100) goto L_2A7974;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416U, ctx->GetU32(2));
        }
        }
        }
    L_2A7974:
        ctx->SetU64(31, 2783720UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002BD508(ctx, ram);
        }
    L_2A7980:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
    L_2A7984:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

} // namespace Castaway.Generated
