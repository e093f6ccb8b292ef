/*
 * Two routines work on the register file in CpuContext and the byte array ram. They take arguments
 * in registers 4 to 7 and return a status in register 2. Both can set a word at offset 1028 of the
 * pointer stored at offset 148 of the first argument. It is set to 1 or 0 depending on whether a
 * 208-byte entry can be located through the block that starts 924 bytes past that pointer. Both
 * also share a branch on bit 5 of byte 5 of the second argument. That branch either stores a
 * 16-bit value into a slot found by sub_001E38D0 or sub_001E38C8, or calls through a function
 * pointer reached via offset 144 and returns -1. sub_0010D1D0 adds checks on the words at offsets
 * 384, 412 and 1708 of the first argument, and one of its paths clears bit 1024 of the word at
 * 1708 and calls three further routines.
 */
#pragma warning disable CS0219, CS0162
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// Function sub_0010D0C8 at 0x0010D0C8
    public static void sub_0010D0C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before moving the stack pointer or
        // saving anything, so neither the frame setup below nor the restore at the end runs.
        if (RuntimeDispatcher.CheckEntry(0x0010D0C8u, ctx, ram)) return;
        // 0010D0C8: addiu $r29, $r29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0010D0CC: sq $r17, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0010D0D0: sq $r18, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 0010D0D4: daddu $r17, $r4, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0010D0D8: sq $r16, 0x30($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0010D0DC: daddu $r18, $r6, $zero
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 0010D0E0: sd $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // 0010D0E4: lbu $r2, 0x5($r5)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 5u));
        // 0010D0E8: srl $r2, $r2, 5
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
        // 0010D0EC: andi $r2, $r2, 0x1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // 0010D0F0: beq $r2, $zero
        bool cond_100 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0010D0F4: daddu $r4, $r7, $zero
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        // Taken when bit 5 of the byte at offset 5 of the second argument is set: a byte of 32
        // shifts right 5 to 1, while a byte of 31 gives 0. Register 4 already holds the fourth
        // argument at this point, so the reads at offsets 6 and 7 below use that argument; the
        // first argument now lives in register 17.
        if (!cond_100)
        {
            // 0010D0F8: lbu $r16, 0x2($r5)
            ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2u));
            // 0010D0FC: lbu $r2, 0x6($r4)
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 6u));
            // 0010D100: slt $r2, $r16, $r2
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(16) < (long)ctx->GetS64(2)) ? 1 : 0));
            // 0010D104: beql $r2, $zero
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 0010D108: lw $r7, 0x90($r17)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                // When the byte at offset 2 of the second argument is not below the byte at offset
                // 6 of the fourth (5 and 5, for example), nothing is stored. Register 7 gets the
                // pointer at offset 144 of the first argument, and control joins the indirect-call
                // path at L0.
                goto L0;
            }
            // 0010D10C: jal 0x001E38D0
            ctx->SetU64(31, 0x0010D114UL); // return $ra
            // The code after this call treats register 2, as left by sub_001E38D0, as the base of
            // an array of 16-bit entries, and register 16 as the index byte.
            sub_001E38D0(ctx, ram);
            // 0010D114: sll $r3, $r16, 1
            ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
            // 0010D118: addu $r3, $r3, $r2
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // Stores the low 16 bits of the third argument, kept in register 18, at base +
            // index*2; with base 4096 and index 3 the write goes to 4102.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0u, (ushort)ctx->GetU32(18));
            if (true) { goto L2; }
        }
        // Reached when bit 5 is clear: a nonzero byte at offset 7 of the fourth argument selects
        // the sub_001E38C8 store at L1, while zero falls through to the indirect-call path.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 7u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L1;
        }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
