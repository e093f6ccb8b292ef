/*
 * Walks and searches arrays of four-byte element pointers, each array held as a begin word
 * followed by an end word, with the count taken as (end - begin) >> 2. Some methods take the array
 * at the address in register 4, others one stored at offset 176 of that object. They match a word
 * at offset 12 of each element, read a slot by a 1-based or 0-based position, find the next filled
 * slot, or make an indirect call per element through a table reached from the element's first word
 * and compare the result with a key. Arguments arrive in registers 4 to 6 and results leave in
 * register 2. Methods that call out first save the registers 16 to 19 and 31 that they use, and
 * restore them before OnReturn.
 */
namespace Castaway.Generated;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 the first non-null element of the array at register 4 whose word at
    /// offset 12 equals register 5, or 0 when no element matches or the array is empty.
    /// </summary>
    public static void sub_00251608(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped and the method returns at once.
        if (RuntimeDispatcher.CheckEntry(2430472, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // Begin equal to end means no elements; the loop is entered only otherwise, because it
        // reads a slot before it tests for the end.
        bool isEmpty = ctx->GetU64(4) == ctx->GetU64(2);
        // Register 6 holds the result and starts at zero, since register 0 is used as zero
        // throughout; it is only replaced while still zero, so the first match wins.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty)
        {
            // Register 7 keeps the end pointer, because register 2 is reused for each element's
            // offset-12 word.
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            while (true)
            {
                // A null slot is stepped over without reading its offset 12.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    // The scan does not stop at a match. Example: slots [0, P, Q], both with
                    // offset-12 word 5, key 5: P is taken, and Q is read but ignored because
                    // register 6 is no longer zero.
                    if (ctx->GetU64(2) == ctx->GetU64(5) && ctx->GetU64(6) == 0ul)
                    {
                        ctx->SetU64(6, ctx->GetU64(3));
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                }
                if (ctx->GetU64(4) == ctx->GetU64(7))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
        }
        // The result register is set only after the whole scan.
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For each non-null element of the array at register 4, makes an indirect call on an object
    /// reached from it, passing the signed halfword at offset 4 of the block in register 5. Then it
    /// makes one final indirect call on the object at offset 16 of that block, even when the array
    /// is empty.
    /// </summary>
    public static void sub_00251648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2430536, ctx, ram)) return;
        // An 80-byte frame holds registers 16 to 19 as full 128-bit values and the return address,
        // since those registers carry the array, block, cursor and halfword across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        // The halfword is sign-extended, so 0xFFFF passes as -1.
        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));
        if (!isEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (!isNull)
                {
                    // The word at offset 16 of the element is the target object, and its first
                    // word points to a table. The table's signed halfword at 48 is added to the
                    // object pointer to form the first argument, and its word at 52 is the
                    // function. Example: an object at 2000 with halfword -8 gives the argument
                    // 1992.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
                    uint handler = ctx->GetU32(3);
                    // The resume address goes into register 31 before each call, because the
                    // callee returns through register 31 as the methods here do.
                    ctx->SetU64(31, 2430624);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                }
                // The end word is read again after every call from the base kept in register 17,
                // so a change a handler makes to the end is seen. The cursor in register 16 is not
                // read again.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // The final call uses table offsets 56 and 60 in the same way and passes the object itself
        // in register 5.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
        uint exitHandler = ctx->GetU32(3);
        ctx->SetU64(31, 2430664);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(exitHandler, ctx, ram);
        // The saved registers are restored in the reverse of the save layout before the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at offset 12 of the element at the 1-based position in
    /// register 5 of the array at register 4. It returns 0 when the position is zero or negative,
    /// past the count, or names a null slot.
    /// </summary>
    public static void sub_002516E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2430696, ctx, ram)) return;
        bool notPositive = ctx->GetS64(5) <= 0L;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!notPositive)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            // The arithmetic shift turns the byte span into an element count.
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // Example: begin 1000, end 1012 gives a count of 3. Position 3 reads the slot at 1008,
            // while position 4 makes 3 < 4 true and yields 0.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1ul : 0ul);
            bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is cleared here so the out-of-range path reaches the null test below with
            // zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!outOfRange)
            {
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        // A null slot returns 0 without reading offset 12.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Finds the first non-null slot after the 1-based position in register 5 of the array at
    /// register 4, and returns that slot's 1-based position in register 2, or 0 when no later slot
    /// is filled.
    /// </summary>
    public static void sub_00251738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2430776, ctx, ram)) return;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // The shift pair keeps only the low 16 bits of the position, sign-extended.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
        ctx->SetS32(7, ctx->GetS32(2) >> 2);
        // The comparison is unsigned on 64 bits, so a negative position becomes huge and fails. A
        // position at or beyond the count fails too, and both return 0.
        ctx->SetU64(3, ctx->GetU64(5) < ctx->GetU64(7) ? 1ul : 0ul);
        bool outOfRange = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
        if (!outOfRange)
        {
            // The running position sits in the upper 16 bits of register 4 and starts at
            // position+1; each pass adds 65536, and the arithmetic shift by 16 reads it back. The
            // cursor in register 6 starts at begin + position*4, the 0-based slot for 1-based
            // position+1.
            ctx->SetS32(4, (int)(ctx->GetU32(5) << 16));
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            ctx->SetS32(3, 65536);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(8, 65536);
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            bool inRange;
            // Example: slots [A, 0, 0, B] from position 1 give slot 1 null (2 < 4), slot 2 null (3
            // < 4), then slot 3 holds B, so the result is 4. Position 0 checks slot 0 first and
            // returns 1 when it is filled.
            do
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, ctx->GetS32(2) >> 16);
                bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(8));
                if (!isNull)
                {
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // The loop continues only while a further slot exists after the one just tested.
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(7) ? 1ul : 0ul);
                inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 4);
            } while (inRange);
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the array at offset 176 of the object in register 4 for the first element whose
    /// indirect call returns the key in register 5. It returns that element in register 2, or 0
    /// when the array is empty or nothing matches.
    /// </summary>
    public static void sub_002517A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2430888, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 3 is the address of the array's begin word, and the end word lies four bytes
        // after it.
        ctx->SetS32(3, ctx->GetS32(4) + 176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        // The key moves to register 18 because register 5 is reused for each element and its call.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        bool found = false;
        if (!isEmpty)
        {
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // Every slot is dereferenced with no null test, so the array must hold no null
                // slots. The table gives a signed halfword at 168 added to the element, and the
                // function at 172; the element itself stays in register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                uint handler = ctx->GetU32(2);
                ctx->SetU64(31, 2430956);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                // The call's result is compared with the key as a full 64-bit register.
                if (ctx->GetU64(2) == ctx->GetU64(18))
                {
                    // The element is read again through the cursor, because the call may have
                    // changed register 5.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    found = true;
                    break;
                }
                // The end is read again after each call, as the handler may have changed it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        if (!found)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same search as sub_002517A8, but each element's call goes through table offsets
    /// 184 and 188.
    /// </summary>
    public static void sub_00251828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2431016, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, ctx->GetS32(4) + 176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        bool found = false;
        if (!isEmpty)
        {
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // Only these two table offsets differ from sub_002517A8; the frame, key handling
                // and the result when nothing is found are the same.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                uint handler = ctx->GetU32(2);
                ctx->SetU64(31, 2431084);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(18))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    found = true;
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        if (!found)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the element count of the array at offset 176. Example: begin 1000, end 1016 gives 4.
    /// </summary>
    public static void sub_002518A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2431144, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at 0-based slot register 5 of the array at offset 176, with no check
    /// against the count, so callers must keep 0 &lt;= index &lt; count, such as the count from
    /// sub_002518A8.
    /// </summary>
    public static void sub_002518C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2431168, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the search of sub_002517A8 with table offsets 168 and 172. When no element's call
    /// returns the key, it calls sub_00205250 with the object, 1 and the key.
    /// </summary>
    public static void sub_002518D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2431192, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(17) + 176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        bool found = false;
        if (!isEmpty)
        {
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                uint handler = ctx->GetU32(2);
                ctx->SetU64(31, 2431268);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                // Here the matching element is kept in register 5, not register 2, so it can be
                // tested below.
                if (ctx->GetU64(2) == ctx->GetU64(18))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    found = true;
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        if (!found)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        bool hasTask = !(ctx->GetU64(5) == ctx->GetU64(0));
        // Register 2 is cleared before the branch, so a match returns 0. Otherwise the result is
        // whatever sub_00205250 leaves in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!hasTask)
        {
            // The object comes from register 17 and the key from register 18, which kept them
            // across the per-element calls.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2431320);
            ctx->SetS32(5, 1);
            sub_00205250(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Gets a value from sub_00254948 using a global word and register 6, then passes it with
    /// register 4 to sub_002047D0. On a non-null result it calls sub_00202F30 on that result and
    /// stores the result through the pointer in register 5, returning 0; when the result is null it
    /// returns -1.
    /// </summary>
    public static void sub_00251980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2431360, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The 32-bit unsigned addition wraps, so the large offset lands below the constant in
        // register 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2431400);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        sub_00254948(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2431412);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_002047D0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        // The -1 is set first so that the null path returns it unchanged.
        ctx->SetS32(2, -1);
        if (!isNull)
        {
            ctx->SetU64(31, 2431432);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00202F30(ctx, ram);
            // The store happens only after sub_00202F30, through the out pointer that register 17
            // kept across all three calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases an 80-byte stack frame it did not reserve and continues into sub_002519F0 without
    /// setting register 31, so the return address already there is kept; it must only be entered
    /// with that frame in place.
    /// </summary>
    public static void sub_002519E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2431464, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        sub_002519F0(ctx, ram);
    }
}
