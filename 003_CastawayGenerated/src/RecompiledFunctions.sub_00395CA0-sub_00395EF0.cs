/*
 * Three routines work on a shared CpuContext register file and the RAM buffer. They read arguments
 * from registers 4 to 8 and leave results in register 2 or float register F0. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn; the first two load register 31 with a return address before every
 * call they make. sub_00395CA0 walks an element list twice, calling function pointers for each
 * element between runs of fixed helpers. sub_00395DD0 scans a byte string backward using a
 * byte-class table, and sub_00395EF0 turns two integer differences into one float, depending on a
 * mode value.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function 0x00395CA0
    public static unsafe void sub_00395CA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body, including the stack frame
        // setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00395CA0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetS32(2, 4849664);
        // Register 29 acts as the stack pointer. The 96-byte frame holds the 128-bit values of
        // registers 16 to 20, with register 31 at offset 0, and the same slots are read back
        // before the return.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(20));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFDF74));
        (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(17));
        (*ctx).SetS32(16, 5439488);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x00395CD4);
        (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The two region bases, 0x4A0000 and 0x530000, are kept in registers 20 and 17. This
        // routine saves and restores those registers itself, so the bases can be reused after each
        // call.
        sub_003B35D8(ctx, ram);
        (*ctx).SetU64(31, 0x00395CDC);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0xFFFF991C));
        // sub_003AD2A0 gets the word from the 0x530000 region in register 4 and returns the first
        // list element in register 2. Zero means an empty pass, and the loop is skipped.
        sub_003AD2A0(ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(4, 1);
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFFF5A8));
        (*ctx).SetU64(19, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        var b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // The word at this global is forced to 1 for the whole first pass. Its earlier value, held
        // in register 18, is written back before the second pass.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0xFFFFF5A8, (*ctx).GetU32(4));
        if (!b)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            // At offset 8, each element points to a slot table. Each slot pairs a signed 16-bit
            // adjustment with a function address, and the function receives the element address
            // plus that adjustment in register 4. The first pass calls the slots at table offsets
            // 88 and 96.
            while (true)
            {
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 88));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 92));
                // Example: an element at 0x1000 with a slot adjustment of -16 calls the slot's
                // function with register 4 set to 0x0FF0.
                var c = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x00395D10);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(c, ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 96));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 100));
                // The table pointer at offset 8 is read again after the first indirect call, so
                // the second slot comes from whatever table the element holds at that point.
                var d = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x00395D24);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(d, ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0xFFFF991C));
                (*ctx).SetU64(31, 0x00395D30);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // sub_003AD090 gets the list word in register 4 and the current element in
                // register 5, and returns the next element in register 2. Zero ends the pass.
                sub_003AD090(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                    break;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            }
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0xFFFFDF74));
        (*ctx).SetU64(31, 0x00395D48);
        // The saved global is stored back before this call, so it has its earlier value by the
        // time sub_003B35D8 runs.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 0xFFFFF5A8, (*ctx).GetU32(18));
        sub_003B35D8(ctx, ram);
        (*ctx).SetU64(31, 0x00395D50);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0xFFFF991C));
        sub_003AD2A0(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!((*ctx).GetU64(16) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            // The second pass gets its list the same way but calls only one slot, at table offsets
            // 80 and 84, and the global is no longer forced to 1.
            while (true)
            {
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 80));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 84));
                var e = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x00395D70);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(e, ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0xFFFF991C));
                (*ctx).SetU64(31, 0x00395D7C);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003AD090(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                    break;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            }
        }
        (*ctx).SetU64(31, 0x00395D90);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0xFFFFDF74));
        // After both passes, sub_003B35D8 runs a third time with the same register 4 word. This
        // routine sets no arguments for the four helpers that follow.
        sub_003B35D8(ctx, ram);
        (*ctx).SetU64(31, 0x00395D98);
        sub_003B3120(ctx, ram);
        (*ctx).SetU64(31, 0x00395DA0);
        sub_003B33D0(ctx, ram);
        (*ctx).SetU64(31, 0x00395DA8);
        sub_003B3278(ctx, ram);
        (*ctx).SetU64(31, 0x00395DB0);
        sub_003BAD38(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // Control leaves through the dispatcher using the restored register 31, not through a C#
        // return value.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // Function 0x00395DD0
    public static unsafe void sub_00395DD0(CpuContext* ctx, byte* ram)
    {
        // Register 4 holds the address of a pointer. Registers 5 and 6 hold output addresses,
        // where zero skips that store. Register 2 returns 1 only when both runs and the separator
        // byte are found, and 0 otherwise.
        if (RuntimeDispatcher.CheckEntry(0x00395DD0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(17));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2520);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(19));
        // The 80-byte frame saves registers 16 to 19 and register 31, and both exit paths read
        // them back.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // The pointer read through register 4 is compared with the fixed address 0x4A0000 - 2520.
        // On a match, nothing is scanned and 0 is returned.
        var b = (*ctx).GetU64(4) == (*ctx).GetU64(2);
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!b)
        {
            (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 2));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(5, (*ctx).GetS32(2) + -27607);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (*ctx).GetS32(4) + (*ctx).GetS32(3));
            (*ctx).SetS32(16, (*ctx).GetS32(3) + 7);
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
            (*ctx).SetZ32(3, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 0x4);
            // Each byte is sign-extended and added to the table base 0x510000 - 27607, and bit 0x4
            // of the table entry decides whether the byte belongs to a run. Bytes of 0x80 and
            // above therefore index below the base.
            var c = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // If the starting byte lacks the bit, 0 is returned and neither output is touched.
            if (!c)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                // Example: starting at p, with bytes p and p-1 flagged and p-2 not, the loop stops
                // with register 16 at p-2, and sub_0047D128 receives p-1, the lowest byte of the
                // run.
                while (true)
                {
                    (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                    (*ctx).SetZ32(3, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                    (*ctx).SetU64(3, (*ctx).GetU64(3) & 0x4);
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                        break;
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                }
                // Register 6, copied into register 17, is the address that receives the helper's
                // register 2 result. A zero address skips the call, and the stopping byte is
                // loaded either way for the comparison below.
                if ((*ctx).GetU64(17) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                }
                else
                {
                    (*ctx).SetU64(31, 0x00395E64);
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + 1);
                    sub_0047D128(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                }
                (*ctx).SetS32(2, 95);
                // The byte just below the first run must equal 95, and the byte below that must
                // carry the table bit. Otherwise 0 is returned, even though register 6's target
                // may already have been written.
                var d = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                if (!d)
                {
                    (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetS32(4, (*ctx).GetS32(19) + -27607);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
                    (*ctx).SetZ32(2, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & 0x4);
                    var e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                    if (e)
                    {
                        // This is the same backward scan for the second run, with the table base
                        // rebuilt from register 19.
                        while (true)
                        {
                            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                            (*ctx).SetZ32(3, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                            (*ctx).SetU64(3, (*ctx).GetU64(3) & 0x4);
                            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                                break;
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                        }
                        // Register 5, copied into register 18, receives the helper result for the
                        // second run when it is nonzero. The return value is 1 whether or not that
                        // store happens.
                        var f = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, 1);
                        if (!f)
                        {
                            (*ctx).SetU64(31, 0x00395ECC);
                            (*ctx).SetS32(4, (*ctx).GetS32(16) + 1);
                            sub_0047D128(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
                            (*ctx).SetS32(2, 1);
                        }
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
                        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
                        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
                        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
                        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
                        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                        // This path restores the frame on its own and returns 1, apart from the
                        // common exit below that returns 0.
                        return;
                    }
                }
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // Function 0x00395EF0
    public static unsafe void sub_00395EF0(CpuContext* ctx, byte* ram)
    {
        // Register 4 holds the mode. The routine works on register 8 minus register 6 and register
        // 7 minus register 5, and only modes 1, 2, 14 and 15 can reach the computed result.
        if (RuntimeDispatcher.CheckEntry(0x00395EF0, ctx, ram)) return;
        (*ctx).SetS32(8, (*ctx).GetS32(8) - (*ctx).GetS32(6));
        (*ctx).SetS32(2, 2);
        var b = (*ctx).GetU64(4) == (*ctx).GetU64(2);
        (*ctx).SetS32(7, (*ctx).GetS32(7) - (*ctx).GetS32(5));
        var inRange = false;
        var swapped = false;
        // Mode 2 needs the register 7 difference to be positive, and mode 1 needs it negative.
        // Both set the swapped order, in which that difference becomes the unscaled term.
        if (b)
        {
            inRange = (*ctx).GetS64(7) > 0L;
            swapped = true;
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetS64(4) < 3L ? 1UL : 0UL);
            var c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 1);
            if (!c)
            {
                if ((*ctx).GetU64(4) == (*ctx).GetU64(2))
                {
                    inRange = (*ctx).GetS64(7) < 0L;
                    swapped = true;
                }
            }
            else
            {
                (*ctx).SetS32(2, 14);
                // Mode 14 needs the register 8 difference to be negative, and mode 15 needs it
                // positive. Both keep the unswapped order.
                var d = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 15);
                if (!d)
                {
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(2))
                        inRange = (*ctx).GetS64(8) > 0L;
                }
                else
                {
                    inRange = (*ctx).GetS64(8) < 0;
                }
            }
        }
        // Any other mode, or a difference with the wrong sign, leaves a fixed bit pattern in F0 as
        // the result and computes nothing.
        if (!inRange)
        {
            (*ctx).SetS32(1, - 1082130432);
            (*ctx).SetFpuBits(0, ((*ctx).GetU32(1)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        if (swapped)
        {
            // Magnitudes are taken by subtracting from register 0 in 32-bit arithmetic. The scaled
            // term uses the register 8 difference when swapped and the register 7 difference
            // otherwise.
            var g = (*ctx).GetS64(8) >= 0L;
            (*ctx).SetU64(3, (*ctx).GetU64(8) + (*ctx).GetU64(0));
            if (!g)
            {
                (*ctx).SetS32(3, (*ctx).GetS32(0) - (*ctx).GetS32(3));
            }
        }
        else
        {
            var e = (*ctx).GetS64(7) >= 0L;
            (*ctx).SetU64(3, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            if (!e)
            {
                (*ctx).SetS32(3, (*ctx).GetS32(0) - (*ctx).GetS32(3));
            }
        }
        (*ctx).SetS32(1, 1092616192);
        (*ctx).SetFpuBits(2, ((*ctx).GetU32(1)));
        (*ctx).SetFpuBits(0, ((*ctx).GetU32(3)));
        // The magnitude is converted to a float in F0, while F2 holds the scale constant copied
        // from register 1's bit pattern.
        ctx->F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        if (swapped)
        {
            // The magnitude of the other difference becomes the unscaled term in F1.
            var h = (*ctx).GetS64(7) >= 0L;
            (*ctx).SetU64(2, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            if (!h)
            {
                (*ctx).SetS32(2, (*ctx).GetS32(0) - (*ctx).GetS32(2));
            }
        }
        else
        {
            var f = (*ctx).GetS64(8) >= 0L;
            (*ctx).SetU64(2, (*ctx).GetU64(8) + (*ctx).GetU64(0));
            if (!f)
            {
                (*ctx).SetS32(2, (*ctx).GetS32(0) - (*ctx).GetS32(2));
            }
        }
        (*ctx).SetFpuBits(1, ((*ctx).GetU32(2)));
        ctx->F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // The result is F0 = scaled term * F2 + unscaled term. Example: with register 7 minus
        // register 5 = 3 and register 8 minus register 6 = -5, mode 2 gives 5 * F2 + 3 and mode 14
        // gives 3 * F2 + 5.
        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
