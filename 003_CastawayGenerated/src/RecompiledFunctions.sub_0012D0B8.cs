using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the object passed in $a0, which stays in $s2 throughout. $a1 selects how $s3 is
    /// chosen, a nonzero $a2 (kept in $s0) runs the 32-byte sub_003DFCD0 calls, and a nonzero $a3
    /// (kept in $s4) runs the extra sub_00138A90 calls. The 256-byte frame holds $s0-$s5 as 128-bit
    /// slots at 0x90-0xE0, $ra at 0x80, and $f20/$f21 at 0xF0/0xF8.
    /// </summary>
    public static void sub_0012D0B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, return before the stack pointer or any register
        // is touched, so none of the body runs.
        if (RuntimeDispatcher.CheckEntry(1233080 /* 0x0012D0B8 */, ctx, ram)) return;
        // 0x0012D0B8: addiu $sp, $sp, -0x100
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // 0x0012D0BC: sq $s0, 0xE0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        // 0x0012D0C0: sq $s2, 0xC0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        // 0x0012D0C4: addu $s0, $a2, $zero
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x0012D0C8: sq $s3, 0xB0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        // 0x0012D0CC: addu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0012D0D0: sq $s4, 0xA0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        // 0x0012D0D4: addu $s3, $zero, $zero
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0012D0D8: sq $s1, 0xD0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        // 0x0012D0DC: addu $s4, $a3, $zero
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        // 0x0012D0E0: sq $s5, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        // 0x0012D0E4: sd $ra, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        // 0x0012D0E8: swc1 $f21, 0xF8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248, ctx->GetFpuBits(21));
        // This tests $a1 as it was on entry. $s3 was cleared above, so $a1 == 0 gives $s3 = 1, $a1
        // == 1 leaves $s3 = 0, and any other value takes $s3 from the call below.
        var b_14601 = ctx->GetU64(5) != ctx->GetU64(0);
        // 0x0012D0EC: swc1 $f20, 0xF0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(20));
        // 0x0012D0F0: bne $a1, $zero, 0x0012D110
        if (!b_14601)
        {
            // 0x0012D0F4: ori $s3, $zero, 0x1
            ctx->SetS32(19, 1);
        }
        else
        {
            // 0x0012D0F8: ori $v0, $zero, 0x1
            ctx->SetS32(2, 1);
            // 0x0012D0FC: beq $a1, $v0, 0x0012D110
            if (!(ctx->GetU64(5) == ctx->GetU64(2)))
            {
                // 0x0012D100: jal 0x0047DC18
                ctx->SetU64(31, 1233168);
                // After the call, $s3 becomes 1 only when the low bit of the returned $v0 is 0.
                // For example, 6 gives 1 and 7 gives 0.
                sub_0047DC18(ctx, ram);
                // 0x0012D104: andi $v0, $v0, 0x1
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                // 0x0012D108: sltiu $s3, $v0, 0x1
                ctx->SetU64(19, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
            }
        }
        // $s0 holds the caller's $a2. Zero skips every sub_003DFCD0 call and goes straight to the
        // indirect call in the else branch.
        var b_14602 = ctx->GetU64(16) == ctx->GetU64(0);
        // 0x0012D110: ori $a2, $zero, 0x20
        ctx->SetS32(6, 32);
        // 0x0012D114: beq $s0, $zero, 0x0012D138
        if (!b_14602)
        {
            // 0x0012D118: addu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x0012D11C: addu $a1, $s2, $zero
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // 0x0012D120: jal 0x003DFCD0
            ctx->SetU64(31, 1233200);
            // 0x0012D124: addiu $s1, $s2, 0x40
            ctx->SetS32(17, ctx->GetS32(18) + 64);
            // $s1 is set in the delay slot before this call, so the callee must preserve it, as $s
            // registers are callee-saved.
            sub_003DFCD0(ctx, ram);
            // 0x0012D128: addiu $a0, $s1, 0x40
            ctx->SetS32(16, ctx->GetS32(29) + 64);
            // 0x0012D12C: addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x0012D130: jal 0x003DFCD0
            ctx->SetU64(31, 1233220);
            // 0x0012D134: ori $a2, $zero, 0x20
            ctx->SetS32(6, 32);
            sub_003DFCD0(ctx, ram);
            // 0x0012D138: lw $v1, 0x330($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            // 0x0012D13C: addu $a1, $s3, $zero
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // 0x0012D140: addu $a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x0012D144: ori $a3, $zero, 0x1
            ctx->SetS32(7, 1);
            // 0x0012D148: lh $a0, 0x40($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
            // 0x0012D14C: lw $v0, 0x44($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
            // Each indirect call reads a pair from the table whose pointer is at $s2+0x330: a
            // signed halfword added to $s2 to form $a0, and a word used as the call target. The
            // target is captured here, before the delay slot rewrites $a0.
            var jmpAddr_19 = ctx->GetU32(2);
            // 0x0012D150: jal 0x0048646C
            ctx->SetU64(31, 1233252);
            // 0x0012D154: addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // Arguments are $a1 = $s3 (the flag chosen above), $a2 = 0 and $a3 = 1. Both branches
            // make this same call.
            RuntimeDispatcher.CallIndirect(jmpAddr_19, ctx, ram);
            // 0x0012D158: addu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // 0x0012D15C: addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x0012D160: jal 0x003DFCD0
            ctx->SetU64(31, 1233268);
            // 0x0012D164: ori $a2, $zero, 0x20
            ctx->SetS32(6, 32);
            sub_003DFCD0(ctx, ram);
            // 0x0012D168: addu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x0012D16C: addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x0012D170: jal 0x003DFCD0
            ctx->SetU64(31, 1233284);
            // 0x0012D174: ori $a2, $zero, 0x20
            ctx->SetS32(6, 32);
            sub_003DFCD0(ctx, ram);
            // 0x0012D178: lw $v1, 0x330($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
        }
        else
        {
            // 0x0012D17C: lw $v0, 0x330($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            // 0x0012D180: addu $a1, $s3, $zero
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // 0x0012D184: addu $a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x0012D188: ori $a3, $zero, 0x1
            ctx->SetS32(7, 1);
            // 0x0012D18C: lh $a0, 0x40($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64));
            // 0x0012D190: lw $v1, 0x44($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68));
            var jmpAddr_20 = ctx->GetU32(3);
            // 0x0012D194: jal 0x0048646C
            ctx->SetU64(31, 1233324);
            // 0x0012D198: addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // $v1 is reloaded from $s2+0x330 on both paths, because the shared code below indexes
            // the table through $v1.
            RuntimeDispatcher.CallIndirect(jmpAddr_20, ctx, ram);
            // 0x0012D1A4: lw $v1, 0x330($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
        }
        // 0x0012D1A0: ori $s0, $zero, 0x5
        ctx->SetS32(16, 5);
        // 0x0012D1AC: lh $a0, 0x128($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296));
        // 0x0012D1B0: lw $v0, 0x12C($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300));
        // $v0 returned by this call is kept in $s1 and is the address that receives the remainder
        // byte below.
        var jmpAddr_21 = ctx->GetU32(2);
        // 0x0012D1B4: jal 0x0048646C
        ctx->SetU64(31, 1233348);
        // 0x0012D1B8: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jmpAddr_21, ctx, ram);
        // 0x0012D1BC: jal 0x0047DC18
        ctx->SetU64(31, 1233356);
        // 0x0012D1C0: addu $s1, $v0, $zero
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The value in $v0 after this call is divided by $s0 = 5, and only the remainder (HI) is
        // kept. For example, 17 gives 2. C# `/` and `%` truncate toward zero like DIV, so a
        // negative dividend gives a remainder in -4..-1.
        sub_0047DC18(ctx, ram);
        {
            // DIV: LO=quotient, HI=remainder
            int dividend = (int)ctx->GetU64(2), divisor = (int)ctx->GetU64(16);
            // These checks keep the MIPS register results instead of letting C# throw. A zero
            // divisor would raise DivideByZeroException, and int.MinValue / -1 would raise
            // OverflowException.
            if (divisor == 0) { ctx->LO = (ulong)((dividend < 0) ? 1 : -1); ctx->HI = (ulong)(long)dividend; }
            else if (dividend == int.MinValue && divisor == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(long)(dividend / divisor); ctx->HI = (ulong)(long)(dividend % divisor); }
        }
        // $s0 was set to 5 just above, so this break fires only if a callee left $s0 at zero.
        if (ctx->GetU64(16) == 0) RuntimeDispatcher.Break(ctx, ram, 7);
        // 0x0012D1C4: addiu $a0, $s2, 0x150
        ctx->SetS32(4, ctx->GetS32(18) + 336);
        // 0x0012D1C8: ori $a1, $zero, 0x64
        ctx->SetS32(5, 100);
        // 0x0012D1CC: mfhi $v1
        ctx->SetU64(3, ctx->HI);
        // 0x0012D1D0: jal 0x00138A90
        ctx->SetU64(31, 1233388);
        // 0x0012D1D4: sb $v1, 0x0($s1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(3));
        // The remainder byte is stored in the delay slot, so it is written before this call runs.
        // Each sub_00138A90 call takes a field address in $a0 and a value in $a1, here $s2+0x150
        // with 100.
        sub_00138A90(ctx, ram);
        // 0x0012D1D8: addiu $a0, $s2, 0x124
        ctx->SetS32(4, ctx->GetS32(18) + 292);
        // 0x0012D1DC: jal 0x00138A90
        ctx->SetU64(31, 1233400);
        // 0x0012D1E0: ori $a1, $zero, 0x32
        ctx->SetS32(5, 50);
        // $s2+0x124 gets 50. $a1 is reloaded before every call because argument registers are not
        // preserved across calls.
        sub_00138A90(ctx, ram);
        // The block below runs only when $s4, the caller's $a3, is nonzero.
        var b_14604 = ctx->GetU64(20) == ctx->GetU64(0);
        // 0x0012D1E4: ori $a1, $zero, 0x64
        ctx->SetS32(5, 100);
        // 0x0012D1E8: bne $s4, $zero, 0x0012D214
        if (!b_14604)
        {
            // 0x0012D1EC: jal 0x00138A90
            ctx->SetU64(31, 1233416);
            // 0x0012D1F0: addiu $a0, $s2, 0x1A0
            ctx->SetS32(4, ctx->GetS32(18) + 416);
            // $a1 is still 100 from the assignment just before the branch.
            sub_00138A90(ctx, ram);
            // 0x0012D1F4: jal 0x0013C8D8
            ctx->SetU64(31, 1233424);
            // 0x0012D1F8: addiu $a0, $s2, 0x2E4
            ctx->SetS32(4, ctx->GetS32(18) + 740);
            // sub_0013C8D8 gets only $a0 = $s2+0x2E4, and $a1 is set again before the next call.
            sub_0013C8D8(ctx, ram);
            // 0x0012D1FC: addiu $a0, $s2, 0x1C4
            ctx->SetS32(4, ctx->GetS32(18) + 452);
            // 0x0012D200: jal 0x00138A90
            ctx->SetU64(31, 1233436);
            // 0x0012D204: ori $a1, $zero, 0x64
            ctx->SetS32(5, 100);
            sub_00138A90(ctx, ram);
            // 0x0012D208: addiu $a0, $s2, 0x1E8
            ctx->SetS32(4, ctx->GetS32(18) + 488);
            // 0x0012D20C: jal 0x00138A90
            ctx->SetU64(31, 1233448);
            // 0x0012D210: ori $a1, $zero, 0x64
            ctx->SetS32(5, 100);
            sub_00138A90(ctx, ram);
            // 0x0012D214: addiu $a0, $s2, 0x20C
            ctx->SetS32(4, ctx->GetS32(18) + 524);
            // 0x0012D218: jal 0x00138A90
            ctx->SetU64(31, 1233460);
            // 0x0012D21C: ori $a1, $zero, 0x19
            ctx->SetS32(5, 25);
            // The remaining values are 25 for 0x20C, 0x17C, 0x230 and 0x278, and 10 for 0x254,
            // 0x29C and 0x2C0.
            sub_00138A90(ctx, ram);
            // 0x0012D220: addiu $a0, $s2, 0x17C
            ctx->SetS32(4, ctx->GetS32(18) + 380);
            // 0x0012D224: jal 0x00138A90
            ctx->SetU64(31, 1233472);
            // 0x0012D228: ori $a1, $zero, 0x19
            ctx->SetS32(5, 25);
            sub_00138A90(ctx, ram);
            // 0x0012D22C: addiu $a0, $s2, 0x230
            ctx->SetS32(4, ctx->GetS32(18) + 560);
            // 0x0012D230: jal 0x00138A90
            ctx->SetU64(31, 1233484);
            // 0x0012D234: ori $a1, $zero, 0x19
            ctx->SetS32(5, 25);
            sub_00138A90(ctx, ram);
            // 0x0012D238: addiu $a0, $s2, 0x254
            ctx->SetS32(4, ctx->GetS32(18) + 596);
            // 0x0012D23C: jal 0x00138A90
            ctx->SetU64(31, 1233496);
            // 0x0012D240: ori $a1, $zero, 0xA
            ctx->SetS32(5, 10);
            sub_00138A90(ctx, ram);
            // 0x0012D244: addiu $a0, $s2, 0x278
            ctx->SetS32(4, ctx->GetS32(18) + 632);
            // 0x0012D248: jal 0x00138A90
            ctx->SetU64(31, 1233508);
            // 0x0012D24C: ori $a1, $zero, 0x19
            ctx->SetS32(5, 25);
            sub_00138A90(ctx, ram);
            // 0x0012D250: addiu $a0, $s2, 0x29C
            ctx->SetS32(4, ctx->GetS32(18) + 668);
            // 0x0012D254: jal 0x00138A90
            ctx->SetU64(31, 1233520);
            // 0x0012D258: ori $a1, $zero, 0xA
            ctx->SetS32(5, 10);
            sub_00138A90(ctx, ram);
            // 0x0012D25C: addiu $a0, $s2, 0x2C0
            ctx->SetS32(4, ctx->GetS32(18) + 704);
            // 0x0012D260: jal 0x00138A90
            ctx->SetU64(31, 1233532);
            // 0x0012D264: ori $a1, $zero, 0xA
            ctx->SetS32(5, 10);
            sub_00138A90(ctx, ram);
        }
        // 0x0012D268: lw $v1, 0x330($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
        // 0x0012D26C: lh $a0, 0x118($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280));
        // 0x0012D270: lw $v0, 0x11C($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284));
        // The table entry at 0x118/0x11C returns a byte address in $v0, and that byte is cleared
        // right after the call.
        var jmpAddr_22 = ctx->GetU32(2);
        // 0x0012D274: jal 0x0048646C
        ctx->SetU64(31, 1233552);
        // 0x0012D278: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jmpAddr_22, ctx, ram);
        // 0x0012D27C: sb $zero, 0x0($v0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
        // 0x0012D280: jal 0x0047DC18
        ctx->SetU64(31, 1233560);
        // The value in $v0 after this call is divided by 100, and a remainder below 25 (signed)
        // reaches the else branch. For example, 1210 gives 10, so the byte is later set to 1,
        // while 1234 gives 34, so it stays 0.
        sub_0047DC18(ctx, ram);
        // 0x0012D284: ori $v1, $zero, 0x64
        ctx->SetS32(3, 100);
        {
            // DIV: LO=quotient, HI=remainder
            int dividend = (int)ctx->GetU64(2), divisor = (int)ctx->GetU64(3);
            // Same result handling as the first division; here the divisor is the constant 100.
            if (divisor == 0) { ctx->LO = (ulong)((dividend < 0) ? 1 : -1); ctx->HI = (ulong)(long)dividend; }
            else if (dividend == int.MinValue && divisor == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(long)(dividend / divisor); ctx->HI = (ulong)(long)(dividend % divisor); }
        }
        // $v1 was set to 100 just above, so this break does not fire.
        if (ctx->GetU64(3) == 0) RuntimeDispatcher.Break(ctx, ram, 7);
        // 0x0012D288: mfhi $a0
        ctx->SetU64(4, ctx->HI);
        // 0x0012D28C: slti $a0, $a0, 0x19
        ctx->SetU64(4, (ulong)((ctx->GetS64(4) < 25) ? 1 : 0));
        // 0x0012D290: beq $a0, $zero, 0x0012D2AC
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // lw $v0, 0x330($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
        }
        else
        {
            // lw $v1, 0x330($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            // lh $a0, 0x118($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280));
            // lw $v0, 0x11C($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284));
            // The table pointer and entry are read again because the call above may have clobbered
            // $v1 and $a0. The second call returns the same kind of address in $v0, and 1 is
            // written there.
            var jmpAddr_24 = ctx->GetU32(2);
            ctx->SetU64(31, 1233612);
            // addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmpAddr_24, ctx, ram);
            // ori $v1, $zero, 0x1
            ctx->SetS32(3, 1);
            // sb $v1, 0x0($v0)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            // lw $v0, 0x330($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
        }
        // 0x0012D2CC: addu $s1, $zero, $zero
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0012D2D0: lui $s5, 0x50
        ctx->SetS32(21, unchecked((int)0x500000));
        // 0x0012D2DC: lui $s3, 0x4a
        ctx->SetS32(19, unchecked((int)0x4A0000));
        // 0x0012D2D4: lh $a0, 0x1B0($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432));
        // 0x0012D2D8: lw $v1, 0x1B4($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436));
        // $s5 and $s3 are set to 0x500000 and 0x4A0000 before this call, and the loop reads with
        // negative offsets from them.
        var jmpAddr_25 = ctx->GetU32(3);
        // 0x0012D2E0: jal 0x0048646C
        ctx->SetU64(31, 1233652);
        // 0x0012D2E4: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jmpAddr_25, ctx, ram);
        // 0x0012D2E8: lui $v0, 0x58
        ctx->SetS32(2, unchecked((int)0x580000));
        // 0x0012D2EC: addiu $s4, $v0, -0x4d00
        ctx->SetS32(20, unchecked((int)0x57B300));
        // This loop runs exactly four times, with $s1 = 0..3 passed as the index to sub_00146948,
        // sub_001468B8 and the table entry at 0xD0/0xD4.
        while (true)
        {
            // 0x0012D2F0: jal 0x001339D8
            ctx->SetU64(31, 1233672);
            sub_001339D8(ctx, ram);
            // 0x0012D2F4: lw $v1, 0x330($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            // $s0 now takes $v0 from sub_001339D8. Its earlier value 5 was used only as the
            // divisor.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0012D2F8: lh $a0, 0x10($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            // 0x0012D2FC: lw $v0, 0x14($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            var jmpAddr_26 = ctx->GetU32(2);
            // 0x0012D300: jal 0x0048646C
            ctx->SetU64(31, 1233696);
            // 0x0012D304: addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmpAddr_26, ctx, ram);
            // 0x0012D308: addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x0012D30C: addu $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0012D310: jal 0x00146948
            ctx->SetU64(31, 1233712);
            // 0x0012D314: addu $a2, $s1, $zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // After this call, $f20 keeps its $f0 result. The counter at 0x4A0000-0x1E8 is masked
            // with (word at 0x500000-0x67C) - 1, and the masked value plus 1 is written back. For
            // example, with 256 and a counter of 300, the index is 44 and 45 is stored. The
            // 4294965636u and 4294966808u offsets wrap in 32-bit addition to -0x67C and -0x1E8.
            sub_00146948(ctx, ram);
            // 0x0012D318: lw $v0, -0x67C($s5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294965636u));
            // 0x0012D31C: mov.s $f20, $f0
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            // 0x0012D320: lw $v1, -0x1E8($s3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294966808u));
            // 0x0012D324: addiu $v0, $v0, -0x1
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // 0x0012D328: and $v1, $v1, $v0
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            // 0x0012D32C: sll $a0, $v1, 2
            ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
            // 0x0012D330: addiu $v1, $v1, 0x1
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            // 0x0012D334: addu $a0, $a0, $s4
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(20));
            // 0x0012D338: sw $v1, -0x1E8($s3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294966808u, (uint)ctx->GetU32(3));
            // 0x0012D33C: lw $v0, 0x0($a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // 0x0012D340: sll $v0, $v0, 9
            ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
            // 0x0012D344: srl $v0, $v0, 9
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 9);
            // 0x0012D348: lui $t0, 0x3f80
            ctx->SetS32(8, unchecked((int)0x3F800000));
            // 0x0012D34C: or $v0, $v0, $t0
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
            // 0x0012D350: mtc1 $v0, $f21
            ctx->SetFpuBits(21, ctx->GetU32(2));
            // 0x0012D354: mtc1 $t0, $f4
            ctx->SetFpuBits(4, ctx->GetU32(8));
            // 0x0012D358: sub.s $f21, $f21, $f4
            ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[4]);
            // 0x0012D35C: jal 0x001339D8
            ctx->SetU64(31, 1233792);
            // The word read from 0x57B300 + index*4 keeps its low 23 bits, is ORed with 0x3F800000
            // (1.0f), and has 1.0 subtracted, which gives $f21 in [0, 1). For example, 0x00400000
            // becomes 0x3FC00000 = 1.5, and then 0.5.
            sub_001339D8(ctx, ram);
            // 0x0012D360: lw $v1, 0x330($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0012D364: lh $a0, 0x10($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            // 0x0012D368: lw $v0, 0x14($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            var jmpAddr_27 = ctx->GetU32(2);
            // 0x0012D36C: jal 0x0048646C
            ctx->SetU64(31, 1233816);
            // 0x0012D370: addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmpAddr_27, ctx, ram);
            // 0x0012D374: addu $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0012D378: addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x0012D37C: jal 0x001468B8
            ctx->SetU64(31, 1233832);
            // 0x0012D380: addu $a2, $s1, $zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // $f12 = $f20 * $f21 + $f0, where $f0 comes from this call. For example, 10 * 0.5 + 2
            // = 7. $f20 and $f21 must survive these calls, and this routine saves them on entry
            // for its own caller.
            sub_001468B8(ctx, ram);
            // 0x0012D384: mul.s $f20, $f20, $f21
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[21]);
            // 0x0012D388: lw $v0, 0x330($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            // 0x0012D38C: addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x0012D390: lh $a0, 0xD0($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208));
            // 0x0012D394: addiu $s1, $s1, 0x1
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // 0x0012D398: add.s $f12, $f20, $f0
            ctx->F[12] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            // 0x0012D39C: lw $v1, 0xD4($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
            var jmpAddr_28 = ctx->GetU32(3);
            // 0x0012D3A0: jal 0x0048646C
            ctx->SetU64(31, 1233868);
            // 0x0012D3A4: addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmpAddr_28, ctx, ram);
            // $s1 was incremented before the last indirect call, so the loop ends once it reaches
            // 4.
            ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        }
        // 0x0012D3BC: jal 0x00144568
        ctx->SetU64(31, 1233888);
        // 0x0012D3C0: addu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Runs once, after all four passes, with only $a0 = $s2.
        sub_00144568(ctx, ram);
        // 0x0012D3C4: lw $v0, 0x330($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
        // 0x0012D3C8: lh $a0, 0x30($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
        // 0x0012D3CC: lw $v1, 0x34($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
        var jmpAddr_29 = ctx->GetU32(3);
        // 0x0012D3D0: jal 0x0048646C
        ctx->SetU64(31, 1233908);
        // 0x0012D3D4: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jmpAddr_29, ctx, ram);
        // 0x0012D3D8: lq $s0, 0xE0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        // 0x0012D3E8: lq $s1, 0xD0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        // 0x0012D3DC: lq $s2, 0xC0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        // 0x0012D3E0: lq $s3, 0xB0($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        // 0x0012D3E4: lq $s4, 0xA0($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        // 0x0012D3EC: lq $s5, 0x90($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // 0x0012D3F0: ld $ra, 0x80($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        // 0x0012D3F4: lwc1 $f21, 0xF8($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248));
        // 0x0012D3F8: lwc1 $f20, 0xF0($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240));
        // 0x0012D3FC: jr $ra
        // 0x0012D400: addiu $sp, $sp, 0x100
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // $ra was reloaded from the frame before $sp was raised, so this passes the caller's
        // return address, not one set by a jal inside the body.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
