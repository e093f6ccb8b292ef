/*
 * Each method performs one MIPS routine on the shared CpuContext registers and the ram array, with
 * the instruction it stands for noted above each statement; $4 to $6 pass arguments, $2 returns
 * results, $29 is the stack pointer and $31 the return address. Direct calls are plain C# calls,
 * and calls through a register go through RuntimeDispatcher.CallIndirect. sub_001DD9B8 and
 * sub_001DD9C8 share a halfword array at offset 0x548 of the object in $4. sub_001DDAC0 fills and
 * sub_001DDB08 clears one global word at 0x00492304, sub_001DDA78 wraps sub_001DDAA8, and
 * sub_001DDB40 runs straight into sub_001DDB48.
 */
#pragma warning disable CS8500
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_002537D0 with $5 = 0 and returns 0 when the halfword at offset 4 of its result is
    /// zero. Otherwise it calls sub_002537D0 again, then passes the word at offset 0xB4 of the
    /// incoming object and that halfword to sub_00255750. It returns 1 when the signed halfword at
    /// offset 0x0A of the record named by the result's offset-0xE8 word lies in 35..37, else 0. $16
    /// is saved in the frame because it holds the object across the calls.
    /// </summary>
    public static unsafe void sub_001DD860(CpuContext* ctx, byte* ram)
    {
        // Every method in this file opens with this check; when it reports true, the body is
        // skipped entirely, including any frame setup.
        if (RuntimeDispatcher.CheckEntry(0x001DD860, ctx, ram)) return;
        // addiu $29,$29,-32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // addu $5,$0,$0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        { var addr = ctx->GetU32(29) + 0x10u; var val = ctx->GetVec(16); Ps2Memory.Write128(ctx, ram, addr, val); }
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x002537D0
        ctx->SetU64(31, 0x001DD878u);
        // addu $16,$4,$0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // As with each jal here, $31 is set and the instruction listed after the jal runs before
        // the call, so $16 already holds the incoming $4 when sub_002537D0 is entered.
        sub_002537D0(ctx, ram);
        // lh $3,4($2)
        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x04u)));
        // $4 is reloaded from $16 on both paths because the callee may have overwritten it; the
        // second call relies on getting the object again.
        bool cond0 = (ctx->GetU64(3) == ctx->GetU64(0));
        // addu $4,$16,$0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!cond0)
        {
            // jal 0x002537D0
            ctx->SetU64(31, 0x001DD88Cu);
            // addu $5,$0,$0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // The second call gets the same arguments as the first: the object in $4 and $5 = 0.
            sub_002537D0(ctx, ram);
            // lw $4,180($16)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xB4u)));
            // jal 0x00255750
            ctx->SetU64(31, 0x001DD898u);
            // lh $5,4($2)
            ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x04u)));
            // Both arguments are loaded before the call: $4 from offset 0xB4 of the object, $5 as
            // the signed halfword at offset 4 of the second result. Afterwards, subtracting 35 and
            // comparing unsigned against 3 tests the range in one compare: 36 gives 1, which is
            // below 3, so 1; 34 gives -1, which read as unsigned is huge, so 0.
            sub_00255750(ctx, ram);
            // lw $3,232($2)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xE8u)));
            // lh $2,10($3)
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0Au)));
            // addiu $2,$2,-35
            ctx->SetS32(2, ctx->GetS32(2) + -35);
            // sltiu $2,$2,3
            ctx->SetU64(2, ctx->GetU64(2) < unchecked((ulong)(long)(int)3u) ? 1UL : 0UL);
        }
        else
        {
            // addu $2,$0,$0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // lq $16,16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // $16 and $31 come back from the frame and the 32 bytes are released; $2 holds 0 or 1.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in $2 the word at offset 0x5F0 of the object in $4, followed one step to its word at
    /// offset 0x674. When either word is zero, it falls back to the word at offset 0xBC of the
    /// record whose pointer sits at offset 0xEC of the object. It is a leaf routine with no stack
    /// frame.
    /// </summary>
    public static unsafe void sub_001DD8C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DD8C0, ctx, ram)) return;
        // lw $2,1520($4)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // lw $2,1652($2)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x674u)));
        }
        // $2 is zero here either because the 0x5F0 word was zero, which skips the second load, or
        // because the 0x674 word it led to was zero.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // lw $3,236($4)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xECu)));
            // lw $2,188($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xBCu)));
        }
        // No frame was set up, so $31 is still the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Treats the words at offsets 0x528 and 0x52C of the object in $4 as the start and end of an
    /// array of 12-byte entries. It returns the first word of the last entry, or the object pointer
    /// itself when the computed count is zero or less.
    /// </summary>
    public static unsafe void sub_001DD8E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DD8E8, ctx, ram)) return;
        // lw $5,1320($4)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x528u)));
        // lui $3,0xAAAA
        ctx->SetS32(3, unchecked((int)(0xAAAA0000u)));
        // lw $2,1324($4)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x52Cu)));
        // ori $3,$3,0xAAAB
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 0xAAABUL));
        // subu $2,$2,$5
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        // mult $2,$3
        { long p = (long)ctx->GetS32(2) * ctx->GetS32(3); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); }
        // mflo $2
        ctx->SetS32(2, (int)unchecked((uint)ctx->LO));
        // sra $2,$2,2
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // The byte difference is divided by 12 without a divide. The low word of a multiply by
        // 0xAAAAAAAB equals the exact quotient by 3 for a multiple of 3, because 3 × 0xAAAAAAAB is
        // 1 in the low 32 bits, and the shift right by 2 then divides by 4. Example: start 0x1000
        // and end 0x1024 give 36, then 12, then 3 entries. Only multiples of 12 give the entry
        // count.
        bool positive = ctx->GetS64(2) > 0L;
        // addiu $3,$2,-1
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        // A count of zero or less returns the object pointer from $4 in $2; $3 was already set to
        // count − 1 ahead of this test.
        if (!positive)
        {
            // addu $2,$4,$0
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // addiu $2,$0,12
        ctx->SetS32(2, unchecked((int)(0xCu)));
        // mult $3,$2
        { long p = (long)ctx->GetS32(3) * ctx->GetS32(2); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); }
        // mflo $4
        ctx->SetS32(4, (int)unchecked((uint)ctx->LO));
        // addu $3,$4,$5
        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) + (uint)ctx->GetU32(5)));
        // lw $2,0($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // With 3 entries, $3 = 2 and 2 × 12 = 24, so the word at start + 24 (0x1018 in the
        // example) is returned.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Reads the object at offset 0x5F0 of $4 and takes its first word as a table pointer. From
    /// that table it takes a signed halfword at 0x120 and a routine address at 0x124, then calls
    /// that routine through RuntimeDispatcher.CallIndirect with $4 set to the object plus the
    /// halfword. $5 reaches the callee as passed in, and the callee's $2 is returned. Only $31 is
    /// kept in the 16-byte frame.
    /// </summary>
    public static unsafe void sub_001DD928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DD928, ctx, ram)) return;
        // addiu $29,$29,-16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw $6,1520($4)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u)));
        // lw $3,0($6)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        // lh $4,288($3)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x120u)));
        // lw $2,292($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x124u)));
        // addu $4,$6,$4
        ctx->SetS32(4, (int)((uint)ctx->GetU32(6) + (uint)ctx->GetU32(4)));
        // jalr $2
        { var t_jal = ctx->GetU32(2); ctx->SetU64(31, 0x001DD948u); RuntimeDispatcher.CallIndirect(t_jal, ctx, ram); }
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same lookup and indirect call as sub_001DD928, using the halfword at table offset 0x128 and
    /// the routine address at 0x12C.
    /// </summary>
    public static unsafe void sub_001DD958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DD958, ctx, ram)) return;
        // addiu $29,$29,-16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw $6,1520($4)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u)));
        // lw $3,0($6)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        // lh $4,296($3)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x128u)));
        // lw $2,300($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x12Cu)));
        // addu $4,$6,$4
        ctx->SetS32(4, (int)((uint)ctx->GetU32(6) + (uint)ctx->GetU32(4)));
        // jalr $2
        { var t_jal = ctx->GetU32(2); ctx->SetU64(31, 0x001DD978u); RuntimeDispatcher.CallIndirect(t_jal, ctx, ram); }
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same lookup and indirect call as sub_001DD928, using table offsets 0x130 for the halfword
    /// and 0x134 for the routine address.
    /// </summary>
    public static unsafe void sub_001DD988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DD988, ctx, ram)) return;
        // addiu $29,$29,-16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw $6,1520($4)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u)));
        // lw $3,0($6)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        // lh $4,304($3)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x130u)));
        // lw $2,308($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x134u)));
        // addu $4,$6,$4
        ctx->SetS32(4, (int)((uint)ctx->GetU32(6) + (uint)ctx->GetU32(4)));
        // jalr $2
        { var t_jal = ctx->GetU32(2); ctx->SetU64(31, 0x001DD9A8u); RuntimeDispatcher.CallIndirect(t_jal, ctx, ram); }
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores the low 16 bits of $6 into slot $5 of the halfword array at offset 0x548 of the
    /// object in $4. Index 3 writes at offset 0x548 + 6 = 0x54E. The index is used as given, and $2
    /// is left unchanged.
    /// </summary>
    public static unsafe void sub_001DD9B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DD9B8, ctx, ram)) return;
        // sll $5,$5,1
        ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 1));
        // addu $4,$4,$5
        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) + (uint)ctx->GetU32(5)));
        // sh $6,1352($4)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0x548u, (ushort)(ctx->GetU32(6)));
        // No frame was set up, so $31 is still the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Copies 36 halfwords between the array at offset 0x548 of the object in $4 and the table in
    /// $5, in the direction chosen by $6. For each i from 0 to 35, sub_001B1710 is called with i
    /// and 1, and its result picks the table slot. A nonzero $6 copies table[result] into array[i];
    /// a zero $6 copies array[i] into table[result]. $16, $17 and $18 are saved because they hold
    /// i, the array cursor and the table base across the calls.
    /// </summary>
    public static unsafe void sub_001DD9C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DD9C8, ctx, ram)) return;
        // addiu $29,$29,-64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        { var addr = ctx->GetU32(29) + 0x10u; var val = ctx->GetVec(18); Ps2Memory.Write128(ctx, ram, addr, val); }
        { var addr = ctx->GetU32(29) + 0x30u; var val = ctx->GetVec(16); Ps2Memory.Write128(ctx, ram, addr, val); }
        // addu $18,$5,$0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        { var addr = ctx->GetU32(29) + 0x20u; var val = ctx->GetVec(17); Ps2Memory.Write128(ctx, ram, addr, val); }
        // $6 is tested before either loop, so it need not survive the calls.
        bool cond0 = (ctx->GetU64(6) == ctx->GetU64(0));
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond0)
        {
            // addiu $17,$4,1352
            ctx->SetS32(17, ctx->GetS32(4) + 0x548);
            // addu $16,$0,$0
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // $17 is computed from the incoming $4 before the loop reuses $4, both as the call
            // argument and as the loop flag.
            bool loop;
            // This is a do-while: the body always runs. The flag is computed after i is
            // incremented, so the loop stops after i = 35, giving exactly 36 calls.
            do
            {
                // addu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x001B1710
                ctx->SetU64(31, 0x001DD9FCu);
                // addiu $5,$0,1
                ctx->SetS32(5, unchecked((int)(0x1u)));
                // The result in $2 is doubled into a byte offset into the 16-bit table at $18, so
                // a result of 5 reads table bytes 10 and 11.
                sub_001B1710(ctx, ram);
                // addiu $16,$16,1
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // sll $2,$2,1
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 1));
                // slti $4,$16,36
                ctx->SetU64(4, ctx->GetS64(16) < 36L ? 1UL : 0UL);
                // addu $2,$2,$18
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) + (uint)ctx->GetU32(18)));
                // lhu $3,0($2)
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                // sh $3,0($17)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)(ctx->GetU32(3)));
                // $4 holds the i < 36 flag here; it is reloaded with i at the top of each pass.
                loop = !(ctx->GetU64(4) == ctx->GetU64(0));
                // addiu $17,$17,2
                ctx->SetS32(17, ctx->GetS32(17) + 2);
            } while (loop);
            // lq $16,48($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        }
        else
        {
            // addiu $17,$4,1352
            ctx->SetS32(17, ctx->GetS32(4) + 0x548);
            // addu $16,$0,$0
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // This is the same walk as above, but the copy goes the other way: the array slot is
            // read through $17 and written to the table slot picked by sub_001B1710.
            bool loop;
            do
            {
                // addu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x001B1710
                ctx->SetU64(31, 0x001DDA3Cu);
                // addiu $5,$0,1
                ctx->SetS32(5, unchecked((int)(0x1u)));
                sub_001B1710(ctx, ram);
                // addiu $16,$16,1
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // lhu $3,0($17)
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                // sll $2,$2,1
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 1));
                // addu $2,$2,$18
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) + (uint)ctx->GetU32(18)));
                // sh $3,0($2)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(3)));
                // slti $2,$16,36
                ctx->SetU64(2, ctx->GetS64(16) < 36L ? 1UL : 0UL);
                // $2 carries the loop flag here, replacing the table address after the store has
                // used it.
                loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu $17,$17,2
                ctx->SetS32(17, ctx->GetS32(17) + 2);
            } while (loop);
            // lq $16,48($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        }
        // lq $17,32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // lq $18,16($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Each path restores $16 inside its branch; $17, $18 and $31 are restored here before the
        // 64-byte frame is freed.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Shifting $4 left 16 and then arithmetically right 16 keeps only its low halfword as a signed
    /// value, so 0x0001FFFF becomes -1. That value is passed with $5 = 0 to sub_001DDAA8. The
    /// routine returns 0 when the call leaves all bits of $2 set, and 1 otherwise.
    /// </summary>
    public static unsafe void sub_001DDA78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DDA78, ctx, ram)) return;
        // addiu $29,$29,-16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sll $4,$4,16
        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 16));
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // addu $5,$0,$0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x001DDAA8
        ctx->SetU64(31, 0x001DDA90u);
        // sra $4,$4,16
        ctx->SetS32(4, ctx->GetS32(4) >> 16);
        // The nor with $0 inverts $2, and the sltu against $0 turns any nonzero value into 1. So
        // all-ones becomes 0 and any other value becomes 1.
        sub_001DDAA8(ctx, ram);
        // nor $2,$0,$2
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // sltu $2,$0,$2
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
        // addiu $29,$29,16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in $2 the signed byte at 0x00492350 + $4, with the base built from 0x00490000 plus
    /// 0x2350. $4 is added as given, so a negative index reads below that base.
    /// </summary>
    public static unsafe void sub_001DDAA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DDAA8, ctx, ram)) return;
        // lui $2,0x0049
        ctx->SetS32(2, unchecked((int)(0x00490000u)));
        // addiu $2,$2,9040
        ctx->SetS32(2, ctx->GetS32(2) + 0x2350);
        // addu $4,$4,$2
        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) + (uint)ctx->GetU32(2)));
        // lb $2,0($4)
        ctx->SetS32(2, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the word kept at 0x00492304, creating it first when it is zero. Creation calls
    /// sub_003C03B0 with 20 and passes its result to sub_00247058; that result is stored and
    /// returned. Later calls return the stored word without calling either routine, until
    /// sub_001DDB08 clears it.
    /// </summary>
    public static unsafe void sub_001DDAC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DDAC0, ctx, ram)) return;
        // addiu $29,$29,-32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        { var addr = ctx->GetU32(29) + 0x10u; var val = ctx->GetVec(16); Ps2Memory.Write128(ctx, ram, addr, val); }
        // lui $16,0x0049
        ctx->SetS32(16, unchecked((int)(0x00490000u)));
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw $2,8964($16)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2304u)));
        // A nonzero word is already in $2, so this path only restores $16 and returns it.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // lq $16,16($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        }
        else
        {
            // jal 0x003C03B0
            ctx->SetU64(31, 0x001DDAE4u);
            // addiu $4,$0,20
            ctx->SetS32(4, unchecked((int)(0x14u)));
            sub_003C03B0(ctx, ram);
            // jal 0x00247058
            ctx->SetU64(31, 0x001DDAECu);
            // addu $4,$2,$0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // Whatever sub_00247058 returns is stored, zero included; a stored zero makes the next
            // call repeat the creation. Reading the word back after the store leaves that same
            // value in $2.
            sub_00247058(ctx, ram);
            // sw $2,8964($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2304u, (uint)ctx->GetU32(2));
            // lw $2,8964($16)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2304u)));
            // lq $16,16($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        }
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Clears the word at 0x00492304. When the word was nonzero, it is first passed with $5 = 3 to
    /// sub_00247098. A zero word only gets zero written again, so a second call makes no call to
    /// sub_00247098.
    /// </summary>
    public static unsafe void sub_001DDB08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DDB08, ctx, ram)) return;
        // addiu $29,$29,-32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        { var addr = ctx->GetU32(29) + 0x10u; var val = ctx->GetVec(16); Ps2Memory.Write128(ctx, ram, addr, val); }
        // lui $16,0x0049
        ctx->SetS32(16, unchecked((int)(0x00490000u)));
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw $4,8964($16)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2304u)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // sw $0,8964($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2304u, (uint)(uint)ctx->GetU64(0));
        }
        else
        {
            // jal 0x00247098
            ctx->SetU64(31, 0x001DDB2Cu);
            // addiu $5,$0,3
            ctx->SetS32(5, unchecked((int)(0x3u)));
            sub_00247098(ctx, ram);
            // sw $0,8964($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2304u, (uint)(uint)ctx->GetU64(0));
        }
        // lq $16,16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Raises $29 by 80 and continues straight into sub_001DDB48, with no OnReturn of its own.
    /// sub_001DDB48 frees the 64 bytes it takes, so $29 ends 80 above its value on entry.
    /// </summary>
    public static unsafe void sub_001DDB40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DDB40, ctx, ram)) return;
        // addiu $29,$29,80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        sub_001DDB48(ctx, ram);
    }

    /// <summary>
    /// Calls sub_0021AB08 with the incoming $4, $5 and $6. If the halfword at offset 0x3C of the
    /// record named by the word at 0x0050A580 is nonzero, it may then add part of the signed
    /// halfword at offset 2 of the $5 record to the halfword at offset 2 of the $6 record. That
    /// part is half when the first sub_0024E2C0 check is positive, and a quarter when the second
    /// check is nonzero.
    /// </summary>
    public static unsafe void sub_001DDB48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DDB48, ctx, ram)) return;
        // addiu $29,$29,-64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        { var addr = ctx->GetU32(29) + 0x30u; var val = ctx->GetVec(16); Ps2Memory.Write128(ctx, ram, addr, val); }
        { var addr = ctx->GetU32(29) + 0x20u; var val = ctx->GetVec(17); Ps2Memory.Write128(ctx, ram, addr, val); }
        // addu $16,$4,$0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        { var addr = ctx->GetU32(29) + 0x10u; var val = ctx->GetVec(18); Ps2Memory.Write128(ctx, ram, addr, val); }
        // addu $17,$5,$0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x0021AB08
        ctx->SetU64(31, 0x001DDB6Cu);
        // addu $18,$6,$0
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // The three arguments reach sub_0021AB08 untouched, while $16, $17 and $18 keep copies of
        // them for use after the call.
        sub_0021AB08(ctx, ram);
        // lui $2,0x0051
        ctx->SetS32(2, unchecked((int)(0x00510000u)));
        // lw $3,-23168($2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA580u)));
        // lh $4,60($3)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x3Cu)));
        // The address 0x00510000 + 0xFFFFA580 wraps to 0x0050A580. A zero halfword there ends the
        // routine with nothing written.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // lq $16,48($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        }
        else
        {
            // jal 0x0024DED8
            ctx->SetU64(31, 0x001DDB88u);
            // lh $4,1376($16)
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x560u)));
            // $4 is the signed halfword at offset 0x560 of the object. The result replaces the
            // object in $16, which is why $16 is restored from the frame at the end.
            sub_0024DED8(ctx, ram);
            // addu $16,$2,$0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result skips both checks and writes nothing.
            bool cond0 = ctx->GetU64(16) == ctx->GetU64(0);
            // addu $4,$16,$0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!cond0)
            {
                // jal 0x0024E2C0
                ctx->SetU64(31, 0x001DDB9Cu);
                // addiu $5,$0,24
                ctx->SetS32(5, unchecked((int)(0x18u)));
                // This call uses $5 = 24. A result above zero selects the half adjustment; zero or
                // below leads to a second call with $5 = 139.
                sub_0024E2C0(ctx, ram);
                bool cond1 = ctx->GetS64(2) <= unchecked((long)(int)0u);
                // addu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Adds half of the signed $17 value, rounded toward zero: the sign bit taken by
                // srl 31 is added before the arithmetic shift. Example: -5 + 1 = -4, which shifts
                // to -2, where a plain shift would give -3; 5 gives 2. The sum is stored back as
                // its low 16 bits.
                if (!cond1)
                {
                    // lhu $2,2($17)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x02u));
                    // lhu $3,2($18)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x02u));
                    // sll $2,$2,16
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
                    // srl $4,$2,31
                    ctx->SetS32(4, (int)((uint)ctx->GetU32(2) >> 31));
                    // sra $2,$2,16
                    ctx->SetS32(2, ctx->GetS32(2) >> 16);
                    // addu $2,$2,$4
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) + (uint)ctx->GetU32(4)));
                    // sra $2,$2,1
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    // addu $3,$3,$2
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) + (uint)ctx->GetU32(2)));
                    // sh $3,2($18)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0x02u, (ushort)(ctx->GetU32(3)));
                }
                else
                {
                    // jal 0x0024E2C0
                    ctx->SetU64(31, 0x001DDBD4u);
                    // addiu $5,$0,139
                    ctx->SetS32(5, unchecked((int)(0x8Bu)));
                    // A zero result from this call leaves the $18 halfword as it was.
                    sub_0024E2C0(ctx, ram);
                    bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                    // addiu $3,$0,-1
                    ctx->SetS32(3, -1);
                    // Adds a quarter of the signed $17 value, rounded toward zero. $3 is 1 when
                    // the value is 0 or above, and movn then keeps the value itself; otherwise
                    // value + 3 is used. Example: -6 + 3 = -3, which shifts by 2 to -1; 6 shifts
                    // to 1.
                    if (!cond2)
                    {
                        // lh $4,2($17)
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x02u)));
                        // lhu $5,2($18)
                        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x02u));
                        // slt $3,$3,$4
                        ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0UL);
                        // addiu $2,$4,3
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(4) + 0x3));
                        // movn $2,$4,$3
                        if (ctx->GetU64(3) != 0UL)
                        {
                            ctx->SetU64(2, ctx->GetU64(4));
                        }
                        // sra $2,$2,2
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        // addu $5,$5,$2
                        ctx->SetS32(5, (int)((uint)ctx->GetU32(5) + (uint)ctx->GetU32(2)));
                        // sh $5,2($18)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0x02u, (ushort)(ctx->GetU32(5)));
                    }
                }
            }
            // lq $16,48($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        }
        // lq $17,32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // lq $18,16($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $29,$29,64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Zeroes the four words at offsets 0, 4, 8 and 12 of the block in $4 and returns the same
    /// pointer in $2. The order of the stores has no effect on the result.
    /// </summary>
    public static unsafe void sub_001DDC18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DDC18, ctx, ram)) return;
        // addu $2,$4,$0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // sw $0,8($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x08u, (uint)(uint)ctx->GetU64(0));
        // sw $0,12($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0Cu, (uint)(uint)ctx->GetU64(0));
        // sw $0,0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)(uint)ctx->GetU64(0));
        // sw $0,4($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x04u, (uint)(uint)ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
