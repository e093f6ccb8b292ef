/*
 * Two routines that run on emulated PS2 CPU state, with registers in ctx and memory in ram.
 * sub_003FFA90 takes an object pointer in register 4 and a float in F12. It runs an optional
 * pre-callback, picks one of four update routines from mode bits, runs an optional post-callback,
 * and may count down a field and run finishing calls. sub_003FF8F0 is one of those update
 * routines. It walks a doubly linked list reached through the object, adds F12 to each entry's
 * float, and unlinks entries that reach their limit, returning a companion node to a free list.
 * Both return at once when RuntimeDispatcher.CheckEntry reports true; otherwise they end by
 * passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the object pointer in register 4 and the increment in F12. On return, register 8
    /// holds the copy cursor advanced by 32 for each copied entry, and the word at 4784128 + 8504
    /// holds either the list count or zero.
    /// </summary>
    public static unsafe void sub_003FF8F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, nothing below runs, including OnReturn.
        if (RuntimeDispatcher.CheckEntry(4192496u, ctx, ram)) return;

        // Register 7 keeps the object pointer for the whole routine, because register 4 is reused
        // for the list owner read from object+84; adding register 0, the MIPS zero register, is a
        // plain copy.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
        // Register 8 is loaded once as a write cursor for the 32-byte copies below; it is advanced
        // only in the register and is not stored back here.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8512u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
        // Field +144 of the list owner serves as the iteration cursor; it is reset to the head at
        // +136 so the walk starts from the first entry.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
        // An empty list skips the loop but still loads the flags at object+80, which the tail code
        // tests for bit 4.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 80u));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
            while (true)
            {
                // The cursor moves to the current entry's next link at +0 before the entry is
                // processed, so unlinking the entry below does not lose the walk position.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(3));
                // Adds F12 to the entry's accumulator at +44 and compares the limit at +28 against
                // it. For example, 0.75 + 0.25 = 1.0 against a limit of 1.0 sets the condition, so
                // equality removes the entry. The new sum is stored whichever way the compare
                // goes.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                bool passed = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetFpuBits(0));
                if (passed)
                {
                    // Head and tail fixups. If the entry is the head at +136, the head becomes its
                    // next link, and the tail at +140 is cleared when that leaves the list empty.
                    // Otherwise, if the entry is the tail, the tail becomes its previous link at
                    // +4.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
                    if (ctx->GetU64(5) != ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
                        if (ctx->GetU64(5) == ctx->GetU64(2))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetU32(2));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, ctx->GetU32(2));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetU32(0));
                    }
                    // A non-null previous entry gets this entry's next link, and a non-null next
                    // entry gets this entry's previous link at its +4.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132u));
                    }
                    // Register 9 gives the address 5767168 + 8304, from which a second structure
                    // pointer is read; it is reloaded into register 3 after each unlink step
                    // because register 3 is reused.
                    ctx->SetS32(9, 5767168);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8304u));
                    // Register 6 is the node 16 bytes before the entry. It sits in a list in that
                    // second structure, with next at +0 and previous at +4, and is unlinked from
                    // it below; the head at +16 advances when the node is the head.
                    ctx->SetS32(6, ctx->GetS32(5) + -16);
                    // The owner's count at +132 drops by one, and the entry's own links are zeroed
                    // so it no longer points into the list.
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                    if (ctx->GetU64(6) != ctx->GetU64(2))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8304u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8304u));
                    }
                    // The detached node is pushed onto the front of the free list at structure+12,
                    // with its next link taking the old front and its previous link cleared; the
                    // counter at structure+8 drops by one.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294967280u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(6));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
                }
                else
                {
                    // For an entry that stays, bit 4 of the object flags together with a zero word
                    // at object+180 copies its 32 bytes from +16 through +47 to the cursor in
                    // register 8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 80u));
                    ctx->SetU64(2, ctx->GetU64(2) & 4ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 180u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 16u));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(8), ctx->GetVec(2));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 32u));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(8) + 16u, ctx->GetVec(3));
                            ctx->SetS32(8, ctx->GetS32(8) + 32);
                        }
                    }
                }
                // The loop ends when the cursor, already moved past the current entry, is zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
                if (ctx->GetU64(5) == ctx->GetU64(0)) break;

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 80u));
        }
        // Register 3 becomes the address 4784128 + 8504. With flag bit 4 set it receives the
        // owner's remaining count at +132; otherwise it receives zero.
        ctx->SetS32(3, 4784128);
        ctx->SetU64(2, ctx->GetU64(2) & 4ul);
        ctx->SetS32(3, ctx->GetS32(3) + 8504);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        // Returns through register 31, which this routine never changes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 64-byte stack frame. Slot 0 keeps the object pointer so it can be reloaded after
    /// every call. F20, F21, the 128-bit register 16 and register 31 are saved in the frame and
    /// restored before return.
    /// </summary>
    public static unsafe void sub_003FFA90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4192912u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        // F21 keeps the caller's F12. F20 becomes 0.0 from register 0 when object flag bit 0 is
        // set, and the caller's F12 otherwise. For example, F12 = 2.5 with bit 0 set gives F20 =
        // 0.0 and F21 = 2.5.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (!flagSet)
            ctx->SetFpuBits(20, ctx->GetFpuBits(21));

        // Object+184 is read once here into register 16, which this routine saves and restores,
        // and is passed to sub_0040BCB8 at the end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 184u));
        // A nonzero word at object+148 is called as a pre-update callback, with the word at
        // object+160 as its argument in register 4.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            uint preTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4192984ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160u));
            RuntimeDispatcher.CallIndirect(preTarget, ctx, ram);
        }
        // Register 4 is reloaded from slot 0 because the callback may change it. The mode word is
        // then read through the pointer at object+136, at offset 264.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 524288);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 264u));
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        // Mode bits are tested in the order 524288, 1048576, then 2097152 or 33554432. The first
        // match picks the routine, and when none is set sub_003FEC80 runs. For example, a mode
        // word of 1572864 has both of the first two bits and takes sub_003FF4C0.
        bool firstMode = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 1048576);
        if (firstMode)
        {
            ctx->SetU64(31, 4193020ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_003FF4C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            bool secondMode = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 2097152);
            if (secondMode)
            {
                ctx->SetU64(31, 4193048ul);
                // Only this path passes F21, the caller's F12 unchanged; the other paths pass F20,
                // which flag bit 0 may have zeroed.
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                sub_003FF8F0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                bool thirdMode = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 33554432);
                if (!thirdMode)
                {
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                    thirdMode = ctx->GetU64(2) != ctx->GetU64(0);
                }
                if (thirdMode)
                {
                    ctx->SetU64(31, 4193088ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_003FE770(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                else
                {
                    ctx->SetU64(31, 4193104ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_003FEC80(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
            }
        }
        // Register 3 holds the object again. A nonzero word at object+152 is called as a
        // post-update callback, with object+160 as its argument.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 152u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            uint postTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4193128ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160u));
            RuntimeDispatcher.CallIndirect(postTarget, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // With flag bit 16384 set and the owner's count at +132 at zero, the counter at object+124
        // is decremented and stored. For example, 1 becomes 0 and triggers the finishing steps,
        // while 3 becomes 2 and does not.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u));
        ctx->SetU64(2, ctx->GetU64(2) & 16384ul);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool positive = ctx->GetS64(2) > 0L;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 124u, ctx->GetU32(2));
                if (!positive)
                {
                    // The finishing steps run an optional callback from object+164, with
                    // object+168 in register 4 and the object in register 5. They then call
                    // sub_0040BCB8 with the saved object+184 value, then sub_003FFD20 with the
                    // stack pointer, whose slot 0 holds the object.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 164u));
                    bool noCallback = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!noCallback)
                    {
                        uint callbackTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 4193200ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 168u));
                        RuntimeDispatcher.CallIndirect(callbackTarget, ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                    ctx->SetU64(31, 4193212ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0040BCB8(ctx, ram);
                    ctx->SetU64(31, 4193220ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003FFD20(ctx, ram);
                }
            }
        }
        // Restores the registers saved in the prologue and releases the 64-byte frame before
        // returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
