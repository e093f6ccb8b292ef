/*
 * Each routine takes its arguments in registers r4 to r7 of the CpuContext and returns its result
 * in r2. It leaves through RuntimeDispatcher.OnReturn with the address in r31, after CheckEntry
 * has had the chance to take over at entry. sub_003DF3B8 inserts a node into an unsigned-key
 * binary search tree whose root word sits at 0x49FD78, and also pushes the node onto a list headed
 * at 0x49FD7C; sub_003DF440 searches the same tree. sub_003DF480 tests membership along a chain
 * linked at offset 24, and three loops convert three floats to bytes or three signed bytes back to
 * floats. sub_003DF738 writes the two header words that sub_003DF748 and sub_003DF698 read to test
 * one bit of a word array, and the remaining routines chain calls while saving r16, r17 and r31 on
 * the stack.
 */
#nullable disable
#pragma warning disable CS0219, CS0414

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003DF3B8. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF3B8(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF3B8u, ctx, ram)) return;
        // r5 and r2 both hold 0x4A0000. The negative offsets below wrap in 32 bits, so +0xfffffd7c
        // addresses 0x49FD7C (the list head) and +0xfffffd78 addresses 0x49FD78 (the tree root).
        ctx->SetS32(5, unchecked((int)4849664u));
        ctx->SetS32(2, unchecked((int)4849664u));
        // r3 gets the current list head before it is replaced, so the new node can point at it.
        ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xfffffd7cu))));
        // r8 keeps the base for the root store at the end, because r2 is reused as a comparison
        // result in the loop.
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffd78u))));
        // r7 is the parent pointer; it stays 0 when the tree is empty, which later selects the
        // root store.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // Push onto the list: node word +36 takes the old head, then the head at 0x49FD7C becomes
        // r4. This runs before the tree search, so a node whose key is already in the tree still
        // ends up on the list.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(3));
        // r6 holds the root; a zero root skips the search and leaves r7 at 0.
        bool l_df410 = (unchecked((ctx->GetU64(6))) != unchecked((ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xfffffd7cu, ctx->GetU32(4));
        if (l_df410)
        {
            // Both keys are word +16. r3 holds the new node's key for the whole loop, and r2 the
            // key of the node r6 is visiting.
            ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u))));
            ctx->SetS32(2, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u))));
            while (true)
            {
                // An equal key leaves the tree untouched and jumps straight to the return, also
                // skipping the child clearing at the end, so words +28 and +32 of r4 keep whatever
                // they held.
                bool l_df3f4 = (unchecked((ctx->GetU64(2))) == unchecked((ctx->GetU64(3))));
                // Unsigned compare: r2 becomes 1 when the new key is below the visited key. Keys
                // are sign-extended 32-bit loads, so the 64-bit unsigned compare orders them as
                // unsigned 32-bit values; for example, 0x80000000 sorts above 0x7FFFFFFF.
                ctx->SetU64(2, (((ulong)((long)((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(2)? 1 : 0)))));
                if (l_df3f4)
                {
                    goto L_df444;
                }
                bool l_df428 = (unchecked((ctx->GetU64(2))) != unchecked((ctx->GetU64(0))));
                // r7 remembers the visited node as the parent before r6 moves down.
                ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                if (l_df428)
                {
                    // The flag is constant, so a smaller new key loads the left child at +0x1c and
                    // skips the load below. The right child at +0x20 is read only for larger keys.
                    int l_df434 = 1;
                    ctx->SetS32(6, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x1cu))));
                    if (l_df434 != 0)
                    {
                        goto L_df430;
                    }
                }
                ctx->SetS32(6, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x20u))));
            // The descent stops at an empty child slot; r7 is then the node that receives the new
            // child.
            L_df430:
                if (unchecked((ctx->GetU64(6)) == unchecked((ctx->GetU64(0)))))
                {
                    break;
                }
                ctx->SetS32(2, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u))));
            }
        }
        // r7 is zero only when there was no root, so the node becomes the root at 0x49FD78.
        if (unchecked((ctx->GetU64(7))) == unchecked((ctx->GetU64(0))))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xfffffd78u, ctx->GetU32(4));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u))));
            ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u))));
            // The comparison is repeated against the parent because r2 was overwritten by the last
            // child-key load. Example: with parent key 50, new key 30 gives 1 and the node goes to
            // +28, while new key 70 gives 0 and it goes to +32.
            ctx->SetU64(2, (((ulong)((long)((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(3)? 1 : 0)))));
            if (unchecked((ctx->GetU64(2))) == unchecked((ctx->GetU64(0))))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 32u, ctx->GetU32(4));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 28u, ctx->GetU32(4));
            }
        }
        // A newly linked node starts as a leaf, with both child words cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
    L_df444:
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF440. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF440(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF440u, ctx, ram)) return;
        // Searches the tree built by sub_003DF3B8 for the key in r4, with r3 walking down from the
        // root at 0x49FD78.
        ctx->SetS32(2, unchecked((int)4849664u));
        ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffd78u))));
        while (true)
        {
            // A null link ends the search with r3 zero, so r2 returns 0 for an absent key,
            // including when the tree is empty.
            if (unchecked((ctx->GetU64(3))) == unchecked((ctx->GetU64(0))))
            {
                break;
            }
            ctx->SetS32(5, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u))));
            // Both orderings are computed. The first picks the left branch; the second, held in r2
            // across the branch, decides between a match and the right branch.
            ctx->SetU64(2, (((ulong)((long)((ulong)ctx->GetU64(4) < (ulong)ctx->GetU64(5)? 1 : 0)))));
            bool l_df474 = (unchecked((ctx->GetU64(2))) != unchecked((ctx->GetU64(0))));
            ctx->SetU64(2, (((ulong)((long)((ulong)ctx->GetU64(5) < (ulong)ctx->GetU64(4)? 1 : 0)))));
            if (l_df474)
            {
                // When r4 is below the visited key, the left child at +0x1c is loaded and the loop
                // restarts.
                int l_df480 = 1;
                ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1cu))));
                if (l_df480 != 0)
                {
                    continue;
                }
            }
            // If neither key is below the other they are equal, so the loop ends with r3 on the
            // matching node.
            if (unchecked((ctx->GetU64(2))) == unchecked((ctx->GetU64(0))))
            {
                break;
            }
            // Otherwise the right child at +0x20 is followed; the flag is constant, so the loop
            // always continues.
            int l_df498 = 1;
            ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x20u))));
            if (l_df498 == 0)
            {
                break;
            }
        }
        // r2 receives the matching node pointer, or 0. Example: with root key 50 and a right child
        // with key 70, searching for 70 returns the right child after one step.
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF480. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF480(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF480u, ctx, ram)) return;
        bool l_df4d0;
        do
        {
            // Walks the chain from r4 through word +24. r2 returns 1 as soon as the current node
            // equals r5, including when r4 equals r5 on entry.
            if (unchecked((ctx->GetU64(4))) == unchecked((ctx->GetU64(5))))
            {
                goto L_df4a8;
            }
            // No null test precedes this load, so r4 is dereferenced whenever it differs from r5.
            ctx->SetS32(4, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u))));
            l_df4d0 = (unchecked((ctx->GetU64(4))) != unchecked((ctx->GetU64(0))));
            // r2 is set to 0 on every step, so leaving because the +24 link is 0 returns 0.
            // Example: for a chain A to B to 0, searching for B returns 1 after one step, while
            // searching for C returns 0 after reading B's link.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        while (l_df4d0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_df4a8:
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF4A8. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF4A8(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF4A8u, ctx, ram)) return;
        // f1 becomes 255.0 from the IEEE single bit pattern 0x437F0000, and f2 becomes 0.0 from
        // r0.
        ctx->SetS32(1, unchecked((int)1132396544u));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // r3 counts down from 2 and the loop runs while it stays at or above zero after the
        // decrement. Exactly three floats are read from r4 and three bytes written at r5.
        ctx->SetS32(3, unchecked((int)2u));
        ctx->SetFpuBits(2, ctx->GetU32(0));
        bool l_df500;
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + -1)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // Values at or above 0.0 take the clamped path; otherwise byte 0 is stored.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
            bool l_df4f0 = unchecked((ctx->Cop1Condition) == false);
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + 4)));
            if (!l_df4f0)
            {
                // Scaled values above 255 are limited to 255 before conversion. Example: 1.2
                // scales to 306.0 and stores 255, while -0.1 scales to -25.5 and stores 0.
                ctx->F[0] = Ps2Float.Min(ctx->F[0], ctx->F[1]);
                // CvtWS gives a 32-bit integer whose bits move through f3 into r2; only the low
                // byte is stored.
                ctx->SetFpuBits(3, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
                ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(3)));
                int l_df4d0 = 1;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), unchecked((byte)ctx->GetU32(2)));
                if (l_df4d0 != 0)
                {
                    goto L_df4b4;
                }
            }
            // r0 reads as zero, so this stores 0 for inputs below zero.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), unchecked((byte)ctx->GetU32(0)));
        L_df4b4:
            l_df500 = ctx->GetS64(3) >= 0;
            ctx->SetS32(5, unchecked((int)((long)ctx->GetS32(5) + 1)));
        }
        while (l_df500);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF508. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF508(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF508u, ctx, ram)) return;
        // Runs the same three-step loop as sub_003DF4A8, but over a signed range: f1 is 127.0 from
        // the bits 0x42FE0000.
        ctx->SetS32(1, unchecked((int)1123942400u));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // r6 holds -127; its low byte 0x81 is what gets stored for values below the lower bound.
        ctx->SetS32(6, unchecked((int)4294967169u));
        // f2 becomes -127.0 from the bits 0xC2FE0000, the lower bound for the compare.
        ctx->SetS32(1, unchecked((int)3271426048u));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(3, unchecked((int)2u));
        bool l_df560;
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + -1)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
            bool l_df550 = unchecked((ctx->Cop1Condition) == false);
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + 4)));
            if (!l_df550)
            {
                // Only the upper side needs a Min here, since the compare already sent values
                // below -127.0 to the 0x81 store. Example: 2.0 scales to 254.0 and stores 0x7F,
                // while -2.0 scales to -254.0 and stores 0x81.
                ctx->F[0] = Ps2Float.Min(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(3, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
                ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(3)));
                int l_df520 = 1;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), unchecked((byte)ctx->GetU32(2)));
                if (l_df520 != 0)
                {
                    goto L_df504;
                }
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), unchecked((byte)ctx->GetU32(6)));
        L_df504:
            l_df560 = ctx->GetS64(3) >= 0;
            ctx->SetS32(5, unchecked((int)((long)ctx->GetS32(5) + 1)));
        }
        while (l_df560);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF568. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF568(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF568u, ctx, ram)) return;
        // The upper half comes from this constant and the OR below fills the low 16 bits. Together
        // they give 0x3C010204, which as an IEEE single is about 0.007874, the nearest float to
        // 1/127.
        ctx->SetS32(1, unchecked((int)1006698496u));
        ctx->SetU64(1, ctx->GetU64(1) | 516);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, unchecked((int)2u));
        bool l_df5a4;
        do
        {
            // Each byte at r5 is read sign-extended, so 0x81 becomes -127 and 0xFF becomes -1.
            ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + -1)));
            ctx->SetS32(5, unchecked((int)((long)ctx->GetS32(5) + 1)));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // Converts the integer to float, then scales it by about 1/127, writing three 32-bit
            // floats at r4, r4+4 and r4+8. Example: -127 gives about -1.0, and -128 gives about
            // -1.008, since no clamp is applied.
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
            // The count matches the other loops: r3 runs 2, 1, 0, so three elements are processed.
            l_df5a4 = ctx->GetS64(3) >= 0;
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + 4)));
        }
        while (l_df5a4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF5A8. Stack: 32 bytes. (12 setup + 16 total.)
    /// </summary>
    public static unsafe void sub_003DF5A8(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF5A8u, ctx, ram)) return;
        // Reserves 32 bytes: r16 (128 bits) at sp+16 and the return address at sp. Both are
        // restored before returning.
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r31 is set to the address after the call site, so the callee's OnReturn resumes there.
        ctx->SetU64(31, 4060604);
        // r16 keeps the incoming r4 because the call below may overwrite the argument registers.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // The first callee's result in r2 becomes the first argument of sub_003BFB58, the saved
        // original r4 the second, and 0 the third.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4060620);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF5E0. Stack: 32 bytes. (12 setup + 16 total.)
    /// </summary>
    public static unsafe void sub_003DF5E0(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF5E0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4060660);
        // Same shape as sub_003DF5A8, but only r4 and r5 are set for sub_003BFF60: the result of
        // sub_003BD250 and the original r4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4060672);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF610. Stack: 0 bytes. (0 setup + 0 total.)
    /// </summary>
    public static unsafe void sub_003DF610(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF610u, ctx, ram)) return;
        // Adds 227 to r2 and then runs straight into sub_003DF618, which issues the return for
        // both.
        ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + 227)));
        sub_003DF618(ctx, ram);
    }

    // ---- Fallthrough from sub_003DF610 ----
    public static unsafe void sub_003DF618(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF618u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // r16 holds the object for all four calls. Word +8 is re-read after each call rather than
        // cached, so a callee that changes it affects the later arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // First call: sub_003DF698(object, index from +8, object+44, object+56).
        ctx->SetS32(6, unchecked((int)((long)ctx->GetS32(16) + 44)));
        ctx->SetS32(7, unchecked((int)((long)ctx->GetS32(16) + 56)));
        ctx->SetU64(31, 4060732);
        ctx->SetS32(5, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u))));
        sub_003DF698(ctx, ram);
        // Second call: sub_003D3AF8(object, 1, index, object+60).
        ctx->SetS32(6, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u))));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, unchecked((int)((long)ctx->GetS32(16) + 60)));
        ctx->SetU64(31, 4060752);
        ctx->SetS32(5, unchecked((int)1u));
        sub_003D3AF8(ctx, ram);
        // r17, preserved across calls, holds index+1 for the third and fourth calls; the third is
        // sub_003D3AF8(object, 0, index+1, object+72).
        ctx->SetS32(17, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u))));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, unchecked((int)((long)ctx->GetS32(16) + 72)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(17, unchecked((int)((long)ctx->GetS32(17) + 1)));
        ctx->SetU64(31, 4060780);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D3AF8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // r4 was just reloaded with the object, so these are object+84 and object+96 for the
        // fourth call, sub_003DF698(object, index+1, object+84, object+96).
        ctx->SetS32(6, unchecked((int)((long)ctx->GetS32(4) + 84)));
        ctx->SetU64(31, 4060800);
        ctx->SetS32(7, unchecked((int)((long)ctx->GetS32(4) + 96)));
        sub_003DF698(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF698. Stack: 16 bytes. (8 setup + 8 total.)
    /// </summary>
    public static unsafe void sub_003DF698(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF698u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + -16)));
        // r8 keeps the object, and r10 keeps the incoming r6, which is passed unchanged to
        // sub_003D3948 at the end.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
        // Halfword +28 is a signed stride that scales the index in r5, and word +4 is a base.
        ctx->SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 28u)));
        ctx->SetS32(2, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u))));
        {
            // The 64-bit product also fills LO and HI; only its low 32 bits go on in r5.
            long r = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(3));
            ctx->LO = (ulong)(int)r;
            ctx->HI = (ulong)(int)(r >> 32);
            ctx->SetS32(5, unchecked((int)((long)r)));
        }
        // Word +0 points at a header whose +0 is the word array and whose +4 is an upper bound on
        // the bit number. Signed bytes +30 and +32 are added offsets.
        ctx->SetS32(9, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0u))));
        ctx->SetS32(4, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 30u)));
        ctx->SetS32(6, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 32u)));
        ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u))));
        // The bit number is base + index*stride + byte30 + byte32. Example: base 100, index 3,
        // stride 10, byte30 2 and byte32 1 give 133, which selects word 133>>5 = 4 at byte offset
        // 16 and mask 1<<(133&31) = 0x20.
        ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + ctx->GetS32(5))));
        ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + ctx->GetS32(4))));
        ctx->SetS32(6, unchecked((int)((long)ctx->GetS32(2) + ctx->GetS32(6))));
        // The bound check is unsigned, so a negative bit number compares as a huge value and fails
        // it, provided the bound is below 2^31.
        ctx->SetU64(3, (((ulong)((long)((ulong)ctx->GetU64(6) < (ulong)ctx->GetU64(3)? 1 : 0)))));
        bool l_df6ec = (unchecked((ctx->GetU64(3))) != unchecked((ctx->GetU64(0))));
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(6) >> 5)));
        if (l_df6ec)
        {
            ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0u))));
        }
        else
        {
            // Out of range, the result is 0 and the word read is skipped; the constant flag always
            // takes this jump.
            int l_df710 = 1;
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (l_df710 != 0)
            {
                goto L_df6f8;
            }
        }
        // The word index times 4, plus the array address, gives the word to test.
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(4) << 2)));
        ctx->SetU64(5, ctx->GetU64(6) & 31);
        ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + ctx->GetS32(3))));
        ctx->SetS32(2, unchecked((int)1u));
        ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u))));
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31))));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // Turns the masked word into 0 or 1, giving 1 only when the selected bit is set.
        ctx->SetU64(3, (((ulong)((long)((ulong)ctx->GetU64(0) < (ulong)ctx->GetU64(3)? 1 : 0)))));
    L_df6f8:
        ctx->SetS32(5, unchecked((int)((long)ctx->GetS32(6) + 1)));
        // The 0 or 1 result is stored to the word r7 points at, then sub_003D3948(object, bit+1,
        // original r6) runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(31, 4060956);
        ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
        sub_003D3948(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF738. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF738(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF738u, ctx, ram)) return;
        // Writes r5 to word +0 and r6 to word +4, the layout sub_003DF748 reads as a table pointer
        // and a base offset.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x003DF748. Stack: 0 bytes. (0 setup + 0 total.) Leaf function.
    /// </summary>
    public static unsafe void sub_003DF748(CpuContext* ctx, byte* ram)
    {
        // Runtime patch hook: intercept entry.
        if (RuntimeDispatcher.CheckEntry(0x003DF748u, ctx, ram)) return;
        // f12 is converted to an integer offset and added to the base at word +4 of r4. Word +0
        // points at a table whose +0 is the word array and whose +4 is the bound.
        ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[12])));
        ctx->SetS32(5, unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetS32(6, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u))));
        ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u))));
        ctx->SetS32(2, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u))));
        ctx->SetS32(5, unchecked((int)((long)ctx->GetS32(3) + ctx->GetS32(5))));
        // The sum must be below the bound, compared unsigned. A negative sum fails and returns 0,
        // provided the bound is below 2^31.
        ctx->SetU64(2, (((ulong)((long)((ulong)ctx->GetU64(5) < (ulong)ctx->GetU64(2)? 1 : 0)))));
        bool l_df798 = (unchecked((ctx->GetU64(2))) == unchecked((ctx->GetU64(0))));
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(5) >> 5)));
        if (l_df798)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Uses the same bit test as sub_003DF698: word (n>>5)*4 of the array with mask 1<<(n&31).
        // Example: base 10 with f12 converting to 5 gives n = 15, word 0 and mask 0x8000.
        ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u))));
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(4) << 2)));
        ctx->SetU64(5, ctx->GetU64(5) & 31);
        ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + ctx->GetS32(3))));
        ctx->SetS32(2, unchecked((int)1u));
        ctx->SetS32(3, unchecked((int)((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u))));
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31))));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // r2 returns 1 when that bit is set, and 0 otherwise.
        ctx->SetU64(2, (((ulong)((long)((ulong)ctx->GetU64(0) < (ulong)ctx->GetU64(3)? 1 : 0)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
