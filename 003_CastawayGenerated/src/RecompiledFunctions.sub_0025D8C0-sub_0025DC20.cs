/*
 * Small routines that work on a guest CPU state and a flat RAM image. Registers are read and
 * written through ctx by number: $29 is the stack pointer, $31 the return address, $2 the result
 * and $4 to $6 the arguments. Two routines add 1 to a count at a fixed object offset, and two
 * subtract 1 and make an indirect call through a function table, reached from the object's first
 * word, when the count reaches zero. Other routines do a keyed lookup that calls through the same
 * kind of table and fills an out pointer, rewrite a start/end pair through three other routines,
 * or binary-search sorted arrays for an address or 0. The rest store a word or return a constant.
 * Each routine starts with RuntimeDispatcher.CheckEntry on its own address and leaves through
 * RuntimeDispatcher.OnReturn with $31.
 */
namespace Castaway.Generated;

#pragma warning disable 649, SYSLIB1045

using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Adds 1 to the signed 32-bit count at offset 24 of the object addressed by $4 and stores it
    /// back. The new count is also left in $2, so a stored 2 becomes 3 in both places. No stack
    /// frame is needed because nothing else is called.
    /// </summary>
    public static void sub_0025D8C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped: nothing in ctx or ram changes and
        // OnReturn is not called here.
        if (RuntimeDispatcher.CheckEntry(2480320u, ctx, ram)) return;
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 24u));
            // addiu $2, $2, 1
            ctx->SetS32(2, ctx->GetS32(2) + 1);;
            Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Subtracts 1 from the count at offset 24 of the object in $4. A count that is still nonzero
    /// is returned in $2. A count that reaches zero on a non-null object leads to one indirect
    /// call, after which $2 is 0.
    /// </summary>
    public static void sub_0025D8D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480336u, ctx, ram)) return;
            // addiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);;
            // addu $6, $4, $0
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            // $31 is saved to the 16-byte frame before the call, because the call path sets $31 to
            // its own link value. It is restored from this slot at the end.
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // From here on the object pointer lives in $6, since $4 is reused as the call's first
            // argument.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // bne $2, $0, 0x0025d920
            bool stillReferenced = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The lowered value is written back on every path, before the zero test is acted on,
            // so a count of 1 is stored as 0 even when the call is made.
            Write32(ctx, ram, ctx->GetU32(6) + 24u, ctx->GetU32(2));
            if (!stillReferenced)
            {
                // beq $6, $0, 0x0025d928
                bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
                // addi $5, $0, 3
                ctx->SetS32(5, 3);
                // The null test guards only the indirect call. $5 is set to 3 either way and
                // reaches the callee as its second argument.
                if (!isNull)
                {
                    // The object's first word addresses a table: offset 600 holds a signed 16-bit
                    // adjustment and offset 604 the routine to call.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 600u));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 604u));
                    // jalr $3
                    uint callTarget = ctx->GetU32(3);
                    // $31 gets the link value, as jalr does. The copy saved on the stack is what
                    // this routine later returns through.
                    ctx->SetU64(31, 2480392ul);
                    // addu $4, $6, $4
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    // The callee gets $4 = object + adjustment and $5 = 3, so object 0x1000 with
                    // adjustment -8 passes 0xFF8. Its result in $2 is discarded, because $2 is set
                    // to 0 right after.
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
                // addu $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // $31 is restored from the frame so that OnReturn goes back to this routine's caller
            // and not to the link value set for the indirect call.
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            // addiu $29, $29, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in $2 and fills an out slot when $5 matches one of two accepted values. It returns
    /// 0 and writes nothing when $5 matches neither or the out pointer $6 is null. On a match it
    /// first calls the routine at offset 20 of the object's table, passing $4 moved by the signed
    /// 16-bit adjustment at offset 16.
    /// </summary>
    public static void sub_0025D918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480408u, ctx, ram)) return;
            // addiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);;
            // $16 and $17 keep the object and the out pointer across the indirect call. Their full
            // 128-bit contents are spilled to the 48-byte frame and restored before return.
            Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // addu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // $31 is saved at the frame base because the indirect call reuses it.
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // addu $17, $6, $0
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            // beq $17, $0, 0x0025db40
            bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
            // addu $2, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // With a null out pointer, $2 stays 0 and the table is never read.
            if (!isNull)
            {
                // addi $2, $0, 1
                ctx->SetS32(2, 1);
                // knownKind merges the two accepted cases, which both load the table pointer into
                // $3. It is cleared only when $5 matches neither value; the first accepted value,
                // 1, is compared through $2.
                bool knownKind = true;
                // beq $5, $2, 0x0025d95c
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // The second accepted value is built in two steps, the upper half first and
                    // then an OR with the lower half. $2 holds it only for this comparison.
                    ctx->SetS32(2, 1811087360);
                    // ori $2, $2, 8752
                    ctx->SetU64(2, ctx->GetU64(2) | 8752ul);
                    // bne $5, $2, 0x0025d968
                    if (!(ctx->GetU64(5) == ctx->GetU64(2)))
                    {
                        // addu $2, $0, $0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        knownKind = false;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                    }
                }
                if (knownKind)
                {
                    // The table layout follows the same pattern as the release call: an adjustment
                    // at offset 16 and a routine address at offset 20. $5 and $6 reach the callee
                    // unchanged, so it sees the same kind value and out pointer.
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    // jalr $2
                    uint callTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2480488ul);
                    // addu $4, $16, $4
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // The callee's result is not used. $2 is forced to 1 after the slot is
                    // written.
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    // The out slot gets the unadjusted object from $16, not the adjusted $4 that
                    // was passed to the callee.
                    Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                    // addi $2, $0, 1
                    ctx->SetS32(2, 1);
                }
            }
            // The saved registers are restored on both the success and the failure path, so
            // callers see $16, $17 and $31 unchanged.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            // addiu $29, $29, 48
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same increment as the offset-24 routine, applied to the count at offset 32. The new count is
    /// returned in $2.
    /// </summary>
    public static void sub_0025D988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480520u, ctx, ram)) return;
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 32u));
            // addiu $2, $2, 1
            ctx->SetS32(2, ctx->GetS32(2) + 1);;
            Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decrement counterpart for the offset-32 count. The value is stored back and returned in $2
    /// while nonzero. When it reaches zero, a non-null object is passed to the routine at offset
    /// 268 of its table, with the adjustment at 264 and $5 = 3, after which $2 is 0.
    /// </summary>
    public static void sub_0025D998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480536u, ctx, ram)) return;
            // addiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);;
            // addu $6, $4, $0
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // bne $2, $0, 0x0025d9e0
            bool stillReferenced = !(ctx->GetU64(2) == ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(6) + 32u, ctx->GetU32(2));
            if (!stillReferenced)
            {
                // beq $6, $0, 0x0025d9e8
                bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
                // addi $5, $0, 3
                ctx->SetS32(5, 3);
                if (!isNull)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 264u));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 268u));
                    // jalr $3
                    uint callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 2480592ul);
                    // addu $4, $6, $4
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
                // addu $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            // addiu $29, $29, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Rewrites the object in $4, whose first two words are a start and an end address, from the
    /// source range $5 to $6, and returns the object in $2. The source length n = $6 - $5 is
    /// compared with the current length end - start. The two cases pass different arguments to
    /// sub_00463750 and then to either sub_0047C384 or sub_0025A718.
    /// </summary>
    public static void sub_0025D9E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480608u, ctx, ram)) return;
            // addiu $29, $29, -80
            ctx->SetS32(29, ctx->GetS32(29) + -80);;
            // Four callee-saved registers and $31 are spilled to an 80-byte frame. $17 holds the
            // object, $18 the source start, $19 the source end and $16 the length n, all of which
            // are needed after the nested calls.
            Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // addu $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            // addu $18, $5, $0
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // addu $19, $6, $0
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            // subu $16, $19, $18
            ctx->SetS32(16, ctx->GetS32(19) - ctx->GetS32(18));
            // sltu makes the comparison unsigned, so $2 is 1 only when the current length is
            // smaller than n.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // subu $6, $3, $4
            ctx->SetS32(6, ctx->GetS32(3) - ctx->GetS32(4));
            // sltu $2, $6, $16
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(16) ? 1 : 0));
            // beq $2, $0, 0x0025da70
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // jal 0x00463750
                ctx->SetU64(31, 2480680ul);
                // addu $6, $16, $0
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // Case where n fits: sub_00463750 gets the stored start in $4, the source start
                // still in $5 and n in $6.
                sub_00463750(ctx, ram);
                // Start and end are read from the object again after the call, and $16 becomes
                // start + n.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
                // beq $16, $18, 0x0025da60
                bool sameEnd = ctx->GetU64(16) == ctx->GetU64(18);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!sameEnd)
                {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // jal 0x0047c384
                    ctx->SetU64(31, 2480712ul);
                    // addi $6, $0, 1
                    ctx->SetS32(6, 1);
                    // sub_0047C384 receives the new end, the old end and 1. The end word, read
                    // after that call, is then reduced by old end minus new end. For example,
                    // start 0x100, end 0x10A and n = 4 give a new end of 0x104, so the end word
                    // drops by 6 to 0x104.
                    sub_0047C384(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(16));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                    Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                }
            }
            else
            {
                // jal 0x00463750
                ctx->SetU64(31, 2480740ul);
                // addu $5, $18, $0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // Case where the source is longer: sub_00463750 gets the start in $4, the source
                // start in $5 and the current length in $6, which still holds end minus start.
                sub_00463750(ctx, ram);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
                // addu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                // jal 0x0025a718
                ctx->SetU64(31, 2480768ul);
                // addu $5, $18, $5
                ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
                // sub_0025A718 gets the object, the source start plus the length recomputed from
                // the object, and the source end. A current length of 10 and a 15-unit source pass
                // source+10 to source+15.
                sub_0025A718(ctx, ram);
            }
            // addu $2, $17, $0
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            // Both cases return the object pointer in $2 after restoring $16 to $19 and $31.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            // addiu $29, $29, 80
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the word at the address in $5 into the word at the address in $4, and returns $4 in
    /// $2.
    /// </summary>
    public static void sub_0025DAA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480800u, ctx, ram)) return;
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the value of $5 itself, not a word it points to, at the address in $4, and returns $4
    /// in $2.
    /// </summary>
    public static void sub_0025DAB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480816u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in $2 the word at the address in $4 plus 16; a stored 0x2000 yields 0x2010. Nothing
    /// is written.
    /// </summary>
    public static void sub_0025DAC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480832u, ctx, ram)) return;
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Binary search over 12-byte entries from $4 (inclusive) to $5 (exclusive), sorted ascending
    /// by the signed 16-bit value at offset 6 of each entry. It returns in $2 the address of an
    /// entry whose value equals $6, or 0 when none does. $8 is the lower bound and $5 the upper
    /// bound, and each pass narrows one of them.
    /// </summary>
    public static void sub_0025DAD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480848u, ctx, ram)) return;
            // addu $8, $4, $0
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            while (true)
            {
                // lui $2, 0xaaaa
                ctx->SetS32(2, unchecked((int)(-1431699456)));
                ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(8));
                // The finished constant and the shift by 2 below turn a byte distance that is a
                // multiple of 12 into an entry count. For 36 bytes the low product is 12, and 12
                // >> 2 gives 3 entries.
                ctx->SetU64(2, ctx->GetU64(2) | 43691ul);
                {
                    // The 64-bit product is split into LO and HI as the multiply does, and its low
                    // half also goes to $3. Only $3 is used below.
                    long mult_res_0025DAEC = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)mult_res_0025DAEC;
                    ctx->HI = (ulong)(int)(mult_res_0025DAEC >> 32);
                    ctx->SetS32(3, (int)mult_res_0025DAEC);
                }
                // sra $7, $3, 2
                ctx->SetS32(7, ctx->GetS32(3) >> 2);;
                // blez $7, 0x0025db40
                bool hasEntries = ctx->GetS64(7) > 0L;
                // $2 = 1 serves as the comparand for the single-entry test.
                ctx->SetS32(2, 1);
                // An empty or negative range ends the search with 0.
                if (!hasEntries)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // bne $7, $2, 0x0025db2c
                if (!(ctx->GetU64(7) == ctx->GetU64(2)))
                {
                    // srl $2, $3, 31
                    ctx->SetS32(2, (int)((*ctx).GetU32(3)) >>> (int)31);
                }
                else
                {
                    // With exactly one entry left, only that entry's key is compared. Equality
                    // returns the entry address from $8, and anything else returns 0.
                    ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(8) + 6u));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (ctx->GetU64(3) == 0ul)
                    {
                        ctx->SetU64(2, ctx->GetU64(8));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // The sign bit added to the count makes the halving round toward zero. With more
                // than one entry that bit is 0, so the middle index is count / 2, at lower bound +
                // index * 12. Five entries give index 2, which is 24 bytes in.
                ctx->SetS32(4, 12);
                // addu $2, $7, $2
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                // sra $2, $2, 1
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                {
                    long mult_res_0025DB44 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)mult_res_0025DB44;
                    ctx->HI = (ulong)(int)(mult_res_0025DB44 >> 32);
                    ctx->SetS32(3, (int)mult_res_0025DB44);
                }
                // addu $2, $3, $8
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                // A negative difference means $6 is below the middle key, so the upper bound moves
                // to the middle entry. A positive difference moves the lower bound 12 bytes past
                // it.
                ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 6u));
                // subu $7, $6, $3
                ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
                if (ctx->GetU64(7) == ctx->GetU64(0))
                {
                    // On a match, $2 already holds the middle entry's address, which OnReturn
                    // below hands back.
                    break;
                }
                if (!(ctx->GetS64(7) > 0L))
                {
                    // addu $5, $2, $0
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // addiu $8, $2, 12
                    ctx->SetS32(8, ctx->GetS32(2) + 12);
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 4 in $2 and touches nothing else. The eleven routines after it also just return
    /// constants, cycling through 2, 1, 4 and ending on 1.
    /// </summary>
    public static void sub_0025DB50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480976u, ctx, ram)) return;
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480984u, ctx, ram)) return;
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2480992u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481000u, ctx, ram)) return;
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481008u, ctx, ram)) return;
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481016u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481024u, ctx, ram)) return;
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481032u, ctx, ram)) return;
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481040u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DB98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481048u, ctx, ram)) return;
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DBA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481056u, ctx, ram)) return;
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0025DBA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481064u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same search over 16-byte entries from $4 to $5, keyed by the 32-bit word at offset 0, with
    /// $4 itself as the moving lower bound. It returns the matching entry address or 0.
    /// </summary>
    public static void sub_0025DBB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481072u, ctx, ram)) return;
            while (true)
            {
                // The shift by 4 gives the entry count directly, so 80 bytes is 5 entries.
                ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
                // sra $3, $7, 4
                ctx->SetS32(3, ctx->GetS32(7) >> 4);;
                // blez $3, 0x0025dc00
                bool hasEntries = ctx->GetS64(3) > 0L;
                ctx->SetS32(2, 1);
                if (!hasEntries)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // bne $3, $2, 0x0025dbec
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    // The sign bit of the byte distance is 0 for a positive count. Adding it
                    // before the halving makes the halving round toward zero.
                    ctx->SetS32(2, (int)((*ctx).GetU32(7)) >>> (int)31);
                }
                else
                {
                    // Single entry: its key word is compared with $6 by XOR, so only an exact
                    // match returns $4, and anything else returns 0.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (ctx->GetU64(3) == 0ul)
                    {
                        ctx->SetU64(2, ctx->GetU64(4));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // addu $2, $3, $2
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                // sra $2, $2, 1
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                // sll $2, $2, 4
                ctx->SetS32(2, (int)((*ctx).GetU32(2)) << (int)4);
                // addu $2, $4, $2
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                // The middle address is lower bound + (count / 2) * 16, so 5 entries put it 32
                // bytes in.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                // subu $3, $6, $3
                ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
                // Equal keys end the loop with the middle address already in $2.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                // A smaller $6 makes the middle entry the new end, and a larger one moves the
                // start 16 bytes past it.
                if (!(ctx->GetS64(3) > 0L))
                {
                    // addu $5, $2, $0
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // addiu $4, $2, 16
                    ctx->SetS32(4, ctx->GetS32(2) + 16);
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches an array of 4-byte pointers from $4 to $5 for the value in $6. The array is sorted
    /// by the signed 16-bit value at offset 188 of each object pointed to. Unlike the other two
    /// searches, it returns the address of the matching pointer slot, not the object, or 0.
    /// </summary>
    public static void sub_0025DC20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2481184u, ctx, ram)) return;
            while (true)
            {
                // The shift by 2 below turns the byte distance into a slot count, so 24 bytes is 6
                // slots.
                ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
                // sra $3, $7, 2
                ctx->SetS32(3, ctx->GetS32(7) >> 2);;
                // blez $3, 0x0025dc70
                bool hasEntries = ctx->GetS64(3) > 0L;
                ctx->SetS32(2, 1);
                if (!hasEntries)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // bne $3, $2, 0x0025dc5c
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)((*ctx).GetU32(7)) >>> (int)31);
                }
                else
                {
                    // Single slot: the key is read through the stored pointer, but $2 is rebuilt
                    // as 0 or the slot address $4. The object pointer loaded here is therefore not
                    // returned.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 188u));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (ctx->GetU64(3) == 0ul)
                    {
                        ctx->SetU64(2, ctx->GetU64(4));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // addu $2, $3, $2
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                // sra $2, $2, 1
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                // sll $2, $2, 2
                ctx->SetS32(2, (int)((*ctx).GetU32(2)) << (int)2);
                // addu $7, $4, $2
                ctx->SetS32(7, ctx->GetS32(4) + ctx->GetS32(2));
                // The middle slot is lower bound + (count / 2) * 4, and its stored pointer is
                // followed to read the key. Six slots select the slot 12 bytes in.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 188u));
                // subu $3, $6, $2
                ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(2));
                // beq $3, $0, 0x0025dc74
                bool found = ctx->GetU64(3) == ctx->GetU64(0);
                // $2 gets the slot address before the test, so a match returns the slot.
                ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                if (found)
                {
                    break;
                }
                // Narrowing works as in the other searches with a 4-byte step: the slot becomes
                // the new end, or the start moves one slot past it.
                if (!(ctx->GetS64(3) > 0L))
                {
                    // addu $5, $7, $0
                    ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                }
                else
                {
                    // addiu $4, $7, 4
                    ctx->SetS32(4, ctx->GetS32(7) + 4);
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
