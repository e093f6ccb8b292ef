/*
 * Maintains an array of 8-byte entries inside a guest-memory object: the word at +0 is the array
 * start, +4 is the end, and +8 is the end of the reserved space. Each entry is a key word at +0
 * followed by a value word at +4. The three routines empty the array, remove the first entry with
 * a given key, and set or append a key/value pair. Each one runs its work between two indirect
 * calls through the table that the word at object+0x10 points to: first slot +0x10/+0x14 with -1
 * in $5, and at the end slot +0x18/+0x1c. Both calls receive object+16 plus a signed 16-bit
 * adjustment. Guest registers live in ctx and guest memory in ram, so every step is a read or
 * write of those two.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions. Each function is a host C# translation of the MIPS code.
/// </summary>
public static partial class RecompiledFunctions
{
    // ===================================================================
    // Recompiled Functions
    // ===================================================================

    public static unsafe void sub_0033F260(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the function returns at once and nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x0033F260, ctx, ram)) return;

        // Opens a 64-byte stack frame. $16, $17 and $31 are saved at +0x30, +0x20 and +0x10 and
        // are restored from the same slots before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64)  /* addiu $29, $29, -0x40 */;
        // lui 0xffff followed by the ori below leaves $5 with all bits set, i.e. -1, which is the
        // second argument of the opening indirect call.
        ctx->SetS32(5, unchecked((int)-65536))  /* lui $5, 0xffff */;
        // sq stores the full 128-bit register, because PS2 general registers are 128 bits wide and
        // a callee-saved register must come back whole.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(16))  /* sq $16, 0x30($29) */;
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul)  /* ori $5, $5, 0xffff */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(17))  /* sq $17, 0x20($29) */;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(31))  /* sd $31, 0x10($29) */;
        // $17 keeps the object pointer for the whole routine, because $4 is reused as the first
        // argument of every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0))  /* or $17, $4, $0 */;
        ctx->SetS32(6, ctx->GetS32(17) + 16)  /* addiu $6, $17, 0x10 */;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000010u))  /* lw $3, 0x10($17) */;
        // object+16 is parked at sp+0 because $6 is an argument register that callees may
        // overwrite. It is reloaded from here just before the closing call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6))  /* sw $6, 0x0($29) */;
        // Each table slot is a signed halfword to add to the receiver pointer, followed by a word
        // holding the function address. For example, adjustment 0 with object 0x200000 gives $4 =
        // 0x200010.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u))  /* lh $4, 0x10($3) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u))  /* lw $2, 0x14($3) */;
        {
            // The target is latched before the delay-slot instruction runs, matching MIPS, where
            // the instruction after jalr executes before the jump. $31 is set to the guest address
            // following the delay slot.
            uint _target = ctx->GetU32(2); // jalr $2
            ctx->SetU64(31, 0x0033f298ul) /* addu $31, $0, 0x33f298 */;
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)) // (branch delay slot)
            ;
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        // $16 walks the entries starting at the array start. The loop stops when $16 equals the
        // word at object+4.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))  /* lw $16, 0x0($17) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u))  /* lw $2, 0x4($17) */;
        // Equal start and end means there are no entries, so the release pass is skipped and $4
        // takes the end directly.
        if (ctx->GetU64(16) == ctx->GetU64(2))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u))  /* lw $4, 0x4($17) */;
        }
        else
        {
            // $6 holds the current entry's value word; zero means there is nothing to release.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))  /* lw $6, 0x4($16) */;
            while (true)
            {
                if (ctx->GetU64(6) == ctx->GetU64(0))
                {
                    // The end is re-read from memory on every pass rather than cached, so a callee
                    // that changes object+4 is seen by the loop test.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u))  /* lw $2, 0x4($17) */;
                }
                else
                {
                    if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                    {
                        // The value word is cleared before the call, so by the time the callee
                        // runs the entry already reads as having no value.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(0))  /* sw $0, 0x4($16) */;
                        // The value word is treated as a pointer to an object whose word at +0x1fc
                        // points to a table. Slot +8/+0xc of that table is called with value plus
                        // adjustment in $4 and 3 in $5.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x000001fcu))  /* lw $2, 0x1fc($6) */;
                        ctx->SetS32(5, (int)3)  /* addiu $5, $0, 0x3 */;
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000008u))  /* lh $4, 0x8($2) */;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000000cu))  /* lw $3, 0xc($2) */;
                        {
                            uint _target = ctx->GetU32(3); // jalr $3
                            ctx->SetU64(31, 0x0033f2d8ul) /* addu $31, $0, 0x33f2d8 */;
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)) // (branch delay slot)
                            ;
                            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u))  /* lw $2, 0x4($17) */;
                }

                // Steps 8 bytes per entry and exits when $16 equals the freshly read end. For
                // example, start 0x1000 and end 0x1018 give three passes, at 0x1000, 0x1008 and
                // 0x1010.
                ctx->SetS32(16, ctx->GetS32(16) + 8)  /* addiu $16, $16, 0x8 */;
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))  /* lw $6, 0x4($16) */;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u))  /* lw $4, 0x4($17) */;
        }
        // $6 becomes the array's byte length, measured with the end read after the release pass.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))  /* lw $3, 0x0($17) */;
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0))  /* sltu $2, $3, $4 */;
        ctx->SetS32(6, ctx->GetS32(4) - ctx->GetS32(3))  /* subu $6, $4, $3 */;
        // This is an unsigned compare: the zeroing loop runs only when start < end, and each pass
        // clears both words of one 8-byte entry.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetU32(0))  /* sw $0, 0x4($3) */;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0))  /* sw $0, 0x0($3) */;
                ctx->SetS32(3, ctx->GetS32(3) + 8)  /* addiu $3, $3, 0x8 */;
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0))  /* sltu $2, $3, $4 */;
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // Subtracting the length from the current end moves the end back to the start. For
        // example, start 0x1000 and end 0x1010 give length 0x10 and a new end of 0x1000; the
        // reserved limit at object+8 is left untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u))  /* lw $2, 0x4($17) */;
        // Reloads object+16 from sp+0, because callees may have overwritten the argument registers
        // that held it.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))  /* lw $5, 0x0($29) */;
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6))  /* subu $2, $2, $6 */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(2))  /* sw $2, 0x4($17) */;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))  /* lw $3, 0x0($5) */;
        // The closing call uses the second slot of the same table, with the adjustment at +0x18
        // and the address at +0x1c. Unlike the opening call, $5 here holds object+16 rather than
        // -1.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000018u))  /* lh $4, 0x18($3) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001cu))  /* lw $2, 0x1c($3) */;
        {
            uint _target = ctx->GetU32(2); // jalr $2
            ctx->SetU64(31, 0x0033f344ul) /* addu $31, $0, 0x33f344 */;
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)) // (branch delay slot)
            ;
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        // Restores the callee-saved registers from the slots written on entry, pops the frame, and
        // hands the restored $31 to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u))  /* lq $16, 0x30($29) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u))  /* lq $17, 0x20($29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u))  /* ld $31, 0x10($29) */;
        ctx->SetS32(29, ctx->GetS32(29) + 64)  /* addiu $29, $29, 0x40 */;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Removes the first entry whose key word equals $5 from the array of the object in $4. A
    /// matching entry's value is released first through the same +0x1fc callback as the clear
    /// routine. Later entries then shift down by 8 bytes, the end word drops by 8, and the vacated
    /// last slot is zeroed. A key that is absent leaves the array unchanged, though the two
    /// bracketing calls still run.
    /// </summary>
    public static unsafe void sub_0033F358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033F358, ctx, ram)) return;

        // Opens a 96-byte frame saving $16 to $19 and $31. $18 holds the object and $19 the key
        // for the whole routine.
        ctx->SetS32(29, ctx->GetS32(29) + -96)  /* addiu $29, $29, -0x60 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(16))  /* sq $16, 0x50($29) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(18))  /* sq $18, 0x30($29) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(19))  /* sq $19, 0x20($29) */;
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0))  /* or $18, $4, $0 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(17))  /* sq $17, 0x40($29) */;
        ctx->SetS32(6, ctx->GetS32(18) + 16)  /* addiu $6, $18, 0x10 */;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(31))  /* sd $31, 0x10($29) */;
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0))  /* or $19, $5, $0 */;
        // The key was copied out of $5 into $19 just above, so $5 can now take -1 for the opening
        // call.
        ctx->SetS32(5, unchecked((int)-65536))  /* lui $5, 0xffff */;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000010u))  /* lw $3, 0x10($18) */;
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul)  /* ori $5, $5, 0xffff */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6))  /* sw $6, 0x0($29) */;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u))  /* lh $4, 0x10($3) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u))  /* lw $2, 0x14($3) */;
        {
            uint _target = ctx->GetU32(2); // jalr $2
            ctx->SetU64(31, 0x0033f39cul) /* addu $31, $0, 0x33f39c */;
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)) // (branch delay slot)
            ;
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)))  /* lw $16, 0x0($18) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u))  /* lw $2, 0x4($18) */;
        // $4 serves as the removed flag: it is 0 until an entry is taken out and then 1, which
        // ends the scan after the first match.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0))  /* or $4, $0, $0 */;
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))  /* lw $2, 0x0($16) */;
            while (true)
            {
                // $17 is the next entry's address. It is computed before any shifting, so it
                // serves both as the source of the move and as the next scan position.
                ctx->SetS32(17, ctx->GetS32(16) + 8)  /* addiu $17, $16, 0x8 */;
                // Only the key word at +0 is compared with $19; the value word plays no part in
                // the match.
                if (ctx->GetU64(19) == ctx->GetU64(2))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))  /* lw $6, 0x4($16) */;
                    // A zero value word skips the release call, but the entry is still removed.
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u))  /* lw $4, 0x4($18) */;
                    }
                    else
                    {
                        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                        {
                            // Releases the value: its object's word at +0x1fc leads to a table
                            // whose slot +8/+0xc is called with 3 in $5, as in the clear routine.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(0))  /* sw $0, 0x4($16) */;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x000001fcu))  /* lw $2, 0x1fc($6) */;
                            ctx->SetS32(5, (int)3)  /* addiu $5, $0, 0x3 */;
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000008u))  /* lh $4, 0x8($2) */;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000000cu))  /* lw $3, 0xc($2) */;
                            {
                                uint _target = ctx->GetU32(3); // jalr $3
                                ctx->SetU64(31, 0x0033f3e4ul) /* addu $31, $0, 0x33f3e4 */;
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)) // (branch delay slot)
                                ;
                                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                            }
                        }
                        // The end is re-read after the callee, so the shift and the flag both use
                        // the current end.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u))  /* lw $4, 0x4($18) */;
                    }

                    // When the removed entry is not the last one, the entries from $17 up to the
                    // end are each copied one slot lower.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(4) ? 1 : 0))  /* sltu $2, $17, $4 */;
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0))  /* or $2, $16, $0 */;
                        ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0))  /* or $3, $17, $0 */;
                        // The copy loop stops only on equality with the end, so it relies on end -
                        // $17 being a multiple of 8.
                        do
                        {
                            // The ldl/ldr and sdl/sdr pairs move one 8-byte entry without
                            // requiring either address to be 8-byte aligned.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 0x00000007u)  /* ldl $5, 0x7($3) */;
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3))  /* ldr $5, 0x0($3) */;
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 0x00000007u)  /* sdl $5, 0x7($2) */;
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2))  /* sdr $5, 0x0($2) */;
                            ctx->SetS32(3, ctx->GetS32(3) + 8)  /* addiu $3, $3, 0x8 */;
                            ctx->SetS32(2, ctx->GetS32(2) + 8)  /* addiu $2, $2, 0x8 */;
                        } while (!(ctx->GetU64(3) == ctx->GetU64(4)));
                    }

                    // Worked example: entries at 0x1000, 0x1008 and 0x1010 with end 0x1018, and a
                    // match at 0x1008. The entry at 0x1010 is copied to 0x1008, the end becomes
                    // 0x1010, and both words at 0x1010 are zeroed.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u))  /* lw $3, 0x4($18) */;
                    ctx->SetS32(4, ctx->GetS32(0) + 1)  /* addiu $4, $0, 0x1 */;
                    ctx->SetS32(2, ctx->GetS32(3) + -8)  /* addiu $2, $3, -0x8 */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000004u, ctx->GetU32(2))  /* sw $2, 0x4($18) */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004u, ctx->GetU32(0))  /* sw $0, 0x4($2) */;
                    // Old end minus 8 is the new end, so this store and the one above clear both
                    // words of the now-unused last slot.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xfffffff8u, ctx->GetU32(0))  /* sw $0, -0x8($3) */;
                }

                // The removed flag is tested before the end check, so after a removal the loop
                // exits without examining the entry that was shifted into the freed slot.
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0))  /* or $16, $17, $0 */;
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    break;
                }
                // With no match, the scan ends when the next position reaches the end. An empty
                // array never enters the loop at all.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u))  /* lw $2, 0x4($18) */;
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))  /* lw $2, 0x0($16) */;
            }
        }
        // The closing call is made whether or not an entry was removed.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))  /* lw $5, 0x0($29) */;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))  /* lw $3, 0x0($5) */;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000018u))  /* lh $4, 0x18($3) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001cu))  /* lw $2, 0x1c($3) */;
        {
            uint _target = ctx->GetU32(2); // jalr $2
            ctx->SetU64(31, 0x0033f458ul) /* addu $31, $0, 0x33f458 */;
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)) // (branch delay slot)
            ;
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        // Restores $16 to $19 and $31 from their frame slots, pops the 96-byte frame and returns
        // through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u))  /* lq $16, 0x50($29) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u))  /* lq $17, 0x40($29) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u))  /* lq $18, 0x30($29) */;
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u))  /* lq $19, 0x20($29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u))  /* ld $31, 0x10($29) */;
        ctx->SetS32(29, ctx->GetS32(29) + 96)  /* addiu $29, $29, 0x60 */;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the value for key $5 to $6 in the array of the object in $4, appending a new entry when
    /// the key is absent. An existing entry has only its value word written, and only when the
    /// value differs. The append happens in place when the end is below the reserved limit at
    /// object+8. Otherwise the object, the old end and a pointer to a stack copy of the new entry
    /// are passed to sub_00341660.
    /// </summary>
    public static unsafe void sub_0033F478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033F478, ctx, ram)) return;

        // Opens the frame. $16 holds the object, $18 the key and $17 the value. $31 goes to +0x20
        // because +0x10 to +0x17 is used for the temporary entry.
        ctx->SetS32(29, ctx->GetS32(29) + -96)  /* addiu $29, $29, -0x60 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(16))  /* sq $16, 0x50($29) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(17))  /* sq $17, 0x40($29) */;
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0))  /* or $16, $4, $0 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(18))  /* sq $18, 0x30($29) */;
        ctx->SetS32(7, ctx->GetS32(16) + 16)  /* addiu $7, $16, 0x10 */;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU64(31))  /* sd $31, 0x20($29) */;
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0))  /* or $18, $5, $0 */;
        ctx->SetS32(5, unchecked((int)-65536))  /* lui $5, 0xffff */;
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0))  /* or $17, $6, $0 */;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010u))  /* lw $3, 0x10($16) */;
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul)  /* ori $5, $5, 0xffff */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7))  /* sw $7, 0x0($29) */;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u))  /* lh $4, 0x10($3) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u))  /* lw $2, 0x14($3) */;
        {
            uint _target = ctx->GetU32(2); // jalr $2
            ctx->SetU64(31, 0x0033f4bcul) /* addu $31, $0, 0x33f4bc */;
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)) // (branch delay slot)
            ;
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))  /* lw $4, 0x4($16) */;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))  /* lw $3, 0x0($16) */;
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(3))  /* subu $2, $4, $3 */;
        // The arithmetic shift by 3 turns the byte span into an entry count; for example, start
        // 0x1000 and end 0x1018 give 0x18 >> 3 = 3. A count of zero or less skips the search and
        // goes straight to appending.
        ctx->SetS32(2, ctx->GetS32(2) >> 3)  /* sra $2, $2, 3 */;
        bool found = false;
        if (ctx->GetS64(2) > 0L)
        {
            // $3 scans from the start and becomes 0 if the end is reached without a match; that 0
            // means the key was not found.
            if (ctx->GetU64(3) == ctx->GetU64(4))
            {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0))  /* or $3, $0, $0 */;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))  /* lw $2, 0x0($3) */;
                while (!(ctx->GetU64(18) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8)  /* addiu $3, $3, 0x8 */;
                    if (ctx->GetU64(3) == ctx->GetU64(4))
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0))  /* or $3, $0, $0 */;
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))  /* lw $2, 0x0($3) */;
                }
            }

            // On a match $3 points at the entry. The value word is written only when it differs
            // from $17, so storing an equal value causes no memory write.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u))  /* lw $2, 0x4($3) */;
                if (!(ctx->GetU64(2) == ctx->GetU64(17)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetU32(17))  /* sw $17, 0x4($3) */;
                }
                found = true;
            }
        }

        if (!found)
        {
            // The new entry is built at sp+0x10, with the key at +0x10 and the value at +0x14.
            // Zero is written first and then replaced by $17 when $17 is nonzero, so the word ends
            // equal to $17 either way.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU32(18))  /* sw $18, 0x10($29) */;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetU32(0))  /* sw $0, 0x14($29) */;
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetU32(17))  /* sw $17, 0x14($29) */;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))  /* lw $5, 0x4($16) */;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u))  /* lw $2, 0x8($16) */;
            // The unsigned compare end < reserved limit decides whether another entry fits in
            // place.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0))  /* sltu $2, $5, $2 */;
            ctx->SetS32(6, ctx->GetS32(29) + 16)  /* addiu $6, $29, 0x10 */;
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The end advances by 8 first, and then the 8 bytes at sp+0x10 are copied to the
                // old end in $5 using unaligned double-word load and store pairs.
                ctx->SetS32(2, ctx->GetS32(5) + 8)  /* addiu $2, $5, 0x8 */;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(2))  /* sw $2, 0x4($16) */;
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000017u)  /* ldl $2, 0x17($29) */;
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000010u)  /* ldr $2, 0x10($29) */;
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0x00000007u)  /* sdl $2, 0x7($5) */;
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5))  /* sdr $2, 0x0($5) */;
            }
            else
            {
                // $31 is set to the guest return address, as a jal would set it. The arguments are
                // the object in $4, the old end in $5 and the temporary entry's address sp+0x10 in
                // $6.
                ctx->SetU64(31, 0x0033f588ul) /* addu $31, $0, 0x33f588 */;
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))  /* or $4, $16, $0 */;
                sub_00341660(ctx, ram);
            }
            // The temporary entry is cleared after either append path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetU32(0))  /* sw $0, 0x14($29) */;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU32(0))  /* sw $0, 0x10($29) */;
        }
        // The closing call through slot +0x18/+0x1c is reached on every path, found or not.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))  /* lw $5, 0x0($29) */;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))  /* lw $3, 0x0($5) */;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000018u))  /* lh $4, 0x18($3) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001cu))  /* lw $2, 0x1c($3) */;
        {
            uint _target = ctx->GetU32(2); // jalr $2
            ctx->SetU64(31, 0x0033f5a8ul) /* addu $31, $0, 0x33f5a8 */;
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)) // (branch delay slot)
            ;
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        // Restores $16 to $18 and $31 from the frame, pops 96 bytes and returns through
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u))  /* lq $16, 0x50($29) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u))  /* lq $17, 0x40($29) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u))  /* lq $18, 0x30($29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020u))  /* ld $31, 0x20($29) */;
        ctx->SetS32(29, ctx->GetS32(29) + 96)  /* addiu $29, $29, 0x60 */;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
