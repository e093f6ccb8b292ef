/*
 * Takes a base address in slot 4 and a code in slot 5. For codes 12 to 14 it tests and sets flag
 * bits in the word at base+1708, and may call helpers and send a notification. Other codes go to
 * sub_0010AAC8. Every path ends with the word at base+196 in slot 2; when that word is 0 or 9 and
 * the code is not 9, sub_0010A930 runs. Slots 16 to 18 and 31 are saved in an 80-byte frame and
 * restored before returning through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0010AD18(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this entry, so the body is skipped before any
        // frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x0010AD18u, ctx, ram)) return;
        // Opens an 80-byte frame in slot 29. The saves below use offsets 16, 32, 48 and 64, and
        // all are undone before returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Slot 18 keeps the code across the calls below so it can be compared with 9 at the end.
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(18) + -12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Unsigned compare: the code minus 12 is below 3 only for codes 12, 13 and 14. For
        // example, code 11 gives -1, which wraps to a huge unsigned value.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3ul ? 1 : 0));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        // Slot 16 keeps the base address for every field access and becomes the first argument of
        // the helpers that take it.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        bool callFallback = true;
        bool reloadState = true;
        if (inRange)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u)));
            // 33554432 is bit 25; when it is set, sub_0010ABF0 runs before bit 22 is checked.
            ctx->SetS32(3, 33554432);
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2) & ctx->GetU64(3))));
            bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
            // Zeroes the word at frame offset 4, whose address is passed in slot 7 further down.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            if (flagSet)
            {
                ctx->SetU64(31, 1092956ul);
                sub_0010ABF0(ctx, ram);
            }
            // The flags word is read again after the optional call instead of reusing the earlier
            // value. 4194304 is bit 22 and stays in slot 17 so it can be set later.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u)));
            ctx->SetS32(17, 4194304);
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2) & ctx->GetU64(17))));
            if ((ulong)((ulong)(ctx->GetU64(2) )) != ((ulong)((ulong)(ctx->GetU64(0) ))))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u)));
                callFallback = false;
                reloadState = false;
            }
            else
            {
                ctx->SetU64(31, 1092984ul);
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                // The low byte of the result is stored at base+1637. A zero byte skips straight to
                // reloading base+196; any other value sets bit 22.
                sub_00120A60(ctx, ram);
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(2) & 255ul)));
                bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1637u, (byte)(ctx->GetU32(2)));
                if (isZero)
                {
                    callFallback = false;
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u)));
                    ctx->SetS32(3, 5);
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2) | ctx->GetU64(17))));
                    // Only results 5 and 9 send a notification, passing 18 or 59 as the second
                    // argument to sub_001210E8.
                    bool isFive = ctx->GetU64(4) == ctx->GetU64(3);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, (uint)(ctx->GetU32(2)));
                    bool notify = true;
                    if (isFive)
                    {
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        ctx->SetS32(5, 18);
                    }
                    else
                    {
                        ctx->SetS32(2, 9);
                        if ((ulong)((ulong)(ctx->GetU64(4) )) != ((ulong)((ulong)(ctx->GetU64(2) ))))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u)));
                            notify = false;
                        }
                        else
                        {
                            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                            ctx->SetS32(5, 59);
                        }
                    }
                    if (notify)
                    {
                        ctx->SetU64(31, 1093056ul);
                        sub_001210E8(ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        // Slot 7 is slot 29 ORed with 4, so sub_001C0238 receives the frame base
                        // and the zeroed word's address.
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                        ctx->SetU64(31, 1093076ul);
                        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(29) | 4ul)));
                        sub_001C0238(ctx, ram);
                        // The word at frame offset 0 is used as an address, and the word read from
                        // there becomes the second argument.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(4, 5767168);
                        // 5767168 + 21856 = 5789024 is the first argument.
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 21856));
                        ctx->SetU64(31, 1093096ul);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        sub_004128A0(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u)));
                    }
                    callFallback = false;
                    reloadState = false;
                }
            }
        }
        // Both flags are still true only for codes outside 12 to 14, so sub_0010AAC8 runs only for
        // those codes.
        if (callFallback)
        {
            ctx->SetU64(31, 1093112ul);
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_0010AAC8(ctx, ram);
        }
        // Also true after a zero byte from sub_00120A60.
        if (reloadState)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u)));
        }
        ctx->SetS32(3, 9);
        // For example, word 9 with code 13 calls sub_0010A930, but word 9 with code 9 does not.
        if (ctx->GetU64(2) != ctx->GetU64(3) && ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else if ((ulong)((ulong)(ctx->GetU64(18) )) == ((ulong)((ulong)(ctx->GetU64(3) ))))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            ctx->SetU64(31, 1093152ul);
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_0010A930(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        // Restores the remaining saves and pops the frame; the restored slot 31 is the return
        // target.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
