/*
 * Three routines work on guest registers in ctx and guest memory in ram. Each one reserves a stack
 * frame through register 29, saves the registers it changes, leaves its result in register 2 and
 * passes the restored register 31 to RuntimeDispatcher.OnReturn. sub_001F53F8 scans an array of
 * 24-byte entries, bounded by the begin and end words of the header in register 4, for one whose
 * word at offset 16 equals register 5. When register 6 is non-zero and nothing matches, it appends
 * a zeroed entry holding that key. sub_001F5510 uses that find-or-append to reach an entry,
 * appends an 88-byte element to the array whose begin, end and capacity words start that entry,
 * and returns the new element. sub_001F5270 maps a selector in register 4 to a signed 16-bit value
 * and returns 0 for selectors outside 0 to 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Resolves the selector in register 4 to a sign-extended halfword in register 2. If the word
    /// at a fixed address is 1 and the halfword 4 bytes past it is not -1, the result is that
    /// halfword plus the selector. If the word is 1 and the halfword is -1, the result is 0. For
    /// any other word, the result is the selector's entry in a fixed table of halfwords.
    /// </summary>
    public static unsafe void sub_001F5270(CpuContext* ctx, byte* ram) {
        // Function: sub_001F5270
        if (RuntimeDispatcher.CheckEntry(2052720u, ctx, ram)) return;
        // Reserves 48 bytes: the 128-bit register 16 is saved at offset 32 and register 31 at 16,
        // while offsets 0, 4 and 8 act as three local words.
        ctx->SetS32(29,ctx->GetS32(29) + -48);
        ctx->SetS32(2,4784128); // lui $2, 0x49
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2,ctx->GetS32(2) + 9416); // addiu $2, $2, 9416
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(3,1); // addiu $3, $0, 1
        // Reads the word 8 bytes past the fixed base and then moves register 2 onto that same
        // word, so the flag and the record probed later share one address.
        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(2,ctx->GetS32(2) + 8); // addiu $2, $2, 8
        // Only a flag of exactly 1 keeps the flag copy and the record address in locals 0 and 8;
        // any other value, including 0, clears both, which sends the later lookup to the fixed
        // table.
        var beq_cond = (ctx->GetU64(5) == ctx->GetU64(3)); // beq $5, $3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU64(0)); // sw $0, 4($29)
        if (beq_cond) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(5)); // sw $5, 0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(2)); // sw $2, 8($29)
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU64(0)); // sw $0, 0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU64(0)); // sw $0, 8($29)
        }
        ctx->SetS32(2,1); // addiu $2, $0, 1
        var beq_cond_1 = (ctx->GetU64(4) == ctx->GetU64(2)); // beq $4, $2
        // Register 16 starts at 0, which is the result returned when the selector is rejected.
        ctx->SetU64(16,ctx->GetU64(0) + ctx->GetU64(0)); // addu $16, $0, $0
        var slotOffset = 1;
        var skipLookup = false;
        // Selector dispatch: 1, 2 and 0 become slot offsets 1, 2 and 0. Any other value clears
        // local 0 and skips the lookup. For example, 5 fails slti (5 < 2 is false) and then fails
        // the comparison with 2, and -1 passes slti but is not 0.
        if (!beq_cond_1) {
            ctx->SetU64(2,(ulong)(ctx->GetS64(4) < 2L ? 1 : 0)); // slti $2, $4, 2
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2,2); // addiu $2, $0, 2
                var beq_cond_2 = (ctx->GetU64(4) == ctx->GetU64(2)); // beq $4, $2
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw $5, 4($29)
                if (beq_cond_2) {
                    slotOffset = 2;
                } else {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU64(0)); // sw $0, 0($29)
                    skipLookup = true;
                }
            } else {
                var beq_cond_3 = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw $5, 4($29)
                if (beq_cond_3) {
                    slotOffset = 0;
                } else {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU64(0)); // sw $0, 0($29)
                    skipLookup = true;
                }
            }
        }
        if (!skipLookup) {
            // Local 8 is non-zero only when the flag was 1, so the halfword probe runs only in
            // that case.
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw $4, 8($29)
            var beq_cond_4 = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
            ctx->SetU64(5,ctx->GetU64(29) + ctx->GetU64(0)); // addu $5, $29, $0
            var haveIndex = false;
            if (!beq_cond_4) {
                ctx->SetS32(3,(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u)); // lh $3, 4($4)
                ctx->SetS32(2,-1); // addiu $2, $0, -1
                // The signed read is compared with -1 while the unsigned read of the same halfword
                // supplies the value, so a stored 0xFFFF counts as absent; halfword 10 with
                // selector 2 gives 12.
                var beq_cond_5 = (ctx->GetU64(3) == ctx->GetU64(2)); // beq $3, $2
                ctx->SetZ32(4,(uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u)); // lhu $4, 4($4)
                if (!beq_cond_5) {
                    if (slotOffset == 0) {
                        ctx->SetU64(2,ctx->GetU64(4) + ctx->GetU64(0));
                    } else {
                        ctx->SetS32(2,ctx->GetS32(4) + slotOffset);
                    }
                    haveIndex = true;
                }
            }
            // Fallback: register 5 points at local 0, the flag copy. A non-zero copy (flag 1 but
            // halfword -1) yields 0, and a zero copy reads the table at a fixed address, two bytes
            // per selector.
            if (!haveIndex) {
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u)); // lw $2, 0($5)
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetU64(2,ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
                } else {
                    ctx->SetS32(2,4980736); // lui $2, 0x4c
                    ctx->SetZ32(2,(uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294953272u + (uint)(slotOffset * 2)));
                }
            }
            // Shifting left and then arithmetically right by 16 sign-extends the low halfword into
            // register 16. A sum past 16 bits wraps: 0x7FFF plus 2 becomes 0x8001, which returns
            // -32767.
            ctx->SetS32(2,(int)((uint)ctx->GetU32(2) << 16)); // sll $2, $2, 16
            ctx->SetS32(16,ctx->GetS32(2) >> 16); // sra $16, $2, 16
            // Register 5 is reloaded from local 4 so the dispatch below tests the same word on
            // every path; local 0 is cleared.
            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw $5, 4($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU64(0)); // sw $0, 0($29)
        }
        // When local 4 holds a non-zero object pointer, its first word points at a table. The
        // table's signed halfword at 24 is added to the object pointer passed in register 4, and
        // its word at 28 is the target given to CallIndirect. Local 4 is cleared afterwards.
        var beq_cond_6 = (ctx->GetU64(5) == ctx->GetU64(0)); // beq $5, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU64(0)); // sw $0, 8($29)
        if (!beq_cond_6) {
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u)); // lw $3, 0($5)
            ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $4, 24($3)
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $2, 28($3)
            var jalr_target = (uint)(ctx->GetU32(2)); // jalr $31, $2
            // Register 31 is set to the address that follows the call site before dispatch, so the
            // callee has a return address.
            ctx->SetU64(31,2053056ul); // addiu $31, $0, 0x1f5400
            ctx->SetS32(4,ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU64(0)); // sw $0, 4($29)
        }
        // The same table-driven call repeats for whatever local 4 holds now. Register 2 is then
        // copied from register 16 again, because the callee may leave its own value in register 2.
        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw $5, 4($29)
        var beq_cond_8 = (ctx->GetU64(5) == ctx->GetU64(0)); // beq $5, $0
        ctx->SetU64(2,ctx->GetU64(16) + ctx->GetU64(0)); // addu $2, $16, $0
        if (!beq_cond_8) {
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u)); // lw $3, 0($5)
            ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh $4, 24($3)
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw $2, 28($3)
            var jalr_target_1 = (uint)(ctx->GetU32(2)); // jalr $31, $2
            ctx->SetU64(31,2053092ul); // addiu $31, $0, 0x1f5424
            ctx->SetS32(4,ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(jalr_target_1, ctx, ram);
            ctx->SetU64(2,ctx->GetU64(16) + ctx->GetU64(0)); // addu $2, $16, $0
        }
        // Restores register 31 and the full 128-bit register 16 from the frame before releasing
        // the 48 bytes.
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld $31, 16($29)
        ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 32($29)
        ctx->SetS32(29,ctx->GetS32(29) + 48); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Find-or-append over 24-byte entries described by the header in register 4: word 0 is begin,
    /// word 4 is end and word 8 is capacity end. It returns the matching entry, or end on a miss
    /// when register 6 is 0, or the newly appended entry.
    /// </summary>
    public static unsafe void sub_001F53F8(CpuContext* ctx, byte* ram) {
        // Function: sub_001F53F8
        if (RuntimeDispatcher.CheckEntry(2053112u, ctx, ram)) return;
        ctx->SetS32(29,ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The header pointer is kept in register 16, whose caller value was saved at 64 and is
        // restored on every exit path.
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0)); // daddu $16, $4, $0
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw $3, 4($16)
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)); // lw $4, 0($16)
        // Linear scan from begin, stepping 24 bytes, that stops at the first entry whose word at
        // 16 equals register 5, so with duplicate keys the earliest entry wins. An empty array
        // (begin equals end) stops at once, with register 4 at end.
        while (true) {
            var beq_cond = (ctx->GetU64(4) == ctx->GetU64(3)); // beq $4, $3
            if (beq_cond) break;
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)); // lw $2, 16($4)
            var beq_cond_1 = (ctx->GetU64(2) == ctx->GetU64(5)); // beq $2, $5
            if (beq_cond_1) break;
            ctx->SetS32(4,(int)((int)(ctx->GetS32(4) + 24))); // addiu $4, $4, 24
        }
        // Lookup-only calls (register 6 is 0) return register 4 unchanged, which equals end on a
        // miss.
        var beql_cond = (ctx->GetU64(6) == ctx->GetU64(0)); // beql $6, $0
        if (beql_cond) {
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $16, 64($29)
        } else {
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw $2, 4($16)
            // A hit returns the found entry without changing the array; only a miss, where
            // register 4 still equals end, goes on to insertion.
            var bnel_cond_1 = (ctx->GetU64(4) != ctx->GetU64(2)); // bnel $4, $2
            if (bnel_cond_1) {
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $16, 64($29)
            } else {
                // Builds a 24-byte temporary at the frame bottom in the entry layout, with words
                // 0, 4, 8 and 20 zeroed and the key at 16; word 12 is not written.
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lw $2, 8($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, (uint)ctx->GetU32(5)); // sw $5, 16($29)
                ctx->SetU64(2,(ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0)); // sltu $2, $4, $2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU64(0)); // sw $0, 0($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU64(0)); // sw $0, 4($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU64(0)); // sw $0, 8($29)
                var beq_cond_3 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, (uint)ctx->GetU64(0)); // sw $0, 20($29)
                // With spare capacity (end below capacity end), the stored end moves forward 24
                // bytes before sub_0024C3C8 receives the old end slot and the temporary. Otherwise
                // sub_0023F720 receives the header, the insert position (end) and the temporary.
                if (!beq_cond_3) {
                    ctx->SetS32(2,ctx->GetS32(4) + 24); // addiu $2, $4, 24
                    ctx->SetU64(5,ctx->GetU64(29) + ctx->GetU64(0)); // daddu $5, $29, $0
                    ctx->SetU64(31,2053228ul); // addiu $31, $0, 0x1f546c
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)ctx->GetU32(2)); // sw $2, 4($16)
                    sub_0024C3C8(ctx, ram);
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)); // lw $3, 0($29)
                } else {
                    ctx->SetU64(5,ctx->GetU64(4) + ctx->GetU64(0)); // daddu $5, $4, $0
                    ctx->SetU64(6,ctx->GetU64(29) + ctx->GetU64(0)); // daddu $6, $29, $0
                    ctx->SetU64(31,2053252ul); // addiu $31, $0, 0x1f5484
                    ctx->SetU64(4,ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                    sub_0023F720(ctx, ram);
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)); // lw $3, 0($29)
                }
                // Afterwards, words 0 and 4 of the temporary are read again. The loop steps a
                // pointer from word 0 by 88 while it stays below word 4, touching no memory, and a
                // non-zero word 0 is then passed to sub_003C0540.
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw $5, 4($29)
                ctx->SetU64(2,(ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0)); // sltu $2, $3, $5
                var beq_cond_4 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0
                ctx->SetU64(4,ctx->GetU64(29) + ctx->GetU64(0)); // addu $4, $29, $0
                if (!beq_cond_4) {
                    ctx->SetS32(3,ctx->GetS32(3) + 88); // addiu $3, $3, 88
                    bool bnel_cond_2;
                    do {
                        ctx->SetU64(2,(ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0)); // sltu $2, $3, $5
                        bnel_cond_2 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnel $2, $0
                        ctx->SetS32(3,(int)((int)(ctx->GetS32(3) + 88))); // addiu $3, $3, 88
                    } while (bnel_cond_2);
                }
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)); // lw $4, 0($4)
                var beq_cond_5 = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
                if (beq_cond_5) {
                    ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)); // lw $4, 0($16)
                } else {
                    ctx->SetU64(31,2053324ul); // addiu $31, $0, 0x1f54cc
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)); // lw $4, 0($16)
                }
                // Finds the last entry as begin + ((end - begin) / 24) * 24 - 24, dividing by a
                // multiply and a shift. For end - begin = 48, the low word of 48 * 0xAAAAAAAB is
                // 16, and 16 >> 3 = 2, so 2 * 24 = 48 and the result is begin + 24, the entry just
                // appended.
                ctx->SetS32(3,-1431699456); // lui $3, 0xaaab
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw $2, 4($16)
                ctx->SetU64(3,ctx->GetU64(3) | 43691ul); // ori $3, $3, 0xaaab
                ctx->SetS32(5,24); // addiu $5, $0, 0x18
                ctx->SetS32(2,ctx->GetS32(2) - ctx->GetS32(4)); // subu $2, $2, $4
                long mult_result = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3)); // mult $2, $2, $3
                // HI and LO receive the halves of the 64-bit product as a side effect; only the
                // low 32 bits are used next.
                ctx->LO = (ulong)(int)mult_result; ctx->HI = (ulong)(int)(mult_result >> 32);
                ctx->SetS32(2,(int)mult_result); // mult $2, $2, $3
                ctx->SetS32(2,(int)((int)(ctx->GetS32(2) >> 3))); // sra $2, $2, 3
                long mult_result_1 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(5)); // mult $3, $2, $5
                ctx->LO = (ulong)(int)mult_result_1; ctx->HI = (ulong)(int)(mult_result_1 >> 32);
                ctx->SetS32(3,(int)mult_result_1); // mult $3, $2, $5
                ctx->SetS32(2,ctx->GetS32(3) + ctx->GetS32(4)); // addu $2, $3, $4
                ctx->SetS32(4,(int)((int)(ctx->GetS32(2) + -24))); // addiu $4, $2, -24
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $16, 64($29)
            }
        }
        // Every path joins here with the result in register 4, which is copied to register 2;
        // register 16 has already been restored on each branch.
        ctx->SetU64(2,ctx->GetU64(4) + ctx->GetU64(0)); // daddu $2, $4, $0
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u)); // ld $31, 48($29)
        ctx->SetS32(29,ctx->GetS32(29) + 80); // addiu $29, $29, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Gets or creates the entry for the key in register 5 through sub_001F53F8, with register 4
    /// passed through and register 6 forced to 1. It then appends one 88-byte element to that
    /// entry's array and returns a pointer to the new element.
    /// </summary>
    public static unsafe void sub_001F5510(CpuContext* ctx, byte* ram) {
        // Function: sub_001F5510
        if (RuntimeDispatcher.CheckEntry(2053392u, ctx, ram)) return;
        ctx->SetS32(29,ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        ctx->SetU64(31,2053420ul); // addiu $31, $0, 0x1f552c
        ctx->SetS32(6,1); // addiu $6, $0, 1
        sub_001F53F8(ctx, ram);
        // Register 17 holds the entry pointer and register 18 holds frame address 16; both keep
        // their values across the calls below, and their old contents were saved at 128 and 112.
        ctx->SetU64(17,ctx->GetU64(2) + ctx->GetU64(0)); // daddu $17, $2, $0
        ctx->SetS32(18,ctx->GetS32(29) + 16); // addiu $18, $29, 16
        // Fills an 88-byte template at the frame bottom: words 0 and 4 and halfwords 8 and 10 are
        // set to -1 and word 12 to 0. The part from offset 16 is given to sub_00262B80 with
        // frame+16, frame+24 and 64.
        ctx->SetS32(2,-1); // addiu $2, $0, -1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)ctx->GetU64(0)); // sw $0, 12($29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 10u, (ushort)ctx->GetU32(2)); // sh $2, 10($29)
        ctx->SetU64(4,ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(2)); // sw $2, 0($29)
        ctx->SetS32(5,ctx->GetS32(29) + 24); // addiu $5, $29, 24
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU32(2)); // sw $2, 4($29)
        ctx->SetS32(6,64); // addiu $6, $0, 0x40
        ctx->SetU64(31,2053468ul); // addiu $31, $0, 0x1f555c
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(2)); // sh $2, 8($29)
        sub_00262B80(ctx, ram);
        ctx->SetS32(7,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw $7, 4($17)
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)); // lw $2, 8($17)
        // Compares the element array's end (entry word 4) with its capacity end (word 8) to choose
        // between building in place and calling sub_0023F968.
        ctx->SetU64(2,(ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0)); // sltu $2, $7, $2
        var beq_cond = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0
        ctx->SetS32(2,ctx->GetS32(7) + 88); // addiu $2, $7, 88
        if (!beq_cond) {
            // In place: the stored end moves forward 88 bytes first, and the 16-byte header is
            // copied field by field from the template. sub_00262B80 then prepares the tail at
            // element+16 with the same arguments used for the template, and sub_00262DC0 receives
            // that tail, the template tail and -1.
            ctx->SetS32(16,ctx->GetS32(7) + 16); // addiu $16, $7, 16
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU32(2)); // sw $2, 4($17)
            ctx->SetS32(5,ctx->GetS32(7) + 24); // addiu $5, $7, 24
            ctx->SetU64(4,ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
            ctx->SetS32(6,64); // addiu $6, $0, 0x40
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)); // lw $2, 0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0u, (uint)ctx->GetU32(2)); // sw $2, 0($7)
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw $3, 4($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, (uint)ctx->GetU32(3)); // sw $3, 4($7)
            ctx->SetZ32(2,(uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 8u)); // lhu $2, 8($29)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 8u, (ushort)ctx->GetU32(2)); // sh $2, 8($7)
            ctx->SetZ32(3,(uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10u)); // lhu $3, 10($29)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 10u, (ushort)ctx->GetU32(3)); // sh $3, 10($7)
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw $2, 12($29)
            ctx->SetU64(31,2053552ul); // addiu $31, $0, 0x1f55b0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, (uint)ctx->GetU32(2)); // sw $2, 12($7)
            sub_00262B80(ctx, ram);
            ctx->SetU64(4,ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
            ctx->SetU64(5,ctx->GetU64(18) + ctx->GetU64(0)); // daddu $5, $18, $0
            ctx->SetU64(31,2053568ul); // addiu $31, $0, 0x1f55c0
            ctx->SetS32(6,-1); // addiu $6, $0, -1
            sub_00262DC0(ctx, ram);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)); // lw $4, 0($17)
        } else {
            // No spare capacity: sub_0023F968 receives the entry in register 4, the insert
            // position (end) in register 5 and the template in register 6.
            ctx->SetU64(5,ctx->GetU64(7) + ctx->GetU64(0)); // daddu $5, $7, $0
            ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
            ctx->SetU64(31,2053592ul); // addiu $31, $0, 0x1f55d8
            ctx->SetU64(6,ctx->GetU64(29) + ctx->GetU64(0)); // daddu $6, $29, $0
            sub_0023F968(ctx, ram);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)); // lw $4, 0($17)
        }
        // Returns begin + ((end - begin) / 88) * 88 - 88, the last element. For end - begin = 176,
        // the low word of 176 * 0xBA2E8BA3 is 16, and 16 >> 3 = 2, so 2 * 88 = 176 and the result
        // is begin + 88.
        ctx->SetS32(3,-1171390464); // lui $3, 0xba2f
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw $2, 4($17)
        ctx->SetU64(3,ctx->GetU64(3) | 35747ul); // ori $3, $3, 0x8ba3
        ctx->SetS32(5,88); // addiu $5, $0, 0x58
        // Saved registers are restored between the arithmetic steps; none of them feed the
        // calculation, which uses only registers 2 to 5.
        ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq $16, 144($29)
        ctx->SetS32(2,ctx->GetS32(2) - ctx->GetS32(4)); // subu $2, $2, $4
        ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $17, 128($29)
        long mult_result = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3)); // mult $2, $2, $3
        ctx->LO = (ulong)(int)mult_result; ctx->HI = (ulong)(int)(mult_result >> 32);
        ctx->SetS32(2,(int)mult_result); // mult $2, $2, $3
        ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $18, 112($29)
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u)); // ld $31, 96($29)
        ctx->SetS32(2,(int)((int)(ctx->GetS32(2) >> 3))); // sra $2, $2, 3
        long mult_result_1 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(5)); // mult $3, $2, $5
        ctx->LO = (ulong)(int)mult_result_1; ctx->HI = (ulong)(int)(mult_result_1 >> 32);
        ctx->SetS32(3,(int)mult_result_1); // mult $3, $2, $5
        ctx->SetS32(2,ctx->GetS32(3) + ctx->GetS32(4)); // addu $2, $3, $4
        ctx->SetS32(2,(int)(ctx->GetS32(2) + -88)); // addiu $2, $2, -88
        // Releases the 160-byte frame once every saved register has been restored.
        ctx->SetS32(29,ctx->GetS32(29) + 160); // addiu $29, $29, 160
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
