/*
 * Sends a request to another object and waits for it to be handled, with sub_00417F28,
 * sub_00418088 and sub_00418208 each using a different request code. Each one takes a 24-byte
 * entry from a free list whose head word is at 0x594E64, and the list is read and popped between
 * two indirect calls made through the object at 0x594E44. When the list is empty, it allocates a
 * 772-byte block, carves it into 32 linked entries, and links the block into a chain whose head
 * word is at 0x594E60. The entry is filled with a kind code (3, 4 or 9) and the caller's r5, and
 * for sub_00418208 also the caller's four float arguments. The entry is then handed to
 * sub_003DC888, called on the caller's r4 + 112. The code polls until that call's result differs
 * from the word at +48 of the same object, then finishes with sub_003DC718 and sub_003E20B8.
 */
using System.Numerics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

/// <summary>Statically recompiled MIPS functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from MIPS at 0x00417F28.</summary>
    public static void sub_00417F28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, so no frame is built and no
        // register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x00417F28u, ctx, ram))
        {
            return;
        }

        // 0x590000 + 0x4DF8 = 0x594DF8 is the base address. From it, +76 gives 0x594E44 (the
        // object used for the two indirect calls) and +100 gives 0x594E5C (the free-list header,
        // with chain head at +4 and entry head at +8).
        ctx->SetS32(2, 0x590000);
        ctx->SetS32(29, ctx->GetS32(29) - 96);
        ctx->SetS32(2, ctx->GetS32(2) + 0x4DF8);
        // The s-registers are saved as full 128-bit values, so their upper halves are also
        // restored at the end. The 96-byte frame leaves sp+0 free for the 0x594E44 address.
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(2) + 76);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(2) + 100);
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x594E44 is kept at sp+0 because r6 may not survive the first indirect call, and the
        // second call reloads it from here.
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR-ing in 0xFFFF sets every bit, so r5 is
        // -1 when the first indirect call runs.
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFul);
        // The word at 0x594E44 points to a table. The signed halfword at +16 is added to 0x594E44
        // to form the first argument, and the word at +20 is the call target.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 76u));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint lockTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x00417F78ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(lockTarget, ctx, ram);

        // r17 takes the free-list head. Zero means the list is empty and a new block must be built
        // before an entry can be taken.
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }
        else
        {
            ctx->SetU64(31, 0x00417F8Cul);
            // The r2 result of sub_003BD250 becomes r4 for sub_003BFB58, with r5 = 772 and r6 = 0.
            // The r2 that sub_003BFB58 returns is the new block.
            sub_003BD250(ctx, ram);
            // 772 = a 4-byte chain link + 32 entries of 24 bytes each.
            ctx->SetS32(5, 772);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00417F9Cul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 30);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(3, ctx->GetS32(6) + 4);
            // The new block's first word takes the old chain head, and the block becomes the new
            // chain head, so every block stays reachable from 0x594E60.
            Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(6));
            bool more;
            // The loop links each entry to the one 24 bytes further on, starting at block+4. r5
            // starts at 30 and is decremented before the test, so the loop makes 31 passes (r5 =
            // 29 down to -1), linking entries +4 through +724. r3 then ends at +748, the 32nd
            // entry.
            do
            {
                ctx->SetS32(4, ctx->GetS32(3) + 24);
                ctx->SetS32(5, ctx->GetS32(5) - 1);
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                more = ctx->GetS64(5) >= 0L;
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            } while (more);
            // The head is reread here so that the 32nd entry, at block+748, can point to whatever
            // the list held, keeping a single chain. The head then becomes block+4, which is also
            // r17.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(2, ctx->GetS32(6) + 4);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }

        // r16 becomes r4 + 112. This object is passed to sub_003DC888 and sub_003DC718, and its
        // word at +48 is the value polled.
        ctx->SetS32(16, ctx->GetS32(16) + 112);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
        // This pops the entry: its first word (the next link) becomes the new head, so r17 is no
        // longer on the free list once the second indirect call runs.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
        Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        // The second indirect call uses the same table at 0x594E44, but takes the halfword offset
        // from +24 and the target from +28.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint unlockTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0041800Cul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(unlockTarget, ctx, ram);

        // The entry's first word is overwritten with kind 3, replacing its next link, and its
        // second word takes the caller's r5 held in r19.
        ctx->SetS32(2, 3);
        Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00418020ul);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        // The entry is passed on through r16 first. sub_003E20B0 then receives sp, whose first
        // word still holds 0x594E44.
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 0x00418028ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003E20B0(ctx, ram);

        // The loop repeats while sub_003DC888's result equals the word at r16+48, and each waiting
        // pass calls sub_003E20E0(sp, 1). There is no pass limit, so if the two never differ the
        // loop never exits.
        while (true)
        {
            ctx->SetU64(31, 0x00418044ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 48u));
            bool waiting = ctx->GetU64(2) == ctx->GetU64(3);
            // r5 is set to the entry before the exit test, so it becomes the second argument of
            // sub_003DC718 after the break. Inside the loop it is overwritten with 1 before
            // sub_003E20E0.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!waiting)
            {
                break;
            }

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041803Cul);
            ctx->SetS32(5, 1);
            sub_003E20E0(ctx, ram);
        }

        // sub_003DC718 gets (r4 + 112, entry, 1), then sub_003E20B8 gets (sp, 2). The entry is not
        // returned to the free list here.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0041805Cul);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00418068ul);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);

        // The slots are restored from the same offsets used on entry, sp is raised by 96, and the
        // restored r31 is handed to OnReturn.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00418088.</summary>
    public static void sub_00418088(CpuContext* ctx, byte* ram)
    {
        // Runs step for step like sub_00417F28; only the kind code stored in the entry and the r31
        // continuation addresses differ.
        if (RuntimeDispatcher.CheckEntry(0x00418088u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 0x590000);
        ctx->SetS32(29, ctx->GetS32(29) - 96);
        ctx->SetS32(2, ctx->GetS32(2) + 0x4DF8);
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(2) + 76);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(2) + 100);
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFul);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 76u));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint lockTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x004180D8ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        // As in sub_00417F28, the pop is bracketed by the two indirect calls through 0x594E44, and
        // the refill builds 32 linked entries in a 772-byte block.
        RuntimeDispatcher.CallIndirect(lockTarget, ctx, ram);

        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }
        else
        {
            ctx->SetU64(31, 0x004180ECul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 772);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004180FCul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 30);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(3, ctx->GetS32(6) + 4);
            Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(6));
            bool more;
            do
            {
                ctx->SetS32(4, ctx->GetS32(3) + 24);
                ctx->SetS32(5, ctx->GetS32(5) - 1);
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                more = ctx->GetS64(5) >= 0L;
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            } while (more);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(2, ctx->GetS32(6) + 4);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }

        ctx->SetS32(16, ctx->GetS32(16) + 112);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
        Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint unlockTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0041816Cul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(unlockTarget, ctx, ram);

        // Kind 4 marks the entry; its second word again takes the caller's r5 from r19.
        ctx->SetS32(2, 4);
        Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00418180ul);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 0x00418188ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003E20B0(ctx, ram);

        // The poll has the same exit rule as in sub_00417F28: it ends once sub_003DC888's result
        // differs from the word at r16+48.
        while (true)
        {
            ctx->SetU64(31, 0x004181A4ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 48u));
            bool waiting = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!waiting)
            {
                break;
            }

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041819Cul);
            ctx->SetS32(5, 1);
            sub_003E20E0(ctx, ram);
        }

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004181BCul);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004181C8ul);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);

        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00418208.</summary>
    public static void sub_00418208(CpuContext* ctx, byte* ram)
    {
        // Same flow as sub_00417F28, but the caller's f12–f15 are also carried into the entry, and
        // the kind code is 9.
        if (RuntimeDispatcher.CheckEntry(0x00418208u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 0x590000);
        // The frame is 128 bytes rather than 96, so that sp+96, +104, +112 and +120 can hold
        // f20–f23.
        ctx->SetS32(29, ctx->GetS32(29) - 128);
        ctx->SetS32(2, ctx->GetS32(2) + 0x4DF8);
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(2) + 76);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(2) + 100);
        // Each of f20–f23 is written to its stack slot before it is overwritten, so the caller's
        // values can be restored intact at the end.
        Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(23));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(22));
        ctx->SetS32(5, -65536);
        Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(21));
        // The argument registers are remapped: f12→f20, f13→f22, f14→f23, f15→f21. The stores at
        // +8..+20 undo this mapping, so memory ends up in f12, f13, f14, f15 order.
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(23, ctx->GetFpuBits(14));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetFpuBits(21, ctx->GetFpuBits(15));
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFul);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 76u));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
        // The float arguments now sit in f20–f23, which this function saves and restores, rather
        // than in f12–f15, across the indirect calls and the refill calls.
        uint lockTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x00418278ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(lockTarget, ctx, ram);

        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }
        else
        {
            ctx->SetU64(31, 0x0041828Cul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 772);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041829Cul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 30);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(3, ctx->GetS32(6) + 4);
            Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(6));
            bool more;
            do
            {
                ctx->SetS32(4, ctx->GetS32(3) + 24);
                ctx->SetS32(5, ctx->GetS32(5) - 1);
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                more = ctx->GetS64(5) >= 0L;
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            } while (more);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(2, ctx->GetS32(6) + 4);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }

        ctx->SetS32(16, ctx->GetS32(16) + 112);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
        Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint unlockTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0041830Cul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(unlockTarget, ctx, ram);

        // Entry layout for kind 9: +0 = 9, +4 = caller's r5, +8 = f12, +12 = f13, +16 = f14, +20 =
        // f15. This fills all 24 bytes of the entry.
        ctx->SetS32(2, 9);
        Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19));
        Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(22));
        Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetFpuBits(21));
        ctx->SetU64(31, 0x00418330ul);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 0x00418338ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003E20B0(ctx, ram);

        // The same unbounded poll as the other two functions. r5 = entry at the break feeds
        // sub_003DC718.
        while (true)
        {
            ctx->SetU64(31, 0x00418354ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 48u));
            bool waiting = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!waiting)
            {
                break;
            }

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041834Cul);
            ctx->SetS32(5, 1);
            sub_003E20E0(ctx, ram);
        }

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0041836Cul);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00418378ul);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);

        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // f20–f23 are restored from their slots after all calls have returned and before the
        // 128-byte frame is released.
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
