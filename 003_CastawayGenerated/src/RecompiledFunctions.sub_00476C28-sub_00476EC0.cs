/*
 * Four routines share state in emulated PS2 memory: a record at 0x005ABC40 (built as 0x005B0000 -
 * 0x43C0), a word at 0x005ABBE4 that must be non-zero before work starts, three output pointers at
 * 0x005ABBE8 to 0x005ABBF0, and a status word at 0x004A4C10. sub_00476C28 and sub_00476EC0 each
 * check the entry word, call sub_004825B0, fill the record and pass it to sub_00485C18; on success
 * they set the status word to 6 or 1 and return 0, otherwise -100, -200 or -91 in register 2.
 * sub_00476DA0 then polls: it returns -1 while the status word is zero, otherwise 0 or 1, and it
 * clears the status once done. sub_00476E68, whose entry address sub_00476EC0 passes to
 * sub_00485C18, copies words into the three pointers saved by sub_00476EC0. Arguments come in
 * CpuContext registers starting at 4, and status results go back in register 2, not as C#
 * parameters or return values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

#pragma warning disable CS0219, CS0164

namespace Castaway.Generated;

/// <summary>Recompiled MIPS functions for PlayStation 2 executable.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from sub_00476C28 at 0x00476C28</summary>
    public static unsafe void sub_00476C28(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true the body is skipped; nothing has been
        // pushed yet, so there is no frame to undo.
        if (RuntimeDispatcher.CheckEntry(0x00476C28, ctx, ram)) return;
        // Opens a 0x80-byte frame on register 29; registers 16 to 21 and 31 are saved at 0x10 to
        // 0x70 and reloaded from the same slots in the epilogue, so the offsets in both places
        // must match.
        ctx->SetS32(29, ctx->GetS32(29) - 0x80);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(18));
        ctx->SetS32(20, 0x005B0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(17));
        ctx->SetS32(2, ctx->GetS32(20) - 0x4440);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(16));
        // Argument registers 4, 5 and 6 are copied into 18, 17 and 16 so they outlive the nested
        // calls: 18 is stored at record offset 0, 17 is the address bytes are copied from, and 16
        // is the byte count.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(19));
        // Reads the word at 0x005ABBC0 + 0x24 = 0x005ABBE4; zero there returns -100 without
        // calling anything.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x24u)));
        bool hasEntry = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (!hasEntry)
        {
            ctx->SetS32(2, -100);
        }
        else
        {
            ctx->SetS32(21, 0x004A0000);
            // Before each nested call register 31 is loaded with the resume address; the epilogue
            // reloads register 31 from the frame, so this value only matters inside the callee.
            ctx->SetU64(31, 0x00476C78ul);
            // Passes the word at 0x004A4C14 as the first argument; a negative 64-bit result in
            // register 2 takes the -200 path.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x4C14u)));
            sub_004825B0(ctx, ram);
            bool acquired = ctx->GetS64(2) >= 0L;
            ctx->SetS32(19, 0x005B0000);
            if (!acquired)
            {
                ctx->SetS32(2, -200);
            }
            else
            {
                // Signed compare: counts below 17 take the short path, and 17 or more take the
                // aligned path.
                ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1ul : 0ul);
                ctx->SetS32(6, ctx->GetS32(19) - 0x43C0);
                bool isLarge = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x005B0000 + 0xFFFFBC40 wraps in 32-bit arithmetic to 0x005ABC40, the same
                // record base held in register 6, so this stores the first argument at record
                // offset 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0xFFFFBC40u, ctx->GetU32(18));
                if (!isLarge)
                {
                    // Short path: the whole count goes to +0x14 as the number of bytes the loop
                    // below copies, and +0x18 and +0x0C are zeroed.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x14u, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x18u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0Cu, ctx->GetU32(0));
                }
                else
                {
                    // Builds the mask ~0xF: -0x10000 sign-extends to 0xFFFFFFFFFFFF0000, and OR
                    // with 0xFFF0 gives 0xFFFFFFFFFFFFFFF0.
                    ctx->SetS32(3, -0x00010000);
                    ctx->SetS32(2, ctx->GetS32(17) - 1);
                    ctx->SetU64(3, ctx->GetU64(3) | 0xFFF0ul);
                    ctx->SetS32(4, ctx->GetS32(17) - 0x10);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    // Head size = ((src - 1) & ~0xF) - (src - 0x10), the distance up to the next
                    // 16-byte boundary: src 0x1003 gives 0x1000 - 0xFF3 = 13, and src 0x1000 gives
                    // 0.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    ctx->SetS32(5, ctx->GetS32(16) - ctx->GetS32(2));
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(2));
                    // The record gets the aligned address (src + head) at +0x18, the remaining
                    // count (count - head) at +0x0C and the head size at +0x14; for example src
                    // 0x1003 with count 40 stores 0x1010, 27 and 13.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x18u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0Cu, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x14u, ctx->GetU32(2));
                }

                ctx->SetS32(2, ctx->GetS32(19) - 0x43C0);
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u)));
                // A zero at +0x14 skips the copy, because the do-while would otherwise copy at
                // least one byte.
                bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isEmpty)
                {
                    // Registers 18 and 16 are set to 0x005B0000 and 0x00470000 on both paths
                    // because the argument setup after the loop derives registers 9 and 11 from
                    // them.
                    ctx->SetS32(18, 0x005B0000);
                    ctx->SetS32(16, 0x00470000);
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(6));
                    ctx->SetS32(4, ctx->GetS32(7) - 0x43C0);
                    bool more;
                    do
                    {
                        // Copies source byte i to record offset 0x20 + i, re-reading the count at
                        // +0x14 on each pass and stopping once i reaches it (unsigned compare); a
                        // short-path count of 16 fills +0x20 through +0x2F.
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(6));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0x20u, (byte)ctx->GetU32(5));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x14u)));
                        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(2) ? 1ul : 0ul);
                        more = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(6));
                    } while (more);
                }
                else
                {
                    ctx->SetS32(18, 0x005B0000);
                    ctx->SetS32(16, 0x00470000);
                }

                ctx->SetU64(31, 0x00476D30ul);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // Calls sub_004827E0 with a zero first argument before the record is handed on.
                sub_004827E0(ctx, ram);
                // Arguments for sub_00485C18: register 4 = 0x005ABBC0, 5 = 6, 6 = 1, 7 = the
                // record 0x005ABC40, 8 = 0x30, 9 = 0x005AD180, 10 = 4, 11 = 0x00476748, plus a
                // zero word at the bottom of the frame.
                ctx->SetS32(4, ctx->GetS32(20) - 0x4440);
                ctx->SetS32(7, ctx->GetS32(19) - 0x43C0);
                ctx->SetS32(9, ctx->GetS32(18) - 0x2E80);
                ctx->SetS32(11, ctx->GetS32(16) + 0x6748);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetS32(5, 6);
                ctx->SetS32(6, 1);
                ctx->SetS32(8, 0x30);
                ctx->SetU64(31, 0x00476D58ul);
                ctx->SetS32(10, 4);
                sub_00485C18(ctx, ram);
                bool succeeded = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is preloaded with 6 so the success branch can store it; the failure
                // branch overwrites it.
                ctx->SetS32(2, 6);
                if (!succeeded)
                {
                    ctx->SetU64(31, 0x00476D68ul);
                    // On a non-zero result the word at 0x004A4C14 is passed to sub_00482580 and
                    // -91 is returned.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x4C14u)));
                    sub_00482580(ctx, ram);
                    ctx->SetS32(2, -91);
                }
                else
                {
                    ctx->SetS32(3, 0x004A0000);
                    // Success stores 6 into the status word 0x004A4C10, which sub_00476DA0 checks
                    // and reports, then returns 0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4C10u, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }

        // Every path, including -100 and -200, reaches this epilogue, which reloads the saved
        // registers, pops the frame and returns through the dispatcher with the restored register
        // 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00476DA0 at 0x00476DA0</summary>
    public static unsafe void sub_00476DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00476DA0, ctx, ram)) return;
        // 0x70-byte frame; registers 16 to 21 and 31 are saved at 0x00 to 0x60.
        ctx->SetS32(29, ctx->GetS32(29) - 0x70);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(19));
        ctx->SetS32(19, 0x004A0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(20));
        // Arguments 4, 5 and 6 are kept in 18, 20 and 21: 18 decides whether a negative result is
        // handled here, and 20 and 21 are optional output pointers tested for zero.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(18));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // The status word at 0x004A4C10 stays zero until a start routine succeeds; zero returns -1
        // at once.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4C10u)));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(17));
        bool isActive = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (!isActive)
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            ctx->SetS32(17, 0x004A0000);
            ctx->SetU64(31, 0x00476DECul);
            // Passes the word at 0x004A4C18 to sub_004825B0; register 16 becomes 1 if the 64-bit
            // result is negative.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4C18u)));
            sub_004825B0(ctx, ram);
            bool hasWait = ctx->GetU64(18) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetS64(2) < 0L ? 1ul : 0ul);
            if (!hasWait)
            {
                // When the first argument is zero and the result was negative, sub_004825A0 is
                // called with the same 0x004A4C18 word and register 16 is cleared, so that case
                // ends up counted as done.
                bool notPending = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4C18u)));
                if (!notPending)
                {
                    ctx->SetU64(31, 0x00476E04ul);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004825A0(ctx, ram);
                }
            }

            bool noStatusOut = ctx->GetU64(20) == ctx->GetU64(0);
            // Flips register 16 into a done flag. Net effect: done is 1 if the first argument was
            // zero or the result was non-negative; for example argument 1 with result -1 gives 0.
            ctx->SetU64(16, ctx->GetU64(16) < 1ul ? 1ul : 0ul);
            if (!noStatusOut)
            {
                // The status word is copied to the second argument's target before it may be
                // cleared below, so the finishing call still reports it.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4C10u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
            }

            bool notDone = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (!notDone)
            {
                bool noResultOut = ctx->GetU64(21) == ctx->GetU64(0);
                // Finishing clears the status word, so later calls return -1 until another start
                // succeeds.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x4C10u, ctx->GetU32(0));
                if (!noResultOut)
                {
                    ctx->SetS32(2, 0x005B0000);
                    // 0x005B0000 + 0xFFFFD180 wraps to 0x005AD180, the same address both start
                    // routines pass as register 9 to sub_00485C18; its word goes to the third
                    // argument's target.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFD180u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
                }

                ctx->SetS32(2, 0x004A0000);
                ctx->SetU64(31, 0x00476E3Cul);
                // The word at 0x004A4C14 goes to sub_00482580, as on the start routines' failure
                // path; register 2 then returns the done flag, 1.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4C14u)));
                sub_00482580(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }

        // Result in register 2: -1 when the status word was zero, 0 when not done, 1 when done.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x70);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00476E68 at 0x00476E68</summary>
    public static unsafe void sub_00476E68(CpuContext* ctx, byte* ram)
    {
        // Uses no stack frame and saves no registers; it ends by calling sub_00482590 rather than
        // OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x00476E68, ctx, ram)) return;
        ctx->SetS32(2, 0x005B0000);
        ctx->SetS32(3, 0x20000000);
        // Pointer at 0x005ABBE8 (0x005B0000 + 0xFFFFBBE8 after 32-bit wrap), stored by
        // sub_00476EC0 from its third argument; when non-zero it receives the word at the source.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFBBE8u)));
        bool noFirst = ctx->GetU64(5) == ctx->GetU64(0);
        // The source address in register 4 is ORed with 0x20000000 before any read, so 0x00100000
        // becomes 0x20100000.
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        if (!noFirst)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        }

        ctx->SetS32(2, 0x005B0000);
        // The second pointer, at 0x005ABBEC, receives the word at source + 4 if it is non-zero.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFBBECu)));
        bool noSecond = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 0x005B0000);
        if (!noSecond)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(2, 0x005B0000);
        }

        // The third pointer, at 0x005ABBF0, receives the word at source + 0x90 if it is non-zero;
        // register 2 ends at 0x004A0000 either way, ready for the read that follows.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFBBF0u)));
        bool noThird = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 0x004A0000);
        if (!noThird)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x90u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(2, 0x004A0000);
        }

        // The word at 0x004A4C18, the one sub_00476DA0 passes to sub_004825B0, is handed to
        // sub_00482590 as the final step.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4C18u)));
        sub_00482590(ctx, ram);
    }

    /// <summary>Recompiled from sub_00476EC0 at 0x00476EC0</summary>
    public static unsafe void sub_00476EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00476EC0, ctx, ram)) return;
        // 0xA0-byte frame saving registers 16 to 23 and 31 at 0x10 to 0x90.
        ctx->SetS32(29, ctx->GetS32(29) - 0xA0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetU64(21));
        ctx->SetS32(22, 0x005B0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(20));
        ctx->SetS32(2, ctx->GetS32(22) - 0x4440);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(19));
        // Arguments 4 to 8 are kept in 18, 16, 19, 20 and 21: the first two go to record offsets 4
        // and 8, and the last three are optional pointers.
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(18));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(17));
        // Same guards as sub_00476C28: zero at 0x005ABBE4 returns -100, and a negative
        // sub_004825B0 result returns -200.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x24u)));
        bool hasEntry = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        if (!hasEntry)
        {
            ctx->SetS32(2, -100);
        }
        else
        {
            ctx->SetS32(23, 0x004A0000);
            ctx->SetU64(31, 0x00476F20ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x4C14u)));
            sub_004825B0(ctx, ram);
            bool acquired = ctx->GetS64(2) >= 0L;
            ctx->SetS32(17, 0x005B0000);
            if (!acquired)
            {
                ctx->SetS32(2, -200);
            }
            else
            {
                ctx->SetS32(4, 0x005B0000);
                ctx->SetS32(3, ctx->GetS32(17) - 0x43C0);
                // The record at 0x005ABC40 gets the first argument at +4, the second at +8 and the
                // address 0x005AC0C0 at +0x1C.
                ctx->SetS32(2, ctx->GetS32(4) - 0x3F40);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4u, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x8u, ctx->GetU32(16));
                bool noFirst = ctx->GetU64(19) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x1Cu, ctx->GetU32(2));
                // Offsets +0x14, +0x10 and +0x0C get 1 or 0 for whether the third, fourth and
                // fifth arguments are non-zero; sub_00476C28 uses the same offsets for counts and
                // addresses.
                if (!noFirst)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x14u, ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x14u, ctx->GetU32(0));
                }

                bool noSecond = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(17) - 0x43C0);
                if (!noSecond)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(17) - 0x43C0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x10u, ctx->GetU32(0));
                }

                bool noThird = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(17) - 0x43C0);
                if (!noThird)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0Cu, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(17) - 0x43C0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0Cu, ctx->GetU32(0));
                }

                ctx->SetS32(16, ctx->GetS32(4) - 0x3F40);
                ctx->SetS32(2, 0x005B0000);
                ctx->SetS32(3, 0x005B0000);
                ctx->SetS32(6, 0x005B0000);
                // The three pointers go to 0x005ABBE8, 0x005ABBEC and 0x005ABBF0, where
                // sub_00476E68 writes through them.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFBBE8u, ctx->GetU32(19));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFBBECu, ctx->GetU32(20));
                // Calls sub_00485340 with 0x005AC0C0 and 0xC0; register 16 is set to 0x005AC0C0
                // before the call and stored afterwards as the stack-passed word.
                ctx->SetS32(5, 0xC0);
                ctx->SetU64(31, 0x00476FBCul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0xFFFFBBF0u, ctx->GetU32(21));
                sub_00485340(ctx, ram);
                ctx->SetS32(9, 0x005B0000);
                ctx->SetS32(11, 0x00470000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                // Same sub_00485C18 setup as sub_00476C28, except that register 5 is 1, the stack
                // word is 0x005AC0C0, and register 11 is 0x00470000 + 0x6E68 = 0x00476E68, the
                // entry address of sub_00476E68.
                ctx->SetS32(4, ctx->GetS32(22) - 0x4440);
                ctx->SetS32(7, ctx->GetS32(17) - 0x43C0);
                ctx->SetS32(9, ctx->GetS32(9) - 0x2E80);
                ctx->SetS32(11, ctx->GetS32(11) + 0x6E68);
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 1);
                ctx->SetS32(8, 0x30);
                ctx->SetU64(31, 0x00476FECul);
                ctx->SetS32(10, 4);
                sub_00485C18(ctx, ram);
                bool succeeded = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is preloaded with 1, the value stored into the status word on
                // success; on failure the 0x004A4C14 word is passed to sub_00482580 and -91 is
                // returned.
                ctx->SetS32(2, 1);
                if (!succeeded)
                {
                    ctx->SetU64(31, 0x00476FFCul);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x4C14u)));
                    sub_00482580(ctx, ram);
                    ctx->SetS32(2, -91);
                }
                else
                {
                    ctx->SetS32(3, 0x004A0000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4C10u, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }

        // Restores registers 16 to 23 and 31 and pops the 0xA0 frame on every path before
        // returning through the dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0xA0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
