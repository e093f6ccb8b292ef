using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00146118 at 0x00146118
    public static unsafe void sub_00146118(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this entry, so the body is skipped before sp
        // or any saved register is touched.
        if (RuntimeDispatcher.CheckEntry(0x00146118U, ctx, ram)) return;

        // 00146118: daddiu $sp,$sp,-0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 00146118: sq $s0,+0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        // 0014611C: sq $s1,+0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // 0014611C: or $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) | 0);
        // 0014611C: sd $ra,+0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00146120: lw $v0,+0x4($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        // 00146124: bnez $v0,0x001461A8
        bool bool_002F = !(ctx->GetU64(2) == 0);
        // 00146124: or $s1,$a1,$zero
        ctx->SetU64(17, ctx->GetU64(5) | 0);
        // The branch condition is taken from v0 before the delay-slot copy of a1 into s1, and that
        // copy runs on both paths. A zero word at s0+4 is filled here before it is dereferenced
        // below.
        if (!bool_002F)
        {
            // 00146128: jal $sub_003C03B0
            ctx->SetU64(31, 1335616UL);
            // 00146128: daddiu $a0,$zero,0x334
            ctx->SetS32(4, 820);
            // a0 is set in the delay slot and holds 820 (0x334) when the call runs. The +0x330
            // word read later is the last 4 bytes below that size.
            sub_003C03B0(ctx, ram);
            // 00146130: or $a0,$v0,$zero
            ctx->SetU64(4, ctx->GetU64(2) | 0);
            // 00146134: jal $sub_0012A6B8
            ctx->SetU64(31, 1335628UL);
            // 00146134: or $a1,$zero,$zero
            ctx->SetU64(5, 0 | ctx->GetU64(0));
            // The first call's v0 goes in as a0 and a1 is zero. The result is stored at s0+4, so
            // later calls find it nonzero and skip this block.
            sub_0012A6B8(ctx, ram);
            // 0014613C: sw $v0,+0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
        }
        // 0014613C: lw $a2,+0x4($s0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        // 00146140: or $a1,$s1,$zero
        ctx->SetU64(5, ctx->GetU64(17) | 0);
        // 00146144: lw $v1,+0x330($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
        // 00146148: lh $a0,+0x200($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512U));
        // 0014614C: lw $v0,+0x204($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516U));
        { uint target = ctx->GetU32(2);
        // The target is captured into a local before the delay-slot add rewrites a0. ra holds the
        // fixed return address the callee's OnReturn reports.
        ctx->SetU64(31, 1335660UL);
        // 00146154: addu $a0,$a2,$a0
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        // a0 is the object at s0+4 plus the signed halfword at +0x200 of the table at +0x330, and
        // a1 is the caller's a1. The returned v0 indexes the slot words: v0 = 3 reads s0 + 8 + 12
        // = s0 + 0x14.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
        // 0014615C: sll $v0,$v0,0x2
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // 00146160: daddiu $a1,$zero,+0x08
        ctx->SetS32(5, 8);
        // 00146168: addu $v0,$s0,$v0
        ctx->SetS32(2, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
        // 0014616C: lw $a0,+0x8($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
        // 00146170: jal $sub_001249A0
        ctx->SetU64(31, 1335684UL);
        // 00146170: daddiu $a0,$a0,+0x04
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4));
        // The slot word is used without a null check. a0 points 4 bytes into it and a1 is 8,
        // matching the call in the loop of sub_00146240.
        sub_001249A0(ctx, ram);
        // 00146178: lq $s0,+0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // 0014617C: lq $s1,+0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 00146180: ld $ra,+0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00146184: jr $ra
        // 00146188: daddiu $sp,$sp,+0x30
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        // ra is reloaded and sp popped by 48 before control returns through the dispatcher. The
        // frame layout is ra at +0, s1 at +0x10, s0 at +0x20.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00146198 at 0x00146198
    public static unsafe void sub_00146198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146198U, ctx, ram)) return;

        // 00146198: daddiu $sp,$sp,-0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 00146198: sq $s0,+0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        // 0014619C: sq $s1,+0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // 0014619C: or $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) | 0);
        // 0014619C: sd $ra,+0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001461A0: lw $v0,+0x4($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        // 001461A4: bnez $v0,0x001461D8
        bool bool_0031 = !(ctx->GetU64(2) == 0);
        // 001461A4: or $s1,$a1,$zero
        ctx->SetU64(17, ctx->GetU64(5) | 0);
        if (!bool_0031)
        {
            // 001461A8: jal $sub_003C03B0
            ctx->SetU64(31, 1335744UL);
            // 001461A8: daddiu $a0,$zero,0x334
            ctx->SetS32(4, 820);
            sub_003C03B0(ctx, ram);
            // 001461B0: or $a0,$v0,$zero
            ctx->SetU64(4, ctx->GetU64(2) | 0);
            // 001461B4: jal $sub_0012A6B8
            ctx->SetU64(31, 1335756UL);
            // 001461B4: or $a1,$zero,$zero
            ctx->SetU64(5, 0 | ctx->GetU64(0));
            sub_0012A6B8(ctx, ram);
            // 001461BC: sw $v0,+0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
        }
        // 001461BC: lw $a2,+0x4($s0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        // 001461C0: or $a1,$s1,$zero
        ctx->SetU64(5, ctx->GetU64(17) | 0);
        // 001461C4: lw $v1,+0x330($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
        // 001461C8: lh $a0,+0x200($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512U));
        // 001461CC: lw $v0,+0x204($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516U));
        { uint target = ctx->GetU32(2);
        ctx->SetU64(31, 1335788UL);
        // 001461D4: addu $a0,$a2,$a0
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
        // 001461DC: sll $v0,$v0,0x2
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // 001461E0: addu $v0,$s0,$v0
        ctx->SetS32(2, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
        // 001461E4: lw $a1,+0x8($v0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
        // 001461E8: lw $v1,+0x10($a1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16U));
        // 001461EC: lh $a0,+0x98($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152U));
        // 001461F0: lw $v0,+0x9C($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156U));
        { uint target = ctx->GetU32(2);
        ctx->SetU64(31, 1335820UL);
        // 001461F8: addu $a0,$a1,$a0
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        // The slot word at s0 + 8 + 4*v0 is dereferenced at +0x10 with no null check. The call
        // goes through +0x9C with a0 offset by the signed halfword at +0x98, and a1 still holds
        // the slot word.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
        // 00146200: lq $s0,+0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // 00146204: lq $s1,+0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 00146208: ld $ra,+0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0014620C: jr $ra
        // 00146210: daddiu $sp,$sp,+0x30
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00146220 at 0x00146220
    public static unsafe void sub_00146220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146220U, ctx, ram)) return;

        // 00146220: daddiu $sp,$sp,-0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00146220: sd $ra,+0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00146224: jal $sub_00146240
        ctx->SetU64(31, 1335856UL);
        // 00146224: daddiu $a2,$a0,+0x08
        ctx->SetS32(6, unchecked(ctx->GetS32(4) + 8));
        // a0 and a1 pass through unchanged, and a2 = a0 + 8 names the 15-word slot array. Slot i
        // is at a0 + 8 + 4*i, the same layout the other methods index with 8 + 4*v0.
        sub_00146240(ctx, ram);
        // 0014622C: ld $ra,+0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00146230: jr $ra
        // 00146234: daddiu $sp,$sp,+0x10
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00146240 at 0x00146240
    public static unsafe void sub_00146240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146240U, ctx, ram)) return;

        // 00146240: daddiu $sp,$sp,-0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 00146240: sq $s2,+0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        // 00146244: sq $s3,+0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        // 00146244: or $s2,$a2,$zero
        ctx->SetU64(18, ctx->GetU64(6) | 0);
        // 00146244: sq $s0,+0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        // 00146244: or $s3,$a1,$zero
        ctx->SetU64(19, ctx->GetU64(5) | 0);
        // 00146248: sq $s1,+0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        // 0014624C: sd $ra,+0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00146250: beq $s2,$zero,0x0014629C
        bool bool_0032 = ctx->GetU64(18) == 0;
        // 00146250: daddu $s1,$zero,$zero
        ctx->SetU64(17, 0 + ctx->GetU64(0));
        // A null array base in a2 skips the loop entirely. s1 starts at 0 in the delay slot.
        if (!bool_0032)
        {
            // 00146254: sll $v0,$s1,0x2
            ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
            // The loop visits slot indices 0 to 14, which is 15 words, or 60 bytes starting at s2.
            // The andi keeps s1 in 0..255 and the sltiu exits once s1 reaches 15.
            bool bool_0035;
            do
            {
                // 00146258: addu $s0,$v0,$s2
                ctx->SetS32(16, unchecked(ctx->GetS32(2) + ctx->GetS32(18)));
                // 0014625C: lw $a0,+0x0($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // 00146260: beqz $a0,0x001462C4
                bool nullcheck_0033 = ctx->GetU64(4) == 0;
                // 00146260: addiu $v0,$s1,+0x01
                ctx->SetS32(2, unchecked(ctx->GetS32(17) + 1));
                // v0 = s1 + 1 is set in the delay slot, so an empty slot still advances the index.
                // After a call, v0 is recomputed because the callee overwrites it.
                if (!nullcheck_0033)
                {
                    // 00146264: jal $sub_001249A0
                    ctx->SetU64(31, 1335948UL);
                    // 00146264: daddiu $a0,$a0,+0x04
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4));
                    // 00146264: daddiu $a1,$zero,+0x08
                    ctx->SetS32(5, 8);
                    sub_001249A0(ctx, ram);
                    // 0014626C: beq $v0,$zero,0x001462C4
                    bool bool_0034 = ctx->GetU64(2) == 0;
                    // 0014626C: or $a1,$s3,$zero
                    ctx->SetU64(5, ctx->GetU64(19) | 0);
                    // The nonzero slot word is re-read from s0 because a0 was changed for the call
                    // above. a1 carries the caller's a1, kept in s3 across the calls.
                    if (!bool_0034)
                    {
                        // 00146270: lw $a2,+0x0($s0)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // 00146274: lw $v0,+0x10($a2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16U));
                        // 00146278: lh $a0,+0xc8($v0)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 200U));
                        // 0014627C: lw $v1,+0xcc($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 204U));
                        { uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 1335980UL);
                        // 00146284: addu $a0,$a2,$a0
                        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                        // a0 is the slot's object plus the signed 16-bit offset at +0xC8 of the
                        // table at +0x10. The target is the word at +0xCC.
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
                    }
                    // 0014628C: addiu $v0,$s1,+0x01
                    ctx->SetS32(2, unchecked(ctx->GetS32(17) + 1));
                }
                // 00146290: andi $s1,$v0,0xff
                ctx->SetU64(17, ctx->GetU64(2) & 255);
                // 00146294: sltiu $v1,$s1,0xf
                ctx->SetU64(3, (ulong)((ctx->GetU64(17) < 15) ? 1 : 0));
                // 00146298: bnez $v1,0x00146258
                bool_0035 = !(ctx->GetU64(3) == 0);
                // 00146298: sll $v0,$s1,0x2
                ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
            } while (bool_0035);
        }
        // 0014629C: lq $s0,+0x40($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        // 001462A0: lq $s1,+0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        // 001462A4: lq $s2,+0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // 001462A8: lq $s3,+0x10($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 001462AC: ld $ra,+0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 001462B0: jr $ra
        // 001462B4: daddiu $sp,$sp,+0x50
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        // Every path that leaves the loop restores the four saved registers from the 80-byte frame
        // before returning.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_001462E0 at 0x001462E0
    public static unsafe void sub_001462E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001462E0U, ctx, ram)) return;

        // 001462E0: daddiu $sp,$sp,-0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 001462E0: sq $s0,+0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        // 001462E4: sq $s1,+0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // 001462E4: or $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) | 0);
        // 001462E4: sq $s2,+0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        // 001462E8: or $s1,$a1,$zero
        ctx->SetU64(17, ctx->GetU64(5) | 0);
        // 001462E8: sd $ra,+0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001462EC: lw $v0,+0x4($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        // 001462F0: bnez $v0,0x00146370
        bool bool_0036 = !(ctx->GetU64(2) == 0);
        // 001462F0: or $s2,$a2,$zero
        ctx->SetU64(18, ctx->GetU64(6) | 0);
        if (!bool_0036)
        {
            // 001462F4: jal $sub_003C03B0
            ctx->SetU64(31, 1336080UL);
            // 001462F4: daddiu $a0,$zero,0x334
            ctx->SetS32(4, 820);
            sub_003C03B0(ctx, ram);
            // 001462FC: or $a0,$v0,$zero
            ctx->SetU64(4, ctx->GetU64(2) | 0);
            // 00146300: jal $sub_0012A6B8
            ctx->SetU64(31, 1336092UL);
            // 00146300: or $a1,$zero,$zero
            ctx->SetU64(5, 0 | ctx->GetU64(0));
            sub_0012A6B8(ctx, ram);
            // 00146308: sw $v0,+0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
        }
        // 00146308: lw $a2,+0x4($s0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        // 0014630C: or $a1,$s1,$zero
        ctx->SetU64(5, ctx->GetU64(17) | 0);
        // 00146310: lw $v1,+0x330($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
        // 00146314: lh $a0,+0x200($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512U));
        // 00146318: lw $v0,+0x204($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516U));
        { uint target = ctx->GetU32(2);
        ctx->SetU64(31, 1336124UL);
        // 00146320: addu $a0,$a2,$a0
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        // The first call's a1 is the caller's a1 from s1. The second call's a1 is the caller's a2,
        // kept in s2.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
        // 00146328: sll $a0,$v0,0x2
        ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
        // 0014632C: or $a1,$s2,$zero
        ctx->SetU64(5, ctx->GetU64(18) | 0);
        // 00146330: addu $v0,$s0,$a0
        ctx->SetS32(2, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        // 00146334: lw $a2,+0x8($v0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
        // 00146338: lw $v0,+0x10($a2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16U));
        // 0014633C: lh $a0,+0xc0($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
        // 00146340: lw $v1,+0xc4($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196U));
        { uint target = ctx->GetU32(3);
        ctx->SetU64(31, 1336160UL);
        // 00146348: addu $a0,$a2,$a0
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        // The method is taken from +0xC4 and the signed a0 offset from +0xC0 of the slot object's
        // table at +0x10.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
        // 00146350: lq $s0,+0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        // 00146354: lq $s1,+0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // 00146358: lq $s2,+0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 0014635C: ld $ra,+0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00146360: jr $ra
        // 00146364: daddiu $sp,$sp,+0x40
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_001463C8 at 0x001463C8
    public static unsafe void sub_001463C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001463C8U, ctx, ram)) return;

        // 001463C8: daddiu $sp,$sp,-0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 001463C8: sq $s0,+0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        // 001463CC: sq $s1,+0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // 001463CC: or $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) | 0);
        // 001463CC: sq $s2,+0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        // 001463D0: or $s1,$a1,$zero
        ctx->SetU64(17, ctx->GetU64(5) | 0);
        // 001463D0: sd $ra,+0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001463D4: or $s2,$a2,$zero
        ctx->SetU64(18, ctx->GetU64(6) | 0);
        // 001463D8: lw $v1,+0x1fc($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508U));
        // 001463DC: lh $a0,+0x78($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U));
        // 001463E0: lw $v0,+0x7c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
        { uint target = ctx->GetU32(2);
        ctx->SetU64(31, 1336316UL);
        // 001463E8: addu $a0,$s0,$a0
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
        // 001463F0: beqz $v0,0x001464A0
        bool bool_0037 = ctx->GetU64(2) == 0;
        // 001463F0: or $a1,$s1,$zero
        ctx->SetU64(5, ctx->GetU64(17) | 0);
        // A zero result from the first call ends the method with nothing else done.
        if (!bool_0037)
        {
            // 001463F4: lw $v1,+0x1fc($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508U));
            // 001463F8: lh $a0,+0x78($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U));
            // 001463FC: lw $v0,+0x7c($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
            { uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1336344UL);
            // 00146404: daddu $a0,$s0,$a0
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            // All three calls re-read the table at s0+0x1fc and re-add the signed offset at +0x78.
            // This call's v0 is dereferenced at +0x17c with no null check of its own.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);}
            // 0014640C: lw $v1,+0x17c($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380U));
            // 00146410: daddiu $v0,$zero,+0x09
            ctx->SetS32(2, 9);
            // 00146414: beq $v1,$zero,0x001464A0
            bool bool_0038 = ctx->GetU64(3) == 0;
            // Both the second and third results are read at +0x17c. Only the second one is tested
            // for zero before use.
            if (!bool_0038)
            {
                // 00146418: beq $s2,$v0,0x001464A0
                bool bool_0039 = ctx->GetU64(18) == ctx->GetU64(2);
                // 00146418: or $a1,$s1,$zero
                ctx->SetU64(5, ctx->GetU64(17) | 0);
                // An s2 of exactly 9 skips the third call and the table lookup. The a1 copy in the
                // delay slot happens either way.
                if (!bool_0039)
                {
                    // 0014641C: lw $v1,+0x1fc($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508U));
                    // 00146420: lh $a0,+0x78($v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U));
                    // 00146424: lw $v0,+0x7c($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
                    { uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 1336384UL);
                    // 0014642C: addu $a0,$s0,$a0
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);}
                    // 00146434: addiu $v1,$s1,-0x01
                    ctx->SetS32(3, unchecked(ctx->GetS32(17) + -1));
                    // 00146438: lw $a2,+0x17c($v0)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380U));
                    // 0014643C: sltiu $v0,$v1,0x2b
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 43) ? 1 : 0));
                    // 00146444: beq $v0,$zero,0x0014648C
                    bool bool_003A = ctx->GetU64(2) == 0;
                    // 00146444: lui $v0,0x4b00
                    ctx->SetS32(2, 4915200);
                    // An s1 of 0 gives v1 = -1, which the unsigned compare treats as huge, so it
                    // lands in the else branch with 9, just like s1 above 43. The lui in the delay
                    // slot runs on both paths.
                    if (!bool_003A)
                    {
                        // 00146448: sll $v1,$v1,0x2
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        // 0014644C: addiu $v0,$v0,-0xad0
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2768));
                        // 00146450: addu $v1,$v1,$v0
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                        // 00146454: lw $a0,+0x0($v1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        { uint target = ctx->GetU32(4);
                        // The index is s1 minus 1, so it is in range only for s1 from 1 to 43. The
                        // table base is 0x4B0000 - 0xAD0 = 0x4AF530, with one 4-byte entry per
                        // index; s1 = 5 reads 0x4AF530 + 16 = 0x4AF540. Each known entry address
                        // maps to a fixed v1 of 0, 4, 7, 8 or 9.
                        switch (target)
                        {
                            case 0x0014646CU:
                                // 0014646C: daddu $v1,$zero,$zero
                                ctx->SetU64(3, unchecked(0 + ctx->GetU64(0)));
                                break;
                            case 0x00146474U:
                                // 00146474: daddiu $v1,$zero,+0x04
                                ctx->SetS32(3, 4);
                                break;
                            case 0x0014647CU:
                                // 0014647C: daddiu $v1,$zero,+0x07
                                ctx->SetS32(3, 7);
                                break;
                            case 0x00146484U:
                                // 00146484: daddiu $v1,$zero,+0x08
                                ctx->SetS32(3, 8);
                                break;
                            case 0x0014648CU:
                                // 0014648C: daddiu $v1,$zero,+0x09
                                ctx->SetS32(3, 9);
                                break;
                            default:
                                // A table entry that matches no known address is handed to the
                                // dispatcher, and this method returns at once. That path skips the
                                // epilogue below, so s0-s2, ra and sp are not restored here.
                                RuntimeDispatcher.JumpIndirect(target, ctx, ram); return;
                        }}
                    }
                    else
                    {
                        // 0014648C: daddiu $v1,$zero,+0x09
                        ctx->SetS32(3, 9);
                    }
                    // 00146490: daddiu $v0,$zero,+0x09
                    ctx->SetS32(2, 9);
                    // 00146494: beq $v1,$v0,0x001464A0
                    bool bool_0041 = ctx->GetU64(3) == ctx->GetU64(2);
                    // 00146494: subu $a1,$s2,$v1
                    ctx->SetS32(5, unchecked(ctx->GetS32(18) - ctx->GetS32(3)));
                    // A mapped value of 9 means no call. Otherwise a1 = s2 - v1, for example s2 =
                    // 20 with v1 = 7 passes 13, and a0 is the +0x17c word from the third call.
                    if (!bool_0041)
                    {
                        // 00146498: jal $sub_00454260
                        ctx->SetU64(31, 1336484UL);
                        // 00146498: or $a0,$a2,$zero
                        ctx->SetU64(4, ctx->GetU64(6) | 0);
                        sub_00454260(ctx, ram);
                    }
                }
            }
        }
        // 001464A0: lq $s0,+0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        // 001464A4: lq $s1,+0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // 001464A8: lq $s2,+0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 001464AC: ld $ra,+0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 001464B0: jr $ra
        // 001464B4: daddiu $sp,$sp,+0x40
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        // All early exits, meaning a zero first result, a zero +0x17c word, s2 equal to 9, or a
        // mapped value of 9, join here for the restore.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
