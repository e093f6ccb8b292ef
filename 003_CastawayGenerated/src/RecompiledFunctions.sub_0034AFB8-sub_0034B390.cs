/*
 * Routines that run against emulated PS2 CPU state: each reads and writes MIPS registers through
 * ctx and guest memory through ram, and finishes by handing register 31 to
 * RuntimeDispatcher.OnReturn. Those that call out build a stack frame on register 29 and save what
 * they use. Calls go either straight to a sub_ method after $31 is set to the resume address, or
 * through RuntimeDispatcher.CallIndirect to a pointer read from an object's table, where a slot
 * holds a signed 16-bit offset added to the object pointer and a code pointer four bytes later.
 * Several methods share globals reached from the same lui bases, such as the object at word 1832
 * of the lui 74 base, which sub_0034B218 calls into and sub_0034B2F0 writes clamped values to.
 * Others test bits 1 and 2 of a 16-bit flag word or one bit of the word at offset 340, returning 0
 * or 1 in $2.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // sub_0034AFB8 @ 0x0034AFB8
    public static unsafe void sub_0034AFB8(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true the method returns at once without touching registers or
        // memory; the same guard opens every method here.
        if (RuntimeDispatcher.CheckEntry(0x0034AFB8u, ctx, ram)) return;
        // The 48-byte frame holds $16 at sp+32, $17 at sp+16 and $31 at sp+0; the exit reads the
        // same offsets back, so they must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
        ctx->SetS32(2, 5308416); // lui $2, 81
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $17, 16($29)
        // The second argument is kept in callee-saved $16 so it outlives the calls below; $4 is
        // not read before being replaced.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move $16, $5
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // $17 becomes a base into a global block; offsets 3384 and 3400 are read from it, and it
        // is passed as the first argument to sub_00316DF8.
        ctx->SetS32(17, ctx->GetS32(2) + 15408); // addiu $17, $2, 15408
        // The word at 204 of the object is cleared on every path, before any of the tests.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204, ctx->GetU32(0)); // sw $0, 204($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3384)); // lw $2, 3384($17)
        bool skipCall = false;
        // The call path is skipped only when both the global word at 3384 and the object's word at
        // 208 are zero. Example: 3384 holds 0 and 208 holds 5, so the code goes on to the call.
        if (ctx->GetU64(2) == ctx->GetU64(0)) { // beq $2, $0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208)); // lw $2, 208($16)
            if (ctx->GetU64(2) == ctx->GetU64(0)) { // beq $2, $0
                // $16 is restored here on the skip path because the shared exit below restores
                // only $17 and $31.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($29)
                skipCall = true;
            }
        }
        if (!skipCall) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3400)); // lw $2, 3400($17)
            // When the object equals the pointer stored at 3400 of the block, a table method is
            // first called on the global object at word -31116 of the lui 91 base; otherwise
            // control goes straight to sub_00316DF8.
            if (!(ctx->GetU64(2) == ctx->GetU64(16))) { // bne $2, $16
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $4, $17
            } else {
                ctx->SetS32(2, 5963776); // lui $2, 91
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u)); // lw $5, -31116($2)
                // $3 is that object's first word, its table; the signed half at 56 is added to the
                // object pointer to form $4, and the word at 60 is the code pointer.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $3, 0($5)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)); // lh $4, 56($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60)); // lw $2, 60($3)
                // $31 is set to the resume address before the call; the addu on the next line is
                // the branch delay slot and still runs before CallIndirect, so $4 is final when
                // the callee starts. Every call in this file follows this order.
                ctx->SetU64(31, 0x0034B018u); // jal $2
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // $4 is rebuilt from $17 after the indirect call because argument registers are
                // not preserved across it.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $4, $17
            }
            ctx->SetU64(31, 0x0034B024u); // jal 0x00316DF8
            // sub_00316DF8 receives the block in $4 and the object in $5 on both branches.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $5, $16
            sub_00316DF8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($29)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B038 @ 0x0034B038
    public static unsafe void sub_0034B038(CpuContext* ctx, byte* ram) {
        // Calls the method at table slot 176/180 of the table at word 80 of the object in $4; a
        // zero result is returned as is. Otherwise the same method is called again, and the method
        // at slot 16/20 is called on the object found 896 bytes past that result, whose $2 becomes
        // this routine's result.
        if (RuntimeDispatcher.CheckEntry(0x0034B038u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $29, $29, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // The object is kept in $16 because it is needed to rebuild $4 for the second call after
        // the first may change argument registers.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)); // lw $3, 80($16)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)); // lh $4, 176($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)); // lw $2, 180($3)
        ctx->SetU64(31, 0x0034B05Cu); // jal $2
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { // beq $2, $0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        } else {
            // The table pointer at 80 is reread rather than kept, since $3 is not preserved across
            // the call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)); // lw $3, 80($16)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)); // lh $4, 176($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)); // lw $2, 180($3)
            ctx->SetU64(31, 0x0034B078u); // jal $2
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // The result plus 896 is taken as an embedded object: its first word is the table
            // whose half at 16 adjusts the pointer and whose word at 20 is the target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 896)); // lw $3, 896($2)
            ctx->SetS32(2, ctx->GetS32(2) + 896); // addiu $2, $2, 896
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $4, 16($3)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $5, 20($3)
            ctx->SetU64(31, 0x0034B090u); // jal $5
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu $4, $2, $4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B0A0 @ 0x0034B0A0
    public static unsafe void sub_0034B0A0(CpuContext* ctx, byte* ram) {
        // Null-safe form of the 176/180 call that sub_0034B038 makes first: $4 of zero gives $2 of
        // zero without a call; otherwise the callee's $2 is returned unchanged.
        if (RuntimeDispatcher.CheckEntry(0x0034B0A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -16
        // $4 is copied to $5 because $4 is rebuilt as the adjusted pointer.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0)); // move $5, $4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        if (ctx->GetU64(5) == ctx->GetU64(0)) { // beq $5, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80)); // lw $3, 80($5)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)); // lh $4, 176($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)); // lw $2, 180($3)
            ctx->SetU64(31, 0x0034B0CCu); // jal $2
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B0D8 @ 0x0034B0D8
    public static unsafe void sub_0034B0D8(CpuContext* ctx, byte* ram) {
        // If the object's word at 376 is zero nothing is called; otherwise that pointer goes to
        // sub_00317F78, and then the word at 4 of the same pointer goes to sub_0034D230.
        if (RuntimeDispatcher.CheckEntry(0x0034B0D8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $29, $29, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376)); // lw $4, 376($16)
        if (ctx->GetU64(4) == ctx->GetU64(0)) { // beq $4, $0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        } else {
            ctx->SetU64(31, 0x0034B0FCu); // jal 0x00317F78
            sub_00317F78(ctx, ram);
            // The pointer is reloaded from the object after the first call because $4 may have
            // been changed by it; $16 kept the object across the call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376)); // lw $2, 376($16)
            ctx->SetU64(31, 0x0034B108u); // jal 0x0034D230
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // lw $4, 4($2)
            sub_0034D230(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B118 @ 0x0034B118
    public static unsafe void sub_0034B118(CpuContext* ctx, byte* ram) {
        // Calls sub_00317F78 with the global word at 20136 of the lui 81 base when that word is
        // nonzero, then always stores 1 into the global word at 7828 of the lui 73 base.
        if (RuntimeDispatcher.CheckEntry(0x0034B118u, ctx, ram)) return;
        ctx->SetS32(2, 5308416); // lui $2, 81
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -16
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136)); // lw $4, 20136($2)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) { // beq $4, $0
            ctx->SetU64(31, 0x0034B134u); // jal 0x00317F78
            sub_00317F78(ctx, ram);
        }
        ctx->SetS32(3, 4784128); // lui $3, 73
        // $2 = 1 is both the value stored and the value left in $2 on return.
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7828u, ctx->GetU32(2)); // sw $2, 7828($3)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B150 @ 0x0034B150
    public static unsafe void sub_0034B150(CpuContext* ctx, byte* ram) {
        // Forwards to sub_0032B770 only when $4 is nonzero and the global word at 20132 is
        // nonzero: $4 and $5 pass through, $6 becomes that global, $7 the caller's third argument
        // and $8 zero.
        if (RuntimeDispatcher.CheckEntry(0x0034B150u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -16
        // The third argument is moved first, since $6 is replaced by the global pointer.
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0)); // move $7, $6
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        bool restoreReturn = true;
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) { // beq $4, $0
            ctx->SetS32(2, 5308416); // lui $2, 81
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132)); // lw $6, 20132($2)
            bool noTarget = ctx->GetU64(6) == ctx->GetU64(0); // beq $6, $0
            // This reload of $31 runs on both branches; on the no-call path it is the restore,
            // which is why restoreReturn is cleared there, and on the call path the next set
            // overwrites it and the reload after the call restores it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
            if (noTarget) {
                restoreReturn = false;
            } else {
                ctx->SetU64(31, 0x0034B178u); // jal 0x0032B770
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move $8, $0
                sub_0032B770(ctx, ram);
            }
        }
        // Reached with restoreReturn true after the call, or when $4 was zero and $31 was never
        // reloaded above.
        if (restoreReturn) {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B188 @ 0x0034B188
    public static unsafe void sub_0034B188(CpuContext* ctx, byte* ram) {
        // Returns 1 in $2 if any element visited by a walk, set up by sub_00254C50 and advanced by
        // sub_00220208, other than the one passed in $6, has bit 1 or 2 set in the half at 182 of
        // its object at word 232; returns 0 if none does or the walk is empty.
        if (RuntimeDispatcher.CheckEntry(0x0034B188u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($29)
        // The 16 bytes at sp hold the walk state; sub_00254C50 fills them with $5 passed through
        // and $6 = 0, and the current element is the word at sp+4.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
        // The element to skip is kept in callee-saved $16 across the calls.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // move $16, $6
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetU64(31, 0x0034B1A4u); // jal 0x00254C50
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $6, $0
        sub_00254C50(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $2, 4($29)
        // A zero current element right after setup means an empty walk, and $2 = 0 is returned.
        bool empty = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        if (!empty) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $2, 4($29)
            bool matched = false;
            bool more;
            do {
                // The element equal to the skipped one never counts and goes straight to
                // advancing.
                if (!(ctx->GetU64(2) == ctx->GetU64(16))) { // beq $2, $16
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232)); // lw $3, 232($2)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 182)); // lhu $2, 182($3)
                    // Mask 6 keeps bits 1 and 2. Example: half 0x0005 & 6 = 4, nonzero, so 1 is
                    // returned; half 0x0009 & 6 = 0, so the walk goes on.
                    ctx->SetU64(2, ctx->GetU64(2) & 6ul); // andi $2, $2, 6
                    bool flagged = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0
                    // $2 = 1 is set on both branches; it survives as the result only when flagged,
                    // and is otherwise overwritten by the reload after advancing.
                    ctx->SetS32(2, 1); // addiu $2, $0, 1
                    if (flagged) {
                        matched = true;
                        break;
                    }
                }
                ctx->SetU64(31, 0x0034B1DCu); // jal 0x00220208
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
                sub_00220208(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $3, 4($29)
                // The loop runs while the word at sp+4 is nonzero after advancing; that word is
                // reread into $2 for the next comparison.
                more = !(ctx->GetU64(3) == ctx->GetU64(0)); // bne $3, $0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $2, 4($29)
            } while (more);
            if (!matched) {
                // The walk ended with no flagged element, so the result is 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B200 @ 0x0034B200
    public static unsafe void sub_0034B200(CpuContext* ctx, byte* ram) {
        // Leaf test on the object in $5: returns 1 when bit 1 or 2 is set in the half at 182 of
        // its word-232 object, else 0, the same test sub_0034B188 applies per element. It uses no
        // stack frame.
        if (RuntimeDispatcher.CheckEntry(0x0034B200u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232)); // lw $3, 232($5)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 182)); // lhu $2, 182($3)
        ctx->SetU64(2, ctx->GetU64(2) & 6ul); // andi $2, $2, 6
        // sltu against $0 maps any nonzero masked value (2, 4 or 6) to 1 and zero to 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)); // sltu $2, $0, $2
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B218 @ 0x0034B218
    public static unsafe void sub_0034B218(CpuContext* ctx, byte* ram) {
        // Takes three floats in $f12, $f13, $f14 and calls three table methods on the global
        // object at word 1832 of the lui 74 base: the first (slot 80/84) gets buffers at sp+0 and
        // sp+32, the second (slot 112/116) returns a value, and the third (slot 72/76) gets the
        // floats, the word left at sp+32 and the second call's result.
        if (RuntimeDispatcher.CheckEntry(0x0034B218u, ctx, ram)) return;
        // The 160-byte frame holds $16 to $19 at 112, 96, 80, 64, $31 at 48 and $f22, $f21, $f20
        // at 144, 136, 128, restored from the same offsets at exit.
        ctx->SetS32(29, ctx->GetS32(29) + -160); // addiu $29, $29, -160
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16)); // sq $16, 112($29)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move $5, $29
        ctx->SetS32(16, 4849664); // lui $16, 74
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17)); // sq $17, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18)); // sq $18, 80($29)
        ctx->SetS32(6, ctx->GetS32(29) + 32); // addiu $6, $29, 32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19)); // sq $19, 64($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31)); // sd $31, 48($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(22)); // swc1 $f22, 144($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(21)); // swc1 $f21, 136($29)
        // The float arguments are copied into $f20 to $f22, which this routine saves and restores
        // itself, so the values are still held after the first call.
        ctx->SetFpuBits(22, ctx->GetFpuBits(14)); // mov.s $f22, $f14
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20)); // swc1 $f20, 128($29)
        ctx->SetFpuBits(21, ctx->GetFpuBits(12)); // mov.s $f21, $f12
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832)); // lw $7, 1832($16)
        ctx->SetFpuBits(20, ctx->GetFpuBits(13)); // mov.s $f20, $f13
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw $2, 0($7)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80)); // lh $4, 80($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84)); // lw $3, 84($2)
        ctx->SetU64(31, 0x0034B26Cu); // jal $3
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832)); // lw $5, 1832($16)
        ctx->SetS32(18, ctx->GetS32(29) + 16); // addiu $18, $29, 16
        // The word at sp+32 after the first call is kept in $19 for the third call's $6.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)); // lw $19, 32($29)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $16, 0($5)
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 72)); // lh $17, 72($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(21)); // swc1 $f21, 16($29)
        // The third call's slot is located before the second call: $17 is the object plus the
        // signed half at 72 of the table, and $16 points at table+72 so its word 4 is the code
        // pointer; both sit in saved registers to survive the second call.
        ctx->SetS32(16, ctx->GetS32(16) + 72); // addiu $16, $16, 72
        // $f21, $f20, $f22, copied from $f12, $f13, $f14, are stored in that order at sp+16, 20,
        // 24, the block passed as $5 to the third call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(20)); // swc1 $f20, 20($29)
        ctx->SetS32(17, ctx->GetS32(5) + ctx->GetS32(17)); // addu $17, $5, $17
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(22)); // swc1 $f22, 24($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $3, 0($5)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112)); // lh $4, 112($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116)); // lw $2, 116($3)
        ctx->SetU64(31, 0x0034B2A8u); // jal $2
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
        // The second call's $2 becomes $7 of the third call.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $3, 4($16)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $4, $17
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move $5, $18
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // move $6, $19
        ctx->SetU64(31, 0x0034B2C0u); // jal $3
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0)); // move $7, $2
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq $16, 112($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $17, 96($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $18, 80($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $19, 64($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48)); // ld $31, 48($29)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144)); // lwc1 $f22, 144($29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136)); // lwc1 $f21, 136($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)); // lwc1 $f20, 128($29)
        ctx->SetS32(29, ctx->GetS32(29) + 160); // addiu $29, $29, 160
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B2F0 @ 0x0034B2F0
    public static unsafe void sub_0034B2F0(CpuContext* ctx, byte* ram) {
        // Clamps two signed bytes at 35 and 36 of the object at word 504 of a global block to the
        // range -25 to 25 and writes both back only if either was out of range. It then always
        // stores both values as 32-bit words at 32 and 36 of the global object at word 1832 of the
        // lui 74 base, the one sub_0034B218 calls into. Leaf, no stack frame.
        if (RuntimeDispatcher.CheckEntry(0x0034B2F0u, ctx, ram)) return;
        ctx->SetS32(2, 5308416); // lui $2, 81
        // $7 keeps the lui 81 base so base+19760 can be rebuilt after $2 is reused for compare
        // results.
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0)); // move $7, $2
        ctx->SetS32(2, ctx->GetS32(2) + 19760); // addiu $2, $2, 19760
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 504)); // lw $3, 504($2)
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 35)); // lb $6, 35($3)
        // slti against -25 and against 26 means values below -25 become -25 and values above 25
        // become 25. Example: -40 becomes -25, 30 becomes 25, 10 stays.
        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < -25L ? 1 : 0)); // slti $2, $6, -25
        bool belowX = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0
        // $4 is the changed flag: it starts at 0 and either clamp sets it to 1.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // move $4, $0
        bool clampedX = false;
        if (belowX) {
            ctx->SetS32(6, -25); // addiu $6, $0, -25
            clampedX = true;
        } else {
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 26L ? 1 : 0)); // slti $2, $6, 26
            bool inRangeX = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0
            ctx->SetS32(2, ctx->GetS32(7) + 19760); // addiu $2, $7, 19760
            if (!inRangeX) {
                ctx->SetS32(6, 25); // addiu $6, $0, 25
                clampedX = true;
            }
        }
        if (clampedX) {
            ctx->SetS32(4, 1); // addiu $4, $0, 1
            // The base is rebuilt in $2 because on the below -25 path $2 still holds slti's 1;
            // every path reaches the load below with $2 = base+19760.
            ctx->SetS32(2, ctx->GetS32(7) + 19760); // addiu $2, $7, 19760
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 504)); // lw $3, 504($2)
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 36)); // lb $5, 36($3)
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < -25L ? 1 : 0)); // slti $2, $5, -25
        bool belowY = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0
        // Both comparisons are taken before branching; the second one matters only when the first
        // is false.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 26L ? 1 : 0)); // slti $2, $5, 26
        bool clampedY = false;
        if (belowY) {
            ctx->SetS32(5, -25); // addiu $5, $0, -25
            clampedY = true;
        } else if (ctx->GetU64(2) == ctx->GetU64(0)) { // bne $2, $0
            ctx->SetS32(5, 25); // addiu $5, $0, 25
            clampedY = true;
        }
        if (clampedY) {
            ctx->SetS32(4, 1); // addiu $4, $0, 1
        }
        // Example: bytes -40 and 10 set $4 to 1, so -25 and 10 are written back; with bytes 3 and
        // -7 nothing is written.
        bool unchanged = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0
        ctx->SetS32(2, ctx->GetS32(7) + 19760); // addiu $2, $7, 19760
        if (!unchanged) {
            // The pointer at 504 is reread before each byte store rather than kept.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 504)); // lw $3, 504($2)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 35, (byte)ctx->GetU32(6)); // sb $6, 35($3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 504)); // lw $4, 504($2)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 36, (byte)ctx->GetU32(5)); // sb $5, 36($4)
        }
        ctx->SetS32(2, 4849664); // lui $2, 74
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832)); // lw $3, 1832($2)
        // These stores happen on every call, clamped or not, and hold the sign-extended values, so
        // -25 is written as 0xFFFFFFE7.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36, ctx->GetU32(5)); // sw $5, 36($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32, ctx->GetU32(6)); // sw $6, 32($3)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B388 @ 0x0034B388
    public static unsafe void sub_0034B388(CpuContext* ctx, byte* ram) {
        // Leaf getter: returns in $2 the word at 340 of the object in $4, the same word whose bits
        // sub_0034B390 tests.
        if (RuntimeDispatcher.CheckEntry(0x0034B388u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 340)); // lw $2, 340($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

    // sub_0034B390 @ 0x0034B390
    public static unsafe void sub_0034B390(CpuContext* ctx, byte* ram) {
        // Returns 1 in $2 if bit ($5 & 31) of the word at 340 of the object in $4 is set, else 0.
        if (RuntimeDispatcher.CheckEntry(0x0034B390u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 340)); // lw $2, 340($4)
        ctx->SetS32(3, 1); // addiu $3, $0, 1
        // Only the low five bits of $5 pick the shift, so 35 acts as 3, giving mask 8; with the
        // word 0x0C the and gives 8 and the result is 1.
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(5) & 31)); // sllv $3, $3, $5
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); // and $2, $2, $3
        // sltu against $0 turns any nonzero masked value into 1.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)); // sltu $2, $0, $2
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }
}
