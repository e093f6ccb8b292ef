/*
 * Operates on a three-word container record in emulated memory, where word 0 points to an element
 * array, word 4 holds the element count and word 8 is a third field. The methods clear the record,
 * copy fixed-size elements into another record, run per-element callbacks before handing the array
 * to sub_003BD250 and sub_003BFF60, forward the record to sub_004023C8, and search it for a value.
 * CPU state lives in numbered slots of ctx and memory is reached only through Ps2Memory on ram.
 * Arguments arrive in slots 4 to 7, results leave in slot 2, and slot 0 is read as zero. Before
 * each call, slot 31 gets the address the callee later hands to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Runs one indirect call per element of the container in slot 4, then passes the array through
    /// sub_003BD250 and sub_003BFF60 and zeroes all three header words.
    /// </summary>
    public static unsafe void sub_0040C810(CpuContext* ctx, byte* ram)
    {
        // 4245520 equals 0x40C810; when CheckEntry returns true the whole body is skipped and
        // nothing on the stack or in the record is touched.
        if (RuntimeDispatcher.CheckEntry(4245520, ctx, ram)) return;
        // Opens an 80-byte frame; slots 16 to 19 are saved as 128-bit values and slot 31 as 64
        // bits, because the loop and the calls below use them as working state.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Slot 18 keeps the container pointer, because slot 4 is overwritten before every call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        // The count is reduced by one so that the loop can stop when it reaches -1; a count of 0
        // gives -1 at once and skips the loop.
        ctx->SetS32(16, ctx->GetS32(16) + -1);
        var bne_ret = ((ctx->GetU64(16)) != (ctx->GetU64(2))) ? 1 : 0;
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
        if(bne_ret != 0)
        {
            // Slot 19 holds the -1 sentinel that is compared after each call.
            ctx->SetS32(19, -1);
            // The first element is loaded before the loop; later elements are loaded at the
            // bottom, through slot 17, which steps 4 bytes per element.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            while (true)
            {
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                // The element's first word points to a table; a signed 16-bit value at table+8 is
                // added to the element pointer to form the first argument, and the word at
                // table+12 is the call target.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                var __indTargetAddr = ctx->GetU32(3);
                ctx->SetU64(31, 4245604UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__indTargetAddr, ctx, ram);
                // With a count of 3, slot 16 goes 2→1→0→-1 across the three calls, so each element
                // is visited once, starting at index 0.
                var loop_ret = ((ctx->GetU64(16)) != (ctx->GetU64(19))) ? 1 : 0;
                if (loop_ret == 0)
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            }
        }
        // Slot 3 counts down from count−1 until it has passed -1, and nothing else changes inside
        // that loop. Slot 2 still holds -1 on entry to sub_003BD250, and slot 16 now holds the
        // array pointer taken from word 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, -1);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        int bne_ret_1;
        do
        {
            bne_ret_1 = ((ctx->GetU64(3)) != (ctx->GetU64(2))) ? 1 : 0;
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (bne_ret_1 != 0);
        ctx->SetU64(31, 4245660UL);
        sub_003BD250(ctx, ram);
        // The array pointer goes in as the second argument and the result of sub_003BD250 as the
        // first.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4245672UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // The header is cleared only after both calls, so the array pointer is read from the
        // record before it is zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
        // Restores the saved slots and the return address, then releases the 80-byte frame,
        // undoing the set-up at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes one indirect call on the object in slot 4, passing a 4-byte stack buffer that holds
    /// the count from the container in slot 5. Then it calls sub_003D1760 once per element with
    /// that object and the element, and it returns the object in slot 2 on every path.
    /// </summary>
    public static unsafe void sub_0040C8D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4245712, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Slot 5 points at the stack word written below and slot 6 holds 4, so the callee receives
        // a buffer and its length.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The object's word at +24 points to a table; the signed 16-bit value at table+56 adjusts
        // the object pointer and the word at table+60 is the target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        var __indTargetAddr = ctx->GetU32(2);
        ctx->SetU64(31, 4245784UL);
        // The count is stored before the indirect call. The loop below uses the same value from
        // slot 17 and does not read word 4 again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(17));
        RuntimeDispatcher.CallIndirect(__indTargetAddr, ctx, ram);
        // A count of zero or below skips the loop, and the object is still returned.
        var blez_ret = (ctx->GetS64(17) <= 0L) ? 1 : 0;
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (blez_ret == 0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
            while (true)
            {
                // The index is shifted left by 2 to get a byte offset; index 2 gives offset 8 into
                // the word array.
                ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 4245824UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                sub_003D1760(ctx, ram);
                // With a count of 3, indices 0, 1 and 2 are passed, and the test fails once slot
                // 16 reaches 3.
                ctx->SetU64(3, (ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                // The array pointer is read again from word 0 on every pass, so a new pointer
                // written during sub_003D1760 is used from the next element on.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
            }
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00100FD0 on the destination in slot 4 with the source count and 0. It then copies
    /// count elements of 56 bytes each from the source array to the array now in the destination's
    /// word 0, and returns the destination.
    /// </summary>
    public static unsafe void sub_0040C970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4245872, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 4245908UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        sub_00100FD0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, -1);
        // The destination array pointer is read after sub_00100FD0 returns, so whatever that call
        // left in word 0 is the target.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        // A source count of 0 makes slot 3 -1 here, and nothing is copied.
        var bne_ret = ((ctx->GetU64(3)) != (ctx->GetU64(2))) ? 1 : 0;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        if (bne_ret != 0)
        {
            int loop_ret;
            do
            {
                // Each Left/Right pair moves one 8-byte word without needing 8-byte alignment;
                // seven words, at offsets 0 to 48, make up one 56-byte element.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 0);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 8);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 23);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 16);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 31);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 24);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 0);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 16);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 24);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 32);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 47);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 40);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 39);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 32);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 47);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 40);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 55);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 48);
                // Both pointers advance by 56, so two elements copy 112 bytes in total.
                ctx->SetS32(16, ctx->GetS32(16) + 56);
                loop_ret = ((ctx->GetU64(3)) != (ctx->GetU64(2))) ? 1 : 0;
                ctx->SetS32(4, ctx->GetS32(4) + 56);
            } while (loop_ret != 0);
        }
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the three header words of the record in slot 4 and returns the same pointer.
    /// </summary>
    public static unsafe void sub_0040CA48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4246088, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For each 132-byte element of the container in slot 4 it calls sub_0040AC18, then
    /// sub_0040C670 on the parts at +44 and +20. It then passes the array to sub_00412CE0, zeroes
    /// the header, and calls sub_003C0480 on the container when bit 0 of slot 5 is set.
    /// </summary>
    public static unsafe void sub_0040CA60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4246112, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        var bne_ret = ((ctx->GetU64(17)) != (ctx->GetU64(2))) ? 1 : 0;
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
        if (bne_ret != 0)
        {
            ctx->SetS32(20, -1);
            // Slot 16 keeps the current element across the three calls, while slot 18 has already
            // moved on to the next one.
            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            int loop_ret;
            do
            {
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4246200UL);
                ctx->SetS32(18, ctx->GetS32(18) + 132);
                sub_0040AC18(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 44);
                ctx->SetU64(31, 4246212UL);
                // Both sub_0040C670 calls get 2 as the second argument; the part at +44 is handled
                // before the part at +20.
                ctx->SetS32(5, 2);
                sub_0040C670(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 20);
                ctx->SetU64(31, 4246224UL);
                ctx->SetS32(5, 2);
                sub_0040C670(ctx, ram);
                loop_ret = ((ctx->GetU64(17)) != (ctx->GetU64(20))) ? 1 : 0;
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            } while (loop_ret != 0);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
        // Built in two steps, slot 4 ends as 5832704 − 16576 = 5816128 and is passed with the
        // array pointer in slot 5.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, 4246248UL);
        ctx->SetS32(4, ctx->GetS32(4) + -16576);
        sub_00412CE0(ctx, ram);
        // Only bit 0 of the second argument matters: 3 leads to the final call and 2 does not.
        ctx->SetU64(2, ctx->GetU64(21) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
        var beq_ret = ((ctx->GetU64(2)) == (ctx->GetU64(0))) ? 1 : 0;
        // The header is cleared before sub_003C0480 runs, so that call sees a record that is
        // already empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
        if (beq_ret == 0)
        {
            ctx->SetU64(31, 4246276UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Hands the container's array to sub_003BD250 and sub_003BFF60 with no per-element work,
    /// zeroes the header, and then calls sub_003C0480 when bit 0 of slot 5 is set.
    /// </summary>
    public static unsafe void sub_0040CB28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4246312, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        // As in sub_0040C810, slot 3 counts down past -1 while nothing else changes, so slot 2
        // enters sub_003BD250 as -1 and slot 4 still holds the container.
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        int bne_ret;
        do
        {
            bne_ret = ((ctx->GetU64(3)) != (ctx->GetU64(2))) ? 1 : 0;
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (bne_ret != 0);
        ctx->SetU64(31, 4246384UL);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        sub_003BD250(ctx, ram);
        // The result of sub_003BD250 and the saved array pointer become the two arguments of
        // sub_003BFF60.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4246396UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        var beq_ret = ((ctx->GetU64(2)) == (ctx->GetU64(0))) ? 1 : 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        if (beq_ret == 0)
        {
            ctx->SetU64(31, 4246424UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CBB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4246448, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards slots 4 and 5 to sub_004023C8 unchanged, adding the container's count as the third
    /// argument and 1 as the fourth; a 16-byte frame only preserves slot 31.
    /// </summary>
    public static unsafe void sub_0040CBC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4246472, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 4246492UL);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        sub_004023C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the word array of the container in slot 4 for the word that slot 5 points to. It
    /// returns the index of the first match, or -1 when there is no match or the count is zero or
    /// below.
    /// </summary>
    public static unsafe void sub_0040CBE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4246504, ctx, ram)) return;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        var blez_ret = (ctx->GetS64(6) <= 0L) ? 1 : 0;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (blez_ret == 0)
        {
            // The key is read once through the pointer, so the array elements are compared with
            // its value and not with its address.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            int loop_ret;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                // For the array 7, 9, 4 and key 9, index 0 fails and index 1 matches, so 1 is
                // returned; with duplicates the lowest index wins.
                if (ctx->GetU64(2) != ctx->GetU64(5))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // The loop ends once the index reaches the count, and control then falls through
                // to return -1.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0));
                loop_ret = ((ctx->GetU64(2)) != (ctx->GetU64(0))) ? 1 : 0;
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (loop_ret != 0);
        }
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
