/*
 * Reads a header and then, when its count word is at least two, a grid of 16-bit triples into the
 * structure passed in a0 (kept in s0). Every read goes through one method that the object passed
 * in a1 (kept in s7) reaches through the table pointed to by its word at +0x28. Each such call
 * gets an adjusted object pointer, a destination and a byte count, and the code then reads what
 * was placed at the destination. A nonzero first header word ends the work at once; otherwise 128
 * bytes and five words are read into s0, a pointer array built from sub_0043B018 results is stored
 * at s0+0x94, and nested loops store scaled, integer-converted floats through it. Registers s0-s8,
 * ra and f20 are saved in a 224-byte frame and restored on every path before
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Recompiled from MIPS at 0x0043a8d0
    public static unsafe void sub_0043A8D0(CpuContext* ctx, byte* ram)
    {
        // The entry check takes the guest address that matches the method's suffix. When it
        // returns true the method leaves before moving sp or saving anything, so there is nothing
        // to undo.
        if (RuntimeDispatcher.CheckEntry(4434128U, ctx, ram))
            return;
        // The 224-byte frame holds the following. sp+0x00..0x0b is a 12-byte read buffer and
        // sp+0x10 is the 4-byte header word. sp+0x14 and sp+0x18 are the outer loop index and its
        // successor, and sp+0x20 holds a 16-byte spill of a3. ra is at 0x30, the full 128-bit s
        // registers sit at 0x40..0xc0, and f20 is at 0xd0.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        /* addiu a2,zero,0x4 */
        ctx->SetS32(6, 4);
        /* sq s0,0xc0(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)192, ctx->GetVec(16));
        /* sq s7,0x50(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(23));
        /* daddu s0,a0,zero */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* sq s1,0xb0(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetVec(17));
        /* daddu s7,a1,zero */
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        /* sq s2,0xa0(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(18));
        /* addiu a1,sp,0x10 */
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        /* sq s3,0x90(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(19));
        /* sq s4,0x80(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(20));
        /* sq s5,0x70(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(21));
        /* sq s6,0x60(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(22));
        /* sq s8,0x40(sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(30));
        /* sd ra,0x30(sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetU64(31));
        /* swc1 $f20,0xd0(sp) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)208, ctx->GetFpuBits(20));
        /* lw v1,0x28(s7) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
        /* lh a0,0x18(v1) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
        /* lw v0,0x1c(v1) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
        // The jump target is captured from v0 before the delay-slot instruction below runs. This
        // follows jalr ordering, where the delay slot executes before control moves to the target.
        uint r0 = ctx->GetU32(2);
        /* jalr v0 */
        ctx->SetU64(31, 4434212ul);
        /* addu a0,s7,a0 */
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
        // a0 is s7 plus the signed halfword at table+0x18, a1 is sp+0x10 and a2 is 4. For example,
        // a halfword of 0 passes s7 itself and a halfword of -8 passes s7-8. The next line loads
        // the word placed at sp+0x10.
        RuntimeDispatcher.CallIndirect(r0, ctx, ram);
        /* lw v1,0x10(sp) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
        // A nonzero header word skips all remaining work. s0 is restored inside each branch
        // because s0 serves as the structure base until the last moment, and the shared epilogue
        // restores only s1-s8, ra and f20.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            /* lq s0,0xc0(sp) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));
        }
        else
        {
            /* lw v1,0x28(s7) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
            /* daddu a1,s0,zero */
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            /* addiu a2,zero,0x80 */
            ctx->SetS32(6, 128);
            /* lh a0,0x18(v1) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            /* lw v0,0x1c(v1) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            // Same table lookup as the first call, repeated from memory. The earlier call may have
            // changed v1, v0 and a0, and the table word is reread each time.
            uint r1 = ctx->GetU32(2);
            /* jalr v0 */
            ctx->SetU64(31, 4434252ul);
            /* addu a0,s7,a0 */
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // With a1 = s0 and a2 = 128, the first 128 bytes of the structure are requested.
            RuntimeDispatcher.CallIndirect(r1, ctx, ram);
            /* lw v1,0x28(s7) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
            /* addiu a1,s0,0x80 */
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            /* addiu a2,zero,0x4 */
            ctx->SetS32(6, 4);
            /* lh a0,0x18(v1) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            /* lw v0,0x1c(v1) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            // Every call from here through r6 follows the same pattern and requests 4 bytes at the
            // next offset.
            uint r2 = ctx->GetU32(2);
            /* jalr v0 */
            ctx->SetU64(31, 4434280ul);
            /* addu a0,s7,a0 */
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // Fills the word at s0+0x80.
            RuntimeDispatcher.CallIndirect(r2, ctx, ram);
            /* lw v1,0x28(s7) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
            /* addiu a1,s0,0x84 */
            ctx->SetS32(5, ctx->GetS32(16) + 132);
            /* addiu a2,zero,0x4 */
            ctx->SetS32(6, 4);
            /* lh a0,0x18(v1) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            /* lw v0,0x1c(v1) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            uint r3 = ctx->GetU32(2);
            /* jalr v0 */
            ctx->SetU64(31, 4434308ul);
            /* addu a0,s7,a0 */
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // Fills the word at s0+0x84. That value is the outer bound of the s6 loop and the
            // first argument to sub_0043B018.
            RuntimeDispatcher.CallIndirect(r3, ctx, ram);
            /* lw v1,0x28(s7) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
            /* addiu a1,s0,0x88 */
            ctx->SetS32(5, ctx->GetS32(16) + 136);
            /* addiu a2,zero,0x4 */
            ctx->SetS32(6, 4);
            /* lh a0,0x18(v1) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            /* lw v0,0x1c(v1) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            uint r4 = ctx->GetU32(2);
            /* jalr v0 */
            ctx->SetU64(31, 4434336ul);
            /* addu a0,s7,a0 */
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // Fills the word at s0+0x88. It bounds the middle v1 loop and is the second
            // sub_0043B018 argument.
            RuntimeDispatcher.CallIndirect(r4, ctx, ram);
            /* lw v1,0x28(s7) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
            /* addiu a1,s0,0x8c */
            ctx->SetS32(5, ctx->GetS32(16) + 140);
            /* addiu a2,zero,0x4 */
            ctx->SetS32(6, 4);
            /* lh a0,0x18(v1) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            /* lw v0,0x1c(v1) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            uint r5 = ctx->GetU32(2);
            /* jalr v0 */
            ctx->SetU64(31, 4434364ul);
            /* addu a0,s7,a0 */
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // Fills the word at s0+0x8c. It bounds the innermost s4 loop and is the third
            // sub_0043B018 argument.
            RuntimeDispatcher.CallIndirect(r5, ctx, ram);
            /* lw v1,0x28(s7) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
            /* addiu a1,s0,0x90 */
            ctx->SetS32(5, ctx->GetS32(16) + 144);
            /* addiu a2,zero,0x4 */
            ctx->SetS32(6, 4);
            /* lh a0,0x18(v1) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            /* lw v0,0x1c(v1) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            uint r6 = ctx->GetU32(2);
            /* jalr v0 */
            ctx->SetU64(31, 4434392ul);
            /* addu a0,s7,a0 */
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // Fills the word at s0+0x90, the count that sizes the two arrays and bounds the
            // outermost loop.
            RuntimeDispatcher.CallIndirect(r6, ctx, ram);
            /* lw v1,0x90(s0) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
            /* slti v1,v1,0x2 */
            ctx->SetU64(3, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
            // slti makes v1 equal to 1 when the signed count is below 2, and that skips everything
            // else. A count of 1, 0 or any negative value skips; a count of 2 continues.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                /* lq s0,0xc0(sp) */
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));
            }
            else
            {
                /* jal 0x3bd250 */
                ctx->SetU64(31, 4434416ul);
                /* daddu s1,zero,zero */
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // s1 is cleared in the delay slot so that it is zero before the call and can serve
                // as the later loop index. The v0 result from this call becomes a0 for
                // sub_003BFC60.
                sub_003BD250(ctx, ram);
                /* lw a1,0x90(s0) */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                /* addiu a2,zero,0x10 */
                ctx->SetS32(6, 16);
                /* daddu a0,v0,zero */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                /* daddu a3,zero,zero */
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                /* sll a1,a1,0x2 */
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                /* jal 0x3bfc60 */
                ctx->SetU64(31, 4434444ul);
                /* daddu t0,zero,zero */
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // The arguments are a0 = that result, a1 = count*4 (for example, count 5 gives 20,
                // one 4-byte word per entry), a2 = 16, and a3 = t0 = 0. The returned v0 is stored
                // at s0+0x94 and used below as the base of a word array.
                sub_003BFC60(ctx, ram);
                /* lw a2,0x90(s0) */
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                /* daddu a0,v0,zero */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                /* sw v0,0x94(s0) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)148, ctx->GetU32(2));
                /* daddu a1,zero,zero */
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                /* jal 0x47c480 */
                ctx->SetU64(31, 4434468ul);
                /* sll a2,a2,0x2 */
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                // Called with a0 = the pointer just stored at 0x94, a1 = 0 and a2 = count*4, the
                // same size passed to sub_003BFC60. The count is reread from s0+0x90 afterwards.
                sub_0047C480(ctx, ram);
                /* lw v1,0x90(s0) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                // The fill loop runs only for a positive signed count. a1 is loaded before entry
                // and again at the bottom of each pass, because the call may change argument
                // registers.
                if (ctx->GetS64(3) > 0L)
                {
                    /* lw a1,0x84(s0) */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)132));
                    // Loops s1 from 0 while s1 < the word at 0x90, rereading the bound from memory
                    // on each pass.
                    while (true)
                    {
                        /* daddu a0,s0,zero */
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        /* lw a2,0x88(s0) */
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)136));
                        /* addiu t0,zero,0x6 */
                        ctx->SetS32(8, 6);
                        /* jal 0x43b018 */
                        ctx->SetU64(31, 4434508ul);
                        /* lw a3,0x8c(s0) */
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)140));
                        // Called with a0 = s0, a1..a3 = the words at 0x84, 0x88 and 0x8c, and t0 =
                        // 6. v0 is stored at the 0x94 array plus the pre-increment s1*4; for
                        // example, s1 = 2 writes offset 8.
                        sub_0043B018(ctx, ram);
                        /* lw a0,0x94(s0) */
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)148));
                        /* sll v1,s1,0x2 */
                        ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                        /* addiu s1,s1,0x1 */
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        /* addu v1,v1,a0 */
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                        /* sw v0,0x0(v1) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        /* lw v0,0x90(s0) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                        /* slt v0,s1,v0 */
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                        // Leaves once the incremented s1 is no longer below the count. For a count
                        // of 3, passes run with s1 = 0, 1, 2, filling three array words.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        /* lw a1,0x84(s0) */
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)132));
                    }
                }
                /* jal 0x3bd250 */
                ctx->SetU64(31, 4434552ul);
                // Second call to sub_003BD250. Its v0 result again becomes a0 for sub_003BFC60,
                // and after the call the outer loop index at sp+0x14 is zeroed.
                sub_003BD250(ctx, ram);
                /* sw zero,0x14(sp) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetU32(0));
                /* addiu a2,zero,0x10 */
                ctx->SetS32(6, 16);
                /* daddu a0,v0,zero */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                /* daddu a3,zero,zero */
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                /* lw a1,0x90(s0) */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                /* daddu t0,zero,zero */
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                /* sll a1,a1,0x2 */
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                /* jal 0x3bfc60 */
                ctx->SetU64(31, 4434588ul);
                /* addiu a1,a1,-0x1 */
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                // Here a1 is count*4 - 1. The decrement runs in the delay slot after ra is set and
                // before the call; for example, count 3 gives 11. The result is stored at s0+0xa4.
                sub_003BFC60(ctx, ram);
                /* lw a2,0x90(s0) */
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                /* daddu a0,v0,zero */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                /* sw v0,0xa4(s0) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)164, ctx->GetU32(2));
                /* daddu a1,zero,zero */
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                /* sll a2,a2,0x2 */
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                /* jal 0x47c480 */
                ctx->SetU64(31, 4434616ul);
                /* addiu a2,a2,-0x1 */
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                // a2 is count*4 - 1 by the same delay-slot decrement, matching the size passed to
                // the second sub_003BFC60 call.
                sub_0047C480(ctx, ram);
                /* lw v1,0x90(s0) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                // Both branches leave a1 holding the word at 0x84 for the final sub_0043B018 call.
                // The loops run only when the count is positive.
                if (!(ctx->GetS64(3) > 0L))
                {
                    /* lw a1,0x84(s0) */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)132));
                }
                else
                {
                    // Continuation flag for the outermost loop over the index at sp+0x14.
                    bool n;
                    // The outermost loop walks the index f from 0 up to count-1. Its body runs at
                    // least once, which the positive-count check above guarantees is valid.
                    do
                    {
                        /* lw v1,0x14(sp) */
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
                        /* daddu s6,zero,zero */
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                        /* lw v0,0x84(s0) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)132));
                        // v1 becomes f+1 and is stored at sp+0x18. v1 and the other temporaries
                        // are reused for addresses inside the inner loops, so only the stack
                        // copies keep the index across them.
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        bool i;
                        // True when the word at 0x84 is zero or negative. In that case this f
                        // skips the s6 and v1 loops entirely.
                        i = ctx->GetS64(2) <= 0L;
                        /* sw v1,0x18(sp) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetU32(3));
                        // Entering the s6 loop requires a positive 0x84 word. v0 is then preloaded
                        // with the 0x88 word for the first middle-loop test.
                        if (!i)
                        {
                            /* lw v0,0x88(s0) */
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)136));
                            // Loops s6 from 0 while s6 < the word at 0x84. a3 receives s6+1
                            // because s6 is reused as a base inside.
                            while (true)
                            {
                                /* daddu v1,zero,zero */
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                bool j;
                                // True when the word at 0x88 is zero or negative, which skips the
                                // v1 loop for this s6.
                                j = ctx->GetS64(2) <= 0L;
                                /* addiu a3,s6,0x1 */
                                ctx->SetS32(7, ctx->GetS32(22) + 1);
                                // v0 is preloaded with the 0x8c word so the innermost guard can
                                // test it.
                                if (!j)
                                {
                                    /* lw v0,0x8c(s0) */
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)140));
                                    // Loops v1 from 0 while v1 < the word at 0x88. s8 keeps v1+1
                                    // because v1 is overwritten by the table lookup and the
                                    // pointer walk inside.
                                    while (true)
                                    {
                                        /* daddu s4,zero,zero */
                                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                        bool k;
                                        // True when the word at 0x8c is zero or negative, which
                                        // skips the element loop for this v1.
                                        k = ctx->GetS64(2) <= 0L;
                                        /* addiu s8,v1,0x1 */
                                        ctx->SetS32(30, ctx->GetS32(3) + 1);
                                        // Precomputes the byte offsets s2 = f*4, s1 = s6*4 and s3
                                        // = v1*4 used for the three-level pointer walk. s5, the
                                        // byte offset of the current triple, starts at 0.
                                        if (!k)
                                        {
                                            /* lw v0,0x14(sp) */
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
                                            /* sll s3,v1,0x2 */
                                            ctx->SetS32(19, (int)ctx->GetU32(3) << 2);
                                            /* lui at,0x4580 */
                                            ctx->SetS32(1, 1166016512);
                                            // The bit pattern placed in at is moved into f20 and
                                            // used as a single-precision multiplier for each
                                            // component. It is set again on each entry to this
                                            // loop, and f20 is restored from the frame on exit.
                                            ctx->SetFpuBits(20, ctx->GetU32(1));
                                            /* sll s1,s6,0x2 */
                                            ctx->SetS32(17, (int)ctx->GetU32(22) << 2);
                                            /* sll s2,v0,0x2 */
                                            ctx->SetS32(18, (int)ctx->GetU32(2) << 2);
                                            /* daddu s5,zero,zero */
                                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                            // Continuation flag for the element loop.
                                            bool m;
                                            // Loops s4 from 0 while s4 < the word at 0x8c. s4 is
                                            // incremented before the call, so the test at the
                                            // bottom compares the count of completed elements.
                                            do
                                            {
                                                /* lw v1,0x28(s7) */
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)40));
                                                /* daddu a1,sp,zero */
                                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                                /* addiu a2,zero,0xc */
                                                ctx->SetS32(6, 12);
                                                /* addiu s4,s4,0x1 */
                                                ctx->SetS32(20, ctx->GetS32(20) + 1);
                                                /* lh a0,0x18(v1) */
                                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
                                                /* lw v0,0x1c(v1) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
                                                /* addu a0,s7,a0 */
                                                ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
                                                // The same table method, now with a1 = sp and a2 =
                                                // 12. The three 32-bit words it leaves at sp+0, +4
                                                // and +8 are then read as floats.
                                                uint r7 = ctx->GetU32(2);
                                                /* jalr v0 */
                                                ctx->SetU64(31, 4434756ul);
                                                /* sq a3,0x20(sp) */
                                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(7));
                                                // a3 (s6+1) is spilled as a full 128-bit value at
                                                // sp+0x20 before this call and reloaded at the
                                                // bottom of the pass, because the callee is free to
                                                // change a3.
                                                RuntimeDispatcher.CallIndirect(r7, ctx, ram);
                                                /* lw v1,0x94(s0) */
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)148));
                                                /* lwc1 $f0,0x0(sp) */
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                                /* addu v1,s2,v1 */
                                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                                /* lw v0,0x0(v1) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                // The first float is multiplied by f20 and converted
                                                // to a 32-bit integer, whose low 16 bits are stored.
                                                // The target comes from a walk through the array:
                                                // word at (word at (word at 0x94-array + f*4) +
                                                // s6*4) + v1*4, then + s5. For example, f=1, s6=2,
                                                // v1=0 and the second element (s5=6) read offsets 4,
                                                // 8 and 0 and store at +6.
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                                /* addu v0,s1,v0 */
                                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                /* lw v1,0x0(v0) */
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                /* cvt.w.s $f1,$f0 */
                                                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                /* mfc1 a0,$f1 */
                                                ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                                                /* addu v1,s3,v1 */
                                                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                /* lw v0,0x0(v1) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                /* addu v0,s5,v0 */
                                                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                /* sh a0,0x0(v0) */
                                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4));
                                                /* lw v1,0x94(s0) */
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)148));
                                                /* lwc1 $f0,0x4(sp) */
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                                                /* addu v1,s2,v1 */
                                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                                /* lw v0,0x0(v1) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                // The second float from sp+4 takes the same scale,
                                                // conversion and pointer walk, and is stored 2 bytes
                                                // past the first. The chain is reloaded from memory
                                                // rather than reused.
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                                /* addu v0,s1,v0 */
                                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                /* lw v1,0x0(v0) */
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                /* cvt.w.s $f1,$f0 */
                                                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                /* mfc1 a0,$f1 */
                                                ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                                                /* addu v1,s3,v1 */
                                                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                /* lw v0,0x0(v1) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                /* addu v0,s5,v0 */
                                                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                /* sh a0,0x2(v0) */
                                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + (uint)2, (ushort)ctx->GetU32(4));
                                                /* lw v1,0x94(s0) */
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)148));
                                                /* lwc1 $f0,0x8(sp) */
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                                                /* addu v1,s2,v1 */
                                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                                /* lw v0,0x0(v1) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                // The third float from sp+8 is stored at +4. s5 then
                                                // advances by 6, so each element occupies three
                                                // 16-bit values; a 0x8c word of 4 writes 24 bytes
                                                // per (f, s6, v1).
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                                /* addu v0,s1,v0 */
                                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                /* lw v1,0x0(v0) */
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                /* cvt.w.s $f1,$f0 */
                                                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                /* mfc1 a0,$f1 */
                                                ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                                                /* addu v1,s3,v1 */
                                                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                /* lw v0,0x0(v1) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                /* addu v0,s5,v0 */
                                                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                /* sh a0,0x4(v0) */
                                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + (uint)4, (ushort)ctx->GetU32(4));
                                                /* addiu s5,s5,0x6 */
                                                ctx->SetS32(21, ctx->GetS32(21) + 6);
                                                /* lw v0,0x8c(s0) */
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)140));
                                                /* slt v0,s4,v0 */
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                                                // The flag is computed before a3 is reloaded. The
                                                // bound at 0x8c is reread on every pass, not cached.
                                                m = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                /* lq a3,0x20(sp) */
                                                ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
                                            }
                                            while (m);
                                        }
                                        /* lw v0,0x88(s0) */
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)136));
                                        /* daddu v1,s8,zero */
                                        ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
                                        /* slt v0,v1,v0 */
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                        // v1 takes its next value from s8 and is compared with the
                                        // reread 0x88 word.
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            // Ends the middle loop once v1 reaches the 0x88 bound.
                                            break;
                                        }
                                        /* lw v0,0x8c(s0) */
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)140));
                                    }
                                }
                                /* lw v0,0x84(s0) */
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)132));
                                /* daddu s6,a3,zero */
                                ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
                                /* slt v0,s6,v0 */
                                ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(2) ? 1 : 0));
                                // s6 advances from a3, which holds the s6+1 value restored from
                                // the stack spill.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    // Ends the s6 loop once it reaches the 0x84 bound.
                                    break;
                                }
                                /* lw v0,0x88(s0) */
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)136));
                            }
                        }
                        /* lw v1,0x18(sp) */
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                        /* lw v0,0x90(s0) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)144));
                        /* slt v0,v1,v0 */
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        // Compares f+1, from sp+0x18, with the reread count. The following store
                        // writes it to sp+0x14 whether or not the loop repeats, so the index there
                        // is count after the last pass.
                        n = !(ctx->GetU64(2) == ctx->GetU64(0));
                        /* sw v1,0x14(sp) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetU32(3));
                    }
                    while (n);
                    /* lw a1,0x84(s0) */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)132));
                }
                /* daddu a0,s0,zero */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                /* lw a2,0x88(s0) */
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)136));
                /* addiu t0,zero,0x6 */
                ctx->SetS32(8, 6);
                /* jal 0x43b018 */
                ctx->SetU64(31, 4435016ul);
                /* lw a3,0x8c(s0) */
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)140));
                // Uses the same argument pattern as the fill loop (s0, the 0x84/0x88/0x8c words
                // and t0 = 6). The result is stored at s0+0x98 in the delay slot of the next jal.
                sub_0043B018(ctx, ram);
                /* daddu a0,s0,zero */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                /* jal 0x43b1e0 */
                ctx->SetU64(31, 4435028ul);
                /* sw v0,0x98(s0) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)152, ctx->GetU32(2));
                // Called with a0 = s0 only after the 0x98 field has been written by the delay-slot
                // store above.
                sub_0043B1E0(ctx, ram);
                /* jal 0x43b7c8 */
                ctx->SetU64(31, 4435036ul);
                /* daddu a0,s0,zero */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // a0 = s0 is set in the delay slot before the call. s0 is restored only after this
                // call, since it holds the structure base until then.
                sub_0043B7C8(ctx, ram);
                /* lq s0,0xc0(sp) */
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));
            }
        }
        /* lq s1,0xb0(sp) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)176));
        /* lq s2,0xa0(sp) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
        /* lq s3,0x90(sp) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        /* lq s4,0x80(sp) */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        /* lq s5,0x70(sp) */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        /* lq s6,0x60(sp) */
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        /* lq s7,0x50(sp) */
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        /* lq s8,0x40(sp) */
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        /* ld ra,0x30(sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)48));
        /* lwc1 $f20,0xd0(sp) */
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)208));
        /* jr ra */
        /* addiu sp,sp,0xe0 */
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // sp has already been moved back up by 224, so the caller sees its own stack pointer. The
        // restored ra is the address handed to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
