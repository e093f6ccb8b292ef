using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated PS2 function recompilations.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_00412400 -- PS2: 0x00412400
    /// calls: sub_0040DD78
    /// </summary>
    public static void sub_00412400(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing in the body runs and no frame is pushed. The
        // routine takes an object in $a0 and calls sub_0040DD78 once per entry of the table at
        // $a0+0x48. The count is the table's first word, or the word at +4 when the first word is
        // zero. A null table pointer skips the loop.
        if (RuntimeDispatcher.CheckEntry(0x00412400, ctx, ram)) return; // entry:0x00412400

        // ADDIU: addiu $sp, $sp, -0x0050
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFB0)); // 0x00412400

        // { SQ: sq $s1, 0x0030($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17)); // 0x00412404

        // { SQ: sq $s0, 0x0040($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16)); // 0x00412408

        // ADDU: addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)(long)0x0000000000000000L); // 0x0041240C

        // { SQ: sq $s2, 0x0020($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18)); // 0x00412410

        // { SQ: sq $s3, 0x0010($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19)); // 0x00412414

        // { SD: sd $ra, 0x0000($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31)); // 0x00412418

        // LW: lw $v1, 0x0048($s1)
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x48u)); // 0x0041241C

        // LQ: lq $s0, 0x0040($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));

        // beq $v1, $zero
        if ((ulong)ctx->GetS64(3) != 0)
        {
            // LW: lw $v0, 0x0000($v1)
            ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

            // ADDU: addu $s2, $v0, $zero
            ctx->SetU64(18, ctx->GetU64(2) + (ulong)(long)0x0000000000000000L);

            // bne $v0, $zero
            if ((ulong)ctx->GetS64(2) == 0)
            {
                // LW: lw $s2, 0x0004($v1)
                ctx->SetS32(18, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            }

            // ADDU: addu $s0, $zero, $zero
            ctx->SetU64(16, (ulong)(long)0x0000000000000000L + (ulong)(long)0x0000000000000000L);

            // blez $s2
            if (ctx->GetS64(18) > 0)
            {
                // ADDIU: addiu $s3, $zero, 0x0014
                ctx->SetS32(19, 20);

                // LW: lw $v1, 0x0048($s1)
                ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x48u));
                // Each pass re-reads the table base from $s1+0x48, so the callee may change it
                // between passes. When the header word is nonzero the entries start at +4; when it
                // is zero they start at +20. The entry for index i is at base+step+i*4: i=2 gives
                // base+12 with a nonzero header and base+28 with a zero one.
                while (true)
                {
                    // ADDIU: addiu $v0, $zero, 0x0004
                    ctx->SetS32(2, 4);

                    // SLL: sll $a3, $s0, 2
                    ctx->SetS32(7, (int)(uint)(ctx->GetU32(16) << 2));

                    // ADDU: addu $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

                    // LW: lw $a1, 0x0000($v1)
                    ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

                    // ADDIU: addiu $a2, $zero, 0x0001
                    ctx->SetS32(6, 1);

                    // ADDIU: addiu $s0, $s0, 0x0001
                    ctx->SetS32(16, ctx->GetS32(16) + 1);

                    // MOVZ: movz $v0, $s3, $a1
                    if (ctx->GetU64(5) == 0)
                    {
                        // This mirrors movz, so the step becomes 20 only when the header word in
                        // $a1 is zero and otherwise stays 4.
                        ctx->SetU64(2, ctx->GetU64(19));
                    }

                    // ADDU: addu $v1, $v1, $v0
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

                    // ADDU: addu $a3, $a3, $v1
                    ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(3));

                    // The return address 0x00412474 is set before the call. The load into $a1 that
                    // follows replaces the header word with the table entry, so the callee
                    // receives ($s1, entry, 1, entry address).
                    ctx->SetU64(31, 4269172ul);

                    // LW: lw $a1, 0x0000($a3)
                    ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x0000u));

                    // jal 0x0040DD78
                    sub_0040DD78(ctx, ram);

                    // SLT: slt $v0, $s0, $s2
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);

                    // The exit test comes after the call, so the body always runs at least once.
                    // The blez guard above keeps a count of zero or less from entering the loop; a
                    // count read as a negative 32-bit value skips it too.
                    if ((ulong)ctx->GetS64(2) == 0) break;

                    // LW: lw $v1, 0x0048($s1)
                    ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x48u));
                }
            }

            // LQ: lq $s0, 0x0040($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        }

        // Lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); // 0x00412488

        // Lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); // 0x0041248C

        // Lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); // 0x00412490

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u)); // 0x00412494

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x50); // 0x00412498
        // The 0x50 frame holds $ra at 0, $s3 at 0x10, $s2 at 0x20, $s1 at 0x30 and $s0 at 0x40.
        // $s0 is reloaded earlier on both paths, so the epilogue restores only $s1 to $s3.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0041249C
    }

    /// <summary>
    /// sub_004124A0 -- PS2: 0x004124A0
    /// FUNC: sub_004124A0
    /// calls: sub_00412B08, sub_0040D9C0
    /// </summary>
    public static void sub_004124A0(CpuContext* ctx, byte* ram)
    {
        // This calls sub_00412B08(caller's $a1, 1) and passes its result as $a1 to sub_0040D9C0,
        // with the caller's $a0 kept in $s0.
        if (RuntimeDispatcher.CheckEntry(0x004124A0, ctx, ram)) return; // entry:0x004124A0

        // ADDIU: addiu $sp, $sp, -0x0020
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0)); // 0x004124A0

        // { SQ: sq $s0, 0x0010($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16)); // 0x004124A4

        // ADDU: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(long)0x0000000000000000L); // 0x004124A8

        // { SD: sd $ra, 0x0000($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31)); // 0x004124AC

        // ADDU: addu $a0, $a1, $zero
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)(long)0x0000000000000000L); // 0x004124B0

        // The return address is 0x004124BC. $a1=1 is set after it to stand in for the delay slot.
        ctx->SetU64(31, 4269244ul); // 0x004124B4

        // ADDIU
        ctx->SetS32(5, 1); // 0x004124B8

        // jal 0x00412B08
        sub_00412B08(ctx, ram); // 0x004124BC

        // ADDU: addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L); // 0x004124C0

        // The return address is 0x004124C8. $a1 takes the $v0 result of sub_00412B08.
        ctx->SetU64(31, 4269256ul); // 0x004124C4

        // ADDU: addu $a1, $v0, $zero
        ctx->SetU64(5, ctx->GetU64(2) + (ulong)(long)0x0000000000000000L); // 0x004124C8

        // jal 0x0040D9C0
        sub_0040D9C0(ctx, ram); // 0x004124CC

        // Lq
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); // 0x004124D0

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u)); // 0x004124D4

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x20); // 0x004124D8
        // The 0x20 frame holds $ra at 0 and $s0 at 0x10.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x004124DC
    }

    /// <summary>
    /// sub_004124D8 -- PS2: 0x004124D8
    /// FUNC: sub_004124D8
    /// </summary>
    public static void sub_004124D8(CpuContext* ctx, byte* ram)
    {
        // $v0 plus the sign-extended -0x798C reaches 0x005A8674, where a global object pointer
        // lives. The arguments shift up one register: $a1 to $a3 and $t0 receive the caller's $a0
        // to $a3, with $t1=1 and $t2=0.
        if (RuntimeDispatcher.CheckEntry(0x004124D8, ctx, ram)) return; // entry:0x004124D8

        // ADDIU: addiu $sp, $sp, -0x0010
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)); // 0x004124D8

        // LUI: lui $v0, 0x005b
        ctx->SetS32(2, unchecked((int)0x005B0000)); // 0x004124DC

        // { SD: sd $ra, 0x0000($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31)); // 0x004124E0

        // ADDU: addu $t1, $a1, $zero
        ctx->SetU64(9, ctx->GetU64(5) + (ulong)(long)0x0000000000000000L); // 0x004124E4

        // LW: lw $t2, -0x798c($v0)
        ctx->SetS32(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)0xFFFF8674u))); // 0x004124E8

        // ADDU: addu $a1, $a0, $zero
        ctx->SetU64(5, ctx->GetU64(4) + (ulong)(long)0x0000000000000000L); // 0x004124EC

        // ADDU: addu $v0, $a2, $zero
        ctx->SetU64(2, ctx->GetU64(6) + (ulong)(long)0x0000000000000000L);

        // ADDU: addu $t0, $a3, $zero
        ctx->SetU64(8, ctx->GetU64(7) + (ulong)(long)0x0000000000000000L);

        // LW: lw $v1, 0x0000($t2)
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0000u)); // 0x004124F8

        // ADDU: addu $a3, $v0, $zero
        ctx->SetU64(7, ctx->GetU64(2) + (ulong)(long)0x0000000000000000L);

        // ADDU: addu $a2, $t1, $zero
        ctx->SetU64(6, ctx->GetU64(9) + (ulong)(long)0x0000000000000000L);

        // LH: lh $a0, 0x0078($v1)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u)); // 0x00412504

        // ADDIU: addiu $t1, $zero, 0x0001
        ctx->SetS32(9, 1);

        // LW: lw $v0, 0x007c($v1)
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));

        // ADDU: addu $a0, $t2, $a0
        ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));

        // The return address is 0x0041251C. The clearing of $t2 that follows still takes effect
        // before the jump.
        ctx->SetU64(31, 4269340ul); // 0x00412514

        // ADDU: addu $t2, $zero, $zero
        ctx->SetU64(10, (ulong)(long)0x0000000000000000L + (ulong)(long)0x0000000000000000L); // 0x00412518
        // This calls the function at +0x7C of the global object's table, with $a0 set to the
        // object plus the signed halfword at +0x78. Nothing touches $v0 afterwards, so the
        // callee's result becomes this routine's result.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram); // 0x0041251C

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u)); // 0x0041251C

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x10); // 0x00412520
        // $sp moves back by 0x10 to match the entry adjustment.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x00412524
    }

    /// <summary>
    /// sub_00412528 -- PS2: 0x00412528
    /// FUNC: sub_00412528
    /// calls: sub_00412A80
    /// </summary>
    public static void sub_00412528(CpuContext* ctx, byte* ram)
    {
        // This first calls sub_00412A80($a0, $a1). If that returns zero, it calls entry 0x6C of
        // the global object at 0x005A8674. Only if that also returns zero does it call entry 0x24
        // of the table at $a0+0xD34 and then entry 0x64 of the global object. The zero path ends
        // with a second sub_00412A80 call, whose result is returned.
        if (RuntimeDispatcher.CheckEntry(0x00412528, ctx, ram)) return; // entry:0x00412528

        // ADDIU: addiu $sp, $sp, -0x0040
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)); // 0x00412528

        // { SQ: sq $s0, 0x0030($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16)); // 0x0041252C

        // { SQ: sq $s1, 0x0020($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));

        // ADDU: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(long)0x0000000000000000L);

        // { SQ: sq $s2, 0x0010($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));

        // { SD: sd $ra, 0x0000($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));

        // The return address is 0x00412548. Copying $a1 into $s1 stands in for the delay slot, so
        // the callee still receives the caller's $a0 and $a1.
        ctx->SetU64(31, 4269384ul);

        // ADDU: addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)(long)0x0000000000000000L);

        // jal 0x00412A80
        sub_00412A80(ctx, ram);

        // The test must be taken before $v0 is set to 1 below, because that move still runs
        // whichever way the branch goes. When sub_00412A80 returned nonzero, the routine skips all
        // further work and returns 1.
        bool resultIsZero = (ulong)ctx->GetS64(2) == 0;

        // ADDIU: addiu $v0, $zero, 0x0001
        ctx->SetS32(2, 1);

        // On this path $v0 ends as the second sub_00412A80 result rather than 1.
        if (resultIsZero)
        {
            // LUI: lui $s2, 0x005b
            ctx->SetS32(18, unchecked((int)0x005B0000));

            // ADDU: addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);

            // LW: lw $a3, -0x798c($s2)
            ctx->SetS32(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)0xFFFF8674u)));

            // ADDU: addu $a2, $s1, $zero
            ctx->SetU64(6, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

            // LW: lw $v1, 0x0000($a3)
            ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x0000u));

            // LH: lh $a0, 0x0068($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));

            // LW: lw $v0, 0x006c($v1)
            ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));

            // The return address is 0x00412574.
            ctx->SetU64(31, 4269428ul);

            // ADDU: addu $a0, $a3, $a0
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // The call receives $a0 = global object + signed halfword at +0x68, $a1 = $s0 and $a2
            // = $s1.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // A nonzero result skips both of the extra calls and goes straight to the second
            // sub_00412A80 call.
            if ((ulong)ctx->GetS64(2) != 0)
            {
                // ADDU: addu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);
            }
            else
            {
                // LW: lw $v1, 0x0d34($s0)
                ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0D34u));

                // ADDU: addu $a1, $s1, $zero
                ctx->SetU64(5, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

                // LH: lh $a0, 0x0020($v1)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u));

                // LW: lw $v0, 0x0024($v1)
                ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u));

                // The return address is 0x00412594.
                ctx->SetU64(31, 4269460ul);

                // ADDU: addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // This is entry +0x24 of the table stored at $s0+0xD34, with the adjustment at
                // +0x20 added to $s0 itself.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                // LW: lw $a3, -0x798c($s2)
                ctx->SetS32(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)0xFFFF8674u)));

                // ADDU: addu $a1, $s0, $zero
                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);

                // ADDU: addu $a2, $s1, $zero
                ctx->SetU64(6, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

                // LW: lw $v0, 0x0000($a3)
                ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x0000u));

                // LH: lh $a0, 0x0060($v0)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x60u));

                // LW: lw $v1, 0x0064($v0)
                ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x64u));

                // The return address is 0x004125B4. $s2 still holds 0x005B0000 here only because
                // the indirect callee preserves saved registers.
                ctx->SetU64(31, 4269492ul);

                // ADDU: addu $a0, $a3, $a0
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                // The callee receives $a1 = $s0 and $a2 = $s1, the same as the first global call,
                // but uses entry +0x64.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);

                // ADDU: addu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);
            }

            // The return address is 0x004125C0. Both branches leave $a0 = $s0 for this call.
            ctx->SetU64(31, 4269504ul);

            // ADDU: addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

            // jal 0x00412A80
            sub_00412A80(ctx, ram);
        }

        // Lq
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));

        // Lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));

        // Lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        // The 0x40 frame holds $ra at 0, $s2 at 0x10, $s1 at 0x20 and $s0 at 0x30.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004125D8 -- PS2: 0x004125D8
    /// FUNC: sub_004125D8
    /// calls: sub_00412B08, sub_00412A80
    /// </summary>
    public static void sub_004125D8(CpuContext* ctx, byte* ram)
    {
        // This runs the same sequence as sub_00412528, except that $a1 is first converted by
        // sub_00412B08($a1, 1) and the result is used in its place everywhere.
        if (RuntimeDispatcher.CheckEntry(0x004125D8, ctx, ram)) return; // entry:0x004125D8

        // ADDIU: addiu $sp, $sp, -0x0040
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)); // 0x004125D8

        // { SQ: sq $s0, 0x0030($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16)); // 0x004125DC

        // ADDU: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(long)0x0000000000000000L); // 0x004125E0

        // { SQ: sq $s1, 0x0020($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17)); // 0x004125E4

        // ADDU: addu $a0, $a1, $zero
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)(long)0x0000000000000000L);

        // { SQ: sq $s2, 0x0010($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18)); // 0x004125EC

        // { SD: sd $ra, 0x0000($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31)); // 0x004125F0

        // The return address is 0x004125FC. $a1=1 is set after it to stand in for the delay slot.
        ctx->SetU64(31, 4269564ul); // 0x004125F8

        // ADDIU: addiu $a1, $zero, 0x0001
        ctx->SetS32(5, 1); // 0x004125FC

        // jal 0x00412B08
        sub_00412B08(ctx, ram); // 0x00412600

        // ADDU: addu $s1, $v0, $zero
        ctx->SetU64(17, ctx->GetU64(2) + (ulong)(long)0x0000000000000000L);

        // ADDU: addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);

        // The return address is 0x0041260C.
        ctx->SetU64(31, 4269580ul); // 0x0041260C

        // ADDU: addu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

        // jal 0x00412A80
        sub_00412A80(ctx, ram);

        // The zero test must come before $v0 is overwritten with 1, which happens on both paths. A
        // nonzero result from sub_00412A80 makes the routine return 1 at once.
        bool resultIsZero = (ulong)ctx->GetS64(2) == 0;

        // ADDIU: addiu $v0, $zero, 0x0001
        ctx->SetS32(2, 1);

        // On this path $v0 ends as the second sub_00412A80 result rather than 1.
        if (resultIsZero)
        {
            // LUI: lui $s2, 0x005b
            ctx->SetS32(18, unchecked((int)0x005B0000));

            // ADDU: addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);

            // LW: lw $a3, -0x798c($s2)
            ctx->SetS32(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)0xFFFF8674u)));

            // ADDU: addu $a2, $s1, $zero
            ctx->SetU64(6, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

            // LW: lw $v1, 0x0000($a3)
            ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x0000u));

            // LH: lh $a0, 0x0068($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));

            // LW: lw $v0, 0x006c($v1)
            ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));

            // The return address is 0x00412638.
            ctx->SetU64(31, 4269624ul);

            // ADDU: addu $a0, $a3, $a0
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // The call receives $a0 = global object + signed halfword at +0x68, $a1 = $s0 and $a2
            // = the converted $s1.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // A nonzero result skips both of the extra calls.
            if ((ulong)ctx->GetS64(2) != 0)
            {
                // ADDU: addu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);
            }
            else
            {
                // LW: lw $v1, 0x0d34($s0)
                ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0D34u));

                // ADDU: addu $a1, $s1, $zero
                ctx->SetU64(5, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

                // LH: lh $a0, 0x0020($v1)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u));

                // LW: lw $v0, 0x0024($v1)
                ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u));

                // The return address is 0x00412658.
                ctx->SetU64(31, 4269656ul);

                // ADDU: addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // This is entry +0x24 of the table stored at $s0+0xD34.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                // LW: lw $a3, -0x798c($s2)
                ctx->SetS32(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)0xFFFF8674u)));

                // ADDU: addu $a1, $s0, $zero
                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);

                // ADDU: addu $a2, $s1, $zero
                ctx->SetU64(6, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

                // LW: lw $v0, 0x0000($a3)
                ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x0000u));

                // LH: lh $a0, 0x0060($v0)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x60u));

                // LW: lw $v1, 0x0064($v0)
                ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x64u));

                // The return address is 0x00412678. This relies on $s2 keeping 0x005B0000 across
                // the call.
                ctx->SetU64(31, 4269688ul);

                // ADDU: addu $a0, $a3, $a0
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                // This is entry +0x64 of the global object's table.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);

                // ADDU: addu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);
            }

            // The return address is 0x00412684.
            ctx->SetU64(31, 4269700ul);

            // ADDU: addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

            // jal 0x00412A80
            sub_00412A80(ctx, ram);
        }

        // Lq
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));

        // Lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));

        // Lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        // The 0x40 frame holds $ra at 0, $s2 at 0x10, $s1 at 0x20 and $s0 at 0x30.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004126A0 -- PS2: 0x004126A0
    /// FUNC: sub_004126A0
    /// calls: sub_004126C8
    /// </summary>
    public static void sub_004126A0(CpuContext* ctx, byte* ram)
    {
        // This forwards to sub_004126C8 with $a3 forced to 0 and $a0 to $a2 unchanged.
        if (RuntimeDispatcher.CheckEntry(0x004126A0, ctx, ram)) return; // entry:0x004126A0

        // ADDIU: addiu $sp, $sp, -0x0010
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)); // 0x004126A0

        // { SD: sd $ra, 0x0000($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31)); // 0x004126A4

        // ADDU: addu $a3, $zero, $zero
        ctx->SetU64(7, unchecked((ulong)(long)0x0000000000000000L)); // 0x004126A8

        // The return address is 0x004126B0.
        ctx->SetU64(31, 4269744ul); // 0x004126AC

        // jal 0x004126C8
        sub_004126C8(ctx, ram); // 0x004126B0

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u)); // 0x004126B4

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x10); // 0x004126B8
        // $sp moves back by 0x10 to match the entry adjustment.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x004126BC
    }

    /// <summary>
    /// sub_004126C0 -- PS2: 0x004126C0
    /// FUNC: sub_004126C0
    /// </summary>
    public static void sub_004126C0(CpuContext* ctx, byte* ram)
    {
        // There is no frame and no work; the routine returns straight to $ra.
        if (RuntimeDispatcher.CheckEntry(0x004126C0, ctx, ram)) return; // entry:0x004126C0

        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x004126C0
    }

    /// <summary>
    /// sub_004126C8 -- PS2: 0x004126C8
    /// FUNC: sub_004126C8
    /// calls: sub_0040E0D8, sub_00413300
    /// </summary>
    public static void sub_004126C8(CpuContext* ctx, byte* ram)
    {
        // This takes an object in $a0, a target in $a1, a value in $a2 and a flag in $a3, of which
        // only bit 0 is used. A null $a1 makes the routine only restore registers.
        if (RuntimeDispatcher.CheckEntry(0x004126C8, ctx, ram)) return; // entry:0x004126C8

        // ADDIU: addiu $sp, $sp, -0x0070
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF90)); // 0x004126C8

        // { SQ: sq $s0, 0x0060($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16)); // 0x004126CC

        // { SQ: sq $s1, 0x0050($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));

        // ADDU: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(long)0x0000000000000000L);

        // { SQ: sq $s2, 0x0040($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));

        // ADDU: addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)(long)0x0000000000000000L);

        // { SQ: sq $s4, 0x0020($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));

        // ADDU: addu $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(6) + (ulong)(long)0x0000000000000000L);

        // { SQ: sq $s3, 0x0030($sp) }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));

        // ADDU: addu $s4, $a3, $zero
        ctx->SetU64(20, ctx->GetU64(7) + (ulong)(long)0x0000000000000000L);

        // The null test is taken before $ra is saved, and it decides whether the whole body runs.
        bool isNull = (ulong)ctx->GetS64(17) == 0;

        // { SD: sd $ra, 0x0010($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));

        // beq $s1, $zero
        if (!isNull)
        {
            // { SW: sw $s0, 0x0000($sp) }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, (uint)ctx->GetU32(16));

            // LUI: lui $a1, 0xffff
            ctx->SetS32(5, unchecked((int)0xFFFF0000));

            // ORI: ori $a1, $a1, 0xffff
            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);

            // ADDIU: addiu $s3, $s0, 0x0d04
            ctx->SetS32(19, ctx->GetS32(16) + 0x0D04);

            // LW: lw $v1, 0x0000($s0)
            ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000u));

            // LH: lh $a0, 0x0010($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));

            // LW: lw $v0, 0x0014($v1)
            ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));

            // The return address is 0x0041271C. $a1 was set to all ones, -1, by the lui/ori pair,
            // and is passed to entry +0x14 of $s0's table.
            ctx->SetU64(31, 4269852ul);

            // ADDU: addu $a0, $s0, $a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // $a0 here is $s0 plus the signed halfword at +0x10 of its table.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // LW: lw $t0, 0x0038($s0)
            ctx->SetS32(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x38u));

            // ADDU: addu $a0, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)(long)0x0000000000000000L);

            // ADDU: addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)0x0000000000000000L);

            // ADDU: addu $a2, $s2, $zero
            ctx->SetU64(6, ctx->GetU64(18) + (ulong)(long)0x0000000000000000L);

            // The return address is 0x00412734. $a3 = $s1 is set after it to stand in for the
            // delay slot.
            ctx->SetU64(31, 4269876ul);

            // ADDU: addu $a3, $s1, $zero
            ctx->SetU64(7, ctx->GetU64(17) + (ulong)(long)0x0000000000000000L);

            // jal 0x0040E0D8
            sub_0040E0D8(ctx, ram);

            // The word at $s1+0x10 gets bit 24 replaced by bit 0 of $s4. For example, 0x01000005
            // with $s4=0 becomes 0x00000005, and 0x00000005 with $s4=1 becomes 0x01000005. $s0 and
            // $s2 are also stored at $s1+4 and +8.
            if ((ulong)ctx->GetU64(2) != 0)
            {
                // LW: lw $v0, 0x0010($s1)
                ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x10u));

                // LUI: lui $v1, 0xfeff
                ctx->SetS32(3, unchecked((int)0xFEFF0000));

                // ANDI: andi $a0, $s4, 0x0001
                ctx->SetU64(4, ctx->GetU64(20) & 1UL);

                // ORI: ori $v1, $v1, 0xffff
                ctx->SetU64(3, ctx->GetU64(3) | 65535UL);

                // AND: and $v0, $v0, $v1
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));

                // SLL: sll $a0, $a0, 24
                ctx->SetS32(4, (int)(uint)(ctx->GetU32(4) << 24));

                // OR: or $v0, $v0, $a0
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));

                // { SW: sw $s0, 0x0004($s1) }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x04u, (uint)ctx->GetU32(16));

                // { SW: sw $s2, 0x0008($s1) }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x08u, (uint)ctx->GetU32(18));

                // { SW: sw $v0, 0x0010($s1) }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x10u, (uint)ctx->GetU32(2));

                // LW: lw $v0, 0x0000($s1)
                ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000u));
            }
            else
            {
                // ADDU: addu $a0, $s3, $zero
                ctx->SetU64(4, ctx->GetU64(19) + (ulong)(long)0x0000000000000000L);

                // ADDU: addu $a1, $s2, $zero
                ctx->SetU64(5, ctx->GetU64(18) + (ulong)(long)0x0000000000000000L);

                // The return address is 0x0041274C. $sp|4 equals $sp+4 only while bit 2 of $sp is
                // clear; it gives sub_00413300 a slot inside this frame.
                ctx->SetU64(31, 4269900ul);

                // OR: or $a2, $sp, 4
                ctx->SetU64(6, ctx->GetU64(29) | 4ul);

                // jal 0x00413300
                sub_00413300(ctx, ram);

                // On a nonzero result the 16-bit counter at $s1+0x0C is incremented and stored
                // back as a halfword, so 0xFFFF wraps to 0.
                if ((ulong)ctx->GetU64(2) == 0)
                {
                    // LW: lw $v0, 0x0000($s1)
                    ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00u));
                }
                else
                {
                    // LHU: lhu $v0, 0x000c($s1)
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x0Cu));

                    // ADDIU: addiu $v0, $v0, 0x0001
                    ctx->SetS32(2, ctx->GetS32(2) + 0x0001);

                    // { SH: sh $v0, 0x000c($s1) }
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x0Cu, (ushort)ctx->GetU32(2));

                    // LW: lw $v0, 0x0000($s1)
                    ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00u));
                }
            }

            // LH: lh $a0, 0x0058($v0)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x58u));

            // LW: lw $v1, 0x005c($v0)
            ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x5Cu));

            // The return address is 0x004127A0. Both branches leave $s1's table pointer in $v0 for
            // this call.
            ctx->SetU64(31, 4269984ul);

            // ADDU: addu $a0, $s1, $a0
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

            // jalr $v1
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);

            // LW: lw $a1, 0x0000($sp)
            ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000u));

            // LW: lw $v1, 0x0000($a1)
            ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0000u));

            // LH: lh $a0, 0x0018($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u));

            // LW: lw $v0, 0x001c($v1)
            ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu));

            // The return address is 0x004127B8. The copy of $s0 saved at $sp+0 is read back and
            // used as the object for entry +0x1C.
            ctx->SetU64(31, 4270008ul);

            // ADDU: addu $a0, $a1, $a0
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));

            // jalr $v0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        }

        // Lq
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));

        // Lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));

        // Lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));

        // Lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));

        // Lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x70);
        // $ra sits at 0x10 rather than 0 because $sp+0 to $sp+0xF hold the $s0 copy and the
        // sub_00413300 slot.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004127D8 -- PS2: 0x004127D8
    /// FUNC: sub_004127D8
    /// calls: sub_0040DA70
    /// </summary>
    public static void sub_004127D8(CpuContext* ctx, byte* ram)
    {
        // This forwards to sub_0040DA70 with $t0=1 and $a0 to $a3 unchanged.
        if (RuntimeDispatcher.CheckEntry(0x004127D8, ctx, ram)) return; // entry:0x004127D8

        // ADDIU: addiu $sp, $sp, -0x0010
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)); // 0x004127D8

        // { SD: sd $ra, 0x0000($sp) }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31)); // 0x004127DC

        // ADDIU: addiu $t0, $zero, 0x0001
        ctx->SetS32(8, 1);

        // The return address is 0x004127E8.
        ctx->SetU64(31, 4270056ul); // 0x004127E4

        // jal 0x0040DA70
        sub_0040DA70(ctx, ram); // 0x004127E8

        // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u)); // 0x004127EC

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x10); // 0x004127F0
        // $sp moves back by 0x10 to match the entry adjustment.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x004127F4
    }
}
