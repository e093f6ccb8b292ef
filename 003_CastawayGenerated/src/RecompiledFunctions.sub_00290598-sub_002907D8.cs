/*
 * Two routines work on a MIPS-style register file (CpuContext) and emulated RAM. Each statement
 * carries out the instruction in its trailing comment, with $4–$7 as arguments, $2 as the result,
 * $29 as the stack pointer and $31 as the return address. sub_00290598 takes a structure pointer
 * in $4 and a flag word in $5. It writes words at offsets 132 and 140, clears sixteen slots at
 * 164–224 and one at 228, and runs a chain of calls guarded by structure fields. It then writes
 * different words to 132 and 140 and, if bit 0 of the flag is set, passes the structure to
 * sub_003C0480. sub_002907D8 reads the same offsets (136, 156, 160, 232) and fills 160, 156, 248
 * and 152 from direct calls and from indirect calls through tables of offset/target pairs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the structure base in $4 and a flag in $5 and returns nothing in $2. Callee-saved
        /// $16–$20 hold the working state across every call: $18 is the base, $20 the flag, $16 and
        /// $17 hold addresses, and $19 is a loop counter.
        /// </summary>
        public static void sub_00290598(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the routine exits before touching the stack or any
            // register, so nothing below runs for that entry.
            if (RuntimeDispatcher.CheckEntry(0x290598, ctx, ram)) return;
            // Opens a 96-byte frame. $16–$20 are stored as full 128-bit values at 80, 64, 48, 32
            // and 16, and $31 as 64 bits at 0, so the epilogue can restore all six exactly.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -96));  // addiu $29,$29,-96
            ctx->SetS32(2, unchecked((int)0x004C0000u));  // lui $2,76
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80), ctx->GetVec(16));  // sq $16,80($29)
            ctx->SetS32(3, unchecked((int)0x004C0000u));  // lui $3,76
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64), ctx->GetVec(17));  // sq $17,64($29)
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 32056));  // addiu $3,$3,32056
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetVec(18));  // sq $18,48($29)
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 31952));  // addiu $2,$2,31952
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetVec(19));  // sq $19,32($29)
            // daddu with $0 is a 64-bit register copy, keeping the structure base in $18 after $4
            // is reused for call arguments.
            ctx->SetU64(18, ((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));  // daddu $18,$4,$0
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetVec(20));  // sq $20,16($29)
            ctx->SetS32(16, unchecked((int)0x004A0000u));  // lui $16,74
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));  // sd $31,0($29)
            ctx->SetU64(20, ((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));  // daddu $20,$5,$0
            // $3 holds 0x4C0000 + 32056 = 0x4C7D38 and $2 holds 0x4C0000 + 31952 = 0x4C7CD0. These
            // become the words at offsets 132 and 140; both are overwritten with other values near
            // the end.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 132), ctx->GetU32(3));  // sw $3,132($18)
            // sub_00142D38 receives the address of field 136 in $5 and that field's current word
            // in $4.
            ctx->SetS32(5, (int)((int)ctx->GetS32(18) + 136));  // addiu $5,$18,136
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 136)));  // lw $4,136($18)
            ctx->SetS32(17, (int)((int)ctx->GetS32(18) + 164));  // addiu $17,$18,164
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 140), ctx->GetU32(2));  // sw $2,140($18)
            // $31 is set to the address two instructions past the jal (0x2905E4 + 8 = 0x2905EC).
            // The following delay-slot instruction runs before the callee, as on the hardware.
            ctx->SetU64(31, (ulong)(2688492u));  // jal 0x142D38
            // Starts the slot counter at 15 before the call; $19 is callee-saved, so the loop
            // below still finds it after sub_00142D38 returns.
            ctx->SetS32(19, 15);  // addiu $19,$0,15
            sub_00142D38(ctx, ram);  // → 0x142D38
            ctx->SetS32(2, (int)(5308416u));  // lui $2,81
            ctx->SetS32(5, 29);  // addiu $5,$0,29
            ctx->SetU64(31, (ulong)(2688508u));  // jal 0x277398
            // $2 = 81 << 16 = 0x510000, so this loads the word at 0x510000 + 20256 = 0x514F20 as
            // the first argument, with 29 as the second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 20256)));  // lw $4,20256($2)
            sub_00277398(ctx, ram);  // → 0x277398
            ctx->SetU64(31, (ulong)(2688516u));  // jal 0x4111B8
            // $16 was set to 0x4A0000 in the prologue, so this passes the word at 0x4A0680. It is
            // reloaded for the next call because $4 is not preserved across sub_004111B8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 1664)));  // lw $4,1664($16)
            sub_004111B8(ctx, ram);  // → 0x4111B8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 1664)));  // lw $4,1664($16)
            ctx->SetU64(31, (ulong)(2688528u));  // jal 0x411190
            // The result of sub_004111B8 becomes the second argument of sub_00411190, whose own
            // result becomes the first argument of sub_00462E08 together with field 160.
            ctx->SetU64(5, ((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));  // daddu $5,$2,$0
            sub_00411190(ctx, ram);  // → 0x411190
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 160)));  // lw $5,160($18)
            ctx->SetU64(31, (ulong)(2688540u));  // jal 0x462E08
            ctx->SetU64(4, ((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));  // daddu $4,$2,$0
            sub_00462E08(ctx, ram);  // → 0x462E08
            // Walks sixteen word slots from offset 164 to 224. For each one that is nonzero, it
            // passes the slot to sub_004525B8 and then zeroes it. Trace: $19 goes 15→14 on the
            // first pass and the loop stops when it reaches -1, after sixteen passes.
            bool tmp2_;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));  // lw $4,0($17)
                var tmp1_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
                // This delay-slot decrement happens on every pass, whether or not the slot was
                // zero.
                ctx->SetS32(19, (int)((int)ctx->GetS32(19) + -1));  // addiu $19,$19,-1
                if (tmp1_ != (ulong)(ctx->GetU64(0)))
                {
                    ctx->SetU64(31, (ulong)(2688564u));  // jal 0x4525B8
                    sub_004525B8(ctx, ram);  // → 0x4525B8
                    // The slot is cleared only after the call returns, and $17 still points at it
                    // because it is callee-saved.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(0));  // sw $0,0($17)
                }
                tmp2_ = ctx->GetS64(19) >= 0;  // bgez $19
                // Advances to the next 4-byte slot in the delay slot of the bgez, after the
                // counter test has been taken.
                ctx->SetS32(17, (int)((int)ctx->GetS32(17) + 4));  // addiu $17,$17,4
            } while (tmp2_);
            // Applies the same release-and-zero step to the single slot at offset 228. Both
            // branches then load the word at offset 0, which guards the block below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 228)));  // lw $4,228($18)
            var tmp3_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
            if (tmp3_ == (ulong)(ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));  // lw $2,0($18)
            }
            else
            {
                ctx->SetU64(31, (ulong)(2688596u));  // jal 0x4525B8
                sub_004525B8(ctx, ram);  // → 0x4525B8
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 228), ctx->GetU32(0));  // sw $0,228($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));  // lw $2,0($18)
            }
            var tmp4_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
            // $4 = base + 232 is set before the test so the code after the block has it when the
            // word at offset 0 is zero. Inside the block $4 is overwritten and reset to the same
            // value at the end.
            ctx->SetS32(4, (int)((int)ctx->GetS32(18) + 232));  // addiu $4,$18,232
            if (tmp4_ != (ulong)(ctx->GetU64(0)))
            {
                // Three calls pair the pointers at offsets 4, 8 and 12 with the addresses of the
                // sub-records at base+40, base+56 and base+72.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 4)));  // lw $4,4($18)
                ctx->SetU64(31, (ulong)(2688628u));  // jal 0x27B450
                ctx->SetS32(5, (int)((int)ctx->GetS32(18) + 40));  // addiu $5,$18,40
                sub_0027B450(ctx, ram);  // → 0x27B450
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 8)));  // lw $4,8($18)
                ctx->SetU64(31, (ulong)(2688640u));  // jal 0x27B820
                ctx->SetS32(5, (int)((int)ctx->GetS32(18) + 56));  // addiu $5,$18,56
                sub_0027B820(ctx, ram);  // → 0x27B820
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 12)));  // lw $4,12($18)
                ctx->SetU64(31, (ulong)(2688652u));  // jal 0x27BB08
                ctx->SetS32(5, (int)((int)ctx->GetS32(18) + 72));  // addiu $5,$18,72
                sub_0027BB08(ctx, ram);  // → 0x27BB08
                // $4 becomes 1 if either the word at base+96 (8 past the sub-record at 88) or the
                // word at base+88 is nonzero, and stays 0 otherwise. $5 carries the sub-record
                // address base+88 into sub_002807D8.
                ctx->SetS32(3, (int)((int)ctx->GetS32(18) + 88));  // addiu $3,$18,88
                ctx->SetU64(4, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));  // daddu $4,$0,$0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 8)));  // lw $2,8($3)
                var tmp5_ = (ulong)(ctx->GetU64(2));  // bne $2,$0
                ctx->SetU64(5, ((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));  // daddu $5,$3,$0
                var tmp6_ = tmp5_;
                if (tmp5_ == (ulong)(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 88)));  // lw $2,88($18)
                    // Only reached when the word at base+96 was zero; the word at base+88 then
                    // decides the flag.
                    tmp6_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
                }
                if (tmp6_ != (ulong)(0))
                {
                    ctx->SetS32(4, 1);  // addiu $4,$0,1
                }
                var tmp7_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
                // $3 is recomputed after the call below because it is not preserved across calls,
                // and the next check reads through it.
                ctx->SetS32(3, (int)((int)ctx->GetS32(18) + 104));  // addiu $3,$18,104
                if (tmp7_ != (ulong)(0))
                {
                    ctx->SetU64(31, (ulong)(2688704u));  // jal 0x2807D8
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16)));  // lw $4,16($18)
                    sub_002807D8(ctx, ram);  // → 0x2807D8
                    ctx->SetS32(3, (int)((int)ctx->GetS32(18) + 104));  // addiu $3,$18,104
                }
                // Repeats the either-nonzero test on the words at base+112 and base+104. When
                // either is set, the pointer at offset 20 and the address base+104 go to
                // sub_0027C518.
                ctx->SetU64(4, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));  // daddu $4,$0,$0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 8)));  // lw $2,8($3)
                var tmp8_ = (ulong)(ctx->GetU64(2));  // bne $2,$0
                ctx->SetU64(5, ((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));  // daddu $5,$3,$0
                var tmp9_ = tmp8_;
                if (tmp8_ == (ulong)(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 104)));  // lw $2,104($18)
                    tmp9_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
                }
                if (tmp9_ != (ulong)(0))
                {
                    ctx->SetS32(4, 1);  // addiu $4,$0,1
                }
                var tmp10_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
                if (tmp10_ == (ulong)(0))
                {
                    // Both branches end by loading the word at offset 24, so the next test always
                    // sees it, whether or not the call ran.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 24)));  // lw $4,24($18)
                }
                else
                {
                    ctx->SetU64(31, (ulong)(2688756u));  // jal 0x27C518
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20)));  // lw $4,20($18)
                    sub_0027C518(ctx, ram);  // → 0x27C518
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 24)));  // lw $4,24($18)
                }
                // The same pattern repeats for offsets 24, 28, 32 and 36. When the pointer is
                // nonzero it is passed in $4 with the word at offset 124 in $5, to sub_00280B68,
                // sub_0027A488, sub_0027A7C8 and sub_0027B058 in turn.
                var tmp11_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
                if (tmp11_ == (ulong)(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 28)));  // lw $4,28($18)
                }
                else
                {
                    ctx->SetU64(31, (ulong)(2688776u));  // jal 0x280B68
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 124)));  // lw $5,124($18)
                    sub_00280B68(ctx, ram);  // → 0x280B68
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 28)));  // lw $4,28($18)
                }
                var tmp12_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
                if (tmp12_ == (ulong)(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 32)));  // lw $4,32($18)
                }
                else
                {
                    ctx->SetU64(31, (ulong)(2688796u));  // jal 0x27A488
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 124)));  // lw $5,124($18)
                    sub_0027A488(ctx, ram);  // → 0x27A488
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 32)));  // lw $4,32($18)
                }
                var tmp13_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
                if (tmp13_ == (ulong)(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 36)));  // lw $4,36($18)
                }
                else
                {
                    ctx->SetU64(31, (ulong)(2688816u));  // jal 0x27A7C8
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 124)));  // lw $5,124($18)
                    sub_0027A7C8(ctx, ram);  // → 0x27A7C8
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 36)));  // lw $4,36($18)
                }
                var tmp14_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
                if (tmp14_ == (ulong)(0))
                {
                    // Both branches end with $4 = base + 232, the same value the zero-head path
                    // set before the block.
                    ctx->SetS32(4, (int)((int)ctx->GetS32(18) + 232));  // addiu $4,$18,232
                }
                else
                {
                    ctx->SetU64(31, (ulong)(2688836u));  // jal 0x27B058
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 124)));  // lw $5,124($18)
                    sub_0027B058(ctx, ram);  // → 0x27B058
                    ctx->SetS32(4, (int)((int)ctx->GetS32(18) + 232));  // addiu $4,$18,232
                }
            }
            // $3 and $5 receive the words at base+232 and base+236, using $4 = base + 232.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 232)));  // lw $3,232($18)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 4)));  // lw $5,4($4)
            // $17 keeps only bit 0 of the flag passed in $5. Example: a flag of 3 gives 1, so
            // sub_003C0480 runs at the end; a flag of 2 gives 0, so it is skipped.
            ctx->SetU64(17, ((ulong)ctx->GetU64(20) & (ulong)(uint)unchecked((int)0x1u)));  // andi $17,$20,1
            ctx->SetU64(2, ((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5) ? 1UL : 0UL));  // sltu $2,$3,$5
            var tmp16_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
            // $16 now points at field 136, so the store through 4($16) below writes offset 140.
            ctx->SetS32(16, (int)((int)ctx->GetS32(18) + 136));  // addiu $16,$18,136
            if (tmp16_ != (ulong)(0))
            {
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 8));  // addiu $3,$3,8
                ulong tmp17_;
                do
                {
                    ctx->SetU64(2, ((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5) ? 1UL : 0UL));  // sltu $2,$3,$5
                    tmp17_ = (ulong)(ctx->GetU64(2));  // bne $2,$0
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 8));  // addiu $3,$3,8
                } while (tmp17_ != (ulong)(0));
            }
            // If the word at base+232 is nonzero, it is passed to sub_003C0540. $3 is set again
            // after the call because the callee may change it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));  // lw $4,0($4)
            var tmp18_ = (ulong)(ctx->GetU64(4));  // beq $4,$0
            ctx->SetS32(3, (int)4915200u);  // lui $3,0x004B
            if (tmp18_ != (ulong)(0))
            {
                ctx->SetU64(31, (ulong)(2688916u));  // jal 0x3C0540
                sub_003C0540(ctx, ram);  // → 0x3C0540
                ctx->SetS32(3, (int)4915200u);  // lui $3,0x004B
            }
            ctx->SetS32(2, (int)unchecked((int)0x004C0000u));  // lui $2,76
            // $3 = 0x4B0000 - 3272 = 0x4AF338 and $2 = 0x4C0000 - 2192 = 0x4BF770. These replace
            // the words stored at offsets 140 and 132 at entry.
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -3272));  // addiu $3,$3,-3272
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -2192));  // addiu $2,$2,-2192
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 4), ctx->GetU32(3));  // sw $3,4($16)
            var tmp19_ = (ulong)(ctx->GetU64(17));  // beq $17,$0
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 132), ctx->GetU32(2));  // sw $2,132($18)
            // The structure base itself is the argument here, and the call only happens when bit 0
            // of the flag was set.
            if (tmp19_ != (ulong)(0))
            {
                ctx->SetU64(31, (ulong)(2688952u));  // jal 0x3C0480
                ctx->SetU64(4, ((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));  // daddu $4,$18,$0
                sub_003C0480(ctx, ram);  // → 0x3C0480
            }
            // Restores $16–$20 and $31 from the same slots the prologue used, then releases the
            // 96-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80)));  // lq $16,80($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64)));  // lq $17,64($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));  // lq $18,48($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32)));  // lq $19,32($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16)));  // lq $20,16($29)
            ctx->SetS64(31, (long)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));  // ld $31,0($29)
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 96));  // addiu $29,$29,96
            // Control leaves through OnReturn with the restored return address rather than a plain
            // return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the structure base in $4. Work only happens when field 136 holds a pointer whose
        /// word at +28 is nonzero; otherwise the routine just unwinds. $17 keeps the base
        /// throughout, and $16 alternates between a scratch pointer and its saved value.
        /// </summary>
        public static void sub_002907D8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the routine exits with no frame and no register
            // changes.
            if (RuntimeDispatcher.CheckEntry(0x2907D8, ctx, ram)) return;
            // Opens a 64-byte frame with $17 at 32, $16 at 48 and $31 at 16. Stack offsets 0 and 4
            // are left free as result slots for the calls further down.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -64));  // addiu $29,$29,-64
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetVec(17));  // sq $17,32($29)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetVec(16));  // sq $16,48($29)
            ctx->SetU64(17, ((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));  // daddu $17,$4,$0
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));  // sd $31,16($29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 136)));  // lw $2,136($17)
            var tmp1_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
            // $16 is restored early in the delay slot, so the paths that skip the work already
            // have the caller's value back. Later paths overwrite it and restore it again.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));  // lq $16,48($29)
            if (tmp1_ != (ulong)(0))
            {
                // $2 still holds the nonzero pointer from field 136, so this reads the word at its
                // offset 28.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 28)));  // lw $2,28($2)
                var tmp2_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
                // Sets $16 = 0x4A0000 so the two calls below get the word at 0x4A0680, the same
                // sequence sub_00290598 uses.
                ctx->SetS32(16, unchecked((int)0x004A0000u));  // lui $16,74
                if (tmp2_ == (ulong)(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));  // lq $16,48($29)
                }
                else
                {
                    ctx->SetU64(31, (ulong)(2689036u));  // jal 0x4111B8
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 1664)));  // lw $4,1664($16)
                    sub_004111B8(ctx, ram);  // → 0x4111B8
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 1664)));  // lw $4,1664($16)
                    ctx->SetU64(31, (ulong)(2689048u));  // jal 0x411190
                    ctx->SetU64(5, ((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));  // daddu $5,$2,$0
                    sub_00411190(ctx, ram);  // → 0x411190
                    // Calls sub_00462CF0 with the result of sub_00411190, 0, 0x4C0000 + 30608 =
                    // 0x4C7790 and 100. The result is stored at offset 160, the field sub_00290598
                    // passes to sub_00462E08.
                    ctx->SetS32(6, unchecked((int)0x004C0000u));  // lui $6,76
                    ctx->SetS32(7, 100);  // addiu $7,$0,100
                    ctx->SetS32(6, (int)((int)ctx->GetS32(6) + 30608));  // addiu $6,$6,30608
                    ctx->SetU64(4, ((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));  // daddu $4,$2,$0
                    ctx->SetU64(31, (ulong)(2689072u));  // jal 0x462CF0
                    ctx->SetU64(5, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));  // daddu $5,$0,$0
                    sub_00462CF0(ctx, ram);  // → 0x462CF0
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 160), ctx->GetU32(2));  // sw $2,160($17)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 136)));  // lw $2,136($17)
                    // $16 becomes the pointer at +28 of field 136's target, which was checked as
                    // nonzero above.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 28)));  // lw $16,28($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 132)));  // lw $3,132($16)
                    // Reads an entry through the table pointer at $16+132: a signed 16-bit
                    // adjustment at +88 and a target at +92. The call receives $16 plus that
                    // adjustment in $4. Example: an adjustment of -8 passes $16 - 8.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 88)));  // lh $4,88($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 92)));  // lw $2,92($3)
                    var tmp3_ = (uint)(ctx->GetU32(2));  // jalr $2
                    ctx->SetU64(31, (ulong)(2689104u));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));  // addu $4,$16,$4
                    // The result of the indirect call is stored at offset 156.
                    RuntimeDispatcher.CallIndirect(tmp3_, ctx, ram);
                    ctx->SetS32(4, unchecked((int)0x004C0000u));  // lui $4,76
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 156), ctx->GetU32(2));  // sw $2,156($17)
                    ctx->SetU64(31, (ulong)(2689120u));  // jal 0x27BD20
                    // Calls sub_0027BD20 with 0x4C0000 + 24408 = 0x4C5F58 as its argument.
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 24408));  // addiu $4,$4,24408
                    sub_0027BD20(ctx, ram);  // → 0x27BD20
                    // xori then sltiu leaves 1 only when the result was exactly 1: 1→0→1, 0→1→0,
                    // 2→3→0. That 0/1 value is stored at offset 248.
                    ctx->SetU64(2, ((ulong)ctx->GetU64(2) ^ 1UL));  // xori $2,$2,1
                    // Offset 152 is cleared first, so it stays 0 on every path below that does not
                    // store a result there.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 152), ctx->GetU32(0));  // sw $0,152($17)
                    ctx->SetU64(2, ((ulong)ctx->GetU64(2) < 1UL ? 1UL : 0UL));  // sltiu $2,$2,1
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 248), ctx->GetU32(2));  // sw $2,248($17)
                    // Uses the same table as before, this time the entry at +72/+76. Its nonzero
                    // result gates the rest of the work.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 132)));  // lw $3,132($16)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 72)));  // lh $4,72($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 76)));  // lw $2,76($3)
                    var tmp4_ = (uint)(ctx->GetU32(2));  // jalr $2
                    ctx->SetU64(31, (ulong)(2689156u));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));  // addu $4,$16,$4
                    RuntimeDispatcher.CallIndirect(tmp4_, ctx, ram);
                    var tmp5_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
                    // $16 is restored in the delay slot; the call below overwrites it on the taken
                    // path.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));  // lq $16,48($29)
                    if (tmp5_ != (ulong)(0))
                    {
                        ctx->SetU64(31, (ulong)(2689172u));  // jal 0x142EE8
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 136)));  // lw $4,136($17)
                        // The pointer in field 136 is passed to sub_00142EE8, and its result
                        // becomes the new $16. A zero result only stores 0 at offset 152.
                        sub_00142EE8(ctx, ram);  // → 0x142EE8
                        ctx->SetU64(16, ((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));  // daddu $16,$2,$0
                        var tmp6_ = (ulong)(ctx->GetU64(16));  // bne $16,$0
                        if (tmp6_ == (ulong)(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 152), ctx->GetU32(0));  // sw $0,152($17)
                        }
                        else
                        {
                            // sub_00295430 gets the base, the word at offset 156 and the address
                            // of stack slot 0. When it returns nonzero, the word it left in that
                            // slot becomes $5 for the table call.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 156)));  // lw $5,156($17)
                            ctx->SetU64(4, ((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));  // daddu $4,$17,$0
                            ctx->SetU64(31, (ulong)(2689204u));  // jal 0x295430
                            ctx->SetU64(6, ((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));  // daddu $6,$29,$0
                            sub_00295430(ctx, ram);  // → 0x295430
                            var tmp7_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
                            // $6 = base + 232 is set in both delay slots, so whichever table call
                            // runs gets it as its third argument.
                            ctx->SetS32(6, (int)((int)ctx->GetS32(17) + 232));  // addiu $6,$17,232
                            bool callStore;
                            if (tmp7_ != (ulong)(0))
                            {
                                // Selects the entry at +408/+412 of the table at $16+816.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 816)));  // lw $3,816($16)
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0)));  // lw $5,0($29)
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 408)));  // lh $4,408($3)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 412)));  // lw $2,412($3)
                                callStore = true;
                            }
                            else
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 156)));  // lw $5,156($17)
                                ctx->SetU64(4, ((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));  // daddu $4,$17,$0
                                ctx->SetU64(31, (ulong)(2689248u));  // jal 0x295380
                                // ori yields $29 + 4 when bit 2 of $29 is clear. The slot is then
                                // read back from 4($29) as $5 for the entry at +400/+404.
                                ctx->SetU64(6, ((ulong)ctx->GetU64(29) | (ulong)(uint)unchecked((int)0x4u)));  // ori $6,$29,4
                                sub_00295380(ctx, ram);  // → 0x295380
                                var tmp8_ = (ulong)(ctx->GetU64(2));  // beq $2,$0
                                ctx->SetS32(6, (int)((int)ctx->GetS32(17) + 232));  // addiu $6,$17,232
                                // When sub_00295380 also returns zero, no table call runs and
                                // offset 152 keeps the 0 stored earlier.
                                callStore = tmp8_ != (ulong)(0);
                                if (callStore)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 816)));  // lw $3,816($16)
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 4)));  // lw $5,4($29)
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 400)));  // lh $4,400($3)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 404)));  // lw $2,404($3)
                                }
                            }
                            if (callStore)
                            {
                                var tmp9_ = (uint)(ctx->GetU32(2));  // jalr $2
                                ctx->SetU64(31, (ulong)(2689280u));
                                // The selected target is called with $16 plus its signed
                                // adjustment in $4, and its result becomes the word at offset 152.
                                ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));  // addu $4,$16,$4
                                RuntimeDispatcher.CallIndirect(tmp9_, ctx, ram);
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 152), ctx->GetU32(2));  // sw $2,152($17)
                            }
                        }
                        // Restores the caller's $16 on every path that used it as scratch.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));  // lq $16,48($29)
                    }
                }
            }
            // Restores $17 and $31 and releases the 64-byte frame; $16 was already restored on
            // each path.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32)));  // lq $17,32($29)
            ctx->SetS64(31, (long)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16)));  // ld $31,16($29)
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 64));  // addiu $29,$29,64
            // Returns through the dispatcher using the restored $31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
