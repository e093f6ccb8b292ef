/*
 * Replaces a range of 16-bit elements in a buffer reached through a header pointer held by an
 * object, puts a number of copies of one 16-bit value in that range, and keeps a zero element
 * after the last element. sub_0025EF10 first clamps the replaced count to what lies after the
 * position. It then takes one of two paths. It edits the current buffer in place when the header's
 * count at +12 is below 2 and the capacity is large enough; otherwise it builds a new 16-byte
 * header and data buffer, copies the prefix and tail into them, and drops the old header. Both
 * paths move the tail, write the terminator and fill the gap, then add the length change saved on
 * the stack to the header's length; a zero copy count is handed to sub_0025EC88 instead.
 * sub_0025F370 only adjusts the stack pointer and passes control on to sub_0025F378.
 */
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object in r4, the position in r5, the count to replace in r6, the fill value
        /// in the low 16 bits of r7 and the number of copies in r8. When the number of copies is
        /// nonzero, it returns the object itself in r2.
        /// </summary>
        public static unsafe void sub_0025EF10(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, the whole body is skipped,
            // frame setup included, so no register or stack slot is touched.
            if (RuntimeDispatcher.CheckEntry(0x0025EF10u, ctx, ram)) return;
            // Reserves a 176-byte frame. Callee-saved r16–r23 and r30 are stored as full 128-bit
            // values at +32..+160 and r31 at +16; the epilogue reloads them from the same offsets.
            // Offsets 0 and 4 are locals: the fill value and the signed length change.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(128)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(160)), ctx->GetVec(16));
            // Arguments move into saved registers because every helper call may overwrite r4–r8.
            // r18 keeps the object, r16 the requested replace count, r23 the number of copies and
            // r30 the position.
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(23));
            ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(30));
            ctx->SetU64(23, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
            ctx->SetU64(30, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(144)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(112)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(96)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetU64(31));
            ctx->SetU64(31, unchecked((ulong)(2486100)));
            // Only the low 16 bits of r7 are kept. The fill loop reloads the value from sp+0
            // because r7 is reused as scratch by then.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), (ushort)(ctx->GetU32(7)));
            // The first call's result is not used. The second call, with r4 set back to the
            // object, yields the current element count in r2, which is how every later call to
            // sub_00261F98 here is read.
            sub_00261F98(ctx, ram);
            ctx->SetU64(31, unchecked((ulong)(2486108)));
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00261F98(ctx, ram);
            // Clamps the replace count: r19 becomes length - position when that is smaller than
            // the request, else the request. Example: length 10, position 3, request 20 gives 7 <
            // 20, so r19 = 7; a request of 4 gives 7 < 4 false, so r19 = 4. The comparison is
            // unsigned.
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(16)) ? 1 : 0));
            bool fitsRemaining = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!fitsRemaining)
            {
                // This call only recomputes the length so that r19 can take length - position.
                ctx->SetU64(31, unchecked((ulong)(2486132)));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00261F98(ctx, ram);
                ctx->SetS32(19, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
            }
            ctx->SetU64(31, unchecked((ulong)(2486144)));
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00261F98(ctx, ram);
            // With zero copies, the else branch passes the object, the position and the unclamped
            // count to sub_0025EC88, and none of the editing below runs.
            if (ctx->GetU64(23) != ctx->GetU64(0))
            {
                // Reads the header pointer stored at offset 0 of the object, then the header's
                // count at +12. Only a count below 2 allows an in-place edit; otherwise a new
                // header is always built.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(12))));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < (ulong)(2)) ? 1 : 0));
                bool editInPlace = false;
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, unchecked((ulong)(2486200)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    // The result of sub_00261FA8 is compared as a capacity against length -
                    // clamped + copies + 1, the extra slot being for the zero terminator. Example:
                    // length 10, clamped 4, copies 6 needs 13, so a capacity of 13 or more keeps
                    // the edit in place.
                    sub_00261FA8(ctx, ram);
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, unchecked((ulong)(2486212)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00261F98(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(23)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    ctx->SetU64(16, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0));
                    editInPlace = ctx->GetU64(16) == ctx->GetU64(0);
                    // r2 becomes 1 when copies < clamped count (the range shrinks); the in-place
                    // branch tests this flag.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(23) < ctx->GetU64(19)) ? 1 : 0));
                }
                if (!editInPlace)
                {
                    // New-header path: sub_003BFB58 is called with r4 from sub_003BD250, r5 = 16
                    // and r6 = 0. The returned r20 is laid out as +0 data pointer, +4 element
                    // count, +8 capacity and +12 count.
                    ctx->SetU64(31, unchecked((ulong)(2486244)));
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)16);
                    ctx->SetU64(31, unchecked((ulong)(2486260)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, unchecked((ulong)(2486272)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00261F98(ctx, ram);
                    // r17 receives the old data pointer, or 0 when the old length is 0, so the old
                    // header's data field is read only for a non-empty buffer.
                    bool noSource = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noSource)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                    }
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(31, unchecked((ulong)(2486300)));
                    // r21 holds the shrinking flag (copies < clamped) across the call that
                    // follows.
                    ctx->SetU64(21, (ulong)((ctx->GetU64(23) < ctx->GetU64(19)) ? 1 : 0));
                    sub_00261F98(ctx, ram);
                    bool notShrinking = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    // The new capacity is the old length plus the growth when not shrinking. When
                    // shrinking it stays at the old length, which is at least the new length.
                    // Example: length 10, clamped 4, copies 6 gives 12.
                    if (notShrinking)
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(23) - ctx->GetS32(19)));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(8)), ctx->GetU32(5));
                    bool emptyLength = ctx->GetU64(5) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(4)), ctx->GetU32(30));
                    if (!emptyLength)
                    {
                        // The stored capacity gains one element for the terminator, and the
                        // allocation request is capacity*2 bytes since elements are 16 bits wide.
                        // If capacity + 1 wraps to 0, no allocation is made and the data pointer
                        // is set to 0.
                        ctx->SetS32(16, (int)(ctx->GetS32(5) + 1));
                        bool zeroCapacity = ctx->GetU64(16) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(8)), ctx->GetU32(16));
                        if (!zeroCapacity)
                        {
                            ctx->SetU64(31, unchecked((ulong)(2486348)));
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(5, (int)(((uint)ctx->GetU32(16)) << 1));
                            ctx->SetU64(31, unchecked((ulong)(2486364)));
                            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_003BFB58(ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(4))));
                        }
                        else
                        {
                            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(4))));
                        }
                        // A position of 0 means there is no prefix. Otherwise sub_0047C384
                        // receives the new data, the old data and position*2 bytes, and a zero
                        // element is then written at new data + position*2.
                        bool nothingToCopy = ctx->GetU64(6) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(0)), ctx->GetU32(2));
                        if (!nothingToCopy)
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, unchecked((ulong)(2486404)));
                            ctx->SetS32(6, (int)(((uint)ctx->GetU32(6)) << 1));
                            sub_0047C384(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(4))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(0))));
                            ctx->SetS32(3, (int)(((uint)ctx->GetU32(3)) << 1));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(0)), (ushort)(ctx->GetU32(0)));
                        }
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(0)), ctx->GetU32(0));
                    }
                    // The new header's count at +12 starts at 1.
                    ctx->SetS32(2, (int)(1));
                    bool notShrinkingCopy = ctx->GetU64(21) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(12)), ctx->GetU32(2));
                    if (!notShrinkingCopy)
                    {
                        // Shrinking into the new buffer: the tail of length - position - clamped
                        // elements is read from old data + (position + clamped)*2 and placed at
                        // new data + (position + copies)*2 through a single sub_0047C384 call of
                        // tail*2 bytes. Example: length 10, position 3, clamped 5, copies 2 moves
                        // 2 elements from index 8 to index 5.
                        ctx->SetU64(31, unchecked((ulong)(2486452)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00261F98(ctx, ram);
                        bool noTail = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(21, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!noTail)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                        }
                        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, unchecked((ulong)(2486480)));
                        ctx->SetS32(17, (int)(((uint)ctx->GetU32(19)) << 1));
                        sub_00261F98(ctx, ram);
                        ctx->SetS32(16, (int)(((uint)ctx->GetU32(23)) << 1));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(0))));
                        ctx->SetS32(4, (int)(((uint)ctx->GetU32(30)) << 1));
                        ctx->SetS32(5, (int)(ctx->GetS32(4) + ctx->GetS32(21)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        ctx->SetS32(5, (int)(ctx->GetS32(17) + ctx->GetS32(5)));
                        ctx->SetS32(6, (int)(((uint)ctx->GetU32(2)) << 1));
                        ctx->SetU64(31, unchecked((ulong)(2486528)));
                        // r19 becomes copies - clamped, the signed length change, negative on this
                        // path, and is saved at sp+4. r22 = copies*2 and r21 = clamped*2 are the
                        // byte widths used for the terminator address.
                        ctx->SetS32(19, (int)(ctx->GetS32(23) - ctx->GetS32(19)));
                        sub_0047C384(ctx, ram);
                        ctx->SetU64(22, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(21, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(4)), ctx->GetU32(19));
                    }
                    else
                    {
                        // Growing or equal path: the same length change goes to sp+4, and r16
                        // becomes the tail count length - clamped - position.
                        ctx->SetS32(2, (int)(ctx->GetS32(23) - ctx->GetS32(19)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(4)), ctx->GetU32(2));
                        ctx->SetU64(31, unchecked((ulong)(2486564)));
                        ctx->SetS32(22, (int)(((uint)ctx->GetU32(23)) << 1));
                        sub_00261F98(ctx, ram);
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                        ctx->SetS32(16, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
                        bool noneToMove = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(21, (int)(((uint)ctx->GetU32(19)) << 1));
                        if (!noneToMove)
                        {
                            // Each pass reloads the old data pointer (0 for an empty buffer) and
                            // copies one element. It reads old + (position + clamped +
                            // remaining)*2 - 2 and writes new + (position + copies + remaining)*2
                            // - 2, then decrements remaining, so the tail is copied from its last
                            // element to its first. Example: tail 3 copies indices 2, 1, 0 of the
                            // tail in that order.
                            ctx->SetS32(19, (int)(((uint)ctx->GetU32(30)) << 1));
                            bool moreToMove;
                            do
                            {
                                ctx->SetU64(31, unchecked((ulong)(2486592)));
                                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                                sub_00261F98(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(0))));
                                ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(2)));
                                ctx->SetS32(4, (int)(((uint)ctx->GetU32(16)) << 1));
                                ctx->SetS32(2, (int)(ctx->GetS32(21) + ctx->GetS32(2)));
                                ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                                ctx->SetS32(3, (int)(ctx->GetS32(19) + ctx->GetS32(3)));
                                ctx->SetS32(3, (int)(ctx->GetS32(22) + ctx->GetS32(3)));
                                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(4294967294U))));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + 4294967295));
                                moreToMove = ctx->GetU64(16) != ctx->GetU64(0);
                                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(4294967294U)), (ushort)(ctx->GetU32(5)));
                            } while (moreToMove);
                        }
                    }
                    // The terminator goes at data + (old length + copies - clamped)*2. Example:
                    // length 10, clamped 4, copies 6 writes zero at index 12.
                    ctx->SetU64(31, unchecked((ulong)(2486664)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00261F98(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(0))));
                    ctx->SetS32(2, (int)(((uint)ctx->GetU32(2)) << 1));
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(22)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(21)));
                    ctx->SetU64(31, unchecked((ulong)(2486696)));
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(0)), (ushort)(ctx->GetU32(0)));
                    // The new header's length is set to the old element count; adding sp+4 after
                    // the fill then gives old + copies - clamped.
                    sub_00261F98(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)(4)), ctx->GetU32(2));
                    // The old header's count is decremented. When it reaches zero, the old header
                    // is passed to sub_002614F8 with r5 = 2 and then to sub_003BFF60 together with
                    // the result of sub_003BD250.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(12))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 4294967295));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(12)), ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(12))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, unchecked((ulong)(2486740)));
                        ctx->SetS32(5, (int)(2));
                        sub_002614F8(ctx, ram);
                        ctx->SetU64(31, unchecked((ulong)(2486748)));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, unchecked((ulong)(2486760)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003BFF60(ctx, ram);
                    }
                    // Only now does the object point at the new header; the fill and the length
                    // update below reach the buffer through this pointer.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0)), ctx->GetU32(20));
                }
                else
                {
                    // In-place path: r2 still holds the shrinking flag computed before the branch.
                    bool notShrinking = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    if (!notShrinking)
                    {
                        // Shrinking in place: one sub_0047C384 call is given data + (position +
                        // copies)*2 as destination, data + (position + clamped)*2 as source, and
                        // tail*2 bytes, where the destination lies below the source in the same
                        // buffer.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                        ctx->SetU64(31, unchecked((ulong)(2486788)));
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                        sub_00261F98(ctx, ram);
                        bool noTail = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!noTail)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                        }
                        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, unchecked((ulong)(2486816)));
                        ctx->SetS32(16, (int)(((uint)ctx->GetU32(19)) << 1));
                        sub_00261F98(ctx, ram);
                        ctx->SetS32(17, (int)(((uint)ctx->GetU32(23)) << 1));
                        ctx->SetS32(4, (int)(((uint)ctx->GetU32(30)) << 1));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
                        ctx->SetS32(5, (int)(ctx->GetS32(4) + ctx->GetS32(20)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(21)));
                        ctx->SetS32(5, (int)(ctx->GetS32(16) + ctx->GetS32(5)));
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        ctx->SetU64(31, unchecked((ulong)(2486856)));
                        ctx->SetS32(6, (int)(((uint)ctx->GetU32(2)) << 1));
                        sub_0047C384(ctx, ram);
                        // As in the new-buffer path, r19 becomes the negative length change saved
                        // at sp+4, while r22 and r21 keep copies*2 and clamped*2.
                        ctx->SetS32(19, (int)(ctx->GetS32(23) - ctx->GetS32(19)));
                        ctx->SetU64(22, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(21, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(4)), ctx->GetU32(19));
                    }
                    else
                    {
                        // Growing in place moves the tail to a destination at or after its source
                        // in the same buffer. The loop therefore goes from the tail's last element
                        // to its first; front-to-back order would overwrite tail elements before
                        // they were read when copies > clamped.
                        ctx->SetS32(5, (int)(ctx->GetS32(23) - ctx->GetS32(19)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(4)), ctx->GetU32(5));
                        ctx->SetU64(31, unchecked((ulong)(2486892)));
                        ctx->SetS32(22, (int)(((uint)ctx->GetU32(23)) << 1));
                        sub_00261F98(ctx, ram);
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                        ctx->SetS32(16, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
                        bool noneToMove = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(21, (int)(((uint)ctx->GetU32(19)) << 1));
                        if (!noneToMove)
                        {
                            ctx->SetS32(19, (int)(((uint)ctx->GetU32(30)) << 1));
                            bool moreToMove;
                            do
                            {
                                // The data pointer is read again through the object each pass,
                                // into r17 for the destination and r2 for the source, both in the
                                // same buffer.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetU64(31, unchecked((ulong)(2486928)));
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                                sub_00261F98(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                                }
                                ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(2)));
                                ctx->SetS32(4, (int)(((uint)ctx->GetU32(16)) << 1));
                                ctx->SetS32(2, (int)(ctx->GetS32(21) + ctx->GetS32(2)));
                                ctx->SetS32(3, (int)(ctx->GetS32(19) + ctx->GetS32(17)));
                                ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                                ctx->SetS32(3, (int)(ctx->GetS32(22) + ctx->GetS32(3)));
                                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(4294967294U))));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + 4294967295));
                                moreToMove = ctx->GetU64(16) != ctx->GetU64(0);
                                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(4294967294U)), (ushort)(ctx->GetU32(5)));
                            } while (moreToMove);
                        }
                    }
                    // Writes the zero terminator at data + (old length + copies - clamped)*2, with
                    // the header length still at the old count.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(31, unchecked((ulong)(2487004)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                    sub_00261F98(ctx, ram);
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(22)));
                    ctx->SetS32(2, (int)(((uint)ctx->GetU32(2)) << 1));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(21)));
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(0)), (ushort)(ctx->GetU32(0)));
                }
                // The fill loop writes the value from sp+0 into elements position through position
                // + copies - 1, reading the header and data pointer through the object on every
                // pass. r16 counts from 0, and the do-while runs exactly copies times. Example:
                // position 3, copies 6 writes indices 3 through 8.
                bool noFill = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!noFill)
                {
                    ctx->SetS32(7, (int)(((uint)ctx->GetU32(30)) << 1));
                    bool moreToFill;
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                        ctx->SetS32(3, (int)(((uint)ctx->GetU32(16)) << 1));
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0))));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(0))));
                        ctx->SetU64(5, (ulong)((ctx->GetU64(16) < ctx->GetU64(23)) ? 1 : 0));
                        ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        moreToFill = ctx->GetU64(5) != ctx->GetU64(0);
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(0)), (ushort)(ctx->GetU32(6)));
                    } while (moreToFill);
                }
                // Adds the length change from sp+4 to the header's length at +4, and sets r2 to
                // the object as the return value. Example: 10 + (6 - 4) = 12.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(4))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(4))));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(4)), ctx->GetU32(3));
            }
            else
            {
                // Zero copies: r4 = object, r5 = position, r6 = unclamped count; whatever
                // sub_0025EC88 leaves in r2 stays as the result.
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(31, unchecked((ulong)(2486168)));
                ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0025EC88(ctx, ram);
            }
            // Restores the saved registers from the offsets used in the prologue, releases the
            // 176-byte frame, and returns through OnReturn to the reloaded r31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(160))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(144))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(128))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(112))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(96))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
            ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Adds 128 to r29 and continues directly into sub_0025F378 with that stack pointer. This
        /// body has no OnReturn call of its own, so return handling is left to sub_0025F378.
        /// </summary>
        public static unsafe void sub_0025F370(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, neither the stack adjustment nor the call to
            // sub_0025F378 happens.
            if (RuntimeDispatcher.CheckEntry(0x0025F370u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            sub_0025F378(ctx, ram);
        }
    }
}
