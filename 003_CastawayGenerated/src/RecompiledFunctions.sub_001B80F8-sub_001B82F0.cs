/*
 * Three routines act on a container whose words at +4 and +8 bound an array of 32-bit entry
 * pointers; each entry has a key word at +16 and its own begin and end words at +0 and +4.
 * sub_001B80F8 removes the first entry matching a key, passes the entry's buffer and the entry
 * itself to two calls, and closes the gap. sub_001B81E0 gets an entry through sub_001DF730,
 * retrying once after sub_001DF6A8, then resizes the entry's range to a requested count.
 * sub_001B82F0 finds an entry by key, calls through the container's table when the entry is
 * missing or short, then stores a value at an index.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

/// <summary>Recompiled PS2 MIPS functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    // Function: sub_001B80F8 @ 0x1B80F8
    // Frame: 80 bytes, Saved regs: ra s0 s1 s2 s3
    public static void sub_001B80F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns before touching the stack pointer or
        // any register, so the rest of the body is bypassed.
        if (RuntimeDispatcher.CheckEntry(0x001B80F8u, ctx, ram)) return;
        // Registers follow the MIPS convention: r29 is the stack pointer, r31 the return address,
        // r4 to r7 arguments, r2 the result and r16 upward callee-saved. The 80-byte frame holds
        // four 16-byte saves at offsets 16 to 79 and the return address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // r4 is the container. r3 = r4+4, so r3+4 addresses the end word at r4+8, while r4+4
        // itself holds the begin word.
        ctx->SetS32(3, ctx->GetS32(4) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r17 becomes the cursor over the pointer array, starting at begin, and r2 holds end for
        // the emptiness test.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        bool listEmpty = ctx->GetU64(17) == ctx->GetU64(2);
        // r16 is reloaded from its save slot here and again after the loop, so using r16 for the
        // current entry inside the loop never leaks to the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (!listEmpty)
        {
            // r16 holds the entry under the cursor, and each pass compares the entry's word at +16
            // with the key passed in r5.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                if (ctx->GetU64(2) != ctx->GetU64(5))
                {
                    // On a mismatch r2 is reloaded with the end pointer, which the
                    // advance-and-compare step at the bottom of the loop needs.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                }
                else
                {
                    // r18 (container+4) and r19 (the slot after the match) are kept in
                    // callee-saved registers because the calls that follow may overwrite argument
                    // and temporary registers.
                    ctx->SetS32(18, ctx->GetS32(4) + 4);
                    bool entryNull = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(19, ctx->GetS32(17) + 4);
                    // A null entry pointer skips both calls, but its slot is still removed from
                    // the array.
                    if (!entryNull)
                    {
                        // r3 and r5 take the entry's own begin and end words, and r4 keeps begin
                        // as the argument for the first call.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(2, (uint)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                        bool noElements = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!noElements)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            bool more;
                            do
                            {
                                ctx->SetU64(2, (uint)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                                more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                            } while (more);
                        }
                        // sub_003C0540 runs only when the entry's begin word is non-zero and
                        // receives that address in r4. sub_003C0480 then receives the entry
                        // pointer itself.
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            // Each call is preceded by loading r31 with the address following the
                            // call site, as a MIPS jump-and-link would.
                            ctx->SetU64(31, 0x1B8180ul);
                            sub_003C0540(ctx, ram);
                        }
                        ctx->SetU64(31, 0x1B8188ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0480(ctx, ram);
                    }
                    // r6 is the current end word. If the slot after the match lies below it, a
                    // call follows with r4 = matched slot, r5 = next slot and r6 = tail size in
                    // bytes.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetU64(2, (uint)((ctx->GetU64(19) < ctx->GetU64(6)) ? 1 : 0));
                    bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!atEnd)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x1B81A4ul);
                        // Example: begin 0x1000 and end 0x100C hold three entries. With a match at
                        // 0x1004, r19 = 0x1008 and r6 = 0x100C − 0x1008 = 4 bytes, and the end
                        // word then drops to 0x1008.
                        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                        sub_00463750(ctx, ram);
                    }
                    // The end word is reread after the calls and lowered by one 4-byte slot
                    // whether or not a tail existed. Removing the last entry therefore just
                    // shrinks the range.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                    // Only the first entry with a matching key is handled, and any later
                    // duplicates stay.
                    break;
                }
                // Advance to the next slot. Reaching end without a match leaves the array
                // unchanged.
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                if (ctx->GetU64(17) == ctx->GetU64(2))
                    break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        // Callee-saved registers and r31 come back from the offsets they were saved to. r29 is
        // then raised by the frame size, and control passes to OnReturn with the restored return
        // address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_001B81E0 @ 0x1B81E0
    // Frame: 96 bytes, Saved regs: ra s0 s1 s2 s3
    public static void sub_001B81E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B81E0u, ctx, ram)) return;
        // The 96-byte frame holds saves at 32 to 95 and r31 at 16. The word at offset 0 is
        // scratch, used as the fill value when growing.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // s0 = container (r4), s1 = the second argument (r5), s2 = the requested element count
        // (r6). s3 = container+4, so s3+4 reads the end word.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x1B820Cul);
        ctx->SetS32(19, ctx->GetS32(16) + 4);
        // sub_001DF730 is called with the incoming r4, r5 and r6 still in place. Its r2 result is
        // treated as a slot in the container's pointer array and compared with the end word.
        sub_001DF730(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        bool done = false;
        // A result equal to end leads to a call to sub_001DF6A8 with the container and r5,
        // followed by one repeated lookup. If that also yields end, the routine restores and
        // returns without resizing.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1B8224ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DF6A8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1B8230ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DF730(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            bool notFound = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            if (notFound)
                done = true;
            else
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        if (!done)
        {
            // r8 is the entry, with begin at +0 and end at +4, and (end − begin) >> 2 gives its
            // element count in r4.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(2) >> 2);
            // The count is compared unsigned with s2. Smaller means grow, larger means shrink, and
            // equal falls through with no change.
            ctx->SetU64(3, (uint)((ctx->GetU64(4) < ctx->GetU64(18)) ? 1 : 0));
            bool notSmaller = ctx->GetU64(3) == ctx->GetU64(0);
            // r7 points at the stack word at offset 0, which is zeroed on the grow path and serves
            // as the value argument there.
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            if (!notSmaller)
            {
                // The grow call gets r4 = entry, r5 = its end, r6 = requested minus current count
                // and r7 = the pointer to the zero word. Example: begin 0x2000 and end 0x2010 give
                // 4 elements, so a request of 6 passes r6 = 2.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                ctx->SetS32(6, ctx->GetS32(6) >> 2);
                ctx->SetU64(31, 0x1B8280ul);
                ctx->SetS32(6, ctx->GetS32(18) - ctx->GetS32(6));
                sub_001D3FC8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
            else
            {
                // On the shrink path the surplus count becomes bytes and is subtracted from end,
                // giving the new end in r3. r6 keeps that byte distance, so end − r6 recovers the
                // new end after r3 is stepped.
                ctx->SetU64(2, (uint)((ctx->GetU64(18) < ctx->GetU64(4)) ? 1 : 0));
                bool notLarger = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(18));
                if (!notLarger)
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    // Example: with 4 elements at 0x2000 to 0x2010 and a request of 1, the surplus
                    // is 3, or 12 bytes, and the new end 0x2004 is stored at entry+4. The dropped
                    // elements are not passed to any call.
                    ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(2));
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(2, (uint)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    bool noElements = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
                    if (!noElements)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        while (true)
                        {
                            ctx->SetU64(2, (uint)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                break;
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                        }
                    }
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
                    // Only the end word changes, while begin and the buffer stay as they were.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetU32(2));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_001B82F0 @ 0x1B82F0
    // Frame: 96 bytes, Saved regs: ra s0 s1 s2 s3 s4
    public static void sub_001B82F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B82F0u, ctx, ram)) return;
        // The 96-byte frame saves s3 at 32 and s4 at 16 and r31 at 0, and everything is restored
        // from the same offsets below.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // s0 = key (r5), s1 = container (r4), s2 = index (r6), s4 = the value to store (r7).
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The first search walks r4 from begin toward end, comparing each entry's word at +16 with
        // s0. It stops at the first match or at end.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        bool reachedEnd = false;
        while (true)
        {
            bool atEnd = ctx->GetU64(4) == ctx->GetU64(5);
            // r3 is container+4 on both exits, so s3 and the later end read use the same header
            // address either way.
            ctx->SetS32(3, ctx->GetS32(17) + 4);
            if (atEnd)
            {
                reachedEnd = true;
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
            if (ctx->GetU64(3) == ctx->GetU64(16))
                break;
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        }
        if (!reachedEnd)
            ctx->SetS32(3, ctx->GetS32(17) + 4);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // For a found key, the entry's element count is compared unsigned with the index, and an
        // index below the count skips the indirect call.
        bool notFound = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        bool skipCall = false;
        if (!notFound)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            ctx->SetU64(3, (uint)((ctx->GetU64(18) < ctx->GetU64(3)) ? 1 : 0));
            skipCall = ctx->GetU64(3) != ctx->GetU64(0);
        }
        // A missing key or a too-short entry leads to an indirect call through the table at the
        // container's first word. The table's halfword at +40 is a signed offset added to the
        // container to form r4, and its word at +44 is the target.
        if (!skipCall)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The call gets the key in r5 and index+1 in r6. Example: index 3 on an entry with 3
            // elements fails the check (3 < 3 is false), so r6 = 4.
            ctx->SetS32(6, ctx->GetS32(18) + 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x1B8390ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Begin and end are reread after the call rather than reused, and the key search runs
            // again to rebuild the iterator in r5.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            while (true)
            {
                if (ctx->GetU64(4) == ctx->GetU64(5))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                if (ctx->GetU64(3) == ctx->GetU64(16))
                    break;
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            }
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // In the store phase, a zero iterator or a null entry ends the routine without writing.
        bool entryNull = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        bool vec17Restored = false;
        if (!entryNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // This bound check is signed, unlike the unsigned one before the call, so an index
                // that is negative as a signed value counts as out of range here.
                ctx->SetU64(2, (uint)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (outOfRange)
                {
                    vec17Restored = true;
                }
                else
                {
                    // The slot address is begin + index*4. Example: begin 0x3000 with index 2
                    // gives 0x3008.
                    ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // The value in s4 is written only when it differs from what the slot holds, so
                    // an equal value leaves memory untouched.
                    if (ctx->GetU64(3) != ctx->GetU64(20))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
                        vec17Restored = true;
                    }
                    else
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                    }
                }
            }
        }
        // Whatever path was taken, s1 ends holding its saved value. The flag only skips a reload
        // that some paths have already done.
        if (!vec17Restored)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
