/*
 * Each method carries out one guest routine on a CpuContext register file and a byte array of
 * guest memory, using MIPS conventions: arguments arrive in registers 4 to 7, a result leaves in
 * register 2, register 29 is the stack pointer and register 31 holds the return address. Most
 * methods save callee-saved registers and $31 in a stack frame, call other routines directly or
 * through a function address read from an object, then restore the frame and continue through
 * RuntimeDispatcher.OnReturn. Several routines clear or fill 32-bit fields at offsets 0 to 16 of
 * the object in $4, and one walks the members of a much larger object in a fixed order.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // func_00413438 at 0x00413438
    public static unsafe void sub_00413438(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before any register or memory
        // is changed.
        if (RuntimeDispatcher.CheckEntry(0x00413438u, ctx, ram)) return;
        // The 32-byte frame holds $31 at sp+0 and the full 128-bit $16 at sp+16, so the restore at
        // the end gives back the whole register and not only its low 64 bits.
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu $sp, $sp, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq $16(128), $16(16), 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        // $16 keeps the record pointer across the calls below, because callees must preserve it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $2(2), 0($16)
        // A zero word at offset 0 skips both calls, and only offset 16 is cleared on this path.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0)); // sw $0(0), 16($16)
        } else {
        // Every call first sets $31 to the guest address where execution resumes after it; here
        // 4273244 is 0x41345C.
        ctx->SetU64(31, 4273244ul);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $5(5), 0($16)
        ctx->SetU64(31, 4273256ul);
        // The result of sub_003BD250 becomes the first argument, and the word just read from
        // offset 0 of the record is the second.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $4, $2
        sub_003BFF60(ctx, ram);
        // Offset 16 is cleared on both paths, so after the common stores the five words at offsets
        // 0 to 16 are all zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0)); // sw $0(0), 16($16)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0)); // sw $0(0), 0($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0)); // sw $0(0), 4($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0)); // sw $0(0), 8($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0)); // sw $0(0), 12($16)
        // Restores are read from the same offsets that were written on entry, and the stack
        // pointer moves back only after these reads.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $16(16), 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 32
        // OnReturn receives the restored $31, so control goes back to the address the caller
        // placed there.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_00413490 at 0x00413490
    public static unsafe void sub_00413490(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413490u, ctx, ram)) return;
        // Clears offset 4 of the record in $4, then enters sub_00413498 with every register
        // unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0)); // sw $0(0), 4($4)
        // This is a jump without a link, so $31 still holds this method's caller and sub_00413498
        // returns straight to it.
        sub_00413498(ctx, ram); // j 0x00413498
    }
    // func_00413498 at 0x00413498
    public static unsafe void sub_00413498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413498u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu $sp, $sp, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq $16(128), $16(16), 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        // A nonzero word at offset 12 takes the short path: restore and return, with no lookup or
        // call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)); // lw $2(2), 12($16)
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $16(16), 16($sp)
        } else {
        // 4849664 is 0x4A0000; adding 4294966704u (which is -592 as an unsigned value) wraps
        // around to 0x49FDB0, the address whose word is loaded into $5.
        ctx->SetS32(2, 4849664); // lui $2, 74
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u)); // lw $5(5), -592($2)
        // Word 32 of that object points to a block that provides two values: the signed halfword
        // at offset 88, which is added to $5 to form the first argument, and the word at offset
        // 92, which is the address called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u)); // lw $3(3), 32($5)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u)); // lh $4(4), 88($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u)); // lw $2(2), 92($3)
        ctx->SetU64(31, 4273360ul);
        // The target is taken from $2 before the call.
        uint _indirectTarget0 = ctx->GetU32(2);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
        RuntimeDispatcher.CallIndirect(_indirectTarget0, ctx, ram);
        // The zero test reads the returned value before any later call can change $2, and the
        // value is stored at offset 16 on both outcomes.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2)); // sw $2(2), 16($16)
        // A zero result skips the second step, so offset 12 stays zero and the next call repeats
        // the lookup.
        if (!isZero) {
        ctx->SetU64(31, 4273376ul);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)); // lw $5(5), 16($16)
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $4, $2
        // sub_003BFC60 gets the result of sub_003BD250, the value saved at offset 16, the constant
        // 16 and two zero arguments in $7 and $8.
        ctx->SetS32(6, 16); // li $6, 16
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move $7, $0
        ctx->SetU64(31, 4273400ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move $8, $0
        sub_003BFC60(ctx, ram);
        // Storing a nonzero value at offset 12 makes later calls on this record take the short
        // path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2)); // sw $2(2), 12($16)
        }
        // Each branch restores $16 itself, and then the shared tail restores $31 and the stack
        // pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $16(16), 16($sp)
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_00413510 at 0x00413510
    public static unsafe void sub_00413510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413510u, ctx, ram)) return;
        // The 80-byte frame saves $16 to $19 as 128-bit values at sp+64 down to sp+16, and $31 at
        // sp+0; $17 takes the object from $4, $16 the new item from $5, and $18 and $19 the values
        // from $6 and $7.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // daddiu $sp, $sp, -80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq $16(128), $16(16), 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq $17(128), $17(17), 48($sp)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move $16, $5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq $18(128), $18(18), 32($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move $17, $4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19)); // sq $19(128), $19(19), 16($sp)
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // move $18, $6
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)); // lw $2(2), 8($17)
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0)); // move $19, $7
        // Example: when offset 8 of the object already equals the new item A, the item is first
        // called with $6 = 0 and $5 = word 12 of the object, and offset 8 is read again, because
        // the call may have changed it.
        if (ctx->GetU64(16) == ctx->GetU64(2)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $2(2), 0($16)
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $6, $0
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)); // lw $5(5), 12($17)
        // Every indirect call here takes its data from the block pointed to by word 0 of the new
        // item: the signed halfword at offset 16 is added to the item pointer to form $4, and the
        // word at offset 20 is the target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)); // lh $4(4), 16($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw $3(3), 20($2)
        ctx->SetU64(31, 4273500ul);
        uint _indirectTarget0 = ctx->GetU32(3);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(_indirectTarget0, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)); // lw $2(2), 8($17)
        }
        // The test uses offset 8 as read before the first call, or as read again after it; $5 is
        // set to zero on both outcomes.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $5, $0
        if (!isZero) {
        // This call goes to the new item in $16, not to the value stored at offset 8, and passes
        // $5 = 0 and $6 = 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $2(2), 0($16)
        ctx->SetS32(6, 2); // li $6, 2
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)); // lh $4(4), 16($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw $3(3), 20($2)
        ctx->SetU64(31, 4273536ul);
        uint _indirectTarget1 = ctx->GetU32(3);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(_indirectTarget1, ctx, ram);
        }
        // Offsets 0, 4 and 8 of the object receive the values from $6, $7 and $5, and then the new
        // item is called with $6 = 1 and $5 = word 12. Example: if offset 8 was 0 and the item
        // differs, only this last call runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18)); // sw $18(0), 0($17)
        ctx->SetS32(6, 1); // li $6, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19)); // sw $19(0), 4($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16)); // sw $16(0), 8($17)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)); // lw $5(5), 12($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $2(2), 0($16)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)); // lh $4(4), 16($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw $3(3), 20($2)
        ctx->SetU64(31, 4273576ul);
        uint _indirectTarget2 = ctx->GetU32(3);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(_indirectTarget2, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $16(16), 64($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $17(17), 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $18(18), 32($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $19(19), 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $sp, $sp, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_004135C8 at 0x004135c8
    public static unsafe void sub_004135C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004135C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu $sp, $sp, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq $16(128), $16(16), 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        // The word at offset 8 is dereferenced with no zero test, so the caller must provide a
        // record there; $5 is passed on unchanged from the caller.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lw $6(6), 8($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw $2(2), 0($6)
        // The signed halfword at offset 24 of the block is added to the record pointer to form $4,
        // and the word at offset 28 is the target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u)); // lh $4(4), 24($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)); // lw $3(3), 28($2)
        ctx->SetU64(31, 4273648ul);
        uint _indirectTarget0 = ctx->GetU32(3);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $4, $6, $4
        RuntimeDispatcher.CallIndirect(_indirectTarget0, ctx, ram);
        // After the call, words 0, 4 and 8 are cleared, and $2 is set to 1, replacing whatever the
        // indirect call returned.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0)); // sw $0(0), 4($16)
        ctx->SetS32(2, 1); // li $2, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0)); // sw $0(0), 8($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0)); // sw $0(0), 0($16)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $16(16), 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_00413610 at 0x00413610
    public static unsafe void sub_00413610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413610u, ctx, ram)) return;
        // A 16-byte frame that saves only $31 is enough here, because the call to sub_003BD430
        // receives every argument register exactly as this method got them.
        ctx->SetS32(29, ctx->GetS32(29) + -16); // daddiu $sp, $sp, -16
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetU64(31, 4273696ul);
        sub_003BD430(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_00413630 at 0x00413630
    public static unsafe void sub_00413630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413630u, ctx, ram)) return;
        // The 64-byte frame saves $16, $17 and $18; the caller's $5 is kept in $18 and $7 in $17,
        // while $4 and $6 are replaced before the first call.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // daddiu $sp, $sp, -64
        ctx->SetS32(4, 5832704); // lui $4, 89
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18(128), $18(18), 16($sp)
        ctx->SetS32(6, 8); // li $6, 8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17(128), $17(17), 32($sp)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move $18, $5
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0)); // move $17, $7
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16(128), $16(16), 48($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetS32(5, 116); // li $5, 116
        ctx->SetU64(31, 4273760ul);
        // 5832704 is 0x590000, and subtracting 6384 gives 0x58E710; this is passed with 116 in $5
        // and 8 in $6 to sub_00412C50.
        ctx->SetS32(4, ctx->GetS32(4) + -6384); // addiu $4, $4, -6384
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, 4273768ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $4, $2
        // The result of sub_00412C50 is passed to sub_00455318, and its result is the object used
        // for the rest of the method.
        sub_00455318(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move $16, $2
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move $5, $18
        // The caller's $7 is stored at offset 8 before the indirect call, so the called code can
        // read it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17)); // sw $17(0), 8($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $2(2), 0($16)
        // The signed halfword at offset 72 of the block pointed to by the object's word 0 adjusts
        // the object pointer, and the word at offset 76 is called with the caller's original $5.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u)); // lh $4(4), 72($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u)); // lw $3(3), 76($2)
        ctx->SetU64(31, 4273800ul);
        uint _indirectTarget0 = ctx->GetU32(3);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(_indirectTarget0, ctx, ram);
        // Returns the object made by sub_00455318, not the result of the indirect call.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $2, $16
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17(17), 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16(16), 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18(18), 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $sp, $sp, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_004136A8 at 0x004136a8
    public static unsafe void sub_004136A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004136A8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // daddiu $sp, $sp, -48
        ctx->SetS32(2, 5242880); // lui $2, 80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16(128), $16(16), 32($sp)
        // 5242880 + 7832 gives 0x501E98, which is written at offset 3380 before any member is
        // processed.
        ctx->SetS32(2, ctx->GetS32(2) + 7832); // addiu $2, $2, 7832
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17(128), $17(17), 16($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2)); // sw $2(2), 3380($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u)); // lw $3(3), 68($16)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move $17, $5
        // sub_00412288 runs only when word 68 is nonzero, and it receives the caller's $4 and $5
        // unchanged.
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetU64(31, 4273884ul);
        sub_00412288(ctx, ram);
        }
        // The member at offset 3352 is passed to sub_00413E28 along with its own word at offset
        // 12, which is absolute offset 3364.
        ctx->SetS32(4, ctx->GetS32(16) + 3352); // addiu $4, $16, 3352
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)); // lw $5(5), 12($4)
        ctx->SetU64(31, 4273896ul);
        sub_00413E28(ctx, ram);
        // Members are handled from high offsets to low ones: 3352, 3332 (with 2), 84 (with 2),
        // then 64 (with its own first word).
        ctx->SetS32(4, ctx->GetS32(16) + 3332); // addiu $4, $16, 3332
        ctx->SetS32(5, 2); // li $5, 2
        ctx->SetU64(31, 4273908ul);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 84); // addiu $4, $16, 84
        ctx->SetS32(5, 2); // li $5, 2
        ctx->SetU64(31, 4273920ul);
        sub_003DC908(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)); // lw $5(5), 64($16)
        ctx->SetU64(31, 4273932ul);
        ctx->SetS32(4, ctx->GetS32(16) + 64); // addiu $4, $16, 64
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(2, 5242880); // lui $2, 80
        ctx->SetS32(4, ctx->GetS32(16) + 24); // addiu $4, $16, 24
        // 5242880 - 6976 gives 0x4FE4C0; it is written at offset 0 after the member at 64 is
        // handled and before the calls on offset 24 and on the object itself.
        ctx->SetS32(2, ctx->GetS32(2) + -6976); // addiu $2, $2, -6976
        ctx->SetS32(5, 2); // li $5, 2
        ctx->SetU64(31, 4273956ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $2(2), 0($16)
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $4, $16
        ctx->SetU64(31, 4273968ul);
        ctx->SetS32(5, 2); // li $5, 2
        sub_003DC908(ctx, ram);
        // Only bit 0 of the caller's $5 is tested: for example, $5 = 3 leads to a final call to
        // sub_003C0480 on the object, while $5 = 2 skips it.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul); // andi $2, $17, 1
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16(16), 32($sp)
        } else {
        ctx->SetU64(31, 4273988ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $4, $16
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16(16), 32($sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17(17), 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_00413768 at 0x00413768
    public static unsafe void sub_00413768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413768u, ctx, ram)) return;
        // A leaf routine that builds no frame and returns 0 in $2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_00413770 at 0x00413770
    public static unsafe void sub_00413770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413770u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // daddiu $sp, $sp, -16
        // Same shape as the other small wrappers: only $31 is saved, and every argument is passed
        // through to sub_003BD520.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetU64(31, 4274048ul);
        sub_003BD520(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_00413790 at 0x00413790
    public static unsafe void sub_00413790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00413790u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64); // daddiu $sp, $sp, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17(128), $17(17), 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18(128), $18(18), 16($sp)
        // The caller's $5 is kept in $17 and $7 in $18 across the chain of calls; the caller's $4
        // goes directly to sub_003BD250.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move $17, $5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16(128), $16(16), 48($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetU64(31, 4274096ul);
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0)); // move $18, $7
        sub_003BD250(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $6, $0
        // sub_003BFB58 gets the result of sub_003BD250, the constant 36 and a zero third argument;
        // its result is then passed to sub_00455A08.
        ctx->SetS32(5, 36); // li $5, 36
        ctx->SetU64(31, 4274112ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $4, $2
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 4274120ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $4, $2
        sub_00455A08(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move $16, $2
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
        // The caller's $7 is stored at offset 8 of the new object before sub_00449380 gets the
        // object and the caller's $5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18)); // sw $18(0), 8($16)
        ctx->SetU64(31, 4274140ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $4, $16
        sub_00449380(ctx, ram);
        // Returns the object from sub_00455A08, just as sub_00413630 returns its own object.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $2, $16
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17(17), 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16(16), 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18(18), 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $sp, $sp, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // func_004137F8 at 0x004137f8
    public static unsafe void sub_004137F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004137F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // daddiu $sp, $sp, -16
        // Only $31 is saved, and every argument register is passed through unchanged to
        // sub_003BD340.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31(31), 0($sp)
        ctx->SetU64(31, 4274184ul);
        sub_003BD340(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31(31), 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
