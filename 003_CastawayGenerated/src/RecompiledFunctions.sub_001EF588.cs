using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>
    /// Source=ELF Function=sub_001EF588 EntryAddress=0x001EF588
    /// </summary>
    public static unsafe void sub_001EF588(CpuContext* ctx, byte* ram)
    {
        // 2028936 is this routine's entry address 0x001EF588. When CheckEntry returns true nothing
        // below runs, so no frame is pushed and no slot is cleared.
        if (RuntimeDispatcher.CheckEntry(2028936u, ctx, ram)) {
            return;
        }
        // This is a 160-byte frame. $ra sits at +0, then $s8, $s7, $s6, $s5, $s4, $s3, $s2 and $s1
        // in 16-byte slots from +16, ending with $s0 at +144. Each slot holds the full 128-bit
        // register.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // _lui $v0, 0x0051
        ctx->SetS32(2, 5308416);
        // Each callee-saved register is stored before the lui that overwrites it. Moving a store
        // below its lui would save the new value and give the caller a wrong register on return.
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96U)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80U)), ctx->GetVec(20));
        // _lui $s3, 0x0051
        ctx->SetS32(19, 5308416);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64U)), ctx->GetVec(21));
        // _lui $s4, 0x0051
        ctx->SetS32(20, 5308416);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48U)), ctx->GetVec(22));
        // _lui $s5, 0x0049
        ctx->SetS32(21, 4784128);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32U)), ctx->GetVec(23));
        // _addu $s6, $v0, $zero
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16U)), ctx->GetVec(30));
        // _lui $s7, 0x0051
        ctx->SetS32(23, 5308416);
        // _lw $v1, -22892($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 4294944404u)))));
        // _lui $s8, 0x0051
        ctx->SetS32(30, 5308416);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 144U)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128U)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112U)), ctx->GetVec(18));
        // The slot at $v0-22892 is 0x0050A694 (0x00510000 + 0xFFFFA694 wraps mod 2^32). When it is
        // zero, the whole list block is skipped, including zeroing that slot.
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        if (!b) {
            // _lw $v0, 8($v1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8U)))));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            // _lw $s1, -22892($s6) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(22) + 4294944404u)))));
            if (!c) {
                // _lw $v0, 0($v1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3))))));
                bool d = ctx->GetU64(2) == ctx->GetU64(0);
                // _lui $s0, 0x0051
                ctx->SetS32(16, 5308416);
                // A nonzero word at object+0 is cleared first. The handler at 0x005108F0 is
                // released only on this path, and that slot is zeroed only when it was nonzero.
                if (!d) {
                    // _sw $zero, 0($v1) [UNCONDITIONAL]
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3))), ((uint)(0)));
                    // _lw $a0, 2288($s0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + 2288U)))));
                    bool e = ctx->GetU64(4) == ctx->GetU64(0);
                    // _lw $s1, -22892($s6) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(22) + 4294944404u)))));
                    if (!e) {
                        // _jal 0x001e9440
                        ctx->SetU64(31, 2029064ul);
                        sub_001E9440(ctx, ram);
                        // _lw $a2, 2288($s0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + 2288U)))));
                        // This tests the value re-read from 0x005108F0 after sub_001E9440, since
                        // that call may have changed the slot.
                        bool f = ctx->GetU64(6) == ctx->GetU64(0);
                        // _addiu $a1, $zero, 3
                        ctx->SetS32(5, 3);
                        // This object keeps its table pointer at +112.
                        if (!f) {
                            // _lw $v0, 112($a2) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + 112U)))));
                            // _lh $a0, 8($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 8U))));
                            // _lw $v1, 12($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 12U)))));
                            // The target is taken from $v1 before the delay-slot add builds $a0.
                            // The handler receives the object plus the signed halfword at table+8,
                            // and 3 in $a1.
                            uint g = ((uint)(ctx->GetU32(3)));
                            // _jalr $ra, $v1
                            ctx->SetU64(31, 2029096ul);
                            // _add $a0, $a2, $a0 [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                            ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(g, ctx, ram);
                        }
                        // _sw $zero, 2288($s0) [UNCONDITIONAL]
                        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + 2288U)), ((uint)(0)));
                        // _lw $s1, -22892($s6) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(22) + 4294944404u)))));
                        // _lui $s3, 0x0051
                        ctx->SetS32(19, 5308416);
                        // _lui $s4, 0x0051
                        ctx->SetS32(20, 5308416);
                        // _lui $s5, 0x0049
                        ctx->SetS32(21, 4784128);
                        // _lui $s7, 0x0051
                        ctx->SetS32(23, 5308416);
                    }
                }
            }
            // $s1 was re-read from 0x0050A694 on every path above, so it reflects any change made
            // by the earlier release.
            bool h = ctx->GetU64(17) == ctx->GetU64(0);
            // _lui $s8, 0x0051
            ctx->SetS32(30, 5308416);
            if (!h) {
                // _lw $v0, 8($s1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + 8U)))));
                // When the +8 word is zero, the object at +4 is not released and neither +4 nor
                // 0x005108F4 is cleared. Only the first link is loaded.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    // _lw $s0, 24($s1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + 24U)))));
                } else {
                    // _lw $a2, 4($s1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + 4U)))));
                    bool i = ctx->GetU64(6) == ctx->GetU64(0);
                    // _addiu $a1, $zero, 3
                    ctx->SetS32(5, 3);
                    // The object at $s1+4 keeps its table pointer at +0.
                    if (!i) {
                        // _lw $v0, 0($a2) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6))))));
                        // _lh $a0, 8($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 8U))));
                        // _lw $v1, 12($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 12U)))));
                        uint j = ((uint)(ctx->GetU32(3)));
                        // _jalr $ra, $v1
                        ctx->SetU64(31, 2029172ul);
                        // _add $a0, $a2, $a0 [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(j, ctx, ram);
                    }
                    // _lui $v0, 0x0051
                    ctx->SetS32(2, 5308416);
                    // _sw $zero, 2292($v0) [UNCONDITIONAL]
                    Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 2292U)), ((uint)(0)));
                    // _sw $zero, 4($s1) [UNCONDITIONAL]
                    Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + 4U)), ((uint)(0)));
                    // _lw $s0, 24($s1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + 24U)))));
                }
                // _addiu $s2, $s1, 24
                ctx->SetS32(18, (int)((ctx->GetS32(17)) + (24)));
                // _lui $s3, 0x0051
                ctx->SetS32(19, 5308416);
                // _lui $s4, 0x0051
                ctx->SetS32(20, 5308416);
                // _lui $s5, 0x0049
                ctx->SetS32(21, 4784128);
                // _lui $s7, 0x0051
                ctx->SetS32(23, 5308416);
                // $s0 holds the first link from $s1+24. When it already points back to $s1+24 the
                // list is empty and the loop is skipped.
                bool k = ctx->GetU64(16) == ctx->GetU64(18);
                // _lui $s8, 0x0051
                ctx->SetS32(30, 5308416);
                if (!k) {
                    // _addu $a0, $s0, $zero [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    bool m;
                    // The next link is read from the current node before sub_003C0540 runs on it,
                    // so the walk never reads a node after that call has handled it. A zero node
                    // is not passed to the call.
                    do {
                        bool l = ctx->GetU64(4) == ctx->GetU64(0);
                        // _lw $s0, 0($s0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16))))));
                        if (!l) {
                            // _jal 0x003c0540
                            ctx->SetU64(31, 2029240ul);
                            sub_003C0540(ctx, ram);
                        }
                        // The list is circular, with its head embedded at $s1+24 ($s2). The walk
                        // stops when a link leads back to that head.
                        m = !(ctx->GetU64(16) == ctx->GetU64(18));
                        // _addu $a0, $s0, $zero [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    } while (m);
                }
                // _jal 0x003c0480
                ctx->SetU64(31, 2029256ul);
                // _addu $a0, $s1, $zero [MUST_KEEP_AFTER_BRANCH_V2(skip)]
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // After the walk, $s1 itself goes to sub_003C0480.
                sub_003C0480(ctx, ram);
            }
            // _sw $zero, -22892($s6)
            Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(22) + 4294944404u)), ((uint)(0)));
        }
        // _lw $a2, -22860($s3)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(19) + 4294944436U)))));
        // Each remaining slot follows one pattern: load it, call its handler with $a1 = 3 if it is
        // nonzero, then zero it. The zeroing store comes after the handler call, so the handler
        // still sees its slot set. This slot is 0x0050A6B4 (0x00510000 - 22860).
        bool n = ctx->GetU64(6) == ctx->GetU64(0);
        // _addiu $a1, $zero, 3
        ctx->SetS32(5, 3);
        if (!n) {
            // _lw $v0, 12($a2) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + 12U)))));
            // _lh $a0, 8($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 8U))));
            // _lw $v1, 12($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 12U)))));
            uint o = ((uint)(ctx->GetU32(3)));
            // _jalr $ra, $v1
            ctx->SetU64(31, 2029292ul);
            // _add $a0, $a2, $a0 [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(o, ctx, ram);
        }
        // _lw $a2, -22868($s4)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(20) + 4294944428U)))));
        bool p = ctx->GetU64(6) == ctx->GetU64(0);
        // _sw $zero, -22860($s3)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(19) + 4294944436U)), ((uint)(0)));
        // This object's table pointer sits at +8684, not +12.
        if (!p) {
            // _lw $v0, 8684($a2) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + 8684U)))));
            // _addiu $a1, $zero, 3
            ctx->SetS32(5, 3);
            // _lh $a0, 8($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 8U))));
            // _lw $v1, 12($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 12U)))));
            uint q = ((uint)(ctx->GetU32(3)));
            // _jalr $ra, $v1
            ctx->SetU64(31, 2029328ul);
            // _add $a0, $a2, $a0 [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(q, ctx, ram);
        }
        // _lw $a2, 9400($s5)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(21) + 9400U)))));
        // This slot uses the 0x00490000 base, giving 0x004924B8.
        bool r = ctx->GetU64(6) == ctx->GetU64(0);
        // _sw $zero, -22868($s4)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(20) + 4294944428U)), ((uint)(0)));
        if (!r) {
            // _lw $v0, 12($a2) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + 12U)))));
            // _addiu $a1, $zero, 3
            ctx->SetS32(5, 3);
            // _lh $a0, 8($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 8U))));
            // _lw $v1, 12($v0) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + 12U)))));
            uint s = ((uint)(ctx->GetU32(3)));
            // _jalr $ra, $v1
            ctx->SetU64(31, 2029364ul);
            // _add $a0, $a2, $a0 [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(s, ctx, ram);
        }
        // _lw $a0, -22876($s7)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(23) + 4294944420U)))));
        bool t = ctx->GetU64(4) == ctx->GetU64(0);
        // _sw $zero, 9400($s5)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(21) + 9400U)), ((uint)(0)));
        // This slot is passed straight to sub_00352578 with $a1 = 3 instead of going through a
        // table.
        if (!t) {
            // _jal 0x00352578
            ctx->SetU64(31, 2029384ul);
            // _addiu $a1, $zero, 3
            ctx->SetS32(5, 3);
            sub_00352578(ctx, ram);
        }
        // _lw $a2, -22884($s8)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(30) + 4294944412U)))));
        bool u = ctx->GetU64(6) == ctx->GetU64(0);
        // _sw $zero, -22876($s7)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(23) + 4294944420U)), ((uint)(0)));
        // Here the table is at object+16, and the signed adjustment is added to object+4 rather
        // than to the object itself.
        if (!u) {
            // _lw $v1, 16($a2) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + 16U)))));
            // _addiu $a1, $zero, 3
            ctx->SetS32(5, 3);
            // _addiu $a2, $a2, 4
            ctx->SetS32(6, (int)((ctx->GetS32(6)) + (4)));
            // _lh $a0, 8($v1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(3) + 8U))));
            // _lw $v0, 12($v1) [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(3) + 12U)))));
            uint v = ((uint)(ctx->GetU32(2)));
            // _jalr $ra, $v0
            ctx->SetU64(31, 2029424ul);
            // _add $a0, $a2, $a0 [MUST_KEEP_AFTER_BRANCH_V2(skip)]
            ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(v, ctx, ram);
        }
        // _sw $zero, -22884($s8)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(30) + 4294944412U)), ((uint)(0)));
        // The restores use the same offsets as the saves. $sp is raised by 160 only after all
        // loads, because they address through $sp.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144U)))));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128U)))));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112U)))));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96U)))));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80U)))));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64U)))));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48U)))));
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32U)))));
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16U)))));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29))))));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // This returns to the restored $ra. The values put in $ra before each inner call are the
        // address after that call and its delay slot.
        RuntimeDispatcher.OnReturn(ctx, ((uint)(ctx->GetU32(31))));
    }
}