L0:
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, 1);
        ctx->SetS32(4, 8);
        // The offset wraps in 32-bit unsigned addition, so the word 1 lands at 5308416 - 22272 =
        // 5286144.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(5, 8);
        // Writes the halfword 8 at offset 72 of the object whose pointer is in register 7.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 72u, (ushort)(ushort)ctx->GetU32(4));
        // Reloads the pointer at offset 144, then reads a table pointer at its offset 80. From
        // that table it takes a signed 16-bit adjustment at +56 and a call target at +60.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
        // 0010D160: jalr $ra, $r3
        uint jalr_target_15 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0010D168UL); // return $ra
        // 0010D164: addu $r4, $r6, $r4
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        // The target runs with register 4 set to the object pointer plus the adjustment and
        // register 5 set to 8. Register 31 was set beforehand to the address that follows the
        // jump.
        RuntimeDispatcher.CallIndirect(jalr_target_15, ctx, ram);
        // This path reports -1 and skips the flag update at L2.
        ctx->SetS32(2, -1);
        if (true) { goto L4; }
L1:
        // 0010D170: jal 0x001E38C8
        ctx->SetU64(31, 0x0010D178UL); // return $ra
        sub_001E38C8(ctx, ram);
        // Unlike the indexed store, this one uses register 2 from sub_001E38C8 directly as the
        // address, with no index added.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(18));
L2:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        // Register 6 starts as the flag value 1. Register 7 keeps the pointer from offset 148,
        // because register 2 is reused for the entry address.
        ctx->SetS32(6, 1);
        ctx->SetS32(4, ctx->GetS32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // A negative index at 924+8 past that pointer yields address 0. Otherwise the address is
        // the table pointer at 924+76 plus index*208; index 2 with table 4096 gives 4512.
        bool cond_200 = ctx->GetS64(5) < 0L;
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        if (!cond_200)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            long __mult_tmp_210 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            // LO and HI receive the sign-extended low and high halves of the product, alongside
            // register 2.
            ctx->LO = (ulong)(int)__mult_tmp_210;
            ctx->HI = (ulong)(int)(__mult_tmp_210 >> 32);
            ctx->SetS32(2, (int)__mult_tmp_210);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            if (true) { goto L3; }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L3:
        if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, ctx->GetU64(0)); }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 1028u, ctx->GetU32(6));
        // Both store paths end with status 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // Registers are reloaded from the same slots used on entry, and this must happen while
        // register 29 still points at the 64-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // The frame is released only after every read from it.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // OnReturn receives the return address that was just restored.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// Function sub_0010D1D0 at 0x0010D1D0
    public static void sub_0010D1D0(CpuContext* ctx, byte* ram)
    {
        // As in sub_0010D0C8, a true result skips the whole body, including frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0010D1D0u, ctx, ram)) return;
        // 0010D1D0: addiu $r29, $r29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0010D1D4: sq $r16, 0x50($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 0010D1D8: sq $r17, 0x40($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 0010D1DC: sq $r19, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // 0010D1E0: daddu $r17, $r4, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0010D1E4: sq $r20, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // 0010D1E8: daddu $r19, $r7, $zero
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // 0010D1EC: sq $r18, 0x30($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // 0010D1F0: sd $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // 0010D1F4: lw $r2, 0x180($r17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 384u));
        // 0010D1F8: sltu $r16, $r0, $r2
        ctx->SetU64(16, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        // 0010D1FC: beq $r16, $zero
        bool cond_520 = ctx->GetU64(16) == ctx->GetU64(0);
        // 0010D200: daddu $r20, $r5, $zero
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // Taken when the word at offset 384 of the first argument is nonzero, which leaves
        // register 16 at 1. When that word is zero, only the flag at L7 is updated and the status
        // is 2. Register 20 now holds the second argument.
        if (!cond_520)
        {
            // 0010D204: lw $r4, 0x94($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // 0010D208: daddu $r18, $zero, $zero
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // 0010D20C: addiu $r5, $zero, 0x30
            ctx->SetS32(5, 48);
            // 0010D210: jal 0x003F3B20
            ctx->SetU64(31, 0x0010D218UL); // return $ra
            // 0010D214: addiu $r4, $r4, 0x39c
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            // Register 4 is the pointer at offset 148 plus 924 and register 5 is 48. A nonzero
            // result sets register 18 to 1 and jumps straight to L1.
            sub_003F3B20(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // On a zero result, the low bit of the word at offset 1708 decides whether a
                // further check may still set register 18.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
            } else
            {
                ctx->SetS32(18, 1);
                if (true) { goto L1; }
            }
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool cond_530 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, -1);
            if (!cond_530)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                ctx->SetS32(4, ctx->GetS32(2) + 924);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                // This test treats only an index of exactly -1 as absent, which gives 0. Any other
                // index reads the word at +56 of its 208-byte entry.
                bool cond_540 = ctx->GetU64(5) == ctx->GetU64(3);
                ctx->SetS32(2, 208);
                if (!cond_540)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                    long __mult_tmp_555 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)__mult_tmp_555;
                    ctx->HI = (ulong)(int)(__mult_tmp_555 >> 32);
                    ctx->SetS32(2, (int)__mult_tmp_555);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                    if (true) { goto L0; }
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L0:
                ctx->SetU64(2, ctx->GetU64(2) & 32ul);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                    ctx->SetS32(4, ctx->GetS32(2) + 540);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1336u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 768u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 772u));
                    // The count is the word at offset 1312 of the object at 144 minus the word at
                    // its offset 1308, less 1 when its word at 1336 is nonzero. With 10 and 7 the
                    // count is 3, or 2 when the word at 1336 is nonzero.
                    ctx->SetS32(3, (int)((int)ctx->GetU32(3) - (int)ctx->GetU32(5)));
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                    if (ctx->GetU64(6) == 0UL) { ctx->SetU64(2, ctx->GetU64(3)); }
                    // The comparison is signed, so a zero or negative count leaves register 18 at
                    // 0.
                    ctx->SetU64(18, (ulong)((ctx->GetS64(0) < ctx->GetS64(2)) ? 1 : 0));
                }
            }
