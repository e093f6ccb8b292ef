/*
 * Three routines that run guest MIPS code against a CpuContext register file and the ram byte
 * array, reading and writing guest memory through Ps2Memory. Each returns at once when
 * RuntimeDispatcher.CheckEntry reports true. Otherwise it lowers $29 to open a stack frame, saves
 * the callee registers it uses as 128-bit quadwords plus $31, and on exit restores them and hands
 * $31 to RuntimeDispatcher.OnReturn. Arguments travel in $4 to $8 and results in $2. sub_00180E30
 * zeroes a large block at $4 and then calls sub_00180FD8 to lay down default values in it, while
 * sub_00180CB8 fills a record and then makes either a direct or an indirect call.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments are moved into saved registers for the whole body: $4 to $21, $5 to $19, $6
        /// (the record being filled, called dest below) to $17, $7 (the source record) to $18 and
        /// $8 to $20. The 0x70-byte frame holds $31 at 0 as 64 bits and $21, $20, $19, $18, $17 and
        /// $16 as quadwords at 0x10 through 0x60.
        /// </summary>
        public static unsafe void sub_00180CB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00180cb8, ctx, ram)) return; // addiu $29, $29, -0x70
            ctx->SetS32(29, (ctx->GetS32(29) + -0x70));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17)); // sq $17, 0x50($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18)); // sq $18, 0x40($29)
            // Adding $0, which always reads zero, makes each addu a plain copy. The copies are
            // interleaved with the saves, but every register is stored to the frame before it is
            // overwritten.
            ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0))); // addu $17, $6, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19)); // sq $19, 0x30($29)
            ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0))); // addu $18, $7, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20)); // sq $20, 0x20($29)
            ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0))); // addu $19, $5, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21)); // sq $21, 0x10($29)
            ctx->SetU64(20, (ctx->GetU64(8) + ctx->GetU64(0))); // addu $20, $8, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16)); // sq $16, 0x60($29)
            ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0))); // addu $21, $4, $0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
            // The word at source+0xC goes to dest+0x2C and dest+0x30 is cleared before any call,
            // so both are set whichever path follows.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12)); // lw $2, 0xc($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(0)); // sw $0, 0x30($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetU32(2)); // sw $2, 0x2c($17)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)); // lw $16, 0x4($18)
            // A call sets $31 to the resume address and then runs the delay-slot instruction
            // before jumping, so sub_0044FEB8 sees $4 = the word at source+4 that was just loaded
            // into $16.
            ctx->SetU64(31, 0x00180d04); // jal 0x44feb8
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $4, $16, $0
            sub_0044FEB8(ctx, ram);
            // A zero result leaves $3 at 0, so dest+0x34 receives $16 itself. A nonzero result
            // makes the link word at $16+0x18 decide.
            bool firstIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $3, $0, $0
            if (!firstIsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)); // lw $3, 0x18($16)
            }
            if ((ctx->GetU64(3) == ctx->GetU64(0))) // beq $3, $0
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetU32(16)); // sw $16, 0x34($17)
            }
            else
            {
                // With a nonzero link the same call is repeated on $16. dest+0x34 then gets 0 if
                // that call returns zero, or else the word at $16+0x18.
                ctx->SetU64(31, 0x00180d20); // jal 0x44feb8
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $4, $16, $0
                sub_0044FEB8(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0))); // move $16, $0
                }
                else
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)); // lw $16, 0x18($16)
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetU32(16)); // sw $16, 0x34($17)
            }
            // source+8 is copied to dest+4 and then reread for the flag tests. Its bits 2 and 3
            // (mask 0xC) choose the address stored at dest+0x28.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)); // lw $3, 0x8($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(3)); // sw $3, 0x4($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)); // lw $2, 0x8($18)
            ctx->SetU64(2, (ctx->GetU64(2) & 12)); // andi $2, $2, 0xc
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // When either bit is set, lui and addiu give 0x18 << 16 + 0x9C0 = 0x1809C0; the
                // other arm gives 0x190000 + 0x4AC8 = 0x194AC8. This word is fetched back from
                // dest+0x28 and called through CallIndirect on the indirect path.
                ctx->SetS32(2, 1572864); ctx->SetS32(2, ctx->GetS32(2) + 2496); // lui $2, 0x18; addiu $2, $2, 0x9c0
            }
            else
            {
                ctx->SetS32(2, 1638400); ctx->SetS32(2, ctx->GetS32(2) + 19144); // lui $2, 0x19; addiu $2, $2, 0x4ac8
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(2)); // sw $2, 0x28($17)
            // $4 starts at 0 and picks the path below. The count at $19+0xA0 is checked only when
            // $20 is nonzero, or when $20 is zero and bit 16 (0x10000) of source+8 is set. In
            // every other case $4 stays 0 and the indirect path runs.
            bool compareLimit = true;
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $4, $0, $0
            if ((ctx->GetU64(20) == ctx->GetU64(0))) // beq $20, $0
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)); // lw $2, 0x8($18)
                ctx->SetS32(3, 65536); // lui $3, 0x1
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3))); // and $2, $2, $3
                compareLimit = ctx->GetU64(2) != ctx->GetU64(0); // beq $2, $0
            }
            if (compareLimit)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160)); // lw $2, 0xa0($19)
                // Since $4 is 0 here, sltu yields 1 for any nonzero unsigned count and xori flips
                // it, so $4 = 1 exactly when the count is zero. For example, a count of 3 gives
                // sltu 1, then xori 0, and the indirect path runs.
                ctx->SetU64(2, (((ctx->GetU64(4)) < (ctx->GetU64(2))) ? 1UL : 0UL)); // sltu $2, $4, $2
                ctx->SetU64(4, (ctx->GetU64(2) ^ 1)); // xori $4, $2, 0x1
            }
            if (ctx->GetU64(4) != ctx->GetU64(0)) // bne $4, $0
            {
                // Direct path: a signed halfword is read from offset 2 of a block found through
                // source+4. The block is the pointer at +0x14 if that is nonzero; otherwise it is
                // reached through the link at +0x18 and that node's +0x14, or 0 when the link is
                // 0.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)); // lw $7, 0x4($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20)); // lw $2, 0x14($7)
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2)); // lh $2, 0x2($2)
                }
                else
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24)); // lw $7, 0x18($7)
                    bool noNext = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $2, $0, $0
                    if (!noNext)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20)); // lw $2, 0x14($7)
                    }
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2)); // lh $2, 0x2($2)
                }
                // The halfword goes to dest+8, then sub_00196AA8 is called with $5 = dest and $4 =
                // the word at $21+0x1C, loaded in the delay slot.
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0))); // addu $5, $17, $0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2)); // sw $2, 0x8($17)
                ctx->SetU64(31, 0x00180e08); // jal 0x196aa8
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28)); // lw $4, 0x1c($21)
                sub_00196AA8(ctx, ram);
                // Delay slot
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 0x60($29)
            }
            else
            {
                // Indirect path: dest+0x18 is compared with a key cached at $19+0xAC. $5 is set to
                // the key before the test, so it is already an argument if the handler runs. On a
                // mismatch, $19+0xB4 is cleared and the cache updated before the handler call, so
                // a repeated key skips the handler and goes straight to the callback.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)); // lw $3, 0x18($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 172)); // lw $2, 0xac($19)
                bool sameKey = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0))); // addu $5, $3, $0
                if (!sameKey) // beq $2, $3
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180, ctx->GetU32(0)); // sw $0, 0xb4($19)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 172, ctx->GetU32(3)); // sw $3, 0xac($19)
                    ctx->SetS32(6, 1); // ori $6, $0, 0x1
                    // The handler is reached through the object at $19+0x98. Its +0x60 word points
                    // to an entry whose signed halfword at +0xF0 is added to the object pointer to
                    // form $4, and whose word at +0xF4 is the address called, with $6 = 1.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152)); // lw $7, 0x98($19)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96)); // lw $2, 0x60($7)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240)); // lh $4, 0xf0($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244)); // lw $3, 0xf4($2)
                    uint handler = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00180dc0); // jalr $3
                    ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4))); // addu $4, $7, $4
                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                }
                // The address chosen earlier and stored at dest+0x28 is called with $4 = $19 and
                // $5 = dest.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40)); // lw $2, 0x28($17)
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // move $4, $19
                uint callback = ctx->GetU32(2);
                ctx->SetU64(31, 0x00180dd0); // jalr $2
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0))); // move $5, $17
                RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                // Delay slot
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 0x60($29)
            }
            // Both paths restore $16 themselves, then join here. The remaining registers return
            // from the offsets used at entry, and $29 rises by the same 0x70.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $17, 0x50($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $18, 0x40($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $19, 0x30($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $20, 0x20($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $21, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
            ctx->SetS32(29, (ctx->GetS32(29) + 0x70)); // addiu $29, $29, 0x70
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// $4 is the block base, kept in $16 and returned in $2 at the end. The frame is 0x30
        /// bytes, with $31 at 0, $17 at 0x10 and $16 at 0x20.
        /// </summary>
        public static unsafe void sub_00180E30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00180e30, ctx, ram)) return; // addiu $29, $29, -0x30
            ctx->SetS32(29, (ctx->GetS32(29) + -0x30));
            ctx->SetS32(3, 511); // ori $3, $0, 0x1ff
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 0x20($29)
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // addu $16, $4, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $17, 0x10($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
            ctx->SetS32(2, ctx->GetS32(16) + 24); // addiu $2, $16, 0x18
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0)); // sw $0, 0x0($16)
            ctx->SetS32(4, -1); // addiu $4, $0, -0x1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0)); // sw $0, 0x4($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0)); // sw $0, 0x8($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); // sw $0, 0xc($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0)); // sw $0, 0x10($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0)); // sw $0, 0x14($16)
            // This loop clears the words at +0xC and +0x1C of 32-byte slots starting at base+0x18.
            // $3 counts down from 511 and the loop stops once it reaches -1, so it runs 512 times
            // over 0x4000 bytes, ending at base+0x4018, the address later kept in $17.
            bool moreSlots;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0)); // sw $0, 0xc($2)
                ctx->SetS32(3, (ctx->GetS32(3) + -1)); // addiu $3, $3, -0x1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0)); // sw $0, 0x1c($2)
                // The test uses the already decremented counter, while the pointer step after it
                // still runs, as in the branch delay slot.
                moreSlots = ctx->GetU64(3) != ctx->GetU64(4); // bne $3, $4
                ctx->SetS32(2, ctx->GetS32(2) + 32); // addiu $2, $2, 0x20
            } while (moreSlots);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24600, ctx->GetU32(0)); // sw $0, 0x6018($16)
            // Next comes a table of 40 entries of 0xB8 (184) bytes starting at base+0x601C. $2
            // starts at 39 and the loop stops after the pass where $2 - 1 is -1. Since 40 × 184 =
            // 0x1CC0, the table ends at base+0x7CDC, which is placed in $4 here and survives to
            // the first sub_0047C480 call.
            ctx->SetS32(3, ctx->GetS32(16) + 24604); // addiu $3, $16, 0x601c
            ctx->SetS32(2, 39); // ori $2, $0, 0x27
            ctx->SetS32(4, ctx->GetS32(16) + 31964); // addiu $4, $16, 0x7cdc
            ctx->SetS32(17, ctx->GetS32(16) + 16408); // addiu $17, $16, 0x4018
            ctx->SetS32(8, -1); // addiu $8, $0, -0x1
            bool moreEntries;
            do
            {
                // In each entry, +0xC and +0x1C are cleared, and so are the same two words in four
                // 32-byte sub-slots from entry+0x20 ($5 runs 2, 1, 0, -1 after each decrement).
                // Then the six words from +0xA0 to +0xB4 are zeroed, and $7 = entry+0xB8 becomes
                // the next entry.
                ctx->SetS32(6, (ctx->GetS32(2) + -1)); // addiu $6, $2, -0x1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0)); // sw $0, 0xc($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28, ctx->GetU32(0)); // sw $0, 0x1c($3)
                ctx->SetS32(2, ctx->GetS32(3) + 32); // addiu $2, $3, 0x20
                ctx->SetS32(5, 3); // ori $5, $0, 0x3
                ctx->SetS32(7, ctx->GetS32(3) + 184); // addiu $7, $3, 0xb8
                bool moreLinks;
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0)); // sw $0, 0xc($2)
                    ctx->SetS32(5, (ctx->GetS32(5) + -1)); // addiu $5, $5, -0x1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0)); // sw $0, 0x1c($2)
                    moreLinks = ctx->GetU64(5) != ctx->GetU64(8); // bne $5, $8
                    ctx->SetS32(2, ctx->GetS32(2) + 32); // addiu $2, $2, 0x20
                } while (moreLinks);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 180, ctx->GetU32(0)); // sw $0, 0xb4($3)
                ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0))); // move $2, $6
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 160, ctx->GetU32(0)); // sw $0, 0xa0($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 164, ctx->GetU32(0)); // sw $0, 0xa4($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 168, ctx->GetU32(0)); // sw $0, 0xa8($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 172, ctx->GetU32(0)); // sw $0, 0xac($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 176, ctx->GetU32(0)); // sw $0, 0xb0($3)
                moreEntries = ctx->GetU64(2) != ctx->GetU64(8); // bne $2, $8
                ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0))); // move $3, $7
            } while (moreEntries);
            ctx->SetS32(2, 131072); // lui $2, 0x2
            ctx->SetS32(3, 3); // ori $3, $0, 0x3
            ctx->SetU64(2, (ctx->GetU64(2) | 43776)); // ori $2, $2, 0xab00
            ctx->SetS32(6, -1); // addiu $6, $0, -0x1
            // 0x20000 | 0xAB00 puts base+0x2AB00 in $5, the start of one more block.
            ctx->SetS32(5, (ctx->GetS32(16) + (int)ctx->GetU64(2))); // addu $5, $16, $2
            ctx->SetS32(3, (ctx->GetS32(3) + -1)); // addiu $3, $3, -0x1
            bool countingDown;
            do
            {
                countingDown = ctx->GetU64(3) != ctx->GetU64(6); // bne $3, $6
                ctx->SetS32(3, (ctx->GetS32(3) + -1)); // addiu $3, $3, -0x1
            } while (countingDown);
            // Four 32-byte slots from base+0x2AB70 get +0xC and +0x1C cleared, and then
            // base+0x2ABF0 and base+0x2ABF4 are zeroed.
            ctx->SetS32(2, (ctx->GetS32(5) + 112)); // addiu $2, $5, 0x70
            ctx->SetS32(3, 3); // ori $3, $0, 0x3
            ctx->SetS32(6, -1); // addiu $6, $0, -0x1
            bool moreTail;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0)); // sw $0, 0xc($2)
                ctx->SetS32(3, (ctx->GetS32(3) + -1)); // addiu $3, $3, -0x1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0)); // sw $0, 0x1c($2)
                moreTail = ctx->GetU64(3) != ctx->GetU64(6); // bne $3, $6
                ctx->SetS32(2, ctx->GetS32(2) + 32); // addiu $2, $2, 0x20
            } while (moreTail);
            ctx->SetS32(2, 131072); // lui $2, 0x2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 244, ctx->GetU32(0)); // sw $0, 0xf4($5)
            ctx->SetU64(2, (ctx->GetU64(2) | 32768)); // ori $2, $2, 0x8000
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 240, ctx->GetU32(0)); // sw $0, 0xf0($5)
            // $2 becomes base+0x28000, so the two stores clear base+0x2AC38 and base+0x2AC3C.
            // sub_00180FD8 later sets the first of these to 1.
            ctx->SetS32(2, (ctx->GetS32(16) + (int)ctx->GetU64(2))); // addu $2, $16, $2
            ctx->SetS32(6, 131072); // lui $6, 0x2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 11260, ctx->GetU32(0)); // sw $0, 0x2c3c($2)
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move $5, $0
            // The first sub_0047C480 call gets $4 = base+0x7CDC, $5 = 0 and $6 = 0x22E24. Since
            // base+0x7CDC + 0x22E24 = base+0x2AB00, the range ends where the $5 block begins. The
            // second call gets base+0x4018, 0 and 0x2000, ending at base+0x6018, the word cleared
            // after the first loop.
            ctx->SetU64(6, (ctx->GetU64(6) | 11812)); // ori $6, $6, 0x2e24
            ctx->SetU64(31, 0x00180f74); // jal 0x47c480
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 11256, ctx->GetU32(0)); // sw $0, 0x2c38($2)
            sub_0047C480(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move $5, $0
            ctx->SetU64(31, 0x00180f84); // jal 0x47c480
            ctx->SetS32(6, 8192); // ori $6, $0, 0x2000
            sub_0047C480(ctx, ram);
            // This builds the absolute address 0x510000 - 0x3F50 + 6 = 0x50C0B6. The loop stores
            // 0xFFFF, the low half of -1, there and at the three halfwords below, filling 0x50C0B0
            // to 0x50C0B7, while bgez keeps it going as $3 runs from 2 down to -1.
            ctx->SetS32(2, 5308416); // lui $2, 0x51
            ctx->SetS32(4, -1); // addiu $4, $0, -0x1
            ctx->SetS32(2, ctx->GetS32(2) + -16208); // addiu $2, $2, -0x3f50
            ctx->SetS32(3, 3); // ori $3, $0, 0x3
            ctx->SetS32(2, ctx->GetS32(2) + 6); // addiu $2, $2, 0x6
            bool moreHalves;
            do
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4)); // sh $4, 0x0($2)
                ctx->SetS32(3, (ctx->GetS32(3) + -1)); // addiu $3, $3, -0x1
                moreHalves = ctx->GetS64(3) >= 0L; // bgez $3
                ctx->SetS32(2, ctx->GetS32(2) + -2); // addiu $2, $2, -0x2
            } while (moreHalves);
            // Word 0 of the block is cleared again after the calls, before sub_00180FD8 works on
            // the same base.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0)); // sw $0, 0x0($16)
            ctx->SetU64(31, 0x00180fbc); // jal 0x180fd8
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // move $4, $16
            sub_00180FD8(ctx, ram);
            // The caller gets the base pointer back in $2.
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); // move $2, $16
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 0x10($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 0x20($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
            ctx->SetS32(29, (ctx->GetS32(29) + 0x30)); // addiu $29, $29, 0x30
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// $4 is the block base, kept in $18. The frame is 0x40 bytes, with $31 at 0, $18 at 0x10,
        /// $17 at 0x20 and $16 at 0x30.
        /// </summary>
        public static unsafe void sub_00180FD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00180fd8, ctx, ram)) return; // addiu $29, $29, -0x40
            ctx->SetS32(29, (ctx->GetS32(29) + -0x40));
            ctx->SetS32(2, 3968); // ori $2, $0, 0xf80
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // sq $18, 0x10($29)
            ctx->SetS32(9, -1); // addiu $9, $0, -0x1
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0))); // addu $18, $4, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq $16, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq $17, 0x20($29)
            ctx->SetS32(5, ctx->GetS32(18) + 31964); // addiu $5, $18, 0x7cdc
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
            ctx->SetS32(10, -1); // addiu $10, $0, -0x1
            // This walks 36-byte records starting at base+0x7CDC, with $7 = record+0x24 as the
            // next one. $2 starts at 3968 and the loop ends after the pass where $2 - 1 is -1,
            // giving 3969 passes. Since 3969 × 36 = 0x22E24, this is the exact length sub_00180E30
            // passes to sub_0047C480 for this range.
            bool moreRecords;
            do
            {
                ctx->SetS32(8, ctx->GetS32(2) + -1); // addiu $8, $2, -0x1
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); // move $4, $0
                ctx->SetS32(7, ctx->GetS32(5) + 36); // addiu $7, $5, 0x24
                ctx->SetS32(6, ctx->GetS32(5) + 4); // addiu $6, $5, 0x4
                ctx->SetS32(3, ctx->GetS32(5) + (int)ctx->GetU64(4)); // addu $3, $5, $4
                bool moreGroups;
                // Each record holds four groups. Group g clears byte record+g and fills the eight
                // bytes at record+4+8g with 0xFFFF halfwords, writing from the top down. For g = 1
                // the pointer starts at record+4+8+6 = record+0x12 and ends at record+0xC.
                do
                {
                    ctx->SetS32(2, (int)ctx->GetU64(4) << 3); // sll $2, $4, 0x3
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6)); // addu $2, $2, $6
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0)); // sb $0, 0x0($3)
                    ctx->SetS32(4, (ctx->GetS32(4) + 1)); // addiu $4, $4, 0x1
                    ctx->SetS32(2, ctx->GetS32(2) + 6); // addiu $2, $2, 0x6
                    ctx->SetS32(3, 3); // ori $3, $0, 0x3
                    bool moreHalves;
                    do
                    {
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(9)); // sh $9, 0x0($2)
                        ctx->SetS32(3, (ctx->GetS32(3) + -1)); // addiu $3, $3, -0x1
                        moreHalves = ctx->GetS64(3) >= 0L; // bgez $3
                        ctx->SetS32(2, ctx->GetS32(2) + -2); // addiu $2, $2, -0x2
                    } while (moreHalves);
                    // slti tests the already incremented index, so groups 0 to 3 run. $3 moves to
                    // the next flag byte after the test, and the top of the loop overwrites the
                    // halfword counter kept in it.
                    ctx->SetU64(2, (ctx->GetS64(4) < 4L ? 1UL : 0UL)); // slti $2, $4, 0x4
                    moreGroups = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0
                    ctx->SetS32(3, ctx->GetS32(5) + (int)ctx->GetU64(4)); // addu $3, $5, $4
                } while (moreGroups);
                ctx->SetU64(2, (ctx->GetU64(8) + ctx->GetU64(0))); // move $2, $8
                moreRecords = ctx->GetU64(2) != ctx->GetU64(10); // bne $2, $10
                ctx->SetU64(5, (ctx->GetU64(7) + ctx->GetU64(0))); // move $5, $7
            } while (moreRecords);
            // sub_00194ED0 is called once for each of the 40 entries of 0xB8 bytes starting at
            // base+0x601C. $17 is decremented in the delay slot before each call, and the loop
            // continues while it is still at least 0, so it holds 38 down to -1 after the
            // decrements.
            ctx->SetS32(16, ctx->GetS32(18) + 24604); // addiu $16, $18, 0x601c
            ctx->SetS32(17, 39); // ori $17, $0, 0x27
            bool moreEntries;
            do
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // move $4, $16
                ctx->SetU64(31, 0x00181074); // jal 0x194ed0
                ctx->SetS32(17, (ctx->GetS32(17) + -1)); // addiu $17, $17, -0x1
                sub_00194ED0(ctx, ram);
                moreEntries = ctx->GetS64(17) >= 0L; // bgez $17
                ctx->SetS32(16, ctx->GetS32(16) + 184); // addiu $16, $16, 0xb8
            } while (moreEntries);
            // Defaults: base+0x10 and base+0x14 get 0x100; base+4, +8, +0xC and +0x6018 get 0;
            // base+0x28000+0x2C38 = base+0x2AC38 gets 1; and base+0x2AC3C gets 0.
            ctx->SetS32(2, 131072); // lui $2, 0x2
            ctx->SetS32(4, 256); // ori $4, $0, 0x100
            ctx->SetU64(2, (ctx->GetU64(2) | 32768)); // ori $2, $2, 0x8000
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(4)); // sw $4, 0x10($18)
            ctx->SetS32(2, (ctx->GetS32(18) + (int)ctx->GetU64(2))); // addu $2, $18, $2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24600, ctx->GetU32(0)); // sw $0, 0x6018($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0)); // sw $0, 0xc($18)
            ctx->SetS32(3, 1); // ori $3, $0, 0x1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0)); // sw $0, 0x8($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(4)); // sw $4, 0x14($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 11256, ctx->GetU32(3)); // sw $3, 0x2c38($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 11260, ctx->GetU32(0)); // sw $0, 0x2c3c($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0)); // sw $0, 0x4($18)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $16, 0x30($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $17, 0x20($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $18, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
            ctx->SetS32(29, (ctx->GetS32(29) + 0x40)); // addiu $29, $29, 0x40
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
