/*
 * Two guest routines with identical logic move a count of 32-bit words between a caller buffer and
 * a region described by a descriptor structure, or only advance that region's offset. They differ
 * only in their guest entry address and in the return addresses they set before nested calls. Each
 * takes the descriptor in a0, the buffer in a1 and the count in a2, and keeps them in s2, s1 and
 * s0 after saving s0–s3 and ra in a 96-byte frame. A nonzero descriptor word at +0x18 sends each
 * word through sub_001B6CE8, one call per word. Otherwise words are copied directly against base
 * +0x00 plus offset +0x08, optionally with byte order reversed. Every exit path restores the saved
 * registers and ends in RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are a0 = descriptor pointer, a1 = word buffer pointer and a2 = word count, tested
    /// as a signed 64-bit value. The descriptor fields read are +0x00 base, +0x08 byte offset,
    /// +0x0C mode, +0x10 byte-order flag and +0x18 routing flag.
    /// </summary>
    public static void sub_001B7348(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, so no frame is pushed and no
        // registers are touched here.
        if (RuntimeDispatcher.CheckEntry(0x001B7348, ctx, ram)) return;
        // Reserves 96 bytes: s0 at +0x50, s1 at +0x40, s2 at +0x30 and s3 at +0x20, each saved in
        // full 128 bits, and ra at +0x10. The words at sp+0 and sp+4 serve as scratch for the
        // per-word calls below.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x50, ctx->GetVec(16));   // sq s0, 80(sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x40, ctx->GetVec(17));   // sq s1, 64(sp)
        ctx->SetU64(16, (ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0));                 // move s0, a2
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x30, ctx->GetVec(18));   // sq s2, 48(sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x20, ctx->GetVec(19));   // sq s3, 32(sp)
        ctx->SetU64(18, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));                 // move s2, a0
        // ra must be saved because each nested call below overwrites it.
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10, (ulong)ctx->GetU64(31));
        // Routing flag at descriptor +0x18: zero takes the direct copy path further down, and
        // nonzero hands each word to sub_001B6CE8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x18));
        bool flagClear = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        // s1 is set before the branch, so both paths see the buffer pointer.
        ctx->SetU64(17, (ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0));                 // move s1, a1
        if (!flagClear)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x0C));
            ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
            // Subtracting 1 and comparing unsigned against 2 singles out modes 1 and 2. Mode 0
            // gives -1, which sign-extends to all ones, and mode 3 gives 2; both fail the < 2
            // test.
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) < 2UL ? 1UL : 0UL));
            bool notModeOneOrTwo = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            // v0 takes the count before s0 is decremented, so the test below sees the original
            // value.
            ctx->SetU64(2, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
            if (!notModeOneOrTwo)
            {
                // The count is tested before each decrement, so a count of n gives n calls. With
                // 2, the tests see 2 and then 1, and the loop stops once v0 reads 0. A zero or
                // negative count exits without any call.
                bool skipWrite = (long)ctx->GetU64(2) <= 0L;
                ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                if (skipWrite)
                    goto epilogue;
                // s3 holds the upper half of the fixed third argument and is set once, before the
                // loop.
                ctx->SetS32(19, 5308416);                                               // 0x00510000
                while (true)
                {
                    // Modes 1 and 2: each buffer word is copied to scratch sp+0, and the callee
                    // receives a pointer to that copy in a1 rather than into the buffer.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    ctx->SetU64(4, (ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0));
                    ctx->SetU64(5, (ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                    ctx->SetS32(6, (int)ctx->GetS32(19) + 1216);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(2));
                    // ra is loaded with the guest address following the call, as a jal would do.
                    ctx->SetU64(31, (ulong)0x001B73B4);
                    // s1 steps to the next buffer word before the call is made.
                    ctx->SetS32(17, (int)ctx->GetS32(17) + 4);
                    sub_001B6CE8(ctx, ram);
                    // This loop test follows the same rule: the pre-decrement count is compared
                    // with 0, giving exactly n iterations.
                    ctx->SetU64(2, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                    bool writeDone = (long)ctx->GetU64(2) <= 0L;
                    ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                    if (writeDone) break;
                }
                // s0 is restored here and control jumps past the epilogue's own s0 reload; the net
                // effect equals the common exit.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50));
                goto restoreRest;
            }
            // Any other mode (0, or 3 and above): after each call the word at sp+4 is stored into
            // the buffer, so data flows into the buffer instead of out of it.
            bool skipRead = (long)ctx->GetU64(2) <= 0L;
            ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
            if (skipRead)
                goto epilogue;
            ctx->SetS32(19, 5308416);                                                   // 0x00510000
            while (true)
            {
                ctx->SetU64(4, (ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0));         // move a0, s2
                ctx->SetS32(5, (int)ctx->GetS32(29) + 4);                               // addiu a1, sp, 4
                ctx->SetU64(31, (ulong)0x001B73E8);
                ctx->SetS32(6, (int)ctx->GetS32(19) + 1216);                            // 0x005104C0
                sub_001B6CE8(ctx, ram);
                // a1 pointed the callee at this scratch slot; its content after the call becomes
                // the next buffer word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
                ctx->SetU64(3, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(2));
                // moreToRead uses the count before the decrement, the same n-iteration rule as
                // above.
                bool moreToRead = (long)ctx->GetU64(3) > 0L;
                ctx->SetS32(17, (int)ctx->GetS32(17) + 4);
                if (!moreToRead) break;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50));
            goto restoreRest;
        }
        // Direct path: the mode at +0x0C is loaded into v1 for the two compares that follow.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x0C));
        ctx->SetS32(2, 2);
        // Mode 2 moves no data and only advances the offset at +0x08 by count*4. For example,
        // offset 0x10 with count 3 becomes 0x1C, and a count of 0 leaves it unchanged.
        if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2))
        {                                                                                // beq v1, v0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
            ctx->SetS32(3, (int)(uint)ctx->GetU32(16) << 2);
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 0x08, ctx->GetU32(2));
            goto epilogue;
        }
        // Mode 0 reads the descriptor region into the buffer; any other mode (2 excluded above)
        // writes the buffer into that region.
        bool modeNonZero = !((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0));
        // The region address is base (+0x00) plus offset (+0x08), computed once. After that, the
        // pointers advance on their own while the stored offset is updated separately.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        if (!modeNonZero)
        {
            // a1 is the source and a0 the destination for the byte copies, so this branch fills
            // the caller buffer from the region.
            ctx->SetU64(4, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
            ctx->SetS32(5, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
        }
        else
        {
            // Here the roles swap: the caller buffer is the source, and region base plus offset is
            // the destination.
            ctx->SetU64(5, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
            ctx->SetS32(4, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
        }
        ctx->SetU64(2, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
        // The same count rule applies: a zero or negative count reaches the epilogue with the
        // offset untouched.
        bool skipCopy = (long)ctx->GetU64(2) <= 0L;
        ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
        if (!skipCopy)
        {
            while (true)
            {
                // The byte-order flag at +0x10 is reread for every word, so it selects plain or
                // reversed copying per iteration.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x10));
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                {
                    // Plain copy: four bytes in order, with each pointer stepping by one, so both
                    // end 4 bytes further on.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                }
                else
                {
                    // Reversed copy: source bytes 11 22 33 44 land as 44 33 22 11, reversing the
                    // byte order of each 32-bit word. Both pointers then step by 4 together.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 3));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(2));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 2));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 1, (byte)ctx->GetU32(3));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 1));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 2, (byte)ctx->GetU32(2));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 4);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 3, (byte)ctx->GetU32(3));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 4);
                }
                // The offset at +0x08 grows by 4 and is written back after every word. After a
                // count of 3 from offset 0 it reads 12, matching the bytes moved.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
                ctx->SetU64(3, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                ctx->SetS32(2, (int)ctx->GetS32(2) + 4);
                bool moreToCopy = (long)ctx->GetU64(3) > 0L;
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 0x08, ctx->GetU32(2));
                if (!moreToCopy) break;
            }
        }
    // Common exit, reached by leaving the copy loop, by zero counts, by mode 2 and by the empty
    // call paths.
    epilogue:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50));
    // The two call loops enter here, since they have already reloaded s0.
    restoreRest:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x40));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x30));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x20));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10));   // ld ra, 16(sp)
        // Popping 96 bytes returns sp to its entry value, matching the prologue.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
        // The restored ra is handed to OnReturn as the final step.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same arguments, descriptor layout and behaviour as sub_001B7348; only the entry address and
    /// the return addresses set before the calls differ, so edits to one must be mirrored in the
    /// other.
    /// </summary>
    public static void sub_001B7508(CpuContext* ctx, byte* ram)
    {
        // As above, a true CheckEntry result skips the body and leaves sp unchanged.
        if (RuntimeDispatcher.CheckEntry(0x001B7508, ctx, ram)) return;
        // Same 96-byte frame layout: s0–s3 at +0x50 down to +0x20, ra at +0x10, and scratch words
        // at sp+0 and sp+4.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x50, ctx->GetVec(16));   // sq s0, 80(sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x40, ctx->GetVec(17));   // sq s1, 64(sp)
        ctx->SetU64(16, (ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0));                 // move s0, a2
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x30, ctx->GetVec(18));   // sq s2, 48(sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x20, ctx->GetVec(19));   // sq s3, 32(sp)
        ctx->SetU64(18, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));                 // move s2, a0
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10, (ulong)ctx->GetU64(31));
        // A nonzero routing flag at +0x18 sends words through sub_001B6CE8; zero copies them
        // directly.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x18));
        bool flagClear = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        ctx->SetU64(17, (ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        if (!flagClear)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x0C));
            ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
            // Only modes 1 and 2 pass this test, since mode 0 wraps to all ones after the
            // subtraction.
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) < 2UL ? 1UL : 0UL));
            bool notModeOneOrTwo = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(2, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
            if (!notModeOneOrTwo)
            {
                // n calls for a count of n; a count of zero or below goes straight to the
                // epilogue.
                bool skipWrite = (long)ctx->GetU64(2) <= 0L;
                ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                if (skipWrite)
                    goto epilogue;
                ctx->SetS32(19, 5308416);                                               // 0x00510000
                while (true)
                {
                    // The buffer word is staged at sp+0, and a pointer to it is passed in a1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    ctx->SetU64(4, (ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0));
                    ctx->SetU64(5, (ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                    ctx->SetS32(6, (int)ctx->GetS32(19) + 1216);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(2));
                    // Return address for this routine's own call site.
                    ctx->SetU64(31, (ulong)0x001B7574);
                    ctx->SetS32(17, (int)ctx->GetS32(17) + 4);
                    sub_001B6CE8(ctx, ram);
                    ctx->SetU64(2, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                    bool writeDone = (long)ctx->GetU64(2) <= 0L;
                    ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                    if (writeDone) break;
                }
                // s0 is reloaded here before skipping to the shared restore of s1–s3 and ra.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50));
                goto restoreRest;
            }
            // Other modes store the word found at sp+4 after each call into the buffer.
            bool skipRead = (long)ctx->GetU64(2) <= 0L;
            ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
            if (skipRead)
                goto epilogue;
            ctx->SetS32(19, 5308416);                                                   // 0x00510000
            while (true)
            {
                ctx->SetU64(4, (ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0));         // move a0, s2
                ctx->SetS32(5, (int)ctx->GetS32(29) + 4);                               // addiu a1, sp, 4
                // Return address for the second call site in this routine.
                ctx->SetU64(31, (ulong)0x001B75A8);
                ctx->SetS32(6, (int)ctx->GetS32(19) + 1216);                            // 0x005104C0
                sub_001B6CE8(ctx, ram);
                // The scratch slot at sp+4 supplies the next buffer word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
                ctx->SetU64(3, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(2));
                bool moreToRead = (long)ctx->GetU64(3) > 0L;
                ctx->SetS32(17, (int)ctx->GetS32(17) + 4);
                if (!moreToRead) break;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50));
            goto restoreRest;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x0C));
        ctx->SetS32(2, 2);
        // Mode 2 only advances the offset at +0x08 by count*4, with no data moved.
        if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2))
        {                                                                                // beq v1, v0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
            ctx->SetS32(3, (int)(uint)ctx->GetU32(16) << 2);
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 0x08, ctx->GetU32(2));
            goto epilogue;
        }
        // Mode 0 copies from the region into the buffer; other modes copy the buffer into the
        // region.
        bool modeNonZero = !((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        if (!modeNonZero)
        {
            ctx->SetU64(4, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
            ctx->SetS32(5, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
        }
        else
        {
            ctx->SetU64(5, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
            ctx->SetS32(4, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
        }
        ctx->SetU64(2, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
        // Copy loop runs count times; zero or negative leaves the offset unchanged.
        bool skipCopy = (long)ctx->GetU64(2) <= 0L;
        ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
        if (!skipCopy)
        {
            while (true)
            {
                // A flag at +0x10 of zero keeps byte order; nonzero reverses each word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x10));
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                }
                else
                {
                    // Reversing path: source byte 3 goes to destination byte 0, and so on down to
                    // byte 0 into byte 3.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 3));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(2));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 2));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 1, (byte)ctx->GetU32(3));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 1));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 2, (byte)ctx->GetU32(2));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 4);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4) + 3, (byte)ctx->GetU32(3));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 4);
                }
                // The offset is written back every word, advancing by 4 per word copied.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x08));
                ctx->SetU64(3, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                ctx->SetS32(16, (int)ctx->GetS32(16) + -1);
                ctx->SetS32(2, (int)ctx->GetS32(2) + 4);
                bool moreToCopy = (long)ctx->GetU64(3) > 0L;
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 0x08, ctx->GetU32(2));
                if (!moreToCopy) break;
            }
        }
    // Shared exit that reloads s0 and then falls into the remaining restores.
    epilogue:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50));
    restoreRest:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x40));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x30));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x20));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10));   // ld ra, 16(sp)
        // Releases the 96-byte frame before handing ra to OnReturn.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
