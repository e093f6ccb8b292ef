using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x0033CAF8
    /// </summary>
    public static unsafe void sub_0033CAF8(CpuContext* ctx, byte* ram)
    {
        // Returns at once, before the stack pointer or any register changes, when the dispatcher
        // reports this entry handled. The routine takes the object pointer in $4, keeps it in $16
        // and returns it in $2.
        if (RuntimeDispatcher.CheckEntry(0x0033CAF8u, ctx, ram)) return;
        // 0x0033CAF8: addiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0));
        // 0x0033CAFC: lui $2, 0x4E
        ctx->SetS32(2, unchecked((int)5111808u));
        // 0x0033CB00: sq $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x20)), ctx->GetVec(16));
        // 0x0033CB04: addiu $2, $2, -0x4820
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(unchecked((int)0xFFFFB7E0u))));
        // 0x0033CB08: daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0033CB0C: sd $31, 0x10($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x10)), ctx->GetU64(31));
        // 0x0033CB10: swc1 $f21, 0x38($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x38)), ctx->GetFpuBits(21));
        // 0x0033CB14: swc1 $f20, 0x30($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x30)), ctx->GetFpuBits(20));
        // 0x0033CB18: jal 0x003EA0E0
        ctx->SetU64(31, 3394336u);
        // 0x0033CB1C: sw $2, 0x4E8($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x4E8)), ctx->GetU32(2));
        // Each instruction in a jal delay slot is emitted before the call because MIPS runs it
        // first. Here the callee already sees 0x4E0000 - 0x4820 = 0x4DB7E0 stored at +0x4E8. $31
        // holds jal address + 8 (0x33CB18 + 8 = 0x33CB20), which is what OnReturn later receives.
        sub_003EA0E0(ctx, ram);
        // 0x0033CB20: addiu $5, $16, 0x350
        ctx->SetS32(5, ctx->GetS32(16) + 848);
        // 0x0033CB24: addiu $3, $0, -0x1
        ctx->SetS32(3, -1);
        // 0x0033CB28: addiu $2, $0, 0x3
        ctx->SetS32(2, 3);
        // 0x0033CB2C: addiu $2, $2, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(unchecked((int)0xFFFFFFFFu))));
        while (true)
        {
        // 0x0033CB30: bne $2, $3, 0x0033CB2c
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
        break;
        }
        // 0x0033CB34: addiu $2, $2, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(unchecked((int)0xFFFFFFFFu))));
        }
        // 0x0033CB38: addiu $2, $5, 0x70
        ctx->SetS32(2, ctx->GetS32(5) + 112);
        // 0x0033CB3C: addiu $3, $0, 0x3
        ctx->SetS32(3, 3);
        // 0x0033CB40: addiu $4, $16, 0x350
        ctx->SetS32(4, ctx->GetS32(16) + 848);
        // 0x0033CB50: addiu $6, $0, -0x1
        ctx->SetS32(6, -1);
        bool clearMore;
        // $3 runs 3, 2, 1, 0 and stops when it reaches -1, so the body runs exactly four times. $2
        // starts at obj+0x3C0 and steps by 0x20, clearing the words at obj+0x3CC/0x3DC,
        // 0x3EC/0x3FC, 0x40C/0x41C and 0x42C/0x43C. The last 0x20 step comes after the test, so it
        // writes nothing.
        do
        {
            // 0x0033CB44: sw $0, 0xC($2)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + unchecked((int)0xC)), ctx->GetU32(0));
            // 0x0033CB48: addiu $3, $3, -0x1
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)(unchecked((int)0xFFFFFFFFu))));
            // 0x0033CB4C: sw $0, 0x1C($2)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + unchecked((int)0x1C)), ctx->GetU32(0));
            // 0x0033CB54: bne $3, $6, 0x0033CB44
            clearMore = !(ctx->GetU64(3) == ctx->GetU64(6));
            // 0x0033CB58: addiu $2, $2, 0x20
            ctx->SetS32(2, ctx->GetS32(2) + 32);
        }
        while (clearMore);
        // 0x0033CB5C: addiu $2, $0, 0x3
        ctx->SetS32(2, 3);
        // 0x0033CB60: sw $0, 0xF4($5)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(5) + unchecked((int)0xF4)), ctx->GetU32(0));
        // 0x0033CB64: addiu $3, $0, -0x1
        ctx->SetS32(3, -1);
        // 0x0033CB68: sw $0, 0xF0($5)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(5) + unchecked((int)0xF0)), ctx->GetU32(0));
        // 0x0033CB6C: addiu $2, $2, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(unchecked((int)0xFFFFFFFFu))));
        bool countMore;
        do
        {
            // 0x0033CB70: bne $2, $3, 0x0033CB6c
            countMore = !(ctx->GetU64(2) == ctx->GetU64(3));
            // 0x0033CB74: addiu $2, $2, -0x1
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(unchecked((int)0xFFFFFFFFu))));
        }
        while (countMore);
        // 0x0033CB7C: lui $2, 0x4A
        ctx->SetS32(2, unchecked((int)4849664u));
        // 0x0033CB80: lui $1, 0x433a
        ctx->SetS32(1, unchecked((int)1127874560u));
        // 0x0033CB84: mtc1 $1, $f2
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // 0x0033CB88: lw $3, 0x728($2)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + unchecked((int)0x728)))));
        // 0x0033CB8C: addiu $6, $0, 0xF8
        ctx->SetS32(6, 248);
        // 0x0033CB90: sw $0, 0x448($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x448)), ctx->GetU32(0));
        // 0x0033CB94: daddu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0033CB98: lui $1, 0x42d8
        ctx->SetS32(1, unchecked((int)1121452032u));
        // 0x0033CB9C: mtc1 $1, $f3
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // 0x0033CBA0: lwc1 $f0, 0x18($3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + unchecked((int)0x18))));
        // 0x0033CBA4: cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // 0x0033CBA8: lui $1, 0x42fa
        ctx->SetS32(1, unchecked((int)1123680256u));
        // 0x0033CBAC: mtc1 $1, $f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // 0x0033CBB0: lui $1, 0x4316
        ctx->SetS32(1, unchecked((int)1125515264u));
        // 0x0033CBB4: mtc1 $1, $f4
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // 0x0033CBB8: lui $1, 0x3f80
        ctx->SetS32(1, unchecked((int)1065353216u));
        // 0x0033CBBC: mtc1 $1, $f20
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // 0x0033CBC0: div.s $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
        // 0x0033CBC4: lui $1, 0xbf80
        ctx->SetS32(1, unchecked((int)3212836864u));
        // 0x0033CBC8: mtc1 $1, $f21
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // 0x0033CBCc: sw $2, 0x468($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x468)), ctx->GetFpuBits(2));
        // 0x0033CBD0: lwc1 $f0, 0x1C($3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + unchecked((int)0x1C))));
        // 0x0033CBD4: cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // 0x0033CBD8: div.s $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[0]);
        // 0x0033CBDc: sw $3, 0x46C($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x46C)), ctx->GetFpuBits(3));
        // 0x0033CBE0: lwc1 $f0, 0x18($3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + unchecked((int)0x18))));
        // 0x0033CBE4: cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // 0x0033CBE8: sub.s $f1, $f0, $f1
        ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // 0x0033CBEc: div.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        // 0x0033CBF0: sw $1, 0x470($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x470)), ctx->GetFpuBits(1));
        // 0x0033CBF4: lwc1 $f0, 0x1C($3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + unchecked((int)0x1C))));
        // 0x0033CBF8: cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // 0x0033CBFC: sw $0, 0x460($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x460)), ctx->GetU32(0));
        // 0x0033CC00: sw $0, 0x464($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x464)), ctx->GetU32(0));
        // 0x0033CC04: sub.s $f4, $f0, $f4
        ctx->F[4] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        // 0x0033CC08: sw $0, 0x44C($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x44C)), ctx->GetU32(0));
        // 0x0033CC0c: sw $0, 0x490($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x490)), ctx->GetU32(0));
        // 0x0033CC10: sw $0, 0x494($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x494)), ctx->GetU32(0));
        // 0x0033CC14: div.s $f4, $f4, $f0
        ctx->F[4] = Ps2Float.Div(ctx->F[4], ctx->F[0]);
        // 0x0033CC18: jal 0x0047C480
        ctx->SetU64(31, 3394644u);
        // 0x0033CC1C: sw $4, 0x474($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x474)), ctx->GetFpuBits(4));
        // The block above reads a pointer from 0x4A0728 and converts the ints at its +0x18 and
        // +0x1C to float. It stores 186/a at +0x468, 108/b at +0x46C, (a-125)/a at +0x470 and
        // (b-150)/b at +0x474, where a is the int at +0x18 and b the int at +0x1C. For a = 640
        // that gives 0.290625 and 0.8046875. For b = 448 it gives about 0.2411 and 0.6652. The
        // +0x474 store sits in the delay slot, so it is written before this call.
        sub_0047C480(ctx, ram);
        // 0x0033CC20: lui $1, 0x3e99
        ctx->SetS32(1, unchecked((int)1050214400u));
        // 0x0033CC24: ori $1, $1, 0x999a
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 39322u)));
        // 0x0033CC28: mtc1 $1, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 0x0033CC2c: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0033CC30: mov.s $f13, $f12
        ctx->SetFpuBits(13, ctx->GetFpuBits(12));
        // 0x0033CC34: jal 0x0034F980
        ctx->SetU64(31, 3394672u);
        // 0x0033CC38: mov.s $f14, $f12
        ctx->SetFpuBits(14, ctx->GetFpuBits(12));
        // $4 is the object and f12, f13 and f14 all hold the bits 0x3E99999A, about 0.3f. f14 is
        // copied in the delay slot, so all three are set when the call starts.
        sub_0034F980(ctx, ram);
        // 0x0033CC3C: lui $1, 0x3f73
        ctx->SetS32(1, unchecked((int)1064501248u));
        // 0x0033CC40: ori $1, $1, 0x3333
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 13107u)));
        // 0x0033CC44: mtc1 $1, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 0x0033CC48: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0033CC4C: lui $1, 0x3f58
        ctx->SetS32(1, unchecked((int)1062731776u));
        // 0x0033CC50: ori $1, $1, 0xd4fe
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 54526u)));
        // 0x0033CC54: mtc1 $1, $f13
        ctx->SetFpuBits(13, ctx->GetU32(1));
        // 0x0033CC58: lui $1, 0x3f36
        ctx->SetS32(1, unchecked((int)1060503552u));
        // 0x0033CC5C: ori $1, $1, 0x45a2
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 17826u)));
        // 0x0033CC60: mtc1 $1, $f14
        ctx->SetFpuBits(14, ctx->GetU32(1));
        // 0x0033CC64: jal 0x0034F928
        ctx->SetU64(31, 3394720u);
        // 0x0033CC68: daddu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0034F928 runs three times, with $5 = 0, 1 and 2 and a float triple in f12 to f14.
        // The order of the calls follows that index. Here $5 = 0 is set in the delay slot.
        sub_0034F928(ctx, ram);
        // 0x0033CC6C: daddu $5, $29, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0033CC70: swc1 $f20, 0x0($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x0)), ctx->GetFpuBits(20));
        // 0x0033CC74: swc1 $f21, 0x8($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x8)), ctx->GetFpuBits(21));
        // 0x0033CC78: daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0033CC7C: sw $0, 0x4($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x4)), ctx->GetU32(0));
        // 0x0033CC80: daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0033CC84: jal 0x0034FA08
        ctx->SetU64(31, 3394752u);
        // 0x0033CC88: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // $5 points at a three-float scratch at sp+0 holding (1.0, 0, -1.0), taken from f20 = 1.0f
        // and f21 = -1.0f. $6 is 0 and $7 is 0. The scratch ends below the saved $31 at sp+0x10,
        // so it never overlaps the saved registers.
        sub_0034FA08(ctx, ram);
        // 0x0033CC8C: lui $1, 0x3f1e
        ctx->SetS32(1, unchecked((int)1058930688u));
        // 0x0033CC90: ori $1, $1, 0x353f
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 13631u)));
        // 0x0033CC94: mtc1 $1, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 0x0033CC98: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0033CC9C: lui $1, 0x3f49
        ctx->SetS32(1, unchecked((int)1061748736u));
        // 0x0033CCA0: ori $1, $1, 0x374c
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 14156u)));
        // 0x0033CCA4: mtc1 $1, $f14
        ctx->SetFpuBits(14, ctx->GetU32(1));
        // 0x0033CCA8: addiu $5, $0, 0x1
        ctx->SetS32(5, 1);
        // 0x0033CCAC: jal 0x0034F928
        ctx->SetU64(31, 3394792u);
        // 0x0033CCB0: mov.s $f13, $f12
        ctx->SetFpuBits(13, ctx->GetFpuBits(12));
        // Index 1, with f13 copied from f12 in the delay slot.
        sub_0034F928(ctx, ram);
        // 0x0033CCB4: daddu $5, $29, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0033CCB8: swc1 $f20, 0x4($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x4)), ctx->GetFpuBits(20));
        // 0x0033CCBC: swc1 $f20, 0x8($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x8)), ctx->GetFpuBits(20));
        // 0x0033CCC0: daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0033CCC4: sw $0, 0x0($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x0)), ctx->GetU32(0));
        // 0x0033CCC8: addiu $7, $0, 0x1
        ctx->SetS32(7, 1);
        // 0x0033CCCC: jal 0x0034FA08
        ctx->SetU64(31, 3394824u);
        // 0x0033CCD0: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Every call rewrites all three scratch words, so no value from the previous vector
        // carries over. This one is (0, 1.0, 1.0), with $7 = 1.
        sub_0034FA08(ctx, ram);
        // 0x0033CCD4: lui $1, 0x3f57
        ctx->SetS32(1, unchecked((int)1062666240u));
        // 0x0033CCD8: ori $1, $1, 0xced9
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 52953u)));
        // 0x0033CCDc: mtc1 $1, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 0x0033CCE0: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0033CCE4: lui $1, 0x3f7f
        ctx->SetS32(1, unchecked((int)1065287680u));
        // 0x0033CCE8: ori $1, $1, 0xbe77
        ctx->SetS32(1, unchecked((int)((uint)ctx->GetU64(1) | 48759u)));
        // 0x0033CCEc: mtc1 $1, $f14
        ctx->SetFpuBits(14, ctx->GetU32(1));
        // 0x0033CCF0: addiu $5, $0, 0x2
        ctx->SetS32(5, 2);
        // 0x0033CCF4: jal 0x0034F928
        ctx->SetU64(31, 3394864u);
        // 0x0033CCF8: mov.s $f13, $f12
        ctx->SetFpuBits(13, ctx->GetFpuBits(12));
        // Index 2, with f13 copied from f12 in the delay slot.
        sub_0034F928(ctx, ram);
        // 0x0033CCFC: lui $1, 0xbf00
        ctx->SetS32(1, unchecked((int)3204448256u));
        // 0x0033CD00: mtc1 $1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0x0033CD04: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0033CD08: swc1 $f21, 0x0($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x0)), ctx->GetFpuBits(21));
        // 0x0033CD0C: daddu $5, $29, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0033CD10: swc1 $f0, 0x8($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x8)), ctx->GetFpuBits(0));
        // 0x0033CD14: daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0033CD18: sw $0, 0x4($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x4)), ctx->GetU32(0));
        // 0x0033CD1C: jal 0x0034FA08
        ctx->SetU64(31, 3394904u);
        // 0x0033CD20: addiu $7, $0, 0x2
        ctx->SetS32(7, 2);
        // The scratch holds (-1.0, 0, -0.5), since 0xBF000000 is -0.5f. $7 = 2 is set in the delay
        // slot.
        sub_0034FA08(ctx, ram);
        // 0x0033CD24: lui $1, 0xbe80
        ctx->SetS32(1, unchecked((int)3196059648u));
        // 0x0033CD28: mtc1 $1, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 0x0033CD2C: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0033CD30: swc1 $f20, 0x498($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x498)), ctx->GetFpuBits(20));
        // 0x0033CD34: sw $0, 0x450($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x450)), ctx->GetU32(0));
        // 0x0033CD38: mov.s $f13, $f12
        ctx->SetFpuBits(13, ctx->GetFpuBits(12));
        // 0x0033CD3C: sw $0, 0x454($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x454)), ctx->GetU32(0));
        // 0x0033CD40: sw $0, 0x45C($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x45C)), ctx->GetU32(0));
        // 0x0033CD44: lui $1, 0x3e00
        ctx->SetS32(1, unchecked((int)1040187392u));
        // 0x0033CD48: mtc1 $1, $f14
        ctx->SetFpuBits(14, ctx->GetU32(1));
        // 0x0033CD4C: jal 0x0034F918
        ctx->SetU64(31, 3394952u);
        // 0x0033CD50: sw $0, 0x458($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0x458)), ctx->GetU32(0));
        // f12 = f13 = -0.25f (0xBE800000) and f14 = 0.125f (0x3E000000). Before the call, +0x498
        // gets 1.0f and +0x450, +0x454, +0x45C and +0x458 are zeroed. The +0x458 store sits in the
        // delay slot.
        sub_0034F918(ctx, ram);
        // 0x0033CD54: daddu $2, $16, $0
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0033CD58: ld $31, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x10))));
        // 0x0033CD5C: lq $16, 0x20($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x20))));
        // 0x0033CD60: lwc1 $f21, 0x38($29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x38))));
        // 0x0033CD64: lwc1 $f20, 0x30($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x30))));
        // 0x0033CD68: addiu $29, $29, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // $16, $31, f20 and f21 are restored from the same frame slots they were saved to, and $29
        // goes back up by 0x40. $2 still holds the object pointer as the return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x0033CDA8
    /// </summary>
    public static unsafe void sub_0033CDA8(CpuContext* ctx, byte* ram)
    {
        // Builds one singly linked chain of child nodes for the object in $4, which is kept in
        // $19. The node counts depend on the mode word at +0x44C. $16 to $20 are saved as 128-bit
        // values because the loops keep state in them across calls.
        if (RuntimeDispatcher.CheckEntry(0x0033CDA8u, ctx, ram)) return;
        // 0x0033CDA8: addiu $29, $29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0));
        // 0x0033CDAC: addiu $2, $0, 0x2
        ctx->SetS32(2, 2);
        // 0x0033CDB0: sq $19, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x20)), ctx->GetVec(19));
        // 0x0033CDB4: sq $20, 0x10($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x10)), ctx->GetVec(20));
        // 0x0033CDB8: daddu $19, $4, $0
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0033CDBC: sq $16, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x50)), ctx->GetVec(16));
        // 0x0033CDc0: daddu $4, $0, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0033CDC4: sq $17, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x40)), ctx->GetVec(17));
        // 0x0033CDC8: sq $18, 0x30($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x30)), ctx->GetVec(18));
        // 0x0033CDCC: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x0)), ctx->GetU64(31));
        // 0x0033CDD0: lw $3, 0x44C($19)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19) + unchecked((int)0x44C)))));
        // The mode word selects two counts: $4 for the first kind of node and $20 for the second.
        // Both start at 0.
        ulong v = ctx->GetU64(3);
        // 0x0033CDD4: daddu $20, $0, $0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // Mode 2 takes both counts from the object, at +0x490 and +0x494. Mode 1 gives (1, 0),
        // mode 3 gives (0, 2), and any other value, negative ones included, gives (0, 0).
        if (!(v == ctx->GetU64(2)))
        {
            // 0x0033CDD8: slti $2, $3, 0x3
            ctx->SetU64(2, (ctx->GetS64(3) < 3L ? 1UL : 0UL));
            // $2 = 1 when mode < 3 (signed), so this flag is true for mode >= 3.
            bool atLeastThree = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x0033CDDc: addiu $2, $0, 0x1
            ctx->SetS32(2, 1);
            if (!atLeastThree)
            {
                v = ctx->GetU64(3);
                // 0x0033CDE0: daddu $18, $0, $0
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // This is reached only for mode < 3 other than 2, so only mode 1 yields one
                // first-kind node.
                if (v == ctx->GetU64(2))
                {
                    // 0x0033CDF0: addiu $4, $0, 0x1
                    ctx->SetS32(4, 1);
                }
            }
            else
            {
                // 0x0033CDE4: addiu $2, $0, 0x3
                ctx->SetS32(2, 3);
                v = ctx->GetU64(3);
                // 0x0033CDE8: daddu $18, $0, $0
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // Only mode 3 yields second-kind nodes. Larger modes fall through with both counts
                // at zero.
                if (v == ctx->GetU64(2))
                {
                    // 0x0033CDF8: addiu $20, $0, 0x2
                    ctx->SetS32(20, 2);
                }
            }
        }
        else
        {
            // 0x0033CDF4: lw $4, 0x490($19)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19) + unchecked((int)0x490)))));
            // lw $20, 0x494($19)
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(19) + unchecked((int)0x494)))));
        }
        // 0x0033CDFc: daddu $18, $0, $0
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero or negative first count skips its loop, so the decrement below never starts from
        // 0 and cannot wrap.
        bool noFirst = ctx->GetS64(4) <= 0L;
        // 0x0033CE04: daddu $16, $0, $0
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noFirst)
        {
            // 0x0033CE08: daddu $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            bool moreFirst;
            // $17 counts down from the first count and stops at 0, so the body runs exactly that
            // many times. $16 counts the nodes made so far and $18 holds the last one.
            do
            {
                // 0x0033CE38: jal 0x003C03B0
                ctx->SetU64(31, 3395136u);
                // 0x0033CE3C: addiu $4, $0, 0x88
                ctx->SetS32(4, 136);
                // Requests a 0x88-byte (136) block. The result in $2 is passed to sub_0033DF48
                // through the delay slot.
                sub_003C03B0(ctx, ram);
                // 0x0033CE40: jal 0x0033DF48
                ctx->SetU64(31, 3395144u);
                // 0x0033CE44: daddu $4, $2, $0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // The first node of the whole chain is stored at obj+0x464. Each later node is
                // stored in the word at offset 0 of the node before it.
                sub_0033DF48(ctx, ram);
                // beq $16, $0
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    // sw $2, 0x0($18)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(18) + unchecked((int)0x0)), ctx->GetU32(2));
                }
                else
                {
                    // sw $2, 0x464($19)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(19) + unchecked((int)0x464)), ctx->GetU32(2));
                }
                // daddu $18, $2, $0
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $17, $17, -0x1
                ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)(unchecked((int)0xFFFFFFFFu))));
                // bne $17, $0
                moreFirst = !(ctx->GetU64(17) == ctx->GetU64(0));
                // daddiu $16, $16, 0x1
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }
            while (moreFirst);
        }
        // blez $20
        bool noSecond = ctx->GetS64(20) <= 0L;
        // daddu $17, $20, $0
        ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
        // $16 and $18 are not reset here. When the first loop ran, second-kind nodes are appended
        // after its last node. Otherwise the first of them becomes the head at +0x464. With both
        // counts zero, no node is made and +0x464 is left as it was.
        if (!noSecond)
        {
            bool moreSecond;
            do
            {
                // 0x0033CE70: jal 0x003C03B0
                ctx->SetU64(31, 3395192u);
                // 0x0033CE74: addiu $4, $0, 0x90
                ctx->SetS32(4, 144);
                // Second-kind nodes use a 0x90-byte (144) request and sub_0034FED0, in place of
                // 0x88 and sub_0033DF48.
                sub_003C03B0(ctx, ram);
                // 0x0033CE78: jal 0x0034FED0
                ctx->SetU64(31, 3395200u);
                // 0x0033CE7C: daddu $4, $2, $0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // Uses the same linking rule as the first loop, with head at obj+0x464 and the
                // next pointer at offset 0 of the previous node.
                sub_0034FED0(ctx, ram);
                // beq $16, $0
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    // sw $2, 0x0($18)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(18) + unchecked((int)0x0)), ctx->GetU32(2));
                }
                else
                {
                    // sw $2, 0x464($19)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(19) + unchecked((int)0x464)), ctx->GetU32(2));
                }
                // daddu $18, $2, $0
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $17, $17, -0x1
                ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)(unchecked((int)0xFFFFFFFFu))));
                // bne $17, $0
                moreSecond = !(ctx->GetU64(17) == ctx->GetU64(0));
                // daddiu $16, $16, 0x1
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }
            while (moreSecond);
        }
        // 0x0033CE94: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x0))));
        // 0x0033CE98: lq $16, 0x50($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x50))));
        // 0x0033CE9C: lq $17, 0x40($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x40))));
        // 0x0033CEA0: lq $18, 0x30($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x30))));
        // 0x0033CEA4: lq $19, 0x20($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x20))));
        // 0x0033CEA8: lq $20, 0x10($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + unchecked((int)0x10))));
        // 0x0033CEAC: addiu $29, $29, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Every saved register is reloaded from its own slot and $29 rises by 0x60 before control
        // returns through the restored $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
