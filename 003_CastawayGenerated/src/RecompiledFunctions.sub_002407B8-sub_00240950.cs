/*
 * Two guest routines that each insert one 32-bit element into a growable array whose header,
 * passed in $4, holds begin at offset 0, end at offset 4 and capacity end at offset 8; $5 is the
 * insert position and $6 points at the value. When end differs from capacity end, the elements
 * from the position onward move up one slot in place and end grows by 4. Otherwise a buffer of
 * twice the element count (one element when empty) is taken from sub_003C0748's return value; the
 * prefix, the value and the suffix are written into it, the old begin is passed to sub_003C0540
 * when non-zero, and the header is rewritten. sub_002407B8 hands the moves to sub_0047C384 and
 * sub_00463750 with two addresses in $4 and $5 and a byte count in $6, while sub_00240950 moves
 * each word itself with lwl/lwr and swl/swr pairs. Both save the callee-saved registers they use
 * on the guest stack and leave through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in $4 (header), $5 (position) and $6 (value pointer) and are copied
        /// into $17, $18 and $19, which survive the calls below because they are saved on entry and
        /// restored in the epilogue.
        /// </summary>
        public static unsafe void sub_002407B8(CpuContext* ctx, byte* ram) { // 0x002407B8
            // When CheckEntry returns true the routine exits at once, before the frame is built or
            // any register is changed.
            if (RuntimeDispatcher.CheckEntry(2361272u, ctx, ram)) return;
            // Reserves a 112-byte frame; the saves below fill offsets 0 to 96 and the matching
            // addiu before the return releases the same amount.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-112); // addiu $29, $29, -112
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17)); // sq $17, 80($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18)); // sq $18, 64($29)
            ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))); // move $17, $4
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19)); // sq $19, 48($29)
            ctx->SetU64(18, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0)))); // move $18, $5
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16)); // sq $16, 96($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20)); // sq $20, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21)); // sq $21, 16($29)
            // $31 is saved because each jal below overwrites it; it is reloaded just before the
            // final jump.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $3, 4($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))); // lw $2, 8($17)
            // Branch conditions are captured before the next line because that line is a MIPS
            // delay slot that runs whether or not the branch is taken; end equal to capacity end
            // selects the growth path after the if block.
            bool lab_002408B4 = ctx->GetU64(3) == ctx->GetU64(2); // beq $3, $2, lab_002408B4
            ctx->SetU64(19, ((ulong)(ctx->GetU64(6) + ctx->GetU64(0)))); // move $19, $6
            if (!lab_002408B4)
            {
                // Works out where the value will be read from after the shift; a value below the
                // position does not move, so $16 stays at $19.
                ctx->SetU64(2, ((ctx->GetU64(19) < ctx->GetU64(18)) ? 1UL : 0UL)); // sltu $2, $19, $18
                bool lab_0024083C = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0, lab_0024083C
                ctx->SetU64(16, ((ulong)(ctx->GetU64(19) + ctx->GetU64(0)))); // move $16, $19
                if (!lab_0024083C)
                {
                    ctx->SetU64(2, ((ctx->GetU64(19) < ctx->GetU64(3)) ? 1UL : 0UL)); // sltu $2, $19, $3
                            // $19 + 4 is kept only when the value lies in [position, end), since
                            // the shift moves it up one slot; e.g. position 0x1000, end 0x1010,
                            // value 0x1008 gives $16 = 0x100C, while a value at 0x1010 or above
                            // resets $16 to $19.
                            ctx->SetS32(16, (int)(ctx->GetS32(19) + 4)); // addiu $16, $19, 4
                    if (ctx->GetU64(2) == 0) ctx->SetU64(16, (ulong)ctx->GetU64(19)); // movz $16, $19, $2
                }
                // lab_0024083C:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u))); // lw $2, -4($3)
                ctx->SetU64(5, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0)))); // move $5, $18
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2)); // sw $2, 0($3)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $4, 4($17)
                // The byte count is end - 4 - position and $4 becomes end minus that count, i.e.
                // position + 4, with $5 = position; e.g. position 0x1000 and end 0x100C give count
                // 8 and destination 0x1004.
                ctx->SetS32(6, (int)(ctx->GetS32(4) + (int)-4)); // addiu $6, $4, -4
                ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(18))); // subu $6, $6, $18
                // Sets $31 to the guest return address, as the jal it stands for would.
                ctx->SetU64(31, 2361384ul); // lui $31, 35
                ctx->SetS32(4, (int)(ctx->GetS32(4) - ctx->GetS32(6))); // subu $4, $4, $6
                sub_0047C384(ctx, ram); // jal sub_0047C384
                // The value is read through the adjusted pointer only after the shift, so a value
                // that was inside the moved range is taken from its new slot.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw $3, 0($16)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(3)); // sw $3, 0($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $2, 4($17)
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4)); // addiu $2, $2, 4
                // The flag is always 1; the store on the next line is the delay slot of this
                // unconditional branch and must run before jumping to the epilogue.
                int lab_0024086C = 1; // b lab_0024086C
                // End advances by one 4-byte element; begin and capacity end are left unchanged on
                // this path.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(2)); // sw $2, 4($17)
                if (lab_0024086C != 0) goto L1;
            }
            // 0x00240870
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $2, 0($17)
            ctx->SetS32(4, 1); // addiu $4, $0, 1
            ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2))); // subu $2, $3, $2
            // The arithmetic shift turns the byte span into an element count; a 12-byte span gives
            // 3 elements and a doubled count of 6.
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2)); // sra $2, $2, 2
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1)); // sll $3, $2, 1
            // $4 keeps 1 for an empty array and takes the doubled count otherwise.
            if (ctx->GetU64(2) != 0) ctx->SetU64(4, (ulong)ctx->GetU64(3)); // movn $4, $3, $2
            // A zero count skips sub_003C0748 and uses zero for both the new buffer and its byte
            // size.
            bool lab_002408B8 = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0, lab_002408B8
            // Byte size is count * 4, computed in the delay slot so it is ready when the block is
            // entered; 6 elements give 24 bytes.
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 2)); // sll $2, $4, 2
            if (!lab_002408B8)
            {
                // Arguments for sub_003C0748: $4 is the byte size, $6 and $7 are zero, $9 is 209,
                // and $5 and $8 are two addresses built from the same upper half.
                ctx->SetS32(5, 4980736); // lui $5, 76
                ctx->SetS32(8, 4980736); // lui $8, 76
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-30096)); // addiu $5, $5, -30096
                ctx->SetS32(8, (int)(ctx->GetS32(8) + (int)-30088)); // addiu $8, $8, -30088
                ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $4, $2
                ctx->SetU64(6, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $6, $0
                ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $7, $0
                ctx->SetS32(9, 209); // addiu $9, $0, 209
                ctx->SetU64(31, 2361480ul); // lui $31, 35
                // $21 keeps the byte size across the call; added to $20 it later gives the new
                // capacity end.
                ctx->SetU64(21, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $21, $2
                sub_003C0748(ctx, ram); // jal sub_003C0748
                int lab_002408C0 = 1; // b lab_002408C0
                // Delay-slot copy of the returned pointer into $20, which becomes the new begin.
                ctx->SetU64(20, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $20, $2
                if (lab_002408C0 != 0) goto L0;
            }
            // 0x002408B8
            ctx->SetU64(20, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $20, $0
            ctx->SetU64(21, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $21, $0
            L0:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $5, 0($17)
            ctx->SetU64(4, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0)))); // move $4, $20
            ctx->SetS32(16, (int)(ctx->GetS32(18) - ctx->GetS32(5))); // subu $16, $18, $5
            ctx->SetU64(31, 2361516ul); // lui $31, 35
            ctx->SetU64(6, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))); // move $6, $16
            sub_00463750(ctx, ram); // jal sub_00463750
            // The value is read after the prefix copy but before the old begin goes to
            // sub_003C0540, so a value stored inside the old array is still read from it here.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)))); // lw $3, 0($19)
            // The new element's slot is the $2 returned by the call plus the prefix length, and
            // the suffix copy starts at the following word.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16))); // addu $2, $2, $16
            ctx->SetS32(4, (int)(ctx->GetS32(2) + 4)); // addiu $4, $2, 4
            ctx->SetU64(5, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0)))); // move $5, $18
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(3)); // sw $3, 0($2)
            // Suffix length is end - position bytes, copied from position to the word after the
            // new element.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $16, 4($17)
            ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(18))); // subu $16, $16, $18
            ctx->SetU64(31, 2361552ul); // lui $31, 35
            ctx->SetU64(6, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))); // move $6, $16
            sub_00463750(ctx, ram); // jal sub_00463750
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $4, 4($17)
            // New end is the $2 returned by the suffix call plus the suffix length.
            ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16))); // addu $16, $2, $16
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $3, 0($17)
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)); // sltu $2, $3, $4
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // $4 is reloaded with the old begin so the call below receives it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $4, 0($17)
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4)); // addiu $3, $3, 4
                while (true)
                {
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)); // sltu $2, $3, $4
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4)); // addiu $3, $3, 4
                }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $4, 0($17)
            }
            // 0x00240918
            bool lab_00240918 = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0, lab_00240918
            // New capacity end is new buffer + byte size; it is recomputed after the call because
            // $2 is not preserved across it.
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21))); // addu $2, $20, $21
            if (!lab_00240918)
            {
                ctx->SetU64(31, 2361628ul); // lui $31, 35
                sub_003C0540(ctx, ram); // jal sub_003C0540
                ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21))); // addu $2, $20, $21
            }
            // 0x00240928
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(16)); // sw $16, 4($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2)); // sw $2, 8($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(20)); // sw $20, 0($17)
            L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96))); // lq $16, 96($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); // lq $17, 80($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq $18, 64($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq $19, 48($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq $20, 32($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq $21, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu $29, $29, 112
            // Control leaves through the dispatcher using the restored $31 rather than a C# return
            // value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
        }

        /// <summary>
        /// Same insert as above, but $17 is the header, $16 the position and $18 the value pointer,
        /// and each word is moved with lwl/lwr and swl/swr pairs that read and write 4 bytes at any
        /// alignment.
        /// </summary>
        public static unsafe void sub_00240950(CpuContext* ctx, byte* ram) { // 0x00240950
            if (RuntimeDispatcher.CheckEntry(2361680u, ctx, ram)) return;
            // 96-byte frame holding five quadword saves and $31.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-96); // addiu $29, $29, -96
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16)); // sq $16, 80($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17)); // sq $17, 64($29)
            ctx->SetU64(16, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0)))); // move $16, $5
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18)); // sq $18, 48($29)
            ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))); // move $17, $4
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19)); // sq $19, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20)); // sq $20, 16($29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $3, 4($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))); // lw $2, 8($17)
            // Captured before the delay slot as above; end equal to capacity end selects the
            // growth path.
            bool lab_00240A80 = ctx->GetU64(3) == ctx->GetU64(2); // beq $3, $2, lab_00240A80
            ctx->SetU64(18, ((ulong)(ctx->GetU64(6) + ctx->GetU64(0)))); // move $18, $6
            if (!lab_00240A80)
            {
                // $4 becomes the address to read the value from after the shift, adjusted by 4
                // only when the value lies in [position, end).
                ctx->SetU64(2, ((ctx->GetU64(18) < ctx->GetU64(16)) ? 1UL : 0UL)); // sltu $2, $18, $16
                bool lab_00240A04 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0, lab_00240A04
                ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0)))); // move $4, $18
                if (!lab_00240A04)
                {
                    ctx->SetU64(2, ((ctx->GetU64(18) < ctx->GetU64(3)) ? 1UL : 0UL)); // sltu $2, $18, $3
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + 4)); // addiu $4, $18, 4
                    if (ctx->GetU64(2) == 0) ctx->SetU64(4, (ulong)ctx->GetU64(18)); // movz $4, $18, $2
                }
                // lab_00240A04:
                Ps2Memory.LoadWordLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u); // lwl $2, -1($3)
                Ps2Memory.LoadWordRight(ctx, ram, 2, ctx->GetU32(3) + 4294967292u); // lwr $2, -4($3)
                Ps2Memory.StoreWordLeft(ctx, ram, 2, ctx->GetU32(3) + 3); // swl $2, 3($3)
                Ps2Memory.StoreWordRight(ctx, ram, 2, ctx->GetU32(3)); // swr $2, 0($3)
                // $3 and $2 start at end and end - 4 and step down together, copying each element
                // one slot up, highest first, so no element is overwritten before it is moved.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $2, 4($17)
                ctx->SetU64(3, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $3, $2
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)-4)); // addiu $2, $2, -4
                // The loop ends only when the source equals position, so position is expected to
                // be a whole number of words below end; with end = position + 12 the copy above
                // moves position + 8, then this loop moves position + 4 and position, and with end
                // - 4 equal to position it is skipped.
                if (!(ctx->GetU64(2) == ctx->GetU64(16)))
                {
                    do
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)-4)); // addiu $3, $3, -4
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)-4)); // addiu $2, $2, -4
                        Ps2Memory.LoadWordLeft(ctx, ram, 8, ctx->GetU32(2) + 3); // lwl $8, 3($2)
                        Ps2Memory.LoadWordRight(ctx, ram, 8, ctx->GetU32(2)); // lwr $8, 0($2)
                        Ps2Memory.StoreWordLeft(ctx, ram, 8, ctx->GetU32(3) + 3); // swl $8, 3($3)
                        Ps2Memory.StoreWordRight(ctx, ram, 8, ctx->GetU32(3)); // swr $8, 0($3)
                    } while (!(ctx->GetU64(2) == ctx->GetU64(16)));
                }
                // lab_00240A3C:
                Ps2Memory.LoadWordLeft(ctx, ram, 8, ctx->GetU32(4) + 3); // lwl $8, 3($4)
                Ps2Memory.LoadWordRight(ctx, ram, 8, ctx->GetU32(4)); // lwr $8, 0($4)
                Ps2Memory.StoreWordLeft(ctx, ram, 8, ctx->GetU32(16) + 3); // swl $8, 3($16)
                Ps2Memory.StoreWordRight(ctx, ram, 8, ctx->GetU32(16)); // swr $8, 0($16)
                // End grows by 4; the store after the flag is the delay slot of the branch to the
                // epilogue.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $2, 4($17)
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4)); // addiu $2, $2, 4
                int lab_00240AA4 = 1; // b lab_00240AA4
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(2)); // sw $2, 4($17)
                if (lab_00240AA4 != 0) goto L1;
            }
            // 0x00240AA8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $2, 0($17)
            ctx->SetS32(4, 1); // addiu $4, $0, 1
            ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2))); // subu $2, $3, $2
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2)); // sra $2, $2, 2
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1)); // sll $3, $2, 1
            if (ctx->GetU64(2) != 0) ctx->SetU64(4, (ulong)ctx->GetU64(3)); // movn $4, $3, $2
            bool lab_00240ABC = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0, lab_00240ABC
            // This lui sits in the delay slot, so it runs on both paths, though only the
            // allocation path uses $5.
            ctx->SetS32(5, 4980736); // lui $5, 76
            if (!lab_00240ABC)
            {
                // Byte size is computed inside the block here; $20 keeps it while $19 takes the
                // returned buffer.
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 2)); // sll $2, $4, 2
                ctx->SetS32(8, 4980736); // lui $8, 76
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-30096)); // addiu $5, $5, -30096
                ctx->SetS32(8, (int)(ctx->GetS32(8) + (int)-30088)); // addiu $8, $8, -30088
                ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $4, $2
                ctx->SetU64(6, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $6, $0
                ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $7, $0
                ctx->SetS32(9, 209); // addiu $9, $0, 209
                ctx->SetU64(31, 2361924ul); // lui $31, 35
                ctx->SetU64(20, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $20, $2
                sub_003C0748(ctx, ram); // jal sub_003C0748
                int lab_00240AC4 = 1; // b lab_00240AC4
                ctx->SetU64(19, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $19, $2
                if (lab_00240AC4 != 0) goto L0;
            }
            // 0x00240ABC
            ctx->SetU64(19, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $19, $0
            ctx->SetU64(20, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))); // move $20, $0
            L0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $3, 0($17)
            bool lab_00240B14 = ctx->GetU64(3) == ctx->GetU64(16); // beq $3, $16, lab_00240B14
            ctx->SetU64(2, ((ulong)(ctx->GetU64(19) + ctx->GetU64(0)))); // move $2, $19
            if (!lab_00240B14)
            {
                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))); // move $4, $16
                do
                {
                    Ps2Memory.LoadWordLeft(ctx, ram, 6, ctx->GetU32(3) + 3); // lwl $6, 3($3)
                    Ps2Memory.LoadWordRight(ctx, ram, 6, ctx->GetU32(3)); // lwr $6, 0($3)
                    Ps2Memory.StoreWordLeft(ctx, ram, 6, ctx->GetU32(2) + 3); // swl $6, 3($2)
                    Ps2Memory.StoreWordRight(ctx, ram, 6, ctx->GetU32(2)); // swr $6, 0($2)
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4)); // addiu $3, $3, 4
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 4)); // addiu $2, $2, 4
                } while (!(ctx->GetU64(3) == ctx->GetU64(4)));
            }
            // 0x00240B14
            Ps2Memory.LoadWordLeft(ctx, ram, 6, ctx->GetU32(18) + 3); // lwl $6, 3($18)
            Ps2Memory.LoadWordRight(ctx, ram, 6, ctx->GetU32(18)); // lwr $6, 0($18)
            Ps2Memory.StoreWordLeft(ctx, ram, 6, ctx->GetU32(2) + 3); // swl $6, 3($2)
            ctx->SetU64(5, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))); // move $5, $16
            Ps2Memory.StoreWordRight(ctx, ram, 6, ctx->GetU32(2)); // swr $6, 0($2)
            // Suffix [position, end) is copied right after the new element; $2 ends one word past
            // it and becomes the new end in $16.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $3, 4($17)
            bool lab_00240B80 = ctx->GetU64(5) == ctx->GetU64(3); // beq $5, $3, lab_00240B80
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 4)); // addiu $2, $2, 4
            if (!lab_00240B80)
            {
                do
                {
                    Ps2Memory.LoadWordLeft(ctx, ram, 4, ctx->GetU32(5) + 3); // lwl $4, 3($5)
                    Ps2Memory.LoadWordRight(ctx, ram, 4, ctx->GetU32(5)); // lwr $4, 0($5)
                    Ps2Memory.StoreWordLeft(ctx, ram, 4, ctx->GetU32(2) + 3); // swl $4, 3($2)
                    Ps2Memory.StoreWordRight(ctx, ram, 4, ctx->GetU32(2)); // swr $4, 0($2)
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 4)); // addiu $5, $5, 4
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 4)); // addiu $2, $2, 4
                } while (!(ctx->GetU64(5) == ctx->GetU64(3)));
            }
            // 0x00240B88
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); // lw $3, 0($17)
            ctx->SetU64(16, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))); // move $16, $2
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))); // lw $5, 4($17)
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL)); // sltu $2, $3, $5
            bool lab_00240BD0 = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0, lab_00240BD0
            // $4 takes begin in the delay slot before $3 is advanced, so it holds the old begin
            // for the call below.
            ctx->SetU64(4, ((ulong)(ctx->GetU64(3) + ctx->GetU64(0)))); // move $4, $3
            if (!lab_00240BD0)
            {
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4)); // addiu $3, $3, 4
                do
                {
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL)); // sltu $2, $3, $5
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4)); // addiu $3, $3, 4
                } while (true);
            }
            // 0x00240BD0
            bool lab_00240BD4 = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0, lab_00240BD4
            // New capacity end is new buffer + byte size, recomputed after the call because $2 is
            // not preserved across it.
            ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(20))); // addu $2, $19, $20
            if (!lab_00240BD4)
            {
                ctx->SetU64(31, 2362120ul); // lui $31, 35
                sub_003C0540(ctx, ram); // jal sub_003C0540
                ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(20))); // addu $2, $19, $20
            }
            // 0x00240BE4
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(16)); // sw $16, 4($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2)); // sw $2, 8($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(19)); // sw $19, 0($17)
            L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); // lq $16, 80($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq $17, 64($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq $18, 48($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq $19, 32($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq $20, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $29, $29, 96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
        }

    }
}
