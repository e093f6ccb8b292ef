/*
 * Emulates a run of guest MIPS routines: each method works on a CpuContext register file and the
 * ram byte buffer, with register 29 as the stack pointer, 31 as the return address, 4 to 7 as
 * arguments, 2 as the result and 0 read as zero in moves. Every method first asks
 * RuntimeDispatcher.CheckEntry whether to run at all. It then builds a stack frame, saves register
 * 31 and any of registers 16 to 18 it uses, and makes direct calls to other sub_ methods or
 * indirect calls through RuntimeDispatcher.CallIndirect. Finally it restores the frame and hands
 * register 31 to RuntimeDispatcher.OnReturn. Three routines share one pattern of passing a frame
 * buffer through helpers. The rest read objects at fixed offsets, such as +4, +12, +108, +176 and
 * +180 to +236, which sub_004526C0 clears, sub_00452810 fills and sub_00452728 and sub_00452688
 * read. An instruction quoted right after a jump is carried out before the call, since the guest
 * runs that delay slot first.
 */
#nullable disable
#pragma warning disable CS8625
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;
using float32x4_t = System.Numerics.Vector4;
using int32x4_t = System.Numerics.Vector4;
using uint32x4_t = System.Numerics.Vector4;
using uint8x16_t = System.Numerics.Vector<byte>;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Keeps the incoming register 5 in callee-saved register 16 across three calls and passes
        /// the frame address, where the buffer starts at offset 0, to the helpers. Registers 16 and
        /// 31 sit at offsets 32 and 16 of the 48-byte frame.
        /// </summary>
        public static unsafe void sub_004524D0(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the method leaves at once, before the stack pointer or
            // any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x004524d0u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // move $4, $29
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // move $16, $5
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // sd $31, 16($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // lui $5, 80
            ctx->SetS32(5, 5242880);
            // jal 0x003de540
            ctx->SetU64(31, 0x004524f0ul);
            // addiu $5, $5, 18640
            ctx->SetS32(5, ctx->GetS32(5) + 18640);
            // At this call register 4 holds the frame address and register 5 holds 5242880 + 18640
            // = 5261520, because the addiu quoted after the jal has already run.
            sub_003DE540(ctx, ram);
            // move $4, $16
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x003deac0
            ctx->SetU64(31, 0x004524fcul);
            // move $5, $29
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The second helper gets the incoming register 5, kept in 16, as first argument and
            // the same frame buffer as second.
            sub_003DEAC0(ctx, ram);
            // lw $5, 0($29)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            // jal 0x003de4a8
            ctx->SetU64(31, 0x00452508ul);
            // move $4, $29
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Register 5 is reloaded from the buffer's first word just before this call, so
            // whatever the earlier helpers left there is passed on. Register 2 is not touched
            // afterwards, so this helper's result becomes the method's result.
            sub_003DE4A8(ctx, ram);
            // lq $16, 32($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // ld $31, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // jr $31
            // addiu $29, $29, 48
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            // Register 31 was reloaded from the frame, so OnReturn receives the caller's return
            // address and not the 0x00452508 set for the last call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Uses the same frame layout as sub_004524D0. Here the buffer is first filled by
        /// sub_003DE498 while the incoming register 5 is still in place as its second argument, and
        /// the middle helper runs only when a global halfword reads zero.
        /// </summary>
        public static unsafe void sub_00452518(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00452518u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // move $4, $29
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sd $31, 16($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // jal 0x003de498
            ctx->SetU64(31, 0x00452530ul);
            // move $16, $5
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_003DE498(ctx, ram);
            // lui $2, 92
            ctx->SetS32(2, 6029312);
            // lhu $3, 31486($2)
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294934838u)));
            // lw $5, 0($29)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            // bnez $3, 0x0045254c
            if (ctx->GetU64(3) == 0ul) {
                // move $4, $16
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x003deb00
                ctx->SetU64(31, 0x0045254cul);
                // move $5, $29
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // Runs only when the halfword loaded into register 3 is zero. Register 5 is then
                // read from the buffer again, because the helper got the buffer address and
                // register 5 is not relied on to survive the call.
                sub_003DEB00(ctx, ram);
                // lw $5, 0($29)
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            }
            // jal 0x003de4a8
            ctx->SetU64(31, 0x00452558ul);
            // move $4, $29
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // On either path register 5 holds the buffer's first word as it stands now: loaded
            // once before the test and reloaded after sub_003DEB00 when that ran.
            sub_003DE4A8(ctx, ram);
            // lq $16, 32($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // ld $31, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // jr $31
            // addiu $29, $29, 48
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Has the same shape as sub_00452518 and the same halfword test; only the conditional
        /// helper differs, sub_003D9C18 in place of sub_003DEB00.
        /// </summary>
        public static unsafe void sub_00452568(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00452568u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // move $4, $29
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sd $31, 16($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // jal 0x003de498
            ctx->SetU64(31, 0x00452580ul);
            // move $16, $5
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_003DE498(ctx, ram);
            // lui $2, 92
            ctx->SetS32(2, 6029312);
            // lhu $3, 31486($2)
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294934838u)));
            // lw $5, 0($29)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            // bnez $3, 0x0045259c
            if (ctx->GetU64(3) == 0ul) {
                // move $4, $16
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x003d9c18
                ctx->SetU64(31, 0x0045259cul);
                // move $5, $29
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D9C18(ctx, ram);
                // lw $5, 0($29)
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            }
            // jal 0x003de4a8
            ctx->SetU64(31, 0x004525a8ul);
            // move $4, $29
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            // lq $16, 32($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // ld $31, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // jr $31
            // addiu $29, $29, 48
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// The object in register 4 is copied to register 5 so it is also the second argument of
        /// any call. A nonzero word at +4 sends it, that word and 1 to sub_0040DFA0; otherwise the
        /// halfword at +12 is counted down.
        /// </summary>
        public static unsafe void sub_004525B8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x004525b8u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // move $5, $4
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // lw $4, 4($5)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
            if (ctx->GetU64(4) != 0ul) {
                // jal 0x0040dfa0
                ctx->SetU64(31, 0x004525d8ul);
                // li $6, 1
                ctx->SetS32(6, 1);
                sub_0040DFA0(ctx, ram);
                // ld $31, 0($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            } else {
                // lhu $2, 12($5)
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12)));
                // addiu $2, $2, -1
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // sh $2, 12($5)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12, (ushort)(ctx->GetU32(2)));
                // lh $3, 12($5)
                ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12)));
                // ld $31, 0($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                // The counter is stored as 16 bits and read back sign-extended. So 1 becomes 0 and
                // leads to the call, 3 becomes 2 and returns, and 0 wraps to 0xFFFF, reads back as
                // -1 and also returns without a call.
                if (ctx->GetU64(3) == 0ul) {
                    // lw $2, 0($5)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                    // lh $4, 8($2)
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
                    // lw $3, 12($2)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                    // The word at +0 points to a record. Its signed halfword at +8 is added to the
                    // object address to form the first argument, and its word at +12 is the
                    // target, read before the delay-slot add runs.
                    uint target = ctx->GetU32(3);
                    // jalr $3
                    ctx->SetU64(31, 0x0045260cul);
                    // addu $4, $5, $4
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    // Register 5 still holds the object during the indirect call. Register 31 is
                    // reloaded afterwards because the call set it to 0x0045260c.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // ld $31, 0($29)
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                }
            }
            // jr $31
            // addiu $29, $29, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            // On every path register 31 has just been reloaded from frame offset 0, so control
            // goes back to the caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Passes the word at +4 of the object as first argument and the object itself as second to
        /// sub_004129C8, with no test of either. The load quoted after the jal runs before the
        /// call.
        /// </summary>
        public static unsafe void sub_00452618(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00452618u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // move $5, $4
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // jal 0x004129c8
            ctx->SetU64(31, 0x0045262cul);
            // lw $4, 4($5)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
            sub_004129C8(ctx, ram);
            // ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // jr $31
            // addiu $29, $29, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Counterpart of sub_004525B8 over the same two fields. A nonzero word at +4 goes with the
        /// object to sub_004128D0; otherwise the 16-bit counter at +12 rises by one, with 0xFFFF
        /// wrapping to 0 when stored, and nothing else happens.
        /// </summary>
        public static unsafe void sub_00452638(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00452638u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // move $5, $4
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // lw $4, 4($5)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
            if (ctx->GetU64(4) != 0ul) {
                // jal 0x004128d0
                ctx->SetU64(31, 0x00452658ul);
                sub_004128D0(ctx, ram);
                // ld $31, 0($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            } else {
                // lhu $2, 12($5)
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12)));
                // addiu $2, $2, 1
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // sh $2, 12($5)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12, (ushort)(ctx->GetU32(2)));
                // ld $31, 0($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            }
            // jr $31
            // addiu $29, $29, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns 0 or 1 in register 2. It is 0 whenever the word at +236 is nonzero; otherwise it
        /// is 1 if sub_003DC888, given the object address plus 108, returns nonzero, and 0 if it
        /// returns zero.
        /// </summary>
        public static unsafe void sub_00452688(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00452688u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // lw $2, 236($4)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236)));
            // The test is taken before the delay-slot move that zeroes register 3, which makes 0
            // the result when the call is skipped.
            bool isSet = ctx->GetU64(2) != 0ul;
            // move $3, $0
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isSet) {
                // jal 0x003dc888
                ctx->SetU64(31, 0x004526a4ul);
                // addiu $4, $4, 108
                ctx->SetS32(4, ctx->GetS32(4) + 108);
                // After this call, sltu against register 0 turns any nonzero result into 1, so
                // 0x80 gives 1 and 0 gives 0.
                sub_003DC888(ctx, ram);
                // sltu $3, $0, $2
                ctx->SetU64(3, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            }
            // ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // move $2, $3
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            // jr $31
            // addiu $29, $29, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Clears twelve words of the object in register 4, at offsets 180 to 204 and 220 to 236,
        /// and leaves 208 to 216 as they were. Because +236 becomes zero, a later sub_00452688 on
        /// this object goes on to call sub_003DC888.
        /// </summary>
        public static unsafe void sub_004526C0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x004526c0u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // move $5, $4
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // lui $2, 89
            ctx->SetS32(2, 5832704);
            // sw $0, 180($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 180, ctx->GetU32(0));
            // addiu $4, $2, -6408
            ctx->SetS32(4, ctx->GetS32(2) + -6408);
            // sw $0, 184($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 184, ctx->GetU32(0));
            // sw $0, 188($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 188, ctx->GetU32(0));
            // sw $0, 196($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196, ctx->GetU32(0));
            // sw $0, 192($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 192, ctx->GetU32(0));
            // sw $0, 200($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 200, ctx->GetU32(0));
            // sw $0, 204($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 204, ctx->GetU32(0));
            // sw $0, 220($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 220, ctx->GetU32(0));
            // sw $0, 224($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 224, ctx->GetU32(0));
            // sw $0, 228($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 228, ctx->GetU32(0));
            // sw $0, 232($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 232, ctx->GetU32(0));
            // sw $0, 236($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 236, ctx->GetU32(0));
            // lw $2, 8($4)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
            // Register 4 is 5832704 - 6408 = 5826296, and the word at 5826296 + 8 is compared with
            // the object address.
            bool isCurrent = ctx->GetU64(5) == ctx->GetU64(2);
            // ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // Only on a match is sub_004135C8 called, with 5826296 in register 4 and the object in
            // register 5.
            if (isCurrent) {
                // jal 0x004135c8
                ctx->SetU64(31, 0x00452718ul);
                sub_004135C8(ctx, ram);
                // ld $31, 0($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            }
            // jr $31
            // addiu $29, $29, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes the object in register 4 and a flag word in register 5, kept in registers 17 and
        /// 18. Registers 16 to 18 and 31 are saved in the 64-byte frame and restored before
        /// returning.
        /// </summary>
        public static unsafe void sub_00452728(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00452728u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -64
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // lui $2, 80
            ctx->SetS32(2, 5242880);
            // sq $17, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // lui $3, 80
            ctx->SetS32(3, 5242880);
            // sq $18, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            // move $17, $4
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // sq $16, 48($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // addiu $2, $2, 21184
            ctx->SetS32(2, ctx->GetS32(2) + 21184);
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // addiu $3, $3, 21216
            ctx->SetS32(3, ctx->GetS32(3) + 21216);
            // move $18, $5
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // sw $2, 36($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(2));
            // lw $4, 176($17)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176)));
            // By this point +36 holds 5242880 + 21184 = 5264064 and +0 holds 5242880 + 21216 =
            // 5264096.
            bool isOpen = ctx->GetU64(4) != 0ul;
            // sw $3, 0($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
            // +176 is the word sub_00452810 sets to 1 once both of its helpers succeed. Only when
            // it is nonzero does sub_003DC6C0 get the object address plus 108.
            if (isOpen) {
                // jal 0x003dc6c0
                ctx->SetU64(31, 0x0045276cul);
                // addiu $4, $17, 108
                ctx->SetS32(4, ctx->GetS32(17) + 108);
                sub_003DC6C0(ctx, ram);
            }
            // addiu $16, $17, 4
            ctx->SetS32(16, ctx->GetS32(17) + 4);
            // jal 0x003e0cd0
            ctx->SetU64(31, 0x00452778ul);
            // move $4, $16
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 16 holds the object plus 4 across the following calls and is reused as the
            // argument to sub_003E2148.
            sub_003E0CD0(ctx, ram);
            // addiu $4, $17, 108
            ctx->SetS32(4, ctx->GetS32(17) + 108);
            // jal 0x003dc558
            ctx->SetU64(31, 0x00452784ul);
            // li $5, 2
            ctx->SetS32(5, 2);
            // The object plus 108 gets the argument 2 here whether or not sub_003DC6C0 ran above.
            sub_003DC558(ctx, ram);
            // addiu $4, $17, 40
            ctx->SetS32(4, ctx->GetS32(17) + 40);
            // jal 0x00452ab0
            ctx->SetU64(31, 0x00452790ul);
            // li $5, 2
            ctx->SetS32(5, 2);
            // The object plus 40 goes to sub_00452AB0 with the same argument 2.
            sub_00452AB0(ctx, ram);
            // move $4, $16
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x003e2148
            ctx->SetU64(31, 0x0045279cul);
            // li $5, 0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003E2148(ctx, ram);
            // lui $2, 80
            ctx->SetS32(2, 5242880);
            // andi $3, $18, 1
            ctx->SetU64(3, ctx->GetU64(18) & 1ul);
            // addiu $2, $2, 23800
            ctx->SetS32(2, ctx->GetS32(2) + 23800);
            // andi keeps only bit 0 of the saved flags, so flag values 1 and 3 lead to
            // sub_003C0480 while 0 and 2 do not. On both paths +0 is first overwritten with
            // 5242880 + 23800 = 5266680.
            bool shouldFree = ctx->GetU64(3) != 0ul;
            // sw $2, 0($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(2));
            if (shouldFree) {
                // jal 0x003c0480
                ctx->SetU64(31, 0x004527b8ul);
                // move $4, $17
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Called last, after every field write, with only the object address.
                sub_003C0480(ctx, ram);
            }
            // lq $16, 48($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // lq $17, 32($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // lq $18, 16($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // jr $31
            // addiu $29, $29, 64
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Keeps the object in register 16 and calls sub_003C03B0 with the argument 20. It writes 3
        /// into the first word of the returned address, then passes the object plus 108, that
        /// address and 1 to sub_003DC718.
        /// </summary>
        public static unsafe void sub_004527D0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x004527d0u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -32
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // sq $16, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // move $16, $4
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // jal 0x003c03b0
            ctx->SetU64(31, 0x004527e8ul);
            // li $4, 20
            ctx->SetS32(4, 20);
            // The address returned in register 2 is used as the store address for 3 and as the
            // second argument of the next call.
            sub_003C03B0(ctx, ram);
            // li $3, 3
            ctx->SetS32(3, 3);
            // addiu $4, $16, 108
            ctx->SetS32(4, ctx->GetS32(16) + 108);
            // sw $3, 0($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
            // move $5, $2
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x003dc718
            ctx->SetU64(31, 0x00452800ul);
            // li $6, 1
            ctx->SetS32(6, 1);
            sub_003DC718(ctx, ram);
            // lq $16, 16($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // jr $31
            // addiu $29, $29, 32
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Keeps the object in register 17 and fills fields +208, +212 and +216. It then tries two
        /// helper steps in order and returns 1 in register 2 only when both report nonzero,
        /// otherwise 0.
        /// </summary>
        public static unsafe void sub_00452810(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00452810u, ctx, ram)) {
                return;
            }
            // addiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // lui $3, 89
            ctx->SetS32(3, 5832704);
            // sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // lui $2, 73
            ctx->SetS32(2, 4849664);
            // move $17, $4
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // lw $4, -6392($3)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294960904u)));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // lw $5, -1568($2)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u)));
            // sw $4, 212($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212, ctx->GetU32(4));
            // lw $3, 32($5)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32)));
            // lh $4, 80($3)
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80)));
            // lw $2, 84($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84)));
            // +212 has just been set from the word at 5832704 - 6392 = 5826312. A word loaded from
            // a global points to a second object p; the word at p+32 points to a record whose
            // signed halfword at +80 is added to p for the first argument and whose word at +84 is
            // the target.
            uint target = ctx->GetU32(2);
            // jalr $2
            ctx->SetU64(31, 0x0045284cul);
            // addu $4, $5, $4
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // move $3, $2
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // The indirect call's result is copied to register 3 and stored at +208 whether or not
            // it is zero.
            bool hasDivisor = ctx->GetU64(3) != 0ul;
            // sw $3, 208($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 208, ctx->GetU32(3));
            // A zero result skips the division, so +216 becomes 0. Otherwise divu divides +212 by
            // +208 as unsigned 32-bit values, so 44100 and 100 give 441 in +216, and the int cast
            // sign-extends the quotient to 64 bits.
            if (hasDivisor) {
                // lw $2, 212($17)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212)));
                // divu $2, $3
                ctx->LO = (ulong)(int)(ctx->GetU32(2) / ctx->GetU32(3));
                // The remainder is kept only in HI; mflo below takes just the quotient.
                ctx->HI = (ulong)(int)(ctx->GetU32(2) % ctx->GetU32(3));
                // mflo $2
                ctx->SetU64(2, ctx->LO);
                // sw $2, 216($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216, ctx->GetU32(2));
            } else {
                // move $2, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // sw $2, 216($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216, ctx->GetU32(2));
            }
            // addiu $4, $17, 108
            ctx->SetS32(4, ctx->GetS32(17) + 108);
            // jal 0x003dc5c0
            ctx->SetU64(31, 0x00452888ul);
            // li $5, 2048
            ctx->SetS32(5, 2048);
            // The object address plus 108 is passed with 2048 as the second argument.
            sub_003DC5C0(ctx, ram);
            // The result must be taken now because the lui that follows overwrites register 2. A
            // zero result makes the method return 0.
            bool opened = ctx->GetU64(2) != 0ul;
            // lui $2, 80
            ctx->SetS32(2, 5242880);
            if (opened) {
                // addiu $16, $17, 4
                ctx->SetS32(16, ctx->GetS32(17) + 4);
                // addiu $2, $2, 19096
                ctx->SetS32(2, ctx->GetS32(2) + 19096);
                // move $4, $16
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sw $2, 28($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
                // li $5, 96
                ctx->SetS32(5, 96);
                // li $6, 8192
                ctx->SetS32(6, 8192);
                // jal 0x003e2200
                ctx->SetU64(31, 0x004528b0ul);
                // move $7, $0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // Before this call, +32 of the object, offset 28 from register 16, is set to
                // 5242880 + 19096 = 5261976. sub_003E2200 then receives the object plus 4, 96,
                // 8192 and 0.
                sub_003E2200(ctx, ram);
                // Taken before register 2 is zeroed in the delay slot, which makes 0 the result
                // when this step fails.
                bool started = ctx->GetU64(2) != 0ul;
                // move $2, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (started) {
                    // jal 0x003e23d0
                    ctx->SetU64(31, 0x004528c0ul);
                    // move $4, $16
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // After sub_003E23D0 its result is replaced by 1, and +176 is set to 1, the
                    // flag sub_00452728 tests before calling sub_003DC6C0.
                    sub_003E23D0(ctx, ram);
                    // li $3, 1
                    ctx->SetS32(3, 1);
                    // li $2, 1
                    ctx->SetS32(2, 1);
                    // sw $3, 176($17)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(3));
                }
            } else {
                // move $2, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // lq $16, 32($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // lq $17, 16($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // jr $31
            // addiu $29, $29, 48
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
