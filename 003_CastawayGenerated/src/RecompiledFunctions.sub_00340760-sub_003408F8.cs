/*
 * Two routines that work on arrays of 32-bit words in the emulated memory `ram`, using the
 * register file in `ctx`. Each saves the callee-saved registers it uses and `r31` in a frame at
 * `r29`, restores them, then passes `r31` to `RuntimeDispatcher.OnReturn`. `sub_00340760` inserts
 * the word at address `r6` before position `r5` in a buffer whose header at `r4` holds start, end
 * and limit at offsets 0, 4 and 8. When there is no spare slot, it moves the contents into a
 * larger buffer. `sub_003408F8` arranges the words from `r4` up to `r5` into binary heap order,
 * passing pairs to `sub_0032D090` along with the address of a copy of the word saved from `r6`.
 * Before each call, `r31` is set to the address where execution resumes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>sub_00340760 @ 0x00340760</summary>
    public static unsafe void sub_00340760(CpuContext* ctx, byte* ram)
    {
        // When `CheckEntry` returns true, the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x340760u, ctx, ram)) return;
        // Opens a 112-byte frame. `r16`–`r21` are stored as 128-bit values and `r31` as 64 bits,
        // matching the reads just before the return.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Adding register 0, the zero register, is a plain copy. `r17` keeps the header address,
        // `r18` the insert position and `r19` the value's address, because the argument registers
        // are reused for the calls.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // `r3` is the current end and `r2` the limit; if they are equal there is no spare slot,
        // and the growth branch runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        bool _c0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        if (!_c0)
        {
            // Works out where the value will sit after the shift. Only a value at or after pos and
            // before end moves up one word, so `r16` becomes `r19` + 4; e.g. pos 0x100, end 0x110
            // and value at 0x108 give 0x10C. Otherwise `r16` stays `r19`.
            ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(18)) ? 1u : 0u);
            bool _c1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!_c1)
            {
                ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(3)) ? 1u : 0u);
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if (ctx->GetU64(2) == 0u)
                {
                    ctx->SetU64(16, ctx->GetU64(19));
                }
            }
            // The last element is first copied into the free slot at end, so the following call
            // only has to cover pos up to end - 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
            // `sub_0047C384` receives `r4` = pos + 4, `r5` = pos and `r6` = end - 4 - pos bytes;
            // with pos 0x100 and end 0x110 these are 0x104, 0x100 and 12.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(6, ctx->GetS32(4) + -4);
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            ctx->SetU64(31, 0x3407D0);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            // The value is read only after the shift, through the adjusted address in `r16`, and
            // stored at pos; the end field then grows by one word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        else
        {
            // The new capacity in words is twice the element count, or 1 when the buffer is empty.
            // Begin 0x200 and end 0x20C give 3 elements, 6 words, 24 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0u)
            {
                ctx->SetU64(4, (ctx->GetU64(3)));
            }
            // `r2` now holds the byte size. A zero size skips allocation and leaves `r20` and
            // `r21` at 0.
            bool _c2 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)((uint)(int)(ctx->GetU32(4)) << 2));
            if (!_c2)
            {
                // `sub_003C0748` gets the byte size in `r4`, two fixed addresses in `r5` and `r8`,
                // zeros in `r6` and `r7`, and 209 in `r9`. Its `r2` result becomes the new start
                // in `r20`, and `r21` keeps the byte size for the new limit.
                ctx->SetS32(5, 5046272);
                ctx->SetS32(8, 5046272);
                ctx->SetS32(5, ctx->GetS32(5) + 25888);
                ctx->SetS32(8, ctx->GetS32(8) + 25896);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x340830);
                ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Prefix copy: `sub_00463750` gets the new start, the old start and pos - begin bytes.
            // The inserted word is written at that call's `r2` result plus the prefix byte count.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
            ctx->SetU64(31, 0x340854);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            // The value is read from `r19` before the old start is passed to `sub_003C0540`, so a
            // value lying inside the old storage is read while it is still in place.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(3));
            // The suffix size is end - pos. The new end in `r16` becomes the second call's `r2`
            // result plus this count.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
            ctx->SetU64(31, 0x340878);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            // The loop below only steps `r3` a word at a time from begin + 4 until it reaches end;
            // it reads and writes no memory, and `r4` is reloaded with begin on either path.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            }
            // `sub_003C0540` is called with the old start in `r4` only when that start is
            // non-zero. `r2` = new start + byte size is computed again after the call, so the
            // stored limit does not depend on what the call leaves in `r2`.
            bool _c3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            if (!_c3)
            {
                ctx->SetU64(31, 0x3408C4);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            }
            // The header is rewritten as end, limit and start. The old start was already used
            // above and is not needed again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(20));
        }
        // Restores the saved registers and `r31`, pops the frame and hands the return address to
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>sub_003408F8 @ 0x003408F8</summary>
    public static unsafe void sub_003408F8(CpuContext* ctx, byte* ram)
    {
        // As in the routine above, a true `CheckEntry` skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x3408F8u, ctx, ram)) return;
        // Opens a 192-byte frame. `r19` is the first element, `r21` the count n = (`r5` - `r4`) >>
        // 2 with an arithmetic shift, and the 32-bit word from `r6` is kept at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetS32(21, ctx->GetS32(5) >> 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        // Fewer than two elements skips all work; this includes an `r5` below `r4`, which gives a
        // negative count.
        ctx->SetU64(2, (ctx->GetS64(21) < 2L) ? 1u : 0u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        bool _c0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(6));
        if (!_c0)
        {
            // `r20` starts at (n - 2) / 2 + 1 and drops by one at the top of each pass, so the
            // passes visit indexes (n - 2) / 2 down to 0; with n = 5 that is index 1, then 0.
            // `r23` tracks the element at index `r20`.
            ctx->SetS32(2, ctx->GetS32(21) + -2);
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(20, ctx->GetS32(2) + 1);
            ctx->SetS32(3, (int)(ctx->GetU32(20) << 2));
            ctx->SetS32(23, ctx->GetS32(3) + ctx->GetS32(19));
            bool _c6;
            do
            {
                ctx->SetS32(20, ctx->GetS32(20) + -1);
                // Each pass lifts the word at index `r20` into `r22`, leaving a hole at `r17` =
                // `r20`. `r16` is the hole's right child, 2*hole + 2. The saved word is copied to
                // sp+16 so its address can go in `r4`.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                ctx->SetS32(2, (int)(ctx->GetU32(20) << 1));
                ctx->SetS32(23, ctx->GetS32(23) + -4);
                ctx->SetS32(16, ctx->GetS32(2) + 2);
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(21)) ? 1u : 0u);
                bool _c1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, (ctx->GetU64(20) + ctx->GetU64(0)));
                if (!_c1)
                {
                    bool _c2;
                    do
                    {
                        // `sub_0032D090` gets the right child in `r5` and the left child (index
                        // `r16` - 1) in `r6`. A non-zero result picks the left child; otherwise
                        // the right child is kept. The chosen child moves into the hole, and the
                        // hole moves down to it.
                        ctx->SetS32(2, (int)((uint)(int)(ctx->GetU32(16)) << 2));
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                        ctx->SetU64(31, 0x340990);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                        sub_0032D090(ctx, ram);
                        ctx->SetS32(3, ctx->GetS32(16) + -1);
                        ctx->SetS32(5, (int)((uint)(int)(ctx->GetU32(17)) << 2));
                        if (ctx->GetU64(2) != 0u)
                        {
                            ctx->SetU64(16, (ctx->GetU64(3)));
                        }
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19));
                        ctx->SetS32(2, (int)((uint)(int)(ctx->GetU32(16)) << 2));
                        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, (int)(ctx->GetU32(17) << 1));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                        ctx->SetS32(16, ctx->GetS32(3) + 2);
                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(21)) ? 1u : 0u);
                        _c2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(4));
                    } while (_c2);
                }
                // If the descent stops with `r16` exactly n, the hole has only a left child, at n
                // - 1, and that child moves up. With n = 4 and index 1, the right index 4 equals
                // n, so element 3 moves to slot 1 and the hole becomes 3.
                bool _c3 = !(ctx->GetU64(16) == ctx->GetU64(21));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                if (!_c3)
                {
                    ctx->SetS32(2, (int)((uint)(int)(ctx->GetU32(16)) << 2));
                    ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                    ctx->SetS32(17, ctx->GetS32(16) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                }
                // Climbs back up. `r18` is the parent (hole - 1) >> 1, `r4` points at another copy
                // of the saved word at sp+32, and the climb stops once the hole reaches index
                // `r20`.
                ctx->SetS32(3, ctx->GetS32(17) + -1);
                ctx->SetS32(18, ctx->GetS32(3) >> 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(17)) ? 1u : 0u);
                    bool _c4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)(int)(ctx->GetU32(18)) << 2));
                    if (_c4)
                    {
                        break;
                    }
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x340A38);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    // `sub_0032D090` gets the parent in `r5` and the held word in `r6`; a zero
                    // result ends the climb. Otherwise the parent moves down into the hole. `r2`
                    // is taken from `r17` before `r17` becomes the parent index, so the write
                    // lands in the old hole.
                    sub_0032D090(ctx, ram);
                    bool _c5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)((uint)(int)(ctx->GetU32(17)) << 2));
                    if (!_c5)
                    {
                        break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetS32(3, ctx->GetS32(17) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
                    ctx->SetS32(18, ctx->GetS32(3) >> 1);
                }
                // The held word fills the final hole. Passes continue until the one for index 0
                // has run.
                ctx->SetS32(2, (int)((uint)(int)(ctx->GetU32(17)) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                _c6 = ctx->GetU64(20) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(22));
            } while (_c6);
        }
        // Restores `r16`–`r23` and `r31` from the frame, pops it and hands the return address to
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
