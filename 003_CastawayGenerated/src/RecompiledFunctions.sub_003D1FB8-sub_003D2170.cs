/*
 * Two recompiled guest routines that work only through the emulated CPU state in ctx, addressed by
 * MIPS register number, and the guest memory in ram, accessed via Ps2Memory. sub_003D1FB8 spills
 * its register arguments onto a 288-byte stack frame and builds a 40-byte descriptor that points
 * at them. It passes that descriptor to one routine, may replace the pointer stored at its first
 * argument with a new block, rebuilds the descriptor, and passes it to a second routine.
 * sub_003D2170 recolours and rotates linked nodes until no red node has a red parent, then sets
 * the root's colour to 0. Both start with RuntimeDispatcher.CheckEntry, load register 31 with the
 * guest return address before each call, and end with OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_003D1FB8 at 0x003D1FB8
    public static unsafe void sub_003D1FB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this guest address, the whole body is skipped,
        // including the stack and register changes below.
        if (RuntimeDispatcher.CheckEntry(0x003D1FB8, ctx, ram)) return;

        // Register 29 is the guest stack pointer; 288 bytes are reserved here and the same amount
        // is released just before returning, so every path must reach the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // Callee-saved registers 16–22 are stored as full 128-bit values because the guest
        // registers are 128 bits wide; they are reloaded from the same offsets at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // Adding register 0, which is always zero, is a plain register copy: s2 keeps the first
        // argument (a pointer-to-pointer) across the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // s3 keeps the frame base, where the descriptor is rebuilt after the first call.
        ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
        // s5 keeps the second argument, which both called routines receive in register 5.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        // The return address is saved because every call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Argument registers 6–11 are spilled contiguously at sp+240..280, so together they form
        // one in-memory array of 64-bit slots.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 240, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 248, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 264, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 280, ctx->GetU64(11));
        // FPU argument registers 12, 14, 16 and 18 are also spilled, just below the integer area.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 236, ctx->GetFpuBits(18));
        // s0 points at the integer spill area; s6 takes a copy later because s0 is reused in the
        // growth branch.
        ctx->SetS32(16, ctx->GetS32(29) + 240);
        // Descriptor at sp+0: word 0 is the spill pointer, words 1–8 hold the raw bits of FPU
        // registers 19 down to 12, and word 9 holds 7.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(12));
        ctx->SetS32(2, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
        // First call: a0 = 0, a1 = 0, a2 = original second argument, a3 = descriptor address.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        // Register 31 gets the guest address following the call site, which the callee hands to
        // OnReturn.
        ctx->SetU64(31, 0x003D2054);
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003E0060(ctx, ram);
        // s1 keeps the first call's result in register 2; zero selects the short path.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool should_branch = ctx->GetU64(17) == ctx->GetU64(0);
        // s6 preserves the original spill pointer so the descriptor can be rebuilt after s0 is
        // overwritten.
        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
        if (should_branch)
        {
            // Zero result: only sub_003DE730 runs, receiving the pointer-to-pointer itself.
            ctx->SetU64(31, 0x003D20D8);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DE730(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x003D2068);
            // Non-zero result: the current pointer stored at the first argument is passed to
            // sub_0047CA6C, whose result is kept in s4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // Signed 64-bit less-than. For example, s4 = 10 and s1 = 15 gives 1, so the block
            // below runs with s0 = 16; s4 = 15 gives 0 and the stored pointer is left untouched.
            ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(17) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x003D2080);
                ctx->SetS32(16, ctx->GetS32(17) + 1);
                // The result of sub_003BD250 becomes a0 for sub_003BFB58, with a1 = s1 + 1 and a2
                // = 0.
                sub_003BD250(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003D2090);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                // s0 now holds the result of sub_003BFB58; if it is zero, nothing is copied or
                // replaced.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool should_branch_1 = ctx->GetU64(16) == ctx->GetU64(0);
                // a2 = s4 + 1 is the third argument to sub_00463750 and is set before the null
                // test.
                ctx->SetS32(6, ctx->GetS32(20) + 1);
                if (!should_branch_1)
                {
                    // Call arguments: a0 = new block, a1 = current stored pointer, a2 = s4 + 1.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetU64(31, 0x003D20A8);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    // The comparison constant is built in two steps from 4849664 and -696.
                    ctx->SetS32(2, 4849664);
                    // The stored pointer is read again because register 5 is not preserved across
                    // the call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(2, ctx->GetS32(2) + -696);
                    // sub_003DE508 receives the pointer-to-pointer only when the stored pointer
                    // differs from that fixed address.
                    if (ctx->GetU64(5) != ctx->GetU64(2))
                    {
                        ctx->SetU64(31, 0x003D20C4);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003DE508(ctx, ram);
                    }
                    // The new block replaces the stored pointer, so the second call below sees it.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
                }
            }
        }
        // The descriptor is rewritten from s6 and the same FPU bits, so the second call starts
        // from the same contents as the first call regardless of what the first call left in it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetFpuBits(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetFpuBits(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32, ctx->GetFpuBits(12));
        ctx->SetS32(2, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 36, ctx->GetU32(2));
        // Second call: a0 = current stored pointer (possibly just replaced), a1 = original second
        // argument, a2 = rebuilt descriptor.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003D2118);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003E00D8(ctx, ram);
        // Register 2, the return value, is the pointer stored at the first argument after both
        // calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Saved registers and the return address are restored from the offsets used in the
        // prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        // The frame is released only after every frame read, since the reads use sp-relative
        // addresses.
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        // Control goes back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_003D2170 at 0x003D2170
    public static unsafe void sub_003D2170(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this guest address, the body is skipped and the
        // root is not recoloured.
        if (RuntimeDispatcher.CheckEntry(0x003D2170, ctx, ram)) return;

        // a0 is a header whose word at +8 is the root. In nodes, +0 is the left link, +4 the right
        // link, +8 the parent and +20 the colour, with 1 meaning red. a1 is the node x being
        // fixed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        bool should_branch_2 = ctx->GetU64(5) == ctx->GetU64(2);
        // v1 = 1 is the red value that the parent's colour is tested against.
        ctx->SetS32(3, 1);
        // If x is already the root, control goes straight to blackening the root.
        if (!should_branch_2)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));
            // If x's parent is not red, there is nothing to repair; v0 is reloaded with the root
            // for the final write.
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            }
            else
            {
                // Both t3 and t0 hold the address built from 4849664 and -680, the shared leaf
                // node. Links equal to it are never given a parent pointer, while a root's parent
                // word is 0.
                ctx->SetS32(10, 4849664);
                // t1 holds 1, the red value, for the whole loop.
                ctx->SetS32(9, 1);
                ctx->SetS32(11, ctx->GetS32(10) + -680);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                // At the top of each pass, a1 = x, a2 = x's red parent and v0 = the grandparent.
                // The grandparent's left link is read first.
                while (true)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // True when the parent is the grandparent's left child. The uncle is then the
                    // right link; otherwise v1 already holds the left link, which is the uncle.
                    bool should_branch_3 = ctx->GetU64(6) == ctx->GetU64(3);
                    if (should_branch_3)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    }
                    // The uncle's colour is read even when the uncle is the shared leaf node, so
                    // that node's colour word decides the case.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    // Red uncle: the parent and uncle are set to 0, the grandparent is set to 1,
                    // and x moves up two levels to the grandparent, so the loop may repeat higher
                    // in the tree.
                    if (ctx->GetU64(2) == ctx->GetU64(9))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(0));
                        // The grandparent is reached through x's parent link again rather than
                        // through the value loaded earlier.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(9));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    }
                    else
                    {
                        // Black uncle with the parent as a left child: a left rotation is done
                        // first if needed, then the grandparent is rotated right.
                        if (should_branch_3)
                        {
                            // If x is its parent's right child, the parent is rotated left so x
                            // takes its place. x then becomes the old parent, which makes the pair
                            // a straight left line.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                            bool should_branch_7 = ctx->GetU64(5) == ctx->GetU64(7);
                            if (!should_branch_7)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                ctx->SetS32(3, (ctx->GetS32(10) + -680));
                                // Left rotation: the parent's right link takes x's left subtree,
                                // and that subtree's parent is updated unless it is the leaf node.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(2));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                bool should_branch_8 = ctx->GetU64(2) == ctx->GetU64(3);
                                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                if (!should_branch_8)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(6));
                                }
                                bool should_branch_9 = ctx->GetU64(7) == ctx->GetU64(3);
                                if (should_branch_9)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                }
                                // A parent word of 0 means the rotated node was the root, so the
                                // header's root word takes the new top. Otherwise the matching
                                // left or right link in the grandparent is replaced.
                                bool should_branch_10 = ctx->GetU64(3) == ctx->GetU64(0);
                                if (should_branch_10)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    bool should_branch_11 = ctx->GetU64(6) == ctx->GetU64(2);
                                    if (should_branch_11)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(7));
                                    }
                                }
                                // The leaf test is taken before the store so the old parent gets
                                // its new parent unless it is the leaf node.
                                bool should_branch_12 = ctx->GetU64(6) == ctx->GetU64(11);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
                                if (!should_branch_12)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(7));
                                }
                                // v1 is the parent of the new x, which is recoloured next.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            }
                            ctx->SetS32(8, ctx->GetS32(10) + -680);
                            // The parent is set to 0 and the grandparent to 1, then the
                            // grandparent is rotated right, so the black parent takes the
                            // grandparent's position.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(9));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            // Right rotation about the grandparent a3: its left child a2 becomes
                            // the subtree top, and a2's right subtree moves to a3's left link.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                            bool should_branch_13 = ctx->GetU64(2) == ctx->GetU64(8);
                            if (!should_branch_13)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(7));
                            }
                            // The new top gets the grandparent's old parent unless the top is the
                            // leaf node.
                            bool should_branch_14 = ctx->GetU64(6) == ctx->GetU64(8);
                            if (should_branch_14)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                            }
                            // As before, a zero parent makes the new top the root; otherwise the
                            // grandparent's slot in its parent is replaced, checking the right
                            // link first.
                            bool should_branch_15 = ctx->GetU64(3) == ctx->GetU64(0);
                            if (should_branch_15)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(6));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                bool should_branch_16 = ctx->GetU64(7) == ctx->GetU64(2);
                                if (should_branch_16)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(6));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
                                }
                            }
                            // The grandparent becomes the new top's right child; its parent link
                            // is set after this branch.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(7));
                        }
                        else
                        {
                            // Mirror case, where the parent is the grandparent's right child:
                            // right-rotate the parent if x is its left child, then rotate the
                            // grandparent left. Left and right offsets are swapped throughout.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            if (ctx->GetU64(5) != ctx->GetU64(7))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                                ctx->SetS32(3, ctx->GetS32(10) + -680);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                                bool should_branch_18 = ctx->GetU64(2) == ctx->GetU64(3);
                                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                if (!should_branch_18)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(6));
                                }
                                if (ctx->GetU64(7) == ctx->GetU64(3))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                }
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                    if (ctx->GetU64(6) != ctx->GetU64(2))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(7));
                                    }
                                }
                                // The leaf test is taken before the new top's right link is
                                // written, as in the first arm.
                                bool should_branch_19 = ctx->GetU64(6) == ctx->GetU64(11);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(6));
                                if (!should_branch_19)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(7));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            }
                            // Parent set to 0, grandparent set to 1, then a left rotation about
                            // the grandparent, with the new top a2 taken from its right link.
                            ctx->SetS32(8, ctx->GetS32(10) + -680);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(9));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            if (ctx->GetU64(2) != ctx->GetU64(8))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(7));
                            }
                            if (ctx->GetU64(6) == ctx->GetU64(8))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                            }
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(6));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                if (ctx->GetU64(7) != ctx->GetU64(2))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(6));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
                                }
                            }
                            // The grandparent becomes the new top's left child.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(7));
                        }
                        // Shared by both arms: the grandparent's parent becomes the new top unless
                        // the grandparent is the leaf node.
                        bool should_branch_17 = ctx->GetU64(7) != ctx->GetU64(11);
                        if (should_branch_17)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(6));
                        }
                    }
                    // The loop stops once x is the root; v0 then already holds the root for the
                    // final write.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        break;
                    }
                    // It also stops when x's parent is not red, with v0 reloaded to the root.
                    // Otherwise the next pass starts with the parent and its parent.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));
                    if (ctx->GetU64(2) != ctx->GetU64(9))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                }
            }
        }
        // Every exit leaves the root in v0, so the root always ends with colour 0, including when
        // x is the root itself.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(0));
        // The return address in register 31 is passed unchanged because this routine makes no
        // calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