// A zero register 18 clears register 16 so the flag-only path runs. A nonzero one stores 0 at
// offset 1620 and continues.
L1:
            if (ctx->GetU64(18) == ctx->GetU64(0))
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            } else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1620u, ctx->GetU32(0));
            }
            // Register 16 is zero either here or because offset 384 was zero; both cases end at L7
            // with status 2.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                goto L7;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 412u));
            // A non-negative word at offset 412 leads to the offset-1708 handling after this
            // block. A negative one leads to the 16-bit store or the indirect call.
            if (!(ctx->GetS64(3) < 0L))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
            } else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5u));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool cond_610 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The value stored is the bitwise complement of the word at 412 when bit 1 of byte
                // 5 of the second argument is set, and the word itself otherwise; with the bit
                // set, -1 becomes 0 and -5 becomes 4.
                ctx->SetU64(18, ~(ctx->GetU64(0) | ctx->GetU64(3)));
                if (!cond_610)
                {
                    ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                }
                // Bit 5 of the same byte, kept in register 4, chooses between the same branches as
                // in sub_0010D0C8. Registers 20 and 19 stand in for the second and fourth
                // arguments.
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 5));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 7u));
                } else
                {
                    ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6u));
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(16) < (long)ctx->GetS64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                        goto L2;
                    }
                    // 0010D2F0: jal 0x001E38D0
                    ctx->SetU64(31, 0x0010D2F8UL); // return $ra
                    // 0010D2F4: daddu $r4, $r19, $zero
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // Register 4 was set to the fourth argument just before this call. The store
                    // then goes to base + index*2, as in sub_0010D0C8.
                    sub_001E38D0(ctx, ram);
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0u, (ushort)ctx->GetU32(18));
                    if (true) { goto L4; }
                }
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    goto L3;
                }
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
L2:
                ctx->SetS32(3, 5308416);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, 8);
                // Same fixed-address write and indirect call as in sub_0010D0C8. The status is -1
                // and offset 412 is left unchanged.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294945024u, ctx->GetU32(2));
                ctx->SetS32(5, 8);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 72u, (ushort)(ushort)ctx->GetU32(4));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
                // 0010D340: jalr $ra, $r3
                uint jalr_target_566 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0010D348UL); // return $ra
                // 0010D344: addu $r4, $r6, $r4
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jalr_target_566, ctx, ram);
                ctx->SetS32(2, -1);
                if (true) { goto L9; }
