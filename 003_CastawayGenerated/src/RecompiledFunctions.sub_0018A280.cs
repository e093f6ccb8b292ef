/*
 * Recompiled guest routine that takes a base object in $4, empties a linked list of nodes hanging
 * off it, and then makes one indirect call through a table reached from that object. The node
 * count is at base+0x28000+13648 and the list head at +13644. A count of one takes a short path.
 * Any other nonzero count first copies each node into a buffer of 12-byte entries from
 * sub_003BFB58, passes that buffer to sub_0047D228, and then walks it. On both paths each node
 * goes to sub_0018A098 and is then either pushed onto the free list of a fixed global descriptor,
 * when its address lies within that descriptor's bounds, or handed to sub_003BFF60. Guest
 * registers live in ctx and guest memory in ram, and every statement mirrors one MIPS instruction,
 * including the order that branch delay slots impose.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Wasm;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Follows the guest calling convention: the argument arrives in $4, $29 is the stack pointer,
    /// and the routine returns through $31. Every register it uses from $16 to $23, plus $30, is
    /// saved and restored.
    /// </summary>
    public static unsafe void sub_0018A280(CpuContext* ctx, byte* ram) {
        // Called with this routine's own guest address; when it reports true, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(1614464, ctx, ram)) return;
        // The constant wraps to -160 as an int, which opens a 160-byte frame that the epilogue
        // closes again.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)4294967136));
        // The lui/ori pair builds 0x28000, the offset from the base object to the block that holds
        // the count, the head and the +13832 field.
        ctx->SetS32(2, unchecked((int)131072));                             // lui $2, 2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));                    // sq $20, 80($29)
        ctx->SetU64(2, ctx->GetU64(2) | 32768);                             // ori $2, $2, 32768
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));                  // sq $17, 128($29)
        // Copying the argument into callee-saved $20 keeps the base object available across all
        // the calls below.
        ctx->SetU64(20, (ulong)(long)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));// daddu $20, $4, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));                  // sq $16, 144($29)
        // A 32-bit add, sign-extended into the 64-bit register. $17 stays on this block until the
        // multi-entry path reuses it.
        ctx->SetS32(17, (int)ctx->GetU64(20) + ctx->GetS32(2));             // addu $17, $20, $2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));                    // sq $19, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));                    // sq $21, 64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));                    // sq $22, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));                    // sq $23, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));                    // sq $30, 16($29)
        // Only the low 64 bits of the return address are saved, at the bottom of the frame.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));                      // sd $31, 0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));                  // sq $18, 112($29)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13648));               // lw $18, 13648($17)
        // The branch condition is taken before the delay-slot store of 1 into $2 runs, because on
        // the guest that slot executes whether or not the branch is taken.
        bool c = (ctx->GetU64(18) == ctx->GetU64(0));                       // beq $18, $zero, L3
        ctx->SetS32(2, unchecked((int)1));                                  // addiu $2, $zero, 1
        if (!c) {
            // Delay-slot ordering again: $16 becomes 12 on both branches. That is the entry size
            // for the multiply below, and the single-node path overwrites it on its next load.
            bool d = !((ctx->GetU64(18) == ctx->GetU64(2)));                // bne $18, $2, L3
            ctx->SetS32(16, unchecked((int)12));                                        // addiu $16, $zero, 12
            if (!d) {
                // Single-node path. sub_0018A098 receives the base object, still in $4, then the
                // list head and the +13832 field as its next two arguments.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13644));           // lw $5, 13644($17)
                ctx->SetU64(31, unchecked((ulong)1614556L));                   // __return_address
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13832));           // lw $6, 13832($17)
                sub_0018A098(ctx, ram);                       // jal 0x18A098
                ctx->SetS32(3, unchecked((int)5308416));                        // lui $3, 81
                // The head is reloaded after the call rather than kept in a register, so whatever
                // pointer is now stored there is the one that gets released.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13644));           // lw $16, 13644($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294949352));        // lw $2, -17944($3)
                ctx->SetS32(4, (int)ctx->GetU64(3) + unchecked((int)4294949352));    // addiu $4, $3, -17944
                // Range test against the descriptor at $3-17944: the lower bound is at offset 0
                // and the upper bound at offset 4. For bounds 0x1000..0x2000, a node at 0x0800
                // fails here and $3 stays 0.
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(16) < (ulong)ctx->GetU64(2)) ? 1L : 0L)); // sltu $2, $16, $2
                bool e = !((ctx->GetU64(2) == ctx->GetU64(0)));                 // bne $2, $zero, L1
                // The delay slot clears $3 on both branches, so a node below the lower bound
                // counts as out of range.
                ctx->SetU64(3, (ulong)(long)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));// daddu $3, $zero, $zero
                if (!e) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));             // lw $2, 4($4)
                    // $18 holds the count, which is 1 on this path, so a nonzero $3 here means in
                    // range unless the upper-bound check below clears it. The upper bound is
                    // inclusive: a node exactly at the upper bound still passes.
                    ctx->SetU64(3, (ulong)(long)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));// daddu $3, $18, $zero
                    ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(16)) ? 1L : 0L)); // sltu $2, $2, $16
                    if (ctx->GetU64(2) != 0) {
                        ctx->SetU64(3, (ulong)(long)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));// daddu $3, $zero, $zero
                    }
                }
                if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                    // A null head skips both the free-list push and the external release, and goes
                    // straight to clearing the count and head.
                    bool f = (ctx->GetU64(16) == ctx->GetU64(0));               // beq $16, $zero, L2
                    ctx->SetS32(2, unchecked((int)1162149888));                             // lui $2, 17733
                    if (f) {
                    goto L0;
                    }
                    ctx->SetU64(2, ctx->GetU64(2) | 21062);                     // ori $2, $2, 21062
                    // Push onto the descriptor's free list: a fixed marker word goes into the
                    // node's first word, the old list top from descriptor+8 into its second word,
                    // and the node becomes the new top.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));                      // sw $2, 0($16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));                 // lw $3, 8($4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));                      // sw $3, 4($16)
                    // g is always 1, so this is an unconditional branch to L0. The store just
                    // above is that branch's delay slot, which is why it comes before the jump.
                    int g = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(16));                      // sw $16, 8($4)
                    if (g != 0) {
                    goto L0;
                    }
                }
                // Out-of-range nodes are released instead by passing sub_003BD250's result as $4
                // and the node as $5 to sub_003BFF60.
                ctx->SetU64(31, unchecked((ulong)1614648L));                   // __return_address
                sub_003BD250(ctx, ram);                       // jal 0x3BD250
                ctx->SetU64(4, (ulong)(long)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));// daddu $4, $2, $zero
                ctx->SetU64(31, unchecked((ulong)1614660L));                   // __return_address
                ctx->SetU64(5, (ulong)(long)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));// daddu $5, $16, $zero
                sub_003BFF60(ctx, ram);                       // jal 0x3BFF60
                L0:
                ctx->SetS32(2, unchecked((int)131072));                         // lui $2, 2
                ctx->SetU64(2, ctx->GetU64(2) | 32768);                         // ori $2, $2, 32768
                ctx->SetS32(2, (int)ctx->GetU64(20) + ctx->GetS32(2));         // addu $2, $20, $2
                // Zeroes the count and then the head. h is always 1, so control then skips the
                // multi-entry path and goes to the final indirect call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13648, ctx->GetU32(0));                   // sw $zero, 13648($2)
                int h = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13644, ctx->GetU32(0));                   // sw $zero, 13644($2)
                if (h != 0) {
                goto L3;
                }
            }
            ctx->SetU64(31, unchecked((ulong)1614692L));                       // __return_address
            {
                // Signed 32x32 multiply: LO and HI receive the sign-extended low and high halves,
                // and $16 takes count*12 as the buffer size. For example, 5 entries give 60 bytes.
                long prod = (long)ctx->GetS32(18) * (long)ctx->GetS32(16);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(16, (int)prod);
            }                                                 // mult $18, $16
            // The buffer request to sub_003BFB58 takes sub_003BD250's result in $4, the byte size
            // in $5 and 0 in $6.
            sub_003BD250(ctx, ram);                           // jal 0x3BD250
            ctx->SetU64(4, (ulong)(long)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));// daddu $4, $2, $zero
            ctx->SetU64(6, (ulong)(long)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));// daddu $6, $zero, $zero
            ctx->SetU64(31, unchecked((ulong)1614708L));                   // __return_address
            ctx->SetU64(5, (ulong)(long)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));// daddu $5, $16, $zero
            sub_003BFB58(ctx, ram);                           // jal 0x3BFB58
            // The returned buffer address is kept in callee-saved $22, because the copy loop, the
            // call to sub_0047D228, the per-entry loop and the final release all use it.
            ctx->SetU64(22, (ulong)(long)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));// daddu $22, $2, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13644));               // lw $2, 13644($17)
            // When the head is null the copy is skipped. The later loop still runs on the stored
            // count rather than on the number of nodes copied.
            bool i = (ctx->GetU64(2) == ctx->GetU64(0));                   // beq $2, $zero, L5
            ctx->SetU64(17, (ulong)(long)((long)ctx->GetU64(22) + (long)ctx->GetU64(0)));// daddu $17, $22, $zero
            if (!i) {
                bool j;
                do {
                    // Each 12-byte entry holds the node pointer at 0 and the raw words from
                    // node+12 and node+16 at 4 and 8. These pass through FPU registers unchanged
                    // as bits.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));                      // sw $2, 0($17)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));        // lwc1 $f0, 12($2)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(0));          // swc1 $f0, 4($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));        // lwc1 $f1, 16($2)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(1));          // swc1 $f1, 8($17)
                    // The next node is read from the node's first word, and a zero there ends the
                    // copy.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));             // lw $2, 0($2)
                    j = (ctx->GetU64(2) != ctx->GetU64(0));                     // bne $2, $zero, L4
                    // This is the delay slot of the loop's branch, so $17 advances even after the
                    // last node, but nothing reads it afterwards.
                    ctx->SetS32(17, ctx->GetS32(17) + 12);                              // addiu $17, $17, 12
                } while (j);
            }
            ctx->SetS32(2, unchecked((int)131072));                             // lui $2, 2
            ctx->SetS32(7, unchecked((int)1638400));                            // lui $7, 25
            ctx->SetU64(2, ctx->GetU64(2) | 32768);                             // ori $2, $2, 32768
            ctx->SetS32(7, ctx->GetS32(7) + unchecked((int)28176));                            // addiu $7, $7, 28176
            ctx->SetS32(2, (int)ctx->GetU64(20) + ctx->GetS32(2));             // addu $2, $20, $2
            // Arguments for sub_0047D228: the buffer, the count read again from memory, the entry
            // size 12, and in $7 the fixed value 0x190000+28176.
            ctx->SetU64(4, (ulong)(long)((long)ctx->GetU64(22) + (long)ctx->GetU64(0)));// daddu $4, $22, $zero
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13648));                // lw $5, 13648($2)
            ctx->SetS32(6, unchecked((int)12));                                 // addiu $6, $zero, 12
            // From here $18 points at the count/head block and $17 walks the buffer. $21 holds the
            // descriptor address, and $19 (whose low half is finished after the call) holds the
            // marker word, so all of them survive the calls inside the loop.
            ctx->SetU64(18, (ulong)(long)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));// daddu $18, $2, $zero
            ctx->SetS32(23, unchecked((int)5308416));                           // lui $23, 81
            ctx->SetS32(19, unchecked((int)1162149888));                        // lui $19, 17733
            ctx->SetU64(31, unchecked((ulong)1614812L));                       // __return_address
            ctx->SetS32(21, (int)ctx->GetU64(23) + unchecked((int)4294949352));    // addiu $21, $23, -17944
            sub_0047D228(ctx, ram);                           // jal 0x47D228
            ctx->SetU64(17, (ulong)(long)((long)ctx->GetU64(22) + (long)ctx->GetU64(0)));// daddu $17, $22, $zero
            // $30 is fixed at 1 and serves as the nonzero in-range flag, because $18 no longer
            // holds the count.
            ctx->SetS32(30, unchecked((int)1));                                 // addiu $30, $zero, 1
            ctx->SetU64(19, ctx->GetU64(19) | 21062);                           // ori $19, $19, 21062
            bool m;
            do {
                // Each buffer entry's node pointer goes to sub_0018A098 with the same arguments as
                // on the single-node path: the base object and the +13832 field.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));               // lw $5, 0($17)
                ctx->SetU64(4, (ulong)(long)((long)ctx->GetU64(20) + (long)ctx->GetU64(0)));// daddu $4, $20, $zero
                ctx->SetU64(31, unchecked((ulong)1614840L));                   // __return_address
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 13832));           // lw $6, 13832($18)
                sub_0018A098(ctx, ram);                       // jal 0x18A098
                // The node pointer is reread from the buffer entry after the call, then tested
                // against the same inclusive descriptor bounds used on the single-node path.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));               // lw $16, 0($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294949352));       // lw $2, -17944($23)
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(16) < (ulong)ctx->GetU64(2)) ? 1L : 0L)); // sltu $2, $16, $2
                bool k = !((ctx->GetU64(2) == ctx->GetU64(0)));             // bne $2, $zero, L10
                ctx->SetU64(3, (ulong)(long)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));// daddu $3, $zero, $zero
                if (!k) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));            // lw $2, 4($21)
                    ctx->SetU64(3, (ulong)(long)((long)ctx->GetU64(30) + (long)ctx->GetU64(0)));// daddu $3, $30, $zero
                    ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(16)) ? 1L : 0L)); // sltu $2, $2, $16
                    if (ctx->GetU64(2) != 0) {
                        ctx->SetU64(3, (ulong)(long)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));// daddu $3, $zero, $zero
                    }
                }
                if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                    // A null entry loads the count itself and jumps past L1, which gives the same
                    // result as the reload there.
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 13648));           // lw $2, 13648($18)
                    goto L2;
                    }
                    // Same free-list push as on the single-node path, using the marker kept in $19
                    // and the list top at descriptor+8.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));                     // sw $19, 0($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));            // lw $2, 8($21)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));                      // sw $2, 4($16)
                    int l = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetU32(16));                     // sw $16, 8($21)
                    // l is always 1, so this is an unconditional jump to L1. The store at
                    // descriptor+8 just above is its delay slot.
                    if (l != 0) {
                    goto L1;
                    }
                }
                ctx->SetU64(31, unchecked((ulong)1614920L));                   // __return_address
                sub_003BD250(ctx, ram);                       // jal 0x3BD250
                ctx->SetU64(4, (ulong)(long)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));// daddu $4, $2, $zero
                ctx->SetU64(31, unchecked((ulong)1614932L));                   // __return_address
                ctx->SetU64(5, (ulong)(long)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));// daddu $5, $16, $zero
                sub_003BFF60(ctx, ram);                       // jal 0x3BFF60
                L1:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 13648));               // lw $2, 13648($18)
                L2:
                ctx->SetS32(17, ctx->GetS32(17) + 12);                              // addiu $17, $17, 12
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)4294967295));                           // addiu $2, $2, -1
                // bgtz tests the sign-extended 64-bit value, and the delay-slot store below writes
                // the decremented count back before the loop exits.
                m = ((long)ctx->GetU64(2) > 0L);            // bgtz $2, L8
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 13648, ctx->GetU32(2));                  // sw $2, 13648($18)
            } while (m);
            ctx->SetS32(2, unchecked((int)131072));                             // lui $2, 2
            ctx->SetU64(2, ctx->GetU64(2) | 32768);                             // ori $2, $2, 32768
            ctx->SetS32(2, (int)ctx->GetU64(20) + ctx->GetS32(2));             // addu $2, $20, $2
            ctx->SetU64(31, unchecked((ulong)1614972L));                       // __return_address
            // After the loop the head is zeroed, and the buffer itself is released through the
            // same sub_003BD250/sub_003BFF60 pair used for out-of-range nodes.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13644, ctx->GetU32(0));                   // sw $zero, 13644($2)
            sub_003BD250(ctx, ram);                           // jal 0x3BD250
            ctx->SetU64(4, (ulong)(long)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));// daddu $4, $2, $zero
            ctx->SetU64(31, unchecked((ulong)1614984L));                       // __return_address
            ctx->SetU64(5, (ulong)(long)((long)ctx->GetU64(22) + (long)ctx->GetU64(0)));// daddu $5, $22, $zero
            sub_003BFF60(ctx, ram);                           // jal 0x3BFF60
        }
        L3:
        ctx->SetS32(2, unchecked((int)131072));                             // lui $2, 2
        // 0x3F800000 is the IEEE single-precision bit pattern of 1.0, placed in $f12 as a float
        // argument to the indirect call.
        ctx->SetS32(1, unchecked((int)1065353216));                         // lui $1, 16256
        ctx->SetFpuBits(12, ctx->GetU32(1));                     // mtc1 $1, $f12
        ctx->SetU64(2, ctx->GetU64(2) | 32768);                             // ori $2, $2, 32768
        ctx->SetS32(2, (int)ctx->GetU64(20) + ctx->GetS32(2));             // addu $2, $20, $2
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13832));                // lw $5, 13832($2)
        // Table dispatch: the word at +96 of the object held in the +13832 field points to a
        // table. That table's signed halfword at 616 is added to the object pointer to give $4,
        // and its word at 620 is the target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96));                   // lw $3, 96($5)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 616));      // lh $4, 616($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 620));                  // lw $2, 620($3)
        {
            // The target address is captured before the delay-slot add runs, matching the guest,
            // where jalr reads $2 before the slot executes.
            uint n = ctx->GetU32(2);
            ctx->SetU64(31, unchecked((ulong)1615028L));                   // __return_address
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));                            // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(n, ctx, ram);      // jalr $2
        }
        // The restores mirror the prologue offsets exactly. Changing the frame layout means
        // changing both ends together.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));                 // lq $16, 144($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));                 // lq $17, 128($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));                 // lq $18, 112($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));                  // lq $19, 96($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));                  // lq $20, 80($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));                  // lq $21, 64($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));                  // lq $22, 48($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));                  // lq $23, 32($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));                  // lq $30, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));                      // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 160);                             // addiu $29, $29, 160
        // Return goes through the dispatcher to the restored $31, not through a C# return of its
        // own.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                   // jr $31
    }
}
