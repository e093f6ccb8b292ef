using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // @ 0x00172380
    public static void sub_00172380(CpuContext* ctx, byte* ram)
    {
        // Inserts $6 copies of the word at address $7 before position $5 in the array whose header
        // is at $4. The header holds begin at offset 0, end at 4 and capacity end at 8, all byte
        // addresses of 4-byte slots. When the dispatcher's entry check for 0x00172380 returns
        // true, the body is skipped. Spare slots are (capacity end - end) >> 2, and fewer spare
        // slots than the count sends control to the reallocation path.
        if (RuntimeDispatcher.CheckEntry(1516416u, ctx, ram)) return;
        // daddiu $sp, $sp, -128
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
        // sq $17, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(17));
        // sq $19, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(19));
        // or $17, $6, $zero
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // sq $20, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(20));
        // or $19, $4, $zero
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $21, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(21));
        // or $20, $5, $zero
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $16, 112($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(16));
        // sq $18, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(18));
        // sq $22, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(22));
        // sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        // lw $18, 4($19)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
        // lw $2, 8($19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)8));
        // subu $2, $2, $18
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(18)));
        // sra $2, $2, 2
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        // sltu $2, $2, $17
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(17)) ? 1 : 0));
        // bne $2, $zero, 
        bool bc_t_0 = (ctx->GetU64(2) != ctx->GetU64(0));
        // or $21, $7, $zero
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        // bne $2, $zero
        if (!bc_t_0)
        {
        // beq $17, $zero
        bool bc_t_0_1 = (ctx->GetU64(17) == ctx->GetU64(0));
        // subu $2, $18, $20
        ctx->SetS32(2, (int)(ctx->GetS32(18) - ctx->GetS32(20)));
        // beq $17, $zero
        if (bc_t_0_1)
        {
            // A count of zero leaves the array untouched. $16 is still saved on the stack, so the
            // exit goes through L1.
            goto L1;
        }
        // lw $21, 0($21)
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)0));
        // sra $5, $2, 2
        ctx->SetS32(5, (int)(ctx->GetS32(2) >> 2));
        // sltu $2, $17, $5
        ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(5)) ? 1 : 0));
        // beq $2, $zero, 
        bool bc_t_1 = (ctx->GetU64(2) == ctx->GetU64(0));
        // or $16, $18, $zero
        ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
        // beq $2, $zero
        if (!bc_t_1)
        {
        // sll $16, $17, 2
        ctx->SetS32(16, (int)(ctx->GetU32(17) << 2));
        // or $4, $18, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // subu $17, $18, $16
        ctx->SetS32(17, (int)(ctx->GetS32(18) - ctx->GetS32(16)));
        // or $5, $17, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x463750
        ctx->SetU64(31, 1516544ul);
        // Runs before the call as the branch delay slot, giving $6 = end - (end - n*4) = n*4
        // bytes.
        ctx->SetS32(6, (int)(ctx->GetS32(18) - ctx->GetS32(17)));
        // Copies the last n slots into the n free slots past the old end. For example, end 0x1000
        // and n 2 copy 8 bytes from 0xFF8 to 0x1000. The header's end is advanced by n*4 only
        // after this copy.
        sub_00463750(ctx, ram);
        // lw $3, 4($19)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
        // subu $17, $17, $20
        ctx->SetS32(17, (int)(ctx->GetS32(17) - ctx->GetS32(20)));
        // subu $4, $18, $17
        ctx->SetS32(4, (int)(ctx->GetS32(18) - ctx->GetS32(17)));
        // or $6, $17, $zero
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // addu $3, $3, $16
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
        // or $5, $20, $zero
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // sw $3, 4($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)4, (uint)ctx->GetU32(3));
        // jal 0x47c384
        ctx->SetU64(31, 1516576ul);
        // Moves [pos, old_end - n*4) up by n slots, with destination pos + n*4, source pos and
        // length old_end - n*4 - pos. The destination lies above the source and the two ranges can
        // overlap.
        sub_0047C384(ctx, ram);
        // addu $2, $16, $20
        ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(20)));
        // beql $20, $2, 
        var bc_t_2 = ctx->GetU64(20) == ctx->GetU64(2);
        // or $3, $20, $zero
        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
        // beql $20, $2
        if (bc_t_2)
        {
            // Skips the fill when pos + n*4 equals pos.
            goto L1;
        }
        // sw $21, 0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)0, (uint)ctx->GetU32(21));
        // Writes the value over [pos, pos + n*4). The value was read before any copy, so moving
        // the slot it came from does not change what is written.
        while (true)
        {
        // addiu $3, $3, 4
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        // bne $3, $2, 
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            break;
        }
        // sw $21, 0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)0, (uint)ctx->GetU32(21));
        }
        // ld $16, 112($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        // beq $zero, $zero, 
        goto L2;
        } // end if (!bc_t_1)

        // subu $2, $17, $5
        ctx->SetS32(2, (int)(ctx->GetS32(17) - ctx->GetS32(5)));
        // or $4, $18, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // or $3, $2, $zero
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // sll $17, $5, 2
        ctx->SetS32(17, (int)(ctx->GetU32(5) << 2));
        // beq $3, $zero, 
        bool bc_t_6 = (ctx->GetU64(3) == ctx->GetU64(0));
        // addiu $6, $2, -1
        ctx->SetS32(6, (int)(ctx->GetS32(2) + -1));
        // beq $3, $zero
        if (!bc_t_6)
        {
        // Here the count is at least the number of elements after pos, so the n - elems_after
        // extra copies go past the old end first. For example, 1 element after pos and n 3 write 2
        // copies at old_end and old_end + 4.
        bool bc_t_7;
        do
        {
        // sw $21, 0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0, (uint)ctx->GetU32(21));
        // or $2, $6, $zero
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        // addiu $4, $4, 4
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
        // bne $2, $zero, 
        bc_t_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // addiu $6, $6, -1
        ctx->SetS32(6, (int)(ctx->GetS32(6) + -1));
        // bne $2, $zero
        } while (bc_t_7);
        } // end if (!bc_t_6)

        // lw $2, 4($19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
        // sll $3, $3, 2
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        // or $5, $20, $zero
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // subu $6, $16, $20
        ctx->SetS32(6, (int)(ctx->GetS32(16) - ctx->GetS32(20)));
        // addu $2, $2, $3
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        // or $4, $2, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // jal 0x463750
        ctx->SetU64(31, 1516704ul);
        // sw $2, 4($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)4, (uint)ctx->GetU32(2));
        // Copies [pos, old_end) to just past those extra copies. The delay slot above already
        // advanced the header's end by (n - elems_after)*4, and after this call the end grows by a
        // further elems_after*4.
        sub_00463750(ctx, ram);
        // lw $3, 4($19)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
        // or $4, $20, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // addu $3, $3, $17
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(17)));
        // beql $20, $16, 
        var bc_t_8 = ctx->GetU64(20) == ctx->GetU64(16);
        // sw $3, 4($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)4, (uint)ctx->GetU32(3));
        // beql $20, $16
        if (bc_t_8)
        {
            // pos equals the old end when inserting at the end, which leaves no old slots to
            // overwrite.
            goto L1;
        }
        // sw $21, 0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0, (uint)ctx->GetU32(21));
        // Overwrites the old tail slots [pos, old_end) with the value.
        while (true)
        {
        // addiu $4, $4, 4
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
        // bne $4, $16, 
        if (ctx->GetU64(4) == ctx->GetU64(16))
        {
            break;
        }
        // sw $21, 0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0, (uint)ctx->GetU32(21));
        }
        // ld $16, 112($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        // beq $zero, $zero, 
        goto L2;
        } // end if (!bc_t_0)

        // lw $2, 0($19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)0));
        // addiu $4, $zero, 1
        ctx->SetS32(4, 1);
        // subu $2, $18, $2
        ctx->SetS32(2, (int)(ctx->GetS32(18) - ctx->GetS32(2)));
        // sra $2, $2, 2
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        // sll $5, $2, 1
        ctx->SetS32(5, (int)(ctx->GetU32(2) << 1));
        // addu $6, $2, $17
        ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
        // beq $2, $zero, 
        if (ctx->GetU64(2) != 0ul)
        {
        // or $4, $5, $zero
        ctx->SetU64(4, ctx->GetU64(5));
        } // end if (ctx->GetU64(2) != 0ul)
        // sltu $3, $6, $4
        ctx->SetU64(3, (ulong)((ctx->GetU64(6) < ctx->GetU64(4)) ? 1 : 0));
        // addu $2, $4, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // beq $3, $zero, 
        if (ctx->GetU64(3) == 0ul)
        {
        // or $2, $6, $zero
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        } // end if (ctx->GetU64(3) == 0ul)
        // beq $2, $zero
        bool bc_t_12 = (ctx->GetU64(2) == ctx->GetU64(0));
        // sll $2, $2, 2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // beq $2, $zero
        if (!bc_t_12)
        {
        // lui $5, 75
        ctx->SetS32(5, (int)(75 << 16));
        // daddiu $5, $5, -1984
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1984));
        // lui $8, 75
        ctx->SetS32(8, (int)(75 << 16));
        // or $4, $2, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // daddiu $8, $8, -1976
        ctx->SetS32(8, (int)(ctx->GetS32(8) + -1976));
        // or $6, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // or $7, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $9, $zero, 209
        ctx->SetS32(9, (int)(0 + 209));
        // jal 0x3c0748
        ctx->SetU64(31, 1516848ul);
        // Delay slot: $22 keeps the byte size, so the capacity end becomes new begin + $22.
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        // Requests a new block of $4 bytes. The capacity is max(size*2, size + n) slots, with 1
        // taking the place of size*2 when the array is empty. For example, size 3 and n 2 give
        // max(6, 5) = 6 slots, or 24 bytes; size 0 and n 4 give 4 slots, or 16 bytes. The
        // constants in $5, $8 and $9 are passed unchanged, and the returned $2 becomes the new
        // begin.
        sub_003C0748(ctx, ram);
        // beq $zero, $zero, 
        // or $18, $2, $zero
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        goto L0;
        } // end if (!bc_t_12)
        // or $18, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // or $22, $zero, $zero
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
// Both paths arrive here with $18 as the new begin (0 when no block was requested) and $22 as its
// size in bytes.
L0:
        // lw $5, 0($19)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)0));
        // or $4, $18, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // subu $16, $20, $5
        ctx->SetS32(16, (int)(ctx->GetS32(20) - ctx->GetS32(5)));
        // jal 0x463750
        ctx->SetU64(31, 1516884ul);
        // or $6, $16, $zero
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Copies the prefix [begin, pos) into the new block. The code adds the prefix length to
        // the returned $2, so it relies on the call returning its destination there.
        sub_00463750(ctx, ram);
        // addu $4, $2, $16
        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        // lw $7, 0($21)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)0));
        // sll $6, $17, 2
        ctx->SetS32(6, (int)(ctx->GetU32(17) << 2));
        // or $5, $4, $zero
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // beq $17, $zero, 
        bool bc_t_14 = (ctx->GetU64(17) == ctx->GetU64(0));
        // addiu $3, $17, -1
        ctx->SetS32(3, (int)(ctx->GetS32(17) + -1));
        // beq $17, $zero
        if (!bc_t_14)
        {
        // Writes n copies of the value after the prefix. The value is read just before this loop,
        // while the old block is still allocated, so a value address inside the array still reads
        // correctly.
        bool bc_t_15;
        do
        {
        // sw $7, 0($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)0, (uint)ctx->GetU32(7));
        // or $2, $3, $zero
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        // addiu $5, $5, 4
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
        // bne $2, $zero, 
        bc_t_15 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // addiu $3, $3, -1
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        // bne $2, $zero
        } while (bc_t_15);
        } // end if (!bc_t_14)

        // lw $16, 4($19)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
        // addu $4, $4, $6
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
        // or $5, $20, $zero
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // subu $16, $16, $20
        ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(20)));
        // or $6, $16, $zero
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // jal 0x463750
        ctx->SetU64(31, 1516960ul);
        // Copies the suffix [pos, old_end) after the copies. The new end is the returned
        // destination plus the suffix length.
        sub_00463750(ctx, ram);
        // lw $4, 4($19)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
        // lw $3, 0($19)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)0));
        // addu $16, $2, $16
        ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        // sltu $2, $3, $4
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        // beq $2, $zero, 
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // lw $4, 0($19)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)0));
        }
        else
        {
        // addiu $3, $3, 4
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        while (true)
        {
        // sltu $2, $3, $4
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        // bne $2, $zero
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            break;
        }
        // addiu $3, $3, 4
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        }
        // lw $4, 0($19)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)0));
        }
        // beq $4, $zero, 
        bool bc_t_17 = (ctx->GetU64(4) == ctx->GetU64(0));
        // addu $2, $18, $22
        ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(22)));
        // beq $4, $zero
        if (!bc_t_17)
        {
        // jal 0x3c0540
        ctx->SetU64(31, 1517036ul);
        // The old block is released only when begin is nonzero, so an empty array with no block
        // skips the call. $2 is recomputed afterwards because the call may change it.
        sub_003C0540(ctx, ram);
        // addu $2, $18, $22
        ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(22)));
        } // end if (!bc_t_17)
        // sw $16, 4($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)4, (uint)ctx->GetU32(16));
        // sw $2, 8($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)8, (uint)ctx->GetU32(2));
        // sw $18, 0($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)0, (uint)ctx->GetU32(18));
