/*
 * Operations on 32-bit slots. Each slot holds a pointer to a heap object with a 16-bit share count
 * at offset 0, a 16-bit length at offset 2 and data from offset 8, and all the code works on the
 * emulated MIPS registers in ctx and the guest memory in ram. Two functions scan an object's data
 * from a clamped start index through an external helper and turn the returned pointer into an
 * index or -1. One function removes a range from an object in place, and two fill a destination
 * slot with a prefix or a suffix of a source slot. Each path here that stores an object pointer
 * into a slot directly also increments that object's count, and dropping a reference decrements
 * it, calling sub_003AD7F8 when it reaches zero. Each function saves the callee-saved registers it
 * uses on a frame below r29 and restores them before RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled functions. Each method corresponds to a PS2 function.
    /// Direct calls between recompiled functions use C# method calls.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Searches the object whose slot address is in r4, with r6 as the start index and r5
        /// passed unchanged to sub_0047E0A8, and returns in r2 the hit's index from the data start,
        /// or -1. Example: for length 5, r6 = 7 gives -1 without any call, while r6 = -3 is clamped
        /// to 0 and the scan begins at the first data byte.
        /// </summary>
        public static unsafe void sub_003B3DA0(CpuContext* ctx, byte* ram)
        {
            // Returns at once when RuntimeDispatcher.CheckEntry reports true for this function's
            // address; otherwise the body runs as the guest function.
            if (RuntimeDispatcher.CheckEntry(0x003B3DA0, ctx, ram)) return;
            // Opens a 32-byte frame, since adding 4294967264u wraps to subtracting 32 from r29.
            // r16 is saved at +16 and the return address r31 at +0, because the call below
            // overwrites r31 and r16 is used across it.
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 4294967264u)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // r16 keeps the slot address across the call; adding r0, the MIPS register that always
            // reads zero, is a plain register copy.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // r3 is the object pointer loaded from the slot; its 16-bit length sits at offset 2.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 2u));
            // Signed test of start < length; when it fails, the start is at or beyond the length
            // and the search is skipped with a result of -1.
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Loaded before the branch so that the clamp below compares the start against -1.
            ctx->SetS32(2, -1);
            bool found = false;
            if (!outOfRange)
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // With r2 = -1 this tests start >= 0; when it fails r4 stays zero, so a negative
                // start is clamped to 0.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
                // Object data begins 8 bytes past the header.
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) + 8u)));
                if (ctx->GetU64(2) != 0u)
                {
                    ctx->SetU64(4, ctx->GetU64(6));
                }
                // r31 is set to the guest address after the call site; the callee hands it to
                // RuntimeDispatcher.OnReturn.
                ctx->SetU64(31, 0x003B3DDCu);
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(3) + ctx->GetS32(4))));
                sub_0047E0A8(ctx, ram);
                // The callee's r2 result is kept in r3; zero means no hit and leads to -1.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    // The object pointer is reloaded from the slot because r3 now holds the hit
                    // pointer.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    found = true;
                }
            }
            if (found)
            {
                // Index = hit pointer minus (object + 8). For example, an object at 0x1000 and a
                // hit at 0x100D give index 5.
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) + 8u)));
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(2))));
            }
            else
            {
                ctx->SetS32(2, -1);
            }
            // Restores r16 and r31 and pops the 32-byte frame before returning through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 32u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// The same search as sub_003B3DA0, but through sub_0047C668, and r5 is first narrowed to a
        /// signed byte. Shifting left 24 and then arithmetically right 24 turns 0xFF into -1 and
        /// leaves 0x7F as 127.
        /// </summary>
        public static unsafe void sub_003B3E08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003B3E08, ctx, ram)) return;
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 4294967264u)));
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(5) << 24)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 2u));
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Completes the sign extension before the call, so sub_0047C668 receives the narrowed
            // byte in r5.
            ctx->SetS32(5, ctx->GetS32(5) >> 24);
            bool found = false;
            if (!outOfRange)
            {
                // Here -1 is loaded only on the in-range path, where it still feeds the start >= 0
                // clamp; the out-of-range path gets its -1 from the else branch below.
                ctx->SetS32(2, -1);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) + 8u)));
                if (ctx->GetU64(2) != 0u)
                {
                    ctx->SetU64(4, ctx->GetU64(6));
                }
                ctx->SetU64(31, 0x003B3E4Cu);
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(3) + ctx->GetS32(4))));
                sub_0047C668(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    found = true;
                }
            }
            if (found)
            {
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) + 8u)));
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(2))));
            }
            else
            {
                ctx->SetS32(2, -1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 32u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Removes r6 elements starting at index r5 from the object held in the slot at r4 and
        /// returns the remaining length in r2. The start is clamped to at least 0 and the end
        /// (start + count) to the length. Example: length 10, start 3 and count 4 give end 7, tail
        /// 3 and a result of 6. A count or end that is not positive instead drops the object,
        /// leaves the slot holding the fixed shared object and returns 0.
        /// </summary>
        public static unsafe void sub_003B3E78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003B3E78, ctx, ram)) return;
            // Opens a 112-byte frame (4294967184u wraps to -112) and saves r16–r21 and r31, all of
            // which are used across calls.
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 4294967184u)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(19));
            // r20 = start, r19 = end = start + count and r21 = slot address; these survive the
            // calls below.
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(21));
            ctx->SetS32(19, unchecked((int)((uint)ctx->GetU32(20) + (uint)ctx->GetS32(6))));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(18));
            // A non-positive count sends control to the drop path even when the end would be
            // positive.
            bool emptyLength = ctx->GetS64(6) <= 0;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!emptyLength && ctx->GetS64(19) > 0)
            {
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
                // The -1 lets the next line test start >= 0.
                ctx->SetS32(2, -1);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(20) ? 1UL : 0UL);
                ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(17) + 2u));
                if (ctx->GetU64(2) == 0u)
                {
                    ctx->SetU64(20, ctx->GetU64(0));
                }
                ctx->SetU64(3, ctx->GetS64(19) < ctx->GetS64(5) ? 1UL : 0UL);
                // hasOffset is taken after clamping, so a negative start behaves like 0.
                bool hasOffset = !(ctx->GetU64(20) == ctx->GetU64(0));
                if (ctx->GetU64(3) == 0u)
                {
                    // Clamps the end to the length; a start past the length then takes the
                    // reachesEnd branch with end equal to the length.
                    ctx->SetU64(19, ctx->GetU64(5));
                }
                if (!hasOffset)
                {
                    // With start 0 only the tail survives, so r18 = length - end is both an
                    // argument and the result.
                    ctx->SetS32(18, unchecked((int)((uint)ctx->GetU32(5) - (uint)ctx->GetS32(19))));
                    // sub_003B4FD8 gets the slot in r4, the tail length in r5, r7 and r9, the end
                    // in r6, and 1 in r8; for length 10 and end 4 these are 6 and 4.
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(8, 1);
                    ctx->SetU64(31, 0x003B3F38u);
                    ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003B4FD8(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                }
                else
                {
                    // reachesEnd holds when the clamped end equals the length, meaning nothing
                    // follows the removed range.
                    bool reachesEnd = ctx->GetU64(19) == ctx->GetU64(5);
                    // r16 = tail length, kept across both calls.
                    ctx->SetS32(16, unchecked((int)((uint)ctx->GetU32(5) - (uint)ctx->GetS32(19))));
                    if (!reachesEnd)
                    {
                        // Middle removal: r18 = start + tail is the new length and the result.
                        // sub_003B4FD8 is called here with r6 = 0, r7 = start and r8 = 0; every
                        // other call in this file passes r8 = 1.
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(18, unchecked((int)((uint)ctx->GetU32(20) + (uint)ctx->GetS32(16))));
                        // r17 keeps the data pointer of the object read before the call, while the
                        // destination is reloaded from the slot after it.
                        ctx->SetS32(17, unchecked((int)((uint)ctx->GetU32(17) + 8u)));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003B3F6Cu);
                        ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003B4FD8(ctx, ram);
                        // The destination is read from the slot again after sub_003B4FD8: its data
                        // (+8) plus start.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
                        // The source is the old data at the end index, and the count is tail + 1.
                        // For length 10, start 3 and end 7, this passes new data + 3, old data + 7
                        // and 4 to sub_00463750.
                        ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(17) + (uint)ctx->GetS32(19))));
                        ctx->SetS32(6, unchecked((int)((uint)ctx->GetU32(16) + 1u)));
                        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(4) + 8u)));
                        ctx->SetU64(31, 0x003B3F84u);
                        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(4) + (uint)ctx->GetS32(20))));
                        sub_00463750(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    else
                    {
                        // When the removed range runs to the end only the prefix is kept: r5, r7
                        // and r9 = start, r6 = 0, r8 = 1, and the result is start.
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(8, 1);
                        ctx->SetU64(31, 0x003B3FA8u);
                        ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_003B4FD8(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                    }
                }
            }
            else
            {
                // Drop path: the object's 16-bit share count at offset 0 is decremented. Masking
                // with 65535 tests the stored halfword, so a count of 1 reaches 0, while a count
                // of 0 wraps to 65535 and is not released.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) - 1u)));
                ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                bool stillReferenced = !((uint)ctx->GetU64(3) == (uint)ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
                if (!stillReferenced)
                {
                    // On zero, sub_003AD7F8 gets in r4 a pointer read from a fixed location
                    // (5439488 plus the wrapped offset -26344), the object in r5, and its offset-4
                    // halfword plus 9 in r6.
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 0x003B3EDCu);
                    ctx->SetS32(6, unchecked((int)((uint)ctx->GetU32(6) + 9u)));
                    sub_003AD7F8(ctx, ram);
                }
                // The slot is then pointed at the fixed object at 4849664 - 2520 (4294964776u
                // wraps to -2520), whose count is incremented for the new reference; r2 = 0 is the
                // result.
                ctx->SetS32(5, 4849664);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(5) + 4294964776u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(4));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 4294964776u));
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(3) + 1u)));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(5) + 4294964776u, (ushort)(ctx->GetU32(3)));
            }
            // Restores r16–r21 and r31 from the offsets they were saved at and pops the 112-byte
            // frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 112u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores into the slot at r4 an object holding the first r6 elements of the object in the
        /// slot at r5, and returns the destination slot address in r2. A non-positive count gives
        /// the fixed shared object, a count at or beyond the length shares the source object
        /// itself, and other counts go through sub_003B4FD8. Example: with length 10, count 4 takes
        /// the copy path and count 10 shares the source.
        /// </summary>
        public static unsafe void sub_003B3FE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003B3FE0, ctx, ram)) return;
            // 48-byte frame: r16 at +32, r31 at +16, and +0 as a temporary slot used by the copy
            // path.
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 4294967248u)));
            // r2 = source slot address, r5 = count and r16 = destination slot address from here
            // on.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU64(31));
            bool positiveLength = ctx->GetS64(5) > 0;
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!positiveLength)
            {
                ctx->SetS32(4, 4849664);
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4) + 4294964776u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + 4294964776u));
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 4294964776u, (ushort)(ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 2u));
                // An unsigned compare, but the count is known to be positive here. When count <
                // length is false, the source object is shared by pointer and its count
                // incremented.
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(2)));
                }
                else
                {
                    // Copy path: the source object goes into the temporary slot at r29 with its
                    // count raised for that reference. sub_003B4FD8 then gets that slot's address
                    // in r4, the count in r5, r7 and r9, 0 in r6 and 1 in r8.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                    ctx->SetU64(31, 0x003B4064u);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(2)));
                    sub_003B4FD8(ctx, ram);
                    // Whatever object the temporary slot holds after the call is stored into the
                    // destination with its count raised. The temporary reference is then released,
                    // so only the destination's reference remains.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(2)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    // The same release as in sub_003B3E78: decrement, mask to 16 bits, and call
                    // sub_003AD7F8 on zero.
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) - 1u)));
                    ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                    bool stillReferenced = !((uint)ctx->GetU64(3) == (uint)ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
                    if (!stillReferenced)
                    {
                        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294940952u)));
                        ctx->SetU64(31, 0x003B40A4u);
                        ctx->SetS32(6, unchecked((int)((uint)ctx->GetU32(6) + 9u)));
                        sub_003AD7F8(ctx, ram);
                    }
                }
            }
            // The destination slot address is the return value in every branch.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 48u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Raises r29 by 48 and runs sub_003B40C0, which lowers it by 48 at entry. sub_003B40C0's
        /// frame therefore sits at the r29 value this method was entered with, and r29 is left 48
        /// higher afterwards.
        /// </summary>
        public static unsafe void sub_003B40B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003B40B8, ctx, ram)) return;
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 48u)));
            sub_003B40C0(ctx, ram);
        }

        /// <summary>
        /// Stores into the slot at r4 an object holding the elements of the object in the slot at
        /// r5 from index r6 to the end, and returns the destination slot address in r2. A
        /// non-positive start shares the source object, a start at or past the length gives the
        /// fixed shared object, and other starts go through sub_003B4FD8. Example: with length 10,
        /// start 3 leaves 7 elements, while start 12 gives -2 and the fixed object.
        /// </summary>
        public static unsafe void sub_003B40C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003B40C0, ctx, ram)) return;
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 4294967248u)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU64(31));
            bool positiveStart = ctx->GetS64(6) > 0;
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!positiveStart)
            {
                // Start <= 0: the whole source is shared by pointer and its count incremented.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 2u));
                // r5 = remaining count = length - start, tested as a signed value.
                ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(2) - (uint)ctx->GetS32(6))));
                if (ctx->GetS64(5) > 0)
                {
                    // The same temporary-slot sequence as sub_003B3FE0, except that r6 still holds
                    // the start index instead of 0 when sub_003B4FD8 is called.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                    ctx->SetU64(31, 0x003B413Cu);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(2)));
                    sub_003B4FD8(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(2)));
                    // The temporary slot's reference is released, calling sub_003AD7F8 if the
                    // count reaches zero.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) - 1u)));
                    ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                    bool stillReferenced = !((uint)ctx->GetU64(3) == (uint)ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
                    if (!stillReferenced)
                    {
                        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294940952u)));
                        ctx->SetU64(31, 0x003B417Cu);
                        ctx->SetS32(6, unchecked((int)((uint)ctx->GetU32(6) + 9u)));
                        sub_003AD7F8(ctx, ram);
                    }
                }
                else
                {
                    // No elements remain, so the destination gets the fixed object at 4849664 -
                    // 2520 with its count incremented.
                    ctx->SetS32(4, 4849664);
                    ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4) + 4294964776u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + 4294964776u));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) + 1u)));
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 4294964776u, (ushort)(ctx->GetU32(2)));
                }
            }
            // Returns the destination slot address, restores r31 and r16, and pops the 48-byte
            // frame.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
            ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 48u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
