/*
 * Two routines that each take a record pointer in register 4, where the record holds a count n at
 * offset 0 and an array of 4-byte entries at offset 8, and merge its last two entries into one.
 * Each picks a result object in register 18. It uses a word read from a fixed address when
 * sub_003636D0 returns 7, either entry's word has bit 4 clear, and that word is non-zero.
 * Otherwise it takes a node popped from a global linked list, or, when that list is empty, an
 * object from sub_003AD6B8 and sub_003ACB48, and stores the two sub_003A8700 results combined with
 * AND (sub_00375348) or OR (sub_00375568) at offset 12. With at least two entries, an indirect
 * call is made on the result object and on each of the two entries. The result object then
 * replaces entry n-2 and the count drops by one. Both work on the shared CpuContext and ram and
 * end through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Apart from combining the two sub_003A8700 results with AND and the return-address values
    /// placed in register 31, this routine matches sub_00375568 step for step.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00375348(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address the whole body is skipped, including the
        // frame setup, so no register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00375348u, ctx, ram)) return;
            // Opens a 112-byte frame on register 29 made of seven 16-byte slots. Six hold the full
            // 128-bit registers 16 to 21 and the lowest holds the 64-bit register 31, all reloaded
            // from the same places before returning.
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (-112)));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (80u)), ctx->GetVec(17)); /* sq */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (64u)), ctx->GetVec(18)); /* sq */
            // Register 17 keeps the record pointer for the whole routine, because register 4 is
            // reused for call arguments; the record's count and array are re-read through it after
            // calls.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); /* move */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (96u)), ctx->GetVec(16)); /* sq */
            // Register 18 starts at zero, and a zero there later selects the path that produces a
            // new result object.
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); /* move */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (48u)), ctx->GetVec(19)); /* sq */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u)), ctx->GetVec(20)); /* sq */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16u)), ctx->GetVec(21)); /* sq */
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + (0u)), ctx->GetU64(31)); /* sd */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (8u))));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(2)) + (-1)));
            ctx->SetS32(2, (int)(unchecked((int)((uint)(ctx->GetU32(2)) << (int)(2 & 31)))));
            ctx->SetS32(3, (int)(unchecked((int)((uint)(ctx->GetU32(3)) << (int)(2 & 31)))));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(4))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(4))));
            // The addresses are base+(n-1)*4 and base+n*4, and each load subtracts 4 (4294967292u
            // wraps to -4 in 32-bit arithmetic). So register 19 gets entry n-2 and register 16
            // gets entry n-1: for n=5 at base B, the loads read B+12 and B+16.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (4294967292u))));
            // Register 31 holds the guest return address for the call, the same kind of value this
            // routine hands to RuntimeDispatcher.OnReturn at its end.
            ctx->SetU64(31, (ulong)(3625880ul));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (4294967292u))));
            // sub_003636D0's result comes back in register 2 and is compared with 7; any other
            // result leaves register 18 at zero.
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, (int)((ctx->GetS64(0)) + (7)));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                // The shift, AND 1, XOR 1 sequence gives 1 exactly when bit 4 of the word at entry
                // n-1 is clear: word 32 gives 2, then 0, then 1; word 48 gives 3, then 1, then 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u))));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> (int)((4 & 0x1F))));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1));
                bool firstSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 2 is set to the base constant on both branches because the load below
                // uses it as its base address.
                ctx->SetS32(2, (int)(5439488u));
                bool loadEntry = true;
                // If entry n-1 has bit 4 set, the same test is applied to entry n-2, so the global
                // word is read when either entry has bit 4 clear.
                if (!firstSet)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19)) + (0u))));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> (int)((4 & 0x1F))));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1));
                    loadEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(5439488u));
                }
                if (loadEntry)
                {
                    // The offset 4294945772u acts as a negative displacement from the base under
                    // 32-bit wraparound; if the word read is zero, register 18 stays zero and the
                    // build path below still runs.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (4294945772u))));
                }
            }
            // A non-zero register 18 is used directly as the result, and only the count is re-read
            // for the size check.
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
            }
            else
            {
                ctx->SetU64(31, (ulong)(3625960ul));
                // sub_003A8700 is called on entry n-1 and then on entry n-2; the first result
                // moves to register 16 because the second call returns in register 2 as well.
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003A8700(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(3625972ul));
                ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003A8700(ctx, ram);
                // The two results are combined with AND and kept in register 19 until they are
                // stored at offset 12 of the result object.
                ctx->SetU64(19, (ulong)(ctx->GetU64(16) & ctx->GetU64(2)));
                ctx->SetS32(7, (int)(4849664u));
                // Reads the head of a singly linked list at a fixed address; a zero head means the
                // list is empty and a new object is obtained instead.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)) + (4294964772u))));
                bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, (int)(4849664u));
                if (!poolEmpty)
                {
                    // Pops the head node: its link at offset 12 becomes the new list head, and its
                    // word at offset 0 is written back with bit 2 (value 4) set.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (12u))));
                    // Register 5 points to a second record holding a capacity at offset 0, a count
                    // at offset 4 and an array of 4-byte entries at offset 8.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (4294958964u))));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7)) + (4294964772u)), ctx->GetU32(4)); /* sw */
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u)), ctx->GetU32(6)); /* sw */
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (4u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (0u))));
                    // Signed compare of count against capacity. When there is room, the node
                    // pointer is stored at array+count*4 and the count is raised by one; for
                    // example, count 3 writes at array+12 and stores 4.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (8u))));
                        ctx->SetS32(3, (int)(unchecked((int)((uint)(ctx->GetU32(4)) << (int)(2 & 31)))));
                        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (1)));
                        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(2))));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + (0u)), ctx->GetU32(16)); /* sw */
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5)) + (4u)), ctx->GetU32(4)); /* sw */
                    }
                    else
                    {
                        // -5 has every bit set except bit 2, so ANDing it with the flags just ORed
                        // with 4 clears bit 2 again (flags 6 become 2). This happens when the
                        // array is full and the node is not recorded in it.
                        ctx->SetS32(2, (int)(-5));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u)), ctx->GetU32(2)); /* sw */
                    }
                    // The node's link field at offset 12 now holds the combined value rather than
                    // a list link, and register 18 takes the node as the result; the word at
                    // offset 8 is left as it was.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (12u)), ctx->GetU32(19)); /* sw */
                    ctx->SetU64(18, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); /* move */
                }
                else
                {
                    // With the list empty, sub_003AD6B8 gets the word at a fixed address in
                    // register 4 and 16 in register 5, and the value it returns in register 2
                    // becomes the new object.
                    ctx->SetS32(2, (int)(5439488u));
                    ctx->SetS32(5, (int)((ctx->GetS64(0)) + (16)));
                    ctx->SetU64(31, (ulong)(3626100ul));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (4294940952u))));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    // The new object goes to sub_003ACB48 in register 4 with 7 in register 5;
                    // registers 16 and 18 both keep it for after the call.
                    ctx->SetS32(5, (int)((ctx->GetS64(0)) + (7)));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3626120ul));
                    ctx->SetU64(18, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003ACB48(ctx, ram);
                    // The combined value goes to offset 12. A fixed address built as 5242880 minus
                    // 27280 goes to offset 8, which the size check path later reads as the
                    // object's descriptor pointer.
                    ctx->SetS32(3, (int)(5242880u));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (12u)), ctx->GetU32(19)); /* sw */
                    ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (-27280)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (8u)), ctx->GetU32(3)); /* sw */
                }
                // The count is re-read through register 17 for the size check that follows.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
            }
            // With fewer than two entries (signed compare) the routine goes straight to restoring
            // registers. Register 21 is set to 2 either way and serves as the loop bound.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < (2) ? 1 : 0)));
            bool tooFew = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(21, (int)((ctx->GetS64(0)) + (2)));
            if (!tooFew)
            {
                // From the descriptor at offset 8 of the result object, the signed 16-bit value at
                // offset 8 is added to the object pointer to form the first argument, and the word
                // at offset 12 is the address called.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)) + (8u))));
                ctx->SetS32(5, (int)(5111808u));
                ctx->SetS32(6, (int)(5111808u));
                // The base 5111808 is kept in registers 19 and 20 so that the second and third
                // arguments, base-6328 and base-6424, can be rebuilt before every call in the loop
                // instead of being taken from registers 5 and 6.
                ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); /* move */
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + (8u)))));
                ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); /* move */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (12u))));
                ctx->SetS32(5, (int)((int)(ctx->GetS32(5)) + (-6328)));
                ctx->SetS32(4, (int)((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(4))));
                ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + (-6424)));
                // Register 7 carries 211 for this call; the calls in the loop pass 220 instead.
                ctx->SetS32(7, (int)((ctx->GetS64(0)) + (211)));
                uint handler = (uint)(ctx->GetU32(3)); /* move */
                ctx->SetU64(31, (ulong)(3626204ul));
                // Register 16 becomes the pass counter, starting at 1.
                ctx->SetS32(16, (int)(1));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
                bool repeat;
                do
                {
                    ctx->SetS32(5, (int)((int)(ctx->GetS32(20)) + (-6328)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (8u))));
                    ctx->SetS32(6, (int)((int)(ctx->GetS32(19)) + (-6424)));
                    // Each pass reads entry count-i, where i is register 16 before its increment.
                    // It then calls through that entry's own descriptor at offset 8, which holds a
                    // signed 16-bit adjustment at offset 16 and a function address at offset 20.
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(16))));
                    ctx->SetS32(7, (int)((ctx->GetS64(0)) + (220)));
                    ctx->SetS32(2, (int)(unchecked((int)((uint)(ctx->GetU32(2)) << (int)(2 & 31)))));
                    ctx->SetS32(16, (int)((int)(ctx->GetS32(16)) + (1)));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0u))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9)) + (8u))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + (16u)))));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (20u))));
                    uint target = (uint)(ctx->GetU32(8)); /* lw */
                    ctx->SetU64(31, (ulong)(3626264ul));
                    ctx->SetS32(4, (int)((int)(ctx->GetS32(9))+(ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // The loop repeats until 2 < register 16. Register 16 is 1 and then 2 at the
                    // loads, so as long as the calls leave registers 16 and 21 unchanged there are
                    // two passes, over entries n-1 and n-2: for n=5, array+16 and then array+12.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(16) ? 1 : 0)));
                    repeat = ctx->GetU64(2) == ctx->GetU64(0);
                    // The count is re-read on each pass, so the index follows any change the
                    // called routine makes to the record.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
                } while (repeat);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (8u))));
                // Writes the result object over entry n-2 and lowers the count by one, so the last
                // two entries become one; n=5 writes array+12 and leaves a count of 4.
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (-2)));
                ctx->SetS32(2, (int)(unchecked((int)((uint)(ctx->GetU32(2)) << (int)(2 & 31)))));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + (0u)), ctx->GetU32(18)); /* sw */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (-1)));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u)), ctx->GetU32(3)); /* sw */
            }
            // Reloads registers 16 to 21 and 31 from the slots filled at entry, frees the 112-byte
            // frame, then hands the saved return address to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (96u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (80u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (64u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (48u))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16u))));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (112)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    }

    /// <summary>
    /// Same steps as sub_00375348, except that the two sub_003A8700 results are combined with OR,
    /// and register 31 receives different return-address values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00375568(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x00375568u, ctx, ram)) return;
            // Same 112-byte frame as sub_00375348: six 128-bit slots for registers 16 to 21 and
            // the lowest slot for register 31.
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (-112)));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (80u)), ctx->GetVec(17)); /* sq */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (64u)), ctx->GetVec(18)); /* sq */
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); /* move */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (96u)), ctx->GetVec(16)); /* sq */
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); /* move */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (48u)), ctx->GetVec(19)); /* sq */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u)), ctx->GetVec(20)); /* sq */
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16u)), ctx->GetVec(21)); /* sq */
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + (0u)), ctx->GetU64(31)); /* sd */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (8u))));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(2)) + (-1)));
            ctx->SetS32(2, (int)(unchecked((int)((uint)(ctx->GetU32(2)) << (int)(2 & 31)))));
            ctx->SetS32(3, (int)(unchecked((int)((uint)(ctx->GetU32(3)) << (int)(2 & 31)))));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(4))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(4))));
            // Register 19 gets entry n-2 and register 16 gets entry n-1, through the same
            // base+(n-1)*4-4 and base+n*4-4 addressing; for n=2 these are the first two entries.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (4294967292u))));
            ctx->SetU64(31, (ulong)(3626424ul));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (4294967292u))));
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, (int)((ctx->GetS64(0)) + (7)));
            // Only a sub_003636D0 result of 7 leads to the bit 4 tests and a read of the global
            // word.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u))));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> (int)((4 & 0x1F))));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1));
                bool firstSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(5439488u));
                bool loadEntry = true;
                if (!firstSet)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19)) + (0u))));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> (int)((4 & 0x1F))));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1));
                    loadEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(5439488u));
                }
                if (loadEntry)
                {
                    // Loaded when either entry's word has bit 4 clear; a zero word here still
                    // leads to the build path.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (4294945772u))));
                }
            }
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
            }
            else
            {
                ctx->SetU64(31, (ulong)(3626504ul));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                // Both entries go through sub_003A8700, and the first result is held in register
                // 16 across the second call.
                sub_003A8700(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(3626516ul));
                ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003A8700(ctx, ram);
                // The results are ORed here, so the value later stored at offset 12 has each bit
                // that is set in either result.
                ctx->SetU64(19, (ulong)(ctx->GetU64(16) | ctx->GetU64(2)));
                ctx->SetS32(7, (int)(4849664u));
                // A non-zero list head is popped and reused; a zero head leads to sub_003AD6B8 and
                // sub_003ACB48.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)) + (4294964772u))));
                bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, (int)(4849664u));
                if (!poolEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (12u))));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (4294958964u))));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7)) + (4294964772u)), ctx->GetU32(4)); /* sw */
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u)), ctx->GetU32(6)); /* sw */
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (4u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (0u))));
                    // With room left in the second record (count below capacity, signed), the node
                    // is appended and the count raised by one.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (8u))));
                        ctx->SetS32(3, (int)(unchecked((int)((uint)(ctx->GetU32(4)) << (int)(2 & 31)))));
                        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (1)));
                        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(2))));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + (0u)), ctx->GetU32(16)); /* sw */
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5)) + (4u)), ctx->GetU32(4)); /* sw */
                    }
                    else
                    {
                        // Full array: bit 2 is cleared again, because -5 is every bit except value
                        // 4.
                        ctx->SetS32(2, (int)(-5));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (0u)), ctx->GetU32(2)); /* sw */
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (12u)), ctx->GetU32(19)); /* sw */
                    ctx->SetU64(18, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); /* move */
                }
                else
                {
                    // New object path: the object gets the combined value at offset 12 and the
                    // fixed descriptor address at offset 8.
                    ctx->SetS32(2, (int)(5439488u));
                    ctx->SetS32(5, (int)((ctx->GetS64(0)) + (16)));
                    ctx->SetU64(31, (ulong)(3626644ul));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (4294940952u))));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)((ctx->GetS64(0)) + (7)));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3626664ul));
                    ctx->SetU64(18, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, (int)(5242880u));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (12u)), ctx->GetU32(19)); /* sw */
                    ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (-27280)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (8u)), ctx->GetU32(3)); /* sw */
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
            }
            // Fewer than two entries skips the calls and the merge entirely.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < (2) ? 1 : 0)));
            bool tooFew = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(21, (int)((ctx->GetS64(0)) + (2)));
            if (!tooFew)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)) + (8u))));
                ctx->SetS32(5, (int)(5111808u));
                ctx->SetS32(6, (int)(5111808u));
                ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); /* move */
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + (8u)))));
                ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); /* move */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (12u))));
                ctx->SetS32(5, (int)((int)(ctx->GetS32(5)) + (-6328)));
                ctx->SetS32(4, (int)((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(4))));
                ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + (-6424)));
                ctx->SetS32(7, (int)((ctx->GetS64(0)) + (211)));
                uint handler = (uint)(ctx->GetU32(3)); /* move */
                ctx->SetU64(31, (ulong)(3626748ul));
                ctx->SetS32(16, (int)(1));
                // First indirect call, on the result object, with 211 in register 7.
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
                bool repeat;
                do
                {
                    ctx->SetS32(5, (int)((int)(ctx->GetS32(20)) + (-6328)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (8u))));
                    ctx->SetS32(6, (int)((int)(ctx->GetS32(19)) + (-6424)));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(16))));
                    ctx->SetS32(7, (int)((ctx->GetS64(0)) + (220)));
                    ctx->SetS32(2, (int)(unchecked((int)((uint)(ctx->GetU32(2)) << (int)(2 & 31)))));
                    ctx->SetS32(16, (int)((int)(ctx->GetS32(16)) + (1)));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0u))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9)) + (8u))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + (16u)))));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (20u))));
                    uint target = (uint)(ctx->GetU32(8)); /* lw */
                    ctx->SetU64(31, (ulong)(3626808ul));
                    ctx->SetS32(4, (int)((int)(ctx->GetS32(9))+(ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // Two passes over entries n-1 and n-2 when registers 16 and 21 survive the
                    // calls, each with 220 in register 7.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(16) ? 1 : 0)));
                    repeat = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
                } while (repeat);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (8u))));
                // Entry n-2 is replaced by the result object and the count is decremented, for
                // example from 5 to 4.
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (-2)));
                ctx->SetS32(2, (int)(unchecked((int)((uint)(ctx->GetU32(2)) << (int)(2 & 31)))));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + (0u)), ctx->GetU32(18)); /* sw */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u))));
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (-1)));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17)) + (0u)), ctx->GetU32(3)); /* sw */
            }
            // Restores the saved registers, releases the frame and returns through
            // RuntimeDispatcher.OnReturn with the saved register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (96u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (80u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (64u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (48u))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16u))));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (112)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    }

}
