/*
 * Runs a set of MIPS routines against guest memory, using a CpuContext register file and a raw RAM
 * pointer. Arguments arrive in registers 4 and 5, and results leave in register 2. Every method
 * first asks RuntimeDispatcher.CheckEntry whether to skip its body, and finishes by handing the
 * address in register 31 to RuntimeDispatcher.OnReturn. sub_001DAAD8 walks a singly linked list
 * through the word at +4 of each node, makes one indirect call per node and then clears the list
 * record, while sub_001DAB50 unlinks and returns the head node. sub_001DAB70 and sub_001DAD08 move
 * three-word groups out of an object into a stack scratch area, hand each non-zero first word to
 * sub_003C0540, rewrite the object's first word and call sub_003C0480 when bit 0 of register 5 is
 * set; the first of them also drains the block at 0x5100D8 that sub_001DACF8 returns.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Walks the list whose head word sits at the address in register 4. For each node it makes
        /// an indirect call with register 4 set to an adjusted node address and register 5 set to
        /// 3. It then zeroes the head word and the word at +4 of the list record. An empty list
        /// skips the walk and performs only those two stores.
        /// </summary>
        public static unsafe void sub_001DAAD8(CpuContext* ctx, byte* ram) {
            // CheckEntry receives this routine's own address (1944280 is 0x1DAAD8); when it
            // returns true, the body is skipped and nothing here touches registers or memory.
            if (RuntimeDispatcher.CheckEntry(1944280u, ctx, ram)) { return; }
            // Reserves 48 bytes of stack: $31 goes at +0, $17 at +16 and $16 at +32, and the
            // epilogue restores them before the frame is released.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)+-48)));
            // sq stores all 128 bits of $17, so the upper half of the caller's register survives
            // the calls made below.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16u, ctx->GetVec(17)); // sq $17,0x0010($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31,0x0000($29)
            // Register 0 reads as zero, so this addu is a copy. $17 keeps the list record across
            // the indirect calls, because register 4 is rewritten for each call.
            ctx->SetU64(17, unchecked(ctx->GetU64(4)+ctx->GetU64(0))); // addu $17,$4,$0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32u, ctx->GetVec(16)); // sq $16,0x0020($29)
            // $16 becomes the first node. A zero head takes the empty branch, which only stores
            // zeros.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))); // lw $16,0x0000($17)
            if (ctx->GetU64(16) == ctx->GetU64(0)) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0)); // sw $0,0x0000($17)
            } else {
                // $6 is the node being handled, while $16 is moved one node ahead inside the loop.
                ctx->SetU64(6, unchecked(ctx->GetU64(16)+ctx->GetU64(0))); // addu $6,$16,$0
                bool hasNext;
                do {
                    bool isEmpty = ctx->GetU64(6) == ctx->GetU64(0);
                    // The link is read before the indirect call, so the walk resumes from the
                    // saved link whatever the call does to the current node's memory.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4u))); // lw $16,0x0004($16)
                    if (!isEmpty) {
                        // The word at node+60 points to a record: its signed halfword at +8 is an
                        // offset added to the node to form register 4, and its word at +12 is the
                        // call target. For example, node 0x200000 with offset -8 gives register 4
                        // = 0x1FFFF8.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)+60u))); // lw $2,0x003C($6)
                        ctx->SetS32(5, 3); // addiu $5,$0,0x0003
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)+8u))); // lh $4,0x0008($2)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+12u))); // lw $3,0x000C($2)
                        {
                            // The target is taken into _t first, because register 4 still holds
                            // the offset and is overwritten by the next step.
                            uint _t = ctx->GetU32(3);
                            // Register 31 gets 1944352 (0x1DAB20) as the return address before
                            // dispatch, matching a jal.
                            ctx->SetU64(31, 1944352ul);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(6)+ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(_t, ctx, ram);
                        }
                    }
                    // The loop continues only while the saved link is non-zero, and that link
                    // becomes the next node to handle.
                    hasNext = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetU64(6, unchecked(ctx->GetU64(16)+ctx->GetU64(0))); // addu $6,$16,$0
                } while (hasNext);
                // Both paths leave the head word zero, so the record reads as empty afterwards.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0)); // sw $0,0x0000($17)
            }
            // The word at +4 of the list record is zeroed on both paths as well.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+4u, ctx->GetU32(0)); // sw $0,0x0004($17)
            // Restores $16, $17 and $31 from the slots written in the prologue, then gives back
            // the 48 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32u)); // lq $16,0x0020($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16u)); // lq $17,0x0010($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31,0x0000($29)
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)+48))); // addiu $29,$29,0x0030
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Pops the front node. If the head is non-zero, the head is replaced by that node's link
        /// at +4. Register 2 returns the old head, or zero for an empty list. For example, head
        /// 0x300000 whose +4 word is 0x300040 leaves the head at 0x300040 and returns 0x300000.
        /// </summary>
        public static unsafe void sub_001DAB50(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1944400u, ctx, ram)) { return; }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))); // lw $3,0x0000($4)
            if (ctx->GetU64(3) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+4u))); // lw $2,0x0004($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $2,0x0000($4)
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(3)+ctx->GetU64(0))); // addu $2,$3,$0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object in register 4 and a flag in bit 0 of register 5. It sets up a 128-byte
        /// frame, using stack +0, +4 and +8 as a three-word scratch group. It drains the block at
        /// 0x5100D8 and then the object's words at +8, +12 and +16 through that scratch group. Each
        /// non-zero first word is passed to sub_003C0540, and the routine finishes by rewriting
        /// object word 0 and optionally calling sub_003C0480.
        /// </summary>
        public static unsafe void sub_001DAB70(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1944432u, ctx, ram)) { return; }
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)+-128)));
            // lui then addiu build 0x4B74A0 (0x4B0000 + 0x74A0), which is stored into word 0 of
            // the object before any other work.
            ctx->SetS32(3, (int)(4915200)); // lui $3,0x004B
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112u, ctx->GetVec(16)); // sq $16,0x0070($29)
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+29856))); // addiu $3,$3,0x74A0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96u, ctx->GetVec(17)); // sq $17,0x0060($29)
            ctx->SetU64(16, unchecked(ctx->GetU64(4)+ctx->GetU64(0))); // addu $16,$4,$0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80u, ctx->GetVec(18)); // sq $18,0x0050($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64u, ctx->GetVec(19)); // sq $19,0x0040($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48u, ctx->GetU64(31)); // sd $31,0x0030($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw $3,0x0000($16)
            // 0x510000 + 0xD8 gives 0x5100D8, the same address that sub_001DACF8 returns.
            ctx->SetS32(2, 5308416); // lui $2,0x0051
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(2)+216))); // addiu $4,$2,0x00D8
            // Each of the three words at 0x5100D8 is copied into the matching scratch slot and
            // then zeroed at its source, so only the stack copy still holds the values.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+216u))); // lw $6,0x00D8($2)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+8u))); // lw $3,0x0008($4)
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4u))); // lw $7,0x0004($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+216u, ctx->GetU32(0)); // sw $0,0x00D8($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8u, ctx->GetU32(3)); // sw $3,0x0008($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+8u, ctx->GetU32(0)); // sw $0,0x0008($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6)); // sw $6,0x0000($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4u, ctx->GetU32(7)); // sw $7,0x0004($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4u, ctx->GetU32(0)); // sw $0,0x0004($4)
            // Register 4 now points at the scratch group and is read as an address at the load
            // below.
            ctx->SetU64(4, unchecked(ctx->GetU64(29)+ctx->GetU64(0))); // addu $4,$29,$0
            // Only bit 0 of register 5 is kept, in $18, which survives the calls below.
            ctx->SetU64(18, unchecked(ctx->GetU64(5)&1)); // andi $18,$5,0x0001
            // Unsigned compare of the first word against the second word.
            ctx->SetU64(2, (ctx->GetU64(6)<ctx->GetU64(7)?1UL:0UL)); // sltu $2,$6,$7
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(16)+8))); // addiu $17,$16,0x0008
            bool firstDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, 4980736); // lui $19,0x004C
            if (!firstDone) {
                // Steps $6 by 8 until it is no longer below $7, with no memory read or written per
                // step. For example, 0x1000 against 0x1018 ends at 0x1018 after three steps.
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6)+8))); // addiu $6,$6,0x0008
                while (true) {
                    ctx->SetU64(2, (ctx->GetU64(6)<ctx->GetU64(7)?1UL:0UL)); // sltu $2,$6,$7
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(6)+8))); // addiu $6,$6,0x0008
                }
            }
            // Loads scratch word 0. Only a non-zero value is passed in register 4 to sub_003C0540.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))); // lw $4,0x0000($4)
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u))); // lw $3,0x0008($16)
            } else {
                ctx->SetU64(31, 1944588ul); // jal $3C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u))); // lw $3,0x0008($16)
            }
            // Moves the object's words at +8, +12 and +16 into the scratch group and zeroes them
            // in the object.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+16u))); // lw $2,0x0010($16)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+12u))); // lw $4,0x000C($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3)); // sw $3,0x0000($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8u, ctx->GetU32(2)); // sw $2,0x0008($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8u, ctx->GetU32(0)); // sw $0,0x0008($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4u, ctx->GetU32(4)); // sw $4,0x0004($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+12u, ctx->GetU32(0)); // sw $0,0x000C($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+16u, ctx->GetU32(0)); // sw $0,0x0010($16)
            ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
            bool secondDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, unchecked(ctx->GetU64(29)+ctx->GetU64(0))); // addu $5,$29,$0
            if (!secondDone) {
                // This do-while tests before each increment but always adds 16 after the test, so
                // it ends one step past the end. For example, 0x2000 against 0x2010 finishes at
                // 0x2020.
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                bool again;
                do {
                    ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
                    again = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                } while (again);
            }
            // $5 holds the stack pointer, so this loads the first scratch word just moved from the
            // object.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))); // lw $4,0x0000($5)
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u))); // lw $3,0x0008($16)
            } else {
                ctx->SetU64(31, 1944684ul); // jal $3C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u))); // lw $3,0x0008($16)
            }
            // $17 is object+8, so this reads the object's +12 and +8 words again, seeing whatever
            // they hold after the calls above.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4u))); // lw $4,0x0004($17)
            ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))); // lw $4,0x0000($17)
            } else {
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                while (true) {
                    ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))); // lw $4,0x0000($17)
            }
            bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            // addiu sign-extends 0x88B0 to -30416, so 0x4C0000 - 30416 = 0x4B8930. It is
            // recomputed after the call because register 2 is not preserved across calls.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(19)+-30416))); // addiu $2,$19,0x88B0
            if (!noBuffer) {
                ctx->SetU64(31, 1944756ul); // jal $3C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(19)+-30416))); // addiu $2,$19,0x88B0
            }
            // Word 0 of the object is overwritten with 0x4B8930 regardless of the flag; only the
            // call to sub_003C0480 depends on bit 0.
            bool keepObject = ctx->GetU64(18) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $2,0x0000($16)
            if (!keepObject) {
                ctx->SetU64(31, 1944776ul); // jal $3C0480
                // Register 4 is loaded with the object address before the call.
                ctx->SetU64(4, unchecked(ctx->GetU64(16)+ctx->GetU64(0))); // addu $4,$16,$0
                sub_003C0480(ctx, ram);
            }
            // Restores $16 to $19 and $31 from the frame in the reverse layout of the prologue,
            // then releases the 128 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112u)); // lq $16,0x0070($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96u)); // lq $17,0x0060($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80u)); // lq $18,0x0050($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64u)); // lq $19,0x0040($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48u)); // ld $31,0x0030($29)
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)+128))); // addiu $29,$29,0x0080
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the word at +4 of the record addressed by register 4.
        /// </summary>
        public static unsafe void sub_001DACE8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1944808u, ctx, ram)) { return; }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4u))); // lw $2,0x0004($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the constant 3 in register 2.
        /// </summary>
        public static unsafe void sub_001DACF0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1944816u, ctx, ram)) { return; }
            ctx->SetS32(2, 3); // addiu $2,$0,0x0003
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the address 0x5100D8 built from lui and addiu, the block that sub_001DAB70 reads
        /// and zeroes.
        /// </summary>
        public static unsafe void sub_001DACF8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1944824u, ctx, ram)) { return; }
            ctx->SetS32(2, 5308416); // lui $2,0x0051
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2)+216))); // addiu $2,$2,0x00D8
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works like sub_001DAB70 but uses two object groups, at +8 and +32, and leaves the block
        /// at 0x5100D8 untouched. It first writes 0x4B7470 into word 0. The frame is 144 bytes and
        /// saves $16 to $20 and $31. $18 holds object+8, $17 holds object+32, $19 holds the flag
        /// bit and $20 holds 0x4C0000.
        /// </summary>
        public static unsafe void sub_001DAD08(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1944840u, ctx, ram)) { return; }
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)+-144)));
            ctx->SetS32(2, 4915200); // lui $2,0x004B
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128u, ctx->GetVec(16)); // sq $16,0x0080($29)
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2)+29808))); // addiu $2,$2,0x7470
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112u, ctx->GetVec(17)); // sq $17,0x0070($29)
            ctx->SetU64(16, unchecked(ctx->GetU64(4)+ctx->GetU64(0))); // addu $16,$4,$0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96u, ctx->GetVec(18)); // sq $18,0x0060($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80u, ctx->GetVec(19)); // sq $19,0x0050($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64u, ctx->GetVec(20)); // sq $20,0x0040($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48u, ctx->GetU64(31)); // sd $31,0x0030($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $2,0x0000($16)
            // The object's words at +8, +12 and +16 move into the scratch group and are zeroed in
            // the object.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u))); // lw $3,0x0008($16)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+16u))); // lw $2,0x0010($16)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+12u))); // lw $4,0x000C($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3)); // sw $3,0x0000($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8u, ctx->GetU32(2)); // sw $2,0x0008($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8u, ctx->GetU32(0)); // sw $0,0x0008($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4u, ctx->GetU32(4)); // sw $4,0x0004($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+12u, ctx->GetU32(0)); // sw $0,0x000C($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+16u, ctx->GetU32(0)); // sw $0,0x0010($16)
            ctx->SetU64(6, unchecked(ctx->GetU64(29)+ctx->GetU64(0))); // addu $6,$29,$0
            // Bit 0 of register 5 is kept in $19 so it survives every call below.
            ctx->SetU64(19, unchecked(ctx->GetU64(5)&1)); // andi $19,$5,0x0001
            ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(16)+8))); // addiu $18,$16,0x0008
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(16)+32))); // addiu $17,$16,0x0020
            bool firstDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(20, 4980736); // lui $20,0x004C
            if (!firstDone) {
                // Steps by 8 past the end of the +8 group's range, with no per-step memory access.
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+8))); // addiu $3,$3,0x0008
                bool again;
                do {
                    ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
                    again = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+8))); // addiu $3,$3,0x0008
                } while (again);
            }
            // $6 is the stack pointer, so this reads scratch word 0.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))); // lw $4,0x0000($6)
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+32u))); // lw $3,0x0020($16)
            } else {
                ctx->SetU64(31, 1944996ul); // jal $3C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+32u))); // lw $3,0x0020($16)
            }
            // The object's words at +32, +36 and +40 move into the scratch group and are zeroed in
            // the object.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+40u))); // lw $2,0x0028($16)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+36u))); // lw $4,0x0024($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3)); // sw $3,0x0000($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8u, ctx->GetU32(2)); // sw $2,0x0008($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32u, ctx->GetU32(0)); // sw $0,0x0020($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4u, ctx->GetU32(4)); // sw $4,0x0004($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36u, ctx->GetU32(0)); // sw $0,0x0024($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+40u, ctx->GetU32(0)); // sw $0,0x0028($16)
            ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
            bool secondDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, unchecked(ctx->GetU64(29)+ctx->GetU64(0))); // addu $5,$29,$0
            if (!secondDone) {
                // Steps by 16, ending one step past the end as in the earlier do-while loops.
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                bool again;
                do {
                    ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
                    again = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                } while (again);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))); // lw $4,0x0000($5)
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+32u))); // lw $3,0x0020($16)
            } else {
                ctx->SetU64(31, 1945092ul); // jal $3C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+32u))); // lw $3,0x0020($16)
            }
            // Re-reads the +32 group through $17 after the calls above, then walks it in 16-byte
            // steps.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4u))); // lw $4,0x0004($17)
            ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))); // lw $4,0x0000($17)
            } else {
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                bool again;
                do {
                    ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
                    again = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+16))); // addiu $3,$3,0x0010
                } while (again);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))); // lw $4,0x0000($17)
            }
            // Passes the re-read +32 first word to sub_003C0540 only when it is non-zero.
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u))); // lw $3,0x0008($16)
            } else {
                ctx->SetU64(31, 1945164ul); // jal $3C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u))); // lw $3,0x0008($16)
            }
            // Re-reads the +8 group through $18 and walks it in 8-byte steps before the final
            // check.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+4u))); // lw $4,0x0004($18)
            ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)))); // lw $4,0x0000($18)
            } else {
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+8))); // addiu $3,$3,0x0008
                while (true) {
                    ctx->SetU64(2, (ctx->GetU64(3)<ctx->GetU64(4)?1UL:0UL)); // sltu $2,$3,$4
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)+8))); // addiu $3,$3,0x0008
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)))); // lw $4,0x0000($18)
            }
            bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            // Same 0x4B8930 value as in sub_001DAB70, rebuilt after the call because register 2
            // may have changed.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(20)+-30416))); // addiu $2,$20,0x88B0
            if (!noBuffer) {
                ctx->SetU64(31, 1945236ul); // jal $3C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(20)+-30416))); // addiu $2,$20,0x88B0
            }
            // Word 0 is always rewritten here; sub_003C0480 receives the object only when bit 0 of
            // the original register 5 was set.
            bool keepObject = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $2,0x0000($16)
            if (!keepObject) {
                ctx->SetU64(31, 1945256ul); // jal $3C0480
                ctx->SetU64(4, unchecked(ctx->GetU64(16)+ctx->GetU64(0))); // addu $4,$16,$0
                sub_003C0480(ctx, ram);
            }
            // Restores $16 to $20 and $31, then releases the 144-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128u)); // lq $16,0x0080($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112u)); // lq $17,0x0070($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96u)); // lq $18,0x0060($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80u)); // lq $19,0x0050($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64u)); // lq $20,0x0040($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48u)); // ld $31,0x0030($29)
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)+144))); // addiu $29,$29,0x0090
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the word at +4 of the record addressed by register 4.
        /// </summary>
        public static unsafe void sub_001DAEC8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1945288u, ctx, ram)) { return; }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4u))); // lw $2,0x0004($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Adds register 0 to itself, so register 2 returns zero.
        /// </summary>
        public static unsafe void sub_001DAED0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1945296u, ctx, ram)) { return; }
            ctx->SetU64(2, unchecked(ctx->GetU64(0)+ctx->GetU64(0))); // addu $2,$0,$0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the address of the record's +8 word; for example, register 4 = 0x400000 gives
        /// 0x400008.
        /// </summary>
        public static unsafe void sub_001DAED8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1945304u, ctx, ram)) { return; }
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(4)+8))); // addiu $2,$4,0x0008
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