L3:
                // 0010D350: jal 0x001E38C8
                ctx->SetU64(31, 0x0010D358UL); // return $ra
                // 0010D354: daddu $r4, $r19, $zero
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001E38C8(ctx, ram);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(18));
L4:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 412u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                // After either store, the word at offset 412 is incremented; -3 becomes -2.
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 412u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 924);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                bool cond_620 = ctx->GetS64(4) < 0L;
                ctx->SetS32(5, 1);
                if (!cond_620)
                {
                    ctx->SetS32(2, 208);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                    long __mult_tmp_625 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)__mult_tmp_625;
                    ctx->HI = (ulong)(int)(__mult_tmp_625 >> 32);
                    ctx->SetS32(2, (int)__mult_tmp_625);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    if (true) { goto L5; }
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L5:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                // Same flag rule as before: offset 1028 gets 1 only for a non-negative index with
                // a nonzero entry address. The status is 0.
                if (ctx->GetU64(2) == 0UL) { ctx->SetU64(5, ctx->GetU64(0)); }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1028u, ctx->GetU32(5));
                if (true) { goto L9; }
            }
            // Register 3 holds the word at 1708 here. Offset 408 is cleared every time this path
            // runs, before bit 1024 is tested.
            ctx->SetU64(2, ctx->GetU64(3) & 1024ul);
            bool cond_630 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 408u, ctx->GetU32(0));
            if (!cond_630)
            {
                ctx->SetS32(2, -65536);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                ctx->SetU64(2, ctx->GetU64(2) | 64511ul);
                ctx->SetS32(5, 2048);
                // -65536 sign-extends to ones above bit 15, and OR with 64511 sets every bit
                // except the 1024 bit. The AND therefore clears just that bit, so 1025 becomes 1.
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                // 0010D3CC: jal 0x003EDAE0
                ctx->SetU64(31, 0x0010D3D4UL); // return $ra
                // The cleared value is written back to 1708 before sub_003EDAE0 runs. The call
                // gets register 4 as the pointer at 148 plus 924 and register 5 as 2048.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, ctx->GetU32(2));
                sub_003EDAE0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                ctx->SetS32(2, 4849664);
                // FPU register 13 is loaded from memory at 4849664+30884, and registers 12 and 14
                // from bit patterns built in register 1, before sub_003F2828 runs.
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30884u));
                ctx->SetS32(5, 2048);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                // 0010D3F8: jal 0x003F2828
                ctx->SetU64(31, 0x0010D400UL); // return $ra
                // Register 4 is recomputed from offset 148 after the previous call rather than
                // reused.
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_003F2828(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            ctx->SetS32(5, 3);
            // 0010D408: jal 0x001DD9B8
            ctx->SetU64(31, 0x0010D410UL); // return $ra
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Runs whether or not bit 1024 was set, with register 4 as the pointer at offset 144,
            // register 5 as 3 and register 6 as 0.
            sub_001DD9B8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            ctx->SetS32(3, ctx->GetS32(2) + 924);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool cond_640 = ctx->GetS64(4) < 0L;
            ctx->SetS32(5, 1);
            if (!cond_640)
            {
                ctx->SetS32(2, 208);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                long __mult_tmp_645 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)__mult_tmp_645;
                ctx->HI = (ulong)(int)(__mult_tmp_645 >> 32);
                ctx->SetS32(2, (int)__mult_tmp_645);
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                if (true) { goto L6; }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L6:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            if (ctx->GetU64(2) == 0UL) { ctx->SetU64(5, ctx->GetU64(0)); }
            // This path returns status 1 after the usual flag update.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1028u, ctx->GetU32(5));
            if (true) { goto L9; }
        }
        // Reached when the word at offset 384 is zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
L7:
        ctx->SetS32(6, 1);
        ctx->SetS32(4, ctx->GetS32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        bool cond_650 = ctx->GetS64(5) < 0L;
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        if (!cond_650)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            long __mult_tmp_655 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)__mult_tmp_655;
            ctx->HI = (ulong)(int)(__mult_tmp_655 >> 32);
            ctx->SetS32(2, (int)__mult_tmp_655);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            if (true) { goto L8; }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L8:
        if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, ctx->GetU64(0)); }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 1028u, ctx->GetU32(6));
        // The flag-only path returns status 2.
        ctx->SetS32(2, 2);
L9:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // Every path restores the five saved 128-bit registers and the return address from the
        // slots written on entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // Releases the 96-byte frame after all reads from it.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
