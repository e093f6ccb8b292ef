/*
 * Runs three MIPS-style routines against a CpuContext register file and a RAM buffer. Each one
 * that gets past RuntimeDispatcher.CheckEntry carves a stack frame from register 29, saves the
 * callee-saved registers it uses and $ra there, restores them at the end, and hands the restored
 * return address to RuntimeDispatcher.OnReturn. sub_0041D098 gates on the result of sub_003E24E0,
 * then makes two indirect calls found through a table at offset 0x3a0 of the object in $a0, with a
 * wait loop between them. sub_0041D2E0 appends a header, a count and copied 16-byte records to a
 * buffer whose start and write pointers sit at offsets 0x620 and 0x624 of the object. When the
 * buffer would grow too large, it first calls sub_0041D198, which closes the buffer, sends its
 * start and length to fixed addresses and zeroes both pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219 // variable assigned but never used

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $a0 and keeps it in $s0. When sub_003E24E0 returns zero in $v0,
    /// both indirect calls are skipped and only the frame is unwound.
    /// </summary>
    public static void sub_0041D098(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims the entry, the method returns before the frame is built, so
        // the stack and saved registers are untouched.
        if (RuntimeDispatcher.CheckEntry(0x0041D098, ctx, ram)) return;

        // Reserves 80 bytes. The four 128-bit saves at offsets 16 to 64 and the 8-byte $ra save at
        // 0 all lie inside it, and the epilogue adds the same 80 back.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 4849664); // lui $v0, 0x4a
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq $s0, 64($sp)
        // $s0 must take the object before $a0 is overwritten with the argument for sub_003E24E0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq $s1, 48($sp)
        // 4294966704u is -0x250 as an unsigned 32-bit offset, so the address wraps to 0x4a0000 -
        // 0x250 = 0x49fdb0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u)); // lw $a0, -0x250($v0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq $s2, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19)); // sq $s3, 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0($sp)
        // Register 31 is set to the address just past each call site before every call, so the
        // callee's OnReturn reports that address.
        ctx->SetU64(31, 0x0041D0C4);
        sub_003E24E0(ctx, ram);
        // The zero test must happen before $a2 is changed. $a2 = $s0 + 0x3a0 is still set on both
        // paths.
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(16) + 928); // addiu $a2, $s0, 0x3a0
        if (!b)
        {
            // The word at $s0+0x3a0 points to a table. Its signed halfword at 0x10 is an offset
            // added to $a2, and its word at 0x14 is the function to call. With an offset of 8, the
            // callee gets $a0 = $s0 + 0x3a8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 928u)); // lw $v1, 0x3a0($s0)
            // $a1 ends with its low 32 bits all set (0xffff0000 | 0xffff) for the indirect call.
            ctx->SetS32(5, -65536); // lui $a1, 0xffff
            // $s3 keeps the $s0+0x3a0 base, because the calls in between may overwrite $a2.
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); // move $s3, $a2
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh $a0, 0x10($v1)
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul); // ori $a1, $a1, 0xffff
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw $v0, 0x14($v1)
            // The target is captured from $v0 before $a0 is rebuilt and $ra is set.
            var callee = ctx->GetU32(2);
            // Indirect call
            ctx->SetU64(31, 0x0041D0EC);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $a0, $a2, $a0
            Castaway.Core.RuntimeDispatcher.CallIndirect(callee, ctx, ram);
            // Direct call (j-type)
            ctx->SetU64(31, 0x0041D0F4);
            sub_004384F8(ctx, ram);
            // Direct call (j-type)
            ctx->SetU64(31, 0x0041D0FC);
            // $s2 keeps the result of sub_004384F8 for the wait loop below.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // move $s2, $v0
            sub_00436338(ctx, ram);
            ctx->SetS32(4, 5832704); // lui $a0, 0x59
            // $s1 keeps the result of sub_00436338 for the same wait loop.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // move $s1, $v0
            // Direct call (j-type)
            ctx->SetU64(31, 0x0041D10C);
            // sub_00434FC0 receives $a0 = 0x590000 + 0x5450 = 0x595450.
            ctx->SetS32(4, ctx->GetS32(4) + 21584); // addiu $a0, $a0, 0x5450
            sub_00434FC0(ctx, ram);
            ctx->SetS32(2, 5832704); // lui $v0, 0x59
            // $a0 = 0x596d50. Its 64-bit fields at 0x60, 0x68 and 0x80 are compared below, and $v1
            // is read once as the value at 0x68 minus 1.
            ctx->SetS32(4, ctx->GetS32(2) + 27984); // addiu $a0, $v0, 0x6d50
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 104u)); // ld $v1, 0x68($a0)
            ctx->SetS64(3, ctx->GetS64(3) + -1L); // daddiu $v1, $v1, -1
            // Keeps spinning while [0x60] < [0x68]-1, or [0x80] < $s2, or [0x60] < $s1, all
            // compared unsigned. It exits only when none of the three holds. Each pass re-reads
            // RAM, and the loop body writes none of these fields. For example, with [0x60]=5 and
            // [0x68]=10, $v1 is 9 and the loop continues.
            do
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 96u)); // ld $v0, 0x60($a0)
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)); // sltu $v0, $v0, $v1
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 128u)); // ld $v0, 0x80($a0)
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(18) ? 1 : 0)); // sltu $v0, $v0, $s2
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 96u)); // ld $v0, 0x60($a0)
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0)); // sltu $v0, $v0, $s1
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                    }
                }
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            // Direct call (j-type)
            ctx->SetU64(31, 0x0041D160);
            // These two calls run only after the wait loop has exited.
            sub_00438468(ctx, ram);
            // Direct call (j-type)
            ctx->SetU64(31, 0x0041D168);
            sub_004362A8(ctx, ram);
            // The table pointer is reloaded because $v1 was overwritten by the calls. Halfword
            // 0x18 and word 0x1c form the second offset and function pair, and the offset is
            // applied to the saved base in $s3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 928u)); // lw $v1, 0x3a0($s0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $a0, 0x18($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $v0, 0x1c($v1)
            var callee_1 = ctx->GetU32(2);
            // Indirect call
            ctx->SetU64(31, 0x0041D17C);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $a0, $s3, $a0
            Castaway.Core.RuntimeDispatcher.CallIndirect(callee_1, ctx, ram);
        }
        // Restores from the same slots the prologue wrote, so $s0–$s3 regain their full 128-bit
        // contents.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $s0, 64($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $s1, 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $s2, 32($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $s3, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $sp, $sp, 0x50
        // Passes the $ra just loaded from the frame, not any value a callee left in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in $a0 ($s0). It ends the buffer at [$s0+0x624] with a 16-byte entry and
    /// waits on a counter. It then writes a value, zero, the length in 16-byte units and 0x100 to
    /// four fixed addresses, polls a status bit, calls sub_00436658, and finally zeroes the start
    /// and write pointers.
    /// </summary>
    public static void sub_0041D198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0041D198, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5832704); // lui $v0, 0x59
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $s0, 48($sp)
        // $a2 = 0x596d50, the same block sub_0041D098 waits on. $s2 keeps 0x590000 so that address
        // can be rebuilt for sub_00436658.
        ctx->SetS32(6, ctx->GetS32(2) + 27984); // addiu $a2, $v0, 0x6d50
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $s2, 16($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $s1, 32($sp)
        ctx->SetS32(4, 1879048192); // lui $a0, 0x7000
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0($sp)
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // move $s2, $v0
        ctx->SetS32(5, 5242880); // lui $a1, 0x50
        // Writes a 16-byte entry at the write pointer: 0x70000000 followed by three zero words.
        // The pointer is re-read from 0x624 before each store rather than kept in a register.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)); // lw $v1, 0x624($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4)); // sw $a0, 0($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)); // lw $v0, 0x624($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0)); // sw $zero, 4($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)); // lw $v1, 0x624($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0)); // sw $zero, 8($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)); // lw $v0, 0x624($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0)); // sw $zero, 0xc($v0)
        // Clears the word at 0x62c, which sub_0041D2E0 sets to 1 after a flush.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(0)); // sw $zero, 0x62c($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)); // lw $v0, 0x624($s0)
        // $a0 is the word at 0x500000 + 0x2c5c.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 11356u)); // lw $a0, 0x2c5c($a1)
        // Advances the write pointer past the entry just written, so the length below includes it.
        ctx->SetS32(2, ctx->GetS32(2) + 16); // addiu $v0, $v0, 0x10
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2)); // sw $v0, 0x624($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 88u)); // lw $v1, 0x58($a2)
        // Signed test of the word at 0x596da8 against that value. If it is already smaller, the
        // wait is skipped. Otherwise the loop below re-reads it until it drops below.
        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0)); // slt $v1, $v1, $a0
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)); // lw $v1, 0x624($s0)
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0)); // move $a1, $a2
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0)); // move $v1, $a0
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 88u)); // lw $v0, 0x58($a1)
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0)); // slt $v0, $v0, $v1
            } while (ctx->GetU64(2) == ctx->GetU64(0));
            // Both branches reload $v1 from 0x624, which now holds the advanced pointer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)); // lw $v1, 0x624($s0)
        }
        ctx->SetS32(4, 5832704); // lui $a0, 0x59
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u)); // lw $v0, 0x620($s0)
        ctx->SetS32(4, ctx->GetS32(4) + 21584); // addiu $a0, $a0, 0x5450
        // $s1 = write pointer minus start pointer, in bytes. For a start of 0x70000000 and a
        // pointer of 0x70000130, that is 0x130 = 304.
        ctx->SetS32(17, ctx->GetS32(3) - ctx->GetS32(2)); // subu $s1, $v1, $v0
        // Direct call (j-type)
        ctx->SetU64(31, 0x0041D244);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $a1, $s1
        // sub_00434F68 is called with 0x595450 and the byte length. Its $v0 result is the value
        // written to 0x1000d010.
        sub_00434F68(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move $a1, $v0
        ctx->SetS32(3, 268435456); // lui $v1, 0x1000
        ctx->SetS32(2, 268435456); // lui $v0, 0x1000
        ctx->SetU64(3, ctx->GetU64(3) | 53376ul); // ori $v1, $v1, 0xd080
        ctx->SetU64(2, ctx->GetU64(2) | 53264ul); // ori $v0, $v0, 0xd010
        ctx->SetS32(4, 268435456); // lui $a0, 0x1000
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5)); // sw $a1, 0($v0)
        ctx->SetU64(4, ctx->GetU64(4) | 53280ul); // ori $a0, $a0, 0xd020
        // The length is rounded up to 16-byte units: 48 bytes gives (48+15)>>4 = 3, and 50 bytes
        // gives 65>>4 = 4.
        ctx->SetS32(2, ctx->GetS32(17) + 15); // addiu $v0, $s1, 0xf
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0)); // sw $zero, 0($v1)
        ctx->SetS32(2, ctx->GetS32(2) >> 4); // sra $v0, $v0, 4
        ctx->SetS32(3, 268435456); // lui $v1, 0x1000
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $v0, 0($a0)
        ctx->SetU64(3, ctx->GetU64(3) | 53248ul); // ori $v1, $v1, 0xd000
        ctx->SetS32(4, 256); // li $a0, 0x100
        // After 0x100 is written to 0x1000d000, that address is read back. If bit 0x100 is set, it
        // is polled until the bit clears.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4)); // sw $a0, 0($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $v0, 0($v1)
        ctx->SetU64(2, ctx->GetU64(2) & 256ul); // andi $v0, $v0, 0x100
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        // $v1 is reset to 0x10000000 on both paths, so the polling loop can OR in the low half.
        ctx->SetS32(3, 268435456); // lui $v1, 0x1000
        if (!b)
        {
            ctx->SetU64(3, ctx->GetU64(3) | 53248ul); // ori $v1, $v1, 0xd000
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $v0, 0($v1)
                ctx->SetU64(2, ctx->GetU64(2) & 256ul); // andi $v0, $v0, 0x100
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // sub_00436658 gets $a0 = 0x596d50, $a1 = the sub_00434F68 result (still unchanged), $a2 =
        // the word at 0x670 and $a3 = the byte length.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u)); // lw $a2, 0x670($s0)
        ctx->SetS32(4, ctx->GetS32(18) + 27984); // addiu $a0, $s2, 0x6d50
        // Direct call (j-type)
        ctx->SetU64(31, 0x0041D2C0);
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0)); // move $a3, $s1
        sub_00436658(ctx, ram);
        // Leaves both pointers zero. sub_0041D2E0 sets them back to 0x70000000 right after this
        // call returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(0)); // sw $zero, 0x620($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(0)); // sw $zero, 0x624($s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $s0, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $s1, 32($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $s2, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $sp, $sp, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in $a0 ($s0), a source of 16-byte records in $a1 ($s3) and a count in $a2
    /// ($s2). When the count is below 3 (signed), only the frame is built and unwound.
    /// </summary>
    public static unsafe void sub_0041D2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0041D2E0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 3L ? 1 : 0));
        var b = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b)
        {
            // If bit 0x20 of the word at 0x200 is set, sub_00420158 is called with $a1 = 0. Either
            // way the word is then reloaded.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
            ctx->SetU64(2, ctx->GetU64(2) & 32ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
            }
            else
            {
                ctx->SetU64(31, 0x0041D324);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00420158(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
            }
            // This test uses the whole reloaded word, not only bit 0x20. Any nonzero value leads
            // to a call to sub_0041FEE8 with the object.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
            }
            else
            {
                ctx->SetU64(31, 0x0041D338);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0041FEE8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
            }
            // Unless the word at 0x5f0 equals 6, sub_004347B8 is called with the object and 6. $a0
            // is set on both paths.
            ctx->SetU64(2, ctx->GetU64(2) ^ 6ul);
            var c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetU64(31, 0x0041D350);
                ctx->SetS32(5, 6);
                sub_004347B8(ctx, ram);
            }
            // $s1 = count*5, the number of 16-byte records to copy.
            ctx->SetS32(3, (int)ctx->GetU32(18) << 2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(18));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u));
            ctx->SetS32(3, ctx->GetS32(17) + 3);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
            // Compares the bytes already used plus (count*5+3)*16 against 16337. For count 3 that
            // adds 288; with 16100 bytes used, the sum of 16388 forces a flush.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            }
            else
            {
                // After the flush, the start and write pointers are both 0x70000000, 0x62c becomes
                // 1 and 0x628 becomes 16368.
                ctx->SetU64(31, 0x0041D384);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0041D198(ctx, ram);
                ctx->SetS32(2, 1879048192);
                ctx->SetS32(3, 1);
                ctx->SetS32(4, 16368);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            }
            ctx->SetS32(6, ctx->GetS32(17) + 1);
            ctx->SetS32(2, 268435456);
            ctx->SetS32(3, 1811939328);
            // The header word is 0x10000000 | (count*5+1). For count 3, that gives 0x10000010.
            ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(2));
            ctx->SetS32(5, (int)ctx->GetU32(6) << 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            // The header's fourth word is ((count*5+1) << 16) | 0x6c008000. For count 3, that
            // gives 0x6c108000.
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
            ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(5));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(2, ctx->GetS32(4) + 16);
            ctx->SetS32(9, ctx->GetS32(4) + 32);
            // The write pointer advances by 16 + (count*5+1)*16, which is 272 for count 3. That is
            // the header, the count record and 15 copied records, and it leaves 16 of the 288
            // checked earlier for the end entry.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            var d = ctx->GetS64(7) <= 0L;
            // The count goes in the 16-byte slot after the header. Copied records start at $t1 =
            // header + 32.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(18));
            // With a count of at least 3, $a3 is at least 15, so the copy loop always runs.
            if (!d)
            {
                bool e;
                do
                {
                    // Copies one 128-bit record from the source to the destination and advances
                    // both by 16, $a3 times.
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(8, ctx->GetS32(8) + 16);
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(3), ctx->GetVec(2));
                    e = ctx->GetS64(7) > 0L;
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                } while (e);
                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
            }
            ctx->SetS32(4, ctx->GetS32(9) + 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            // Steps through 80-byte groups of five records from $t1 and stops at $t1+160. So it
            // sets bit 0x8000 in word 12 of exactly two groups, at $t1+12 and $t1+92.
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 80);
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            }
            ctx->SetS32(3, 2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
            var f = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(9) + 160);
            // Since the count is at least 3, this loop always runs, count-2 times from $t1+160. It
            // clears bit 0x8000 by masking with 0xffff7fff. For count 3, only the group at $t1+160
            // is changed.
            if (!f)
            {
                ctx->SetS32(5, -65536);
                ctx->SetS32(3, ctx->GetS32(18) + -2);
                ctx->SetU64(5, ctx->GetU64(5) | 32767ul);
                bool g;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
                    g = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 80);
                } while (g);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(2, 268435456);
            ctx->SetS32(3, 0);
            ctx->SetS32(4, 335544320);
            // Writes a closing 16-byte entry: 0x10000000, 0, 0, then 0x14000000 | (11808>>3) =
            // 0x140005c4. The pointer then advances by 16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + 11808);
            ctx->SetS32(3, ctx->GetS32(3) >> 3);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(2, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
        }
        // Restores $s0–$s3 and $ra from the frame and gives back the 80 bytes before reporting the
        // return.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


}
