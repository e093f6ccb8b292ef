namespace Castaway.Generated;

using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002831B0(CpuContext* ctx, byte* ram) { // @0x002831B0
        // When CheckEntry returns true the routine exits before the stack frame is built, so no
        // register save or restore happens on that path.
        if (CheckEntry(2634160, ctx, ram)) return;
        // Reserves an 80-byte frame. $s0–$s3 are saved as full 128-bit values and $ra as 64 bits,
        // and all are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu $sp, $sp, -80
        ctx->SetS32(5, 13); // addiu $a1, $zero, 13
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $s1, 48($sp)
        // $s1 keeps the screen object for the whole routine. Offset 204 is the highlighted index
        // and offset 1220 is the screen state.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s1, $a0, $zero
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $s0, 64($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $s2, 32($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq $s3, 16($sp)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0($sp)
        // $ra is set before the argument line because this line order follows the branch delay
        // slot. Both are in place before the call runs.
        ctx->SetU64(31, 2634200ul); // jal 0x001249A0
        ctx->SetS32(4, ctx->GetS32(17) + 256); // addiu $a0, $s1, 256
        sub_001249A0(ctx, ram); // jal 0x001249A0
        // A zero result from sub_001249A0(s1+256, 13) skips all input handling and goes straight
        // to the epilogue.
        bool _b32 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
        ctx->SetS32(16, 4849664); // lui $s0, 74
        do {
            if (_b32) break;
            ctx->SetU64(31, 2634216ul); // jal 0x004111B8
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 1664)); // lw $a0, 1664($s0)
            sub_004111B8(ctx, ram); // jal 0x004111B8
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 1664)); // lw $a0, 1664($s0)
            ctx->SetU64(31, 2634228ul); // jal 0x00411190
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a1, $v0, $zero
            sub_00411190(ctx, ram); // jal 0x00411190
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s0, $v0, $zero
            // A zero handle from sub_00411190 also ends the routine. Every later mask test uses
            // this handle in $s0.
            if (ctx->GetU64(16) == ctx->GetU64(0)) break; // beq $s0, $zero
            ctx->SetU64(31, 2634248ul); // jal 0x00293168
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
            sub_00293168(ctx, ram); // jal 0x00293168
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a1, $zero, $zero
            // $s3 is the highest valid index, so the index stays in the range 0..$s3 inclusive.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s3, $v0, $zero
            ctx->SetU64(31, 2634268ul); // jal 0x00463330
            // $s2 holds the starting index. Each scan stops when the index comes back to it, so a
            // full pass with no accepted entry leaves the index where it began.
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $s2, 204($s1)
            sub_00463330(ctx, ram); // jal 0x00463330
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a1, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
            ctx->SetU64(31, 2634288ul); // jal 0x00462B08
            // Mask 8192 selects the forward move. Masks 32768, 16 and 64 below select backward,
            // cancel and confirm. They are tested in this order, and the first one that matches
            // ends the routine.
            ctx->SetS32(7, 8192); // addiu $a3, $zero, 8192
            sub_00462B08(ctx, ram); // jal 0x00462B08
            bool _b33 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            if (!_b33) {
                ctx->SetS32(16, 4784128); // lui $s0, 73
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $v0, 204($s1)
                while (true) {
                    ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $v0, $v0, 1
                    ctx->SetU64(3, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0)); // slt $v1, $s3, $v0
                    bool _b34 = ctx->GetU64(3) == ctx->GetU64(0); // beq $v1, $zero
                    // The incremented value is stored first. The next store overwrites it with 0
                    // only when it went past $s3, so the list wraps.
                    Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetU32(2)); // sw $v0, 204($s1)
                    if (!_b34) {
                        Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetU32(0)); // sw $zero, 204($s1)
                    }
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $a1, 204($s1)
                    bool _b35 = ctx->GetU64(5) == ctx->GetU64(18); // beq $a1, $s2
                    // This load comes before the break because of the delay slot. It sets $v0 even
                    // when the loop exits.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10180)); // lw $v0, 10180($s0)
                    if (_b35) break;
                    ctx->SetS32(4, ctx->GetS32(17) + 256); // addiu $a0, $s1, 256
                    // Only the remainder (HI) is used. Each candidate is tested as index modulo
                    // the value at $s0+10180. For example, index 14 with divisor 10 tests entry 4.
                    uint _dividend = ctx->GetU32(5); // divu $0, $a1, $v0
                    uint _divisor = ctx->GetU32(2);
                    if (_divisor == 0) {
                        // A zero divisor still fills LO and HI and then raises trap 7 through
                        // Break.
                        ctx->LO = ulong.MaxValue;
                        ctx->HI = (ulong)(int)_dividend;
                    } else {
                        ctx->LO = (ulong)(int)(_dividend / _divisor);
                        ctx->HI = (ulong)(int)(_dividend % _divisor);
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { Break(ctx, ram, 7); } // division by zero trap
                    ctx->SetU64(5, ctx->HI); // mfhi $a1
                    ctx->SetU64(31, 2634364ul); // jal 0x001249A0
                    sub_001249A0(ctx, ram); // jal 0x001249A0
                    // The scan stops at the first candidate that sub_001249A0 accepts. Otherwise
                    // it reloads the stored index and steps again.
                    if (ctx->GetU64(2) != ctx->GetU64(0)) break; // bne $v0, $zero
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $v0, 204($s1)
                }
                break;
            }
            ctx->SetU64(31, 2634388ul); // jal 0x00463330
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $a1, $zero
            sub_00463330(ctx, ram); // jal 0x00463330
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a1, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
            ctx->SetU64(31, 2634408ul); // jal 0x00462B08
            ctx->SetU64(7, ctx->GetU64(0) | 32768ul); // ori $a3, $zero, 32768
            sub_00462B08(ctx, ram); // jal 0x00462B08
            bool _b36 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            if (!_b36) {
                ctx->SetS32(16, 4784128); // lui $s0, 73
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $v0, 204($s1)
                while (true) {
                    ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
                    bool _b37 = ctx->GetS64(2) >= 0L; // bgez $v0
                    // A decrement below 0 is stored first and then replaced by $s3, so the list
                    // wraps backward.
                    Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetU32(2)); // sw $v0, 204($s1)
                    if (!_b37) {
                        Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetU32(19)); // sw $s3, 204($s1)
                    }
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $a1, 204($s1)
                    bool _b38 = ctx->GetU64(5) == ctx->GetU64(18); // beq $a1, $s2
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10180)); // lw $v0, 10180($s0)
                    if (_b38) break;
                    ctx->SetS32(4, ctx->GetS32(17) + 256); // addiu $a0, $s1, 256
                    uint _dividend = ctx->GetU32(5); // divu $0, $a1, $v0
                    uint _divisor = ctx->GetU32(2);
                    if (_divisor == 0) {
                        ctx->LO = ulong.MaxValue;
                        ctx->HI = (ulong)(int)_dividend;
                    } else {
                        ctx->LO = (ulong)(int)(_dividend / _divisor);
                        ctx->HI = (ulong)(int)(_dividend % _divisor);
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { Break(ctx, ram, 7); } // division by zero trap
                    ctx->SetU64(5, ctx->HI); // mfhi $a1
                    ctx->SetU64(31, 2634480ul); // jal 0x001249A0
                    sub_001249A0(ctx, ram); // jal 0x001249A0
                    if (ctx->GetU64(2) != ctx->GetU64(0)) break; // bne $v0, $zero
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $v0, 204($s1)
                }
                break;
            }
            ctx->SetU64(31, 2634504ul); // jal 0x00463330
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $a1, $zero
            sub_00463330(ctx, ram); // jal 0x00463330
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a1, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
            ctx->SetU64(31, 2634524ul); // jal 0x00462B08
            ctx->SetS32(7, 16); // addiu $a3, $zero, 16
            sub_00462B08(ctx, ram); // jal 0x00462B08
            bool _b39 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
            ctx->SetS32(2, 8); // addiu $v0, $zero, 8
            if (!_b39) {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 1220)); // lw $v1, 1220($s1)
                bool _b40 = !(ctx->GetU64(3) == ctx->GetU64(2)); // bne $v1, $v0
                ctx->SetS32(2, 7); // addiu $v0, $zero, 7
                // Cancel changes state 8 to 7 and leaves any other state as it is. sub_00293488
                // then runs in both cases.
                if (!_b40) {
                    Write32(ctx, ram, ctx->GetU32(17) + 1220, ctx->GetU32(2)); // sw $v0, 1220($s1)
                }
                ctx->SetU64(31, 2634556ul); // jal 0x00293488
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
                sub_00293488(ctx, ram); // jal 0x00293488
                break;
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(31, 2634576ul); // jal 0x00463330
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $a1, $zero
            sub_00463330(ctx, ram); // jal 0x00463330
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a1, $v0, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
            ctx->SetU64(31, 2634596ul); // jal 0x00462B08
            ctx->SetS32(7, 64); // addiu $a3, $zero, 64
            sub_00462B08(ctx, ram); // jal 0x00462B08
            bool _b41 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
            ctx->SetS32(2, 3); // addiu $v0, $zero, 3
            if (_b41) break;
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 1220)); // lw $v1, 1220($s1)
            bool _b42 = ctx->GetU64(3) == ctx->GetU64(2); // beq $v1, $v0
            // Confirm branches on the state. State 3 jumps to the message call after the loop with
            // a1=2. State 2 shows the highlighted item. State 8 sends a message with a1=3. Other
            // states do nothing.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 4L ? 1 : 0)); // slti $v0, $v1, 4
            if (!_b42) {
                bool _b43 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
                ctx->SetS32(2, 2); // addiu $v0, $zero, 2
                if (_b43) {
                    ctx->SetS32(2, 8); // addiu $v0, $zero, 8
                    bool _b45 = ctx->GetU64(3) == ctx->GetU64(2); // beq $v1, $v0
                    // $s0 is restored in the delay slot. The epilogue loads it again, so this has
                    // no effect on the result.
                    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s0, 64($sp)
                    if (_b45) {
                        ctx->SetS32(4, 5308416); // lui $a0, 81
                        ctx->SetS32(5, 4980736); // lui $a1, 76
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
                        ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu $a0, $a0, 19760
                        ctx->SetU64(31, 2634904ul); // jal 0x0034A810
                        ctx->SetS32(5, ctx->GetS32(5) + 23792); // addiu $a1, $a1, 23792
                        sub_0034A810(ctx, ram); // jal 0x0034A810
                        bool _b48 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
                        if (!_b48) {
                            // The third argument is the word that sub_0034A810 points to, or 0
                            // when it returns null.
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $a2, 0($v0)
                        }
                        ctx->SetS32(7, 4980736); // lui $a3, 76
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
                        ctx->SetS32(7, ctx->GetS32(7) + 22904); // addiu $a3, $a3, 22904
                        ctx->SetS32(5, 3); // addiu $a1, $zero, 3
                        ctx->SetU64(31, 2634940ul); // jal 0x00284E40
                        ctx->SetS32(8, 1); // addiu $t0, $zero, 1
                        sub_00284E40(ctx, ram); // jal 0x00284E40
                    }
                    break;
                }
                bool _b44 = ctx->GetU64(3) == ctx->GetU64(2); // beq $v1, $v0
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s0, 64($sp)
                if (!_b44) break;
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $v0, 204($s1)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 196)); // lw $v1, 196($s1)
                // The entry address is the index × 4 plus the table at offset 196. For example,
                // index 3 reads the word at table+12.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2)); // sll $v0, $v0, 2
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $a0, 0($v0)
                // A null table entry means there is nothing to show, so confirm ends here.
                if (ctx->GetU64(4) == ctx->GetU64(0)) break; // beq $a0, $zero
                ctx->SetU64(31, 2634696ul); // jal 0x00145410
                sub_00145410(ctx, ram); // jal 0x00145410
                // This is an indirect call. It reads a descriptor pointer at result+816, adds its
                // signed 16-bit offset at +16 to a0, and calls the address stored at +20.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 816)); // lw $v1, 816($v0)
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $a0, 16($v1)
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $a1, 20($v1)
                uint _tmp = ctx->GetU32(5); // jalr $31, $a1
                ctx->SetU64(31, 2634716ul); // return address: 0x2832DC
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu $a0, $v0, $a0
                CallIndirect(_tmp, ctx, ram); // jalr
                ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $t0, 204($s1)
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a1, $v0, $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
                ctx->SetS32(6, 1); // addiu $a2, $zero, 1
                ctx->SetU64(31, 2634740ul); // jal 0x002936B8
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move $a3, $zero
                sub_002936B8(ctx, ram); // jal 0x002936B8
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $v0, 204($s1)
                ctx->SetS32(7, ctx->GetS32(17) + 144); // addiu $a3, $s1, 144
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 196)); // lw $a2, 196($s1)
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2)); // sll $v0, $v0, 2
                ctx->SetS32(5, 2); // addiu $a1, $zero, 2
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6)); // addu $v0, $v0, $a2
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v1, 0($v0)
                // The entries for the current index from the tables at 196 and 200 are copied to
                // s1+160 and s1+164 before sub_00293560 runs.
                Write32(ctx, ram, ctx->GetU32(7) + 16, ctx->GetU32(3)); // sw $v1, 16($a3)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 204)); // lw $v0, 204($s1)
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 200)); // lw $a2, 200($s1)
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2)); // sll $v0, $v0, 2
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6)); // addu $v0, $v0, $a2
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v1, 0($v0)
                ctx->SetU64(31, 2634804ul); // jal 0x00293560
                // This store executes before sub_00293560 runs, because it is in the delay slot of
                // the jal.
                Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(3)); // sw $v1, 20($a3)
                sub_00293560(ctx, ram); // jal 0x00293560
                break;
            }
            ctx->SetS32(4, 5308416); // lui $a0, 81
            ctx->SetS32(5, 4980736); // lui $a1, 76
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
            ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu $a0, $a0, 19760
            ctx->SetU64(31, 2634836ul); // jal 0x0034A810
            ctx->SetS32(5, ctx->GetS32(5) + 23768); // addiu $a1, $a1, 23768
            sub_0034A810(ctx, ram); // jal 0x0034A810
            bool _b47 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
            if (!_b47) {
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $a2, 0($v0)
            }
            ctx->SetS32(7, 4980736); // lui $a3, 76
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
            ctx->SetS32(7, ctx->GetS32(7) + 22904); // addiu $a3, $a3, 22904
            ctx->SetS32(5, 2); // addiu $a1, $zero, 2
            ctx->SetU64(31, 2634872ul); // jal 0x00284E40
            ctx->SetS32(8, 1); // addiu $t0, $zero, 1
            sub_00284E40(ctx, ram); // jal 0x00284E40
        } while (false);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s0, 64($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s1, 48($sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s2, 32($sp)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s3, 16($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $sp, $sp, 80
        // Returns through OnReturn with the restored $ra after the frame is released.
        OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
