/*
 * Three routines that each fill a table of 4-byte entries tied to the object passed in $6 (a2),
 * whose entry count is the word at offset 44. Each reserves a stack frame, saves the callee-saved
 * registers it uses and $31, and restores them before handing $31 to RuntimeDispatcher.OnReturn.
 * sub_003F99D8 runs only when bit 3 of the word at a0+16 is set: it gets a buffer from
 * sub_00412C50, stores it at offset 8 and fills it one entry at a time through an indirect call
 * located via the record at a1+40. sub_003F9AC8 and sub_003F9C18 run only when a3 is nonzero: they
 * store a buffer at offset 16 and fill it in a single call (an indirect call, or sub_00463750
 * given a1). If the byte at offset 71 is zero, they then list at offset 64 which of the four byte
 * lanes were nonzero in any entry. sub_003F9C18 also returns in $2 how far it advanced past a1.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in $4, whose word at +16 is tested, $5 (kept in $18, the base for the
        /// indirect call) and $6 (kept in $16, whose count at +44 and table pointer at +8 are
        /// used); results go to memory only.
        /// </summary>
        public static unsafe void sub_003F99D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the whole body, including the frame setup, is
            // skipped.
            if (RuntimeDispatcher.CheckEntry(0x3F99D8, ctx, ram)) return;
            // Reserves a 96-byte frame: sp+0..3 is a scratch record filled by the indirect call,
            // sp+16 holds $31, and sp+32..95 hold the four saved 128-bit registers.
            ctx->SetS32(29, (ctx->GetS32(29) + -96)); // daddiu $29, $29, -96
            // Full 128-bit saves keep the upper halves of $16–$19 intact across the body; the
            // matching loads come in the restore block before the frame is popped.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            // $0 is always zero, so each "x + $0" is a plain register move; a2 is kept in $16
            // because $6 is reused for call arguments.
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0))); // or $16, $6, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Only bit 3 (value 8) of the word at a0+16 matters: when it is clear, control goes
            // straight to the register restore and the table is not touched.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)); // lw $2, 16($4)
            ctx->SetU64(2, (ctx->GetU64(2) & 8)); // andi $2, $2, 8
            bool bcond_4 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0, $L4
            // This move sits before the if because it runs whether or not the branch is taken; the
            // body below needs a1 in $18.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0))); // or $18, $5, $0
            if (!bcond_4)
            {
                // The entry count at +44 times 4 gives the byte size passed in $5, e.g. 10 entries
                // ask for 40 bytes; $4 gets a fixed address from the lui/addiu pair and $6 is 16.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $5, 44($16)
                ctx->SetS32(4, 5832704); // lui $4, 89
                ctx->SetS32(4, (ctx->GetS32(4) + -16576)); // addiu $4, $4, -16576
                ctx->SetS32(6, 16); // ori $6, $0, 16
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll $5, $5, 2
                // $17 becomes the entry index used by the loop; being callee-saved, it survives
                // sub_00412C50 and the indirect calls.
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0))); // or $17, $0, $0
                // $31 is set to the address following the call, so the callee's OnReturn receives
                // the return point this code continues from.
                ctx->SetU64(31, 4168228ul); // 0x3f9a24 (filtered delay slot)
                ctx->SetU64(5, (ctx->GetU64(5) + ctx->GetU64(0))); // or $5, $5, $0
                // The value it leaves in $2 is stored as the table base at +8 of the object; the
                // count is re-read afterwards rather than taken from $5.
                sub_00412C50(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $3, 44($16)
                // A zero count skips the loop, so the table pointer is still stored but no entry
                // is filled; with a nonzero count the loop runs count times, because its test
                // follows the increment.
                bool bcond_2c = (ctx->GetU64(3) == ctx->GetU64(0)); // beq $3, $0, $L12
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)ctx->GetU32(2)); // sw $2, 8($16)
                if (!bcond_2c)
                {
                    // 127 is the fixed value written into byte 3 of every entry.
                    ctx->SetS32(19, 127); // ori $19, $0, 127
                    // The word at a1+40 points at a record whose signed half at +24 is added to a1
                    // to form $4 and whose word at +28 is the call target; it is reloaded before
                    // each call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40)); // lw $3, 40($18)
                    while (true)
                    {
                        // Each call gets the scratch record at sp in $5 and 3 in $6; the bytes it
                        // leaves at sp+0..2 are then copied into the current entry.
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0))); // or $5, $29, $0
                        ctx->SetS32(6, 3); // ori $6, $0, 3
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh $4, 24($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw $2, 28($3)
                        uint t0 = ctx->GetU32(2); // jalr $2
                        ctx->SetU64(31, 4168272ul); // 0x3f9a50 (filtered delay slot)
                        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4))); // addu $4, $18, $4
                        // CallIndirect may change any caller-saved register, which is why the
                        // table base at +8 is reloaded from memory before each byte store below.
                        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $3, 8($16)
                        // $5 = index*4 is this entry's byte offset, taken from $17 before the
                        // increment; e.g. index 2 writes bytes 8..11 of the table.
                        ctx->SetS32(5, (int)(ctx->GetU32(17) << 2)); // sll $5, $17, 2
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))); // lbu $4, 0($29)
                        ctx->SetS32(17, (ctx->GetS32(17) + 1)); // addiu $17, $17, 1
                        // Byte 3 of the scratch record is overwritten with 127 before it is
                        // copied, so the call's fourth byte never reaches the table.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32(19)); // sb $19, 3($29)
                        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // addu $3, $5, $3
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(4)); // sb $4, 0($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $2, 8($16)
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1)); // lbu $4, 1($29)
                        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // addu $2, $5, $2
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1, (byte)ctx->GetU32(4)); // sb $4, 1($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $3, 8($16)
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2)); // lbu $2, 2($29)
                        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // addu $3, $5, $3
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 2, (byte)ctx->GetU32(2)); // sb $2, 2($3)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $4, 8($16)
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 3)); // lbu $3, 3($29)
                        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(4))); // addu $5, $5, $4
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 3, (byte)ctx->GetU32(3)); // sb $3, 3($5)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $2, 44($16)
                        // The count at +44 is re-read on each pass and compared unsigned with the
                        // incremented index; e.g. count 3 gives passes for indexes 0, 1 and 2.
                        ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(2))?1:0)); // sltu $2, $17, $2
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break; // bne $2, $0, $L13
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40)); // lw $3, 40($18)
                    }
                }
            }
            // Restores from the same frame offsets used by the save block, then pops the 96 bytes
            // before returning to the address in $31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (ctx->GetS32(29) + 96)); // daddiu $29, $29, 96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// $5 is kept in $17 and supplies the indirect call; $6 is kept in $16 and owns the count
        /// at +44, the buffer pointer at +16, the lane list at +64 and its length byte at +71; $7
        /// only gates whether anything runs.
        /// </summary>
        public static unsafe void sub_003F9AC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3F9AC8, ctx, ram)) return;
            // The 64-byte frame keeps four 32-bit flag words at sp+0..15, $31 at sp+16, and the
            // saved $17 and $16 at sp+32 and sp+48.
            ctx->SetS32(29, (ctx->GetS32(29) + -64)); // daddiu $29, $29, -64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0))); // or $16, $6, $0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // A zero a3 skips all work, including the buffer request; $17 is still set first,
            // because that move runs on both paths.
            bool bcond_34 = (ctx->GetU64(7) == ctx->GetU64(0)); // beq $7, $0, $L34
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0))); // or $17, $5, $0
            if (!bcond_34)
            {
                // Sizing matches sub_003F99D8: count*4 bytes in $5, a fixed address in $4 and 16
                // in $6.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $5, 44($16)
                ctx->SetS32(4, 5832704); // lui $4, 89
                ctx->SetS32(4, (ctx->GetS32(4) + -16576)); // addiu $4, $4, -16576
                ctx->SetS32(6, 16); // ori $6, $0, 16
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll $5, $5, 2
                ctx->SetU64(31, 4168448ul); // 0x3f9b00 (filtered delay slot)
                ctx->SetU64(5, (ctx->GetU64(5) + ctx->GetU64(0))); // or $5, $5, $0
                sub_00412C50(ctx, ram);
                // The buffer from sub_00412C50 is stored at +16 and is also passed to the indirect
                // call in $5, with its byte size count*4 in $6, so a single call covers all
                // entries.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, (uint)ctx->GetU32(2)); // sw $2, 16($16)
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // or $5, $2, $0
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $6, 44($16)
                // The target is found as in sub_003F99D8: the record at a1+40 supplies a signed
                // offset at +24, which is added to a1 for $4, and a function address at +28.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40)); // lw $3, 40($17)
                ctx->SetS32(6, (int)(ctx->GetU32(6) << 2)); // sll $6, $6, 2
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh $4, 24($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw $2, 28($3)
                uint t0 = ctx->GetU32(2); // jalr $2
                ctx->SetU64(31, 4168484ul); // 0x3f9b24 (filtered delay slot)
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4))); // addu $4, $17, $4
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                // A nonzero byte at +71 skips the scan and leaves the lane list at +64 as it is;
                // the buffer at +16 has still been replaced.
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 71)); // lbu $3, 71($16)
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // or $4, $29, $0
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
                    ctx->SetU64(31, 4168512ul); // 0x3f9b40 (filtered delay slot)
                    ctx->SetS32(6, 16); // ori $6, $0, 16
                    // sub_0047C480 is given the four flag words at sp, 0, and 16 (their total
                    // size); the scan below then ORs into whatever they hold.
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $12, 44($16)
                    // With zero entries, the scan is skipped and the flags keep what sub_0047C480
                    // left; the lane pass below still runs.
                    bool bcond_cc = (ctx->GetU64(12) == ctx->GetU64(0)); // beq $12, $0, $L204
                    ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0))); // or $11, $0, $0
                    if (!bcond_cc)
                    {
                        // $10 walks the buffer 4 bytes at a time; $12 holds the count read once,
                        // unlike the per-pass re-read in sub_003F99D8.
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)); // lw $10, 16($16)
                        do
                        {
                            // For each lane k, the flag becomes 1 if it was already nonzero or if
                            // byte k of this entry is nonzero, and 0 otherwise.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $3, 0($29)
                            ctx->SetS32(11, (ctx->GetS32(11) + 1)); // addiu $11, $11, 1
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10))); // lbu $4, 0($10)
                            // $9 is the loop test, computed after $11 is incremented, so exactly
                            // count entries are scanned: e.g. count 2 tests 1<2, then 2<2 and
                            // stops.
                            ctx->SetU64(9, (ulong)((ctx->GetU64(11) < ctx->GetU64(12))?1:0)); // sltu $9, $11, $12
                            ctx->SetU64(2, (ctx->GetU64(3) | 1)); // ori $2, $3, 1
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $6, 4($29)
                            // movz replaces $2 only when the entry byte is zero, so a zero byte
                            // keeps the old flag and a nonzero byte forces bit 0 on; sltu against
                            // $0 then turns the result into 0 or 1.
                            if (ctx->GetU64(4) == 0) ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0))); // movz $2, $3, $4
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)); // lw $7, 8($29)
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2))?1:0)); // sltu $2, $0, $2
                            ctx->SetU64(3, (ctx->GetU64(6) | 1)); // ori $3, $6, 1
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(2)); // sw $2, 0($29)
                            ctx->SetU64(4, (ctx->GetU64(7) | 1)); // ori $4, $7, 1
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)); // lw $8, 12($29)
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1)); // lbu $2, 1($10)
                            ctx->SetU64(5, (ctx->GetU64(8) | 1)); // ori $5, $8, 1
                            if (ctx->GetU64(2) == 0) ctx->SetU64(3, (ctx->GetU64(6) + ctx->GetU64(0))); // movz $3, $6, $2
                            ctx->SetU64(3, (ulong)((ctx->GetU64(0) < ctx->GetU64(3))?1:0)); // sltu $3, $0, $3
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU32(3)); // sw $3, 4($29)
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 2)); // lbu $2, 2($10)
                            if (ctx->GetU64(2) == 0) ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0))); // movz $4, $7, $2
                            ctx->SetU64(4, (ulong)((ctx->GetU64(0) < ctx->GetU64(4))?1:0)); // sltu $4, $0, $4
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)ctx->GetU32(4)); // sw $4, 8($29)
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 3)); // lbu $2, 3($10)
                            ctx->SetS32(10, (ctx->GetS32(10) + 4)); // addiu $10, $10, 4
                            if (ctx->GetU64(2) == 0) ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0))); // movz $5, $8, $2
                            ctx->SetU64(5, (ulong)((ctx->GetU64(0) < ctx->GetU64(5))?1:0)); // sltu $5, $0, $5
                            bcond_cc = !(ctx->GetU64(9) == ctx->GetU64(0)); // bne $9, $0, $L205
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)ctx->GetU32(5)); // sw $5, 12($29)
                        } while (bcond_cc);
                    }
                    // Second pass over the four flags: $5 is the lane number 0..3 and $4 steps
                    // through the flag words.
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
                    ctx->SetS32(6, (ctx->GetS32(16) + 64)); // addiu $6, $16, 64
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // or $4, $29, $0
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $2, 0($4)
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (ctx->GetS32(5) + 1)); // addiu $5, $5, 1
                        }
                        else
                        {
                            // Each lane whose flag is set is appended to the byte list at +64,
                            // using the byte at +71 as the next slot and then incrementing it;
                            // e.g. flags 1,0,1,1 give bytes 0,2,3 at +64..+66 and 3 at +71.
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 71)); // lbu $2, 71($16)
                            ctx->SetS32(2, (ctx->GetS32(6) + ctx->GetS32(2))); // addu $2, $6, $2
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(5)); // sb $5, 0($2)
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 71)); // lbu $3, 71($16)
                            ctx->SetS32(3, (ctx->GetS32(3) + 1)); // addiu $3, $3, 1
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 71, (byte)ctx->GetU32(3)); // sb $3, 71($16)
                            ctx->SetS32(5, (ctx->GetS32(5) + 1)); // addiu $5, $5, 1
                        }
                        // slti compares the lane number, as a signed value, against 4; both
                        // branches increment $5, so exactly four lanes are visited and +71 ends
                        // between 0 and 4.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 4)?1:0)); // slti $2, $5, 4
                        bcond_cc = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0, $L207
                        ctx->SetS32(4, (ctx->GetS32(4) + 4)); // addiu $4, $4, 4
                    } while (bcond_cc);
                }
            }
            // Restores $16, $17 and $31 from their entry offsets and pops the 64-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (ctx->GetS32(29) + 64)); // daddiu $29, $29, 64
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// a1 is kept in both $17 and $18, a2 in $16 with the same layout as in sub_003F9AC8, and
        /// a3 gates the work. $17 advances by the bytes handed out, so $2 = $17 - $18 on exit is 0
        /// when a3 is zero and count*4 otherwise, e.g. 40 for 10 entries.
        /// </summary>
        public static unsafe void sub_003F9C18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3F9C18, ctx, ram)) return;
            // The 80-byte frame has the flag words at sp+0..15, $31 at sp+16, and $18, $17 and $16
            // at sp+32, 48 and 64.
            ctx->SetS32(29, (ctx->GetS32(29) + -80)); // daddiu $29, $29, -80
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0))); // or $17, $5, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0))); // or $16, $6, $0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            bool bcond_3e = (ctx->GetU64(7) == ctx->GetU64(0)); // beq $7, $0, $L62
            ctx->SetU64(18, (ctx->GetU64(17) + ctx->GetU64(0))); // or $18, $17, $0
            if (!bcond_3e)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $5, 44($16)
                ctx->SetS32(4, 5832704); // lui $4, 89
                ctx->SetS32(4, (ctx->GetS32(4) + -16576)); // addiu $4, $4, -16576
                ctx->SetS32(6, 16); // ori $6, $0, 16
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll $5, $5, 2
                ctx->SetU64(31, 4168792ul); // 0x3f9c58 (filtered delay slot)
                ctx->SetU64(5, (ctx->GetU64(5) + ctx->GetU64(0))); // or $5, $5, $0
                // The $2 result becomes the buffer stored at +16 and the first argument of
                // sub_00463750.
                sub_00412C50(ctx, ram);
                // The count is re-read after the call; count*4 is both the size passed in $6 and
                // the amount by which the copy of a1 in $17 advances.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $3, 44($16)
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0))); // or $5, $17, $0
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // or $4, $2, $0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, (uint)ctx->GetU32(2)); // sw $2, 16($16)
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2)); // sll $3, $3, 2
                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0))); // or $6, $3, $0
                ctx->SetU64(31, 4168824ul); // 0x3f9c78 (filtered delay slot)
                ctx->SetS32(17, (ctx->GetS32(17) + ctx->GetS32(3))); // addu $17, $17, $3
                // sub_00463750 receives the new buffer in $4, the original a1 in $5 and count*4 in
                // $6. $17 was advanced before the call and, being callee-saved, carries that end
                // position to the return value.
                sub_00463750(ctx, ram);
                // Same gate as in sub_003F9AC8: a nonzero byte at +71 leaves the lane list alone.
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 71)); // lbu $3, 71($16)
                bool bcond_bc = !(ctx->GetU64(3) == ctx->GetU64(0)); // bne $3, $0, $L15
                ctx->SetS32(2, (ctx->GetS32(17) - ctx->GetS32(18))); // subu $2, $17, $18
                if (!bcond_bc)
                {
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // or $4, $29, $0
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
                    ctx->SetU64(31, 4168852ul); // 0x3f9c94 (filtered delay slot)
                    ctx->SetS32(6, 16); // ori $6, $0, 16
                    // From here to the end of the lane pass, the steps match sub_003F9AC8: flag
                    // words at sp, ORed with each entry's four bytes, then turned into the lane
                    // list at +64 and its length at +71.
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)); // lw $12, 44($16)
                    bool bcond_10b = (ctx->GetU64(12) == ctx->GetU64(0)); // beq $12, $0, $L211
                    ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0))); // or $11, $0, $0
                    if (!bcond_10b)
                    {
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)); // lw $10, 16($16)
                        do
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $3, 0($29)
                            ctx->SetS32(11, (ctx->GetS32(11) + 1)); // addiu $11, $11, 1
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10))); // lbu $4, 0($10)
                            ctx->SetU64(9, (ulong)((ctx->GetU64(11) < ctx->GetU64(12))?1:0)); // sltu $9, $11, $12
                            ctx->SetU64(2, (ctx->GetU64(3) | 1)); // ori $2, $3, 1
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $6, 4($29)
                            if (ctx->GetU64(4) == 0) ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0))); // movz $2, $3, $4
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)); // lw $7, 8($29)
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2))?1:0)); // sltu $2, $0, $2
                            ctx->SetU64(3, (ctx->GetU64(6) | 1)); // ori $3, $6, 1
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(2)); // sw $2, 0($29)
                            ctx->SetU64(4, (ctx->GetU64(7) | 1)); // ori $4, $7, 1
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)); // lw $8, 12($29)
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1)); // lbu $2, 1($10)
                            ctx->SetU64(5, (ctx->GetU64(8) | 1)); // ori $5, $8, 1
                            if (ctx->GetU64(2) == 0) ctx->SetU64(3, (ctx->GetU64(6) + ctx->GetU64(0))); // movz $3, $6, $2
                            ctx->SetU64(3, (ulong)((ctx->GetU64(0) < ctx->GetU64(3))?1:0)); // sltu $3, $0, $3
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU32(3)); // sw $3, 4($29)
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 2)); // lbu $2, 2($10)
                            if (ctx->GetU64(2) == 0) ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0))); // movz $4, $7, $2
                            ctx->SetU64(4, (ulong)((ctx->GetU64(0) < ctx->GetU64(4))?1:0)); // sltu $4, $0, $4
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)ctx->GetU32(4)); // sw $4, 8($29)
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 3)); // lbu $2, 3($10)
                            ctx->SetS32(10, (ctx->GetS32(10) + 4)); // addiu $10, $10, 4
                            if (ctx->GetU64(2) == 0) ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0))); // movz $5, $8, $2
                            ctx->SetU64(5, (ulong)((ctx->GetU64(0) < ctx->GetU64(5))?1:0)); // sltu $5, $0, $5
                            bcond_10b = !(ctx->GetU64(9) == ctx->GetU64(0)); // bne $9, $0, $L212
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)ctx->GetU32(5)); // sw $5, 12($29)
                        } while (bcond_10b);
                    }
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
                    // Only lane numbers 0..3 whose flag is nonzero are appended, so at most four
                    // bytes are written at +64..+67.
                    ctx->SetS32(6, (ctx->GetS32(16) + 64)); // addiu $6, $16, 64
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // or $4, $29, $0
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $2, 0($4)
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (ctx->GetS32(5) + 1)); // addiu $5, $5, 1
                        }
                        else
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 71)); // lbu $2, 71($16)
                            ctx->SetS32(2, (ctx->GetS32(6) + ctx->GetS32(2))); // addu $2, $6, $2
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(5)); // sb $5, 0($2)
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 71)); // lbu $3, 71($16)
                            ctx->SetS32(3, (ctx->GetS32(3) + 1)); // addiu $3, $3, 1
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 71, (byte)ctx->GetU32(3)); // sb $3, 71($16)
                            ctx->SetS32(5, (ctx->GetS32(5) + 1)); // addiu $5, $5, 1
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 4)?1:0)); // slti $2, $5, 4
                        bcond_10b = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0, $L214
                        ctx->SetS32(4, (ctx->GetS32(4) + 4)); // addiu $4, $4, 4
                    } while (bcond_10b);
                }
            }
            // The result is recomputed here because the calls overwrote $2; it is the distance $17
            // moved from a1.
            ctx->SetS32(2, (ctx->GetS32(17) - ctx->GetS32(18))); // subu $2, $17, $18
            // Restores from the same offsets used on entry and pops 80 bytes; these steps leave $2
            // untouched, so it reaches the caller.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (ctx->GetS32(29) + 80)); // daddiu $29, $29, 80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
