/*
 * Both routines run on the emulated register file and RAM, using register 29 as the stack pointer
 * and 31 as the return address, and each saves registers 16–21 in 128-bit stack slots and restores
 * them before OnReturn. sub_003C54C0 treats the range from register 5 up to register 5 plus
 * register 6 as a store that grows downward. Its last halfword holds a used-byte count, and each
 * entry ends in a key halfword followed by a size halfword. It looks up the key in register 7 and
 * handles a matching entry, or else appends a new one. sub_003C5658 resizes an object whose words
 * at +0, +4, +8 and +16 hold a buffer, a count, a capacity and a function-table pointer.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions migrated from PS2 code.
/// </summary>
public static partial class RecompiledFunctions
{
        // ── sub_003C54C0 @ 0x003C54C0 ──
    public static unsafe void sub_003C54C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function returns before it touches the stack, so no
        // frame is built and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x003C54C0, ctx, ram)) return;
        // The 128-byte frame uses sp+0..8 as halfword scratch (used count, entry size, entry key,
        // new size, search key), sp+16 for the return address and sp+32..112 for registers 16–21.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // The key is cut to 16 bits and stored at sp+8, so it can be compared with entry keys read
        // through Read16.
        ctx->SetU64(7, ctx->GetU64(7) & 0xFFFFUL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
        // Register 6 becomes the end address, and s0 = end - 2 is the count slot. Example: base
        // 0x1000 and length 0x100 give end 0x1100 and a count slot at 0x10FE.
        ctx->SetS32(6, ctx->GetS32(20) + ctx->GetS32(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(6) + -2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8U, (ushort)ctx->GetU32(7));
        ctx->SetU64(31, 0x003C550CUL);
        ctx->SetS32(6, 2);
        // The arguments are sp+0, the count slot and 2, and the halfword at sp+0 is read back
        // afterwards as the used count.
        sub_00463750(ctx, ram);
        // s5 keeps the count-slot address for the write that ends an append.
        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U));
        // s2 is the lowest address in use. With a count of 0, s2 equals s0 and the loop ends on
        // its first test.
        ctx->SetS32(18, ctx->GetS32(16) - ctx->GetS32(3));

        bool exhausted = false;
        while (true)
        {
            // The compare is unsigned. Setting a0 before the exit test is harmless because the
            // append path sets a0 again.
            ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(16)) ? 1UL : 0UL);
            bool atLowerBound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(29) + 2);
            if (atLowerBound) { exhausted = true; break; }
            // Each step passes the size slot at cursor-2 and then the key slot at cursor-4, and
            // reads them back from sp+2 and sp+4.
            ctx->SetS32(16, ctx->GetS32(16) + -2);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003C5534UL);
            ctx->SetS32(6, 2);
            sub_00463750(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(16) + -2);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, 2);
            ctx->SetU64(31, 0x003C5548UL);
            ctx->SetS32(4, ctx->GetS32(29) + 4);
            sub_00463750(ctx, ram);
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2U));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4U));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 8U));
            // Subtracting the entry size moves the cursor to the entry's data start, which is also
            // where the next lower entry's trailer ends.
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(6));
            // On a match, s0 is the data start and register 6 still holds the stored size.
            if (ctx->GetU64(3) == ctx->GetU64(2)) break;
        }

        if (exhausted)
        {
            ctx->SetS32(2, ctx->GetS32(17) + 4);
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
            // This unsigned test checks that the data (s1) plus 4 trailer bytes fit above the
            // base. If they do not, the function returns 0.
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(20)) ? 1UL : 0UL);
            bool noRoom = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noRoom)
            {
                ctx->SetS32(16, ctx->GetS32(16) + -2);
                ctx->SetU64(2, ctx->GetU64(17) & 0xFFFFUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // OR with 6 gives sp+6 only when the low three bits of sp are clear.
                ctx->SetU64(5, ctx->GetU64(29) | 0x6UL);
                ctx->SetS32(6, 2);
                ctx->SetU64(31, 0x003C55E0UL);
                // sp+6 holds the new entry's size.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6U, (ushort)ctx->GetU32(2));
                sub_00463750(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + -2);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) | 0x8UL);
                ctx->SetS32(6, 2);
                ctx->SetU64(31, 0x003C55F8UL);
                // s0 moves to the data start after a0 was set, so the call still gets the key
                // slot's address.
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(17));
                sub_00463750(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // The data call runs only when the source in register 8 is nonzero. Otherwise the
                // data bytes are not passed to any call.
                if (ctx->GetU64(19) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003C560CUL);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                }

                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 2);
                // The used count grows by the data size plus 4 trailer bytes. Example: 0 + 16 + 4
                // = 20, so the next lookup starts its lower bound at 0x10FE - 20 = 0x10EA.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                ctx->SetU64(31, 0x003C562CUL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0U, (ushort)ctx->GetU32(2));
                sub_00463750(ctx, ram);
                // The append returns the data start, 0x10EA in the example.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        else
        {
            // If the stored size is smaller than the requested size in s1, the entry is passed
            // with 0 and its stored size to sub_0047C480, and the result is 0.
            ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(17)) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003C55A8UL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Register 6 gets the requested size, so the copy from register 8 moves at most s1
                // bytes.
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(19) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003C557CUL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2U));
                    // If the stored size is larger than requested, the tail after the copied part
                    // goes to sub_0047C480 with 0. Example: stored 24 and requested 16 give a tail
                    // at s0+16 of 8 bytes.
                    ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(6)) ? 1UL : 0UL);
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(17));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(17));
                        ctx->SetU64(31, 0x003C5598UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0047C480(ctx, ram);
                    }
                }
                // A matched entry that is large enough returns its data start.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }

        // The saved registers and return address come back from the same offsets they were written
        // to before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // ── sub_003C5658 @ 0x003C5658 ──
    public static unsafe void sub_003C5658(CpuContext* ctx, byte* ram)
    {
        // As in sub_003C54C0, a true CheckEntry returns before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x003C5658, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
        // The capacity basis is register 6 if it is nonzero, otherwise the requested count in
        // register 5.
        if (ctx->GetU64(6) != 0UL) { ctx->SetU64(18, ctx->GetU64(6)); }
        ctx->SetS32(16, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        // s0 becomes -32, a mask that clears the low five bits after 31 is added.
        ctx->SetU64(16, ctx->GetU64(16) | 0xFFE0UL);
        ctx->SetS32(2, ctx->GetS32(18) + 31);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // This rounds up to a multiple of 32. Example: 40 becomes 71 & ~31 = 64, and 0 stays 0.
        ctx->SetU64(18, ctx->GetU64(2) & ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        // A capacity of 0 sends the buffer to the release function and clears the fields.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
            // The table at +16 supplies a halfword offset at +24, which is added to the object's
            // address to form the first argument, and a function at +28. The old buffer is the
            // second argument.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28U));
            uint releaseTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x003C56B4UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
            // All three fields are zeroed after the call, whatever it did.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0U, (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, (uint)ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            // If the rounded capacity equals the stored one, the buffer is kept and only the count
            // changes.
            if (ctx->GetU64(2) == ctx->GetU64(18))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(21)) ? 1UL : 0UL);
                bool notShorter = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(3)) ? 1UL : 0UL);
                // When shrinking, sub_003D92A0 gets (object, index, 0) for each index from the new
                // count up to the old count minus 1. The bound is read again from +4 on every
                // pass. Example: old 5 and new 3 give indices 3 and 4.
                if (notShorter)
                {
                    bool notLonger = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                    if (!notLonger)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x003C5700UL);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            sub_003D92A0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? 1UL : 0UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                }
                // Growing within the same capacity calls nothing and only stores the new count.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, (uint)ctx->GetU64(21));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16U));
                ctx->SetS32(2, -1);
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(18)) ? 1UL : 0UL);
                ctx->SetS32(3, ctx->GetS32(18) + 7);
                // Adding 7 only to negative values makes the shift a signed division by 8 that
                // rounds toward zero. Example: 64 gives 8 bytes.
                if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetU64(3, ctx->GetU64(18)); }

                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 16U));
                ctx->SetS32(19, ctx->GetS32(3) >> 3);
                // The allocation function comes from table +20 and its object offset from +16, and
                // it receives the byte size.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20U));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                uint allocTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x003C5740UL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(allocTarget, ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero result leaves every field unchanged.
                if (ctx->GetU64(20) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
                    bool hadBuffer = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (hadBuffer)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                        ctx->SetS32(2, ctx->GetS32(2) + 31);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(16));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) >>> 3);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(19)) ? 1UL : 0UL);
                        // The old byte size is the old count rounded up to 32 and divided by 8,
                        // capped at the new size. Example: old 40 gives 64/8 = 8, and a new size
                        // of 4 bytes caps it at 4.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(16, ctx->GetU64(19)); }

                        ctx->SetU64(31, 0x003C577CUL);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        // The arguments are the new buffer, the old buffer and that capped size.
                        sub_00463750(ctx, ram);
                        ctx->SetU64(31, 0x003C5784UL);
                        // The result of sub_003BD250 in register 2 becomes the first argument of
                        // sub_003BFF60, with the old buffer reloaded from +0 as the second.
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
                        ctx->SetU64(31, 0x003C5790UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(6, ctx->GetS32(19) - ctx->GetS32(16));
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(16));
                        ctx->SetU64(31, 0x003C57A0UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // The rest of the new block, from new+s0 for s3-s0 bytes, goes to
                        // sub_0047C480 with 0. When nothing is left, that length is 0.
                        sub_0047C480(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, (uint)ctx->GetU64(18));
                    }
                    else
                    {
                        // With no old buffer, the whole new block goes to sub_0047C480 with 0.
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003C57B4UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0047C480(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, (uint)ctx->GetU64(18));
                    }

                    // Buffer and count are stored only after a nonzero allocation result. Capacity
                    // is written in each branch just before.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0U, (uint)ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, (uint)ctx->GetU64(21));
                }
            }
        }

        // The registers are restored in the reverse layout of the prologue before the 112-byte
        // frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
