using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0649 // Field is never assigned to
#pragma warning disable CS0169 // Field is never used

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // === sub func ===
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00119970(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has already handled this address, so the
        // whole body is skipped and no stack frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00119970, ctx, ram)) return;
        // addiu $sp, $sp, -0xD0
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // sq $s4, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        // sq $s0, 0xC0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        // addu $s4, $a1, $zero
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $s1, 0xB0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        // sq $s2, 0xA0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        // addiu $s1, $zero, 0x3
        ctx->SetS32(17, 3);
        // sq $s3, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        // addu $s2, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s5, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        // sq $s6, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        // sq $s7, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        // sq $fp, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        // sd $ra, 0x30($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // jal 0x0047DC18
        // _sw $a0, 0x20($sp)
        ctx->SetU64(31, 0x001199B0UL);
        // This store runs before the call because it sits in the jal delay slot. The saved $a0 at
        // sp+0x20 is read back twice after the loops as the base of every list head.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(4));
        sub_0047DC18(ctx, ram);
        // addiu $v1, $zero, 0x3
        ctx->SetS32(3, 3);
        // addu $s0, $sp, $zero
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        // div $zero, $v0, $v1
        {
            // A divide by zero leaves LO at 1 or -1 and HI at the dividend. int.MinValue / -1 is
            // handled separately because .NET would throw there. Otherwise C# truncates toward
            // zero, so the remainder takes the dividend's sign: -7 / 3 gives LO -2 and HI -1. $s3
            // can therefore be -2..2, not only 0..2.
            int _a = ctx->GetS32(2);
            int _b = ctx->GetS32(3);
            if (_b == 0) {
                ctx->LO = (ulong)((long)(_a < 0 ? 1 : -1));
                ctx->HI = (ulong)((long)_a);
            } else if (_a == int.MinValue && _b == -1) {
                ctx->LO = unchecked((ulong)(long)int.MinValue);
                ctx->HI = 0UL;
            } else {
                ctx->LO = (ulong)((long)(_a / _b));
                ctx->HI = (ulong)((long)(_a % _b));
            }
        }
        // teq $v1, $zero, 0x7
        if (ctx->GetU64(3) == 0UL) { RuntimeDispatcher.Break(ctx, ram, 7); }
        // mfhi $s3
        ctx->SetU64(19, (ulong)ctx->HI);
        // This runs eight rolls. Each stores (value % 3) into the eight-word table at
        // sp+0x00..sp+0x1C. The counter is bumped in the delay slot before each call, so the loop
        // ends once $s2 reaches 8. The extra $s0 step after the last pass does no harm because $s0
        // is reloaded before its next use.
        bool moreRolls;
        do
        {
            // jal 0x0047DC18
            // _addiu $s2, $s2, 0x1
            ctx->SetU64(31, 0x001199D0UL);
            // The increment happens before the call, so the count already includes the roll being
            // made.
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            sub_0047DC18(ctx, ram);
            // div $zero, $v0, $s1
            {
                int _a = ctx->GetS32(2);
                int _b = ctx->GetS32(17);
                if (_b == 0) {
                    ctx->LO = (ulong)((long)(_a < 0 ? 1 : -1));
                    ctx->HI = (ulong)((long)_a);
                } else if (_a == int.MinValue && _b == -1) {
                    ctx->LO = unchecked((ulong)(long)int.MinValue);
                    ctx->HI = 0UL;
                } else {
                    ctx->LO = (ulong)((long)(_a / _b));
                    ctx->HI = (ulong)((long)(_a % _b));
                }
            }
            // teq $s1, $zero, 0x7
            if (ctx->GetU64(17) == 0UL) { RuntimeDispatcher.Break(ctx, ram, 7); }
            // sltiu $v0, $s2, 0x8
            ctx->SetU64(2, unchecked(ctx->GetU64(18)) < unchecked((ulong)((long)8)) ? 1UL : 0UL);
            // mfhi $v1
            ctx->SetU64(3, (ulong)ctx->HI);
            // sw $v1, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            // bnel $v0, $zero, loop
            moreRolls = ctx->GetU64(2) != ctx->GetU64(0);
            // _addiu $s0, $s0, 0x4
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (moreRolls);
        // addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // beq $s3, $v0, ...
        bool firstIsOne = ctx->GetU64(19) == ctx->GetU64(2);
        // _addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // This picks the two starting offsets from the first roll. $s3 == 1 gives 0 for slots 0-3
        // and 6 for slots 4-7. $s3 == 0 gives 3 and 6. Any other value (2, -1 or -2) gives 0 and
        // 3.
        if (!firstIsOne)
        {
            // bne $s3, $zero, ...
            bool firstIsNonZero = ctx->GetU64(19) != ctx->GetU64(0);
            // _addiu $v0, $zero, 0x2
            ctx->SetS32(2, 2);
            if (firstIsNonZero)
            {
                // addu $v0, $zero, $zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // addiu $a3, $zero, 0x3
                ctx->SetS32(7, 3);
            }
            else
            {
                // addiu $v0, $zero, 0x3
                ctx->SetS32(2, 3);
                // addiu $a3, $zero, 0x6
                ctx->SetS32(7, 6);
            }
        }
        else
        {
            // addiu $a3, $zero, 0x6
            ctx->SetS32(7, 6);
        }
        // addu $a1, $v0, $zero
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // addu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // sll $fp, $s3, 1
        ctx->SetS32(30, (int)ctx->GetU32(19) << 1);
        // addu $a0, $sp, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Slots 0-3 get the offset, then the offset plus 9, plus 18 and plus 27. With a base of 3
        // they gain 3, 12, 21 and 30, so a slot holding 2 becomes 5, 14, 23 and 32.
        bool moreLow;
        do
        {
            // lw $v0, 0x0($a0)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            // addiu $a2, $a2, 0x1
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            // sltiu $v1, $a2, 0x4
            ctx->SetU64(3, unchecked(ctx->GetU64(6)) < unchecked((ulong)((long)4)) ? 1UL : 0UL);
            // addu $v0, $v0, $a1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            // sw $v0, 0x0($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
            // addiu $a1, $a1, 0x9
            ctx->SetS32(5, ctx->GetS32(5) + 9);
            // bne $v1, $zero, loop
            moreLow = ctx->GetU64(3) != ctx->GetU64(0);
            // _addiu $a0, $a0, 0x4
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreLow);
        // addu $a1, $a3, $zero
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        // addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // addiu $a0, $sp, 0x10
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // Slots 4-7 (sp+0x10..0x1C) get the same rising steps from the $a3 base. The counter
        // starts at 4, so this loop also runs four times.
        bool moreHigh;
        do
        {
            // lw $v0, 0x0($a0)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            // addiu $a2, $a2, 0x1
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            // sltiu $v1, $a2, 0x8
            ctx->SetU64(3, unchecked(ctx->GetU64(6)) < unchecked((ulong)((long)8)) ? 1UL : 0UL);
            // addu $v0, $v0, $a1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            // sw $v0, 0x0($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
            // addiu $a1, $a1, 0x9
            ctx->SetS32(5, ctx->GetS32(5) + 9);
            // bne $v1, $zero, loop
            moreHigh = ctx->GetU64(3) != ctx->GetU64(0);
            // _addiu $a0, $a0, 0x4
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreHigh);
        // lw $v1, 0x0($s4)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0)));
        // lh $a0, 0x1B8($v1)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 440));
        // lw $v0, 0x1BC($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 444)));
        // The target is read from the object's word at +0x1BC and captured before the delay slot.
        // The signed halfword at +0x1B8 is added to $s4 to form the $a0 passed to the handler.
        uint temp_v0 = ctx->GetU32(2);
        // jalr $v0
        // _addu $a0, $s4, $a0
        ctx->SetU64(31, 0x00119A94UL);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        // $a0 was already adjusted in the delay slot above, before this indirect call.
        RuntimeDispatcher.CallIndirect(temp_v0, ctx, ram);
        // addu $v1, $v0, $zero
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // beq $v1, $v0, ...
        bool resultIsOne = ctx->GetU64(3) == ctx->GetU64(2);
        // _slti $v0, $v1, 0x2
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
        // $s7 becomes 1 only when the handler returns exactly 2. Returns of 1, below 2 or 3 and
        // above all leave it 0. $s7 selects a block 864 bytes further on through the madd below.
        if (!resultIsOne)
        {
            // bne $v0, $zero, ...
            bool resultBelowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            // _addu $s7, $zero, $zero
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            if (!resultBelowTwo)
            {
                // addiu $v0, $zero, 0x2
                ctx->SetS32(2, 2);
                // bne $v1, $v0, ...
                bool resultNotTwo = ctx->GetU64(3) != ctx->GetU64(2);
                // _addiu $v0, $zero, 0x3
                ctx->SetS32(2, 3);
                if (!resultNotTwo)
                {
                    // addiu $s7, $zero, 0x1
                    ctx->SetS32(23, 1);
                }
            }
        }
        else
        {
            // addu $s7, $zero, $zero
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // lw $v1, 0x20($sp)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
        // addiu $v0, $zero, 0x360
        ctx->SetS32(2, 864);
        // addu $s2, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $s6, $zero, 0x18
        ctx->SetS32(22, 24);
        // mtlo $v1
        ctx->LO = ctx->GetU64(3);
        // addu $s1, $sp, $zero
        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
        // madd $s5, $s7, $v0
        Ps2Mmi.Madd(ctx, 21, 23, 2);
        // This makes eight passes, one per table slot. The entry address is slot*24 + $s5 +
        // 0x1A38, where $s5 = saved $a0 + $s7*864. The list head is entry+0x0C and the call gets
        // head+8. For example, slot 5, $s7 1 and arg A give head A + 864 + 120 + 6712 + 12.
        bool moreFirstLinks;
        do
        {
            // lw $s0, 0x0($s1)
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // addiu $a1, $zero, 0xC
            ctx->SetS32(5, 12);
            // addiu $a2, $zero, 0x4
            ctx->SetS32(6, 4);
            // addu $a3, $zero, $zero
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // mult $v0, $s0, $s6
            {
                // This form of mult also writes the low 32 bits of the product to $v0, besides LO
                // and HI.
                long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(long)(int)product;
                ctx->HI = (ulong)(long)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            }
            // addu $s0, $v0, $s5
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
            // addiu $s0, $s0, 0x1A38
            ctx->SetS32(16, ctx->GetS32(16) + 6712);
            // addiu $a0, $s0, 0x14
            ctx->SetS32(4, ctx->GetS32(16) + 20);
            // jal 0x001249B0
            // _addiu $s0, $s0, 0xC
            ctx->SetU64(31, 0x00119B08UL);
            // The head pointer is advanced in the delay slot, after $a0 was formed from
            // entry+0x14.
            ctx->SetS32(16, ctx->GetS32(16) + 12);
            // The returned node is linked before the head of a circular list: node+8 = $s4,
            // node.next = head, node.prev = head.prev, head.prev.next = node, head.prev = node.
            // head.prev must be read before it is overwritten, or the old tail is lost.
            sub_001249B0(ctx, ram);
            // sw $s4, 0x8($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(20));
            // sw $s0, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
            // lw $v1, 0x4($s0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            // sw $v1, 0x4($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            // lw $v1, 0x4($s0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            // sw $v0, 0x0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // sw $v0, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            // addiu $s2, $s2, 0x1
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            // sltiu $v0, $s2, 0x8
            ctx->SetU64(2, unchecked(ctx->GetU64(18)) < unchecked((ulong)((long)8)) ? 1UL : 0UL);
            // bne $v0, $zero, loop
            moreFirstLinks = ctx->GetU64(2) != ctx->GetU64(0);
            // _addiu $s1, $s1, 0x4
            ctx->SetS32(17, ctx->GetS32(17) + 4);
        } while (moreFirstLinks);
        // addu $v0, $fp, $s3
        ctx->SetS32(2, ctx->GetS32(30) + ctx->GetS32(19));
        // lw $a0, 0x20($sp)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
        // addiu $s6, $zero, 0x18
        ctx->SetS32(22, 24);
        // addiu $v1, $zero, 0x360
        ctx->SetS32(3, 864);
        // mult $v0, $v0, $s6
        {
            // The base is 3*$s3 entries of 24 bytes, because $fp holds $s3*2. For example, $s3 = 1
            // gives 72.
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(22);
            ctx->LO = (ulong)(long)(int)product;
            ctx->HI = (ulong)(long)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
        }
        // addu $s5, $zero, $zero
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        // mtlo $a0
        ctx->LO = ctx->GetU64(4);
        // madd $v1, $s7, $v1
        Ps2Mmi.Madd(ctx, 3, 23, 3);
        // addiu $a0, $v0, 0x1A44
        ctx->SetS32(4, ctx->GetS32(2) + 6724);
        // addiu $a1, $v0, 0x1A7C
        ctx->SetS32(5, ctx->GetS32(2) + 6780);
        // addiu $a2, $v0, 0x1A74
        ctx->SetS32(6, ctx->GetS32(2) + 6772);
        // addiu $v0, $v0, 0x1A4C
        ctx->SetS32(2, ctx->GetS32(2) + 6732);
        // addu $s3, $a0, $v1
        ctx->SetS32(19, ctx->GetS32(4) + ctx->GetS32(3));
        // addu $s2, $a1, $v1
        ctx->SetS32(18, ctx->GetS32(5) + ctx->GetS32(3));
        // addu $s0, $a2, $v1
        ctx->SetS32(16, ctx->GetS32(6) + ctx->GetS32(3));
        // addu $s1, $v0, $v1
        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
        // This makes four passes, each moving 9 entries (216 bytes). Pass k links into entry 3*$s3
        // + 9k, with its head at 0x1A44 = 0x1A38+12, and into entry 3*$s3 + 9k + 2, with its head
        // at 0x1A74. $s0-0x2C is the first head's prev field. Each call is again given head+8.
        bool moreSecondLinks;
        do
        {
            // addu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // addiu $a1, $zero, 0xC
            ctx->SetS32(5, 12);
            // addiu $a2, $zero, 0x4
            ctx->SetS32(6, 4);
            // jal 0x001249B0
            // _addu $a3, $zero, $zero
            ctx->SetU64(31, 0x00119B8CUL);
            // The zero fourth argument is set in the delay slot, before the call.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            // sw $s4, 0x8($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(20));
            // sw $s3, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
            // lw $v1, -0x2C($s0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) - 44))));
            // sw $v1, 0x4($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            // lw $v1, -0x2C($s0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) - 44))));
            // sw $v0, 0x0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // sw $v0, -0x2C($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) - 44), ctx->GetU32(2));
            // addu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // addiu $a1, $zero, 0xC
            ctx->SetS32(5, 12);
            // addiu $a2, $zero, 0x4
            ctx->SetS32(6, 4);
            // jal 0x001249B0
            // _addu $a3, $zero, $zero
            ctx->SetU64(31, 0x00119BBCUL);
            // The argument set-up mirrors the first call, with $a0 taken from the second head's +8
            // address.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            // sw $s4, 0x8($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(20));
            // sw $s0, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
            // lw $v1, 0x4($s0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            // sw $v1, 0x4($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            // lw $v1, 0x4($s0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            // sw $v0, 0x0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // sw $v0, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            // sll $v0, $s6, 3
            ctx->SetS32(2, (int)ctx->GetU32(22) << 3);
            // addiu $s5, $s5, 0x1
            ctx->SetS32(21, ctx->GetS32(21) + 1);
            // addu $v0, $v0, $s6
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(22));
            // sltiu $v1, $s5, 0x4
            ctx->SetU64(3, unchecked(ctx->GetU64(21)) < unchecked((ulong)((long)4)) ? 1UL : 0UL);
            // addu $s3, $s3, $v0
            ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(2));
            // addu $s2, $s2, $v0
            ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(2));
            // addu $s0, $s0, $v0
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
            // bne $v1, $zero, loop
            moreSecondLinks = ctx->GetU64(3) != ctx->GetU64(0);
            // _addu $s1, $s1, $v0
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        } while (moreSecondLinks);
        // lq $s0, 0xC0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        // lq $s1, 0xB0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        // lq $s2, 0xA0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        // lq $s3, 0x90($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // lq $s4, 0x80($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // lq $s5, 0x70($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lq $s6, 0x60($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq $s7, 0x50($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lq $fp, 0x40($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // ld $ra, 0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        // jr $ra
        // _addiu $sp, $sp, 0xD0
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Control returns through the $ra restored from sp+0x30, after $sp is back to its entry
        // value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // === sub func ===
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00119C30(CpuContext* ctx, byte* ram)
    {
        // A true return means the dispatcher already ran this address, so nothing below executes.
        if (RuntimeDispatcher.CheckEntry(0x00119C30, ctx, ram)) return;
        // addiu $v0, $zero, 0x3
        ctx->SetS32(2, 3);
        // addiu $sp, $sp, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // divu $zero, $a2, $v0
        {
            // This is an unsigned divide of $a2 by 3. The 32-bit quotient and remainder are
            // sign-extended into LO and HI. The divisor is the constant 3, so the zero branch and
            // the trap are never taken here.
            uint _a = ctx->GetU32(6);
            uint _b = ctx->GetU32(2);
            if (_b == 0) {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(long)(int)_a;
            } else {
                ctx->LO = (ulong)(long)(int)(_a / _b);
                ctx->HI = (ulong)(long)(int)(_a % _b);
            }
        }
        // sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // sd $ra, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // addiu $a1, $zero, 0x1E
        ctx->SetS32(5, 30);
        // swc1 $f20, 0x70($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        // addiu $v1, $zero, 0x3
        ctx->SetS32(3, 3);
        // teq $v0, $zero, 0x7
        if (ctx->GetU64(2) == 0UL) { RuntimeDispatcher.Break(ctx, ram, 7); }
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // mflo $a2
        ctx->SetU64(6, (ulong)ctx->LO);
        // mfhi $a3
        ctx->SetU64(7, (ulong)ctx->HI);
        // mult $v0, $a2, $a1
        {
            // The quotient is multiplied by 30 and $v0 keeps the low 32 bits. For example, $a2 = 7
            // gives quotient 2, remainder 1 and product 60.
            long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(long)(int)product;
            ctx->HI = (ulong)(long)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
        }
        // bgez $v0, ...
        if (ctx->GetS64(2) < 0L)
        {
            // srl $v0, $v0, 1
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
            // mtc1 $v0, $f12
            ctx->SetFpuBits(12, ctx->GetU32(2));
            // cvt.s.w $f12, $f12
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            // add.s $f12, $f12, $f12
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[12]);
        }
        else
        {
            // mtc1 $v0, $f12
            ctx->SetFpuBits(12, ctx->GetU32(2));
            // cvt.s.w $f12, $f12
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
        }
        // lui $at, 0x3C8E
        ctx->SetS32(1, 0x3C8E0000);
        // ori $at, $at, 0xFA36
        ctx->SetU64(1, ctx->GetU64(1) | 64054UL);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // mtc1 $zero, $f1
        ctx->SetFpuBits(1, ctx->GetU32(0));
        // beq $a3, $v0, ...
        bool remainderIsOne = ctx->GetU64(7) == ctx->GetU64(2);
        // _mul.s $f20, $f12, $f0
        ctx->F[20] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        // The remainder is 0..2. Remainder 1 leaves $f12 at the zero in $f1. Remainder 0 and
        // remainder 2 load constants that differ only in the sign bit, so they give values of
        // equal size and opposite sign.
        if (!remainderIsOne)
        {
            // slti $v0, $a3, 0x2
            ctx->SetU64(2, ctx->GetS64(7) < 2L ? 1UL : 0UL);
            // beq $v0, $zero, ...
            bool remainderAtLeastTwo = ctx->GetU64(2) == ctx->GetU64(0);
            // _addiu $v0, $zero, 0x2
            ctx->SetS32(2, 2);
            // This path is taken for remainder below 2 that is not 1, so only remainder 0 reaches
            // the negative constant.
            if (!remainderAtLeastTwo)
            {
                // beq $a3, $zero, ...
                bool remainderIsZero = ctx->GetU64(7) == ctx->GetU64(0);
                // _mov.s $f12, $f1
                ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                if (remainderIsZero)
                {
                    // lui $at, 0xBF06
                    ctx->SetS32(1, unchecked((int)0xBF060000));
                    // ori $at, $at, 0xA93
                    ctx->SetU64(1, ctx->GetU64(1) | 2707UL);
                    // mtc1 $at, $f1
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // mov.s $f12, $f1
                    ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                }
            }
            else
            {
                // beq $a3, $v0, ...
                bool remainderIsTwo = ctx->GetU64(7) == ctx->GetU64(2);
                // _mov.s $f12, $f1
                ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                // Only remainder 2 loads the positive constant. Any other value falls back to the
                // zero already moved into $f12.
                if (remainderIsTwo)
                {
                    // lui $at, 0x3F06
                    ctx->SetS32(1, 0x3F060000);
                    // ori $at, $at, 0xA93
                    ctx->SetU64(1, ctx->GetU64(1) | 2707UL);
                    // mtc1 $at, $f1
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // mov.s $f12, $f1
                    ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                }
            }
        }
        else
        {
            // mov.s $f12, $f1
            ctx->SetFpuBits(12, ctx->GetFpuBits(1));
        }
        // jal 0x003DB8E8
        // _addu $a0, $sp, $zero
        ctx->SetU64(31, 0x00119D0CUL);
        // The 64-byte buffer at sp+0x00 is passed first with the signed value in $f12, and then
        // again with the scaled angle held in $f20. $f20 is callee-saved, which is why it is
        // spilled to sp+0x70 and reloaded before return.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DB8E8(ctx, ram);
        // mov.s $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // jal 0x003DBCF0
        // _addu $a0, $sp, $zero
        ctx->SetU64(31, 0x00119D18UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DBCF0(ctx, ram);
        // addiu $a0, $sp, 0x40
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        // jal 0x003C8490
        // _addu $a1, $sp, $zero
        ctx->SetU64(31, 0x00119D24UL);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The result is taken from sp+0x40. Its three words are copied to the caller's pointer at
        // +0, +4 and +8, and that pointer is returned in $v0.
        sub_003C8490(ctx, ram);
        // lwc1 $f0, 0x40($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // addu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lwc1 $f1, 0x44($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        // lwc1 $f2, 0x48($sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        // swc1 $f0, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        // swc1 $f1, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(1));
        // swc1 $f2, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(2));
        // lq $s0, 0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // ld $ra, 0x50($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        // lwc1 $f20, 0x70($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        // jr $ra
        // _addiu $sp, $sp, 0x80
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // This returns through the restored $ra with $sp back at its entry value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
