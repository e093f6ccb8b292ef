/*
 * Both methods run MIPS-style code against a CpuContext register file and a RAM buffer, and both
 * follow the same frame pattern. Each begins with a dispatcher entry check and a stack frame that
 * saves callee-saved registers and $ra. Every call first loads $ra, and each method ends with a
 * restore and RuntimeDispatcher.OnReturn using the saved $ra. sub_0015E498 takes a record pointer
 * in $a0 and a value in $a1; when the record's first word is nonzero, it walks a chain of nodes
 * linked through +316. For each node it makes an indirect call and passes the result twice to
 * sub_0034D498, once with a value and once with its low bit flipped. That value is either $a1
 * unchanged or, when $a1 is zero and a halfword selects that path, a per-node test built in stack
 * scratch buffers. sub_0015E728 fills fixed offsets of the object in $a0 with constants and zeros
 * around several helper calls, then returns the same pointer in $v0.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
/// <summary>
/// Expects $a0 to point at a two-word record: word 0 is tested for zero and passed to sub_00153B50,
/// and word 1 leads to the first node. $a1 is kept in $s3 for the whole call and is only read,
/// never written.
/// </summary>
public static void sub_0015E498(CpuContext* ctx, byte* ram)
{
    // When the dispatcher reports true for this entry address, the method leaves before allocating
    // a frame, so no register or stack word is touched here.
    if (RuntimeDispatcher.CheckEntry(0x0015E498u, ctx, ram))
        return;

    // Save callee-saved registers and ra
    ctx->SetS32(29, ctx->GetS32(29) + -224);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
    // $ra is saved as 64 bits; it is reloaded at the end and handed to OnReturn as the return
    // target.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a0, 0($s0)
    // If the word at $a0 is zero, nothing else runs: control goes straight to the shared restore,
    // with s0 and s1 both reloaded.
    bool beq = (ctx->GetU64(4) == ctx->GetU64(0));
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // move $s3, $a1
    bool restoreS0 = true;
    bool restoreS1 = true;
    if (!beq) // beq $a0, $zero
    {
        // Each direct call first writes a return address inside this method into $ra so the
        // callee's OnReturn has a target; because of these writes, $ra must be reloaded from sp+64
        // before returning.
        ctx->SetU64(31, 0x0015E4DCu); // jal sub_00153B50
        sub_00153B50(ctx, ram);
        // The word at 0($s0) is reloaded rather than reused, because the call may have changed
        // $a0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, 0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232u)); // lw $v0, 232($a1)
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u)); // lh $v1, 20($v0)
        // The branch is decided from the halfword before $v1 is reused for an address: nonzero
        // selects the per-node test path, zero selects the loop that forwards $a1 as is.
        bool beq2 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(3, 5308416); // lui $v1, 0x0051
        if (!beq2) // beq $v1, $zero
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw $a0, 4($s0)
            // ldl $v0, 203($a1) / ldr $v0, 196($a1)  (8-byte load at $a1 + 196)
            Ps2Memory.LoadDoubleLeft (ctx, ram, 2, ctx->GetU32(5) + 203u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 196u);
            // sdl $v0, 7($sp) / sdr $v0, 0($sp)
            Ps2Memory.StoreDoubleLeft (ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move $s2, $a0
            // The chain starts at the word at +320 of the record's second word when that word is
            // nonzero, otherwise at the second word itself.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320u)); // lw $v0, 320($a0)
            if (ctx->GetU64(2) != 0ul) // bne $v0, $zero
                ctx->SetU64(18, ctx->GetU64(2));
            bool beq3 = (ctx->GetU64(18) == ctx->GetU64(0));
            // 0x00510000 plus the wrapped offset 4294944416 (that is, -22880) gives address
            // 0x0050A6A0. The word there, kept in $s5, supplies the limits at +16 and +20 and the
            // pointer at +32 used below.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944416u)); // lw $s5, -22880($v1)
            if (!beq3) // beq $s2, $zero
            {
                // Both stack addresses stay fixed for the loop: $s6 names the summed pair at sp+16
                // and $s4 the buffer at sp+48.
                ctx->SetS32(22, ctx->GetS32(29) + 16); // $s6 = sp + 16
                ctx->SetS32(20, ctx->GetS32(29) + 48); // $s4 = sp + 48
                bool bne = true;
                // Each pass handles the node in $s2 and ends by following its +316 link; a zero
                // link ends the loop.
                while (bne)
                {
                    bool bneS3 = !(ctx->GetU64(19) == ctx->GetU64(0));
                    // $s1 holds the value for the first sub_0034D498 call; when $s3 is nonzero it
                    // is simply $s3 and the whole test below is skipped.
                    ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0)); // move $s1, $s3
                    if (!bneS3)
                    {
                        // Copy the 8-byte value at sp + 0 to sp + 16
                        Ps2Memory.LoadDoubleLeft (ctx, ram, 2, ctx->GetU32(29) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
                        Ps2Memory.StoreDoubleLeft (ctx, ram, 2, ctx->GetU32(29) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // move $s0, $zero
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        // $s0 and $s7 start at zero, so a node failing the range test ends with
                        // $s1 taken from $s3 (zero here) and gets no sub_00248BE0 call on sp+48.
                        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0)); // move $s7, $zero
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 336u)); // lw $a1, 336($s2)
                        ctx->SetU64(31, 0x0015E550u);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 340u)); // lw $a2, 340($s2)
                        // sub_00175800 receives sp+32 and the node's words at +336 and +340; the
                        // words it leaves at sp+32 and sp+36 are read back next.
                        sub_00175800(ctx, ram);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // move $a1, $s6
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(8));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        // The pairs are added component-wise: sp+16 gets (word at sp+0 + word at
                        // sp+32) and sp+20 gets (word at sp+4 + word at sp+36). For example, 5 and
                        // 7 plus 2 and -1 give 7 and 6.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                        ctx->SetU64(31, 0x0015E580u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                        // sub_00248AF0 is called with sp+32, the pair at sp+16 and 0; the two
                        // signed bytes it leaves at sp+32 and sp+33 are then range-tested.
                        sub_00248AF0(ctx, ram);
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u)); // lb $v1, 32($sp)
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        bool blez = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(30, ctx->GetS32(29) + 32);
                        // $v0 ends as 0 only when 0 < byte32 < limit16 - 1 and 0 < byte33 <
                        // limit20 - 1, with the limits read from $s5+16 and $s5+20; every other
                        // case leaves 1. With limit16 = 10, byte32 must be 1 to 8 to pass.
                        bool setV0 = true;
                        if (!blez)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16u)); // lw $v0, 16($s5)
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            // slt compares as signed 64-bit values, so a limit of 0 or below makes
                            // the strict test fail and leaves $v0 at 1.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $v1, $v0
                            bool beqRow = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33u)); // lb $v1, 33($sp)
                            if (!beqRow)
                            {
                                bool blezCol = ctx->GetS64(3) <= 0L;
                                ctx->SetS32(2, 1);
                                if (blezCol)
                                {
                                    // Second byte at or below zero: $v0 keeps the 1 just loaded,
                                    // so skipping the setV0 store changes nothing.
                                    setV0 = false;
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 20u)); // lw $v0, 20($s5)
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $v1, $v0
                                    bool bneCol = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    // $v0 is cleared here, and setV0 is turned off only when the
                                    // second byte is also inside its range; this is the only path
                                    // that leaves $v0 at 0.
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bneCol)
                                        setV0 = false;
                                }
                            }
                        }
                        if (setV0)
                            ctx->SetS32(2, 1);
                        bool bneV0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // This block runs only for nodes that passed both range tests. $s7 = 1
                        // records that sp+48 was given to sub_00248AF0, so sp+48 is later passed
                        // to sub_00248BE0 as well.
                        if (!bneV0)
                        {
                            ctx->SetU64(31, 0x0015E5D4u);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // move $a0, $s4
                            sub_00248AF0(ctx, ram);
                            ctx->SetS32(23, 1);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32u)); // lw $s1, 32($s5)
                            ctx->SetU64(31, 0x0015E5E4u);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00248DB8(ctx, ram);
                            // sub_00248DB8 and sub_00248DC0 are both given sp+48; their results
                            // serve as a word index and a byte offset into the pointer table at
                            // +12 of the structure at $s5+32.
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0015E5F0u);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)); // lw $a0, 12($s1)
                            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                            // Looks up the pointer at table + index*4 and adds the offset. With
                            // index 3 and offset 5, the byte read is at (word at table+12) + 5.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); // lbu $v1, 0($v1)
                            ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                            bool beqBit = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!beqBit)
                            {
                                // The byte passes only when bit 0 is set and both 0x20 and 0x80
                                // (mask 160) are clear: 0x01 and 0x41 pass, while 0x21, 0x81 and
                                // 0x00 fail.
                                ctx->SetU64(2, ctx->GetU64(3) & 160ul);
                                ctx->SetS32(5, 1);
                                if (ctx->GetU64(2) != 0ul)
                                    ctx->SetU64(5, ctx->GetU64(0));
                            }
                            // $s0 becomes 1 exactly when the byte test passed; it decides below
                            // whether $s1 stays 1.
                            ctx->SetS32(16, 1);
                            if (ctx->GetU64(5) == 0ul)
                                ctx->SetU64(16, ctx->GetU64(0));
                        }
                        // When $s7 is set, sp+48 goes to sub_00248BE0 with 2 before sp+32 does;
                        // every node on this path gets that call for sp+32, reached through $fp.
                        if (ctx->GetU64(23) == ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            ctx->SetU64(31, 0x0015E63Cu);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        }
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 0x0015E64Cu);
                        ctx->SetS32(17, 1);
                        sub_00248BE0(ctx, ram);
                        // $s1 is 1 only if the node passed both range tests and the byte test;
                        // otherwise it becomes $s3, which is zero on this path.
                        if (ctx->GetU64(16) == 0ul)
                            ctx->SetU64(17, ctx->GetU64(19));
                    }
                    // The callee is found through the node. Its +80 word points at a record: the
                    // signed halfword at +176 is added to the node address to form $a0, and the
                    // word at +180 is the call target. The indirect call's $v0 is kept in $s0 for
                    // both calls that follow.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)); // lw $v1, 80($s2)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u)); // lh $a0, 176($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u)); // lw $v0, 180($v1)
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0015E664u); // jalr
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); // addu $a0, $s2, $a0
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 2); // $a1 = 2
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $v0
                    ctx->SetU64(31, 0x0015E678u);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // move $a2, $s1
                    sub_0034D498(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // For $s1 of 0 or 1, the second call gets the opposite value; only bit 0 is
                    // flipped, so a value such as 2 becomes 3.
                    ctx->SetU64(6, ctx->GetU64(17) ^ 1ul);
                    ctx->SetU64(31, 0x0015E688u);
                    ctx->SetS32(5, 4);
                    sub_0034D498(ctx, ram);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 316u)); // lw $s2, 316($s2)
                    bne = !(ctx->GetU64(18) == ctx->GetU64(0));
                    // $s0 is reloaded from its save slot at the end of each pass; it is always
                    // rewritten before it is next read, so this only matters once the loop ends.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
                }
                // s0 and s1 now hold their saved values, so the shared restore skips them; every
                // other saved register is still reloaded there.
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                restoreS0 = false;
                restoreS1 = false;
            }
        }
        else
        {
            // Display-list body
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw $v1, 4($s0)
            // The chain start is chosen as in the other path and kept in $s1: the word at +320 if
            // it is nonzero, else the record's second word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320u)); // lw $v0, 320($v1)
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0)); // move $s1, $v1
            if (ctx->GetU64(2) != 0ul) // bne $v0, $zero
                ctx->SetU64(17, ctx->GetU64(2));
            bool beq4 = (ctx->GetU64(17) == ctx->GetU64(0));
            // $s0 is no longer needed, so it is restored now; when the chain is empty, the flag
            // below keeps the final restore from reading it again.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            if (beq4) // beq $s1, $zero
            {
                restoreS0 = false;
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u)); // lw $v1, 80($s1)
                while (true)
                {
                    // This is the same per-node indirect call as in the other path, but the value
                    // given to sub_0034D498 is $s3 itself, with no range or byte test.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0015E6C8u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0015E6DCu);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0034D498(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 4);
                    ctx->SetU64(31, 0x0015E6ECu);
                    ctx->SetU64(6, ctx->GetU64(19) ^ 1ul);
                    sub_0034D498(ctx, ram);
                    // Follows the +316 link, and the loop ends on a zero link. restoreS0 stays
                    // set, so $s0, overwritten by the indirect call result, is reloaded in the
                    // epilogue.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                    if (ctx->GetU64(17) == 0ul)
                        break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                }
            }
        }
    }
    // s0 and s1 are skipped only where a path already reloaded them; the other saved registers and
    // $ra are reloaded on every path.
    if (restoreS0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
    if (restoreS1)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
    // Popping the 224-byte frame returns $sp to its entry value before OnReturn passes control to
    // the address now in $ra.
    ctx->SetS32(29, ctx->GetS32(29) + 224);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Initialises the object whose address arrives in $a0 and returns that same address in $v0;
/// sub_0016E410 is called on it before any field is written.
/// </summary>
public static void sub_0015E728(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0015E728u, ctx, ram))
        return;

    // Save callee-saved registers and ra
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
    ctx->SetU64(31, 0x0015E740u);
    sub_0016E410(ctx, ram);
    // $s1 serves as the source of the value 1 for the flag stores below and is reloaded from the
    // stack before return.
    ctx->SetS32(17, 1); // li $s1, 1
    ctx->SetS32(3, 4915200); // lui $v1, 0x004B
    ctx->SetS32(4, ctx->GetS32(16) + 400); // $a0 = s0 + 400
    ctx->SetS32(3, ctx->GetS32(3) + 4464); // 0x004B1170
    ctx->SetU64(31, 0x0015E758u);
    // The word at +104 is written here, before sub_00179608 runs on the object plus 400. It is
    // overwritten with 0x004B0A38 later, so the calls in between see this first constant.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(3)); // sw
    sub_00179608(ctx, ram);
    ctx->SetS32(3, ctx->GetS32(16) + 432);
    ctx->SetS32(7, 4915200); // lui $a3, 0x004B
    // Together with the next stores, this zeros the three words at +432, +436 and +440.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
    ctx->SetS32(2, ctx->GetS32(16) + 452);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
    ctx->SetS32(4, ctx->GetS32(16) + 476);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 432u, ctx->GetU32(0));
    ctx->SetS32(5, -1);
    ctx->SetS32(6, -1);
    // 0x004B0000 + 872 = 0x004B0368. The word is moved through $f0 as raw bits and stored
    // unchanged at +444, with no float conversion.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 872u)); // lwc1 $f0, 872($a3)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(17));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetFpuBits(0));
    // $v0 is the object plus 452 here, so these stores zero +456 and +460. With the stores around
    // them, +452 to +460 and +468 to +472 end as zero, while +448 and +464 end as 1.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 464u, ctx->GetU32(17));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 452u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetU32(0));
    ctx->SetU64(31, 0x0015E7A4u);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 472u, ctx->GetU32(0));
    // sub_00175800 gets the object plus 476 and -1 in both $a1 and $a2, whereas sub_0015E498
    // passes node words in those registers.
    sub_00175800(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 492u, ctx->GetU32(17));
    ctx->SetS32(4, 5308416); // lui $a0, 0x0051
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 488u, ctx->GetU32(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $a1, $zero
    ctx->SetS32(6, 24);
    ctx->SetU64(31, 0x0015E7C0u);
    ctx->SetS32(4, ctx->GetS32(4) + -21488); // 0x0050AC10
    // The three argument registers hold 0x0050AC10, 0 and 24; no object address is passed to this
    // call.
    sub_0047C480(ctx, ram);
    ctx->SetS32(3, 4915200); // lui $v1, 0x004B
    ctx->SetS32(5, 4915200); // lui $a1, 0x004B
    ctx->SetS32(3, ctx->GetS32(3) + 2616); // 0x004B0A38
    ctx->SetS32(2, ctx->GetS32(16) + 496);
    // Replaces the constant stored at +104 before the sub_00179608 call.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(3));
    ctx->SetS32(5, ctx->GetS32(5) + 2840); // 0x004B0B18
    ctx->SetS32(4, ctx->GetS32(16) + 560);
    // $v0 is the object plus 496, so these stores set +540 to 1 and +512 to 0x004B0B18. They also
    // zero the words at +516 to +524 and +532, the byte at +528 and the halfword at +536.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44u, ctx->GetU32(17));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 32u, (byte)ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
    ctx->SetU64(31, 0x0015E800u);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 40u, (ushort)ctx->GetU32(0));
    // sub_00248AC0 receives the object plus 560, with $a1 still holding 0x004B0B18.
    sub_00248AC0(ctx, ram);
    ctx->SetS32(3, 9);
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $v0, $s0
    // +496 is set to 9 only after sub_00248AC0 returns, and $v0 is set to the object address so
    // the caller gets it back.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetU32(3));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