// Paths that have not yet reloaded $16 restore it here; paths that already did jump to L2.
L1:
        // ld $16, 112($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
L2:
        // ld $17, 96($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        // ld $18, 80($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        // ld $19, 64($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        // ld $20, 48($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        // ld $21, 32($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // ld $22, 16($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        // daddiu $sp, $sp, 128
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @ 0x00172628
    public static void sub_00172628(CpuContext* ctx, byte* ram)
    {
        // Inserts the word at address $6 before position $5 in the array whose header is at $4,
        // with begin, end and capacity end at offsets 0, 4 and 8. The entry check works as in the
        // function above, here for 0x00172628. A full array (end == capacity end) goes to the
        // reallocation path.
        if (RuntimeDispatcher.CheckEntry(1517096u, ctx, ram)) return;
        // daddiu $sp, $sp, -112
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        // sq $17, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(17));
        // sq $18, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(18));
        // or $17, $4, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $19, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(19));
        // or $18, $5, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $16, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(16));
        // sq $20, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(20));
        // sq $21, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(21));
        // sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        // lw $3, 4($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        // lw $2, 8($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
        // beq $3, $2, 
        bool bc_t_0 = (ctx->GetU64(3) == ctx->GetU64(2));
        // or $19, $6, $zero
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // beq $3, $2
        if (!bc_t_0)
        {
        // sltu $2, $19, $18
        ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(18)) ? 1 : 0));
        // beq $2, $zero, 
        bool bc_t_0_1 = (ctx->GetU64(2) == ctx->GetU64(0));
        // or $16, $19, $zero
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
        // beq $2, $zero
        if (bc_t_0_1)
        {
        // sltu $2, $19, $3
        ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(3)) ? 1 : 0));
        // addiu $16, $19, 4
        ctx->SetS32(16, (int)(ctx->GetS32(19) + 4));
        // beq $2, $zero
        if (ctx->GetU64(2) == 0ul)
        {
        // or $16, $19, $zero
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
        } // end if (ctx->GetU64(2) == 0ul)
        } // end if (bc_t_0_1)
        // lw $2, -4($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-4)));
        // or $5, $18, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // sw $2, 0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)0, (uint)ctx->GetU32(2));
        // lw $4, 4($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        // addiu $6, $4, -4
        ctx->SetS32(6, (int)(ctx->GetS32(4) + -4));
        // subu $6, $6, $18
        ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(18)));
        // jal 0x47c384
        ctx->SetU64(31, 1517208ul);
        // subu $4, $4, $6
        ctx->SetS32(4, (int)(ctx->GetS32(4) - ctx->GetS32(6)));
        // Before this call, $16 was set to value + 4 when the value address lies in [pos, end),
        // because the shift moves that slot up by one. For example, pos 0x104 and a value at 0x108
        // make the read come from 0x10C after the shift. The new slot at end was first filled from
        // end - 4; this call then shifts [pos, end - 4) up one slot, so end 0x110 and pos 0x104
        // move 8 bytes to 0x108.
        sub_0047C384(ctx, ram);
        // lw $3, 0($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
        // sw $3, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)0, (uint)ctx->GetU32(3));
        // lw $2, 4($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        // addiu $2, $2, 4
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
        // beql $zero, $zero, 
        // sw $2, 4($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, (uint)ctx->GetU32(2));
        // The header's end is increased by 4 in the delay slot before the jump.
        goto L1;
        } // end if (!bc_t_0)

        // lw $2, 0($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        // addiu $4, $zero, 1
        ctx->SetS32(4, 1);
        // subu $2, $3, $2
        ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
        // sra $2, $2, 2
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        // sll $3, $2, 1
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
        // beq $2, $zero, 
        if (ctx->GetU64(2) != 0ul)
        {
        // or $4, $3, $zero
        ctx->SetU64(4, ctx->GetU64(3));
        } // end if (ctx->GetU64(2) != 0ul)
        // beq $4, $zero
        bool bc_t_2 = (ctx->GetU64(4) == ctx->GetU64(0));
        // sll $2, $4, 2
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
        // beq $4, $zero
        if (!bc_t_2)
        {
        // addiu $6, $zero, 4
        ctx->SetS32(6, (int)(0 + 4));
        // addiu $4, $17, 12
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 12));
        // or $5, $2, $zero
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // or $7, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x1249b0
        ctx->SetU64(31, 1517288ul);
        // Delay slot: $21 keeps the byte size, which is later added to the new begin to form the
        // capacity end.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // Capacity doubles, or becomes 1 slot when the array is empty; size 5 gives 10 slots, or
        // 40 bytes. The call receives the address 12 bytes past the header in $4, the byte count
        // in $5, 4 in $6 and 0 in $7. Its result in $2 becomes the new begin.
        sub_001249B0(ctx, ram);
        // beq $zero, $zero, 
        // or $20, $2, $zero
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // Joins the empty-capacity path with $20 holding the new begin.
        goto L0;
        } // end if (!bc_t_2)
        // or $20, $zero, $zero
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // or $21, $zero, $zero
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
// Both paths arrive here with $20 as the new begin (or 0) and $21 as its byte size.
L0:
        // lw $5, 0($17)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        // addu $4, $20, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // subu $16, $18, $5
        ctx->SetS32(16, (int)(ctx->GetS32(18) - ctx->GetS32(5)));
        // jal 0x463750
        ctx->SetU64(31, 1517324ul);
        // or $6, $16, $zero
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Copies [begin, pos) into the new block. The value is then stored at the returned
        // destination plus the prefix length, read from the old block before that block is
        // released.
        sub_00463750(ctx, ram);
        // lw $3, 0($19)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)0));
        // addu $2, $2, $16
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        // addiu $4, $2, 4
        ctx->SetS32(4, (int)(ctx->GetS32(2) + 4));
        // or $5, $18, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)0, (uint)ctx->GetU32(3));
        // lw $16, 4($17)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        // subu $16, $16, $18
        ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(18)));
        // jal 0x463750
        ctx->SetU64(31, 1517360ul);
        // or $6, $16, $zero
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Copies [pos, old_end) after the inserted slot. The new end is the returned destination
        // plus the suffix length.
        sub_00463750(ctx, ram);
        // lw $4, 4($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        // lw $3, 0($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        // addu $16, $2, $16
        ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        // sltu $2, $3, $4
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        // beq $2, $zero, 
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // lw $4, 0($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        }
        else
        {
        // addiu $3, $3, 4
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        while (true)
        {
        // sltu $2, $3, $4
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        // bne $2, $zero
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            break;
        }
        // addiu $3, $3, 4
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        }
        // lw $4, 0($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        }
        // beq $4, $zero, 
        bool bc_t_5 = (ctx->GetU64(4) == ctx->GetU64(0));
        // addu $2, $21, $20
        ctx->SetS32(2, (int)(ctx->GetS32(21) + ctx->GetS32(20)));
        // beq $4, $zero
        if (!bc_t_5)
        {
        // jal 0x3c0540
        ctx->SetU64(31, 1517436ul);
        // The old block is released only when begin is nonzero, and $2 is recomputed afterwards
        // because the call may change it.
        sub_003C0540(ctx, ram);
        // addu $2, $21, $20
        ctx->SetS32(2, (int)(ctx->GetS32(21) + ctx->GetS32(20)));
        } // end if (!bc_t_5)
        // sw $16, 4($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, (uint)ctx->GetU32(16));
        // sw $2, 8($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, (uint)ctx->GetU32(2));
        // sw $20, 0($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)0, (uint)ctx->GetU32(20));
// Every path restores the saved registers and the 112-byte stack frame here.
L1:
        // ld $16, 96($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        // ld $17, 80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        // ld $18, 64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        // ld $19, 48($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        // ld $20, 32($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // ld $21, 16($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        // daddiu $sp, $sp, 112
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
