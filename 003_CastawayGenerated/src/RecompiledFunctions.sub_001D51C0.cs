/*
 * Makes the destination object at a0 hold copies of the source object at a1 and returns the
 * destination in v0. Each object has three pointers over three-byte elements: begin at offset 0,
 * end at 4 and capacity end at 8. Element counts come from byte differences multiplied by
 * 0xAAAAAAAB. Three paths are chosen by comparing the source count with the destination's capacity
 * and size. They use per-element calls to sub_00248C08 over slots that already hold elements, to
 * sub_00248AD0 for slots past the old end or in fresh storage, and to sub_00248BE0 with a second
 * argument of 2 on leftover old elements. When new storage is needed, it comes from sub_003C0748,
 * and the old block goes to sub_003C0540.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using SseVector = System.Runtime.Intrinsics.Vector128<float>;
using Vu0Vector = System.Runtime.Intrinsics.Vector128<int>;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_001D51C0 @ 0x001D51C0
    /// </summary>
    public static unsafe void sub_001D51C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the whole body is skipped, including
        // the stack frame setup and the final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x001D51C0, ctx, ram)) return;

        // Opens a 160-byte frame: s0 to s7 and fp are saved as 16-byte slots from offset 16 up to
        // 144, and ra as 8 bytes at offset 0. All are restored in reverse at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(21));
        // s4 holds the destination pointer across every call; it is also the return value.
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(16));
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(30));
        // Copying an object onto itself does nothing: control jumps straight to the epilogue and
        // returns the destination unchanged.
        var __sameRange = (((ctx->GetU64(21) != ctx->GetU64(20)) ? 1 : 0) == 0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!__sameRange)
        {
            ctx->SetS32(22, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)))));
            // These two steps build 0xAAAAAAAB from a high half and a low half. Multiplying a byte
            // difference by it keeps the low 32 bits, which equals an exact division by three for
            // multiples of three. Example: 12 * 0xAAAAAAAB is 4 modulo 2^32.
            ctx->SetS32(5, -1431699456);
            ctx->SetS32(19, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)))));
            ctx->SetU64(5, (ctx->GetU64(5) | 43691));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8)))));
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
            ctx->SetS32(3, ((ctx->GetS32(22) - ctx->GetS32(19))));
            {
                // Only the low word is used as the result. LO and HI are still set, as the
                // hardware multiply would leave them. s7 becomes the source element count.
                var __result = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                ctx->LO = unchecked((ulong)(int)(__result));
                ctx->HI = unchecked((ulong)(int)(__result >> 32));
                ctx->SetS32(23, ((int)(__result)));
            }
            // v0 becomes the destination's capacity in elements.
            ctx->SetS32(2, ((ctx->GetS32(2) - ctx->GetS32(4))));
            {
                var __result = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = unchecked((ulong)(int)(__result));
                ctx->HI = unchecked((ulong)(int)(__result >> 32));
                ctx->SetS32(2, ((int)(__result)));
            }
            // The capacity check chooses between reusing the current storage and allocating new
            // storage.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(23)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4)))));
                // v1 is the destination's current size in bytes. The multiply turns it into an
                // element count for the next comparison.
                ctx->SetS32(3, ((ctx->GetS32(3) - ctx->GetS32(4))));
                {
                    var __result = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                    ctx->LO = unchecked((ulong)(int)(__result));
                    ctx->HI = unchecked((ulong)(int)(__result >> 32));
                    ctx->SetS32(2, ((int)(__result)));
                }
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(23)) ? 1 : 0));
                var __noGrow = (ctx->GetU64(2) == ctx->GetU64(0));
                // s2 points into the source at the position matching the destination's current
                // end. It marks where the overlap ends.
                ctx->SetS32(18, ((int)(ctx->GetS32(19) + ctx->GetS32(3))));
                if (!__noGrow)
                {
                    ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
                    ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
                    var __noneToAssign = (ctx->GetU64(19) == ctx->GetU64(18));
                    // fp = 2 * count, so fp + s7 later gives the source size in bytes (3 * count)
                    // without another multiply.
                    ctx->SetS32(30, ((int)(ctx->GetU32(23) << 1)));
                    if (!__noneToAssign)
                    {
                        bool __assignAgain;
                        do
                        {
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            // ra is loaded with the address the called routine returns to, as the
                            // dispatcher expects.
                            ctx->SetU64(31, 1921820ul);
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00248C08(ctx, ram);
                            // Both cursors move forward by one three-byte element. The loop stops
                            // once the source cursor reaches s2. An empty destination skips the
                            // loop.
                            ctx->SetS32(16, (ctx->GetS32(16) + 3));
                            __assignAgain = (ctx->GetU64(16) != ctx->GetU64(18));
                            ctx->SetS32(17, (ctx->GetS32(17) + 3));
                        } while (__assignAgain);
                    }
                    // This reloads the destination's begin and end. s1 is set to the old end, the
                    // first slot to fill with the remaining source elements.
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4)))));
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)))));
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, ((ctx->GetS32(2) - ctx->GetS32(3))));
                    ctx->SetS32(18, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)))));
                    // s0 = source begin plus the old size in bytes: the first source element that
                    // has no counterpart in the destination.
                    ctx->SetS32(16, ((int)(ctx->GetS32(4) + ctx->GetS32(2))));
                    if (ctx->GetU64(16) != ctx->GetU64(18))
                    {
                        bool __constructAgain;
                        do
                        {
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1921884ul);
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00248AD0(ctx, ram);
                            ctx->SetS32(16, (ctx->GetS32(16) + 3));
                            __constructAgain = (ctx->GetU64(16) != ctx->GetU64(18));
                            ctx->SetS32(17, (ctx->GetS32(17) + 3));
                        } while (__constructAgain);
                    }
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
                }
                else
                {
                    // Here the destination already has at least as many elements as the source, so
                    // the loop runs over the whole source. An empty source skips it.
                    ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
                    var __noneToAssign = (ctx->GetU64(16) == ctx->GetU64(22));
                    ctx->SetS32(30, ((int)(ctx->GetU32(23) << 1)));
                    if (!__noneToAssign)
                    {
                        bool __assignAgain;
                        do
                        {
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1921932ul);
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00248C08(ctx, ram);
                            ctx->SetS32(16, (ctx->GetS32(16) + 3));
                            __assignAgain = (ctx->GetU64(16) != ctx->GetU64(22));
                            ctx->SetS32(17, (ctx->GetS32(17) + 3));
                        } while (__assignAgain);
                    }
                    // s2 is the destination's old end. s0 starts just past the last slot written
                    // by the loop, and every element from there to s2 is passed to sub_00248BE0.
                    ctx->SetS32(18, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4)))));
                    ctx->SetU64(16, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        bool __destroyAgain;
                        do
                        {
                            ctx->SetU64(31, 1921976ul);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                            ctx->SetS32(16, (ctx->GetS32(16) + 3));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
                            __destroyAgain = (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        } while (__destroyAgain);
                    }
                    // v0 is the destination begin, used by the common tail to compute the new end.
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
                }
            }
            else
            {
                // A source count of zero skips the allocation call, and the new storage pointer
                // becomes 0.
                var __emptySource = (ctx->GetU64(23) == ctx->GetU64(0));
                ctx->SetS32(5, 4915200);
                if (!__emptySource)
                {
                    ctx->SetS32(8, 4915200);
                    // The call receives the source size in bytes in a0, zero in a2 and a3, and
                    // fixed values in a1, t0 and t1.
                    ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(5, (ctx->GetS32(5) + 19088));
                    ctx->SetS32(8, (ctx->GetS32(8) + 19096));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1921620ul);
                    ctx->SetS32(9, 209);
                    sub_003C0748(ctx, ram);
                    // s2 keeps the pointer returned in v0 as the new storage.
                    ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                }

                // s5 is no longer needed as the source pointer, so it now holds the source end and
                // serves as the copy loop's stop marker.
                ctx->SetU64(21, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
                var __noneToCopy = (ctx->GetU64(19) == ctx->GetU64(22));
                ctx->SetS32(30, ((int)(ctx->GetU32(23) << 1)));
                if (!__noneToCopy)
                {
                    bool __copyAgain;
                    do
                    {
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1921668ul);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248AD0(ctx, ram);
                        ctx->SetS32(16, (ctx->GetS32(16) + 3));
                        __copyAgain = (ctx->GetU64(16) != ctx->GetU64(21));
                        ctx->SetS32(17, (ctx->GetS32(17) + 3));
                    } while (__copyAgain);
                }

                // The old elements, from the destination begin to its end, are handed to
                // sub_00248BE0 one by one. An empty destination skips the loop.
                ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
                ctx->SetS32(17, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4)))));
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
                }
                else
                {
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    bool __destroyAgain;
                    do
                    {
                        ctx->SetU64(31, 1921712ul);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                        ctx->SetS32(16, (ctx->GetS32(16) + 3));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
                        __destroyAgain = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    } while (__destroyAgain);
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
                }

                // The old block is handed to sub_003C0540 only when the old begin is nonzero. v0
                // gets the byte size again after that call.
                var __noOldStorage = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, ((int)(ctx->GetS32(30) + ctx->GetS32(23))));
                if (!__noOldStorage)
                {
                    ctx->SetU64(31, 1921748ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ((int)(ctx->GetS32(30) + ctx->GetS32(23))));
                }

                // The destination is switched to the new storage. Capacity end = new begin + 3 *
                // count. Example: count 4 gives fp 8, v0 12, so capacity end = begin + 12.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 0), ctx->GetU32(18));
                ctx->SetS32(2, ((int)(ctx->GetS32(18) + ctx->GetS32(2))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 8), ctx->GetU32(2));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0)))));
            }

            // The common tail for all three paths sets end = begin + 3 * source count. This makes
            // the size equal the source's in every case.
            ctx->SetS32(3, ((int)(ctx->GetS32(30) + ctx->GetS32(23))));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(3))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4), ctx->GetU32(2));
        }

        // The destination pointer is returned in v0. The same-object shortcut also lands here.
        ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // ra is reloaded and the 160-byte frame released. The dispatcher then continues at the
        // caller's address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
