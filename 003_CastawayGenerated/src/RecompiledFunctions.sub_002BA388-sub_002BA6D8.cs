/*
 * Each method runs one MIPS routine against the shared CpuContext registers and the emulated RAM.
 * It first offers its entry address to RuntimeDispatcher.CheckEntry, then lowers $29 to reserve a
 * stack frame and saves $31 (and $16 where it is reused) into that frame. It ends by restoring
 * those registers and passing $31 to RuntimeDispatcher.OnReturn. Arguments arrive in $4 and $5,
 * and calls go either straight to generated methods or through RuntimeDispatcher.CallIndirect with
 * an address read from memory. Five of the routines share one body that resolves a function
 * address and an adjusted object pointer from a small descriptor before calling it.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $4, sets its word at +160 to 1 and its word at +164 to 0, then
    /// processes four pointer fields (+248, +244, +200, +188) in that order. Each nonzero field is
    /// passed to a call and then zeroed; zero fields are skipped. Uses a 32-byte frame with $16
    /// saved at +16 and $31 at +0.
    /// </summary>
    public static void sub_002BA388(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including the frame setup,
        // so nothing below runs for that entry.
        if (RuntimeDispatcher.CheckEntry(0x002BA388u, ctx, ram)) return; // 0x2ba388
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // addiu $29, $29, -32
        ctx->SetS32(2, 1); // addiu $2, $0, 1 (imm32=0x1)
        // $16 is saved as a full 128-bit value because it is overwritten with the object pointer
        // and must be handed back intact to the caller.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16)); // sq $16, 16($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
        // OR with $0 copies $4, so $16 keeps the object pointer across every call below; later
        // calls overwrite $4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or $16, $4, $0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 160u), (uint)(ctx->GetU32(2))); // sw $2, 160($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 248u))); // lw $5, 248($16)
        // The branch is decided on the value just loaded, before the following store runs; that
        // store sits in the delay slot and executes on both paths.
        bool _b_2ba3c8_0 = ((ulong)ctx->GetU64(5)) == ((ulong)ctx->GetU64(0)); // beq $5, $0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 164u), (uint)(ctx->GetU32(0))); // sw $0, 164($16)
        if (!_b_2ba3c8_0)
        {
            // The lui value is 0x004A0000, so the global word read next is at 0x004A0728; it holds
            // a pointer that is reloaded in every block because the preceding calls may change $6.
            ctx->SetS32(3, (int)(4849664u)); // lui $3, 0x004a0000 (imm16=0x4a00)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1832u))); // lw $6, 1832($3)
            // The first word of the object behind $6 is a table pointer; the routine to call and
            // its 16-bit pointer adjustment are read from adjacent slots at +292 and +288.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))); // lw $2, 0($6)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 288u))); // lh $4, 288($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 292u))); // lw $3, 292($2)
            // The target is captured from $3 before the delay-slot add runs, matching MIPS order
            // where the following instruction executes before the jump lands.
            uint target_2ba418 = ctx->GetU32(3); // jalr $3
            ctx->SetU64(31, 0x002ba3c0UL + 8u); // jalr: link addiu delay slot
            // The first argument is $6 plus the signed adjustment, e.g. $6 = 0x00500000 with
            // adjustment -8 gives 0x004FFFF8; $5 still holds the nonzero field value as the second
            // argument.
            ctx->SetS32(4, (int)(int)(ctx->GetS32(6) + ctx->GetS32(4))); // addu $4, $6, $4
            RuntimeDispatcher.CallIndirect(target_2ba418, ctx, ram); // jalr $3
            // The field is cleared only after the call returns, so the callee still sees the
            // original value in memory.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 248u), (uint)(ctx->GetU32(0))); // sw $0, 248($16)
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 244u))); // lw $5, 244($16)
        bool _b_2ba430_1 = ((ulong)ctx->GetU64(5)) == ((ulong)ctx->GetU64(0)); // beq $5, $0
        // This lui sits in the delay slot and runs whether or not the field is zero, so $3 is
        // ready for the block below.
        ctx->SetS32(3, (int)(4849664u)); // lui $3, 0x004a0000 (imm16=0x4a00)
        if (!_b_2ba430_1)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1832u))); // lw $6, 1832($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))); // lw $2, 0($6)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 208u))); // lh $4, 208($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 212u))); // lw $3, 212($2)
            uint target_2ba460 = ctx->GetU32(3); // jalr $3
            ctx->SetU64(31, 0x002ba3e8UL + 8u); // jalr: link addiu delay slot
            ctx->SetS32(4, (int)(int)(ctx->GetS32(6) + ctx->GetS32(4))); // addu $4, $6, $4
            RuntimeDispatcher.CallIndirect(target_2ba460, ctx, ram); // jalr $3
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 244u), (uint)(ctx->GetU32(0))); // sw $0, 244($16)
        }
        // Same pattern as the +248 and +244 fields, but using the table slots at +232 (adjustment)
        // and +236 (routine).
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 200u))); // lw $5, 200($16)
        bool _b_2ba478_2 = ((ulong)ctx->GetU64(5)) == ((ulong)ctx->GetU64(0)); // beq $5, $0
        ctx->SetS32(3, (int)(4849664u)); // lui $3, 0x004a0000 (imm16=0x4a00)
        if (!_b_2ba478_2)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1832u))); // lw $6, 1832($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))); // lw $2, 0($6)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 232u))); // lh $4, 232($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 236u))); // lw $3, 236($2)
            uint target_2ba4a8 = ctx->GetU32(3); // jalr $3
            ctx->SetU64(31, 0x002ba410UL + 8u); // jalr: link addiu delay slot
            ctx->SetS32(4, (int)(int)(ctx->GetS32(6) + ctx->GetS32(4))); // addu $4, $6, $4
            RuntimeDispatcher.CallIndirect(target_2ba4a8, ctx, ram); // jalr $3
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 200u), (uint)(ctx->GetU32(0))); // sw $0, 200($16)
        }
        // The +188 field is loaded straight into $4, so when nonzero it becomes the only argument
        // to sub_003C0540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 188u))); // lw $4, 188($16)
        if ((ulong)(ctx->GetU64(4)) == ((ulong)ctx->GetU64(0))) // beq $4, $0
        {
            // Both paths restore $16 from the frame; on this path no call happens, so only the
            // restore is needed.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // lq $16, 16($29)
        }
        else
        {
            ctx->SetU64(31, 0x002ba428UL + 8u); // jal 0x003c0540
            sub_003C0540(ctx, ram); // jal $3c0540
            // $16 is still the object pointer here only if sub_003C0540 preserves $16, which the
            // MIPS convention requires of callees.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 188u), (uint)(ctx->GetU32(0))); // sw $0, 188($16)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // lq $16, 16($29)
        }
        // $31 is reloaded because each call above overwrote it with a link value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); // addiu $29, $29, 32
        // The frame is popped before returning, so $29 matches the value the caller had.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

    /// <summary>
    /// Takes an object pointer in $4 and runs a fixed chain of seven calls, each given the bottom
    /// of its own 64-byte frame as a scratch buffer in $4. Between the sixth and seventh calls it
    /// zeroes the object's word at +152. $16 is saved at +48 and $31 at +32, leaving the first 32
    /// bytes of the frame free for the buffer.
    /// </summary>
    public static void sub_002BA448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA448u, ctx, ram)) return; // 0x2ba448
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64)); // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(16)); // sq $16, 48($29)
        // $16 holds the object pointer across the calls; $4 is reassigned to the buffer address
        // before each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or $16, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31)); // sd $31, 32($29)
        ctx->SetU64(31, 0x002ba458UL + 8u); // jal 0x0027ca40
        // The buffer address is set in the delay slot of each jal, so it reaches the callee even
        // though the line appears after the link value.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        sub_0027CA40(ctx, ram); // jal $27ca40
        ctx->SetU64(31, 0x002ba460UL + 8u); // jal 0x0027d850
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        sub_0027D850(ctx, ram); // jal $27d850
        // The lui/addiu pair builds 0x004D0000 - 24976 = 0x004C9E70, passed as the second argument
        // to sub_0027DA00.
        ctx->SetS32(5, (int)(5046272u)); // lui $5, 0x004d0000 (imm16=0x4d00)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        ctx->SetU64(31, 0x002ba470UL + 8u); // jal 0x0027da00
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -24976)); // addiu $5, $5, -24976
        sub_0027DA00(ctx, ram); // jal $27da00
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        ctx->SetU64(31, 0x002ba47cUL + 8u); // jal 0x00276758
        // Extra arguments in $5 are the constants 1, 640 and 2 for the next calls, each set in the
        // delay slot just before the call.
        ctx->SetS32(5, (int)(1u)); // addiu $5, $0, 1 (imm32=0x1)
        sub_00276758(ctx, ram); // jal $276758
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        ctx->SetU64(31, 0x002ba488UL + 8u); // jal 0x0027db58
        ctx->SetS32(5, (int)(640u)); // addiu $5, $0, 640 (imm32=0x280)
        sub_0027DB58(ctx, ram); // jal $27db58
        ctx->SetU64(31, 0x002ba490UL + 8u); // jal 0x0027d910
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        sub_0027D910(ctx, ram); // jal $27d910
        // This store goes through $16, not the buffer, so it relies on the preceding calls having
        // preserved $16.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 152u), (uint)(ctx->GetU32(0))); // sw $0, 152($16)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        ctx->SetU64(31, 0x002ba4a0UL + 8u); // jal 0x0027ca60
        ctx->SetS32(5, (int)(2u)); // addiu $5, $0, 2 (imm32=0x2)
        sub_0027CA60(ctx, ram); // jal $27ca60
        // $16 and $31 come back from the same offsets they were saved to, then the 64-byte frame
        // is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u))); // lq $16, 48($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u))); // ld $31, 32($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64)); // addiu $29, $29, 64
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

    /// <summary>
    /// Ignores its incoming $4 and runs three calls on a buffer at the bottom of a 48-byte frame:
    /// sub_0027CA40, then sub_0027CD58 with 0x004C9E70 and 0, then sub_0027CA60 with 2. Only $31 is
    /// saved, at +32, since no callee-saved register is reused.
    /// </summary>
    public static void sub_002BA4B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA4B8u, ctx, ram)) return; // 0x2ba4b8
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48)); // addiu $29, $29, -48
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31)); // sd $31, 32($29)
        ctx->SetU64(31, 0x002ba4c0UL + 8u); // jal 0x0027ca40
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        sub_0027CA40(ctx, ram); // jal $27ca40
        ctx->SetS32(5, (int)(5046272u)); // lui $5, 0x004d0000 (imm16=0x4d00)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        // $6 is cleared to 0 as the third argument; $5 gets the same 0x004C9E70 address built in
        // sub_002BA448.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or $6, $0, $0
        ctx->SetU64(31, 0x002ba4d4UL + 8u); // jal 0x0027cd58
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -24976)); // addiu $5, $5, -24976
        sub_0027CD58(ctx, ram); // jal $27cd58
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
        ctx->SetU64(31, 0x002ba4e0UL + 8u); // jal 0x0027ca60
        ctx->SetS32(5, (int)(2u)); // addiu $5, $0, 2 (imm32=0x2)
        sub_0027CA60(ctx, ram); // jal $27ca60
        // No value is written to $2 after the last call, so whatever sub_0027CA60 left there
        // reaches the caller.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u))); // ld $31, 32($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48)); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

    /// <summary>
    /// $4 points to a descriptor: signed halfword at +0 (adjustment), signed halfword at +2
    /// (index), field at +4, word at +8 (base pointer). If the index is negative, the word at +4 is
    /// the routine address and the target pointer is base plus the +0 adjustment. Otherwise the
    /// halfword at +4 locates a table pointer inside the base object, and entry index-1 of that
    /// table (8 bytes each: signed 16-bit adjustment at +0, routine at +4) supplies the routine and
    /// a second adjustment. The selected routine is called with the adjusted pointer in $4, and its
    /// $2 is left for the caller.
    /// </summary>
    public static void sub_002BA4F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA4F8u, ctx, ram)) return; // 0x2ba4f8
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // addiu $29, $29, -32
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // or $6, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u))); // lh $7, 2($6)
        // The same sign test is repeated further down; $7 is not changed in between, so both
        // branches always take the same side.
        bool _b_2ba528_3 = ctx->GetS64(7) < 0L; // bltz $7
        // The base pointer is loaded in the branch delay slot, so it is available on both paths.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u))); // lw $8, 8($6)
        if (!_b_2ba528_3)
        {
            // With a nonnegative index, the halfword at +4 is an offset into the base object where
            // the table pointer is stored.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lh $2, 4($6)
            // Each entry is 8 bytes and the address is taken from (index*8) - 8, so index 1 reads
            // the first entry; e.g. table at 0x2000 with index 2 reads 0x2008 to 0x200F.
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3)); // sll $3, $7, 3
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2))); // addu $2, $8, $2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw $4, 0($2)
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4))); // addu $3, $3, $4
            // The ldl/ldr pair reads the 8-byte entry without requiring 8-byte alignment, covering
            // bytes from $3-8 through $3-1.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xffffffffU)); // ldl $2, -1($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xfffffff8U)); // ldr $2, -8($3)
            // The entry is copied to the frame at $29+0 so its two halves can be read separately:
            // the word at +4 as the routine and the halfword at +0 as the adjustment.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u)); // sdl $2, 7($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29))); // sdr $2, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw $3, 4($29)
        }
        else
        {
            // With a negative index, the word at +4 is used directly as the routine address, with
            // no table lookup.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lw $3, 4($6)
        }
        bool _b_2ba57c_4 = ctx->GetS64(7) < 0L; // bltz $7
        // The descriptor's own adjustment is loaded in the delay slot and applies on both paths.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6)))); // lh $4, 0($6)
        if (!_b_2ba57c_4)
        {
            // Both adjustments are summed; e.g. entry adjustment 0x20 and descriptor adjustment 4
            // on base 0x1000 give $4 = 0x1024.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))); // lh $2, 0($29)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu $2, $2, $4
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $2, $4, $0
        }
        uint target_2ba590 = ctx->GetU32(3); // jalr $3
        ctx->SetU64(31, 0x002ba558UL + 8u); // jalr: link addiu delay slot
        // The delay-slot add forms the final pointer after the target was captured and before the
        // call, as MIPS requires.
        ctx->SetS32(4, (int)(int)(ctx->GetS32(8) + ctx->GetS32(2))); // addu $4, $8, $2
        RuntimeDispatcher.CallIndirect(target_2ba590, ctx, ram); // jalr $3
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // ld $31, 16($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); // addiu $29, $29, 32
        // $2 is not touched after the call, so the called routine's result passes through to the
        // caller.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

    /// <summary>
    /// Same descriptor lookup and call as sub_002BA4F8, with the descriptor in $7, the index in $8
    /// and the base pointer in $9 instead of $6, $7 and $8.
    /// </summary>
    public static void sub_002BA570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA570u, ctx, ram)) return; // 0x2ba570
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // addiu $29, $29, -32
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // or $7, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 2u))); // lh $8, 2($7)
        // A negative index at +2 skips the table and uses the word at +4 directly as the routine
        // address.
        bool _b_2ba5a0_5 = ctx->GetS64(8) < 0L; // bltz $8
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8u))); // lw $9, 8($7)
        if (!_b_2ba5a0_5)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 4u))); // lh $2, 4($7)
            ctx->SetS32(3, (int)(ctx->GetU32(8) << 3)); // sll $3, $8, 3
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2))); // addu $2, $9, $2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw $4, 0($2)
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4))); // addu $3, $3, $4
            // The unaligned pair reads table entry index-1 into $2, which is then spilled to the
            // frame to split off the routine word and the adjustment halfword.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xffffffffU)); // ldl $2, -1($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xfffffff8U)); // ldr $2, -8($3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u)); // sdl $2, 7($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29))); // sdr $2, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw $3, 4($29)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4u))); // lw $3, 4($7)
        }
        bool _b_2ba5f4_6 = ctx->GetS64(8) < 0L; // bltz $8
        // Loaded in the delay slot, so the descriptor's +0 adjustment is available whichever
        // branch runs.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7)))); // lh $4, 0($7)
        if (!_b_2ba5f4_6)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))); // lh $2, 0($29)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu $2, $2, $4
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $2, $4, $0
        }
        uint target_2ba608 = ctx->GetU32(3); // jalr $3
        ctx->SetU64(31, 0x002ba5d0UL + 8u); // jalr: link addiu delay slot
        // The pointer passed to the routine is base + descriptor adjustment, plus the entry
        // adjustment when the table was used.
        ctx->SetS32(4, (int)(int)(ctx->GetS32(9) + ctx->GetS32(2))); // addu $4, $9, $2
        RuntimeDispatcher.CallIndirect(target_2ba608, ctx, ram); // jalr $3
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // ld $31, 16($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

    /// <summary>
    /// Same descriptor lookup and call as sub_002BA4F8, using $6 for the descriptor, $7 for the
    /// index and $8 for the base.
    /// </summary>
    public static void sub_002BA5E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA5E8u, ctx, ram)) return; // 0x2ba5e8
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // addiu $29, $29, -32
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // or $6, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u))); // lh $7, 2($6)
        bool _b_2ba618_7 = ctx->GetS64(7) < 0L; // bltz $7
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u))); // lw $8, 8($6)
        if (!_b_2ba618_7)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lh $2, 4($6)
            // Shifting by 3 scales the index by the 8-byte entry size; the -8 in the loads below
            // then selects entry index-1.
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3)); // sll $3, $7, 3
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2))); // addu $2, $8, $2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw $4, 0($2)
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4))); // addu $3, $3, $4
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xffffffffU)); // ldl $2, -1($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xfffffff8U)); // ldr $2, -8($3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u)); // sdl $2, 7($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29))); // sdr $2, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw $3, 4($29)
        }
        else
        {
            // Negative index: the word at +4 is taken directly as the routine address, and the
            // table pointer is never read.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lw $3, 4($6)
        }
        bool _b_2ba66c_8 = ctx->GetS64(7) < 0L; // bltz $7
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6)))); // lh $4, 0($6)
        if (!_b_2ba66c_8)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))); // lh $2, 0($29)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu $2, $2, $4
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $2, $4, $0
        }
        uint target_2ba680 = ctx->GetU32(3); // jalr $3
        ctx->SetU64(31, 0x002ba648UL + 8u); // jalr: link addiu delay slot
        // Final pointer is base + adjustments, computed in the delay slot after the target address
        // was fixed.
        ctx->SetS32(4, (int)(int)(ctx->GetS32(8) + ctx->GetS32(2))); // addu $4, $8, $2
        RuntimeDispatcher.CallIndirect(target_2ba680, ctx, ram); // jalr $3
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // ld $31, 16($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

    /// <summary>
    /// Same descriptor lookup and call as sub_002BA4F8, with the descriptor in $5, the index in $6
    /// and the base in $7, since $4 is reused as the table pointer and as the final argument.
    /// </summary>
    public static void sub_002BA660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA660u, ctx, ram)) return; // 0x2ba660
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // addiu $29, $29, -32
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0)); // or $5, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 2u))); // lh $6, 2($5)
        bool _b_2ba690_9 = ctx->GetS64(6) < 0L; // bltz $6
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u))); // lw $7, 8($5)
        if (!_b_2ba690_9)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4u))); // lh $2, 4($5)
            // The index is scaled by 8 for the 8-byte table entries, and entry index-1 is read
            // through the -8 offset below.
            ctx->SetS32(3, (int)(ctx->GetU32(6) << 3)); // sll $3, $6, 3
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2))); // addu $2, $7, $2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw $4, 0($2)
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4))); // addu $3, $3, $4
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xffffffffU)); // ldl $2, -1($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xfffffff8U)); // ldr $2, -8($3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u)); // sdl $2, 7($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29))); // sdr $2, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw $3, 4($29)
        }
        else
        {
            // A negative index falls back to the descriptor's own +4 word as the routine address.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u))); // lw $3, 4($5)
        }
        bool _b_2ba6e4_10 = ctx->GetS64(6) < 0L; // bltz $6
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5)))); // lh $4, 0($5)
        if (!_b_2ba6e4_10)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))); // lh $2, 0($29)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu $2, $2, $4
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $2, $4, $0
        }
        uint target_2ba6f8 = ctx->GetU32(3); // jalr $3
        ctx->SetU64(31, 0x002ba6c0UL + 8u); // jalr: link addiu delay slot
        // With a nonnegative index, $2 already holds the entry adjustment plus the descriptor's +0
        // adjustment, and here it is added to the base.
        ctx->SetS32(4, (int)(int)(ctx->GetS32(7) + ctx->GetS32(2))); // addu $4, $7, $2
        RuntimeDispatcher.CallIndirect(target_2ba6f8, ctx, ram); // jalr $3
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // ld $31, 16($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

    /// <summary>
    /// Same descriptor lookup and call as sub_002BA4F8, with identical register use ($6 descriptor,
    /// $7 index, $8 base), differing only in its entry and link addresses.
    /// </summary>
    public static void sub_002BA6D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA6D8u, ctx, ram)) return; // 0x2ba6d8
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // addiu $29, $29, -32
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // or $6, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u))); // lh $7, 2($6)
        bool _b_2ba6e8_11 = ctx->GetS64(7) < 0L; // bltz $7
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u))); // lw $8, 8($6)
        if (!_b_2ba6e8_11)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lh $2, 4($6)
            // Index times 8 plus the table pointer, then the -8 load offset, reads entry index-1
            // of the table.
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3)); // sll $3, $7, 3
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2))); // addu $2, $8, $2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw $4, 0($2)
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4))); // addu $3, $3, $4
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xffffffffU)); // ldl $2, -1($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xfffffff8U)); // ldr $2, -8($3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u)); // sdl $2, 7($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29))); // sdr $2, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw $3, 4($29)
        }
        else
        {
            // Negative index: the routine comes from the descriptor's +4 word and only the +0
            // adjustment is applied.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lw $3, 4($6)
        }
        bool _b_2ba74c_12 = ctx->GetS64(7) < 0L; // bltz $7
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6)))); // lh $4, 0($6)
        if (!_b_2ba74c_12)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))); // lh $2, 0($29)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu $2, $2, $4
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $2, $4, $0
        }
        uint target_2ba760 = ctx->GetU32(3); // jalr $3
        ctx->SetU64(31, 0x002ba738UL + 8u); // jalr: link addiu delay slot
        ctx->SetS32(4, (int)(int)(ctx->GetS32(8) + ctx->GetS32(2))); // addu $4, $8, $2
        // The called routine receives the adjusted pointer in $4, and its $2 is returned to this
        // routine's caller unchanged.
        RuntimeDispatcher.CallIndirect(target_2ba760, ctx, ram); // jalr $3
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // ld $31, 16($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); // jr $31
    }

}
