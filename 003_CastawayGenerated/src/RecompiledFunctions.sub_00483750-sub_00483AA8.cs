/*
 * Drives a guest CPU held in a CpuContext: numbered registers are read and written through typed
 * getters and setters, and guest memory in ram is reached through Ps2Memory. Register 29 acts as
 * the stack pointer, 31 holds the return address and is set before each nested call, 4 to 7 carry
 * arguments, and 2 carries the result back. Register 0 is used as a zero source, so adding it is a
 * plain copy. sub_004838C8 sets up a control block at 5963776 + 976 and a packet buffer.
 * sub_00483750 later fills and submits that buffer, and the three byte-output routines and the
 * double-to-integer routine stand alone.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00483750 at 0x483750
    public static void sub_00483750(CpuContext* ctx, byte* ram)
    {
        // Copies up to register 5 bytes from register 4 into the packet buffer, inserting a 13
        // before each 10, and submits it with the handle at base+0. It returns the source bytes
        // consumed, or -1 if the busy word at base+12 is already set or the submit fails.
        if (RuntimeDispatcher.CheckEntry(0x00483750, ctx, ram)) return;
        // Opens a 128-byte frame and saves registers 16 to 22 and 31, which the body uses for
        // values that must survive the nested calls.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(20));
        ctx->SetS32(21, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        // Register 19 is the control block base, the same address sub_004838C8 fills in.
        ctx->SetS32(19, ctx->GetS32(21) + 976);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        // Register 18 is the remaining source length and register 16 the source cursor; registers
        // 17 (output count) and 20 (consumed count) start at zero.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(22));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(12)));
        bool branchCond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The result is set to -1 before the test takes effect, so a nonzero busy word returns -1
        // at once without touching the block.
        ctx->SetS32(2, -1);
        if (!branchCond0)
        {
            ctx->SetU64(31, 0x004837A0UL);
            sub_004894F0(ctx, ram);
            // The result of sub_004894F0 is kept in register 22. Every exit after this point calls
            // sub_00489540 only when it is nonzero.
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 536870912);
            ctx->SetS32(2, 5963776);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) + 1024);
            // Marks the block busy (base+12 = 1) and records the buffer address (the 1024 offset
            // OR 536870912) at base+16, the same value sub_004838C8 stores there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)(12), ctx->GetU32(3));
            ctx->SetU64(6, ctx->GetU64(2) | ctx->GetU64(4));
            ctx->SetS32(8, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)(16), ctx->GetU32(6));
            ctx->SetS32(7, 10);
            ctx->SetS32(5, 13);
            // Payload bytes go after a 12-byte header, which is why 12 is added to the count
            // later.
            ctx->SetS32(4, ctx->GetS32(6) + 12);
            while (true)
            {
                // The counter is decremented before the test against -1, so a length of 0 copies
                // nothing and a length of 3 copies three source bytes.
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                if (ctx->GetU64(18) == ctx->GetU64(8))
                {
                    ctx->SetS32(16, ctx->GetS32(21) + 976);
                    goto L_00483988;
                }
                // The signed read is used for the comparison with 10 and the unsigned read for the
                // byte actually stored; both give the same low byte.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(0)));
                bool branchCond1 = !(ctx->GetU64(2) == ctx->GetU64(7));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(0)));
                if (!branchCond1)
                {
                    // A 13 is written ahead of the 10 and counts toward the 256-byte cap. If that
                    // cap is hit here, the loop exits without writing the 10 or advancing the
                    // source. For example, with 255 bytes already out, only the 13 is added.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)(0), (byte)ctx->GetU32(5));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetU64(2, ctx->GetS64(17) < (long)256 ? 1UL : 0UL);
                    bool branchCond2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    if (branchCond2)
                    {
                        goto L_00483960;
                    }
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(0)));
                }
                // Stores the byte and advances the output count, the source, the cursor and the
                // consumed count together. Copying stops once the output count reaches 256.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)(0), (byte)ctx->GetU32(3));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetU64(2, ctx->GetS64(17) < (long)256 ? 1UL : 0UL);
                bool branchCond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                if (!branchCond3)
                {
                    break;
                }
            }
            // Both loop exits land here or just below with register 16 repointed from the source
            // to the control block base.
            L_00483960:
            ctx->SetS32(16, ctx->GetS32(21) + 976);
            L_00483988:
            ctx->SetS32(2, ctx->GetS32(17) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(4), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(4)));
            // The byte at buffer+7 (set to 72 by sub_004838C8) and the handle from base+0 become
            // the arguments to sub_0048ACB0.
            ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + (uint)(7)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(976)));
            ctx->SetU64(31, 0x0048383CUL);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + (uint)(0), (ushort)ctx->GetU32(3));
            sub_0048ACB0(ctx, ram);
            // A negative status clears the busy word and returns -1, calling sub_00489540 first
            // only if register 22 is nonzero.
            if (ctx->GetS64(2) < (long)0)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(12), ctx->GetU32(0));
                bool branchCond4 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (branchCond4)
                {
                    goto L_00483B50;
                }
                ctx->SetU64(31, 0x00483858UL);
                sub_00489540(ctx, ram);
                const bool switchCond0 = true;
                ctx->SetS32(2, -1);
                if (switchCond0)
                {
                    goto L_00483B50;
                }
            }
            // Spins, calling sub_0048ACE0 with the handle each pass, until the busy word reads
            // zero. Nothing in this function clears it on this path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(12)));
            bool branchCond5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            if (!branchCond5)
            {
                while (true)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(976)));
                    ctx->SetU64(31, 0x0048387CUL);
                    sub_0048ACE0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(12)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                }
            }
            bool branchCond6 = ctx->GetU64(22) == ctx->GetU64(0);
            // The success result is the number of source bytes consumed. It is set again after
            // sub_00489540 because that call may overwrite register 2.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            if (!branchCond6)
            {
                ctx->SetU64(31, 0x00483898UL);
                sub_00489540(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            }
        }
        // Shared exit: restores the saved registers, pops the 128-byte frame and returns through
        // the restored address.
        L_00483B50:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(112)));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(96)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(80)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(64)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_004838C8 at 0x4838C8
    public static void sub_004838C8(CpuContext* ctx, byte* ram)
    {
        // Opens the channel used by sub_00483750. It returns 1 on success, or 0 when sub_0048AC60
        // yields a negative handle.
        if (RuntimeDispatcher.CheckEntry(0x004838C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(31, 0x004838E4UL);
        ctx->SetS32(16, 5963776);
        // sub_004827E0 is called with a zero argument before the handle is requested.
        sub_004827E0(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 976);
        ctx->SetS32(6, 4718592);
        ctx->SetS32(4, 528);
        ctx->SetS32(6, ctx->GetS32(6) + 13752);
        ctx->SetU64(31, 0x004838FCUL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // The handle comes from sub_0048AC60 with arguments 528, the block base and 4718592 +
        // 13752, and is stored at base+0.
        sub_0048AC60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(976), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(976)));
        // A negative handle returns 0 and leaves the rest of the block unset.
        bool branchCond0 = ctx->GetS64(2) >= (long)0;
        ctx->SetS32(4, 5963776);
        if (!branchCond0)
        {
            const bool switchCond0 = true;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (switchCond0)
            {
                goto L_00483A60;
            }
        }
        ctx->SetS32(2, 5963776);
        // Clears the busy word and offsets 4 and 8, and stores two buffer addresses, each OR'd
        // with 536870912: offset 1344 goes to base+20 and offset 1024 to base+16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(12), ctx->GetU32(0));
        ctx->SetS32(3, 536870912);
        ctx->SetS32(4, ctx->GetS32(4) + 1344);
        ctx->SetS32(2, ctx->GetS32(2) + 1024);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(4), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(20), ctx->GetU32(4));
        ctx->SetS32(6, 528);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(16), ctx->GetU32(2));
        ctx->SetS32(5, 69);
        ctx->SetS32(3, 72);
        ctx->SetS32(4, 256);
        // Writes the fixed header fields into the buffer at base+16. Byte 7 here is what
        // sub_00483750 later passes to sub_0048ACB0.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + (uint)(4), (ushort)ctx->GetU32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)(6), (byte)ctx->GetU32(5));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)(7), (byte)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(8), ctx->GetU32(0));
        ctx->SetU64(31, 0x00483968UL);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + (uint)(2), (ushort)ctx->GetU32(0));
        // sub_00483548 is called with 256 in register 4, and its result is kept at base+24 before
        // 1 is returned.
        sub_00483548(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(24), ctx->GetU32(2));
        ctx->SetS32(2, 1);
        L_00483A60:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_00483988 at 0x483988
    public static void sub_00483988(CpuContext* ctx, byte* ram)
    {
        // Writes the low byte of register 4 to a device word and returns that value in register 2.
        if (RuntimeDispatcher.CheckEntry(0x00483988, ctx, ram)) return;
        ctx->SetS32(3, 268435456);
        ctx->SetU64(3, ctx->GetU64(3) | 61744UL);
        while (true)
        {
            // Busy-waits until bit 15 (32768) of the word at 268435456 OR 61744 is clear. Nothing
            // bounds this loop, so it hangs if the bit never clears.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(0)));
            ctx->SetU64(2, ctx->GetU64(2) & 32768UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
        }
        ctx->SetS32(3, 268435456);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) | 61824UL);
        // Only the low 8 bits are written, to the word at 268435456 OR 61824.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + (uint)(0), (byte)ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_004839C0 at 0x4839C0
    public static void sub_004839C0(CpuContext* ctx, byte* ram)
    {
        // Appends the byte in register 4 to a line buffer at 5963776 + 1664, with the fill count
        // kept at 4849664 + 21460, and passes the buffer to sub_0048AD90 when it fills or a 10
        // arrives.
        if (RuntimeDispatcher.CheckEntry(0x004839C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(21460)));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // A count of 126 or more means the buffer is full: it is reset to zero, a 0 is written at
        // offset 127, the buffer is handed to sub_0048AD90, and the count is reread, now 0.
        ctx->SetU64(2, ctx->GetS64(5) < (long)126 ? 1UL : 0UL);
        bool branchCond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        if (!branchCond0)
        {
            ctx->SetS32(18, 5963776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(21460), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(18) + 1664);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00483A00UL);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)(127), (byte)ctx->GetU32(0));
            sub_0048AD90(ctx, ram);
            const bool switchCond0 = true;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(21460)));
            if (switchCond0)
            {
                goto L_00483A24;
            }
        }
        ctx->SetS32(18, 5963776);
        L_00483A24:
        ctx->SetS32(2, 10);
        bool branchCond1 = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(18) + 1664);
        if (!branchCond1)
        {
            ctx->SetS32(4, ctx->GetS32(18) + 1664);
            // On a 10 the count is reset, the byte is stored at the current position and followed
            // by a 0 terminator. Registers and the frame are restored before calling sub_0048AD90,
            // so that routine returns straight to this function's caller.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(21460), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(48)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)(0), (byte)ctx->GetU32(16));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(32)));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + (uint)(1), (byte)ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            sub_0048AD90(ctx, ram);
            return;
        }
        // For any other byte the count is advanced and the byte is stored at the old position. For
        // example, with count 3 the byte lands at offset 3 and the count becomes 4.
        ctx->SetS32(3, ctx->GetS32(5) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(21460), ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)(0), (byte)ctx->GetU32(16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_00483A70 at 0x483A70
    public static void sub_00483A70(CpuContext* ctx, byte* ram)
    {
        // Sends a byte through sub_00483988, sending 13 first when the byte is 10.
        if (RuntimeDispatcher.CheckEntry(0x00483A70, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 10);
        bool branchCond0 = !(ctx->GetU64(4) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branchCond0)
        {
            // The first call sends 13 with the saved return address. The frame is then popped and
            // 10 is sent as a final call that returns to this function's caller.
            ctx->SetU64(31, 0x00483A88UL);
            ctx->SetS32(4, 13);
            sub_00483988(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));
            ctx->SetS32(4, 10);
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            sub_00483988(ctx, ram);
        }
        else
        {
            // Any other byte is passed on unchanged as a final call with the frame already popped.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            sub_00483988(ctx, ram);
        }
    }

    // Function: sub_00483AA8 at 0x483AA8
    public static void sub_00483AA8(CpuContext* ctx, byte* ram)
    {
        // Converts the 64-bit IEEE-754 double bits in register 4 to a 32-bit integer. The sign bit
        // is dropped, so negative inputs convert by magnitude.
        if (RuntimeDispatcher.CheckEntry(0x00483AA8, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // Shifting left 1 and then right 53 isolates the 11-bit exponent field. Subtracting 1075
        // (bias 1023 plus 52 fraction bits) gives the power of two that scales the integer
        // mantissa.
        ctx->SetU64(2, ctx->GetU64(5) << 1);
        ctx->SetU64(6, ctx->GetU64(2) >> 53);
        ctx->SetS64(6, ctx->GetS64(6) - (long)1075);
        ctx->SetU64(2, ctx->GetS64(6) < (long)-53 ? 1UL : 0UL);
        bool branchCond0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(6) < (long)13 ? 1UL : 0UL);
        if (!branchCond0)
        {
            // A scale below -53 returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        bool branchCond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(5) << 12);
        if (!branchCond1)
        {
            // A scale of 13 or more returns 9999.
            ctx->SetS32(2, 9999);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // 32768 shifted left by 37 is 2 to the 52, the implicit leading bit, OR'd onto the 52
        // fraction bits recovered by shifting left then right by 12.
        ctx->SetU64(3, ctx->GetU64(0) | 32768UL);
        ctx->SetU64(3, ctx->GetU64(3) << 37);
        ctx->SetU64(5, ctx->GetU64(2) >> 12);
        bool branchCond2 = ctx->GetS64(6) >= (long)0;
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
        if (!branchCond2)
        {
            // A negative scale shifts right, stopping two bits early so the last two bits can
            // decide rounding. The value is rounded up only when both bits are set. For example,
            // 2.75 gives mantissa 11 after a 49-bit shift, so the result is 11 >> 2 + 1 = 3, while
            // 2.5 gives 10 and returns 2.
            ctx->SetU64(6, ctx->GetU64(0) - ctx->GetU64(6));
            ctx->SetS32(2, 3);
            ctx->SetS64(3, ctx->GetS64(6) - (long)2);
            ctx->SetU64(3, ctx->GetU64(3) << 32);
            ctx->SetS64(3, ctx->GetS64(3) >> 32);
            ctx->SetU64(5, ctx->GetU64(5) >> ((int)ctx->GetU32(3) & 63));
            ctx->SetU64(4, ctx->GetU64(5) & 3UL);
            if (ctx->GetU64(4) == ctx->GetU64(2))
            {
                ctx->SetU64(2, ctx->GetU64(5) >> 2);
                const bool switchCond0 = true;
                ctx->SetS64(5, ctx->GetS64(2) + (long)1);
                if (switchCond0)
                {
                    goto L_00483BE0;
                }
            }
            ctx->SetU64(5, ctx->GetU64(5) >> 2);
            goto L_00483BE0;
        }
        // A scale from 0 to 12 shifts the mantissa left by that amount.
        ctx->SetU64(2, ctx->GetU64(6) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        ctx->SetU64(5, ctx->GetU64(5) << ((int)ctx->GetU32(2) & 63));
        L_00483BE0:
        ctx->SetU64(2, ctx->GetU64(5) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
