/*
 * Four routines work on emulated registers in CpuContext and on emulated memory in ram. Each saves
 * register 16 and the return register in a 32-byte stack frame and restores them before handing
 * control to RuntimeDispatcher.OnReturn. The first three routines take an object in register 4 and
 * a count in register 5. When the count is positive, they store the result of sub_003A8700 into
 * the object and call sub_0038D6D8 on it. They then take a node in the same way sub_0038F428 does
 * and return it in register 2. sub_0038F428 pops a node from a global linked list, records it in a
 * bounded pointer table if there is room, and otherwise builds a fresh node through sub_003AD6B8
 * and sub_003ACB48.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: object pointer in register 4 and a signed count in register 5. The result comes
    /// back in register 2. It is a global word when the count is zero or negative, and otherwise
    /// the node that was taken.
    /// </summary>
    public static void sub_0038F110(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns before it touches any register or the
        // stack, so no frame is built and none is undone.
        if (RuntimeDispatcher.CheckEntry(0x38F110, ctx, ram)) return;
        // Register 29 serves as the stack pointer, and 32 bytes are reserved. The 128-bit register
        // 16 is saved at offset 16 and the 64-bit register 31 at offset 0. Register 29 must be
        // lowered first so that these writes land inside the new frame.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 0 is the MIPS zero register, so this copies the object pointer into register
        // 16. Register 16 keeps the object across the calls below, because those calls overwrite
        // register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The count is compared as a signed 64-bit value, so both zero and negative counts take
        // the short path.
        if ((long)ctx->GetS64(5) <= 0L)
        {
            ctx->SetS32(3, unchecked((int)5439488));
            int taken1 = 1;
            // This load runs before the jump. Register 2 therefore carries the word read from
            // 5439488 - 21524 as the return value.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-21524u))));
            // taken1 is fixed at 1, so this jump is always taken, and it skips straight to the
            // frame restore.
            if (taken1 != 0) goto L_38F210;
        }
        // These steps build an index into a word table. They read the index from 5439488 - 26280
        // and the table base from 8 bytes past that address, then form base + index*4. For
        // example, with index 3 the sum is base+12.
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26280u))));
        ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + unchecked((int)-26280)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)8))));
        ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetS32(3)) << unchecked((int)2))));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + ctx->GetS32(4)));
        // Register 31 receives a fixed value before each call. The callee reads it back when it
        // returns, and the caller's own value stays safe in the frame.
        ctx->SetU64(31, 3731792);
        // The -4 offset selects entry index-1 of the table. For index 3 it reads base+8. The word
        // read is passed to sub_003A8700 in register 4.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-4u))));
        sub_003A8700(ctx, ram);
        // sub_003A8700 leaves its result in register 2, and that result is stored at offset 40 of
        // the object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(2));
        // These four lines load the arguments for sub_0038D6D8: the object itself, the object plus
        // 36, the object plus 68, and the word at object offset 100.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(4) + 36));
        ctx->SetS32(6, unchecked((int)ctx->GetS32(4) + 68));
        ctx->SetU64(31, 3731816);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100)));
        sub_0038D6D8(ctx, ram);
        // The list head word is at 4849664 - 2524. Register 3 is loaded with the same base so that
        // it can reach the table descriptor at -8332.
        ctx->SetS32(8, unchecked((int)4849664));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u))));
        ctx->SetS32(3, unchecked((int)4849664));
        // A non-zero head means the list has a node to reuse. A zero head falls through to the
        // path that builds a new node.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // Register 2 takes the node's flag word at offset 0, and register 4 takes its link at
            // offset 12.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)));
            // The descriptor holds the capacity at offset 0, the count at offset 4 and the array
            // base at offset 8.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-8332u))));
            ctx->SetU64(7, ctx->GetU64(2) | unchecked((ulong)4ul));
            // The head is advanced to the link before the node is changed, so the node is off the
            // list from here on. The flags are first written with the value 4 set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            // This is a signed count < capacity test. For example, count 5 with capacity 8 gives
            // 1, so the node is appended. Count 8 with capacity 8 gives 0.
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // When there is room, register 2 is reused for the array base that the append
                // needs.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)));
            }
            else
            {
                // When the table is full, -5 is the bitwise complement of 4. ANDing the flags with
                // it clears the bit that was just set, and the cleared flags are written back.
                ctx->SetS32(2, unchecked((int)-5));
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                int taken2 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                // taken2 is always 1, so a full table skips the append step.
                if (taken2 != 0) goto L_38F330;
            }
            // The append stores the node at base + count*4 and writes back count+1. For example,
            // count 5 stores at base+20 and sets the count to 6.
            ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetS32(4)) << unchecked((int)2))));
            ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 1));
            ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(4));
            L_38F330:;
            // Both branches meet here. The node becomes the return value, and its link at offset
            // 12 is cleared so that it no longer points into the list.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            int taken3 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
            // taken3 is always 1, so control goes to the frame restore and skips the path that
            // builds a new node.
            if (taken3 != 0) goto L_38F210;
        }
        // When the list is empty, sub_003AD6B8 is called with the word at 5439488 - 26344 and the
        // value 16.
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(5, unchecked((int)16));
        ctx->SetU64(31, 3731940);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26344u))));
        sub_003AD6B8(ctx, ram);
        // The result of sub_003AD6B8 replaces the object pointer in register 16. The object is not
        // needed after this point, and the caller's register 16 is restored from the frame anyway.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)7));
        ctx->SetU64(31, 3731956);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003ACB48 is called with the new node and the value 7.
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, unchecked((int)5242880));
        // The new node gets a zero link at offset 12 and the word 5242880 - 27280 at offset 8. The
        // node is also returned in register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + unchecked((int)-27280)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        // Every path ends here. Register 16 and register 31 are restored from the frame, and the
        // 32 bytes are released.
        L_38F210:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 32));
        // Control passes to the dispatcher along with the restored return address. The dispatcher
        // decides where execution continues.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works the same way as sub_0038F110, with one difference: the sub_003A8700 result is stored
    /// at object offset 56 instead of 40. It has the same arguments and the same return value in
    /// register 2.
    /// </summary>
    public static void sub_0038F218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x38F218, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if ((long)ctx->GetS64(5) <= 0L)
        {
            ctx->SetS32(3, unchecked((int)5439488));
            int taken1 = 1;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-21524u))));
            // The fixed taken1 makes this jump unconditional. The preceding load has already set
            // register 2 to the global word.
            if (taken1 != 0) goto L_38F310;
        }
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26280u))));
        ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + unchecked((int)-26280)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)8))));
        ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetS32(3)) << unchecked((int)2))));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetU64(31, 3732056);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-4u))));
        sub_003A8700(ctx, ram);
        // Offset 56 is the only field written here that differs from sub_0038F110.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(4) + 36));
        ctx->SetS32(6, unchecked((int)ctx->GetS32(4) + 68));
        ctx->SetU64(31, 3732080);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100)));
        sub_0038D6D8(ctx, ram);
        ctx->SetS32(8, unchecked((int)4849664));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u))));
        ctx->SetS32(3, unchecked((int)4849664));
        // The pop and table registration below match sub_0038F428 step for step. Any change to the
        // node or table layout must be made in all four copies.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-8332u))));
            ctx->SetU64(7, ctx->GetU64(2) | unchecked((ulong)4ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)-5));
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                int taken2 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                // A full table leaves the node's bit cleared and skips the append, exactly as in
                // the first routine.
                if (taken2 != 0) goto L_38F328;
            }
            ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetS32(4)) << unchecked((int)2))));
            ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 1));
            ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(4));
            L_38F328:;
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            int taken3 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
            if (taken3 != 0) goto L_38F310;
        }
        // When the list is empty, a node is built through the same two calls and the same field
        // writes as in sub_0038F110.
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(5, unchecked((int)16));
        ctx->SetU64(31, 3732204);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26344u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)7));
        ctx->SetU64(31, 3732220);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, unchecked((int)5242880));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + unchecked((int)-27280)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        L_38F310:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This is the third variant of the same sequence. Here the sub_003A8700 result goes to object
    /// offset 36.
    /// </summary>
    public static void sub_0038F320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x38F320, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if ((long)ctx->GetS64(5) <= 0L)
        {
            ctx->SetS32(3, unchecked((int)5439488));
            int taken1 = 1;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-21524u))));
            if (taken1 != 0) goto L_38F410;
        }
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26280u))));
        ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + unchecked((int)-26280)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)8))));
        ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetS32(3)) << unchecked((int)2))));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetU64(31, 3732320);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-4u))));
        sub_003A8700(ctx, ram);
        // Offset 36 is also the offset passed as the second argument to sub_0038D6D8 just below.
        // That routine therefore receives a pointer to the word that was just written.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(4) + 36));
        ctx->SetS32(6, unchecked((int)ctx->GetS32(4) + 68));
        ctx->SetU64(31, 3732344);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100)));
        sub_0038D6D8(ctx, ram);
        ctx->SetS32(8, unchecked((int)4849664));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u))));
        ctx->SetS32(3, unchecked((int)4849664));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-8332u))));
            ctx->SetU64(7, ctx->GetU64(2) | unchecked((ulong)4ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            // The signed test means a negative capacity is never greater than the count, so such a
            // table always takes the full path.
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)-5));
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                int taken2 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                if (taken2 != 0) goto L_38F428;
            }
            ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetS32(4)) << unchecked((int)2))));
            ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 1));
            ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(4));
            // This label marks where the full and append branches meet. Both end by returning the
            // node with its link cleared.
            L_38F428:;
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            int taken3 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
            if (taken3 != 0) goto L_38F410;
        }
        // When the list is empty, the routine falls back to sub_003AD6B8 and sub_003ACB48, and
        // register 16 is then reused for the new node.
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(5, unchecked((int)16));
        ctx->SetU64(31, 3732468);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26344u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)7));
        ctx->SetU64(31, 3732484);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, unchecked((int)5242880));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + unchecked((int)-27280)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        L_38F410:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a node with no arguments. It pops the head of the list at 4849664 - 2524 when there is
    /// one and tries to append it to the descriptor's pointer table. Otherwise it builds a new
    /// node. The node is returned in register 2.
    /// </summary>
    public static void sub_0038F428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x38F428, ctx, ram)) return;
        // The head is loaded while the frame is being set up. This order is safe here because
        // register 8 and register 5 do not overlap the saved registers.
        ctx->SetS32(8, unchecked((int)4849664));
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + -32));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero head takes the path that builds a new node. A non-zero head is unlinked and
        // returned.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(3, unchecked((int)4849664));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-8332u))));
            ctx->SetU64(7, ctx->GetU64(2) | unchecked((ulong)4ul));
            // The head moves to the node's link at offset 12 before the node's flags are set to
            // include the value 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-2524u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            // Count < capacity, compared as signed values, decides between the append and clearing
            // the bit. For example, count 2 with capacity 2 clears it.
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)-5));
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                int taken1 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                if (taken1 != 0) goto L_38F530;
            }
            // The node goes into slot count of the array at descriptor offset 8, and the stored
            // count then goes up by one.
            ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetS32(4)) << unchecked((int)2))));
            ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 1));
            ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(4));
            L_38F530:;
            // The link is cleared after the branches meet, so the returned node never still points
            // at the next node in the list.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            int taken2 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
            if (taken2 != 0) goto L_38F50C;
        }
        // This routine never loads register 16 from an argument. It saves register 16 only because
        // the result of sub_003AD6B8 is kept there across the call to sub_003ACB48.
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(5, unchecked((int)16));
        ctx->SetU64(31, 3732656);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26344u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)7));
        ctx->SetU64(31, 3732672);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, unchecked((int)5242880));
        // Before the new node is returned, it gets the same zero link and word at offset 8 as in
        // the other three routines.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + unchecked((int)-27280)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        // This is the common exit. It restores registers 16 and 31, pops the 32-byte frame, and
        // returns through the dispatcher.
        L_38F50C:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
