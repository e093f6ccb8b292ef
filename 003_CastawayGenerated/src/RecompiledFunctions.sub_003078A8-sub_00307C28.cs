/*
 * Translated MIPS routines that work on records in emulated PS2 RAM through CpuContext registers
 * and Ps2Memory reads and writes, with arguments in a0–a3 (registers 4–7), results in v0 (register
 * 2) and callee-saved registers spilled to a frame carved from sp (register 29). One routine
 * removes a matching value from a small array of 8-byte entries inside an object and lowers its
 * count. Another fills a record from a source structure and two fixed mask bytes. A third acts on
 * records with the same field offsets once field +100 is 1. Each routine first lets
 * RuntimeDispatcher.CheckEntry skip its body; the framed ones end by reloading ra and passing it
 * to RuntimeDispatcher.OnReturn, while the leaf routine loads constants and continues in
 * sub_00307C94.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x003078A8
    /// </summary>
    public static unsafe void sub_003078A8(CpuContext* ctx, byte* ram)
    {
        // prologue: addiu sp, sp, -96
        if (RuntimeDispatcher.CheckEntry(0x003078A8u, ctx, ram)) return;
        // 003078A8: addiu sp, sp, -96
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 003078AC: sq $s1, 64(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // 003078B0: sq $s2, 48(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // 003078B4: addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 003078B8: sq $s0, 80(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // 003078BC: sq $s3, 32(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // 003078C0: sq $s4, 16(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        // 003078C4: sd $ra, 0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 003078C8: lw $v0, 932($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 932));
        // 003078CC: beq $v0, $zero, 0x003079BC
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        // 003078D0: addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // Tracks whether a path already reloaded s0 from its slot at sp+80, so the shared epilogue
        // reloads it only when no path did.
        bool s0Restored = false;
        // Field +932 of the object in a0 gates the work: when it is zero only the register save
        // and restore happen.
        if (!branch)
        {
            // 003078D4: beq $s2, $zero, 0x003079BC
            bool branch1 = ctx->GetU64(18) == ctx->GetU64(0);
            // Reloads the caller's s0 before testing a1; if a1 is zero this is the final restore
            // and nothing else runs.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            if (branch1)
            {
                s0Restored = true;
            }
            else
            {
                // 003078D8: jal 0x00344EC8
                ctx->SetU64(31, 3176676ul);
                // Called with a0 still the object and a1 the value; a zero result aborts, a
                // nonzero one stays in a0 untouched until it is passed to sub_00462E08.
                sub_00344EC8(ctx, ram);
                // 003078DC: addu $a0, $v0, $zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // 003078E0: beq $a0, $zero, 0x003079BC
                bool branch2 = ctx->GetU64(4) == ctx->GetU64(0);
                // Same early-exit restore as above, taken when sub_00344EC8 returned zero.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                if (branch2)
                {
                    s0Restored = true;
                }
                else
                {
                    // 003078E4: lw $s0, 1020($s1)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1020));
                    // 003078E8: sltiu $v0, $s0, 10
                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 10 ? 1 : 0));
                    // 003078EC: beq $v0, $zero, 0x00307940
                    bool branch3 = ctx->GetU64(2) == ctx->GetU64(0);
                    // v0 = object+940, base of 8-byte entries whose first word is at +940 and
                    // second at +944; the entry count was just read from +1020.
                    ctx->SetS32(2, ctx->GetS32(17) + 940);
                    // Only counts below 10 go on; the test is unsigned, so a negative count also
                    // fails it and the object is left unchanged. s3 keeps the base and s4 the
                    // offset count*8, e.g. count 3 gives 24 and entry[3] at object+964.
                    if (!branch3)
                    {
                        // 003078F0: sll $v1, $s0, 3
                        ctx->SetS32(3, (int)(((int)ctx->GetU32(16)) << 3));
                        // 003078F4: addu $s3, $v0, $zero
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        // 003078F8: addu $s4, $v1, $zero
                        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                        // 003078FC: addu $v0, $v0, $v1
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        // 00307900: lw $v1, 0($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // 00307904: beq $v1, $zero, 0x00307ABC
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            // entry[count], the slot just past the counted ones, holds zero: exit
                            // with nothing removed.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                            s0Restored = true;
                        }
                        else
                        {
                            // 00307908: beq $v1, $s2, 0x003079A0
                            bool branch4 = ctx->GetU64(3) == ctx->GetU64(18);
                            // v1 starts at entry[count]; the backward search moves it down 8 bytes
                            // before each read.
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            // Stays true unless the search runs out; when entry[count] itself
                            // equals a1 the search and shift are both skipped.
                            bool matched = true;
                            if (!branch4)
                            {
                                // 0030790C: addu $a2, $s0, $zero
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                // 00307910: addiu $a2, $a2, -1
                                ctx->SetS32(6, (int)(ctx->GetS32(6) + (int)(-1)));
                                // Scans indices count-1 down to 0, comparing each entry's first
                                // word with a1, and leaves the hit index in a2. Example: count 3
                                // with a1 equal to entry[1] reads entry[2], then entry[1], and
                                // stops with a2 = 1.
                                while (true)
                                {
                                    // 00307914: bltz $a2, 0x00307930
                                    bool branch5 = ctx->GetS64(6) < 0;
                                    // The pointer drops even on the exiting iteration, matching
                                    // the bltz delay slot.
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(-8)));
                                    if (branch5)
                                    {
                                        // a2 fell below zero with no match, so no entry is removed
                                        // and the count stays as it was.
                                        matched = false;
                                        break;
                                    }
                                    // Reads the first word of entry[a2] at the address just moved
                                    // down.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    // 0030791C: beq $v0, $s2, 0x00307938
                                    if (ctx->GetU64(2) == ctx->GetU64(18)) break;
                                    // 00307920: addiu $a2, $a2, -1
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) + (int)(-1)));
                                }
                                if (matched)
                                {
                                    // A found index is at most count-1, so this test never stops
                                    // the shift after a match.
                                    bool branch6 = ctx->GetU64(6) == ctx->GetU64(16);
                                    ctx->SetS32(3, (int)(ctx->GetS32(17) + 944));
                                    if (!branch6)
                                    {
                                        // a1 addresses the second word of entry[a2] (via +944) and
                                        // v1 its first word (via the +940 base in s3).
                                        ctx->SetS32(2, (int)(((int)ctx->GetU32(6)) << 3));
                                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                                        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(19));
                                        bool branch7;
                                        // Moves entries a2+1 through count down one slot, both
                                        // words each, until a2 equals count. Example: count 3 and
                                        // match at 1 copies entry[2] to entry[1], then entry[3] to
                                        // entry[2].
                                        do
                                        {
                                            // 0030795C: lw $v0, 8($v1)
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                                            // 00307960: addiu $a2, $a2, 1
                                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                                            // 00307964: sw $v0, 0($v1)
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                            // 00307968: addiu $v1, $v1, 8
                                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                                            // 0030796C: lw $v0, 8($a1)
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                                            // 00307970: sw $v0, 0($a1)
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                                            // 00307974: bne $a2, $s0, 0x0030795C
                                            branch7 = !(ctx->GetU64(6) == ctx->GetU64(16));
                                            // 00307978: addiu $a1, $a1, 8
                                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                                        } while (branch7);
                                    }
                                }
                            }
                            // Reached after any match, found directly in entry[count] or through
                            // the search and shift.
                            if (matched)
                            {
                                // 0030797C: addu $a1, $s2, $zero
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                // 00307980: jal 0x00462E08
                                ctx->SetU64(31, 3176844ul);
                                // 00307984: addiu $s0, $s0, -1
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)(-1)));
                                // a0 is the nonzero sub_00344EC8 result and a1 the removed value;
                                // s0 already holds count-1 because the decrement sits in the jal
                                // delay slot.
                                sub_00462E08(ctx, ram);
                                // 00307988: addu $v0, $s3, $s4
                                ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(20)));
                                // 0030798C: addu $v1, $s1, $s4
                                ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(20)));
                                // 00307990: sw $zero, 0($v0)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                // 00307994: bltz $s0, 0x0030799C
                                bool branch8 = ctx->GetS64(16) < 0;
                                // 00307998: sw $zero, 944($v1)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 944, ctx->GetU32(0));
                                // After both words of entry[count] are zeroed with offsets taken
                                // before the decrement, the new count is stored only when count-1
                                // is non-negative; with count 0, +1020 keeps its old value.
                                if (!branch8)
                                {
                                    // 0030799C: sw $s0, 1020($s1)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1020, ctx->GetU32(16));
                                }
                            }
                        }
                    }
                }
            }
        }
        // Final s0 reload for paths that did not reload it themselves; the other saved registers
        // and ra are reloaded unconditionally below.
        if (!s0Restored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        // Reloads s1–s4 from the offsets they were saved at, then ra from sp+0.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 96-byte frame so sp matches its value on entry.
        ctx->SetS32(29, (int)(ctx->GetU32(29) + (uint)(96)));
        // Control returns through the dispatcher with the reloaded ra rather than by a jump.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x003079C8
    /// </summary>
    public static unsafe void sub_003079C8(CpuContext* ctx, byte* ram)
    {
        // prologue: addiu sp, sp, -80
        if (RuntimeDispatcher.CheckEntry(0x003079C8u, ctx, ram)) return;
        // 003079C8: addiu sp, sp, -80
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 003079CC: sq $s2, 32(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // s2 keeps the record from a0 throughout and is returned in v0; s3 takes a1, s0 the source
        // pointer a2 and s1 a3, all saved first in the 80-byte frame.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // Clears halfword +64 and words +68, +72, +76 before sub_003DB680 runs with the record
        // still in a0; +64, +72 and +76 are overwritten afterwards from the source.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 64, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72, ctx->GetU32(0));
        // ra is set before the +76 store because that store sits in the jal delay slot and still
        // precedes the call.
        ctx->SetU64(31, 3176964ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76, ctx->GetU32(0));
        sub_003DB680(ctx, ram);
        // Clears +68 again, discarding whatever the call left there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 68, ctx->GetU32(0));
        // a0 and a1 both hold 0x500000; the bytes at +19539 and +19540 from it serve as two bit
        // masks below.
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 5242880);
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 19539));
        // The first source word goes to +84 and stays in t1 for the indirect call; a1 goes to +80.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // t0 = 1 is the value +100 must equal for the extra calls at the end.
        ctx->SetS32(8, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetU32(9));
        // +104 and +108 start at zero; sub_00307AE0 reads and fills words at these same offsets.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 108, ctx->GetU32(0));
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 19540));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // The second source word goes to +96 and is later passed to sub_004128A0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96, ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 19539));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 19540));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
        // nor: v1 = ~(mask1 | mask2), a 64-bit complement.
        ctx->SetU64(3, ~(ctx->GetU64(3) | ctx->GetU64(2)));
        // +100 = the sign-extended source halfword at +8 with both mask bits cleared. Example:
        // halfword 0x0007, masks 0x02 and 0x04 give 7 & ~6 = 1.
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(4));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 10));
        // Halfword +64 takes the source halfword at +10, replacing the zero written earlier.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 64, (ushort)ctx->GetU32(3));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
        // +76 is 1 when the halfword shares a bit with the first mask, else 0; the example gives 7
        // & 2, so 1.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76, ctx->GetU32(2));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116, ctx->GetU32(17));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetU32(0));
        // +72 tests the second mask the same way; 7 & 4 gives 1.
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0));
        // Extra calls run only when +100 is exactly 1; a negative halfword keeps its sign-extended
        // upper bits through the nor, so it never matches.
        bool branch = !(ctx->GetU64(4) == ctx->GetU64(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72, ctx->GetU32(3));
        if (!branch)
        {
            // With a1 nonzero, calls through the object at a1+1520: its first word points at a
            // table whose halfword at +240 is added to the object to form a0 and whose word at
            // +244 is the target; a1 is the first source word and a2 the record.
            bool branch1 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
            if (!branch1)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1520));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 3177128ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Whether or not that call ran, sub_004128A0 gets 0x580000+11704 in a0 and the word at
            // +96 in a1.
            ctx->SetS32(4, 5767168);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(31, 3177144ul);
            ctx->SetS32(4, ctx->GetS32(4) + 11704);
            sub_004128A0(ctx, ram);
        }
        // Every path ends by calling sub_00345250 on the record.
        ctx->SetU64(31, 3177152ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00345250(ctx, ram);
        // v0 is set to the record after the last call, so that call's result is not returned.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Reloads s0–s3 and ra, then releases the 80 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + (uint)(80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x00307AE0
    /// </summary>
    public static unsafe void sub_00307AE0(CpuContext* ctx, byte* ram)
    {
        // prologue: addiu sp, sp, -96
        if (RuntimeDispatcher.CheckEntry(0x00307AE0u, ctx, ram)) return;
        // 00307AE0: addiu sp, sp, -96
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 00307AE4: li $v1, 1
        ctx->SetS32(3, 1);
        // 00307AE8: sq $s0, 80(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // 00307AEC: sd $ra, 64(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // 00307AF0: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00307AF4: lw $v0, 100($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
        // v1 is a go-ahead flag starting at 1; when +100 is not exactly 1 it is cleared and the
        // routine returns without calls.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // A nonzero +108 keeps the flag at 1 and skips the lookup, reusing the stored value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
            bool branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5767168);
            if (!branch)
            {
                // Looks up +96 with a0 = 0x580000+11704 through sub_0040D9C0; the result is stored
                // at +108 even when zero.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                ctx->SetU64(31, 3177240ul);
                ctx->SetS32(4, ctx->GetS32(4) + 11704);
                sub_0040D9C0(ctx, ram);
                bool branch1 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(2));
                // A nonzero lookup continues: sub_003E6F58's v0 becomes a0 for sub_003E7060, with
                // a1 the +108 value and a2 the record.
                if (!branch1)
                {
                    ctx->SetU64(31, 3177256ul);
                    sub_003E6F58(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3177272ul);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003E7060(ctx, ram);
                    // The flag becomes 1 exactly when sub_003E7060 returned nonzero, and that
                    // result is kept at +104.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(2));
                }
                else
                {
                    // Zero lookup: flag cleared and +104 left as it was.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        // With the flag clear, s0 is reloaded and the routine returns.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            // a2 points at the 64 bytes at the bottom of the frame, below the saved ra at sp+64,
            // for the call chosen next.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            bool branch2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // With +80 nonzero, the same indirect-call pattern as in sub_003079C8 runs on the
            // object at +80: table halfword +240 adjusts a0, word +244 is the target, a1 = +84.
            if (!branch2)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 3177336ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            else
            {
                // With +80 zero, sub_003DB680 gets the stack area in a0 instead.
                ctx->SetU64(31, 3177352ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DB680(ctx, ram);
            }
            // +100 and +104 are read again; the rest runs only when +100 is 1 and +104 is nonzero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                }
                else
                {
                    // a0 = (+80)+132 is formed even when +80 is zero, but the call is then
                    // skipped.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                    bool branch3 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(132)));
                    if (!branch3)
                    {
                        ctx->SetU64(31, 3177400ul);
                        ctx->SetS32(5, 34);
                        // sub_00215868 gets a1 = 34; the signed halfword at the address it returns
                        // decides whether bits 0x800 and 0x400 of the word at +320 in the +104
                        // object are cleared or set.
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        bool branch4 = ctx->GetU64(3) == ctx->GetU64(0);
                        // -2049 and -1025 are the masks ~0x800 and ~0x400.
                        ctx->SetS32(3, -2049);
                        if (!branch4)
                        {
                            // Nonzero halfword: clears both bits, each by its own
                            // read-modify-write with +104 read again.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                            ctx->SetS32(5, -1025);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 320, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                        }
                        else
                        {
                            // Zero halfword: sets 2048, then 1024, in the same word.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                            ctx->SetU64(2, ctx->GetU64(2) | 2048ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320));
                            ctx->SetU64(2, ctx->GetU64(2) | 1024ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 320, ctx->GetU32(2));
                        }
                    }
                    // sub_003E9248 gets the +104 object and the stack area; it runs even when +80
                    // was zero and the bits were untouched.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                    ctx->SetU64(31, 3177496ul);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003E9248(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                }
            }
        }
        // Only s0 and ra were saved, so only they are reloaded before the 96-byte frame is
        // released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + (uint)(96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x00307C28
    /// </summary>
    public static unsafe void sub_00307C28(CpuContext* ctx, byte* ram)
    {
        // prologue: skipped (leaf function)
        if (RuntimeDispatcher.CheckEntry(0x00307C28u, ctx, ram)) return;
        // at (register 1) carries raw IEEE-754 bits into FPU registers: 0x40400000 puts 3.0f in
        // f0, then 2.25f goes to f1, 24.5f to f2 and 1.0f to f9.
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Registers 2 and 5–9 all hold 0x4A0000; each load adds a uint offset that wraps modulo
        // 2^32, so 4294946608u acts as -20688 and reads 0x4A0000-20688 = 4828976.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(5, 4849664);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(7, 4849664);
        ctx->SetS32(8, 4849664);
        ctx->SetS32(1, 1074790400);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(9, 4849664);
        ctx->SetS32(1, 1103364096);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // t3 keeps the original a0 so a0 can be repointed; v0, a0, a1 and a2 become a0+72, +172,
        // +184 and +196.
        ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0));
        // Six loaded words fill f15, f13, f14, f12, f11 and f8 from offsets -20688, -20684,
        // -20680, -20676, -20640 and -20636.
        ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946608u));
        ctx->SetS32(3, 5111808);
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294946612u));
        // v1 = 0x4E0000 - 18384 = 5093424.
        ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(-18384)));
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294946616u));
        ctx->SetS32(2, (int)(ctx->GetS32(11) + (int)(72)));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294946620u));
        ctx->SetS32(4, (int)(ctx->GetS32(11) + (int)(172)));
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294946656u));
        ctx->SetS32(5, (int)(ctx->GetS32(11) + (int)(184)));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4294946660u));
        ctx->SetS32(6, (int)(ctx->GetS32(11) + (int)(196)));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(9, ctx->GetU32(1));
        // Continues in sub_00307C94 with these registers set; this routine has no frame and calls
        // no OnReturn itself.
        sub_00307C94(ctx, ram);
    }
}
