/*
 * Three routines work on one object passed in register 4, using its words at offsets 200, 248,
 * 252, 936 and 944 and a global block at base 4784128 whose word at offset 10180 serves as an
 * entry count. sub_002824D0 calls sub_00270428 and then, based on the counter at 252 and the field
 * at 248, either resolves a pending item through sub_0027EDB8 or releases the objects at 936 and
 * 944 through their call tables, bumps the counter and runs helpers; it returns 0 or 1 in register
 * 2. The other two routines do nothing when the word at 944 is zero. Otherwise they walk the word
 * array at offset 200 for every index below the count, skip zero slots, ask the object at 944 for
 * per-index values through its table, and feed looked-up words to sub_003F19B0 and later helpers.
 * Each routine returns at once when RuntimeDispatcher.CheckEntry reports true, keeps its saved
 * registers and return address in a frame below register 29, and leaves through
 * RuntimeDispatcher.OnReturn with register 31.
 */
#nullable disable
#pragma warning disable CS8600, CS8601, CS8602, CS8604

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in register 2 on every path except one: the counter at offset 252 is nonzero and
    /// the pending word at 248 is either zero or not accepted by sub_0027EDB8. In that case it
    /// clears 248 and returns 1. Register 18 holds the value that is returned.
    /// </summary>
    public static unsafe void sub_002824D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0028_24D0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(2, (int)4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // Keeps the object pointer in register 16, because register 4 is replaced by the global
        // argument for sub_00270428 two steps later.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)10500));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each direct call is preceded by writing the resume address into register 31, so the
        // callee's OnReturn sees a matching return address.
        ctx->SetU64(31, (ulong)(0x002824F8));
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        sub_00270428(ctx, ram);
        // The test is taken before register 2 is overwritten with register 18, which is still
        // zero. A zero result therefore skips everything and returns 0.
        bool resultZero = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
        if (!resultZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)252));
            bool counterSet = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            ctx->SetS32(2, (int)5308416);
            if (!counterSet)
            {
                bool proceed = true;
                // When the word at 936 is zero, the counter is simply re-read and the code falls
                // through to the increment below.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)936));
                if (((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0))))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)252));
                }
                else
                {
                    // Calls through the object's table: its first word points to a table, the
                    // signed 16-bit value at 64 is added to the object pointer to form the first
                    // argument, and the word at 68 is the target. A zero result aborts with a
                    // return of 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)132));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)64));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)68));
                    var t1 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0x0028252C));
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                    if (((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0))))
                    {
                        // Re-reads 936 because the indirect call may have changed it. If it is
                        // still set, a second table call (adjust at 8, target at 12) runs with 3
                        // in register 5, and then 936 is cleared either way.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)936));
                        bool secondEmpty = (ulong)(ctx->GetU64(6)) == (ulong)(ctx->GetU64(0));
                        ctx->SetS32(5, (int)3);
                        if (!secondEmpty)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)132));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
                            var t4 = ctx->GetU32(3);
                            ctx->SetU64(31, (ulong)(0x00282558));
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)936, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)252));
                    }
                    else
                    {
                        // Zero result from the table call: register 2 is set to 0 and the
                        // increment and helper calls are skipped.
                        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        proceed = false;
                    }
                }
                if (proceed)
                {
                    ctx->SetS32(17, (int)(ctx->GetS32(16) + 144));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)944));
                    // The stored counter becomes the value read from 252 plus one. For example, a
                    // counter of 0 is written back as 1.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    bool handlerEmpty = (ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)252, ctx->GetU32(2));
                    if (!handlerEmpty)
                    {
                        // The object at 944 is passed offset by 4 to sub_00142D38, and
                        // sub_00142E60 then gets 0 as its second argument.
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                        ctx->SetU64(31, (ulong)(0x00282580));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17)));
                        sub_00142D38(ctx, ram);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17)));
                        ctx->SetU64(31, (ulong)(0x0028258C));
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        sub_00142E60(ctx, ram);
                        // Field 944 is re-read after the helpers. Only if it is still nonzero is
                        // its table call at 24/28 made, and the field is then zeroed.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)944));
                        bool handlerCleared = (ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17)));
                        if (!handlerCleared)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
                            var t5 = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(0x002825AC));
                            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)944, ctx->GetU32(0));
                        }
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17)));
                    ctx->SetU64(31, (ulong)(0x002825BC));
                    ctx->SetS32(5, (int)(ctx->GetS32(16) + 136));
                    sub_00142D38(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)32, ctx->GetU32(0));
                    ctx->SetU64(31, (ulong)(0x002825C8));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16)));
                    sub_00293360(ctx, ram);
                    // This path always returns register 18, which is 0 here.
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
                }
            }
            else
            {
                // The pending word at 248 goes to sub_0027EDB8 as register 5, together with the
                // word at 5308416 + 0x4F20 as register 4. A nonzero result leaves 248 untouched
                // and returns 0.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)248));
                bool pendingEmpty = (ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0x4F20));
                bool handled = false;
                if (!pendingEmpty)
                {
                    ctx->SetU64(31, (ulong)(0x002825E4));
                    sub_0027EDB8(ctx, ram);
                    handled = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
                }
                if (!handled)
                {
                    // Reached when nothing was pending or sub_0027EDB8 returned zero. The pending
                    // word is cleared and the return value is set to 1.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)248, ctx->GetU32(0));
                    ctx->SetS32(18, (int)1);
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
                }
            }
        }
        // Restores registers 16 to 18 and the return address from the frame, then pops the 64
        // bytes. This runs on every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// The second argument in register 5 is multiplied by 24, and the result offsets every table
    /// lookup inside the loop. FPU register 20 is saved to the frame as raw bits at offset 144,
    /// because it is loaded with a constant.
    /// </summary>
    public static unsafe void sub_00282610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0028_2610, ctx, ram)) return;
        // Opens a 160-byte frame for registers 16 to 22, the return address at 16 and FPU register
        // 20 at 144. Bytes 0 to 11 are left free for a three-word block built in the loop.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
        // Nothing in the loop runs unless the word at 944 is nonzero. It is re-read on each pass
        // because the indirect calls may change it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)944));
        bool handlerEmpty = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
        ctx->SetS32(3, (int)4784128);
        if (!handlerEmpty)
        {
            ctx->SetU64(17, 0UL);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(4784128 + 10180)));
            bool noEntries = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0))));
            if (!noEntries)
            {
                ctx->SetS32(2, (int)24);
                ctx->SetS32(3, (int)4784128);
                {
                    // Register 19 gets the 32-bit product. LO receives the low half of the 64-bit
                    // product and HI the high half, each sign-extended. For example, an argument
                    // of 3 gives 72.
                    var prod = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(2));
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(19, (int)prod);
                }
                ctx->SetS32(1, (int)1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(21, (int)(ctx->GetS32(3) + 8008));
                ctx->SetS32(20, (int)1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)200));
                while (true)
                {
                    // Register 16 holds the byte offset of index register 17 (index 5 gives 20).
                    // The array base at 200 is re-read each pass rather than cached.
                    ctx->SetS32(16, (int)(ctx->GetU32(17) << 2));
                    ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                    bool entryEmpty = (ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0));
                    ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                    if (!entryEmpty)
                    {
                        // Asks the object at 944 for a value for this index, with the index in
                        // register 5, through its table entry (adjust at 72, target at 76).
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)944));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)72));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)76));
                        var t5 = ctx->GetU32(2);
                        ctx->SetU64(31, (ulong)(0x002826A4));
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)200));
                        // The returned value selects a word at base + 8008 + 24 × argument + 4 ×
                        // result. For example, with argument 1 and result 2 that is base + 8040.
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                        ctx->SetFpuBits(12, 0);
                        ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(21)));
                        // sub_003F19B0 receives the slot's object plus 12, the value 1, the
                        // looked-up word and two zeros. FPU register 12 is cleared first.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
                        ctx->SetS32(5, (int)1);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
                        ctx->SetU64(31, (ulong)(0x002826D8));
                        ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        sub_003F19B0(ctx, ram);
                        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
                        {
                            // A nonzero result from sub_003F19B0 is taken as an address, and the
                            // low byte of register 20 (always 1 here) is stored 17 bytes past it.
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)17, (byte)((uint)((uint)ctx->GetU32(20) & 0xFF)));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)200));
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // The bits of FPU register 20 are stored three times at the bottom of the
                        // frame. Register 7 points sub_003EDC78 at that three-word block, after
                        // two zero arguments and the slot's object plus 12.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetFpuBits(20));
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetFpuBits(20));
                        ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetFpuBits(20));
                        ctx->SetU64(7, (ulong)(ctx->GetU64(29)));
                        // The slot is read again from the array rather than reusing the earlier
                        // pointer, because the calls above may have changed it.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                        ctx->SetU64(31, (ulong)(0x0028270C));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
                        sub_003EDC78(ctx, ram);
                    }
                    // The count at base + 10180 is re-read every pass, and the loop ends when the
                    // unsigned index is no longer below it. With a count of 3, indices 0, 1 and 2
                    // are visited.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)10180));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(17)) < (ulong)(ctx->GetU64(2)) ? 1 : 0));
                    if (((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)200));
                }
            }
        }
        // Restores registers 16 to 22, the return address and FPU register 20, then pops the
        // 160-byte frame. This is shared by every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Like sub_00282610, but this routine first checks a table call at 104/108 and stops when it
    /// returns nonzero. Lookups use no per-argument offset, the byte written is 0, and each slot is
    /// also sent to sub_00144D88.
    /// </summary>
    public static unsafe void sub_00282750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0028_2750, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)944));
        bool handlerEmpty = (ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0));
        // Register 16 is not modified before this point, so reloading it here leaves the correct
        // value for the early exit when 944 is zero.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        if (!handlerEmpty)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
            var t2 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(0x00282794));
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // Any nonzero result from the 104/108 call skips the loop, and register 16 is reloaded
            // for that exit and for the zero-count exit.
            bool busy = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
            if (!busy)
            {
                ctx->SetS32(3, (int)4784128);
                ctx->SetU64(18, (ulong)(ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(4784128 + 10180)));
                bool noEntries = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
                ctx->SetU64(21, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0))));
                if (!noEntries)
                {
                    ctx->SetS32(2, (int)4784128);
                    // Register 20 holds base + 8008. The lookup below uses only 4 × the result, so
                    // a result of 2 reads base + 8016.
                    ctx->SetS32(20, (int)(ctx->GetS32(2) + 8008));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)200));
                    while (true)
                    {
                        ctx->SetS32(17, (int)(ctx->GetU32(18) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                        bool entryEmpty = (ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0));
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
                        if (!entryEmpty)
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)944));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)72));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)76));
                            var t6 = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(0x002827EC));
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)200));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
                            // The constant's bits go into FPU register 12. sub_003F19B0 then gets
                            // the slot's object plus 12, the value 1, the looked-up word, -1 and
                            // 0.
                            ctx->SetS32(1, (int)-1082130432);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
                            ctx->SetS32(5, (int)1);
                            ctx->SetS32(7, (int)-1);
                            ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
                            ctx->SetU64(31, (ulong)(0x00282820));
                            sub_003F19B0(ctx, ram);
                            if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
                            {
                                // Stores 0 from register 0 as the byte 17 past a nonzero result.
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)17, (byte)((uint)((uint)ctx->GetU32(0) & 0xFF)));
                            }
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)944));
                            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
                            // Register 16 is reused as scratch here to hold the slot address,
                            // which survives the next two table calls. This is why it is reloaded
                            // after the loop.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)200));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                            ctx->SetS32(16, (int)(ctx->GetS32(17) + ctx->GetS32(16)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)136));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)140));
                            var t7 = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(0x0028284C));
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            // The 136/140 call result is kept in register 17. The index offset it
                            // replaces is not needed again in this pass, because register 16 now
                            // holds the slot address.
                            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)944));
                            ctx->SetU64(17, (ulong)(ctx->GetU64(2)));
                            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)144));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)148));
                            var t8 = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(0x0028286C));
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t8, ctx, ram);
                            // sub_00144D88 gets the slot's current object, the 136/140 result and
                            // the 144/148 result, in registers 4, 5 and 6.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(17)));
                            ctx->SetU64(31, (ulong)(0x0028287C));
                            ctx->SetU64(6, (ulong)(ctx->GetU64(2)));
                            sub_00144D88(ctx, ram);
                        }
                        // The loop ends when the incremented unsigned index is no longer below the
                        // count re-read from base + 10180.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)10180));
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(2)) ? 1 : 0));
                        if (!((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0))))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)200));
                    }
                    // Restores register 16, which was overwritten by the slot addresses inside the
                    // loop.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
                }
            }
        }
        // Restores registers 17 to 21 and the return address, then pops the 112-byte frame.
        // Register 16 was already reloaded on each path.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
