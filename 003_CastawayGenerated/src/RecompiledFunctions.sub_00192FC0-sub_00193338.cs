using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Entry point for 0x192FC0. It calls sub_003DE0C0 with a0 unchanged and a1 pointing at
        /// this frame's lowest word. It then copies the word found there to the address that came
        /// in a1, and returns the incoming a0 in v0. The 64-byte frame holds that word at sp+0, RA
        /// at +16, s1 at +32 and s0 at +48.
        /// </summary>
        public static void sub_00192FC0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, nothing below runs, so SP and every register keep the
            // values they had on entry.
            if (RuntimeDispatcher.CheckEntry(0x192FC0, ctx, ram)) return;
            // 00192fc0	addiu $sp,$sp,-0x40
            ctx->SetS32(SP, ctx->GetS32(SP) + -64);
            // 00192fc4	sq $s0,0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(SP) + 48), ctx->GetVec(S0));
            // 00192fc8	sq $s1,0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(SP) + 32), ctx->GetVec(S1));
            // 00192fcc	daddu $s0,$a0,$zero
            ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(ZERO));
            // 00192fd0	daddu $s1,$a1,$zero
            ctx->SetU64(S1, ctx->GetU64(A1) + ctx->GetU64(ZERO));
            // 00192fd4	sd $ra,0x10($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP) + 16), ctx->GetU64(RA));
            // 00192fd8	jal $003de0c0
            ctx->SetU64(RA, 0x00192fe0UL);
            // 00192fdc	daddu $a1,$sp,$zero
            ctx->SetU64(A1, ctx->GetU64(SP) + ctx->GetU64(ZERO));
            // a1 was set to SP in the branch delay slot, so anything the callee stores through a1
            // lands at sp+0. The load right after the call reads that slot before the frame is
            // released.
            sub_003DE0C0(ctx, ram);
            // 00192fe0	lw $v1,0x0($sp)
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 00192fe4	daddu $v0,$s0,$zero
            ctx->SetU64(V0, ctx->GetU64(S0) + ctx->GetU64(ZERO));
            // 00192fe8	lq $s0,0x30($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(SP) + 48)));
            // 00192fec	sw $v1,0x0($s1)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S1)), (uint)ctx->GetU32(V1));
            // 00192ff0	lq $s1,0x20($sp)
            ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(SP) + 32)));
            // 00192ff4	ld $ra,0x10($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP) + 16)));
            // 00192ff8	jr $ra
            // 00192ffc	addiu $sp,$sp,0x40
            ctx->SetS32(SP, ctx->GetS32(SP) + 64);
            // RA was reloaded from the frame, so the return goes to this function's caller and not
            // to the 0x192FE0 link written for the inner call. SP is restored first because the jr
            // delay slot runs before the jump takes effect.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Stores 0x4B3548 (0x4B0000 + 13640) at object+0 and 0x4B3500 (0x4B0000 + 13568) at
        /// object+0x18, then calls sub_00193190. After that it overwrites object+0 with 0x4B36E0
        /// (0x4B0000 + 14048). sub_003C0480 on the object runs only when bit 0 of the incoming a1
        /// is set.
        /// </summary>
        public static void sub_00193000(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193000, ctx, ram)) return;
            // 00193000	addiu $sp,$sp,-0x30
            ctx->SetS32(SP, ctx->GetS32(SP) + -48);
            // 00193004	lui $v0,%hi(D_004B3A80)
            ctx->SetS32(V0, 4915200);
            // 00193008	sq $s1,0x10($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(SP) + 16), ctx->GetVec(S1));
            // 0019300c	lui $v1,%hi(D_004B3A80)
            ctx->SetS32(V1, 4915200);
            // 00193010	sq $s0,0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(SP) + 32), ctx->GetVec(S0));
            // 00193014	daddu $s1,$a0,$zero
            ctx->SetU64(S1, ctx->GetU64(A0) + ctx->GetU64(ZERO));
            // 00193018	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 0019301c	addiu $v0,$v0,13568
            ctx->SetS32(V0, ctx->GetS32(V0) + 13568);
            // 00193020	addiu $v1,$v1,13640
            ctx->SetS32(V1, ctx->GetS32(V1) + 13640);
            // 00193024	daddu $s0,$a1,$zero
            ctx->SetU64(S0, ctx->GetU64(A1) + ctx->GetU64(ZERO));
            // 00193028	sw $v0,0x18($s1)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S1) + 24), (uint)ctx->GetU32(V0));
            // 0019302c	jal $00193190
            ctx->SetU64(RA, 0x00193034UL);
            // 00193030	sw $v1,0x0($s1)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S1)), (uint)ctx->GetU32(V1));
            // The store to object+0 in the delay slot has already run, so sub_00193190 sees
            // 0x4B3548 there. The object pointer survives the call in s1 because s-registers are
            // saved by callees.
            sub_00193190(ctx, ram);
            // 00193034	lui $v0,%hi(D_004B3A80)
            ctx->SetS32(V0, 4915200);
            // 00193038	andi $s0,$s0,0x1
            ctx->SetU64(S0, ctx->GetU64(S0) & (uint)1);
            // 0019303c	addiu $v0,$v0,14048
            ctx->SetS32(V0, ctx->GetS32(V0) + 14048);
            // 00193040	beq $s0,$zero,0x00193050
            bool _cond = ctx->GetU64(S0) == (uint)0;
            // 00193044	sw $v0,0x0($s1)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S1)), (uint)ctx->GetU32(V0));
            // The store of 0x4B36E0 sits in the branch delay slot, so it executes whether or not
            // the branch is taken. Only the call depends on bit 0 of the original a1.
            if (!_cond) {
            // 00193048	jal $003c0480
            ctx->SetU64(RA, 0x00193050UL);
            // 0019304c	daddu $a0,$s1,$zero
            ctx->SetU64(A0, ctx->GetU64(S1) + ctx->GetU64(ZERO));
            sub_003C0480(ctx, ram);
            }
            // 00193050	lq $s0,0x20($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(SP) + 32)));
            // 00193054	lq $s1,0x10($sp)
            ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(SP) + 16)));
            // 00193058	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 0019305c	jr $ra
            // 00193060	addiu $sp,$sp,0x30
            ctx->SetS32(SP, ctx->GetS32(SP) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Makes two indirect calls through per-object tables. For each call, the word at +0x18 of
        /// the object points to a table. The signed halfword at table+0x38 is added to the object
        /// pointer to form a0, and the word at table+0x3c is the target. Each call passes a 4-byte
        /// stack buffer in a1 with a2 = 4.
        /// </summary>
        public static void sub_00193068(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193068, ctx, ram)) return;
            // 00193068	addiu $sp,$sp,-0x40
            ctx->SetS32(SP, ctx->GetS32(SP) + -64);
            // 0019306c	addiu $a2,$zero,0x4
            ctx->SetS32(A2, 4);
            // 00193070	sq $s0,0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(SP) + 48), ctx->GetVec(S0));
            // 00193074	sq $s1,0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(SP) + 32), ctx->GetVec(S1));
            // 00193078	daddu $s0,$a1,$zero
            ctx->SetU64(S0, ctx->GetU64(A1) + ctx->GetU64(ZERO));
            // 0019307c	sd $ra,0x10($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP) + 16), ctx->GetU64(RA));
            // 00193080	daddu $s1,$a0,$zero
            ctx->SetU64(S1, ctx->GetU64(A0) + ctx->GetU64(ZERO));
            // 00193084	daddu $a1,$sp,$zero
            ctx->SetU64(A1, ctx->GetU64(SP) + ctx->GetU64(ZERO));
            // 00193088	lw $v1,0x18($s0)
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(S0) + 24)));
            // 0019308c	lw $a3,0x70($s1)
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(S1) + 112)));
            // 00193090	lh $a0,0x38($v1)
            ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(V1) + 56)));
            // 00193094	lw $v0,0x3c($v1)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(V1) + 60)));
            // 00193098	sw $a3,0x0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(SP)), (uint)ctx->GetU32(A3));
            // 0019309c	jalr $v0
            {
                // The target is captured before the delay-slot instruction runs, as jalr reads its
                // register first. A delay slot that rewrote v0 must not change where the call
                // goes.
                uint _t = (uint)ctx->GetU32(V0);
                // jalr writes the link before its delay slot executes, so RA is set ahead of the
                // a0 adjustment.
                ctx->SetU64(RA, 0x001930a4UL);
                // 001930a0	addu $a0,$s0,$a0
                ctx->SetS32(A0, ctx->GetS32(S0) + ctx->GetS32(A0));
                // The a0 handed to the callee is the object pointer plus the sign-extended
                // halfword. For example, a halfword of 0xFFF8 moves the pointer back by 8.
                RuntimeDispatcher.CallIndirect(_t, ctx, ram);
            }
            // 001930a4	lw $a1,0x1c($s1)
            ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(S1) + 28)));
            // 001930a8	jal $00195e00
            ctx->SetU64(RA, 0x001930b0UL);
            // 001930ac	daddu $a0,$s0,$zero
            ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(ZERO));
            // Takes the object from a1 (in s0) and the word at +0x1c of the a0 object (in s1). Its
            // v0 becomes the first argument of sub_003D96A8, whose result replaces s0 as the
            // target of the second indirect call.
            sub_00195E00(ctx, ram);
            // 001930b0	lw $a1,0x50($s1)
            ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(S1) + 80)));
            // 001930b4	jal $003d96a8
            ctx->SetU64(RA, 0x001930bcUL);
            // 001930b8	daddu $a0,$v0,$zero
            ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(ZERO));
            // From here on, s0 holds the object returned by sub_003D96A8, not the incoming a1.
            sub_003D96A8(ctx, ram);
            // 001930bc	daddu $s0,$v0,$zero
            ctx->SetU64(S0, ctx->GetU64(V0) + ctx->GetU64(ZERO));
            // 001930c0	ori $a1,$sp,0x4
            ctx->SetU64(A1, ctx->GetU64(SP) | (uint)4);
            // 001930c4	lw $v0,0x74($s1)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(S1) + 116)));
            // 001930c8	addiu $a2,$zero,0x4
            ctx->SetS32(A2, 4);
            // 001930cc	lw $v1,0x18($s0)
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(S0) + 24)));
            // 001930d0	sw $v0,0x4($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(SP) + 4), (uint)ctx->GetU32(V0));
            // 001930d4	lw $v0,0x3c($v1)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(V1) + 60)));
            // 001930d8	lh $a0,0x38($v1)
            ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(V1) + 56)));
            // 001930dc	jalr $v0
            {
                // Same capture order as the first indirect call. The buffer is now at sp+4, filled
                // with the word at +0x74 of the a0 object. The `ori` equals sp+4 only while bit 2
                // of SP is clear, which holds for the 16-byte alignment the sq slots rely on.
                uint _t = (uint)ctx->GetU32(V0);
                ctx->SetU64(RA, 0x001930e4UL);
                // 001930e0	addu $a0,$s0,$a0
                ctx->SetS32(A0, ctx->GetS32(S0) + ctx->GetS32(A0));
                RuntimeDispatcher.CallIndirect(_t, ctx, ram);
            }
            // 001930e4	daddu $a0,$s0,$zero
            ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(ZERO));
            // 001930e8	jal $003d1970
            ctx->SetU64(RA, 0x001930f0UL);
            // 001930ec	addiu $a1,$s1,0x54
            ctx->SetS32(A1, ctx->GetS32(S1) + 84);
            // a1 points at offset 0x54 (84) inside the original a0 object.
            sub_003D1970(ctx, ram);
            // 001930f0	lq $s0,0x30($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(SP) + 48)));
            // 001930f4	lq $s1,0x20($sp)
            ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(SP) + 32)));
            // 001930f8	ld $ra,0x10($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP) + 16)));
            // 001930fc	jr $ra
            // 00193100	addiu $sp,$sp,0x40
            ctx->SetS32(SP, ctx->GetS32(SP) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// If the word at +0x1c of the a0 object is nonzero, forwards to sub_00186D88 with a0 =
        /// that word, a1 = the object and a2 = the caller's a1. Otherwise it copies 24 bytes from
        /// the a1 buffer into the object at +0x54..+0x6B, as two 12-byte groups.
        /// </summary>
        public static void sub_00193108(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193108, ctx, ram)) return;
            // 00193108	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 0019310c	daddu $v0,$a0,$zero
            ctx->SetU64(V0, ctx->GetU64(A0) + ctx->GetU64(ZERO));
            // 00193110	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 00193114	lw $a0,0x1c($v0)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(V0) + 28)));
            // 00193118	beq $a0,$zero,0x00193134
            bool _cond = ctx->GetU64(A0) == (uint)0;
            // 0019311c	daddu $a2,$a1,$zero
            ctx->SetU64(A2, ctx->GetU64(A1) + ctx->GetU64(ZERO));
            // a2 was copied from a1 in the delay slot, so both paths see the caller's a1 in a2.
            if (!_cond) {
            // 00193120	jal $00186d88
            ctx->SetU64(RA, 0x00193128UL);
            // 00193124	daddu $a1,$v0,$zero
            ctx->SetU64(A1, ctx->GetU64(V0) + ctx->GetU64(ZERO));
            // v0 is left as the callee set it; this path returns right after without touching v0.
            sub_00186D88(ctx, ram);
            // 00193128	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 0019312c	jr $ra
            // 00193130	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
            }
            // 00193134	ldl $v1,0x7($a2)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(A2) + 7));
            // 00193138	ldr $v1,0x0($a2)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(A2)));
            // 0019313c	lw $a0,0x8($a2)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(A2) + 8)));
            // 00193140	sdl $v1,0x5b($v0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(V0) + 91));
            // 00193144	sdr $v1,0x54($v0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(V0) + 84));
            // 00193148	sw $a0,0x5c($v0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(V0) + 92), (uint)ctx->GetU32(A0));
            // 0019314c	ldl $v1,0x13($a2)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(A2) + 19));
            // 00193150	ldr $v1,0xc($a2)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(A2) + 12));
            // 00193154	lw $a0,0x14($a2)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(A2) + 20)));
            // 00193158	sdl $v1,0x67($v0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(V0) + 103));
            // 0019315c	sdr $v1,0x60($v0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(V0) + 96));
            // 00193160	sw $a0,0x68($v0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(V0) + 104), (uint)ctx->GetU32(A0));
            // 00193164	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 00193168	jr $ra
            // 0019316c	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Passes a0 + 84, which is object+0x54, the same offset sub_00193108 writes into, to
        /// sub_003C5AA0.
        /// </summary>
        public static void sub_00193170(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193170, ctx, ram)) return;
            // 00193170	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 00193174	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 00193178	jal $003c5aa0
            ctx->SetU64(RA, 0x00193180UL);
            // 0019317c	addiu $a0,$a0,0x54
            ctx->SetS32(A0, ctx->GetS32(A0) + 84);
            sub_003C5AA0(ctx, ram);
            // 00193180	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 00193184	jr $ra
            // 00193188	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            // 0019318c	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Calls sub_00186B70 with a0 = the word at +0x1c and a1 = the object, only when that word
        /// is nonzero. A zero word skips the call and returns directly.
        /// </summary>
        public static void sub_00193190(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193190, ctx, ram)) return;
            // 00193190	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 00193194	daddu $a1,$a0,$zero
            ctx->SetU64(A1, ctx->GetU64(A0) + ctx->GetU64(ZERO));
            // 00193198	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 0019319c	lw $a0,0x1c($a1)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(A1) + 28)));
            // 001931a0	beq $a0,$zero,0x001931b4
            bool _cond = ctx->GetU64(A0) == (uint)0;
            // 001931a4	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // RA was already reloaded in the delay slot for the skip path. The call overwrites it,
            // so it is reloaded again after the call.
            if (!_cond) {
            // 001931a8	jal $00186b70
            ctx->SetU64(RA, 0x001931b0UL);
            // 001931ac	nop
            sub_00186B70(ctx, ram);
            // 001931b0	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            }
            // 001931b4	jr $ra
            // 001931b8	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// The delay-slot load means the callee receives the word at +0x1c of the object, not the
        /// object itself.
        /// </summary>
        public static void sub_001931C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1931c8, ctx, ram)) return;
            // 001931c8	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 001931cc	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 001931d0	jal $00196aa8
            ctx->SetU64(RA, 0x001931d8UL);
            // 001931d4	lw $a0,0x1c($a0)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(A0) + 28)));
            sub_00196AA8(ctx, ram);
            // 001931d8	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 001931dc	jr $ra
            // 001931e0	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            // 001931e4	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Stores 0x4B3500 at object+0x18 and 0x4B2EA0 (0x4B0000 + 11936) at object+0, then runs
        /// sub_00193000 with the caller's a1. sub_00193000 rewrites both of those words.
        /// </summary>
        public static void sub_001931E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1931e8, ctx, ram)) return;
            // 001931e8	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 001931ec	lui $v0,%hi(D_004B3A80)
            ctx->SetS32(V0, 4915200);
            // 001931f0	lui $v1,%hi(D_004B3A80)
            ctx->SetS32(V1, 4915200);
            // 001931f4	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 001931f8	addiu $v0,$v0,13568
            ctx->SetS32(V0, ctx->GetS32(V0) + 13568);
            // 001931fc	addiu $v1,$v1,11936
            ctx->SetS32(V1, ctx->GetS32(V1) + 11936);
            // 00193200	sw $v0,0x18($a0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(A0) + 24), (uint)ctx->GetU32(V0));
            // 00193204	jal $00193000
            ctx->SetU64(RA, 0x0019320c);
            // 00193208	sw $v1,0x0($a0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(A0)), (uint)ctx->GetU32(V1));
            sub_00193000(ctx, ram);
            // 0019320c	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 00193210	jr $ra
            // 00193214	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Calls sub_003C03B0 with 200, then runs sub_00193338 on the pointer it returned. The
        /// caller gets back v0 as sub_00193338 leaves it, which is that same pointer.
        /// </summary>
        public static void sub_00193218(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193218, ctx, ram)) return;
            // 00193218	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 0019321c	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 00193220	jal $003c03b0
            ctx->SetU64(RA, 0x00193228UL);
            // 00193224	addiu $a0,$zero,0xc8
            ctx->SetS32(A0, 200);
            sub_003C03B0(ctx, ram);
            // 00193228	jal $00193338
            ctx->SetU64(RA, 0x00193230);
            // 0019322c	daddu $a0,$v0,$zero
            ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(ZERO));
            sub_00193338(ctx, ram);
            // 00193230	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 00193234	jr $ra
            // 00193238	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            // 0019323c	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Forwards a0 unchanged to sub_00193338; v0 on return is that function's result.
        /// </summary>
        public static void sub_00193240(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193240, ctx, ram)) return;
            // 00193240	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 00193244	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 00193248	jal $00193338
            ctx->SetU64(RA, 0x00193250);
            sub_00193338(ctx, ram);
            // 00193250	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 00193254	jr $ra
            // 00193258	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            // 0019325c	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Same as sub_001931E8, except that a1 is forced to 2. Bit 0 is clear, so sub_00193000
        /// skips its sub_003C0480 call.
        /// </summary>
        public static void sub_00193260(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193260, ctx, ram)) return;
            // 00193260	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 00193264	lui $v0,%hi(D_004B3A80)
            ctx->SetS32(V0, 4915200);
            // 00193268	lui $v1,%hi(D_004B3A80)
            ctx->SetS32(V1, 4915200);
            // 0019326c	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // 00193270	addiu $v0,$v0,13568
            ctx->SetS32(V0, ctx->GetS32(V0) + 13568);
            // 00193274	addiu $v1,$v1,11936
            ctx->SetS32(V1, ctx->GetS32(V1) + 11936);
            // 00193278	sw $v0,0x18($a0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(A0) + 24), (uint)ctx->GetU32(V0));
            // 0019327c	addiu $a1,$zero,0x2
            ctx->SetS32(A1, 2);
            // 00193280	jal $00193000
            ctx->SetU64(RA, 0x00193288);
            // 00193284	sw $v1,0x0($a0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(A0)), (uint)ctx->GetU32(V1));
            sub_00193000(ctx, ram);
            // 00193288	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 0019328c	jr $ra
            // 00193290	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            // 00193294	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// A zero a0 returns without any call. Otherwise it calls through the table at object+0:
        /// the halfword at +0x30 adjusts the object pointer and the word at +0x34 is the target,
        /// with a1 = 3.
        /// </summary>
        public static void sub_00193298(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193298, ctx, ram)) return;
            // 00193298	addiu $sp,$sp,-0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 0019329c	daddu $a2,$a0,$zero
            ctx->SetU64(A2, ctx->GetU64(A0) + ctx->GetU64(ZERO));
            // 001932a0	beq $a2,$zero,0x001932c0
            bool _cond = ctx->GetU64(A2) == (uint)0;
            // 001932a4	sd $ra,0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP)), ctx->GetU64(RA));
            // The RA save sits in the branch delay slot, so it happens on both paths. The epilogue
            // reload relies on that.
            if (!_cond) {
            // 001932a8	lw $v0,0x0($a2)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(A2))));
            // 001932ac	addiu $a1,$zero,0x3
            ctx->SetS32(A1, 3);
            // 001932b0	lh $a0,0x30($v0)
            ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(V0) + 48)));
            // 001932b4	lw $v1,0x34($v0)
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(V0) + 52)));
            // 001932b8	jalr $v1
            {
                uint _t = (uint)ctx->GetU32(V1);
                ctx->SetU64(RA, 0x001932c0UL);
                // 001932bc	addu $a0,$a2,$a0
                ctx->SetS32(A0, ctx->GetS32(A2) + ctx->GetS32(A0));
                // The callee's a0 is the object plus the sign-extended halfword at table+0x30.
                RuntimeDispatcher.CallIndirect(_t, ctx, ram);
            }
            }
            // 001932c0	ld $ra,0x0($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP))));
            // 001932c4	jr $ra
            // 001932c8	addiu $sp,$sp,0x10
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            // 001932cc	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Leaf function with no frame. It returns through the caller's RA unchanged and leaves its
        /// result only in v0.
        /// </summary>
        public static void sub_001932D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1932d0, ctx, ram)) return;
            // 001932d0	lui $v0,0x5c08
            ctx->SetS32(V0, 6029312);
            // 001932d4	addiu $v0,$v0,-32680
            ctx->SetS32(V0, ctx->GetS32(V0) + -32680);
            // 001932d8	jr $ra
            // 001932dc	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Leaf read with no frame. lw sign-extends the loaded word into v0.
        /// </summary>
        public static void sub_001932E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1932e0, ctx, ram)) return;
            // 001932e0	lui $v1,0x5c08
            ctx->SetS32(V1, 6029312);
            // 001932e4	lw $v0,-32644($v1)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(V1) + 4294934628)));
            // 001932e8	jr $ra
            // 001932ec	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        public static void sub_001932F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1932f0, ctx, ram)) return;
            // 001932f0	lui $v1,0x5c08
            ctx->SetS32(V1, 6029312);
            // 001932f4	lw $v0,-32640($v1)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(V1) + 4294934632)));
            // 001932f8	jr $ra
            // 001932fc	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// lhu zero-extends, so v0 ends up holding a value from 0 to 65535.
        /// </summary>
        public static void sub_00193300(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193300, ctx, ram)) return;
            // 00193300	lui $v1,0x5c08
            ctx->SetS32(V1, 6029312);
            // 00193304	lhu $v0,-32636($v1)
            ctx->SetZ32(V0, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(V1) + 4294934636)));
            // 00193308	jr $ra
            // 0019330c	nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Initializes the object in a0 and returns it in v0. It first calls sub_0017C688, then
        /// stores 0x4B3500 at +0x18 and 0x4B2528 (0x4B0000 + 9512) at +0. It zeroes +0xB0..+0xBB,
        /// writes the two FPU bit patterns at +0xBC and +0xC0 and 1 at +0xC4, and calls
        /// sub_0017D510.
        /// </summary>
        public static void sub_00193338(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x193338, ctx, ram)) return;
            // 00193338	addiu $sp,$sp,-0x30
            ctx->SetS32(SP, ctx->GetS32(SP) + -48);
            // 0019333c	sq $s0,0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(SP) + 32), ctx->GetVec(S0));
            // 00193340	sd $ra,0x10($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(SP) + 16), ctx->GetU64(RA));
            // 00193344	jal $0017c688
            ctx->SetU64(RA, 0x0019334cUL);
            // 00193348	daddu $s0,$a0,$zero
            ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(ZERO));
            // The v0 from sub_0017C688 is overwritten before use; only the object pointer kept in
            // s0 carries forward.
            sub_0017C688(ctx, ram);
            // 0019334c	lui $v1,%hi(D_004B3A80)
            ctx->SetS32(V1, 4915200);
            // 00193350	lui $v0,%hi(D_004B3A80)
            ctx->SetS32(V0, 4915200);
            // 00193354	sw $zero,0x8($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(SP) + 8), (uint)ctx->GetU32(ZERO));
            // 00193358	addiu $v1,$v1,13568
            ctx->SetS32(V1, ctx->GetS32(V1) + 13568);
            // 0019335c	sw $zero,0x4($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(SP) + 4), (uint)ctx->GetU32(ZERO));
            // 00193360	addiu $v0,$v0,9512
            ctx->SetS32(V0, ctx->GetS32(V0) + 9512);
            // 00193364	sw $zero,0x0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(SP)), (uint)ctx->GetU32(ZERO));
            // 00193368	addiu $a1,$zero,0x1
            ctx->SetS32(A1, 1);
            // 0019336c	sw $v1,0x18($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S0) + 24), (uint)ctx->GetU32(V1));
            // 00193370	daddu $a0,$s0,$zero
            ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(ZERO));
            // 00193374	sw $v0,0x0($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S0)), (uint)ctx->GetU32(V0));
            // 00193378	lui $at,0x4120
            ctx->SetS32(AT, 1092616192);
            // 0019337c	mtc1 $at,$f0
            ctx->SetFpuBits(0, (uint)ctx->GetU32(AT));
            // 00193380	lui $at,0x41a0
            ctx->SetS32(AT, 1101004800);
            // 00193384	mtc1 $at,$f1
            ctx->SetFpuBits(1, (uint)ctx->GetU32(AT));
            // 00193388	ldl $v0,0x7($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(SP) + 7));
            // 0019338c	ldr $v0,0x0($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(SP)));
            // 00193390	lw $v1,0x8($sp)
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(SP) + 8)));
            // 00193394	sdl $v0,0xb7($s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(S0) + 183));
            // 00193398	sdr $v0,0xb0($s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(S0) + 176));
            // 0019339c	sw $v1,0xb8($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S0) + 184), (uint)ctx->GetU32(V1));
            // 001933a0	swc1 $f0,0xbc($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S0) + 188), (uint)((uint)ctx->GetFpuBits(0)));
            // 001933a4	swc1 $f1,0xc0($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S0) + 192), (uint)((uint)ctx->GetFpuBits(1)));
            // 001933a8	jal $0017d510
            ctx->SetU64(RA, 0x001933b0UL);
            // 001933ac	sw $a1,0xc4($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(S0) + 196), (uint)ctx->GetU32(A1));
            // The +0xC4 store in the delay slot has already run. a1 = 1, a0 = the object, and
            // f0/f1 still hold the two stored bit patterns when the callee starts.
            sub_0017D510(ctx, ram);
            // 001933b0	daddu $v0,$s0,$zero
            ctx->SetU64(V0, ctx->GetU64(S0) + ctx->GetU64(ZERO));
            // 001933b4	ld $ra,0x10($sp)
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(SP) + 16)));
            // 001933b8	lq $s0,0x20($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(SP) + 32)));
            // 001933bc	jr $ra
            // 001933c0	addiu $sp,$sp,0x30
            ctx->SetS32(SP, ctx->GetS32(SP) + 48);
            // v0 was set to the object from s0 before s0 was restored, so the caller receives the
            // pointer it passed in.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

    }
}
