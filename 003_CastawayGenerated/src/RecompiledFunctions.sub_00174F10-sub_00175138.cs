/*
 * Two recompiled routines work on emulated memory through CPU-context registers: arguments arrive
 * in $4 and $5, and any result leaves in $2. Both treat the three words at $4 as a growable array
 * record, with begin at offset 0, end at offset 4 and capacity end at offset 8. sub_00174F10
 * copies the contents of the record at $5 into the one at $4, using 8-byte elements; it reuses the
 * existing storage when it is big enough and reallocates otherwise. sub_00175138 makes sure there
 * is room for at least $5 elements of 3 bytes each, moving the existing elements into a new buffer
 * when it must grow. Both get new storage from sub_003C0748 with the same fixed extra arguments,
 * and they pass a non-null old buffer to sub_003C0540. Each routine saves the callee-saved
 * registers it uses in its stack frame and restores them before calling
 * RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated
{
    using System.Runtime.Intrinsics;
    using System.Runtime.CompilerServices;
    using Castaway.Core;

    public static partial class RecompiledFunctions
    {
        /// <summary>Entry 0x00174f10 — sub_00174F10</summary>
        public static unsafe void sub_00174F10(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, frame setup included, so
            // nothing is pushed that would later need popping.
            if (RuntimeDispatcher.CheckEntry(0x174F10, ctx, ram)) return;
            // Opens a 96-byte frame: $16–$20 are saved as 128-bit quads at offsets 16–95, and the
            // return address at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -96);  // addiu $29, $29, -0x60
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));  // sq $16, 0x50($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));  // sq $17, 0x40($29)
            // $16 keeps the destination record address for the whole routine and is copied to $2
            // at the end, so the caller gets the destination back.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu $16, $4, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));  // sq $18, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));  // sq $19, 0x20($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));  // sq $20, 0x10($29)
            // When the source and destination record addresses are equal, all copying is skipped
            // and only the destination address is returned.
            bool branchCond2 = ctx->GetU64(5) == ctx->GetU64(16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, 0x0($29)
            if (!(branchCond2))
            {
                // $19 is the source end and $17 the source begin; they stay valid across the calls
                // below because this routine saves and restores those registers.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));  // lw $19, 4($5)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $17, 0($5)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // lw $2, 8($16)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $6, 0($16)
                // $4 becomes the source element count (byte span shifted right by 3, for 8-byte
                // elements) and $2 the destination capacity in elements. For example, a source
                // span of 24 gives 3, a capacity span of 16 gives 2, and 2 < 3 sets $2 to 1, which
                // selects the reallocation branch.
                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(17));  // subu $3, $19, $17
                ctx->SetS32(4, ctx->GetS32(3) >> 3);  // sra $4, $3, 3
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));  // subu $2, $2, $6
                ctx->SetS32(2, ctx->GetS32(2) >> 3);  // sra $2, $2, 3
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));  // sltu $2, $2, $4
                // This branch is taken when $2 is zero, meaning capacity is at least the source
                // count, so the existing buffer is reused.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $3, 4($16)
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));  // subu $3, $3, $6
                    ctx->SetS32(2, ctx->GetS32(3) >> 3);  // sra $2, $3, 3
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));  // sltu $2, $2, $4
                    bool branchCond80 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(20, (int)((uint)ctx->GetU32(4) << 3));  // sll $20, $4, 3
                    // When the destination holds fewer elements than the source, the overlapping
                    // prefix is overwritten first, then the rest is appended into the space
                    // between end and capacity.
                    if (!(branchCond80))
                    {
                        // $2 marks the end of the overlapping prefix in the source: source begin
                        // plus the destination's byte length. With 2 destination elements this is
                        // begin + 16.
                        ctx->SetS32(2, (int)((ulong)((long)(int)ctx->GetU32(17) + (long)(int)ctx->GetU32(3))));  // addu $2, $17, $3
                        bool branchCond81 = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // addu $4, $17, $zero
                        // An empty prefix skips the loop, since a do-while would otherwise copy
                        // one element.
                        if (!(branchCond81))
                        {
                            do
                            {
                                // Each pass moves one 8-byte element with the left/right unaligned
                                // load and store pairs, so neither address needs 8-byte alignment.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7);  // ldl $9, 0x7($4)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));  // ldr $9, 0x0($4)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7);  // sdl $9, 0x7($6)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));  // sdr $9, 0x0($6)
                                ctx->SetS32(4, ctx->GetS32(4) + 8);  // addiu $4, $4, 0x8
                                ctx->SetS32(6, ctx->GetS32(6) + 8);  // addiu $6, $6, 0x8
                            }
                            while (!(ctx->GetU64(4) == ctx->GetU64(2)));
                        }
                        // The loop used up its registers, so values are reloaded: $6 is the
                        // destination end (the append point), $4 the first source element not yet
                        // copied, and $5 the source end.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $2, 4($16)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $4, 0($5)
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));  // addu $6, $2, $zero
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));  // subu $2, $2, $3
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));  // lw $5, 4($5)
                        ctx->SetS32(4, (int)((ulong)((long)(int)ctx->GetU32(4) + (long)(int)ctx->GetU32(2))));  // addu $4, $4, $2
                        // When nothing remains past the prefix, the tail loop is skipped and only
                        // the begin pointer is fetched.
                        if (ctx->GetU64(4) == ctx->GetU64(5))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                        }
                        else
                        {
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7);  // ldl $9, 0x7($4)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));  // ldr $9, 0x0($4)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7);  // sdl $9, 0x7($6)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));  // sdr $9, 0x0($6)
                                ctx->SetS32(4, ctx->GetS32(4) + 8);  // addiu $4, $4, 0x8
                                ctx->SetS32(6, ctx->GetS32(6) + 8);  // addiu $6, $6, 0x8
                            }
                            while (!(ctx->GetU64(4) == ctx->GetU64(5)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                        }
                    }
                    else
                    {
                        // The destination already holds at least as many elements, so the whole
                        // source is copied over its front; $2 ends one past the last element
                        // written.
                        ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));  // addu $3, $17, $zero
                        bool branchCond120 = ctx->GetU64(3) == ctx->GetU64(19);
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // addu $2, $6, $zero
                        if (!(branchCond120))
                        {
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);  // ldl $8, 0x7($3)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));  // ldr $8, 0x0($3)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);  // sdl $8, 0x7($2)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));  // sdr $8, 0x0($2)
                                ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 0x8
                                ctx->SetS32(2, ctx->GetS32(2) + 8);  // addiu $2, $2, 0x8
                            }
                            while (!(ctx->GetU64(3) == ctx->GetU64(19)));
                        }
                        // The loop from the new end to the old end only steps $3 by 8 and touches
                        // no memory; surplus old elements stay in place and only the stored end
                        // moves back.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $4, 4($16)
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // addu $3, $2, $zero
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));  // sltu $2, $3, $4
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                        }
                        else
                        {
                            do
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 0x8
                                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));  // sltu $2, $3, $4
                            }
                            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                        }
                    }
                }
                else
                {
                    // Reallocation path: a zero count skips the allocation and leaves the new
                    // buffer and its byte length at zero.
                    bool branchCond25 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));  // sll $2, $4, 3
                    if (!(branchCond25))
                    {
                        // Allocation arguments: $4 is the byte size, $5 and $8 are two fixed
                        // constants, $6 and $7 are zero and $9 is 209. The returned $2 becomes the
                        // new buffer in $18.
                        ctx->SetS32(5, (int)((uint)1200 << 12));  // lui $5, 0x4b0
                        ctx->SetS32(8, (int)((uint)1200 << 12));  // lui $8, 0x4b0
                        ctx->SetS32(5, ctx->GetS32(5) + -1984);  // addiu $5, $5, -0x7c0
                        ctx->SetS32(8, ctx->GetS32(8) + -1976);  // addiu $8, $8, -0x7b8
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // addu $4, $2, $zero
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // or $6, $zero, $zero
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // or $7, $zero, $zero
                        ctx->SetS32(9, 209);
                        // $31 is set to the continuation address before the call, as the jal does;
                        // the $20 assignment after it still runs before the call.
                        ctx->SetU64(31, 1527696ul);  // jal 0x1746d0
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));  // addu $20, $2, $zero
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // addu $18, $2, $zero
                    }
                    else
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // or $18, $zero, $zero
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));  // or $20, $zero, $zero
                    }
                    // Copies the whole source into the new buffer, with $4 as the write cursor,
                    // stepping 8 bytes at a time.
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  // addu $2, $17, $zero
                    bool branchCond36 = ctx->GetU64(17) == ctx->GetU64(19);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // addu $4, $18, $zero
                    if (!(branchCond36))
                    {
                        ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));  // addu $3, $19, $zero
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);  // ldl $5, 0x7($2)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));  // ldr $5, 0x0($2)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);  // sdl $5, 0x7($4)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));  // sdr $5, 0x0($4)
                            ctx->SetS32(2, ctx->GetS32(2) + 8);  // addiu $2, $2, 0x8
                            ctx->SetS32(4, ctx->GetS32(4) + 8);  // addiu $4, $4, 0x8
                        }
                        while (!(ctx->GetU64(2) == ctx->GetU64(3)));
                    }
                    // Walks the old elements in 8-byte steps without touching memory, then reloads
                    // the old begin into $4 as the argument for the release call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $4, 4($16)
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));  // sltu $2, $3, $4
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $4, 0($16)
                    }
                    else
                    {
                        do
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 0x8
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));  // sltu $2, $3, $4
                        }
                        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $4, 0($16)
                    }
                    // The old buffer is handed to sub_003C0540 only when it is non-null. $2 is
                    // computed before the branch and again after the call, because the call may
                    // overwrite $2.
                    bool branchCond72 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((ulong)((long)(int)ctx->GetU32(18) + (long)(int)ctx->GetU32(20))));  // addu $2, $18, $20
                    if (!(branchCond72))
                    {
                        ctx->SetU64(31, 1527828ul);  // jal 0x174f30
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, (int)((ulong)((long)(int)ctx->GetU32(18) + (long)(int)ctx->GetU32(20))));  // addu $2, $18, $20
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));  // sw $18, 0($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));  // sw $2, 0x8($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                }
                // New end = begin + source byte length. For example, with 3 source elements and
                // begin B, the stored end is B + 24.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));  // addu $2, $2, $20
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));  // sw $2, 0x4($16)
            }
            // Returns the destination record address in $2, then restores the saved registers from
            // the frame.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // addu $2, $16, $zero
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $17, 0x40($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $16, 0x50($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq $18, 0x30($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $19, 0x20($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $20, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, 0x0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 96);  // addiu $29, $29, 0x60
            // Control returns through OnReturn with the restored return address after the 96-byte
            // frame is released.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
        }

        /// <summary>Entry 0x00175138 — sub_00175138</summary>
        public static unsafe void sub_00175138(CpuContext* ctx, byte* ram)
        {
            // As in sub_00174F10, a true result from CheckEntry skips the whole body.
            if (RuntimeDispatcher.CheckEntry(0x175138, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -128);  // addiu $29, $29, -0x80
            // $3 becomes 0xAAAAAAAB, the inverse of 3 modulo 2^32. The low 32 bits of a byte span
            // times it give span / 3 exactly when the span is a multiple of 3; for example 12 ×
            // 0xAAAAAAAB = 0x800000004, whose low word is 4.
            ctx->SetS32(3, unchecked((int)((uint)43690 << 16)));  // lui $3, 0xaaaa
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));  // sq $19, 0x40($29)
            ctx->SetU64(3, ctx->GetU64(3) | (uint)43691);  // ori $3, $3, 0xaaab
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));  // sq $21, 0x20($29)
            // $19 keeps the record address and $21 the requested minimum element count for the
            // rest of the routine.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));  // addu $19, $4, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));  // sq $16, 0x70($29)
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));  // addu $21, $5, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));  // sq $17, 0x60($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));  // sq $18, 0x50($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));  // sq $20, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));  // sq $22, 0x10($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, 0x0($29)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $16, 0($19)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));  // lw $2, 8($19)
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));  // subu $2, $2, $16
            { long __m = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)__m; ctx->HI = (ulong)(int)(__m >> 32); ctx->SetS32(2, (int)__m); }  // mult $2, $2, $3
            // The unsigned comparison grows the storage only when capacity is below the request;
            // otherwise the record is left unchanged and only the saved registers are restored.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(21) ? 1 : 0));  // sltu $2, $2, $21
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $16, 0x70($29)
            }
            else
            {
                bool branchCond48 = ctx->GetU64(21) == ctx->GetU64(0);
                // $17 takes the old end before any call, so it still holds the old value when
                // copied to $18.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));  // lw $17, 4($19)
                if (!(branchCond48))
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(21) << 1));  // sll $2, $21, 1
                    ctx->SetS32(5, (int)((uint)1200 << 12));  // lui $5, 0x4b0
                    ctx->SetS32(8, (int)((uint)1200 << 12));  // lui $8, 0x4b0
                    ctx->SetS32(5, ctx->GetS32(5) + -1984);  // addiu $5, $5, -0x7c0
                    ctx->SetS32(8, ctx->GetS32(8) + -1976);  // addiu $8, $8, -0x7b8
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(21));  // addu $4, $2, $21
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // or $6, $zero, $zero
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // or $7, $zero, $zero
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 1528252ul);  // jal 0x1746d0
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));  // addu $22, $2, $zero
                    // Same allocator and fixed arguments as in sub_00174F10; the new buffer comes
                    // back in $2 and is kept in $20.
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));  // addu $20, $2, $zero
                }
                else
                {
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));  // or $20, $zero, $zero
                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));  // or $22, $zero, $zero
                }
                // $18 is the stop address (old end), $17 the write cursor in the new buffer and
                // $16 the read cursor at the old begin.
                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));  // addu $18, $17, $zero
                bool branchCond65 = ctx->GetU64(16) == ctx->GetU64(18);
                ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));  // addu $17, $20, $zero
                if (!(branchCond65))
                {
                    do
                    {
                        // For each element, sub_00248AD0 gets the destination in $4 and the source
                        // in $5; then both cursors advance by 3 bytes.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // addu $4, $17, $zero
                        ctx->SetU64(31, 1528292ul);  // jal 0x248ad0
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // addu $5, $16, $zero
                        sub_00248AD0(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 3);  // addiu $16, $16, 0x3
                        ctx->SetS32(17, ctx->GetS32(17) + 3);  // addiu $17, $17, 0x3
                    }
                    while (!(ctx->GetU64(16) == ctx->GetU64(18)));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $16, 0($19)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));  // lw $17, 4($19)
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));  // sltu $2, $16, $17
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $4, 0($19)
                }
                else
                {
                    // Calls sub_00248BE0 once for each old element, with the element address in $4
                    // and the constant 2 in $5.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $zero
                    do
                    {
                        ctx->SetU64(31, 1528336ul);  // jal 0x248be0
                        ctx->SetS32(5, 2);  // addiu $5, $zero, 0x2
                        sub_00248BE0(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 3);  // addiu $16, $16, 0x3
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));  // sltu $2, $16, $17
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $zero
                    }
                    while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $4, 0($19)
                }
                // The old buffer is passed to sub_003C0540 only when it is non-null.
                bool branchCond101 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!(branchCond101))
                {
                    ctx->SetU64(31, 1528372ul);  // jal 0x174f30
                    sub_003C0540(ctx, ram);
                }
                // Capacity end = new buffer + 2n + n, for example new + 15 when n is 5.
                ctx->SetS32(3, (int)((ulong)((long)(int)ctx->GetU32(22) + (long)(int)ctx->GetU32(21))));  // addu $3, $22, $21
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $4, 0($19)
                ctx->SetS32(3, (int)((ulong)((long)(int)ctx->GetU32(20) + (long)(int)ctx->GetU32(3))));  // addu $3, $20, $3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(3));  // sw $3, 0x8($19)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));  // lw $2, 4($19)
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));  // subu $2, $2, $4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(20));  // sw $20, 0($19)
                // The new end keeps the old byte length: two old elements (6 bytes) give new + 6.
                ctx->SetS32(2, (int)((ulong)((long)(int)ctx->GetU32(20) + (long)(int)ctx->GetU32(2))));  // addu $2, $20, $2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(2));  // sw $2, 0x4($19)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $16, 0x70($29)
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lq $17, 0x60($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $18, 0x50($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $19, 0x40($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq $20, 0x30($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $21, 0x20($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $22, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, 0x0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 128);  // addiu $29, $29, 0x80
            // Returns through OnReturn with the restored $31; this routine sets no result in $2.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
        }
    }
}
