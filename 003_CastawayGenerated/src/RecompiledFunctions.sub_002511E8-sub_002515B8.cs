/*
 * Each method carries out one MIPS routine against a shared register context and a flat RAM byte
 * array: arguments arrive in $4–$7, the result leaves in $2, $29 is the stack pointer, and $31
 * holds the return address that is handed to RuntimeDispatcher.OnReturn at the end. Several
 * routines work on a signed halfword at offset 196 of an object. sub_00251380 writes it through
 * sub_00251430, and sub_002513A8 through sub_002513F0 read it or test it against fixed values or
 * ranges. sub_002511E8, sub_002512B8 and sub_002512E8 check that field or null arguments, then
 * call through pairs of a halfword offset and a function pointer in a table reached from the
 * object's word at offset 16. sub_002514C8 compares two objects through such table entries, while
 * sub_00251578 and sub_002515B8 search arrays of 32-bit words given as begin and end pointers.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 only when $5 is non-null, its field at 196 is 3 or 4, the first table call returns
    /// 2 or more, and the second table call's result has bit 1 set; otherwise returns 0. $17 first
    /// holds the original $4, and later the signed halfword at its offset 4.
    /// </summary>
    public static void sub_002511E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002511e8, ctx, ram)) return;
        // The 48-byte frame holds $16 and $17 as full 128-bit quads plus $31, and all three are
        // restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);     // addiu $29, $29, -48
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16)); // sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17)); // sq $17, 16($29)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $16, $5, $0
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $31, 0($29)
        // The branch condition is taken before the following move, which runs on both paths, as a
        // branch delay slot does.
        bool take_branch = (ctx->GetU64(16) == ctx->GetU64(0)); // beq $16, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        if (!take_branch)
        {
        // The state test is made on the $5 object, which is passed as sub_002513C0's $4.
        ctx->SetU64(31, 0x0025120Cul); // jal 0x002513c0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        sub_002513C0(ctx, ram);
        take_branch = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0
        // $2 is cleared after the test, so a failed state check returns 0. On the other path,
        // later loads overwrite it.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        if (!take_branch)
        {
        // $6 is the object at word 16 of the $5 object. Its first word points to a table, and the
        // call below uses the entry at 32/36: the halfword at 32 is added to the object pointer,
        // and the word at 36 is the function.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u))); // lw $6, 16($16)
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 4u))); // lh $17, 4($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw $3, 0($6)
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u))); // lh $4, 32($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u))); // lw $2, 36($3)
        // The call target is captured before the delay-slot add, and the add still runs before the
        // call. So the callee gets $4 = object + offset and $5 = the halfword from the first
        // argument.
        uint call_0025129c = ctx->GetU32(2);
        ctx->SetU64(31, 0x00251234ul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $4, $6, $4
        RuntimeDispatcher.CallIndirect(call_0025129c, ctx, ram);
        // A first result below 2 (signed) short-circuits to 0. For example, a result of 1 makes $2
        // = 1 here, which selects the branch that clears $2.
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2L) ? 1 : 0)); // slt $2, $2, 2
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        }
        else
        {
        // The object is reloaded because the first call may have changed $7 and $6. This call uses
        // the table entry at 64/68, with $6 = 1 as its third argument.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u))); // lw $7, 16($16)
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
        ctx->SetS32(6, 1); // addiu $6, $0, 1
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))); // lw $3, 0($7)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u))); // lh $4, 64($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u))); // lw $2, 68($3)
        uint call_002512a0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00251260ul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
        RuntimeDispatcher.CallIndirect(call_002512a0, ctx, ram);
        }
        // Reduces the result to bit 1. For example, 6 & 2 = 2, so 0 < 2 gives 1, while 5 & 2 = 0
        // gives 0. On the short-circuit path $2 is already 0, so 0 is returned.
        ctx->SetU64(2, (ctx->GetU64(2) & 2ul)); // and $2, $2, 2
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0)); // slt $2, $0, $2
        }
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Wrapper: if $5 is null, stores 0 to the word at $6 and returns 0. Otherwise replaces $5 with
    /// the signed halfword at $5+4 and lets sub_002512E8 produce the result, with $4 and $6
    /// unchanged.
    /// </summary>
    public static void sub_002512B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002512b8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);     // addiu $29, $29, -16
        // Only $31 is saved in the 16-byte frame, since no callee-saved registers are used.
        bool take_branch = (ctx->GetU64(5) == ctx->GetU64(0)); // beq $5, $0
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $31, 0($29)
        if (!take_branch)
        {
        ctx->SetU64(31, 0x002512CCul); // jal 0x002512e8
        // This load runs before the call as its delay slot, so sub_002512E8 receives the halfword,
        // not the pointer.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u))); // lh $5, 4($5)
        sub_002512E8(ctx, ram);
        }
        else
        {
        // Null input still writes the out-parameter, so callers always find 0 there on failure.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0u), ctx->GetU32(0)); // sw $0, 0($6)
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in $4, a key in $5 and an out pointer in $6, which are kept in $16–$18
    /// across calls. It calls the table entry at 32/36 of the object at word 16. If that call
    /// returns 0, it writes 0 through $6 and returns 0. Otherwise it calls the entry at 64/68 with
    /// the key and 0, writes that result through $6, and returns 1.
    /// </summary>
    public static void sub_002512E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002512e8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);     // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16)); // sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17)); // sq $17, 32($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $16, $4, $0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18)); // sq $18, 16($29)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $17, $5, $0
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $18, $6, $0
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u))); // lw $7, 16($16)
        // The first word of the $7 object points to the table. Each entry used here is a halfword
        // offset added to the object pointer, followed by a function pointer.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))); // lw $3, 0($7)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u))); // lh $4, 32($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u))); // lw $2, 36($3)
        uint call_00251368 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00251320ul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
        // $5 still holds the caller's key here, because nothing before the call changes it.
        RuntimeDispatcher.CallIndirect(call_00251368, ctx, ram);
        bool take_branch = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0
        // $5 is restored from $17 in the delay slot, because the first call may have changed it.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
        if (!take_branch)
        {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u))); // lw $7, 16($16)
        // The second call's third argument is 0. sub_002511E8 passes 1 in the same position.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $6, $0, $0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))); // lw $3, 0($7)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u))); // lh $4, 64($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u))); // lw $2, 68($3)
        uint call_00251390 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00251344ul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
        RuntimeDispatcher.CallIndirect(call_00251390, ctx, ram);
        // The out-parameter receives the second call's raw result, while $2 is then replaced by 1
        // as the success flag.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0u), ctx->GetU32(2)); // sw $2, 0($18)
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0u), ctx->GetU32(0)); // sw $0, 0($18)
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // lq $17, 32($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // lq $18, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps only the low 16 bits of $5, sign-extended, and stores them as the halfword at $4+196
    /// by calling sub_00251430 with index 44. For example, $5 = 0x12345 becomes 0x2345.
    /// </summary>
    public static void sub_00251380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251380, ctx, ram)) return;
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16); // sll $5, $5, 16
        ctx->SetS32(29, ctx->GetS32(29) + -16);     // addiu $29, $29, -16
        // The shift left then arithmetic shift right by 16 sign-extends bit 15. For example,
        // 0x8001 becomes -32767.
        ctx->SetS32(6, (int)ctx->GetS32(5) >> 16); // sra $6, $5, 16
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(31, 0x00251398ul); // jal 0x00251430
        // Index 44 is set in the delay slot before the call. In sub_00251430 it gives 108 + 44*2 =
        // 196, which is the field the state readers below use.
        ctx->SetS32(5, 44); // addiu $5, $0, 44
        sub_00251430(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the signed halfword at $4+196 unchanged.
    /// </summary>
    public static void sub_002513A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002513a8, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 196u))); // lh $2, 196($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Returns 1 when the field at 196 is 2, 3 or 4. Subtracting 2 and testing unsigned &lt; 3
    /// covers the range in one compare. A value of 1 becomes -1, which is a huge unsigned number
    /// and fails.
    /// </summary>
    public static void sub_002513B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002513b0, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 196u))); // lh $2, 196($4)
        ctx->SetS32(2, ctx->GetS32(2) + -2); // addiu $2, $2, -2
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 3ul) ? 1 : 0)); // sltiu $2, $2, 3
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Returns 1 when the field at 196 is 3 or 4. For example, 4 - 3 = 1 &lt; 2 passes, while 5 - 3
    /// = 2 fails.
    /// </summary>
    public static void sub_002513C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002513c0, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 196u))); // lh $2, 196($4)
        ctx->SetS32(2, ctx->GetS32(2) + -3); // addiu $2, $2, -3
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 2ul) ? 1 : 0)); // sltiu $2, $2, 2
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Returns 1 only when the field at 196 equals 2. The XOR yields 0 exactly on a match, and
    /// unsigned &lt; 1 turns that 0 into 1.
    /// </summary>
    public static void sub_002513D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002513d0, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 196u))); // lh $2, 196($4)
        ctx->SetU64(2, ctx->GetU64(2) ^ 2ul); // xori $2, $2, 2
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)); // sltiu $2, $2, 1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Same equality test as sub_002513D0, against 1.
    /// </summary>
    public static void sub_002513E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002513e0, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 196u))); // lh $2, 196($4)
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul); // xori $2, $2, 1
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)); // sltiu $2, $2, 1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Same equality test, against 5.
    /// </summary>
    public static void sub_002513F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002513f0, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 196u))); // lh $2, 196($4)
        ctx->SetU64(2, ctx->GetU64(2) ^ 5ul); // xori $2, $2, 5
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)); // sltiu $2, $2, 1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Returns the sign-extended byte at $4 plus a fixed base address. The lui/addiu pair builds
    /// that base: (73 &lt;&lt; 16) + 9712 = 0x004925F0. $4 is a byte index with no bounds check
    /// here.
    /// </summary>
    public static void sub_00251418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251418, ctx, ram)) return;
        ctx->SetS32(2, 73 << 16); // lui $2, 73
        ctx->SetS32(2, ctx->GetS32(2) + 9712); // addiu $2, $2, 9712
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2)); // addu $4, $4, $2
        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4)))));  // lb $2, 0($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Stores the low 16 bits of $6 into a halfword array that starts at $4+108, using $5 as the
    /// element index. For example, $5 = 3 writes at $4+114.
    /// </summary>
    public static void sub_00251430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251430, ctx, ram)) return;
        ctx->SetS32(5, (int)ctx->GetU32(5) << 1); // sll $5, $5, 1
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5)); // addu $4, $4, $5
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 108u), (ushort)ctx->GetU32(6)); // sh $6, 108($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Follows $4 through word 12 (a non-zero word at 188 must be present), then word 24 (must be
    /// non-null), then word 20. Returns 0 if any of these checks fails. Once word 20 is non-null,
    /// it always returns 1, after calling sub_001249A0 with $5 and 1, and possibly with $5 and 0.
    /// </summary>
    public static void sub_00251440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251440, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);     // addiu $29, $29, -48
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17)); // sq $17, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16)); // sq $16, 32($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u))); // lw $2, 12($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 188u))); // lw $3, 188($2)
        bool take_branch = (ctx->GetU64(3) == ctx->GetU64(0)); // beq $3, $0
        // The key argument is moved into $17 in the delay slot so it survives both calls below.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $17, $5, $0
        if (!take_branch)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 24u))); // lw $4, 24($4)
        take_branch = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        if (!take_branch)
        {
        // $16 is the object that receives the flag at offset 1952, and it is kept across the
        // calls.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20u))); // lw $16, 20($4)
        take_branch = (ctx->GetU64(16) != ctx->GetU64(0)); // bne $16, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        if (take_branch)
        {
        ctx->SetU64(31, 0x00251488ul); // jal 0x001249a0
        ctx->SetS32(5, 1); // addiu $5, $0, 1
        sub_001249A0(ctx, ram);
        // A non-zero result from the first call skips the second call and goes straight to the
        // flag store.
        take_branch = (ctx->GetU64(2) != ctx->GetU64(0)); // bne $2, $0
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        if (!take_branch)
        {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        ctx->SetU64(31, 0x0025149Cul); // jal 0x001249a0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
        sub_001249A0(ctx, ram);
        take_branch = (ctx->GetU64(2) != ctx->GetU64(0)); // beq $2, $0
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        }
        if (take_branch)
        {
        // Stores $2, which is 1 at this point, so the flag is set to 1 and never cleared here.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1952u), ctx->GetU32(2)); // sw $2, 1952($16)
        }
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        }
        }
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces $2 with its own low 32 bits, then continues straight into sub_002514C8 with every
    /// other register unchanged. Any result comes from that routine.
    /// </summary>
    public static void sub_002514C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002514c0, ctx, ram)) return;
        ctx->SetS32(2, ctx->GetS32(2)); // sll $2, $2, 0
        sub_002514C8(ctx, ram);
    }

    /// <summary>
    /// Compares two objects reached through the pointers in $4 and $5. It first compares the values
    /// from table entry 200/204 and, only if those are equal, compares the values from entry
    /// 168/172. It returns 1 when the second object's value is smaller as a signed 64-bit number,
    /// and 0 otherwise.
    /// </summary>
    public static void sub_002514C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002514c8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);     // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16)); // sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17)); // sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18)); // sq $18, 16($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $18, $5, $0
        // Each object's first word points to its table. The call gets $4 = object + halfword
        // offset and $5 = the object pointer itself.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $5, 0($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))); // lw $3, 0($5)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200u))); // lh $4, 200($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204u))); // lw $2, 204($3)
        uint call_00251518 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002514FCul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
        RuntimeDispatcher.CallIndirect(call_00251518, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u))); // lw $5, 0($18)
        // The first object's key is kept in $16 because the second call overwrites $2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $16, $2, $0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))); // lw $3, 0($5)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200u))); // lh $4, 200($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204u))); // lw $2, 204($3)
        uint call_00251548 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00251518ul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
        RuntimeDispatcher.CallIndirect(call_00251548, ctx, ram);
        bool take_branch = (ctx->GetU64(16) != ctx->GetU64(2)); // bne $16, $2
        // The less-than result is computed before the branch, so when the keys differ it is
        // already the return value. For example, keys 5 and 3 give 3 < 5, so the result is 1.
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(16)) ? 1 : 0)); // slt $2, $2, $16
        if (!take_branch)
        {
        // Tie path: both objects are reloaded from the saved pointers, and the secondary key at
        // 168/172 decides the result the same way.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $5, 0($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))); // lw $3, 0($5)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 168u))); // lh $4, 168($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172u))); // lw $2, 172($3)
        uint call_00251568 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00251538ul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
        RuntimeDispatcher.CallIndirect(call_00251568, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u))); // lw $5, 0($18)
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $16, $2, $0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))); // lw $3, 0($5)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 168u))); // lh $4, 168($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172u))); // lw $2, 172($3)
        uint call_00251578 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00251554ul); // jalr $2
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
        RuntimeDispatcher.CallIndirect(call_00251578, ctx, ram);
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(16)) ? 1 : 0)); // slt $2, $2, $16
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // lq $17, 32($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // lq $18, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Treats $4 as a pair of begin and end pointers to 32-bit words and $5 as a 1-based index. It
    /// returns the element at $5 - 1, or 0 when $5 is not positive or exceeds the element count.
    /// </summary>
    public static void sub_00251578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251578, ctx, ram)) return;
        if ((ctx->GetS64(5) > 0L))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u))); // lw $3, 0($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u))); // lw $2, 4($4)
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // subu $2, $2, $3
        // Byte distance / 4 gives the element count. For example, begin 0x1000 and end 0x1010 give
        // 4, so index 4 reads 0x100C and index 5 returns 0.
        ctx->SetS32(2, (int)ctx->GetU32(2) >> 2); // sra $2, $2, 2
        // The unsigned compare also rejects any index larger than the count, because positive $5
        // already passed the signed check above.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(5)) ? 1 : 0)); // sltu $2, $2, $5
        bool take_branch = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0
        // The 1-based index is converted to 0-based in the delay slot, before the branch outcome
        // is used.
        ctx->SetS32(2, ctx->GetS32(5) + -1); // addiu $2, $5, -1
        if (take_branch)
        {
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $2, $2, 2
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // addu $2, $3, $2
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))); // lw $2, 0($2)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
        return;
        }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    /// <summary>
    /// Scans the array between the begin and end pointers at $4 for the first non-null element
    /// whose word at offset 8 equals $5. It returns that element, or 0 when $5 is 0, the range is
    /// empty, or nothing matches.
    /// </summary>
    public static void sub_002515B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002515b8, ctx, ram)) return;
        bool take_branch = (ctx->GetU64(5) != ctx->GetU64(0)); // bne $5, $0
        if (!take_branch)
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
        return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u))); // lw $2, 4($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u))); // lw $4, 0($4)
        take_branch = (ctx->GetU64(4) == ctx->GetU64(2)); // beq $4, $2
        // $6 holds the match and starts at 0, so an empty range returns 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $6, $0, $0
        if (!take_branch)
        {
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $7, $2, $0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u))); // lw $3, 0($4)
        // The loop has no early exit: it walks every slot, and the test on $6 keeps only the first
        // match. For example, with elements [0, p, q] where both p and q hold 7 at offset 8, a
        // search for 7 returns p.
        while (true)
        {
        if (ctx->GetU64(3) != ctx->GetU64(0)) // bne $3, $0
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u))); // lw $2, 8($3)
        if (ctx->GetU64(2) == ctx->GetU64(5) && ctx->GetU64(6) == 0ul) // bne $2, $5 / bne $6, $0
        {
        ctx->SetU64(6, ctx->GetU64(3)); // daddu $6, $3, $0
        }
        }
        // The loop stops when the pointer reaches end, and end itself is never read.
        ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu $4, $4, 4
        if (ctx->GetU64(4) == ctx->GetU64(7)) break; // bne $4, $7
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u))); // lw $3, 0($4)
        }
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $2, $6, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }
}
