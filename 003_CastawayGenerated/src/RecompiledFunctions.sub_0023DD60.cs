/*
 * Inserts a 32-bit word, read from the address in r6, into a word array at the position in r5. r4
 * points at a three-word header: start at +0, end at +4 and limit at +8. When end differs from
 * limit, the tail is shifted up one slot in place through sub_0047C384 and end grows by 4.
 * Otherwise a block sized for double the element count is requested from sub_003C0748, and
 * sub_00463750 is called twice, for the words before and after the new one. The old start goes to
 * sub_003C0540 and all three header words are rewritten. r16–r21 and r31 live in a 112-byte frame
 * across the calls.
 */
#pragma warning disable CS8500
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0023DD60(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x23DD60, ctx, ram)) return;
        // The six saved registers are stored as full 128-bit values at sp+16 through sp+96 and r31
        // as 64 bits at sp+0, matching the restores at the end.
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) - 112));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)ctx->GetU32(29) + 80)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)ctx->GetU32(29) + 64)), ctx->GetVec(18));
        // From here on, r17 holds the header, r18 the insert position and r19 the value's address;
        // saved registers keep them across the calls.
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)ctx->GetU32(29) + 48)), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)ctx->GetU32(29) + 96)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)ctx->GetU32(29) + 32)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)ctx->GetU32(29) + 16)), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ((uint)((int)ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 4)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 8)))));
        // There is spare room exactly when end differs from limit.
        bool __cond = ((bool)(ctx->GetU64(3) == ctx->GetU64(2)));
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(6) + ctx->GetU64(0)));
        if (!__cond)
        {
            // Chooses where to read the value after the shift, using unsigned comparisons. If the
            // value's address lies in [position, end), the shift moves that word up one slot, so
            // r16 becomes address + 4; otherwise it stays the address. Example: position 0x100,
            // end 0x110 and value at 0x108 give a read from 0x10C.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1ul : 0ul));
            bool __cond2 = ((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(19) + ctx->GetU64(0)));
            if (__cond2)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1ul : 0ul));
                ctx->SetS32(16, (int)((int)ctx->GetU32(19) + 4));
                if ((ctx->GetU64(2) == 0ul))
                {
                    ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(19)));
                }
            }
            // The last word is copied into the slot at end first; end is known to be below limit
            // here.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)((int)ctx->GetU32(3) + -4)))));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)ctx->GetU32(3))), ctx->GetU32(2));
            // r6 = end − 4 − position and r4 = end − r6 = position + 4. Example: position 0x100
            // and end 0x110 give r6 = 0x0C and r4 = 0x104.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 4)))));
            ctx->SetS32(6, (int)((int)ctx->GetU32(4) + -4));
            ctx->SetS32(6, (int)((int)ctx->GetU32(6) - (int)ctx->GetU32(18)));
            ctx->SetU64(31, 2350544ul);
            ctx->SetS32(4, (int)((int)ctx->GetU32(4) - (int)ctx->GetU32(6)));
            sub_0047C384(ctx, ram);
            // The value is read only after the shift, which is why r16 may point one slot higher.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)ctx->GetU64(16)))));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)ctx->GetU64(18))), ctx->GetU32(3));
            // end is reloaded from the header and then grown by one word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 4)))));
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 4))), ctx->GetU32(2));
        }
        else
        {
            // Element count = (end − start) >> 2. The new count is twice that, or 1 when the array
            // is empty. Example: start 0x200 and end 0x20C give count 3, new count 6 and a 24-byte
            // request.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)ctx->GetU32(17)))));
            ctx->SetS32(4, (int)0x1);
            ctx->SetS32(2, (int)((int)ctx->GetU32(3) - (int)ctx->GetU32(2)));
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) >> (int)2));
            ctx->SetS32(3, (int)((int)((uint)ctx->GetU32(2)) << (int)1));
            if ((ctx->GetU64(2) != 0ul))
            {
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(3)));
            }
            bool __cond3 = ((bool)(ctx->GetU64(4) == ctx->GetU64(0)));
            // r2 = new count × 4, the byte size.
            ctx->SetS32(2, (int)((int)((uint)ctx->GetU32(4)) << (int)2));
            if (!__cond3)
            {
                // The byte size goes in r4, zeros in r6 and r7, and fixed values in r5, r8 and r9.
                // r21 keeps the size so that start + size later gives the new limit.
                ctx->SetS32(5, (int)0x4c0000);
                ctx->SetS32(8, (int)0x4c0000);
                ctx->SetS32(5, (int)((int)ctx->GetU32(5) + -30096));
                ctx->SetS32(8, (int)((int)ctx->GetU32(8) + -30088));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, (int)0xd1);
                ctx->SetU64(31, 2350640ul);
                ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                // r20 takes the new block's start from r2.
                ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                // With a zero size, the new start and size both stay zero, so the new limit is
                // zero too.
                ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // r16 = position − old start, the byte count before the insert point. sub_00463750
            // receives the new start, the old start and that count.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)ctx->GetU64(17)))));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)((int)ctx->GetU32(18) - (int)ctx->GetU32(5)));
            ctx->SetU64(31, 2350676ul);
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            // The new word's slot is the r2 returned by sub_00463750 plus the prefix count. The
            // value is read here, before the old block is handed on.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)ctx->GetU64(19)))));
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) + (int)ctx->GetU32(16)));
            ctx->SetS32(4, (int)((int)ctx->GetU32(2) + 4));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)ctx->GetU64(2))), ctx->GetU32(3));
            // For the second call, r6 = old end − position, the destination is slot + 4 and the
            // source is the position. r16 then becomes the returned r2 plus the suffix bytes,
            // which is the new end.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 4)))));
            ctx->SetS32(16, (int)((int)ctx->GetU32(16) - (int)ctx->GetU32(18)));
            ctx->SetU64(31, 2350712ul);
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 4)))));
            ctx->SetS32(16, (int)((int)ctx->GetU32(2) + (int)ctx->GetU32(16)));
            // Both branches end by reloading the old start into r4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)ctx->GetU32(17)))));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
            bool __cond4 = ((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
            if (__cond4)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)ctx->GetU32(17)))));
            }
            else
            {
                ctx->SetS32(3, (int)((int)ctx->GetU32(3) + 4));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
                while ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)((int)ctx->GetU32(3) + 4));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)ctx->GetU32(17)))));
            }
            // The old start is passed to sub_003C0540 only when it is non-zero. The new limit is
            // rebuilt from r20 and r21 after the call.
            bool __cond5 = ((bool)(ctx->GetU64(4) == ctx->GetU64(0)));
            ctx->SetS32(2, (int)((int)ctx->GetU32(20) + (int)ctx->GetU32(21)));
            if (!__cond5)
            {
                ctx->SetU64(31, 2350788ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)((int)ctx->GetU32(20) + (int)ctx->GetU32(21)));
            }
            // The header is rewritten last, in the order end, limit, start.
            Ps2Memory.Write32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 4))), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)((int)ctx->GetU32(17) + 8))), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)ctx->GetU32(17))), ctx->GetU32(20));
        }
        // Restores the registers saved in the prologue, releases the frame and passes the restored
        // r31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((int)((int)ctx->GetU32(29) + 96)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((int)((int)ctx->GetU32(29) + 80)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((int)((int)ctx->GetU32(29) + 64)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)((int)((int)ctx->GetU32(29) + 48)))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)((int)((int)ctx->GetU32(29) + 32)))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)((int)((int)ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((int)((int)ctx->GetU32(29) + 0)))));
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
