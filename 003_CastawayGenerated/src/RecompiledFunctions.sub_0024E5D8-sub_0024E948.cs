/*
 * Seven routines work on the register file in ctx and the memory buffer ram using MIPS
 * conventions: arguments arrive in $4–$8, results leave in $2, $31 holds the return address, and
 * any of $16–$21 a routine overwrites is saved in its stack frame and restored before return.
 * Three of them walk a container whose words at +4 and +8 are begin and end pointers of an array
 * of 32-bit element pointers. One finds the position of a halfword key, one finds the first
 * element that passes an indirect call and two field checks, and one copies every element that
 * passes into a second container. The others return 0, set one bit in a word array, scan a
 * halfword range with one call per value, or chain three calls through an object's function table.
 * Every entry first asks RuntimeDispatcher.CheckEntry whether to run, and every exit hands $31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_0024E5D8 [2418136 .. 2418328]
    // Dispatcher entry: true
    public static void sub_0024E5D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24E5D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0024e5d8: addiu $29, $29, $0xfff0
        // Shifting left and then arithmetically right by 16 keeps only the low halfword of $5 and
        // $6, sign-extended; an input of 0x0001FFFF becomes -1.
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5)) << 16); // 0024e5dc: sll $5, $5, 16
        ctx->SetS32(6, unchecked((int)ctx->GetU32(6)) << 16); // 0024e5e0: sll $6, $6, 16
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0024e5e4: sd $31, $0($29)
        ctx->SetS32(5, ctx->GetS32(5) >> 16); // 0024e5e8: sra $5, $5, 16
        // The test uses the sign-extended key, so a key of zero, or any halfword with its top bit
        // set, returns 0 without reading the container.
        bool positive = ctx->GetS64(5) > 0L; // 0024e5ec: blez $5, 0x0024e618
        // This runs on both paths before the branch takes effect, so $6 is always sign-extended,
        // and it reaches sub_001FA390 unchanged.
        ctx->SetS32(6, ctx->GetS32(6) >> 16); // 0024e5f4: sra $6, $6, 16
        if (!positive) {
            unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } // daddu $2, $0, $0
        }
        else
        {
            bool found = false;
            // The words at $4+4 and $4+8 are the begin and end pointers of the element array;
            // equal values mean an empty array and a result of 0.
            unchecked { ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + 4u))); } // lw $3, $4($4)
            unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + 8u))); } // lw $2, $8($4)
            bool empty = ctx->GetU64(3) == ctx->GetU64(2);
            // $7 counts the slots visited, null ones included, so on a match it is the match's
            // position in the array.
            unchecked { ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); } // daddu $7, $0, $0
            if (!empty) {
                // $8 keeps the end pointer because $2 is reused for each element.
                unchecked { ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0)); } // daddu $8, $2, $0
                do
                {
                    unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3)))); } // lw $2, $0($3)
                    // A null slot is not dereferenced, but it still advances the slot pointer and
                    // the index.
                    bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                    unchecked { ctx->SetS32(3, ctx->GetS32(3) + 4); } // addiu $3, $3, $0x0004
                    if (!isNull) {
                        // This compares the signed halfword at offset 0 of the element with the
                        // key; for example, key 7 over [element holding 3, null, element holding
                        // 7] stops with $7 = 2.
                        unchecked { ctx->SetS32(2, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(2)))); } // lh $2, $0($2)
                        if (ctx->GetU64(2) == ctx->GetU64(5)) {
                            found = true;
                            break;
                        }
                    }
                    // This is reached only on a miss, so on a match $7 still names the matching
                    // slot.
                    unchecked { ctx->SetS32(7, ctx->GetS32(7) + 1); } // addiu $7, $7, $0x0001
                }
                while (!(ctx->GetU64(3) == ctx->GetU64(8))); // bne $3, $8
            }
            if (found) {
                // The argument move below must still run before the call, so sub_001FA390 receives
                // the container in $4, the match position in $5 and the sign-extended second input
                // in $6.
                unchecked { ctx->SetU64(31, 2418180UL); } // jal 0x001fa390
                unchecked { ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0)); } // daddu $5, $7, $0
                sub_001FA390(ctx, ram);
                // The result is 1 on a match, whatever sub_001FA390 left in $2.
                ctx->SetS32(2, 1); // addiu $2, $0, $0x0001
            }
            else
            {
                unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } // daddu $2, $0, $0
            }
        }
        // $31 is reloaded from the frame because the call on the match path overwrites it.
        unchecked { ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29))); } // ld $31, $0($29)
        unchecked { ctx->SetS32(29, ctx->GetS32(29) + 16); } // addiu $29, $29, $0x0010
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // Function: sub_0024E650 [2418256 .. 2418268]
    // Dispatcher entry: true
    public static void sub_0024E650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24E650, ctx, ram)) return;
        // This returns 0 in $2 with no stack frame and no memory access.
        unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } // 0024e650: daddu $2, $0, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // Function: sub_0024E658 [2418264 .. 2418364]
    // Dispatcher entry: true
    public static void sub_0024E658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24E658, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64); // 0024e658: addiu $29, $29, $0xffc0
        // $16 and $17 are saved as full 128-bit values so their upper halves survive too; they are
        // restored from the same slots before return.
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // 0024e660: sq $16, $48($29)
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // 0024e664: sq $17, $32($29)
        // $16 keeps the sign-extended low halfword of the third argument across all three calls.
        ctx->SetS32(16, unchecked((int)ctx->GetU32(6)) << 16); // 0024e668: sll $16, $6, 16
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // 0024e66c: sd $31, $16($29)
        // $17 keeps the second argument for the final call.
        unchecked { ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); } // daddu $17, $5, $0
        ctx->SetS32(16, ctx->GetS32(16) >> 16); // sra $16, $16, 16
        unchecked { ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); } // daddu $5, $0, $0
        // The word at $4 points to a table: its signed halfword at +72 is added to $4, and its
        // word at +76 is the address of the function called with that adjusted $4.
        unchecked { ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(4)))); } // lw $6, $0($4)
        unchecked { ctx->SetS32(3, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(6) + 72u))); } // lh $3, $72($6)
        unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(6) + 76u))); } // lw $2, $76($6)
        // The target is captured here, before the following lines, so the call uses the address
        // just loaded from the table.
        uint funcAddrE = ctx->GetU32(2);
        unchecked { ctx->SetU64(31, 2418316UL); } // jalr $2
        // This add runs before the call, so the callee sees the adjusted pointer; for example, $4
        // = 0x1000 with 8 at +72 passes 0x1008.
        unchecked { ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3)); } // addu $4, $4, $3
        RuntimeDispatcher.CallIndirect(funcAddrE, ctx, ram);
        ctx->SetS32(3, 5308416); // lui $3, 0x0051
        // The indirect call's result is dereferenced, and its first word becomes $5 for
        // sub_002515B8.
        unchecked { ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(2)))); } // lw $5, $0($2)
        unchecked { ctx->SetU64(31, 2418332UL); } // jal 0x002515b8
        // The address is 0x00510000 plus the sign-extended offset -22868, wrapping in 32 bits; the
        // word stored there is the first argument.
        unchecked { ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 4294944428u))); } // lw $4, -22868($3)
        sub_002515B8(ctx, ram);
        // The signed halfword at offset 4 of sub_002515B8's result becomes the third argument of
        // the last call.
        unchecked { ctx->SetS32(6, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(2) + 4u))); } // lh $6, $4($2)
        unchecked { ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); } // daddu $4, $17, $0
        // The saved halfword is written to the frame's first slot, and $7 points to that slot, so
        // sub_00253FD8 receives the value by address, with $5 holding the constant 30.
        Write16(ctx, ram, ctx->GetU32(29), unchecked((ushort)ctx->GetU32(16))); // sh $16, $0($29)
        ctx->SetS32(5, 30); // addiu $5, $0, $0x001e
        unchecked { ctx->SetU64(31, 2418356UL); } // jal 0x00253fd8
        unchecked { ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0)); } // daddu $7, $29, $0
        // No result is set after this call, so $2 is whatever sub_00253FD8 returned.
        sub_00253FD8(ctx, ram);
        unchecked { ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u)); } // lq $16, $48($29)
        unchecked { ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u)); } // lq $17, $32($29)
        unchecked { ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u)); } // ld $31, $16($29)
        unchecked { ctx->SetS32(29, ctx->GetS32(29) + 64); } // addiu $29, $29, $0x0040
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // Function: sub_0024E6C8 [2418376 .. 2418616]
    // Dispatcher entry: true
    public static void sub_0024E6C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24E6C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80); // 0024e6c8: addiu $29, $29, $0xffb0
        // Both halfword arguments are sign-extended; the container in $4 moves to $16 and the
        // output halfword pointer in $7 moves to $17 so they survive the calls.
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5)) << 16); // 0024e6cc: sll $5, $5, 16
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // 0024e6d0: sq $16, $64($29)
        ctx->SetS32(6, unchecked((int)ctx->GetU32(6)) << 16); // 0024e6d4: sll $6, $6, 16
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq $17, $48($29)
        ctx->SetS32(5, ctx->GetS32(5) >> 16); // sra $5, $5, 16
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq $18, $32($29)
        ctx->SetS32(6, ctx->GetS32(6) >> 16); // sra $6, $6, 16
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd $31, $16($29)
        unchecked { ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); } // daddu $16, $4, $0
        // A zero key writes 0 to the output halfword and returns 1 without calling anything.
        bool hasKey = !(ctx->GetU64(5) == ctx->GetU64(0)); // bne $5, $0
        unchecked { ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0)); } // daddu $17, $7, $0
        if (!hasKey) {
            Write16(ctx, ram, ctx->GetU32(17), unchecked((ushort)ctx->GetU32(0))); // sh $0, $0($17)
            ctx->SetS32(2, 1); // addiu $2, $0, $0x0001
        }
        else
        {
            // The halfwords at sp and sp+2 are zeroed and passed by address in $7 and $8 so
            // sub_001FAD28 can fill them; the loop below then counts sp upward until it passes
            // sp+2.
            Write16(ctx, ram, ctx->GetU32(29), unchecked((ushort)ctx->GetU32(0))); // sh $0, $0($29)
            unchecked { ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); } // daddu $4, $16, $0
            Write16(ctx, ram, ctx->GetU32(29) + 2u, unchecked((ushort)ctx->GetU32(0))); // sh $0, $2($29)
            unchecked { ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0)); } // daddu $7, $29, $0
            unchecked { ctx->SetU64(31, 2418460UL); } // jal 0x001fad28
            // The ori gives sp+2 whenever bit 1 of the stack pointer is clear.
            unchecked { ctx->SetU64(8, ctx->GetU64(29) | 2UL); } // ori $8, $29, 2
            sub_001FAD28(ctx, ram);
            unchecked { ctx->SetS32(2, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(29)))); } // lh $2, $0($29)
            // Only the start value is checked: a start of 0 returns 0 with no loop, even when the
            // end value is nonzero.
            bool hasRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            // $18 records whether any value in the range produced a hit, and it becomes the
            // result.
            unchecked { ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); } // daddu $18, $0, $0
            if (!hasRange) {
                unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } // daddu $2, $0, $0
            }
            else
            {
                do
                {
                    // Each pass calls sub_0024E200 with the container in $4 and the current value,
                    // sign-extended, in $5.
                    unchecked { ctx->SetS32(5, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(29)))); } // lh $5, $0($29)
                    unchecked { ctx->SetU64(31, 2418492UL); } // jal 0x0024e200
                    unchecked { ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); } // daddu $4, $16, $0
                    sub_0024E200(ctx, ram);
                    // The nor with $0 inverts $2, so the test is true only when sub_0024E200
                    // returned all 64 bits set (-1); any other value counts as a hit.
                    unchecked { ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2))); } // nor $2, $0, $2
                    bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
                    // This load happens before the test is used, so a hit stores the current
                    // value, not the incremented one, into the output halfword; later hits
                    // overwrite earlier ones, leaving the last hit.
                    ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(29))); // lhu $2, $0($29)
                    if (!isZero) {
                        ctx->SetS32(18, 1); // addiu $18, $0, $0x0001
                        Write16(ctx, ram, ctx->GetU32(17), unchecked((ushort)ctx->GetU32(2))); // sh $2, $0($17)
                    }
                    ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(29))); // lhu $2, $0($29)
                    // Both halfwords are shifted to the top of a word so that slt compares them as
                    // signed 16-bit values, and the loop continues while end >= current+1. For
                    // example, start 3 and end 5 visits 3, 4 and 5, and the body runs once even
                    // when the end is below the start.
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(29) + 2u)); // lhu $3, $2($29)
                    unchecked { ctx->SetS32(2, ctx->GetS32(2) + 1); } // addiu $2, $2, $0x0001
                    ctx->SetS32(4, unchecked((int)ctx->GetU32(2)) << 16); // sll $4, $2, 16
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(3)) << 16); // sll $3, $3, 16
                    ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL); // slt $3, $3, $4
                    // The incremented value is stored back inside the loop, so after each pass sp
                    // holds the next value to try.
                    Write16(ctx, ram, ctx->GetU32(29), unchecked((ushort)ctx->GetU32(2))); // sh $2, $0($29)
                }
                while (ctx->GetU64(3) == ctx->GetU64(0)); // beq $3, $0
                // The result is 1 if any call hit, otherwise 0.
                unchecked { ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); } // daddu $2, $18, $0
            }
        }
        unchecked { ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u)); } // lq $16, $64($29)
        unchecked { ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u)); } // lq $17, $48($29)
        unchecked { ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32u)); } // lq $18, $32($29)
        unchecked { ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u)); } // ld $31, $16($29)
        unchecked { ctx->SetS32(29, ctx->GetS32(29) + 80); } // addiu $29, $29, $0x0050
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // Function: sub_0024E7A0 [2418592 .. 2418776]
    // Dispatcher entry: true
    public static void sub_0024E7A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24E7A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112); // 0024e7a0: addiu $29, $29, $0xff90
        // $3 = $4+4, so $3+4 is the container's end word at $4+8; $3 is kept in $18 so the end can
        // be reread on every pass.
        ctx->SetS32(3, ctx->GetS32(4) + 4); // 0024e7a4: addiu $3, $4, $4
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19)); // 0024e7a8: sq $19, $48($29)
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5)) << 16); // 0024e7ac: sll $5, $5, 16
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20)); // 0024e7b0: sq $20, $32($29)
        // $19 holds the third argument, which is compared with the word at element+16.
        unchecked { ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); } // 0024e7b4: daddu $19, $6, $0
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); // 0024e7b8: sq $16, $96($29)
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); // 0024e7bc: sq $17, $80($29)
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); // 0024e7c0: sq $18, $64($29)
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21)); // 0024e7c4: sq $21, $16($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0024e7c8: sd $31, $0($29)
        unchecked { ctx->SetS32(17, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + 4u))); } // 0024e7cc: lw $17, $4($4)
        unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 4u))); } // 0024e7d0: lw $2, $4($3)
        bool empty = ctx->GetU64(17) == ctx->GetU64(2); // 0024e7d4: beq $17, $2
        // $20 is the sign-extended low halfword of the second argument, which is compared with the
        // signed halfword at element+12.
        ctx->SetS32(20, ctx->GetS32(5) >> 16); // sra $20, $5, 16
        bool found = false;
        if (!empty) {
            unchecked { ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0)); } // daddu $18, $3, $0
            // $21 holds the constant 3 that the indirect call's result must equal.
            ctx->SetS32(21, 3); // addiu $21, $0, $0x0003
            unchecked { ctx->SetS32(16, unchecked((int)Read32(ctx, ram, ctx->GetU32(17)))); } // lw $16, $0($17)
            while (true)
            {
                // Each element's word at +4 points to a table: its signed halfword at +32 adjusts
                // the element pointer passed in $4, and its word at +36 is the function called.
                unchecked { ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4u))); } // lw $3, $4($16)
                unchecked { ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 32u))); } // lh $4, $32($3)
                unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 36u))); } // lw $2, $36($3)
                uint funcAddrF = ctx->GetU32(2);
                unchecked { ctx->SetU64(31, 2418684UL); } // jalr $2
                unchecked { ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); } // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(funcAddrF, ctx, ram);
                // A match needs all three checks: call result 3, the word at +16 equal to $19, and
                // the halfword at +12 equal to $20. Any failed check rereads the end pointer and
                // moves on to the next slot.
                if (!(ctx->GetU64(2) == ctx->GetU64(21))) {
                    // The end pointer is reread from the container after every call rather than
                    // kept from before the loop.
                    unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + 4u))); } // lw $2, $4($18)
                }
                else
                {
                    unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 16u))); } // lw $2, $16($16)
                    if (!(ctx->GetU64(2) == ctx->GetU64(19))) {
                        unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + 4u))); } // lw $2, $4($18)
                    }
                    else
                    {
                        unchecked { ctx->SetS32(2, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(16) + 12u))); } // lh $2, $12($16)
                        if (!(ctx->GetU64(2) == ctx->GetU64(20))) {
                            unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + 4u))); } // lw $2, $4($18)
                        }
                        else
                        {
                            // The matching element pointer itself is returned, so the first match
                            // in array order wins.
                            unchecked { ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); } // daddu $2, $16, $0
                            found = true;
                            break;
                        }
                    }
                }
                unchecked { ctx->SetS32(17, ctx->GetS32(17) + 4); } // addiu $17, $17, $0x0004
                // The loop stops once the slot pointer reaches the end value just read; an empty
                // container skips the loop and returns 0.
                if (ctx->GetU64(17) == ctx->GetU64(2)) break; // beq $17, $2
                unchecked { ctx->SetS32(16, unchecked((int)Read32(ctx, ram, ctx->GetU32(17)))); } // lw $16, $0($17)
            }
        }
        if (!found) {
            unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } // daddu $2, $0, $0
        }
        unchecked { ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u)); } // lq $16, $96($29)
        unchecked { ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u)); } // lq $17, $80($29)
        unchecked { ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u)); } // lq $18, $64($29)
        unchecked { ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u)); } // lq $19, $48($29)
        unchecked { ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u)); } // lq $20, $32($29)
        unchecked { ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16u)); } // lq $21, $16($29)
        unchecked { ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29))); } // ld $31, $0($29)
        unchecked { ctx->SetS32(29, ctx->GetS32(29) + 112); } // addiu $29, $29, $0x0070
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // Function: sub_0024E858 [2418776 .. 2418948]
    // Dispatcher entry: true
    public static void sub_0024E858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24E858, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112); // 0024e858: addiu $29, $29, $0xff90
        // This walks the same begin/end layout as sub_0024E7A0, but it collects every element
        // whose indirect call returns 3 instead of stopping at the first.
        ctx->SetS32(3, ctx->GetS32(4) + 4); // 0024e85c: addiu $3, $4, $4
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); // 0024e860: sq $18, $64($29)
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); // sq $16, $96($29)
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); // sq $17, $80($29)
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19)); // 0024e86c: sq $19, $48($29)
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20)); // 0024e870: sq $20, $32($29)
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // 0024e874: sd $31, $16($29)
        unchecked { ctx->SetS32(17, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + 4u))); } // 0024e878: lw $17, $4($4)
        unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 4u))); } // 0024e87c: lw $2, $4($3)
        bool empty = ctx->GetU64(17) == ctx->GetU64(2); // 0024e880: beq $17, $2
        // $18 is the destination: its word at +4 is the next free slot and its word at +8 is the
        // limit.
        unchecked { ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); } // daddu $18, $5, $0
        if (!empty) {
            unchecked { ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0)); } // daddu $19, $3, $0
            ctx->SetS32(20, 3); // addiu $20, $0, $0x0003
            unchecked { ctx->SetS32(16, unchecked((int)Read32(ctx, ram, ctx->GetU32(17)))); } // lw $16, $0($17)
            while (true)
            {
                unchecked { ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4u))); } // lw $3, $4($16)
                unchecked { ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 32u))); } // lh $4, $32($3)
                unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 36u))); } // lw $2, $36($3)
                uint funcAddr11 = ctx->GetU32(2);
                unchecked { ctx->SetU64(31, 2418860UL); } // jalr $2
                unchecked { ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); } // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(funcAddr11, ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(20))) {
                    unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(19) + 4u))); } // lw $2, $4($19)
                }
                else
                {
                    unchecked { ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + 4u))); } // lw $5, $4($18)
                    unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + 8u))); } // lw $2, $8($18)
                    // An unsigned compare of the next slot against the limit means room remains
                    // only while next < limit.
                    unchecked { ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL); } // sltu $2, $5, $2
                    bool full = ctx->GetU64(2) == ctx->GetU64(0);
                    // The element is written to the frame before the branch so that the slow path
                    // can pass its address in $6.
                    Write32(ctx, ram, ctx->GetU32(29), unchecked(ctx->GetU32(16))); // sw $16, $0($29)
                    if (!full) {
                        // On the fast path the slot pointer is advanced by 4 and the element goes
                        // into the old slot still held in $5; for example, next 0x2000 and limit
                        // 0x2010 store the element at 0x2000 and leave next at 0x2004.
                        unchecked { ctx->SetS32(2, ctx->GetS32(5) + 4); } // addiu $2, $5, $0x0004
                        Write32(ctx, ram, ctx->GetU32(18) + 4u, unchecked(ctx->GetU32(2))); // sw $2, $4($18)
                        Write32(ctx, ram, ctx->GetU32(5), unchecked(ctx->GetU32(16))); // sw $16, $0($5)
                    }
                    else
                    {
                        // When next >= limit, sub_002407B8 is called with the destination in $4,
                        // the old next pointer still in $5 and the frame slot's address in $6.
                        unchecked { ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); } // daddu $4, $18, $0
                        unchecked { ctx->SetU64(31, 2418916UL); } // jal 0x002407b8
                        unchecked { ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); } // daddu $6, $29, $0
                        sub_002407B8(ctx, ram);
                    }
                    // Both paths reread the source end pointer after their work, so the loop bound
                    // is the current one.
                    unchecked { ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(19) + 4u))); } // lw $2, $4($19)
                }
                unchecked { ctx->SetS32(17, ctx->GetS32(17) + 4); } // addiu $17, $17, $0x0004
                // No result is set; on exit $2 holds the last end pointer read.
                if (ctx->GetU64(17) == ctx->GetU64(2)) break; // beq $17, $2
                unchecked { ctx->SetS32(16, unchecked((int)Read32(ctx, ram, ctx->GetU32(17)))); } // lw $16, $0($17)
            }
        }
        unchecked { ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u)); } // lq $16, $96($29)
        unchecked { ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u)); } // lq $17, $80($29)
        unchecked { ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u)); } // lq $18, $64($29)
        unchecked { ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u)); } // lq $19, $48($29)
        unchecked { ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u)); } // lq $20, $32($29)
        unchecked { ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u)); } // ld $31, $16($29)
        unchecked { ctx->SetS32(29, ctx->GetS32(29) + 112); } // addiu $29, $29, $0x0070
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // Function: sub_0024E948 [2419016 .. 2419212]
    // Dispatcher entry: true
    public static void sub_0024E948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24E948, ctx, ram)) return;
        // The low halfword of $5, sign-extended, is the bit number.
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5)) << 16); // 0024e948: sll $5, $5, 16
        ctx->SetS32(3, -1); // 0024e94c: addiu $3, $0, $0xffff
        ctx->SetS32(5, ctx->GetS32(5) >> 16); // 0024e950: sra $5, $5, 16
        // $6 keeps the object pointer because $4 is reused for the bound read below.
        unchecked { ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); } // daddu $6, $4, $0
        // For a non-negative bit number $2 becomes the number itself, and for a negative one it
        // becomes number+31, so the shift right by 5 divides by 32 rounding toward zero.
        ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(5)) ? 1UL : 0UL); // slt $3, $3, $5
        ctx->SetS32(2, ctx->GetS32(5) + 31); // addiu $2, $5, $0x001f
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
            ctx->SetU64(2, ctx->GetU64(5)); // daddu $2, $5, $0
        }
        unchecked { ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(6) + 28u))); } // lw $4, $28($6)
        ctx->SetS32(2, ctx->GetS32(2) >> 5); // sra $2, $2, 5
        // $3 is the word index times 32, and the subtraction leaves the bit position within that
        // word; for example, bit 70 gives word 2, position 6.
        ctx->SetS32(3, unchecked((int)ctx->GetU32(2)) << 5); // sll $3, $2, 5
        // The word at object+28 is the bound, and nothing is written when it is less than the word
        // index, so an index equal to the bound still proceeds.
        ctx->SetU64(4, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL); // slt $4, $4, $2
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3)); // subu $5, $5, $3
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5)) << 16); // sll $5, $5, 16
        bool outOfRange = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) >> 16); // sra $5, $5, 16
        if (!outOfRange) {
            // The word at object+24 points to the word array, and a null pointer also writes
            // nothing.
            unchecked { ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(6) + 24u))); } // lw $6, $24($6)
            bool noBits = ctx->GetU64(6) == ctx->GetU64(0);
            // The word index times 4 is the byte offset, so word 2 sits at array+8.
            ctx->SetS32(4, unchecked((int)ctx->GetU32(2)) << 2); // sll $4, $2, 2
            if (!noBits) {
                ctx->SetS32(3, 1); // addiu $3, $0, $0x0001
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu $4, $4, $6
                // Only the low five bits of the position select the shift, so bit 70 yields the
                // mask 1<<6 = 0x40, which is ORed into the word without clearing any other bit.
                ctx->SetS32(3, unchecked((int)ctx->GetU32(3)) << ((int)ctx->GetU32(5) & 31)); // sllv $3, $3, $5
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(4)))); // lw $2, $0($4)
                unchecked { ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); } // or $2, $2, $3
                Write32(ctx, ram, ctx->GetU32(4), unchecked(ctx->GetU32(2))); // sw $2, $0($4)
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

}
