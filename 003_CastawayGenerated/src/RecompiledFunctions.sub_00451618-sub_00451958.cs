/*
 * Five routines work on an emulated CPU state (ctx) and a flat RAM buffer (ram). Each one first
 * lets RuntimeDispatcher.CheckEntry end it early. Otherwise it builds its own stack frame in ram
 * and saves the callee-saved registers it uses, restores both before passing $31 to
 * RuntimeDispatcher.OnReturn, and returns its result in $2. Several routines call through a
 * per-object table: the object's first word points at entries that pair a signed 16-bit pointer
 * adjustment with a function address, and RuntimeDispatcher.CallIndirect runs that function.
 * sub_004517A0 and sub_00451880 search a node list kept in the sub-object at +84, bracketed by
 * that sub-object's +16/+20 and +24/+28 entries. sub_00451618 and sub_00451958 test the +40/+44
 * entry and, on a zero result, fill a block from sub_003C03B0(44) and hand it to sub_0043EA10 with
 * object+84.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions translated from MIPS assembly.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Address: 0x00451618</summary>
    public static void sub_00451618(CpuContext* ctx, byte* ram)
    {
        // Dispatch: check if we should call a recompiled version of this function
        if (RuntimeDispatcher.CheckEntry(0x00451618u, ctx, ram)) return;

        // Reserves a 64-byte frame. Bytes 48..63 hold the full 128-bit $16 and bytes 32..39 hold
        // $31. Bytes 0..31 are a local area whose address ($29) is passed to the sub_003E1xxx
        // calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16, 48($29) [quadword]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31)); // sd $31, 32($29) [doubleword]
        // $16 keeps the incoming object pointer across every call below; adding $0, which always
        // reads zero, is how a plain register copy is expressed.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        // The object's first word is a table pointer; the entry at +40 is a signed 16-bit
        // adjustment, sign-extended through short, and +44 is the function address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
        ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u)); // lh $4, 40($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)); // lw $2, 44($3)
        // The target is captured from $2 before the link and argument writes, so the call goes to
        // the address read from the table.
        uint target_22 = ctx->GetU32(2);
        // 4527676 is 0x0045163C, 36 bytes past this routine's entry 0x00451618, the resume point
        // inside this routine; the argument write that follows still happens before the call.
        ctx->SetU64(31, 4527676); // jal (jump and link)
        // The callee receives the object pointer shifted by the table's adjustment; e.g. object
        // 0x00100000 with adjustment -8 gives 0x000FFFF8.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(target_22, ctx, ram);
        // A nonzero result skips the whole setup sequence, and that $2 is left as this routine's
        // result.
        bool branch_28 = ctx->GetU64(2) == ctx->GetU64(0); // beq (not taken)
        if (!branch_28)
        {
            // Only $16 needs restoring in this branch; $31 and $29 are restored on the shared exit
            // path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29) [quadword]
        }
        else
        {
            // The local area at $29 is the first argument to each of the next five sub_003E1xxx
            // calls, and it stays valid for all of them because the frame is popped only at the
            // exit.
            ctx->SetU64(31, 4527692); // jal (jump and link)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
            sub_003E1D90(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
            ctx->SetS32(5, 1); // addiu $5, $zero, 1
            ctx->SetU64(31, 4527708); // jal (jump and link)
            // $5 = 1 and $6 = 0 are the remaining arguments to sub_003E1E38; all three are in
            // place before the call runs.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $6, $0
            sub_003E1E38(ctx, ram);
            ctx->SetU64(31, 4527716); // jal (jump and link)
            ctx->SetS32(4, 44); // addiu $4, $zero, 44
            // The $2 returned here is used as the base address for the field stores below.
            sub_003C03B0(ctx, ram);
            // lui -1 gives 0xFFFF0000, sign-extended, and ori 0xFFFF fills the low half, so $3
            // becomes -1 with all bits set.
            ctx->SetS32(3, -65536); // lui $3, -0x1
            // $7 = 1 and $6 = 1 each do two jobs: $7 is stored into three block fields, and both
            // are still in place as the third and fourth arguments to sub_0043EA10.
            ctx->SetS32(7, 1); // addiu $7, $zero, 1
            ctx->SetU64(3, ctx->GetU64(3) | 65535); // ori
            ctx->SetS32(6, 1); // addiu $6, $zero, 1
            // Block layout filled here: +0 = 1, +4..+24 = 0, +28 = address of this frame's local
            // area, +32 = 1, +36 = 1, +40 = -1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(3)); // sw $3, 40($2) [word]
            // $4 = object + 84 is the first argument to sub_0043EA10, and $5 receives the block.
            ctx->SetS32(4, ctx->GetS32(16) + 84); // addiu $4, $16, 84
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(7)); // sw $7, 0($2) [word]
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move $5, $2
            // The address stored here points into this routine's own frame, so it is only
            // meaningful until the frame is released at the exit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(29)); // sw $29, 28($2) [word]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(7)); // sw $7, 32($2) [word]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(7)); // sw $7, 36($2) [word]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0)); // sw $0, 4($2) [word]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0)); // sw $0, 8($2) [word]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0)); // sw $0, 12($2) [word]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0)); // sw $0, 16($2) [word]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0)); // sw $0, 20($2) [word]
            ctx->SetU64(31, 4527788); // jal (jump and link)
            // This last zero store lands after the link write but before sub_0043EA10 runs, so the
            // block is complete when the callee reads it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0)); // sw $0, 24($2) [word]
            sub_0043EA10(ctx, ram);
            ctx->SetS32(5, -65536); // lui $5, -0x1
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
            ctx->SetU64(31, 4527804); // jal (jump and link)
            // $5 becomes -1, built the same way as above, and is passed with the local area as the
            // second argument.
            ctx->SetU64(5, ctx->GetU64(5) | 65535); // ori
            sub_003E1ED0(ctx, ram);
            ctx->SetU64(31, 4527812); // jal (jump and link)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
            sub_003E1EA0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
            ctx->SetU64(31, 4527824); // jal (jump and link)
            // 2 is the second argument of the final call on the local area.
            ctx->SetS32(5, 2); // addiu $5, $zero, 2
            sub_003E1DD8(ctx, ram);
            // Restoring $16 here mirrors the other branch, so both reach the shared exit in the
            // same register state.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29) [quadword]
        }
        // $31 is reloaded before the frame is popped because its slot lies inside the frame;
        // OnReturn then receives the restored return address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u)); // ld $31, 32($29) [doubleword]
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Address: 0x004516E0</summary>
    public static void sub_004516E0(CpuContext* ctx, byte* ram)
    {
        // Dispatch: check if we should call a recompiled version of this function
        if (RuntimeDispatcher.CheckEntry(0x004516E0u, ctx, ram)) return;

        // 80-byte frame: $16 at 64 and $17 at 48 (128-bit each), $31 at 32, a saved pointer at 0,
        // and a 16-byte local at 16..31 used by the helper calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu $29, $29, -80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq $16, 64($29) [quadword]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq $17, 48($29) [quadword]
        // $16 keeps the second argument, the item being linked, and $17 keeps the first, the
        // owning object, across the calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move $16, $5
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31)); // sd $31, 32($29) [doubleword]
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move $17, $4
        // obj+60 is also stored at sp+0 because $6 does not survive the calls; it is reloaded
        // there for the closing table call.
        ctx->SetS32(6, ctx->GetS32(17) + 60); // addiu $6, $17, 60
        // $5 = -1 (0xFFFF0000 | 0xFFFF) is the second argument of the opening table call.
        ctx->SetS32(5, -65536); // lui $5, -0x1
        // The sub-object at obj+60 has its table at its first word; entry +16/+20 is called first
        // and entry +24/+28 last, so the list update and the helper calls run between them.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u)); // lw $3, 60($17)
        ctx->SetU64(5, ctx->GetU64(5) | 65535); // ori
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6)); // sw $6, 0($29) [word]
        ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh $4, 16($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw $2, 20($3)
        uint target_29 = ctx->GetU32(2);
        ctx->SetU64(31, 4527900); // jal (jump and link)
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $4, $6, $4
        RuntimeDispatcher.CallIndirect(target_29, ctx, ram);
        // $3 = obj+40 addresses a pair of words: obj+40 holds the first item and obj+44 the last
        // item.
        ctx->SetS32(3, ctx->GetS32(17) + 40); // addiu $3, $17, 40
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lw $2, 4($3)
        // The new item's +3324 field receives the old last item, which is zero when the list was
        // empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3324u, ctx->GetU32(2)); // sw $2, 3324($16) [word]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lw $2, 4($3)
        // Branch-likely: the store to obj+40 runs only when the list was empty, making the item
        // first; otherwise the old last item's +3328 field is pointed at the new item.
        bool branch_43 = ctx->GetU64(2) == ctx->GetU64(0); // beql (not taken) [branch-likely]
        if (!branch_43)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 3328u, ctx->GetU32(16)); // sw $16, 3328($2) [word]
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(16)); // sw $16, 40($17) [word]
        }
        // The item's +3328 is cleared and obj+44 is pointed at it, so it is now last; e.g. a list
        // holding A, after appending B: A+3328 = B, B+3324 = A, B+3328 = 0, obj+44 = B.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3328u, ctx->GetU32(0)); // sw $0, 3328($16) [word]
        ctx->SetS32(4, ctx->GetS32(29) + 16); // addiu $4, $29, 16
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(16)); // sw $16, 4($3) [word]
        ctx->SetU64(31, 4527948); // jal (jump and link)
        // $5 = the item's word at +56; together with the local at sp+16 it forms the arguments to
        // sub_003DE540.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)); // lw $5, 56($16)
        sub_003DE540(ctx, ram);
        // $16 now holds the local's address; the item pointer is no longer needed once it is
        // linked.
        ctx->SetS32(16, ctx->GetS32(29) + 16); // addiu $16, $29, 16
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $4, $17
        ctx->SetU64(31, 4527964); // jal (jump and link)
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $5, $16
        sub_004522B0(ctx, ram);
        // $5 is the local's first word as it stands after the two previous calls, passed with the
        // local to sub_003DE4A8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $5, 16($29)
        // The result of sub_004522B0(object, local) is parked in $17 because it becomes this
        // routine's return value.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // move $17, $2
        ctx->SetU64(31, 4527980); // jal (jump and link)
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $4, $16
        sub_003DE4A8(ctx, ram);
        // Reloads the saved obj+60 and calls its table entry +24/+28, adjusted the same way as the
        // opening call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $3, 0($5)
        ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $4, 24($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $2, 28($3)
        uint target_69 = ctx->GetU32(2);
        ctx->SetU64(31, 4528004); // jal (jump and link)
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
        RuntimeDispatcher.CallIndirect(target_69, ctx, ram);
        // Returns the sub_004522B0 result in $2.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // move $2, $17
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $16, 64($29) [quadword]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $17, 48($29) [quadword]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u)); // ld $31, 32($29) [doubleword]
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $29, $29, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Address: 0x004517A0</summary>
    public static void sub_004517A0(CpuContext* ctx, byte* ram)
    {
        // Dispatch: check if we should call a recompiled version of this function
        if (RuntimeDispatcher.CheckEntry(0x004517A0u, ctx, ram)) return;

        // 64-byte frame saving $16, $17 and $18 (128-bit each) and $31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16, 48($29) [quadword]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17, 32($29) [quadword]
        // $16 = obj+84, the sub-object whose table calls bracket the search and whose own +84 word
        // starts the node list.
        ctx->SetS32(16, ctx->GetS32(4) + 84); // addiu $16, $4, 84
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18, 16($29) [quadword]
        // $18 and $17 keep the second and third arguments, the values matched at entry +4 and +8,
        // because $5 is reused below for -1 and then the constant 3.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // move $17, $6
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move $18, $5
        // A zero second argument returns 0 without touching the sub-object.
        bool branch_12 = ctx->GetU64(18) == ctx->GetU64(0); // beq (not taken)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29) [doubleword]
        if (!branch_12)
        {
            // A zero third argument also returns 0, again without any calls.
            bool branch_14 = !(ctx->GetU64(17) == ctx->GetU64(0)); // bne (not taken)
            if (!branch_14)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
            }
            else
            {
                // Opening call: table entry +16/+20 of the sub-object, with $5 = -1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $3, 84($4)
                ctx->SetS32(5, -65536); // lui $5, -0x1
                ctx->SetU64(5, ctx->GetU64(5) | 65535); // ori
                ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh $4, 16($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw $2, 20($3)
                uint target_84 = ctx->GetU32(2);
                ctx->SetU64(31, 4528136); // jal (jump and link)
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(target_84, ctx, ram);
                // The list head is read at obj+84+84; an empty list (zero) skips the loop and
                // reports not found.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u)); // lw $4, 84($16)
                bool branch_96 = ctx->GetU64(4) == ctx->GetU64(0); // beq (not taken)
                // 3 is the value an entry's +0 word must equal to match.
                ctx->SetS32(5, 3); // addiu $5, $zero, 3
                bool found_entry = false;
                if (!branch_96)
                {
                    // Each node holds an entry pointer at +0 and the next node at +8; a node whose
                    // entry pointer is zero is passed over.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $3, 0($4)
                    while (true)
                    {
                        bool branch_100 = ctx->GetU64(3) == ctx->GetU64(0); // beq
                        if (branch_100)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                        }
                        else
                        {
                            // An entry matches only if its words at +0, +4 and +8 equal 3, the
                            // second argument and the third argument; e.g. {3, 5, 7} matches
                            // arguments 5 and 7, while {3, 5, 8} moves on to the next node.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $2, 0($3)
                            bool branch_103 = !(ctx->GetU64(2) == ctx->GetU64(5)); // bne
                            if (branch_103)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lw $2, 4($3)
                                bool branch_105 = !(ctx->GetU64(2) == ctx->GetU64(18)); // bne
                                if (branch_105)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)); // lw $2, 8($3)
                                    bool branch_108 = ctx->GetU64(2) == ctx->GetU64(17); // beq
                                    if (branch_108)
                                    {
                                        // A match clears the entry's +0 word, so it no longer
                                        // equals 3 and cannot match again; the search stops at the
                                        // first match.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0)); // sw $0, 0($3)
                                        found_entry = true;
                                        break;
                                    }
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                                }
                            }
                        }
                        // A zero next pointer ends the walk with found_entry still false.
                        if (ctx->GetU64(4) == ctx->GetU64(0)) break; // beq
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $3, 0($4)
                    }
                }
                // Both outcomes make the same closing call on table entry +24/+28; only $2
                // differs, 1 if an entry was cleared and 0 otherwise.
                if (found_entry)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $4, 24($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $2, 28($3)
                    uint target_74 = ctx->GetU32(2);
                    ctx->SetU64(31, 4528104); // jal (jump and link)
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                    RuntimeDispatcher.CallIndirect(target_74, ctx, ram);
                    ctx->SetS32(2, 1); // addiu $2, $zero, 1
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $4, 24($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $2, 28($3)
                    uint target_123 = ctx->GetU32(2);
                    ctx->SetU64(31, 4528228); // jal (jump and link)
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                    RuntimeDispatcher.CallIndirect(target_123, ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
                }
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        }
        // Restores $16–$18 and $31 from the frame before popping its 64 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29) [quadword]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17, 32($29) [quadword]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18, 16($29) [quadword]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29) [doubleword]
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Address: 0x00451880</summary>
    public static void sub_00451880(CpuContext* ctx, byte* ram)
    {
        // Dispatch: check if we should call a recompiled version of this function
        if (RuntimeDispatcher.CheckEntry(0x00451880u, ctx, ram)) return;

        // Same 64-byte frame layout as sub_004517A0.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16, 48($29) [quadword]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17, 32($29) [quadword]
        ctx->SetS32(16, ctx->GetS32(4) + 84); // addiu $16, $4, 84
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18, 16($29) [quadword]
        // $17 and $18 keep the second and third arguments. Only the second is tested for zero, so
        // a zero third argument still runs the search and can match an entry whose +8 word is
        // zero.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move $17, $5
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29) [doubleword]
        bool branch_9 = !(ctx->GetU64(17) == ctx->GetU64(0)); // bne (not taken)
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // move $18, $6
        if (!branch_9)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        }
        else
        {
            // Opening call on table entry +16/+20 of obj+84 with $5 = -1, as in sub_004517A0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $3, 84($4)
            ctx->SetS32(5, -65536); // lui $5, -0x1
            ctx->SetU64(5, ctx->GetU64(5) | 65535); // ori
            ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh $4, 16($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw $2, 20($3)
            uint target_46 = ctx->GetU32(2);
            ctx->SetU64(31, 4528352); // jal (jump and link)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
            RuntimeDispatcher.CallIndirect(target_46, ctx, ram);
            // Same list walk: head at obj+168, entry at node +0, next at node +8, matching 3, the
            // second argument and the third argument.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u)); // lw $4, 84($16)
            bool branch_58 = ctx->GetU64(4) == ctx->GetU64(0); // beq (not taken)
            ctx->SetS32(5, 3); // addiu $5, $zero, 3
            bool found_entry = false;
            if (!branch_58)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $3, 0($4)
                while (true)
                {
                    bool branch_62 = ctx->GetU64(3) == ctx->GetU64(0); // beq
                    if (branch_62)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $2, 0($3)
                        bool branch_65 = !(ctx->GetU64(2) == ctx->GetU64(5)); // bne
                        if (branch_65)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lw $2, 4($3)
                            bool branch_67 = !(ctx->GetU64(2) == ctx->GetU64(17)); // bne
                            if (branch_67)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)); // lw $2, 8($3)
                                bool branch_70 = ctx->GetU64(2) == ctx->GetU64(18); // beq
                                if (branch_70)
                                {
                                    // The matching entry is left unchanged; $3 is loaded here with
                                    // the sub-object's table pointer for the closing call.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
                                    found_entry = true;
                                    break;
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $4, 8($4)
                            }
                        }
                    }
                    if (ctx->GetU64(4) == ctx->GetU64(0)) break; // beq
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $3, 0($4)
                }
            }
            // Returns 1 if a matching entry exists and 0 otherwise, after the same closing +24/+28
            // call.
            if (found_entry)
            {
                ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $4, 24($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $2, 28($3)
                uint target_36 = ctx->GetU32(2);
                ctx->SetU64(31, 4528316); // jal (jump and link)
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(target_36, ctx, ram);
                ctx->SetS32(2, 1); // addiu $2, $zero, 1
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
                ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $4, 24($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $2, 28($3)
                uint target_85 = ctx->GetU32(2);
                ctx->SetU64(31, 4528444); // jal (jump and link)
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(target_85, ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29) [quadword]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17, 32($29) [quadword]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18, 16($29) [quadword]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29) [doubleword]
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Address: 0x00451958</summary>
    public static void sub_00451958(CpuContext* ctx, byte* ram)
    {
        // Dispatch: check if we should call a recompiled version of this function
        if (RuntimeDispatcher.CheckEntry(0x00451958u, ctx, ram)) return;

        // 64-byte frame saving $16, $17 and $18 (128-bit each) and $31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16, 48($29) [quadword]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17, 32($29) [quadword]
        // $16 = object, $18 = second argument, $17 = third argument; a zero in either argument
        // skips all work.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18, 16($29) [quadword]
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // move $17, $6
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move $18, $5
        bool branch_11 = ctx->GetU64(18) == ctx->GetU64(0); // beq (not taken)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29) [doubleword]
        // On the skip paths $2 is not written, so the caller sees whatever $2 held on entry.
        if (!branch_11)
        {
            bool branch_13 = ctx->GetU64(17) == ctx->GetU64(0); // beq (not taken)
            if (!branch_13)
            {
                // Same +40/+44 table call as in sub_00451618, made on the object itself.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
                ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u)); // lh $4, 40($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)); // lw $2, 44($3)
                uint target_28 = ctx->GetU32(2);
                ctx->SetU64(31, 4528536); // jal (jump and link)
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(target_28, ctx, ram);
                bool branch_34 = ctx->GetU64(2) == ctx->GetU64(0); // beq (not taken)
                // $4 = second argument is set before the test, so the nonzero path passes it
                // straight to sub_0040DD78.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
                if (!branch_34)
                {
                    // Nonzero result: calls sub_0040DD78 with the second argument, the third
                    // argument and 1.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
                    ctx->SetU64(31, 4528556); // jal (jump and link)
                    ctx->SetS32(6, 1); // addiu $6, $zero, 1
                    sub_0040DD78(ctx, ram);
                }
                else
                {
                    // Zero result: takes a block from sub_003C03B0(44) and fills it before passing
                    // it on.
                    ctx->SetU64(31, 4528572); // jal (jump and link)
                    ctx->SetS32(4, 44); // addiu $4, $zero, 44
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(4, 1); // addiu $4, $zero, 1
                    ctx->SetS32(5, 4); // addiu $5, $zero, 4
                    ctx->SetS32(3, -65536); // lui $3, -0x1
                    // Block layout: +0 = 4, +4 = second argument, +8 = third argument, +12..+24 =
                    // 0, +32 = 0, +36 = 1, +40 = -1; +28 is not written on this path.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(4)); // sw $4, 36($2) [word]
                    ctx->SetU64(3, ctx->GetU64(3) | 65535); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5)); // sw $5, 0($2) [word]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(3)); // sw $3, 40($2) [word]
                    // sub_0043EA10 receives object + 84, the block and 1, as in the setup path of
                    // sub_00451618.
                    ctx->SetS32(4, ctx->GetS32(16) + 84); // addiu $4, $16, 84
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move $5, $2
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(17)); // sw $17, 8($2) [word]
                    ctx->SetS32(6, 1); // addiu $6, $zero, 1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(18)); // sw $18, 4($2) [word]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0)); // sw $0, 24($2) [word]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0)); // sw $0, 12($2) [word]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0)); // sw $0, 16($2) [word]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0)); // sw $0, 20($2) [word]
                    ctx->SetU64(31, 4528644); // jal (jump and link)
                    // This final zero store completes before sub_0043EA10 runs.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(0)); // sw $0, 32($2) [word]
                    sub_0043EA10(ctx, ram);
                }
            }
        }
        // Restores $16–$18 and $31, then pops the frame and returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29) [quadword]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17, 32($29) [quadword]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18, 16($29) [quadword]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29) [doubleword]
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
