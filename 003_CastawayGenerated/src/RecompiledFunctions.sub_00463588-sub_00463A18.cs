/*
 * Runs a block of guest routines on a CpuContext and a flat ram array. Arguments come in registers
 * 4 to 6 and results go out in register 2. Register 29 is the stack pointer, register 31 the
 * return address, and register 0 reads as zero, so adding it copies a register. Each routine first
 * asks RuntimeDispatcher.CheckEntry whether to run and otherwise ends by passing register 31 to
 * OnReturn; every routine that calls another saves register 31 in a stack frame and reloads it
 * first. Several routines use the same offsets: sub_00463588, sub_00463648 and sub_00463678 handle
 * two 24-byte entries at offsets 4 and 28 with a word at 52, and sub_004638E0, sub_00463980 and
 * sub_004639D0 handle two 68-byte records from offset 8. The rest are small helpers for flag
 * words, copying, bit counting and constant results.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Estimated function at 0x00463588
    public static unsafe void sub_00463588(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no stack frame is made and
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00463588, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16 to 20 are saved as 128-bit values and register 31 as
        // 64 bits, so every exit must reload them from these same offsets before adding 96 back.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(18));
        ctx->SetS32(3, 4849664);
        // Register 18 keeps the first argument, the object base, for the whole routine, because
        // registers 4 to 7 are reused as call arguments.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(17));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + 26208)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        // The offset 4294966532 wraps in 32-bit arithmetic, so this reads the word 764 bytes below
        // 4849664.
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 4294966532)))));
        bool hasValue = !(ctx->GetU64(4) == ctx->GetU64(0));
        // Stores the address 5242880 + 26208 into the object's first word before anything else
        // runs; a different address is written there again before sub_003E0570.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18))), ctx->GetU32(2));
        // sub_003DA858 is called only when the word just read is zero, and register 4 then carries
        // that zero as its argument.
        if(!hasValue)
        {
            ctx->SetU64(31, 0x004635cc);
            sub_003DA858(ctx, ram);
        }
        // Only bit 0 of the second argument is kept. Register 20 survives the calls below and
        // later decides whether sub_003C0480 runs.
        ctx->SetU64(20, ctx->GetU64(16) & 1);
        ctx->SetS32(17, ((int)(ctx->GetS32(18) + 4)));
        // Register 17 marks the last entry to visit; the walk is skipped only when base + 4 is
        // zero.
        bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(19, 5242880);
        if(!isNull)
        {
            ctx->SetS32(16, ((int)(ctx->GetS32(18) + 52)));
            // Base + 4 and base + 52 are 48 bytes apart, so the loop is entered whenever the outer
            // test passes.
            bool isEmpty = ctx->GetU64(17) == ctx->GetU64(16);
            ctx->SetS32(2, ((int)(ctx->GetS32(19) + -5232)));
            if(!isEmpty)
            {
                // The cursor starts at base + 28, the upper of two 24-byte entries lying between
                // offsets 4 and 52.
                ctx->SetS32(16, ((int)(ctx->GetS32(16) + -24)));
                bool more;
                // Each entry goes through sub_003BE390 and then sub_003DD0C0, walking downward.
                // Trace: base + 28 is processed and differs from base + 4, so the cursor drops to
                // base + 4. That entry is processed, matches register 17, and the loop ends after
                // two entries.
                do
                {
                    // Register 31 is set to the address after the call before each call, because
                    // the callee hands it to OnReturn.
                    ctx->SetU64(31, 0x004635f8);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BE390(ctx, ram);
                    ctx->SetU64(31, 0x00463600);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DD0C0(ctx, ram);
                    // The test uses the cursor of the entry just processed, before the decrement,
                    // so base + 4 itself is included.
                    more = !(ctx->GetU64(17) == ctx->GetU64(16));
                    ctx->SetS32(16, ((int)(ctx->GetS32(16) + -24)));
                } while(more);
            }
        }
        // Computes the second address, 5242880 - 5232, writes it into the object's first word, and
        // then passes the base to sub_003E0570.
        ctx->SetS32(2, ((int)(ctx->GetS32(19) + -5232)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00463618);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18))), ctx->GetU32(2));
        sub_003E0570(ctx, ram);
        // Register 16 is reloaded ahead of the branch so that both paths have it; the branch
        // reloads it again after sub_003C0480.
        bool flagClear = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
        // sub_003C0480 receives the base only when bit 0 of the second argument was set. It runs
        // last, after the first word has been rewritten and sub_003E0570 has run.
        if(!flagClear)
        {
            ctx->SetU64(31, 0x00463628);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
        }
        // Restores the other saved registers and the return address from the offsets they were
        // written to, then closes the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463648
    public static unsafe void sub_00463648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463648, ctx, ram)) return;
        // A small frame holds register 16 and the return address. Register 16 keeps the base
        // because register 4 is overwritten for each argument.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(31, 0x00463660);
        // Calls sub_003BE390 on the entries at base + 4 and then base + 28, the same two 24-byte
        // entries that sub_00463588 walks in the opposite order.
        ctx->SetS32(4, ((int)(ctx->GetS32(16) + 4)));
        sub_003BE390(ctx, ram);
        ctx->SetU64(31, 0x00463668);
        ctx->SetS32(4, ((int)(ctx->GetS32(16) + 28)));
        sub_003BE390(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463678
    public static unsafe void sub_00463678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463678, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, 24);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        // The word at base + 52 selects one of the two entries.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 52)))));
        // The unsigned test against 1 gives 1 only when the selector is zero. Any nonzero value
        // gives 0, including a negative one widened to 64 bits, so the selector flips between 0
        // and 1.
        ctx->SetU64(2, (ctx->GetU64(2) < 1 ? (ulong)1 : (ulong)0));
        { long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(3, (int)_p); };
        // The flipped selector is stored before the call. Its product with 24 also fills LO and
        // HI, and adding 4 gives the entry offset: a new value of 1 gives 28 and a new value of 0
        // gives 4.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 52)), ctx->GetU32(2));
        ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
        ctx->SetU64(31, 0x004636a0);
        // sub_003BE390 then runs on the entry the new selector points to.
        ctx->SetS32(4, ((int)(ctx->GetS32(4) + ctx->GetS32(3))));
        sub_003BE390(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x004636b0
    public static unsafe void sub_004636B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004636b0, ctx, ram)) return;
        // Returns the 32-bit word at the address in register 4, sign-extended into register 2.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x004636b8
    public static unsafe void sub_004636B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004636b8, ctx, ram)) return;
        // Test-and-set on the word at register 4. A zero word becomes 1 and the result is 1; a
        // nonzero word is left alone and the result is 0.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4))))));
        bool isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, 1);
        if(!isSet)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Adding register 0 to itself writes zero to the result register.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x004636d8
    public static unsafe void sub_004636D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004636d8, ctx, ram)) return;
        // Clears a set word: a nonzero word becomes zero and the result is 1, while a word already
        // zero gives 0.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4))))));
        bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Result 1 is loaded before the branch and kept on the clearing path; the other path
        // overwrites it with zero.
        ctx->SetS32(2, 1);
        if(!isClear)
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x004636f8
    public static unsafe void sub_004636F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004636f8, ctx, ram)) return;
        // Sets up a two-word pair at register 4. The first word is zeroed, the second gets the
        // address 5242880 + 26104, and the base comes back in register 2.
        ctx->SetS32(3, 5242880);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ((int)(ctx->GetS32(3) + 26104)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 4)), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463710
    public static unsafe void sub_00463710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463710, ctx, ram)) return;
        // Does nothing beyond the dispatcher check and the return; register 2 keeps whatever the
        // caller left there.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463718
    public static unsafe void sub_00463718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463718, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463720
    public static unsafe void sub_00463720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463720, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463728
    public static unsafe void sub_00463728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463728, ctx, ram)) return;
        // Returns zero in register 2 and touches nothing else.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463730
    public static unsafe void sub_00463730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463730, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463738
    public static unsafe void sub_00463738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463738, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463740
    public static unsafe void sub_00463740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463740, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463748
    public static unsafe void sub_00463748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463748, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463750
    public static unsafe void sub_00463750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463750, ctx, ram)) return;
        // Copies register 6 bytes from the source in register 5 to the destination in register 4
        // and returns the destination. A zero count returns at once with nothing copied.
        bool hasCount = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(5));
        if(!hasCount)
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        // Word copying is chosen only when destination, source and count are all multiples of 4,
        // since a low bit set in any of them shows up in the OR. Example: destination 0x100,
        // source 0x204 and count 8 give 0, so two words are copied; count 6 gives 2, so six single
        // bytes are copied.
        ctx->SetU64(2, ctx->GetU64(2) & 3);
        bool unaligned = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 3 is the moving destination cursor, so register 4 still holds the start address
        // to return.
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        if(!unaligned)
        {
            // Turns the byte count into a word count. It is at least 1 here because the count is
            // nonzero and a multiple of 4.
            ctx->SetS32(6, ((int)((uint)ctx->GetS32(6) >> 2)));
            bool moreWords;
            do
            {
                // Both loops copy forward from the lowest address and test the count only after a
                // step, so they rely on the zero-count exit above.
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5))))));
                ctx->SetS32(6, ((int)(ctx->GetS32(6) + -1)));
                ctx->SetS32(5, ((int)(ctx->GetS32(5) + 4)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3))), ctx->GetU32(2));
                moreWords = !(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
            } while(moreWords);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool moreBytes;
        do
        {
            // Each byte is zero-extended into register 2, and only its low 8 bits are written
            // back.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(5)))));
            ctx->SetS32(6, ((int)(ctx->GetS32(6) + -1)));
            ctx->SetS32(5, ((int)(ctx->GetS32(5) + 1)));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(3))), (byte)ctx->GetU32(2));
            moreBytes = !(ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + 1)));
        } while(moreBytes);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x004637c0
    public static unsafe void sub_004637C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004637c0, ctx, ram)) return;
        // Returns the index of the highest set bit of a positive value by shifting right until
        // nothing is left, with the count starting at -1. Example: 8 becomes 4, 2, 1 and then 0
        // over four steps, so the result is 3. Both 1 and 0 give 0, because the body runs once
        // before the test.
        ctx->SetS32(2, -1);
        bool moreBits;
        do
        {
            // The shift is arithmetic, keeping the sign bit of the 32-bit value.
            ctx->SetS32(4, ctx->GetS32(4) >> 1);
            moreBits = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 1)));
        } while(moreBits);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463858
    public static unsafe void sub_00463858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463858, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463860
    public static unsafe void sub_00463860(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463860, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463868
    public static unsafe void sub_00463868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463868, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463870
    public static unsafe void sub_00463870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463870, ctx, ram)) return;
        // Returns the constant 72 in register 2.
        ctx->SetS32(2, 72);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463878
    public static unsafe void sub_00463878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463878, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463880
    public static unsafe void sub_00463880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463880, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463888
    public static unsafe void sub_00463888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463888, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463890
    public static unsafe void sub_00463890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463890, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463898
    public static unsafe void sub_00463898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463898, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x004638e0
    public static unsafe void sub_004638E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004638e0, ctx, ram)) return;
        // Opens a 64-byte frame and saves registers 16, 17 and 18, which hold the base and two
        // addresses that must outlive the call to sub_0047C480.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 255 and 6 become the second and third arguments to sub_0047C480, whose first argument is
        // 5308416 - 22680.
        ctx->SetS32(5, 255);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        ctx->SetS32(6, 6);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(18));
        ctx->SetS32(17, 5308416);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetS32(18, ((int)(ctx->GetS32(17) + -22680)));
        // The object's first two words are zeroed before the call. sub_00463980 treats a zero
        // first word as a reason to skip its call.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00463918);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetU32(0));
        sub_0047C480(ctx, ram);
        // 4294944616 wraps to -22680 in 32-bit arithmetic, so this byte and the next land on the
        // start of the block just passed to sub_0047C480. After that call has run, they set its
        // first two bytes to 0 and 1.
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(17) + 4294944616)), (byte)ctx->GetU32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(18) + 1)), (byte)ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Clears the fields at 48 and 54 within each of two 68-byte records starting at base + 8:
        // record 0 gives offsets 56 and 62, record 1 gives 124 and 130. The base is returned in
        // register 2.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 56)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)), ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(16) + 62)), (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(16) + 130)), (byte)ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463950
    public static unsafe void sub_00463950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463950, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Keeps only bit 0 of the second argument. When it is set, sub_003C0480 gets the unchanged
        // first argument, the same conditional step that ends sub_00463588.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        if(!flagClear)
        {
            ctx->SetU64(31, 0x00463968);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463978
    public static unsafe void sub_00463978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463978, ctx, ram)) return;
        // Zeroes the word at register 4 and sets no result in register 2.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463980
    public static unsafe void sub_00463980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463980, ctx, ram)) return;
        // Only the low 8 bits of the second argument count as the record index, so 257 acts as 1.
        ctx->SetU64(3, ctx->GetU64(5) & 255);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The unsigned less-than-2 test, flipped by the XOR, is nonzero for any index of 2 or
        // more, and such an index skips straight to returning zero.
        ctx->SetU64(2, (ctx->GetU64(3) < 2 ? (ulong)1 : (ulong)0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if(!outOfRange)
        {
            // The object's first word gates the call: when it is zero, nothing is passed on.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6))))));
            bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if(!isClear)
            {
                // The record address is base + 8 + 68 × index, so index 0 gives base + 8 and index
                // 1 gives base + 76. It goes to sub_00417DC8 as the second argument, with 5832704
                // + 19960 as the first.
                ctx->SetS32(5, 68);
                { long _p = (long)ctx->GetS32(3) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(5, (int)_p); };
                ctx->SetS32(4, ((int)(ctx->GetS32(4) + 19960)));
                ctx->SetS32(5, ((int)(ctx->GetS32(5) + 8)));
                ctx->SetU64(31, 0x004639c0);
                ctx->SetS32(5, ((int)(ctx->GetS32(6) + ctx->GetS32(5))));
                sub_00417DC8(ctx, ram);
            }
        }
        // Every path returns zero, whether or not the call was made.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x004639d0
    public static unsafe void sub_004639D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004639d0, ctx, ram)) return;
        // Uses the same index check and record address as sub_00463980, but it does not test the
        // object's first word, and the call goes to sub_00417F28.
        ctx->SetU64(3, ctx->GetU64(5) & 255);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(2, (ctx->GetU64(3) < 2 ? (ulong)1 : (ulong)0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if(!outOfRange)
        {
            ctx->SetS32(5, 68);
            ctx->SetS32(4, 5832704);
            { long _p = (long)ctx->GetS32(3) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(5, (int)_p); };
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 19960)));
            ctx->SetS32(5, ((int)(ctx->GetS32(5) + 8)));
            ctx->SetU64(31, 0x00463a08);
            ctx->SetS32(5, ((int)(ctx->GetS32(6) + ctx->GetS32(5))));
            sub_00417F28(ctx, ram);
        }
        // No fixed result is written to register 2 before returning, unlike sub_00463980.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Estimated function at 0x00463a18
    public static unsafe void sub_00463A18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463a18, ctx, ram)) return;
        // Zeroes the word at offset 48 from register 4.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 48)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
