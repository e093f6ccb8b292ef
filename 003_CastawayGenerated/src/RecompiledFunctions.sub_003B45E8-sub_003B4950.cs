/*
 * Five routines step through multi-byte text, one sequence at a time. Four of them read an object
 * whose first word points to a buffer, with the data starting 8 bytes past that pointer. They walk
 * it by calling sub_003B5298 with a position in register 4 and an output address in register 5;
 * the word left at that address is read back and a zero ends the walk, while the value returned in
 * register 2 becomes the next position. sub_003B45E8 counts units, sub_003B4630 and sub_003B4700
 * turn unit counts and start indices into byte offsets for copy helpers, sub_003B4848 decodes
 * UTF-8-style bytes inline, and sub_003B4950 maps a byte offset from sub_003B3DA0 back to a unit
 * index. All follow MIPS conventions: register 29 is the stack pointer, 31 the return address, 4–7
 * the arguments, 2 the result, and registers from 16 up are saved on entry and restored before
 * RuntimeDispatcher.OnReturn.
 */
#pragma warning disable CS0219 // variable assigned but never used

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_003B45E8 @ 0x003B45E8
    public static void sub_003B45E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the stack adjustment,
        // so nothing in the frame is touched.
        if (RuntimeDispatcher.CheckEntry(0x003B45E8u, ctx, ram)) return;
        // Opens a 48-byte frame; register 16 is kept at sp+32 and the return address at sp+16, and
        // both are read back from those same slots before the frame is released, so these offsets
        // must match the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Register 16 is the unit counter; adding the MIPS zero register to itself is how these
        // functions clear a register, and adding it to another register is a plain copy.
        ctx->SetU64(16, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        // Register 4 holds an object address; its first word is a pointer, and the walk begins 8
        // bytes past it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
        while (true)
        {
            // Each pass hands sub_003B5298 the current position in register 4 and the stack top in
            // register 5 as the place to store its output word.
            ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)))));
            // Register 31 gets the address just after the call site, the value a MIPS jal would
            // leave there.
            ctx->SetU64(31, 0x003b460cu);
            ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(29) + ((ulong)ctx->GetU64(0)))));
            RecompiledFunctions.sub_003B5298(ctx, ram);
            // The word stored at sp is the only stop test and the loop has no upper bound, so the
            // data must contain a zero unit; the zero is not counted, so units A, B, then a zero
            // give 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0)) break;
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
        }
        // The count is returned in register 2.
        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(16) + ((ulong)ctx->GetU64(0)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // sub_003B4630 @ 0x003B4630
    public static void sub_003B4630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B4630u, ctx, ram)) return;
        // Takes a prefix: register 4 is a destination, register 5 the source object and register 6
        // a unit count n. The 112-byte frame holds registers 16–20 from sp+96 down to sp+32 and
        // the return address at sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Register 2 is loaded with -1 so that the comparison a few lines below yields 1 exactly
        // when n ≥ 0.
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(((ulong)ctx->GetU64(6) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(17) ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetU64(18, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(20, (ulong)(((ulong)ctx->GetU64(5) + ((ulong)ctx->GetU64(0)))));
        // A negative n is replaced by zero, so n = -3 behaves like n = 0.
        if ((ulong)ctx->GetU64(2) == 0UL)
        {
            ctx->SetU64(17, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20))));
        // Register 19 keeps the data start so a byte length can be taken after the walk.
        ctx->SetS32(19, (int)(ctx->GetS32(3) + 8));
        ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)))));
        bool reachedTerminator = false;
        // With n ≤ 0 the loop is skipped and register 4 still holds the data start, which gives a
        // byte length of 0 and the sub_003B40C0 call rather than the shared-value path.
        if (ctx->GetS64(17) > 0L)
        {
            while (true)
            {
                ctx->SetU64(31, 0x003b4680u);
                ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(29) + ((ulong)ctx->GetU64(0)))));
                RecompiledFunctions.sub_003B5298(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                // The position is advanced before the stop test, so after n full passes register 4
                // points just past the n-th unit.
                ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)))));
                if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                {
                    reachedTerminator = true;
                    break;
                }
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL);
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) break;
            }
        }
        // Register 2 ends as zero when the terminator came before n units were walked, and
        // otherwise as the position after n units; if three walked units take 1, 2 and 1 bytes, it
        // is the data start plus 4.
        if (reachedTerminator)
        {
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        }
        else
        {
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
        }
        // Byte length of the prefix (4 in the example above); only the sub_003B40C0 call uses it.
        ctx->SetS32(6, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
        {
            // The address 0x4A0000 - 2520 is stored into the destination word, and the 16-bit
            // value at that same address is then incremented; 0xFFFFF628 is -2520 as a 32-bit
            // value, so both name one location.
            ctx->SetS32(4, (int)0x_004A_0000);
            ctx->SetS32(3, (int)(ctx->GetS32(4) + -2520));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), (uint)(ctx->GetU32(3)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0xFFFFF628)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 0xFFFFF628), ((ushort)ctx->GetU32(2)));
        }
        else
        {
            // sub_003B40C0 receives the destination in register 4, the source object in register 5
            // and the byte length in register 6.
            ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(20) + ((ulong)ctx->GetU64(0)))));
            ctx->SetU64(31, 0x003b46d8u);
            ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(18) + ((ulong)ctx->GetU64(0)))));
            RecompiledFunctions.sub_003B40C0(ctx, ram);
        }
        // The destination address is returned in register 2 on both paths.
        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(18) + ((ulong)ctx->GetU64(0)))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // sub_003B4700 @ 0x003B4700
    public static void sub_003B4700(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B4700u, ctx, ram)) return;
        // Takes a substring: register 4 is the destination, 5 the source object, 6 a start unit
        // index and 7 a unit count. The 128-byte frame holds registers 16–21 and the return
        // address at sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(((ulong)ctx->GetU64(6) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(((ulong)ctx->GetU64(7) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        ctx->SetU64(19, (ulong)(((ulong)ctx->GetU64(5) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetU64(21, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // A negative start is subtracted from the count and then clamped to 0, so start -2 with
        // count 5 becomes start 0 with count 7.
        if (ctx->GetS64(17) < 0L)
        {
            ctx->SetS32(18, (int)(ctx->GetS32(18) - ctx->GetS32(17)));
            ctx->SetU64(17, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        }
        bool startFound = false;
        // A count of zero or less leaves startFound false and goes straight to the shared-value
        // path.
        if (ctx->GetS64(18) > 0L)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
            ctx->SetU64(16, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
            ctx->SetS32(20, (int)(ctx->GetS32(2) + 8));
            ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(20) + ((ulong)ctx->GetU64(0)))));
            bool reachedTerminator = false;
            // This first walk skips start units from the data start; a start of 0 skips the loop
            // and leaves register 4 at the data start.
            if (ctx->GetS64(17) > 0L)
            {
                while (true)
                {
                    ctx->SetU64(31, 0x003b4770u);
                    ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(29) + ((ulong)ctx->GetU64(0)))));
                    RecompiledFunctions.sub_003B5298(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)))));
                    if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                    {
                        reachedTerminator = true;
                        break;
                    }
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL);
                    if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) break;
                }
            }
            // Register 17 now holds the start position, or zero if the terminator came before
            // start units were skipped.
            if (reachedTerminator)
            {
                ctx->SetU64(17, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
            }
            else
            {
                ctx->SetU64(17, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
            }
            // Register 20 changes from the data start to the byte offset of the start position,
            // the value later passed in register 6.
            ctx->SetS32(20, (int)(ctx->GetS32(17) - ctx->GetS32(20)));
            startFound = (ulong)ctx->GetU64(17) != (ulong)ctx->GetU64(0);
        }
        if (!startFound)
        {
            // Same shared-value path as in sub_003B4630, storing into the destination held in
            // register 21.
            ctx->SetS32(4, (int)0x_004A_0000);
            ctx->SetS32(3, (int)(ctx->GetS32(4) + -2520));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21)), (uint)(ctx->GetU32(3)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0xFFFFF628)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 0xFFFFF628), ((ushort)ctx->GetU32(2)));
        }
        else
        {
            // The second walk counts up to count units from the start position and stores each
            // output word at sp+4 instead of sp.
            ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(17) + ((ulong)ctx->GetU64(0)))));
            ctx->SetU64(16, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
            bool reachedTerminator = false;
            if (ctx->GetS64(18) > 0L)
            {
                while (true)
                {
                    ctx->SetU64(31, 0x003b47d0u);
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 4));
                    RecompiledFunctions.sub_003B5298(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                    ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)))));
                    if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                    {
                        reachedTerminator = true;
                        break;
                    }
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                    if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) break;
                }
            }
            // A terminator here means the span runs to the end of the data, so register 2 is zero;
            // otherwise it is the position after count units.
            if (reachedTerminator)
            {
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
            }
            else
            {
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
            }
            // Byte length of the span, e.g. a start position at byte 4 and an end at byte 9 gives
            // 5; only sub_003B4190 receives it as a length.
            ctx->SetS32(7, (int)(ctx->GetS32(2) - ctx->GetS32(17)));
            if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
            {
                // Span reached the terminator: sub_003B40C0 gets the destination, the source
                // object and the start byte offset in registers 4, 5 and 6.
                ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)))));
                ctx->SetU64(6, (ulong)(((ulong)ctx->GetU64(20) + ((ulong)ctx->GetU64(0)))));
                ctx->SetU64(31, 0x003b4808u);
                ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(21) + ((ulong)ctx->GetU64(0)))));
                RecompiledFunctions.sub_003B40C0(ctx, ram);
            }
            else
            {
                // Span ended inside the data: sub_003B4190 gets the same three registers plus the
                // span's byte length in register 7.
                ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)))));
                ctx->SetU64(6, (ulong)(((ulong)ctx->GetU64(20) + ((ulong)ctx->GetU64(0)))));
                ctx->SetU64(31, 0x003b4820u);
                ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(21) + ((ulong)ctx->GetU64(0)))));
                RecompiledFunctions.sub_003B4190(ctx, ram);
            }
        }
        // The destination address is returned.
        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(21) + ((ulong)ctx->GetU64(0)))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // sub_003B4848 @ 0x003B4848
    public static void sub_003B4848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B4848u, ctx, ram)) return;
        // Decodes up to n UTF-8-style sequences from the bytes at register 5, with n in register 6
        // and a destination in register 4, then passes the destination, the source and the number
        // of bytes consumed to sub_003B3BE8. The 32-byte frame holds the return address at sp+16
        // and a scratch word at sp.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(10, (ulong)(((ulong)ctx->GetU64(6) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(12, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
        // Register 6 becomes the read cursor; register 5 keeps the source start so the bytes
        // consumed can be taken at the end, and register 9 counts decoded sequences.
        ctx->SetU64(6, (ulong)(((ulong)ctx->GetU64(5) + ((ulong)ctx->GetU64(0)))));
        ctx->SetU64(9, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        if (ctx->GetS64(10) > 0L)
        {
            ctx->SetU64(11, (ulong)(((ulong)ctx->GetU64(29) + ((ulong)ctx->GetU64(0)))));
            // 192 (0xC0) and 224 (0xE0) are the lead-byte patterns for two- and three-byte
            // sequences, compared after masking with 0xE0 and 0xF0.
            ctx->SetS32(14, (int)192);
            ctx->SetS32(13, (int)224);
            // The byte is loaded sign-extended so a set high bit shows as a negative value; it is
            // reloaded zero-extended for the bit arithmetic.
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6)))));
            while (true)
            {
                bool isMultiByte = ctx->GetS64(2) < 0L;
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6))));
                if (!isMultiByte)
                {
                    // Bytes below 0x80 are their own value and advance the cursor by one.
                    ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                }
                else
                {
                    ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4)) & 224UL));
                    bool isTwoByte = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(14);
                    ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4)) & 240UL));
                    if (isTwoByte)
                    {
                        // Lead 110xxxxx: five bits from the lead and six from the next byte, so C3
                        // A9 gives (3 << 6) | 0x29 = 0xE9 and the cursor moves by two.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6) + 1)));
                        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4)) & 31UL));
                        ctx->SetS32(7, (int)(ctx->GetU32(2) << 6));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 2));
                        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(3)) & 63UL));
                        ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(7)) | ((ulong)ctx->GetU64(2))));
                    }
                    else
                    {
                        bool isThreeByte = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(13);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6) + 1)));
                        if (isThreeByte)
                        {
                            // Lead 1110xxxx: 4 + 6 + 6 bits, so E2 82 AC gives (2 << 12) | (2 <<
                            // 6) | 0x2C = 0x20AC.
                            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4)) & 15UL));
                            ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6) + 2)));
                            ctx->SetS32(7, (int)(ctx->GetU32(2) << 12));
                            ctx->SetU64(3, (ulong)(((ulong)ctx->GetU64(3)) & 63UL));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 3));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 6));
                            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(8)) & 63UL));
                            ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(7)) | ((ulong)ctx->GetU64(3))));
                            ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(7)) | ((ulong)ctx->GetU64(2))));
                        }
                        else
                        {
                            // Every other byte with the high bit set is read as a four-byte lead:
                            // three bits from it and six from each of the next three bytes. For
                            // example, F0 9F 98 80 gives 0x1F000 | 0x600 | 0 = 0x1F600.
                            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4)) & 7UL));
                            ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6) + 2)));
                            ctx->SetS32(7, (int)(ctx->GetU32(2) << 18));
                            ctx->SetU64(3, (ulong)(((ulong)ctx->GetU64(3)) & 63UL));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6) + 3)));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 12));
                            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(8)) & 63UL));
                            ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(7)) | ((ulong)ctx->GetU64(3))));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 6));
                            ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(7)) | ((ulong)ctx->GetU64(2))));
                            ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(4)) & 63UL));
                            ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(7)) | ((ulong)ctx->GetU64(4))));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                        }
                    }
                }
                // Each decoded value goes to the scratch word at sp and is read straight back, so
                // a decoded zero ends the loop.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11)), (uint)(ctx->GetU32(7)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                bool reachedTerminator = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                // The counter is bumped before the terminator break and the cursor has already
                // passed the zero. For example, 41 42 00 with n = 5 stops after three sequences
                // with 3 bytes consumed.
                ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                if (reachedTerminator) break;
                // Otherwise the loop stops once n sequences have been decoded.
                ctx->SetU64(2, ctx->GetS64(9) < ctx->GetS64(10) ? 1UL : 0UL);
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6)))));
            }
        }
        ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(12) + ((ulong)ctx->GetU64(0)))));
        ctx->SetU64(31, 0x003b4940u);
        // Bytes consumed is the cursor minus the source start, or 0 when n ≤ 0.
        ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
        // Register 2 is not set after this call, so whatever sub_003B3BE8 leaves there is this
        // function's result.
        RecompiledFunctions.sub_003B3BE8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // sub_003B4950 @ 0x003B4950
    public static void sub_003B4950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B4950u, ctx, ram)) return;
        // Converts the byte offset returned by sub_003B3DA0 into a unit index. Register 4 is the
        // object, 5 is passed on unchanged as sub_003B3DA0's second argument, and 6 is a unit
        // count n; -1 comes back when the data ends before n units or sub_003B3DA0 returns a
        // negative value.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(((ulong)ctx->GetU64(6) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(20, (ulong)(((ulong)ctx->GetU64(5) + ((ulong)ctx->GetU64(0)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
        ctx->SetS32(18, (int)(ctx->GetS32(2) + 8));
        ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(18) + ((ulong)ctx->GetU64(0)))));
        bool reachedTerminator = false;
        // Walks n units from the data start with no clamp on n; n ≤ 0 skips the loop and leaves
        // the data start in register 4.
        if (ctx->GetS64(17) > 0L)
        {
            while (true)
            {
                ctx->SetU64(31, 0x003b4998u);
                ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(29) + ((ulong)ctx->GetU64(0)))));
                RecompiledFunctions.sub_003B5298(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)))));
                if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                {
                    reachedTerminator = true;
                    break;
                }
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL);
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) break;
            }
        }
        if (reachedTerminator)
        {
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)))));
        }
        else
        {
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
        }
        // Register 16 is the byte offset of unit n, passed to sub_003B3DA0 in register 6 and
        // reused as the running byte position.
        ctx->SetS32(16, (int)(ctx->GetS32(2) - ctx->GetS32(18)));
        // The data ended before n units: return -1.
        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)))));
            ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(20) + ((ulong)ctx->GetU64(0)))));
            ctx->SetU64(31, 0x003b49e0u);
            ctx->SetU64(6, (ulong)(((ulong)ctx->GetU64(16) + ((ulong)ctx->GetU64(0)))));
            // sub_003B3DA0 gets the object, register 5's original value and the byte offset; its
            // result is treated as a byte offset, and a negative result is mapped to -1.
            RecompiledFunctions.sub_003B3DA0(ctx, ram);
            ctx->SetU64(7, (ulong)(((ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)))));
            ctx->SetU64(6, (ulong)(((ulong)ctx->GetU64(16) + ((ulong)ctx->GetU64(0)))));
            if (ctx->GetS64(7) < 0L)
            {
                ctx->SetS32(2, -1);
            }
            else
            {
                // Register 4 starts the unit index at n, and register 5 points at the byte at
                // offset register 16 within the data.
                ctx->SetU64(4, (ulong)(((ulong)ctx->GetU64(17) + ((ulong)ctx->GetU64(0)))));
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(7) ? 1UL : 0UL);
                bool hasMore = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
                ctx->SetS32(5, (int)(ctx->GetS32(18) + ctx->GetS32(16)));
                // If the result equals the start offset, no stepping happens and n itself is
                // returned.
                if (hasMore)
                {
                    ctx->SetS32(9, (int)192);
                    ctx->SetS32(8, (int)3);
                    while (true)
                    {
                        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5)))));
                        bool isMultiByte = ctx->GetS64(2) < 0L;
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5))));
                        if (!isMultiByte)
                        {
                            // Step lengths come from the lead byte alone: 1 below 0x80, 2 for
                            // 110xxxxx, 3 for 1110xxxx and 4 for any other byte with the high bit
                            // set; the following bytes are never read.
                            ctx->SetS32(3, 1);
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(3)) & 224UL));
                            bool isTwoByte = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(9);
                            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(3)) & 240UL));
                            if (isTwoByte)
                            {
                                ctx->SetS32(3, 2);
                            }
                            else
                            {
                                ctx->SetS32(3, 4);
                                // Register 2 holds lead & 0xF0 here, so the XOR with 0xE0 is zero
                                // exactly for 1110xxxx leads, which switch the step from 4 to the
                                // 3 kept in register 8.
                                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2)) ^ 224UL));
                                if ((ulong)ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(3, (ulong)ctx->GetU64(8));
                                }
                            }
                        }
                        // Both the byte position and the pointer advance by the step, and the
                        // index rises by one per sequence.
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(7) ? 1UL : 0UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                        // The test is position < result after the step, so a sequence that
                        // straddles the result still counts; e.g. n = 2 at offset 3 with result 5
                        // over two one-byte units returns 4.
                        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) break;
                    }
                }
                // The unit index is the result.
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

}
