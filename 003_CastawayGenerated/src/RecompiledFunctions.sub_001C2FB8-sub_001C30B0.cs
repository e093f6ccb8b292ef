/*
 * Two routines run against a guest CPU context and its RAM under MIPS register conventions:
 * arguments in registers 4–7, results in register 2, stack pointer in 29, return address in 31,
 * and register 0 reading as zero, so adding it is a plain copy. Both first consult CheckEntry,
 * open a stack frame, spill vector registers into it, and reload them before OnReturn.
 * sub_001C2FB8 scans indices downward through table calls on its argument and ends with one call
 * at a chosen index. sub_001C30B0 branches on its third argument: below 11 it does nothing, 11 to
 * 24 runs a counted loop of buffer calls, and 25 and up walks indexed elements of its first
 * argument.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: 001c2fb8
    // CPU range: 001c2fb8 - 001c30b0
    public static unsafe void sub_001C2FB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this routine's entry address, nothing below runs, not
        // even the frame setup.
        if (CheckEntry(1847224u, ctx, ram))
            return;
        // Opens a 112-byte frame; every spill offset below (0 and 16 through 96) lies inside it,
        // and the epilogue adds the same 112 back, so the two amounts must stay equal.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Vector registers 16–21 go to fixed 16-byte slots from sp+16 to sp+96, and each is read
        // back from the same slot before return, so a new spill needs a slot that is not already
        // in use.
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // Register 17 keeps the incoming object pointer from register 4 for the whole routine,
        // because register 4 is rewritten as each call's first argument; every table lookup below
        // reads the table pointer at offset 80 of this object.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // The return address is stored as 64 bits at sp+0, below the vector slots; the epilogue
        // reloads register 31 from here because every call below overwrites it.
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw v1,80(s1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 80u));
        // lh a0,136(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 136u));
        // lw v0,140(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 140u));
        // Slot pair 136/140 of the table: the signed halfword at 136 is added to the object
        // pointer to form the callee's first argument, and the word at 140 is the function
        // address, captured before register 2 can change.
        var target = ctx->GetU32(2);
        // jalr v0
        ctx->SetU64(31, 1847280);
        // addu a0,s1,a0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // Register 31 and the argument are set before CallIndirect, following MIPS delay-slot
        // order, where the instruction after jalr runs before the callee.
        CallIndirect(target, ctx, ram);
        // lw v1,80(s1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 80u));
        // addiu v0,v0,-2
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        // sll v0,v0,16
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        // lh a0,112(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 112u));
        // sra s0,v0,16
        ctx->SetS32(16, ctx->GetS32(2) >> 16);
        // lw v0,116(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 116u));
        // The first call's result minus 2 is cut to a signed 16-bit index by shifting left and
        // then arithmetically right by 16: a result of 5 gives start index 3, and a result of 1
        // gives -1, which skips the scan. Slot pair 112/116 is then called on the same object.
        target = ctx->GetU32(2);
        // jalr v0
        ctx->SetU64(31, 1847312);
        // addu a0,s1,a0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // Register 21 takes the word at offset 16 of the object returned by the 112/116 call; this
        // is the reference value that each scanned element is compared against.
        CallIndirect(target, ctx, ram);
        // bltz s0
        bool t2b = ctx->GetS64(16) < 0;
        // lw s5,16(v0)
        ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(2) + 16u));
        // The scan runs only for a non-negative start index; otherwise control falls through, and
        // the final call gets index 0.
        if (!t2b)
        {
            // sll v0,s0,16
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 16));
            // lui v1,$ffff
            ctx->SetS32(3, -65536);
            // lui a0,$1
            ctx->SetS32(4, 65536);
            // addu s2,v0,v1
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
            // addu s3,v0,a0
            ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(4));
            // lui s4,$ffff
            ctx->SetS32(20, -65536);
            bool t8;
            // Register 18 starts at (index-1)<<16 and register 19 at (index+1)<<16, and both drop
            // by 65536 (register 20) each pass, so register 16 = register 18 >> 16 tracks the
            // current index and register 19 >> 16 stays one above it. For start 3: 18 = 2<<16 and
            // 19 = 4<<16; after a matching pass the index is 2 and 19 is 3<<16.
            do
            {
                // lw v1,80(s1)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 80u));
                // daddu a1,s0,zero
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // lh a0,128(v1)
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 128u));
                // lw v0,132(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132u));
                // Slot pair 128/132 is called with the current index in register 5 as the second
                // argument; the table pointer is reread from offset 80 on every pass, so a call
                // that changes it affects the next lookup.
                target = ctx->GetU32(2);
                // jalr v0
                ctx->SetU64(31, 1847368);
                // addu a0,s1,a0
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                CallIndirect(target, ctx, ram);
                // lw v1,16(v0)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 16u));
                // bne v1,s5
                var t4 = ctx->GetU64(3) == ctx->GetU64(21);
                // sra a1,s3,16
                ctx->SetS32(5, ctx->GetS32(19) >> 16);
                // When the returned element's word at offset 16 differs from the reference,
                // register 5 becomes current index + 1, the table pointer is reloaded, and control
                // jumps to L0 for the final call; with start 3 and a mismatch at index 3, the
                // final call gets 4.
                if (!t4)
                {
                    // t5 is always 1, so a mismatch always leaves the loop.
                    var t5 = 1;
                    // lw v1,80(s1)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 80u));
                    if (t5 != 0)
                    {
                        goto L0;
                    }
                }
                // daddu v0,s2,zero
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                // addu s3,s3,s4
                ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(20));
                // sra s0,v0,16
                ctx->SetS32(16, ctx->GetS32(2) >> 16);
                // bgez s0
                t8 = ctx->GetS64(16) >= 0;
                // addu s2,s2,s4
                ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(20));
            }
            while (t8);
        }
        // lw v1,80(s1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 80u));
        // daddu a1,zero,zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
// Both exits meet here with register 3 holding the table pointer and register 5 the index: 0 when
// the start was negative or every element down to index 0 matched (register 16 then reaches -1),
// and otherwise one above the highest mismatching index.
L0:
        // lh a0,128(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 128u));
        // lw v0,132(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132u));
        // This is the last call to pair 128/132; nothing after it writes register 2, so its result
        // is still in register 2 when this routine returns.
        target = ctx->GetU32(2);
        // jalr v0
        ctx->SetU64(31, 1847432);
        // addu a0,s1,a0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // Vector registers and the return address are reloaded from the prologue slots, and the
        // frame is released before OnReturn jumps to register 31.
        CallIndirect(target, ctx, ram);
        // lqc2 vf16,96(sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // lqc2 vf17,80(sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lqc2 vf18,64(sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // lqc2 vf19,48(sp)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lqc2 vf20,32(sp)
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lqc2 vf21,16(sp)
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld ra,0(sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // addiu sp,sp,112
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // jr ra
        OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 001c30b0
    public static unsafe void sub_001C30B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this routine's entry address, the body is skipped
        // before any frame is built.
        if (CheckEntry(1847472u, ctx, ram))
            return;
        // Opens a 224-byte frame: sp+0 through sp+79 serve as scratch buffers for the calls below,
        // sp+80 holds the return address and sp+96 through sp+208 hold the vector spills; the
        // epilogue releases the same 224.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        // The arguments move to registers kept across calls: 4 to 18, 5 to 17, 6 to 22 and 7 to
        // 21. Each of these register numbers is spilled before the move that overwrites it.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        // Signed test of the third argument (register 22) against 11: values below 11, negatives
        // included, skip to L1 and only restore registers.
        ctx->SetU64(2, (ulong)(ctx->GetS64(22) < 11 ? 1 : 0));
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        // bne v0,zero
        var t17b = ctx->GetU64(2) != ctx->GetU64(0);
        // The return address goes to sp+80, where the shared epilogue reloads it on every path.
        Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        if (!t17b)
        {
            // Second threshold: values from 11 to 24 take the counted loop below, and 25 and up go
            // to the block that starts with sub_001E3A88. Register 4 is set to the second argument
            // before the branch, so it holds that value on both paths.
            ctx->SetU64(2, (ulong)(ctx->GetS64(22) < 25 ? 1 : 0));
            var t18b = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu a0,s1,zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!t18b)
            {
                // daddu a1,sp,zero
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // addiu a2,zero,1
                ctx->SetS32(6, 1);
                // jal $001b71b8
                ctx->SetU64(31, 1847564);
                // daddu s0,zero,zero
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // The first sub_001B71B8 call gets the second argument, sp+0 and 1, and register
                // 16 (the loop counter) is zeroed just before it. The signed halfword then at sp+0
                // is the loop count; a count of 0 or less goes to L1.
                sub_001B71B8(ctx, ram);
                // lh v0,0(sp)
                ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
                // blez v0
                var t21 = ctx->GetS64(2) <= 0;
                // addiu s4,sp,16
                ctx->SetS32(20, ctx->GetS32(29) + 16);
                if (t21)
                {
                    goto L1;
                }
                // addiu s3,sp,48
                ctx->SetS32(19, ctx->GetS32(29) + 48);
                // addiu s7,zero,4
                ctx->SetS32(23, 4);
                // addiu a1,sp,64
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                bool t33b;
                // Register 5 enters every pass holding sp+64, set before the loop and again at the
                // end of each pass. Each pass calls sub_001B71B8 or sub_001B7348 with the second
                // argument, a frame address and a count (4 for sp+48, else 1), passing sp+64,
                // sp+18, sp+20, sp+24, sp+66 and sp+48 in that order; between the first two calls,
                // sub_001E3AC0 gets sp+16 and the signed halfword at sp+64.
                do
                {
                    // addiu a2,zero,1
                    ctx->SetS32(6, 1);
                    // jal $001b71b8
                    ctx->SetU64(31, 1847604);
                    // daddu a0,s1,zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001B71B8(ctx, ram);
                    // lh a1,64(sp)
                    ctx->SetS32(5, (int)(short)Read16(ctx, ram, ctx->GetU32(29) + 64u));
                    // jal $001e3ac0
                    ctx->SetU64(31, 1847616);
                    // daddu a0,s4,zero
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_001E3AC0(ctx, ram);
                    // addiu a1,sp,18
                    ctx->SetS32(5, ctx->GetS32(29) + 18);
                    // daddu a0,s1,zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal $001b71b8
                    ctx->SetU64(31, 1847632);
                    // addiu a2,zero,1
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                    // addiu a1,sp,20
                    ctx->SetS32(5, ctx->GetS32(29) + 20);
                    // daddu a0,s1,zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal $001b71b8
                    ctx->SetU64(31, 1847648);
                    // addiu a2,zero,1
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                    // addiu a1,sp,24
                    ctx->SetS32(5, ctx->GetS32(29) + 24);
                    // daddu a0,s1,zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal $001b7348
                    ctx->SetU64(31, 1847664);
                    // addiu a2,zero,1
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                    // addiu a1,sp,66
                    ctx->SetS32(5, ctx->GetS32(29) + 66);
                    // daddu a0,s1,zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal $001b71b8
                    ctx->SetU64(31, 1847680);
                    // addiu a2,zero,1
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                    // daddu a0,s1,zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // daddu a1,s3,zero
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // jal $001b71b8
                    ctx->SetU64(31, 1847696);
                    // addiu a2,zero,4
                    ctx->SetS32(6, 4);
                    sub_001B71B8(ctx, ram);
                    // lw v1,0(s5)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(21)));
                    // addiu a1,sp,32
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    // daddu a2,s1,zero
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    // daddu a3,s6,zero
                    ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                    // lh a0,8(v1)
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 8u));
                    // lw v0,12(v1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    // Indirect call through the fourth argument (register 21): its first word
                    // points to a table whose halfword at 8 is added to register 21 and whose word
                    // at 12 is the target, and registers 5–7 carry sp+32, the second argument and
                    // the third argument.
                    var target = ctx->GetU32(2);
                    // jalr v0
                    ctx->SetU64(31, 1847728);
                    // addu a0,s5,a0
                    ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                    // After this call, bytes 0 and 4 are stored at sp+22 and sp+23; register 23
                    // was set to 4 before the loop.
                    CallIndirect(target, ctx, ram);
                    // lw v1,12(s1)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    // sb zero,22(sp)
                    Write8(ctx, ram, ctx->GetU32(29) + 22u, (byte)(ctx->GetU32(0)));
                    // beq v1,zero
                    var t30b = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // sb s7,23(sp)
                    Write8(ctx, ram, ctx->GetU32(29) + 23u, (byte)(ctx->GetU32(23)));
                    // sub_001C34D8 runs only when the word at offset 12 of the second argument is
                    // zero, and gets the first argument, sp+16 and sp+48.
                    if (!t30b)
                    {
                        // daddu a0,s2,zero
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // daddu a1,s4,zero
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        // jal $001c34d8
                        ctx->SetU64(31, 1847760);
                        // daddu a2,s3,zero
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_001C34D8(ctx, ram);
                    }
                    // lh v0,0(sp)
                    ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
                    // addiu s0,s0,1
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // slt v0,s0,v0
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    // bne v0,zero
                    t33b = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // addiu a1,sp,64
                    ctx->SetS32(5, ctx->GetS32(29) + 64);
                }
                while (t33b);
                // The loop continues while the incremented counter is below the halfword at sp+0,
                // which is reread each pass; a count of 3 gives passes 0, 1 and 2. t34 is always
                // 1, so vector register 16 is restored here and control jumps to L2, skipping the
                // restore at L1.
                var t34 = 1;
                // lqc2 vf16,208(sp)
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208u));
                if (t34 != 0)
                {
                    goto L2;
                }
            }
            // daddu a0,s2,zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // jal $001e3a88
            ctx->SetU64(31, 1847796);
            // In the 25-and-up path, the result of sub_001E3A88 on the first argument is stored at
            // sp+68 and passed to sub_001B7348 with the second argument and a count of 1; the word
            // at sp+68 after that call is the count for the element loop below.
            sub_001E3A88(ctx, ram);
            // sw v0,68(sp)
            Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
            // daddu a0,s1,zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // addiu a1,sp,68
            ctx->SetS32(5, ctx->GetS32(29) + 68);
            // jal $001b7348
            ctx->SetU64(31, 1847816);
            // addiu a2,zero,1
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            // lw v0,12(s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // beq v0,zero
            var t39b = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu a0,s1,zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // When offset 12 of the second argument is nonzero, sp+72 is filled from sub_001E39B8
            // on the first argument before it goes to sub_001B7348. When it is zero, sp+72 is
            // passed unchanged, and register 4 still holds the second argument set just before the
            // test.
            if (!t39b)
            {
                // jal $001e39b8
                ctx->SetU64(31, 1847836);
                // daddu a0,s2,zero
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001E39B8(ctx, ram);
                // sw v0,72(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
                // daddu a0,s1,zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            // addiu a1,sp,72
            ctx->SetS32(5, ctx->GetS32(29) + 72);
            // jal $001b7348
            ctx->SetU64(31, 1847856);
            // addiu a2,zero,1
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            // lw v0,12(s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // bne v0,zero
            var t42b = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lw v0,68(sp)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
            // A zero at offset 12 selects a setup block on the first argument (register 18):
            // sub_003BD250's result and the word at sp+72 go to sub_003BFB58 with 0 as third
            // argument, and its result R is stored at offset 0, with R plus the sp+72 word stored
            // at offset 4. With R = 0x2000 and 0x40 at sp+72, offset 4 becomes 0x2040.
            if (!t42b)
            {
                // jal $003bd250
                ctx->SetU64(31, 1847876);
                // addiu s0,s2,8
                ctx->SetS32(16, ctx->GetS32(18) + 8);
                sub_003BD250(ctx, ram);
                // lw a1,72(sp)
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 72u));
                // daddu a0,v0,zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // jal $003bfb58
                ctx->SetU64(31, 1847892);
                // daddu a2,zero,zero
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                // lw v1,72(sp)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 72u));
                // daddu a2,zero,zero
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // sw v0,0(s2)
                Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                // addu v0,v0,v1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // lw s4,8(s2)
                ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
                // sw v0,4(s2)
                Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                // daddu a0,s4,zero
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // lw s3,4(s0)
                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // jal $00463750
                ctx->SetU64(31, 1847932);
                // daddu a1,s3,zero
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // Register 16 points at offset 8 of the first argument, so offsets 8 and 12 are
                // read as a pair: sub_00463750 gets the word at offset 8 (kept in register 20) and
                // the word at offset 12 (kept in register 19).
                sub_00463750(ctx, ram);
                // lw a0,4(s0)
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // daddu v1,v0,zero
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // sltu v0,v1,a0
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                // On either branch, register 2 ends with the word at offset 12 as it stands after
                // the call, and offset 12 is then lowered by the pre-call distance from offset 8
                // to offset 12. With 0x1000 at 8, 0x1010 at 12 and no change made by the call,
                // offset 12 goes back to 0x1000.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // lw v0,4(s0)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                else
                {
                    // addiu v1,v1,4
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool t50b;
                    do
                    {
                        // sltu v0,v1,a0
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        // bne v0,zero
                        t50b = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // addiu v1,v1,4
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    }
                    while (t50b);
                    // lw v0,4(s0)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                // subu v1,s3,s4
                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(20));
                // subu v0,v0,v1
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                // sw v0,4(s0)
                Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                // lw v0,68(sp)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
            }
            // blez v0
            var t51b = ctx->GetS64(2) <= 0;
            // daddu s0,zero,zero
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 16 becomes the index, and the element loop runs only for a positive count
            // at sp+68, which was reloaded on both paths; register 2 enters each pass with the
            // word at offset 12 of the second argument.
            if (!t51b)
            {
                // lw v0,12(s1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
                while (true)
                {
                    // beq v0,zero
                    var t53 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // daddu a1,s0,zero
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!t53)
                    {
                        // jal $001e3910
                        ctx->SetU64(31, 1848032);
                        // daddu a0,s2,zero
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // The value from sub_001E3910(first argument, index) goes to register 7
                        // and to sp+76; register 4 becomes the first argument + 8 and register 5
                        // the word at offset 12, the arguments sub_001D6BD8 receives if it runs.
                        sub_001E3910(ctx, ram);
                        // addiu a0,s2,8
                        ctx->SetS32(4, ctx->GetS32(18) + 8);
                        // daddu a3,v0,zero
                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                        // lw a1,4(a0)
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        // lw v0,8(a0)
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        // addiu a2,sp,76
                        ctx->SetS32(6, ctx->GetS32(29) + 76);
                        // sltu v0,a1,v0
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                        // beq v0,zero
                        var t58b = ctx->GetU64(2) == ctx->GetU64(0);
                        // sw a3,76(sp)
                        Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(7));
                        // Unsigned test: when the word at offset 12 of the first argument is below
                        // the word at offset 16, the value is written at the address held in
                        // offset 12, and offset 12 advances by 4, for example from 0x3000 to
                        // 0x3004. t59 is always 1, so sub_001D6BD8 is then skipped.
                        if (!t58b)
                        {
                            // lw v0,12(s2)
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 12u));
                            // daddu v1,v0,zero
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            // addiu v0,v0,4
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            // sw v0,12(s2)
                            Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
                            var t59 = 1;
                            // sw a3,0(v1)
                            Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
                            if (t59 != 0)
                            {
                                goto L0;
                            }
                        }
                        // jal $001d6bd8
                        ctx->SetU64(31, 1848096);
                        // Otherwise sub_001D6BD8 runs with register 4 = first argument + 8,
                        // register 5 = word at offset 12, register 6 = sp+76 and register 7 = the
                        // value.
                        sub_001D6BD8(ctx, ram);
// Both paths rejoin here and reset register 5 to the index, which the calls above overwrote; this
// label is separate from the L0 in sub_001C2FB8 because labels are scoped to their method.
L0:
                        // daddu a1,s0,zero
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    // daddu a0,s2,zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // jal $001e3a50
                    ctx->SetU64(31, 1848108);
                    // sub_001E3A50 gets the first argument and the index, and its result becomes
                    // the first argument of sub_001C2280, together with the second, third and
                    // fourth arguments. The counter is incremented between the two calls and is
                    // not among sub_001C2280's arguments.
                    sub_001E3A50(ctx, ram);
                    // addiu s0,s0,1
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // daddu a0,v0,zero
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // daddu a1,s1,zero
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // daddu a2,s6,zero
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    // jal $001c2280
                    ctx->SetU64(31, 1848132);
                    // daddu a3,s5,zero
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_001C2280(ctx, ram);
                    // lw v0,68(sp)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    // slt v0,s0,v0
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    // beq v0,zero
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // The loop stops once the incremented index reaches the count at sp+68,
                        // which is reread after every pass; a count of 3 handles indices 0, 1 and
                        // 2. Otherwise offset 12 of the second argument is reloaded for the next
                        // pass's test.
                        break;
                    }
                    // lw v0,12(s1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
                }
            }
            // jal $001e3a88
            ctx->SetU64(31, 1848156);
            // daddu a0,s2,zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // After the element loop, a zero result from sub_001E3A88 on the first argument
            // restores vector register 16 and jumps to L2.
            sub_001E3A88(ctx, ram);
            // beq v0,zero
            var t65b = ctx->GetU64(2) == ctx->GetU64(0);
            // lqc2 vf16,208(sp)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208u));
            if (t65b)
            {
                goto L2;
            }
            // daddu a0,s2,zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // jal $001e3a88
            ctx->SetU64(31, 1848172);
            // For a nonzero result, sub_001E3A88 is called again and its result minus 1 is the
            // index passed to sub_001E3A50, whose result goes to sub_001E38E8; a result of 4
            // selects index 3.
            sub_001E3A88(ctx, ram);
            // daddu a0,s2,zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // jal $001e3a50
            ctx->SetU64(31, 1848184);
            // addiu a1,v0,-1
            ctx->SetS32(5, ctx->GetS32(2) + -1);
            sub_001E3A50(ctx, ram);
            // jal $001e38e8
            ctx->SetU64(31, 1848192);
            // daddu a0,v0,zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001E38E8(ctx, ram);
        }
// L1 is reached when the third argument is below 11, when the count at sp+0 is 0 or less, or after
// sub_001E38E8; it restores vector register 16, which the jumps to L2 have already restored
// themselves.
L1:
        // lqc2 vf16,208(sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208u));
// Shared epilogue: reloads vector registers 17–23 and the return address from their prologue slots
// and releases the 224-byte frame before OnReturn.
L2:
        // lqc2 vf17,192(sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 192u));
        // lqc2 vf18,176(sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 176u));
        // lqc2 vf19,160(sp)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        // lqc2 vf20,144(sp)
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        // lqc2 vf21,128(sp)
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // lqc2 vf22,112(sp)
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // lqc2 vf23,96(sp)
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // ld ra,80(sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 80u));
        // addiu sp,sp,224
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // jr ra
        OnReturn(ctx, ctx->GetU32(31));
    }
}
