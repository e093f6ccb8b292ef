using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// sub_00276588 — entry 0x00276588
        /// StackFrame: 208
        /// </summary>
        public static unsafe void sub_00276588(CpuContext* ctx, byte* ram)
        {
            // This emits four pieces through the stream object at a0: 0x004C04F0, 0x004C04F8, the
            // stack area after sub_003D6990 has been called on it, and 0x004C0508. When the
            // dispatcher claims this entry, the function returns before touching the stack or any
            // register.
            if (RuntimeDispatcher.CheckEntry(0x00276588, ctx, ram))
                return;
            // In the 208-byte frame, ra sits at 0x80 (8 bytes), and s3, s2, s1 and s0 sit at 0x90,
            // 0xA0, 0xB0 and 0xC0 (16 bytes each); the last slot ends exactly at 0xD0.
            ctx->SetS32(29, ctx->GetS32(29) + -208); // addiu $sp, $sp, -0x00D0
            ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
            // Full 128-bit saves keep the upper halves of the saved registers intact across the
            // calls.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000C0U, ctx->GetVec(16)); // sq $s0, 0xC0 ($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0U, ctx->GetVec(18)); // sq $s2, 0xA0 ($sp)
            // s0 holds the stream object for the whole function, because a0 is overwritten before
            // every call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0, $a0, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090U, ctx->GetVec(19)); // sq $s3, 0x90 ($sp)
            ctx->SetS32(18, ctx->GetS32(2) + 0x4F0); // addiu $s2, $v0, 0x04F0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000B0U, ctx->GetVec(17)); // sq $s1, 0xB0 ($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000080U, ctx->GetU64(31)); // sd $ra, 0x80 ($sp)
            // Word +0 gates each emit step, and word +4 is the destination cursor. When either is
            // zero, the step writes nothing, changes no counter and never reaches sub_0027D0F8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
            // The condition is captured before the move into s3, which mirrors the branch delay
            // slot; that move runs on both paths.
            bool b0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s3, $a1, $zero
            if (!b0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v0, 0x4($s0)
                bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
                if (!b1)
                {
                    // Setting ra mirrors jal. The callee passes this value to
                    // RuntimeDispatcher.OnReturn, so it must be the address after the delay slot.
                    ctx->SetU64(31, 0x002765CCUL); // jal L_0047CA6C
                    // This argument is set after ra to mirror the delay slot; it must stay before
                    // the call.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a0, $s2, $zero
                    sub_0047CA6C(ctx, ram);
                    // The result is moved into s1 because it is needed after two more calls: it
                    // advances both the total at +0x10 and the cursor at +4.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s1, $v0, $zero
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU)); // lw $v1, 0xC($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U)); // lw $v0, 0x10($s0)
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $v0, $v0, $s1
                    // This compares the new running total against the limit at +0xC as unsigned
                    // values. When the total is not below the limit, sub_0027D0F8 runs. Example:
                    // with a limit of 0x100, a total of 0xF0 and a length of 0x20, the new total
                    // 0x110 is not below 0x100, so the call is made.
                    ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL); // sltu $v1, $v0, $v1
                    bool b2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // The new total is stored before the possible call to sub_0027D0F8, so that
                    // call sees a count that already includes this piece.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(2)); // sw $v0, 0x10($s0)
                    if (!b2)
                    {
                        ctx->SetU64(31, 0x002765F0UL); // jal L_0027D0F8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        sub_0027D0F8(ctx, ram);
                    }
                    // The cursor at +4 is read only after the possible call to sub_0027D0F8, so
                    // any change that call makes to it becomes the destination here.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $a0, 0x4($s0)
                    ctx->SetU64(31, 0x002765FCUL); // jal L_0047C954
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a1, $s2, $zero
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v1, 0x4($s0)
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $v1, $v1, $s1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(3)); // sw $v1, 0x4($s0)
                    ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
                    // The gate word at +0 is reloaded into v1 because the calls above overwrote
                    // it, and the next test reads v1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
            }
            bool b3 = ctx->GetU64(3) == ctx->GetU64(0);
            // Every path reaching this point leaves v0 at 0x004C0000, which makes this 0x004C04F8.
            // The branches above reload v0 for that reason, because the calls overwrite it.
            ctx->SetS32(18, ctx->GetS32(2) + 0x4F8); // addiu $s2, $v0, 0x04F8
            if (!b3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v0, 0x4($s0)
                bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)0x004C0000)); // lui $a1, 0x004C
                if (!b4)
                {
                    ctx->SetU64(31, 0x0027662CUL); // jal L_0047CA6C
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a0, $s2, $zero
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s1, $v0, $zero
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU)); // lw $v1, 0xC($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U)); // lw $v0, 0x10($s0)
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $v0, $v0, $s1
                    ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL); // sltu $v1, $v0, $v1
                    bool b5 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(2)); // sw $v0, 0x10($s0)
                    if (!b5)
                    {
                        ctx->SetU64(31, 0x00276650UL); // jal L_0027D0F8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $a0, 0x4($s0)
                    ctx->SetU64(31, 0x0027665CUL); // jal L_0047C954
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a1, $s2, $zero
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v1, 0x4($s0)
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $v1, $v1, $s1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(3)); // sw $v1, 0x4($s0)
                    ctx->SetS32(5, unchecked((int)0x004C0000)); // lui $a1, 0x004C
                }
            }
            else
            {
                ctx->SetS32(5, unchecked((int)0x004C0000)); // lui $a1, 0x004C
            }
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a2, $s3, $zero
            ctx->SetS32(5, ctx->GetS32(5) + 0x500); // addiu $a1, $a1, 0x0500
            ctx->SetU64(31, 0x0027667CUL); // jal L_003D6990
            // The frame base is the first argument, with 0x004C0500 and the caller's second
            // argument after it. The same address is then passed to sub_0047CA6C and as the second
            // argument of sub_0047C954. Bytes 0x00 to 0x7F are the part of the frame not taken by
            // saved registers.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a0, $sp, $zero
            // This call is made even when the gate at +0 or the cursor at +4 is zero; only the
            // emit steps around it are skipped.
            sub_003D6990(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
            bool b6 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
            if (!b6)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v0, 0x4($s0)
                bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
                if (!b7)
                {
                    ctx->SetU64(31, 0x0027669CUL); // jal L_0047CA6C
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a0, $sp, $zero
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s1, $v0, $zero
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU)); // lw $v1, 0xC($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U)); // lw $v0, 0x10($s0)
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $v0, $v0, $s1
                    ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL); // sltu $v1, $v0, $v1
                    bool b8 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(2)); // sw $v0, 0x10($s0)
                    if (!b8)
                    {
                        ctx->SetU64(31, 0x002766C0UL); // jal L_0027D0F8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $a0, 0x4($s0)
                    ctx->SetU64(31, 0x002766CCUL); // jal L_0047C954
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a1, $sp, $zero
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v1, 0x4($s0)
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $v1, $v1, $s1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(3)); // sw $v1, 0x4($s0)
                    ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
                }
            }
            bool b9 = ctx->GetU64(3) == ctx->GetU64(0);
            // v0 is again 0x004C0000 on every path here, which gives 0x004C0508 as the last piece.
            ctx->SetS32(18, ctx->GetS32(2) + 0x508); // addiu $s2, $v0, 0x0508
            if (!b9)
            {
                // This last step reloads neither v0 nor v1 afterwards, because nothing after it
                // reads them.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v0, 0x4($s0)
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x002766FCUL); // jal L_0047CA6C
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a0, $s2, $zero
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s1, $v0, $zero
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU)); // lw $v1, 0xC($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U)); // lw $v0, 0x10($s0)
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $v0, $v0, $s1
                    ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL); // sltu $v1, $v0, $v1
                    bool b10 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(2)); // sw $v0, 0x10($s0)
                    if (!b10)
                    {
                        ctx->SetU64(31, 0x00276720UL); // jal L_0027D0F8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $a0, 0x4($s0)
                    ctx->SetU64(31, 0x0027672CUL); // jal L_0047C954
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a1, $s2, $zero
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v1, 0x4($s0)
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $v1, $v1, $s1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(3)); // sw $v1, 0x4($s0)
                }
            }
            // The restores mirror the saves, and sp is raised only after every read from the
            // frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0U)); // lq $s0, 0xC0 ($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0U)); // lq $s1, 0xB0 ($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0U)); // lq $s2, 0xA0 ($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090U)); // lq $s3, 0x90 ($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000080U)); // ld $ra, 0x80 ($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 208); // addiu $sp, $sp, 0x00D0
            // Control returns through the dispatcher with the restored ra.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// sub_00276758 — entry 0x00276758
        /// StackFrame: 208
        /// </summary>
        public static unsafe void sub_00276758(CpuContext* ctx, byte* ram)
        {
            // This emits 0x004C04C0, then the stack area after sub_003D6990, then 0x004C04C8, all
            // through the stream object at a0. Its frame layout matches sub_00276588.
            if (RuntimeDispatcher.CheckEntry(0x00276758, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -208); // addiu $sp, $sp, -0x00D0
            ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000C0U, ctx->GetVec(16)); // sq $s0, 0xC0 ($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0U, ctx->GetVec(18)); // sq $s2, 0xA0 ($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0, $a0, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090U, ctx->GetVec(19)); // sq $s3, 0x90 ($sp)
            // s2 holds the second argument only until a2 is derived from it; afterwards s2 is
            // reused for 0x004C04C8.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s2, $a1, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000B0U, ctx->GetVec(17)); // sq $s1, 0xB0 ($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000080U, ctx->GetU64(31)); // sd $ra, 0x80 ($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
            bool b0 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x004C0000 + 0x4C0 = 0x004C04C0 is the first piece. It is held in s3 so it survives
            // the calls.
            ctx->SetS32(19, ctx->GetS32(2) + 0x4C0); // addiu $s3, $v0, 0x04C0
            if (!b0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v0, 0x4($s0)
                bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)0x004C0000)); // lui $a1, 0x004C
                if (!b1)
                {
                    ctx->SetU64(31, 0x0027679CUL); // jal L_0047CA6C
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a0, $s3, $zero
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s1, $v0, $zero
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU)); // lw $v1, 0xC($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U)); // lw $v0, 0x10($s0)
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $v0, $v0, $s1
                    ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL); // sltu $v1, $v0, $v1
                    bool b2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(2)); // sw $v0, 0x10($s0)
                    if (!b2)
                    {
                        ctx->SetU64(31, 0x002767C0UL); // jal L_0027D0F8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $a0, 0x4($s0)
                    ctx->SetU64(31, 0x002767CCUL); // jal L_0047C954
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a1, $s3, $zero
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v1, 0x4($s0)
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $v1, $v1, $s1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(3)); // sw $v1, 0x4($s0)
                    // a1 is reloaded because the calls above overwrite it, and the addition below
                    // needs 0x004C0000 on every path.
                    ctx->SetS32(5, unchecked((int)0x004C0000)); // lui $a1, 0x004C
                }
            }
            else
            {
                ctx->SetS32(5, unchecked((int)0x004C0000)); // lui $a1, 0x004C
            }
            // a2 becomes 1 when the second argument, kept in s2, is nonzero and 0 otherwise, so
            // only its truth value is passed on.
            ctx->SetU64(6, ctx->GetU64(0) < ctx->GetU64(18) ? 1UL : 0UL); // sltu $a2, $zero, $s2
            // The immediate is sign-extended, so 0x004C0000 - 0x680 = 0x004BF980.
            ctx->SetS32(5, ctx->GetS32(5) + -0x680); // addiu $a1, $a1, -0x0680
            ctx->SetU64(31, 0x002767ECUL); // jal L_003D6990
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a0, $sp, $zero
            sub_003D6990(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
            bool b3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
            if (!b3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v0, 0x4($s0)
                bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
                if (!b4)
                {
                    ctx->SetU64(31, 0x0027680CUL); // jal L_0047CA6C
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a0, $sp, $zero
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s1, $v0, $zero
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU)); // lw $v1, 0xC($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U)); // lw $v0, 0x10($s0)
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $v0, $v0, $s1
                    ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL); // sltu $v1, $v0, $v1
                    bool b5 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(2)); // sw $v0, 0x10($s0)
                    if (!b5)
                    {
                        ctx->SetU64(31, 0x00276830UL); // jal L_0027D0F8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $a0, 0x4($s0)
                    ctx->SetU64(31, 0x0027683CUL); // jal L_0047C954
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a1, $sp, $zero
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v1, 0x4($s0)
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $v1, $v1, $s1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(3)); // sw $v1, 0x4($s0)
                    ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
                }
            }
            bool b6 = ctx->GetU64(3) == ctx->GetU64(0);
            // v0 is 0x004C0000 on every path here, which gives 0x004C04C8 as the last piece.
            ctx->SetS32(18, ctx->GetS32(2) + 0x4C8); // addiu $s2, $v0, 0x04C8
            if (!b6)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v0, 0x4($s0)
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x0027686CUL); // jal L_0047CA6C
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a0, $s2, $zero
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s1, $v0, $zero
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU)); // lw $v1, 0xC($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U)); // lw $v0, 0x10($s0)
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $v0, $v0, $s1
                    ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL); // sltu $v1, $v0, $v1
                    bool b7 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(2)); // sw $v0, 0x10($s0)
                    if (!b7)
                    {
                        ctx->SetU64(31, 0x00276890UL); // jal L_0027D0F8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $a0, 0x4($s0)
                    ctx->SetU64(31, 0x0027689CUL); // jal L_0047C954
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a1, $s2, $zero
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004U)); // lw $v1, 0x4($s0)
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $v1, $v1, $s1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(3)); // sw $v1, 0x4($s0)
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0U)); // lq $s0, 0xC0 ($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0U)); // lq $s1, 0xB0 ($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0U)); // lq $s2, 0xA0 ($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090U)); // lq $s3, 0x90 ($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000080U)); // ld $ra, 0x80 ($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 208); // addiu $sp, $sp, 0x00D0
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// sub_002768C8 — entry 0x002768C8
        /// StackFrame: 48
        /// </summary>
        public static unsafe void sub_002768C8(CpuContext* ctx, byte* ram)
        {
            // This initialises the object at a0, links it to two lazily created shared instances,
            // then passes it to sub_00344F68.
            if (RuntimeDispatcher.CheckEntry(0x002768C8, ctx, ram))
                return;
            // The 48-byte frame holds ra at 0x00, s1 at 0x10 and s0 at 0x20.
            ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $sp, $sp, -0x0030
            ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004C
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(16)); // sq $s0, 0x20 ($sp)
            ctx->SetS32(2, ctx->GetS32(2) + -0x890); // addiu $v0, $v0, -0x0890
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(17)); // sq $s1, 0x10 ($sp)
            // s0 keeps the object pointer across every call, because a0 is overwritten for each
            // one.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0, $a0, $zero
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0 ($sp)
            ctx->SetS32(3, unchecked((int)0x004C0000)); // lui $v1, 0x004C
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000084U, ctx->GetU32(2)); // sw $v0, 0x84($s0)
            ctx->SetS32(17, unchecked((int)0x00490000)); // lui $s1, 0x0049
            // 0x00490000 + 0x2930 = 0x00492930 is the slot for the first shared instance.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00002930U)); // lw $v0, 0x2930($s1)
            ctx->SetS32(3, ctx->GetS32(3) + 0x54E8); // addiu $v1, $v1, 0x54E8
            // 0x004C0000 + 0x54E8 = 0x004C54E8 is the value left at +0x84.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000084U, ctx->GetU32(3)); // sw $v1, 0x84($s0)
            // Only these words are cleared: +0x00 to +0x18, then every 8 bytes from +0x28 to
            // +0x80. Words +0x1C to +0x24, and +0x2C, +0x34 and so on up to +0x7C, keep their
            // previous contents.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000U, ctx->GetU32(0)); // sw $zero, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004U, ctx->GetU32(0)); // sw $zero, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008U, ctx->GetU32(0)); // sw $zero, 0x8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000CU, ctx->GetU32(0)); // sw $zero, 0xC($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(0)); // sw $zero, 0x10($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000014U, ctx->GetU32(0)); // sw $zero, 0x14($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000018U, ctx->GetU32(0)); // sw $zero, 0x18($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000030U, ctx->GetU32(0)); // sw $zero, 0x30($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000028U, ctx->GetU32(0)); // sw $zero, 0x28($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000040U, ctx->GetU32(0)); // sw $zero, 0x40($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000038U, ctx->GetU32(0)); // sw $zero, 0x38($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000050U, ctx->GetU32(0)); // sw $zero, 0x50($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000048U, ctx->GetU32(0)); // sw $zero, 0x48($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000060U, ctx->GetU32(0)); // sw $zero, 0x60($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000058U, ctx->GetU32(0)); // sw $zero, 0x58($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000070U, ctx->GetU32(0)); // sw $zero, 0x70($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000068U, ctx->GetU32(0)); // sw $zero, 0x68($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000078U, ctx->GetU32(0)); // sw $zero, 0x78($s0)
            // The test uses the word read from 0x00492930 before the fields were cleared. The
            // store to +0x80 between the test and the branch mirrors the delay slot and does not
            // touch v0.
            bool b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000080U, ctx->GetU32(0)); // sw $zero, 0x80($s0)
            if (!b0)
            {
                // When the slot is zero, sub_003C03B0 is called with 0x10 and its result is passed
                // to sub_0027B220. The result of that call is cached in the slot, so later
                // constructions reuse it.
                ctx->SetU64(31, 0x00276954UL); // jal L_003C03B0
                ctx->SetS32(4, 0x10); // addiu $a0, $zero, 0x0010
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x0027695CUL); // jal L_0027B220
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a0, $v0, $zero
                sub_0027B220(ctx, ram);
                // If the chain yields zero, the slot stays zero, +0x88 receives zero, and the next
                // construction tries again.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00002930U, ctx->GetU32(2)); // sw $v0, 0x2930($s1)
            }
            // The slot is read again because the calls above overwrite v0 and v1. Either way,
            // +0x88 gets the cached value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00002930U)); // lw $v1, 0x2930($s1)
            ctx->SetS32(17, unchecked((int)0x00490000)); // lui $s1, 0x0049
            // 0x00492934 is the slot for the second shared instance. It is created the same way
            // through sub_0027B500 and linked at +0x8C.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00002934U)); // lw $v0, 0x2934($s1)
            bool b1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000088U, ctx->GetU32(3)); // sw $v1, 0x88($s0)
            if (!b1)
            {
                ctx->SetU64(31, 0x0027697CUL); // jal L_003C03B0
                ctx->SetS32(4, 0x10); // addiu $a0, $zero, 0x0010
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x00276984UL); // jal L_0027B500
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a0, $v0, $zero
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00002934U, ctx->GetU32(2)); // sw $v0, 0x2934($s1)
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00002934U)); // lw $v0, 0x2934($s1)
            ctx->SetS32(3, 0x00510000); // lui $v1, 0x0051
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a1, $s0, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000008CU, ctx->GetU32(2)); // sw $v0, 0x8C($s0)
            ctx->SetU64(31, 0x002769A0UL); // jal L_00344F68
            // 0x00510000 + 0x4E9C = 0x00514E9C. The word there is the first argument and the new
            // object is the second; this load mirrors the delay slot.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00004E9CU)); // lw $a0, 0x4E9C($v1)
            sub_00344F68(ctx, ram);
            // The function returns the object's own address in v0.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // addu $v0, $s0, $zero
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U)); // lq $s1, 0x10 ($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U)); // lq $s0, 0x20 ($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0 ($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $sp, $sp, 0x0030
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

    }
}
