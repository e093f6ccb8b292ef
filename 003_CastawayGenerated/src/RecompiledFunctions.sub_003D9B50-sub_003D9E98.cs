/*
 * These functions run against an emulated register file (CpuContext) and guest RAM, using the
 * registers as the code shows: 29 is the stack pointer, 31 the return address, 4 to 7 the
 * arguments and 2 the result, and register 0 reads as zero, so adding it is a plain copy. Each
 * body opens with RuntimeDispatcher.CheckEntry; the ones that call out save the registers they
 * reuse in a stack frame and restore them before passing register 31 to OnReturn. sub_003D9C10 and
 * sub_003D9DF0 instead fall through into the function after them. sub_003D9B50 and sub_003D9B90
 * store a table address at object offset 40. sub_003D9C18, sub_003D9CD0, sub_003D9D68 and
 * sub_003D9E98 call through such a table: a signed halfword entry is added to the object pointer
 * passed in register 4, and the word after it is the call target. sub_003D9DF8 and sub_003D9E50
 * work on offsets 24, 28 and 36 of an object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the object at register 4. The words at 0, 4, 20, 28 and 32 and the bytes at 24 and
    /// 36 become zero, and the words at 8, 12 and 16 become 0x80000000. Offset 40 gets 0x004FE708,
    /// built as 0x00500000 plus the sign-extended 0xFFFFE708, which is 0x00500000 minus 0x18F8.
    /// </summary>
    public static unsafe void sub_003D9B50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, OnReturn included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003D9B50, ctx, ram)) return;
        ctx->SetS32(2, (int)0x00500000);
        ctx->SetS32(3, unchecked((int)0x80000000));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFE708));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 40), ctx->GetU32(2));
        // Register 2 is set to the object pointer, so callers get the same object back as the
        // result.
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 28), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 32), ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 24), (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 36), (byte)ctx->GetU32(0));
        // No call is made here, so register 31 still holds the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the object in register 4. It restores the table address at offset 40, then hands the
    /// words at offsets 28 and 32 each to sub_003BFF60, with a fresh sub_003BD250 result in
    /// register 4, and zeroes both fields. If bit 0 of the flags in register 5 is set, a last
    /// sub_003BD250 and sub_003BFF60 pair gets the object itself in register 5; flags 3 run it,
    /// flags 2 do not.
    /// </summary>
    public static unsafe void sub_003D9B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9B90, ctx, ram)) return;
        // This opens a 48-byte frame, since 0xFFFFFFD0 is -48. Register 31 goes at offset 0,
        // register 17 at 16 and register 16 at 32, because 17 and 16 carry the object and the
        // flags across the calls.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        ctx->SetS32(2, (int)0x00500000);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFE708));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // The functions here return by passing register 31 to OnReturn, so each call site loads it
        // with a fixed address before the call.
        ctx->SetU64(31, (ulong)(int)0x003D9BB8);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 40), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        // The old word at offset 28 goes in register 5, and the sub_003BD250 result becomes
        // register 4 for sub_003BFF60.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28))));
        ctx->SetU64(31, (ulong)(int)0x003D9BC4);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, (ulong)(int)0x003D9BCC);
        // Only bit 0 of the flags is kept for the test after the fields are cleared.
        ctx->SetU64(16, (ctx->GetU64(16) & 0x1));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32))));
        ctx->SetU64(31, (ulong)(int)0x003D9BD8);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        // Both fields are cleared only after their old values were passed on.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28), ctx->GetU32(0));
        bool t0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 32), ctx->GetU32(0));
        if (!t0)
        {
            ctx->SetU64(31, (ulong)(int)0x003D9BEC);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(int)0x003D9BF8);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
        }
        // Registers 16, 17 and 31 are reloaded from the slots they were saved in, and the 48 bytes
        // are released.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 4 at the address in register 2, then continues into sub_003D9C18 with all
    /// registers unchanged.
    /// </summary>
    public static unsafe void sub_003D9C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9C10, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        sub_003D9C18(ctx, ram);
    }

    /// <summary>
    /// Reads bytes one at a time from the object in register 4 until a zero byte and passes them to
    /// the target in register 5 through a 64-byte stack buffer. After sub_003DE730 runs with the
    /// target, each pass asks the object's table entry at offsets 24/28 for one byte (register 6 =
    /// 1) at buffer index register 17. At 63 bytes the buffer is terminated at index 63, given to
    /// sub_003DE970 and refilled from index 0. The object is returned in register 2.
    /// </summary>
    public static unsafe void sub_003D9C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9C18, ctx, ram)) return;
        // This is a 160-byte frame. Bytes 0 to 63 are the buffer, register 31 sits at 64, and
        // registers 20, 19, 18, 17 and 16 sit at 80 through 144.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFF60)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(20));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(int)0x003D9C4C);
        // The limit of 63 leaves index 63 free for the terminator in the 64-byte buffer.
        ctx->SetS32(20, (int)0x0000003F);
        sub_003DE730(ctx, ram);
        // The table pointer is read again after each indirect call, because register 3 is not
        // saved in the frame.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 40))));
        while (true)
        {
            // Register 16 is the address of buffer slot register 17, passed in register 5 as the
            // destination of one byte.
            ctx->SetS32(16, (ctx->GetS32(29) + ctx->GetS32(17)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)0x00000001);
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
            uint t2 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(int)0x003D9C94);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // The byte just requested is read back from its slot, and only whether it is zero
            // matters. The index is raised before the zero test.
            ctx->SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)))));
            bool t3 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(17, (ctx->GetS32(17) + (int)0x00000001));
            if (!t3) break;
            // Worked case: 70 bytes then a zero. Once indexes 0 to 62 are filled, register 17
            // reaches 63, the zero stored at index 63 closes a 63-byte chunk, and the index
            // restarts at 0. The last 7 bytes and the zero land at indexes 0 to 7. A zero at index
            // 62 exits before this test.
            bool t1 = ctx->GetU64(17) == ctx->GetU64(20);
            if (t1)
            {
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 63), (byte)ctx->GetU32(0));
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)0x003D9C74);
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003DE970(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 40))));
            }
            else
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 40))));
            }
        }
        // The final run, which may be empty, is flushed; the zero byte that ended the loop
        // terminates it.
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(int)0x003D9CAC);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DE970(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144))));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128))));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112))));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, (ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes object A in register 4 and object B in register 5. B's table, the word at B offset 0,
    /// gives a first node through its entry at 16/20. Walking nodes through the word at node offset
    /// 24, it sets each node's halfword at 22 to two bytes read through A's table entry at 24/28.
    /// Finally it calls B's entry at 72/76 with A in register 5 and returns A.
    /// </summary>
    public static unsafe void sub_003D9CD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9CD0, ctx, ram)) return;
        // This is an 80-byte frame. The two-byte read buffer is the frame's first bytes, below the
        // register 31 slot at 16.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFB0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
        uint t4 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)0x003D9D00);
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        // The loop stores into this node before any zero test, so the pointer returned here is
        // always used as an address.
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40))));
        while (true)
        {
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            // Register 6 = 2 asks for two bytes, written at the frame's start passed in register
            // 5.
            ctx->SetS32(6, (int)0x00000002);
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
            uint t5 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(int)0x003D9D20);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            // The two bytes are read zero-extended and stored as a halfword at node offset 22.
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 22), (ushort)ctx->GetU32(3));
            // A zero link at node offset 24 ends the walk; a chain of three nodes gets three
            // reads.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))));
            bool t6 = ctx->GetU64(16) == ctx->GetU64(0);
            if (t6) break;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40))));
        }
        // B's table is fetched again from B's first word, since registers 2 and 3 were reused in
        // the loop.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 72)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 76))));
        uint t7 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(int)0x003D9D4C);
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a 4-byte number through the table entry at 24/28 of the object in register 4 and
    /// stores a result at the address in register 5. Zero stores zero. Otherwise, if the word at
    /// object offset 0 is nonzero, the number is a 1-based index into the word array based at
    /// offset 4. If that word is zero, sub_003C6340's result is stored. The object is returned.
    /// </summary>
    public static unsafe void sub_003D9D68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9D68, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));
        // Register 6 = 4 requests four bytes, written at the frame's first word through register
        // 5.
        ctx->SetS32(6, (int)0x00000004);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 40))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
        uint t8 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)0x003D9D9C);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        bool t9 = ctx->GetU64(5) == ctx->GetU64(0);
        if (t9)
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool t10 = ctx->GetU64(2) == ctx->GetU64(0);
            // Index times 4, then minus 4, picks entry index-1. With index 3 and base 0x1000, the
            // word at 0x1008 is loaded.
            ctx->SetS32(3, (int)((ctx->GetU32(5) << (int)0x00000002)));
            if (!t10)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) - 4))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(4));
            }
            else
            {
                // This path runs when the word at object offset 0 is zero; sub_003C6340 gets the
                // object in register 4.
                ctx->SetU64(31, (ulong)(int)0x003D9DD0);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003C6340(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(2));
            }
        }
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears offset 28 of the object in register 4 and continues into sub_003D9DF8. Because offset
    /// 28 is now zero, the sub_003D9E50 call made there skips sub_003DA0A8.
    /// </summary>
    public static unsafe void sub_003D9DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9DF0, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        sub_003D9DF8(ctx, ram);
    }

    /// <summary>
    /// Sets object offset 24 to 0x004FE648 (0x00500000 minus 0x19B8) and calls sub_003D9E50 on the
    /// object. It then sets offset 24 to 0x004FE7F0 (0x00500000 minus 0x1810), and calls
    /// sub_003C0480 only when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_003D9DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9DF8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        ctx->SetS32(2, (int)0x00500000);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFE648));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(int)0x003D9E20);
        // This value is stored before the sub_003D9E50 call and replaced right after it.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 24), ctx->GetU32(2));
        sub_003D9E50(ctx, ram);
        ctx->SetS32(2, (int)0x00500000);
        // Only bit 0 of the caller's register 5 decides the sub_003C0480 call.
        ctx->SetU64(16, (ctx->GetU64(16) & 0x1));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFE7F0));
        bool t11 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 24), ctx->GetU32(2));
        if (!t11)
        {
            ctx->SetU64(31, (ulong)(int)0x003D9E3C);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When the words at offsets 36 and 28 of the object in register 4 are both nonzero, calls
    /// sub_003DA0A8 with 0x005311B0 (0x00530000 plus 0x11B0) in register 4. Offset 28 is zeroed on
    /// every path.
    /// </summary>
    public static unsafe void sub_003D9E50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9E50, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFE0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36))));
        bool t12 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!t12)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))));
            bool t13 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 5 holds the address of offset 28, not its value.
            ctx->SetS32(5, (ctx->GetS32(16) + (int)0x0000001C));
            if (!t13)
            {
                ctx->SetS32(4, (int)0x00530000);
                ctx->SetU64(31, (ulong)(int)0x003D9E84);
                ctx->SetS32(4, (ctx->GetS32(4) + (int)0x000011B0));
                sub_003DA0A8(ctx, ram);
            }
        }
        // This store comes after the call, so sub_003DA0A8 still finds the old word at offset 28.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28), ctx->GetU32(0));
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works on the inner object at offset 28 of register 4 and returns 0 if that word is zero.
    /// With register 5 nonzero, it calls the inner table entry at 24/28, passing registers 5 and 6
    /// through. With register 5 zero, it calls the entry at 40/44 with the caller's register 6 in
    /// register 5 and register 6 = 1.
    /// </summary>
    public static unsafe void sub_003D9E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9E98, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFE0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28))));
        bool t14 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        if (!t14)
        {
            bool t15 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 40))));
            if (!t15)
            {
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                uint t16 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(int)0x003D9EC8);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t16, ctx, ram);
                // Register 2 is left as the indirect call set it, so that result goes straight
                // back.
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
            }
            else
            {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)0x00000001);
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44))));
                uint t17 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(int)0x003D9EE8);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t17, ctx, ram);
                // Example: with caller register 6 = 0x41, a call result of 0 returns 0x41, while a
                // result of 5 returns 0.
                bool t18 = ctx->GetU64(2) != 0;
                if (t18) ctx->SetU64(16, ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
            }
        }
        else
        {
            // A zero inner pointer gives result 0 without any call.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
