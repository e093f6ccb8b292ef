/*
 * Two routines that run guest code over a CPU register context and a flat memory buffer. Register
 * 29 serves as the stack pointer, register 31 as the return address and register 0 as a constant
 * zero. Both routines save registers 16–22 and 31 in a 128-byte frame and restore them before
 * passing register 31 to RuntimeDispatcher.OnReturn. Both dispatch through per-object tables: the
 * word at an object's offset 8 points to a table where a signed 16-bit entry is added to the
 * object address to form the first argument, and the word after it is the call target.
 * sub_003AF548 empties and rebases a word array, and sub_003AF620 initializes the object passed in
 * register 4 and returns it in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Walks a word array whose base is stored at 4849664-2588 and whose count is stored at
    /// 4849664-2584. It swaps each element for a value read from a fixed address and calls a table
    /// entry on the old element. It then makes register 4 the new base and stores a recomputed
    /// count.
    /// </summary>
    public static unsafe void sub_003AF548(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is built and
        // OnReturn is not reached from here.
        if (RuntimeDispatcher.CheckEntry(0x003AF548u, ctx, ram)) return;
        // Opens a 128-byte frame: the saved registers go at offsets 16 through 112 and register 31
        // goes at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        // Register 16 is the loop index and starts at zero.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // Adding 4294964712 as a uint wraps to a subtraction of 2584, so the count is read from
        // 4849664-2584 = 4847080.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294964712)));
        // Register 19 keeps the incoming argument until the end, where it becomes the new array
        // base.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // The comparison is signed, so a zero or negative count skips the loop.
        if (ctx->GetS64(3) > 0)
        {
            ctx->SetS32(22, 5439488);
            ctx->SetS32(21, 5177344);
            ctx->SetS32(20, 5177344);
            // The offset 4294964708 wraps to -2588, which is the word holding the array base
            // pointer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294964708)));
            do
            {
                // Converts the index to a byte offset, so index 3 gives base+12.
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                // The offset wraps to -21524 from 5439488. This value replaces every element in
                // turn.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4294945772)));
                ctx->SetS32(5, ctx->GetS32(21) + 23144);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(6, ctx->GetS32(20) + 23208);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                ctx->SetS32(7, 206);
                // The slot is overwritten before the old element's entry runs, so the callee no
                // longer sees itself in the array.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(4));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // Old element dispatch uses table offsets 16 and 20, with registers 5–7 as extra
                // arguments; register 7 is 206.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x003AF5D0ul);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // The count and base are re-read after every call, so a callee that changes them
                // alters how many iterations remain.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964712)));
                // Signed less-than test. The loop ends once the incremented index reaches the
                // current count.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294964708)));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294964708)));
        // The incoming argument replaces the array base.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4294964708), ctx->GetU32(19));
        // The new count is (old base − argument) >> 2, using an arithmetic shift. For example, an
        // old base of 4096 and an argument of 4080 give 16 >> 2 = 4.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
        // Saved registers are reloaded from the same frame offsets they were stored at.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964712), ctx->GetU32(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initializes the object in register 4, keeping it in register 18. The remaining inputs are
    /// the optional object in register 6, the word pointer in register 7 and the flag-like value in
    /// register 8. It links these to objects read from fixed addresses and returns the object in
    /// register 2.
    /// </summary>
    public static unsafe void sub_003AF620(CpuContext* ctx, byte* ram)
    {
        // As in sub_003AF548, a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003AF620u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        // Incoming arguments are moved into registers 16–21 before any call, because registers 4–8
        // are overwritten by the calls that follow.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        ctx->SetS32(20, 5177344);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003AF660ul);
        ctx->SetS32(19, 5177344);
        // Runs with the object still in register 4 and the caller's register 5 unchanged.
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(18) + 12);
        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(5, 8);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetU64(31, 0x003AF67Cul);
        // The word at offset 8 is set to the table at 5177344+4928 before sub_003A2418 runs on the
        // sub-object at offset 12 with 8 as its second argument.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        // Clears the byte at offset 32 before the word at that offset is read back and masked.
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18) + 32), (byte)ctx->GetU32(0));
        // -257 and -513 have only bit 8 and bit 9 clear, so the two ANDs below drop exactly those
        // bits from the word at offset 32.
        ctx->SetS32(4, -257);
        ctx->SetS32(5, -513);
        ctx->SetS32(2, 5177344);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32)));
        ctx->SetS32(2, ctx->GetS32(2) + 24520);
        // Replaces the offset-8 table with 5177344+24520 after the sub-object setup.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        // Offset 36 holds the register 7 pointer, which later serves as the object for the 259
        // dispatch. Offsets 40, 44 and 48 start at zero.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 36), ctx->GetU32(17));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 32), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 44), ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 48), (ushort)ctx->GetU32(0));
        // Only a non-null register 6 object gets its entry at table offsets 200/204 called.
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 200)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 204)));
            uint target1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x003AF6CCul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
            ctx->SetS32(2, 4849664);
            // The offset wraps to -2576. This object is recorded at offset 44 and, if non-null,
            // receives a call with code 250.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294964720)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 44), ctx->GetU32(8));
            if (!(ctx->GetU64(8) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(5, ctx->GetS32(20) + 23312);
                ctx->SetS32(6, ctx->GetS32(19) + 23208);
                ctx->SetS32(7, 250);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                uint target2 = ctx->GetU32(3);
                ctx->SetU64(31, 0x003AF6FCul);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            }
        }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        // Unsigned shift that isolates the top 7 bits of the first word at register 7's pointer,
        // giving a value from 0 to 127.
        ctx->SetS32(2, (int)ctx->GetU32(7) >>> 25);
        ctx->SetS32(2, ctx->GetS32(2) + -12);
        // After subtracting 12, a field below 12 sign-extends to a huge unsigned value, so this
        // test passes only for fields 12 to 19.
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, ctx->GetS32(7) >> 4);
            // Register 3 becomes bit 4 of the word. For example, 0x18000010 has top field 12 and
            // bit 4 set, so sub_0038D080 is chosen.
            ctx->SetU64(3, ctx->GetU64(2) & 1UL);
        }
        // Either branch stores its result at offset 40, and that object is used by the code below.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x003AF72Cul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36)));
            sub_0038D080(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 40), ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(31, 0x003AF73Cul);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // Called with zero as its argument when the field is out of range or bit 4 is clear.
            sub_00361640(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 40), ctx->GetU32(2));
        }
        // The offset-36 and offset-40 objects are each sent an entry call at table offsets 8/12
        // with the same two pointers, using codes 259 and 260.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36)));
        // Registers 16 and 17 are reused here to hold the shared argument pointers, not the
        // earlier arguments.
        ctx->SetS32(16, ctx->GetS32(20) + 23312);
        ctx->SetS32(17, ctx->GetS32(19) + 23208);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, 259);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x003AF76Cul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40)));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, 260);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
        uint target4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x003AF790ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target4, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40)));
        // The halfword at offset 92 of the offset-40 object is incremented. Storing it as ushort
        // wraps 65535 to 0.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 92)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 92), (ushort)ctx->GetU32(2));
        // Everything up to the epilogue runs only when the register 8 argument was non-zero.
        if (!(ctx->GetU64(21) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 36);
            // The offset wraps to -26340 from 5439488. That word and 36 are passed to
            // sub_003ACFC8, whose result becomes the new object in register 16.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956)));
            ctx->SetU64(31, 0x003AF7B8ul);
            ctx->SetS32(17, ctx->GetS32(18) + 12);
            // Register 17 holds the address of offset 12 of the initialized object, so the word at
            // register 17 + 12 is offset 24 of that object.
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 28);
            ctx->SetU64(31, 0x003AF7C8ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The new object is set up with sub_003ACB48 and 28, then through the same
            // table-and-sub-object steps used at the top.
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(22) + 4928);
            ctx->SetS32(4, ctx->GetS32(16) + 12);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
            ctx->SetU64(31, 0x003AF7DCul);
            ctx->SetS32(5, 8);
            sub_003A2418(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetS32(2, 5177344);
            // -33 has only bit 5 clear, so the first word of the new object loses bit 5.
            ctx->SetS32(3, -33);
            ctx->SetS32(2, ctx->GetS32(2) + 17600);
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(0));
            // Register 2 still holds the table address 5177344+17600 stored just above, so this
            // entry is read directly from that table.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->SetS32(5, 5177344);
                ctx->SetS32(6, 5177344);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(5, ctx->GetS32(5) + 21096);
                ctx->SetS32(6, ctx->GetS32(6) + 20968);
                uint target5 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003AF824ul);
                ctx->SetS32(7, 102);
                RuntimeDispatcher.CallIndirect(target5, ctx, ram);
            }
            // Replacing the word at register 17 + 12 follows a fixed order: the incoming object
            // gets code 102 at offsets 8/12, the old value, if any, gets code 103 at offsets
            // 16/20, and then the slot is overwritten.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
            ctx->SetS32(5, 5177344);
            if (!(ctx->GetU64(8) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + 21096);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + 20968);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                uint target6 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003AF854ul);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                ctx->SetS32(7, 103);
                RuntimeDispatcher.CallIndirect(target6, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12), ctx->GetU32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
            uint target7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003AF86Cul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // The new object's entry at table offsets 32/36 returns an object pointer, which is
            // kept in register 17 for the second replacement.
            RuntimeDispatcher.CallIndirect(target7, ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            // The offset wraps to -2636. This object is stored at offset 8 of the returned object,
            // using the same pattern as above with codes 80 and 81.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294964660)));
            ctx->SetS32(5, 5177344);
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + 20920);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                ctx->SetS32(6, ctx->GetS32(6) + 20968);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                uint target8 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003AF8A4ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(7, 80);
                RuntimeDispatcher.CallIndirect(target8, ctx, ram);
            }
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetS32(5, 5177344);
            if (!(ctx->GetU64(8) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + 20920);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + 20968);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                uint target9 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003AF8D4ul);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                ctx->SetS32(7, 81);
                RuntimeDispatcher.CallIndirect(target9, ctx, ram);
            }
            // Stored even when zero, which clears the slot.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(16));
        }
        // Returns the initialized object in register 2.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
