/*
 * Resizes a container whose header at $a0 holds a buffer pointer at +0, an element count at +4 and
 * a capacity at +8. The target count comes from $a1, and each element is 192 bytes and holds its
 * own word buffer at +4 with that buffer's count at +8. When shrinking, the elements past the new
 * count are cleared first. If the requested capacity ($a2 when nonzero, else $a1) differs from +8,
 * a new buffer comes from sub_00412C50, the surviving elements are copied into it, and the old
 * elements and the old buffer go to sub_00412CE0. A zero capacity drops the buffer instead.
 * Elements added by growth are initialised last, with 0($sp) holding the requested capacity,
 * 4($sp) the old count, 8($sp) the new buffer and 12($sp) the grow flag.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: func_0044C3E0
        // Address:  0x0044C3E0
        // Stack:    176 bytes
        // Calls:    func_003DE4A8, func_003DE498, func_00101378, func_00412CE0, func_003DE5E0, func_00412C50
        public static void sub_0044C3E0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true the body is skipped before $sp moves
            // or any register is saved, so nothing below runs, including the OnReturn call at the
            // end.
            if (RuntimeDispatcher.CheckEntry(0x0044C3E0, ctx, ram)) return;
            // 0x0044C3E0: addiu $sp, $sp, -176
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // 0x0044C3E4: sd $s5, 80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
            // 0x0044C3E8: sd $s6, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
            // 0x0044C3EC: daddu $s5, $a0, $zero
            ctx->SetU64(21, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            // 0x0044C3F0: sd $s0, 160($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            // 0x0044C3F4: daddu $s6, $a1, $zero
            ctx->SetU64(22, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
            // 0x0044C3F8: sd $s1, 144($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            // 0x0044C3FC: daddu $v1, $s6, $zero
            ctx->SetU64(3, (ulong)((ctx->GetU64(22) + ctx->GetU64(0))));
            // 0x0044C400: sd $s2, 128($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            // 0x0044C404: sd $s3, 112($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            // 0x0044C408: sd $s4, 96($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            // 0x0044C40C: sd $s7, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
            // 0x0044C410: sd $fp, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
            // 0x0044C414: sd $ra, 16($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // 0x0044C418: lw $v0, 4($s5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            // 0x0044C41C: sw $s6, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)(ctx->GetU32(22)));
            // 0x0044C420: sw $v0, 4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)(ctx->GetU32(2)));
            // $v1 already holds the new count from $s6, and a nonzero $a2 replaces it. For
            // example, $a1 = 10 with $a2 = 0 requests capacity 10, while $a1 = 10 with $a2 = 32
            // requests 32.
            if (ctx->GetU64(6) != 0ul)
            {
                ctx->SetU64(3, ctx->GetU64(6));
            }
            // This is a signed 64-bit test of the new count against the old count read from +4
            // just above. Old 5 and new 2 give 1, and equal counts give 0.
            ctx->SetU64(2, (ulong)((ctx->GetS64(22) < ctx->GetS64(2)) ? 1 : 0));
            bool isShrinking = ctx->GetU64(2) != ctx->GetU64(0);
            // This overwrites the new count stored at 0($sp) a few steps earlier with the
            // requested capacity. That value is read back after the shrink phase to choose between
            // keeping, replacing or dropping the buffer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)(ctx->GetU32(3)));
            if (isShrinking)
            {
                // 192 is the element stride. $a1 gets the old count back from 4($sp).
                ctx->SetS32(2, 192);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                {
                    // This emulates MIPS mult: LO and HI take the low and high 32-bit halves of
                    // the product, sign-extended, and $v0 keeps the low half. New count 2 gives
                    // the byte offset 384.
                    long __mul = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)__mul; ctx->HI = (ulong)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                ctx->SetS32(17, ctx->GetS32(5) - ctx->GetS32(22));
                ctx->SetS32(3, -1);
                // $s1 = old - new - 1 is a countdown that stops at -1, so the loop runs old - new
                // times. Old 5 and new 2 give passes at 2, 1, 0, which clear three elements,
                // indices 2 to 4.
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                bool nothingToClear = ctx->GetU64(17) == ctx->GetU64(3);
                // $s2 = buffer + new*192, the first element past the new count; 2*192 puts it at
                // buffer+384.
                ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(4));
                if (!nothingToClear)
                {
                    ctx->SetS32(19, -1);
                    // $s0 starts 188 bytes below the element so the +192 at the top of each pass
                    // leaves it at element+4, the nested buffer pointer. From there, +176 reaches
                    // element+180 and +4 reaches element+8.
                    ctx->SetS32(16, ctx->GetS32(18) + -188);
                    bool moreToClear;
                    do
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 192);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // sub_003DE4A8 receives $a0 = the address element+180 and $a1 = the word
                        // stored there.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176u));
                        ctx->SetS32(4, ctx->GetS32(4) + 180);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        // $ra is loaded with the address after the call site, as a MIPS jal would
                        // set it, before each call.
                        ctx->SetU64(31, 0x0044C47Cu);
                        // $s2 steps to the next element before the call. The loop relies on
                        // $s0-$s3 keeping their values across calls, as MIPS saved registers do.
                        ctx->SetS32(18, ctx->GetS32(18) + 192);
                        sub_003DE4A8(ctx, ram);
                        // This reads the nested count at element+8.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        bool noItems = ctx->GetU64(2) == ctx->GetU64(19);
                        ctx->SetS32(3, -1);
                        if (!noItems)
                        {
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            bool moreItems;
                            do
                            {
                                moreItems = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                            } while (moreItems);
                        }
                        // 5767168 + 32008 = 5799176 is the first argument passed to every
                        // sub_00412CE0 and sub_00412C50 call in this function. Here $a1 is the
                        // nested buffer pointer at element+4.
                        ctx->SetS32(2, 5767168);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(31, 0x0044C4B8u);
                        ctx->SetS32(4, ctx->GetS32(2) + 32008);
                        sub_00412CE0(ctx, ram);
                        // After the call, the nested pointer (+4), the word at +12 and the nested
                        // count (+8) are all zeroed.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                        // The loop test compares the already-decremented $s1 with -1, so the final
                        // pass is the one that drives it from 0 to -1.
                        moreToClear = ctx->GetU64(17) != ctx->GetU64(19);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                    } while (moreToClear);
                }
            }
            // 0($sp) now holds the requested capacity. A zero value takes the else branch, which
            // frees the buffer and empties the header.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
                // An equal capacity keeps the existing buffer, so only the count at +4 is replaced
                // and the grow flag is computed.
                bool capacityChanged = ctx->GetU64(2) != ctx->GetU64(3);
                ctx->SetS32(5, 192);
                if (!capacityChanged)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(22));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    // The grow flag is old < new, signed, and is stored at 12($sp) for the final
                    // phase. Old 2 and new 5 give 1.
                    ctx->SetU64(4, (ulong)((ctx->GetS64(4) < ctx->GetS64(22)) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(4));
                }
                else
                {
                    // The size argument is capacity*192, so capacity 8 gives 1536. Shifting left
                    // then right by 32 zero-extends the 32-bit product into $a1, and $a2 is 16.
                    ctx->SetS32(2, 5767168);
                    ctx->SetS32(6, 16);
                    {
                        long __mul = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                        ctx->LO = (ulong)(int)__mul; ctx->HI = (ulong)(int)(__mul >> 32); ctx->SetS32(5, (int)__mul);
                    }
                    ctx->SetS32(4, ctx->GetS32(2) + 32008);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(22)) ? 1 : 0));
                    ctx->SetU64(5, ctx->GetU64(5) << 32);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                    ctx->SetU64(31, 0x0044C544u);
                    ctx->SetU64(5, ctx->GetU64(5) >> 32);
                    sub_00412C50(ctx, ram);
                    // A zero result from sub_00412C50 skips everything below, leaving all three
                    // header words as they were. 12($sp) still holds the grow flag computed just
                    // above.
                    bool allocationFailed = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    if (!allocationFailed)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        // With no old buffer at +0, the copy and release steps are skipped. $a0
                        // already holds the new buffer for the header store.
                        bool noOldData = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        if (!noOldData)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            // $s3 = min(old count, new count): it starts as the old count and is
                            // replaced by the new count when the old one is not smaller. Old 5 and
                            // new 2 give 2, and old 2 and new 5 also give 2.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(22)) ? 1 : 0));
                            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == 0ul)
                            {
                                ctx->SetU64(19, ctx->GetU64(22));
                            }
                            bool nothingToCopy = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(17, ctx->GetS32(19) + -1);
                            if (!nothingToCopy)
                            {
                                ctx->SetS32(20, -1);
                                // This uses the same stride offset as above, so $s0 = new buffer +
                                // 4 on the first pass and advances by 192 at the end of each pass.
                                ctx->SetS32(16, ctx->GetS32(18) + -188);
                                ctx->SetS32(16, ctx->GetS32(16) + 192);
                                while (true)
                                {
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    // Each of the first min elements of the new buffer has its
                                    // nested words at +4, +12 and +8 zeroed. sub_003DE498 is then
                                    // called with that element's +180 address before anything is
                                    // copied in.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                                    ctx->SetS32(4, ctx->GetS32(4) + 180);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                                    ctx->SetS32(18, ctx->GetS32(18) + 192);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                                    ctx->SetU64(31, 0x0044C5A0u);
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                    sub_003DE498(ctx, ram);
                                    // $s1 counts down from min-1, and the loop breaks when it
                                    // reaches -1, after min passes.
                                    if (ctx->GetU64(17) == ctx->GetU64(20))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(16, ctx->GetS32(16) + 192);
                                }
                            }
                            // $fp walks the new buffer as the destination and $s7 the old buffer
                            // as the source, one element per pass, each advanced by 192.
                            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            ctx->SetS32(20, ctx->GetS32(19) + -1);
                            bool nothingToMove = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                            if (!nothingToMove)
                            {
                                ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                                while (true)
                                {
                                    ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    ctx->SetS32(16, ctx->GetS32(18) + 4);
                                    ctx->SetS32(4, ctx->GetS32(17) + 4);
                                    // sub_00101378 is called with $a0 = dest+4, $a1 = the source's
                                    // nested count at src+8 and $a2 = 0. After it returns, words
                                    // are copied from the source's nested buffer to the one at
                                    // dest+4.
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                                    ctx->SetS32(19, ctx->GetS32(20) + -1);
                                    ctx->SetS32(23, ctx->GetS32(18) + 192);
                                    ctx->SetS32(30, ctx->GetS32(17) + 192);
                                    ctx->SetU64(31, 0x0044C5ECu);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    sub_00101378(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    ctx->SetS32(2, -1);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                                    // The word copy runs nested-count times, counting from count-1
                                    // down to -1. A count of zero skips it.
                                    bool noWords = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                    if (!noWords)
                                    {
                                        ctx->SetS32(6, -1);
                                        bool moreWords;
                                        do
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                                            moreWords = ctx->GetU64(3) != ctx->GetU64(6);
                                            ctx->SetS32(5, ctx->GetS32(5) + 4);
                                        } while (moreWords);
                                    }
                                    // LDL/LDR and SDL/SDR pairs move 8 bytes at +16, +28 and +36
                                    // without needing 8-byte alignment. Together with the word at
                                    // +24, they cover bytes 16 to 43.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 23u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 16u);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 23u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 16u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(4));
                                    ctx->SetS32(6, ctx->GetS32(18) + 48);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 35u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 28u);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 43u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 36u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 35u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 28u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 43u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 36u);
                                    // $a2 and $a3 point at src+48 and src+112, and $a1 and $t0 at
                                    // dest+48 and dest+112. The 128-bit moves that follow
                                    // therefore copy bytes 48 to 175 in eight 16-byte blocks.
                                    ctx->SetS32(7, ctx->GetS32(18) + 112);
                                    ctx->SetS32(5, ctx->GetS32(17) + 48);
                                    ctx->SetS32(8, ctx->GetS32(17) + 112);
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 48u));
                                    ctx->SetS32(4, ctx->GetS32(17) + 180);
                                    ctx->SetU64(20, ctx->GetU64(19) + ctx->GetU64(0));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 16u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetVec(2));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 32u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetVec(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 48u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetVec(2));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 112u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetVec(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 16u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(8) + 16u, ctx->GetVec(2));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 32u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(8) + 32u, ctx->GetVec(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 48u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(8) + 48u, ctx->GetVec(2));
                                    // The word at +176 is copied directly. The field at +180 goes
                                    // to sub_003DE5E0 as $a0 = dest+180 with $a1 = the source's
                                    // word at +180.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 176u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(3));
                                    ctx->SetU64(31, 0x0044C6C0u);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u));
                                    sub_003DE5E0(ctx, ram);
                                    ctx->SetS32(3, -1);
                                    // $s4 holds the counter after decrement, so the loop ends once
                                    // min elements have been copied.
                                    if (ctx->GetU64(20) == ctx->GetU64(3))
                                    {
                                        break;
                                    }
                                    // The next source element comes from $s7, which was advanced
                                    // before the call.
                                    ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                                }
                            }
                            // Here +4 still holds the old count, since it is rewritten only after
                            // this step. So the release covers every old element, not just the
                            // copied ones, using the same clearing steps as the shrink phase.
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                            ctx->SetS32(2, -1);
                            ctx->SetS32(17, ctx->GetS32(17) + -1);
                            bool nothingToRelease = ctx->GetU64(17) == ctx->GetU64(2);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                            if (!nothingToRelease)
                            {
                                ctx->SetS32(19, -1);
                                ctx->SetS32(16, ctx->GetS32(18) + -188);
                                bool moreToRelease;
                                do
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + 192);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176u));
                                    ctx->SetS32(4, ctx->GetS32(4) + 180);
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                    ctx->SetU64(31, 0x0044C704u);
                                    ctx->SetS32(18, ctx->GetS32(18) + 192);
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    bool noItems = ctx->GetU64(2) == ctx->GetU64(19);
                                    ctx->SetS32(3, -1);
                                    if (!noItems)
                                    {
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        bool moreItems;
                                        do
                                        {
                                            moreItems = ctx->GetU64(2) != ctx->GetU64(3);
                                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        } while (moreItems);
                                    }
                                    ctx->SetS32(2, 5767168);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(31, 0x0044C740u);
                                    ctx->SetS32(4, ctx->GetS32(2) + 32008);
                                    sub_00412CE0(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                                    moreToRelease = ctx->GetU64(17) != ctx->GetU64(19);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                                } while (moreToRelease);
                            }
                            // The old buffer itself is passed to sub_00412CE0 once its elements
                            // are cleared.
                            ctx->SetS32(3, 5767168);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                            ctx->SetU64(31, 0x0044C760u);
                            ctx->SetS32(4, ctx->GetS32(3) + 32008);
                            sub_00412CE0(ctx, ram);
                            // $a0 is reloaded with the new buffer because the calls above changed
                            // it.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        }
                        // The header takes the new buffer at +0, the new count at +4 and the
                        // requested capacity from 0($sp) at +8.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(4));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(22));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(5));
                    }
                }
            }
            else
            {
                // With a zero requested capacity, the grow flag is still computed. The buffer at
                // +0 goes to sub_00412CE0, and all three header words, count included, are zeroed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                ctx->SetS32(4, ctx->GetS32(4) + 32008);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(22)) ? 1 : 0));
                ctx->SetU64(31, 0x0044C4F0u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                sub_00412CE0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
            }
            // The final phase runs only when the grow flag is set. $v1 takes the old count from
            // 4($sp).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            bool isGrowing = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (isGrowing)
            {
                ctx->SetS32(2, 192);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                {
                    long __mul = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)__mul; ctx->HI = (ulong)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul);
                }
                // $s1 = new - old - 1, so old 2 and new 5 give passes at 2, 1, 0. That initialises
                // three elements starting at buffer + 2*192 = buffer+384.
                ctx->SetS32(17, ctx->GetS32(22) - ctx->GetS32(3));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetS32(3, -1);
                bool nothingToInit = ctx->GetU64(17) == ctx->GetU64(3);
                ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(4));
                if (!nothingToInit)
                {
                    ctx->SetS32(19, -1);
                    ctx->SetS32(16, ctx->GetS32(18) + -188);
                    ctx->SetS32(16, ctx->GetS32(16) + 192);
                    bool moreToInit;
                    do
                    {
                        // This is the same initialisation used in the move: zero +4, +8 and +12,
                        // then call sub_003DE498 with element+180. Here $s0 advances after the
                        // call instead of before it.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 180);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                        ctx->SetS32(18, ctx->GetS32(18) + 192);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                        ctx->SetU64(31, 0x0044C7D0u);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        sub_003DE498(ctx, ram);
                        moreToInit = ctx->GetU64(17) != ctx->GetU64(19);
                        ctx->SetS32(16, ctx->GetS32(16) + 192);
                    } while (moreToInit);
                }
            }
            // The registers are restored from the same offsets they were saved to: $s0-$s7 and $fp
            // as 128-bit values, and $ra as 64 bits at 16. Then the 176-byte frame is popped and
            // $ra is passed to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
