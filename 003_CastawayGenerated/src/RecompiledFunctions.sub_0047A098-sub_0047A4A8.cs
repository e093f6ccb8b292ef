/*
 * Routines that work on a CpuContext register file and the flat ram array: register 29 is the
 * stack pointer, register 31 holds the address handed to RuntimeDispatcher.OnReturn, register 0
 * reads as zero, arguments arrive in registers 4 to 11 and results go back in register 2. The
 * first three routines fill a command block at 5952576 (5963776 − 11200) and put a command word at
 * offset 0. They then call sub_00485C18 with r4 = 5952000 and read their result back from the same
 * block. The rest keep a three-word cursor record {current, start, pending header} and append
 * 16-byte headers into the buffer it points to. Before each append, sub_0047A340 pads the buffer
 * to 16 bytes and patches the pending header's count. Each routine starts with
 * RuntimeDispatcher.CheckEntry and returns at once if it reports true.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Sends command 8 with the caller's r4 and r5, plus six bytes copied from r6. It returns the
    /// block word at +20, or 0 when sub_00485C18 gives a negative result. If that word is 1, it
    /// first calls sub_00479BA8 with the same two arguments and 2, then returns the re-read word.
    /// </summary>
    public static void sub_0047A098(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A098u, ctx, ram)) return;
        // Reserves 80 bytes of stack. The saved r16, r17, r18 and r31 sit at offsets 16, 32, 48
        // and 64 and are restored before the frame is released.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(3, (5963776));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetU64(18)));
        ctx->SetS32(2, (8));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetU64(17)));
        // r18 and r17 keep the caller's r4 and r5 across sub_00485C18, so they can be passed again
        // to sub_00479BA8.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetU64(16)));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // r16 = 5963776 − 11200 = 5952576, the base of the command block shared with the next two
        // routines.
        ctx->SetS32(16, (ctx->GetS32(3) + -11200));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetU64(31)));
        // 4294956096u is 2^32 − 11200, so the 32-bit address wraps to 5952576 too; this stores
        // command word 8 at block offset 0.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294956096u), (ctx->GetU32(2)));
        ctx->SetS32(7, (ctx->GetS32(16) + 12));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), (ctx->GetU32(18)));
        // r5 is the copy index and starts at zero.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), (ctx->GetU32(17)));
        // Copies bytes from r6 to block+12 onward. The bound test uses the already-incremented
        // index: with r5 = 5 byte 5 is still stored, r5 becomes 6, 6 < 6 fails, so exactly six
        // bytes are copied.
        do
        {
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(5));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2))));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetU64(2, (ctx->GetS64(5) < (6) ? 1UL : 0UL));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4)), (byte)(ctx->GetU32(3)));
        }
        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, (5963776));
        // Zeroes the word at the stack top; the word is zeroed before every call to sub_00485C18
        // in these routines.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
        // r4 = 5963776 − 11776 = 5952000. With r5 = 1, r6 = 0, r7 and r9 set to the block, r8 and
        // r10 = 128 and r11 = 0, this is the argument set every call to sub_00485C18 here uses.
        ctx->SetS32(4, ctx->GetS32(4) + -11776);
        ctx->SetS32(5, (1));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(8, (128));
        ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(10, (128));
        ctx->SetU64(31, (4694308UL));
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00485C18(ctx, ram);
        // A negative r2 from sub_00485C18 skips the block read, and the routine returns 0.
        if (!(ctx->GetS64(2) < 0L))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20))));
            ctx->SetS32(2, (1));
            // The test against 1 is taken before r2 is overwritten. r2 gets the block word on both
            // paths, so any value other than 1 is returned unchanged.
            bool delaySlotTaken = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!delaySlotTaken)
            {
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, (4694352UL));
                // sub_00479BA8 gets the caller's original r4 and r5 back from r18 and r17, with 2
                // as its third argument.
                ctx->SetS32(6, (2));
                sub_00479BA8(ctx, ram);
                // The word at block+20 is read again after the call, so the result is whatever
                // sub_00479BA8 left there.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20))));
                ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            }
        }
        else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The saved registers are reloaded before r29 is raised, so the frame offsets still point
        // at the saved values.
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64))));
        ctx->SetU64(18, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetU64(17, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sends command 18 through the same block and returns its word at +12, or 0 when
    /// sub_00485C18's result is negative. Only r16 and r31 are saved, since no other preserved
    /// register is touched.
    /// </summary>
    public static void sub_0047A190(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A190u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, (5963776));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetU64(16)));
        ctx->SetS32(3, (18));
        ctx->SetS32(16, (ctx->GetS32(2) + -11200));
        ctx->SetS32(4, (5963776));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetU64(31)));
        ctx->SetS32(4, ctx->GetS32(4) + -11776);
        // r2 + 4294956096u wraps to 5952576, the block base in r16, so command word 18 lands at
        // offset 0.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4294956096u), (ctx->GetU32(3)));
        ctx->SetS32(5, (1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(8, (128));
        ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(10, (128));
        ctx->SetU64(31, (4694488UL));
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00485C18(ctx, ram);
        // A nonnegative result returns the block word at +12; a negative one returns 0.
        if (!(ctx->GetS64(2) < 0L))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
        }
        else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the global word at 4869296 (4849664 + 19632) from r4 and returns its previous value.
    /// When r4 is 0, the global is cleared and command 24 goes out with block+4 = 0, repeated until
    /// sub_00485C18 succeeds. When r4 is nonzero, command 24 with block+4 = 1 goes out only if the
    /// old value was 0. Then sub_004894F0 runs, r28 is stored at 5952704 and the global takes r4.
    /// sub_00489540 is called when sub_004894F0 returned 1.
    /// </summary>
    public static void sub_0047A1F8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A1F8u, ctx, ram)) return;
        // The 128-byte frame holds r16 to r21 and r31.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetU64(18)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80), (ctx->GetU64(20)));
        ctx->SetS32(18, (4849664));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetU64(17)));
        // r20 keeps the new value, while r17 keeps the old one; r17 is the return value on every
        // path.
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112), (ctx->GetU64(31)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96), (ctx->GetU64(21)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetU64(19)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetU64(16)));
        {
            // Whether the argument is zero picks the branch. The global is read before either
            // path, so both can return the prior value.
            bool delaySlotTaken = !(ctx->GetU64(20) == ctx->GetU64(0));
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 19632))));
            if (!delaySlotTaken)
            {
                ctx->SetS32(3, (5963776));
                ctx->SetS32(2, (24));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294956096u), (ctx->GetU32(2)));
                ctx->SetS32(16, (ctx->GetS32(3) + -11200));
                // On the zero path, the global is cleared before the command goes out.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 19632), (ctx->GetU32(0)));
                ctx->SetS32(19, (5963776));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
                // Repeats the call, with no attempt count, until sub_00485C18 returns a
                // nonnegative r2. The argument registers are reloaded each pass because the callee
                // may overwrite them. The stack word is zeroed again before each retry.
                while (true)
                {
                    ctx->SetS32(4, ctx->GetS32(19) + -11776);
                    ctx->SetS32(5, (1));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(8, (128));
                    ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(10, (128));
                    ctx->SetU64(31, (4694636UL));
                    ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_00485C18(ctx, ram);
                    if (!(ctx->GetS64(2) < 0L))
                    {
                        break;
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
                }
                ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
            }
            else
            {
                // The command goes out only on a change from 0 to nonzero. If the global was
                // already nonzero, only the sub_004894F0 sequence runs.
                bool counterDelaySlotTaken = !(ctx->GetU64(17) == ctx->GetU64(0));
                ctx->SetS32(21, (5963776));
                if (!counterDelaySlotTaken)
                {
                    ctx->SetS32(2, (5963776));
                    ctx->SetS32(3, (24));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4294956096u), (ctx->GetU32(3)));
                    ctx->SetS32(16, (ctx->GetS32(2) + -11200));
                    ctx->SetS32(3, (1));
                    ctx->SetS32(19, (5963776));
                    // block+4 = 1 here, against 0 on the clearing path, is the only difference
                    // between the two command-24 requests.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), (ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
                    while (true)
                    {
                        ctx->SetS32(4, ctx->GetS32(19) + -11776);
                        ctx->SetS32(5, (1));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(8, (128));
                        ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(10, (128));
                        ctx->SetU64(31, (4694732UL));
                        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_00485C18(ctx, ram);
                        if (!(ctx->GetS64(2) < 0L))
                        {
                            break;
                        }
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
                    }
                }
                ctx->SetU64(31, (4694748UL));
                sub_004894F0(ctx, ram);
                // 5963776 + 4294956224u wraps to 5963776 − 11072 = 5952704. The current r28 is
                // stored there after sub_004894F0 returns.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 4294956224u), (ctx->GetU32(28)));
                ctx->SetS32(3, (1));
                {
                    // The test on sub_004894F0's result is taken before the global is written. The
                    // global takes r20 whether or not sub_00489540 runs.
                    bool resultDelaySlotTaken = !(ctx->GetU64(2) == ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 19632), (ctx->GetU32(20)));
                    if (!resultDelaySlotTaken)
                    {
                        ctx->SetU64(31, (4694772UL));
                        sub_00489540(ctx, ram);
                    }
                    // Returns the previous global value, as the zero path does.
                    ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
                }
            }
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112))));
            ctx->SetU64(21, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96))));
            ctx->SetU64(20, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80))));
            ctx->SetU64(19, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64))));
            ctx->SetU64(18, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48))));
            ctx->SetU64(17, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32))));
            ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Sets up a three-word cursor record at r4. Word 0 (current) and word 1 (start) both become
    /// r5, and word 2 (pending header) becomes 0.
    /// </summary>
    public static void sub_0047A320(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A320u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), (ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (ctx->GetU32(5)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Rewinds the record: current is reset to the start address in word 1 and any pending header
    /// is dropped. r2 is left holding the start address.
    /// </summary>
    public static void sub_0047A330(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A330u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), (ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (ctx->GetU32(2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pads the record's current pointer up to a 16-byte boundary with zero words, closes any
    /// pending header, and returns the aligned pointer in r2. Example: current = 0x1004 gets zeros
    /// at 0x1004, 0x1008 and 0x100C and becomes 0x1010.
    /// </summary>
    public static void sub_0047A340(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A340u, ctx, ram)) return;
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))));
        // Only bits 2 and 3 are tested, so current must already be a multiple of 4. A pointer
        // already on a 16-byte boundary gets no padding.
        ctx->SetU64(2, (ctx->GetU64(5) & 12UL));
        {
            bool delaySlotTaken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8))));
            if (!delaySlotTaken)
            {
                do
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), (ctx->GetU32(0)));
                    ctx->SetS32(5, (ctx->GetS32(5) + 4));
                    ctx->SetU64(2, (ctx->GetU64(5) & 12UL));
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            {
                // When a header is pending at r6, the number of 16-byte units from it to the
                // aligned pointer, minus one for the header itself, is added to its first word.
                // Example: header at 0x1000 and aligned pointer 0x1040 give (0x40 >> 4) − 1 = 3.
                bool headerDelaySlotTaken = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(6)));
                if (!headerDelaySlotTaken)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                    ctx->SetS32(2, (ctx->GetS32(2) >> 4));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6)), (ctx->GetU32(3)));
                }
                // The pending slot is cleared whether or not a header was patched, so a count is
                // applied at most once.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), (ctx->GetU32(0)));
                ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (ctx->GetU32(5)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }
    }

    /// <summary>
    /// Appends a 16-byte header at the aligned current pointer: r7 | 0x10000000, then 0, r5 and r6.
    /// It then marks the header pending, so the next sub_0047A340 adds the 16-byte units written
    /// after it to its first word.
    /// </summary>
    public static void sub_0047A398(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A398u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetU64(17)));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetU64(19)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetU64(18)));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(16)));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetU64(31)));
        ctx->SetU64(31, (4694980UL));
        ctx->SetU64(16, (ctx->GetU64(7) + ctx->GetU64(0)));
        sub_0047A340(ctx, ram);
        // Reads back the pointer that sub_0047A340 just stored, which equals the r2 it returned.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
        ctx->SetS32(4, (268435456));
        ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(4)));
        // Word 2 of the record now names this header as pending.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8), (ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (ctx->GetU32(16)));
        ctx->SetS32(3, (ctx->GetS32(3) + 4));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64))));
        ctx->SetS32(2, (ctx->GetS32(3) + 12));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), (ctx->GetU32(18)));
        // Current moves to header + 16, just past the four header words.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), (ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), (ctx->GetU32(19)));
        ctx->SetU64(19, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetU64(18, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetU64(17, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
        // The second header word is zeroed after the restores. r3 isn't among the restored
        // registers, so it still points at header + 4.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (ctx->GetU32(0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends a header whose words are r9 | r6 | 0x30000000, masked r5, r7 and r8. Unlike
    /// sub_0047A398 and sub_0047A4A8, it doesn't mark the header pending. Word 2 stays 0 as
    /// sub_0047A340 left it, so a later alignment adds no count here.
    /// </summary>
    public static void sub_0047A410(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A410u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetU64(19)));
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80), (ctx->GetU64(21)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetU64(20)));
        ctx->SetU64(21, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetU64(18)));
        ctx->SetU64(20, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetU64(17)));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(16)));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96), (ctx->GetU64(31)));
        ctx->SetU64(31, (4695116UL));
        ctx->SetU64(16, (ctx->GetU64(9) + ctx->GetU64(0)));
        sub_0047A340(ctx, ram);
        ctx->SetS32(4, (805306368));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19)))));
        ctx->SetU64(17, (ctx->GetU64(17) | ctx->GetU64(4)));
        // r3 = 0x9FFF0000 sign-extended, and OR 0xFFFF makes its low word 0x9FFFFFFF. ANDing with
        // it clears bits 29 and 30 of r5. Example: 0x60001234 becomes 0x00001234.
        ctx->SetS32(3, (-1610678272));
        ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(17)));
        ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), (ctx->GetU32(16)));
        ctx->SetU64(18, (ctx->GetU64(18) & ctx->GetU64(3)));
        ctx->SetS32(2, (ctx->GetS32(2) + 4));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96))));
        ctx->SetS32(3, (ctx->GetS32(2) + 12));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), (ctx->GetU32(18)));
        // Current moves to header + 16.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19)), (ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), (ctx->GetU32(20)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8), (ctx->GetU32(21)));
        ctx->SetU64(21, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80))));
        ctx->SetU64(20, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64))));
        ctx->SetU64(19, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetU64(18, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetU64(17, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends a header the same way as sub_0047A398, with words r7 | 0x70000000, 0, r5 and r6. It
    /// marks the header pending, so the next sub_0047A340 patches its count.
    /// </summary>
    public static void sub_0047A4A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0047A4A8u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetU64(17)));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetU64(19)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetU64(18)));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(16)));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetU64(31)));
        ctx->SetU64(31, (4695252UL));
        ctx->SetU64(16, (ctx->GetU64(7) + ctx->GetU64(0)));
        sub_0047A340(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
        ctx->SetS32(4, (1879048192));
        ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(4)));
        // Word 2 of the record names this header as pending, and current moves to header + 16
        // below.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8), (ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (ctx->GetU32(16)));
        ctx->SetS32(3, (ctx->GetS32(3) + 4));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64))));
        ctx->SetS32(2, (ctx->GetS32(3) + 12));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), (ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), (ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), (ctx->GetU32(19)));
        ctx->SetU64(19, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetU64(18, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetU64(17, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (ctx->GetU32(0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
