/*
 * Runs a set of routines that operate on the shared CpuContext register file and the flat ram
 * buffer. Slot 29 is the stack pointer, slot 31 the return address, slots 4 onward the arguments
 * and slot 2 the result. Slot 0 acts as zero, so adding it is how a value is copied. Each routine
 * first asks RuntimeDispatcher.CheckEntry whether to run, and ends by handing slot 31 to
 * RuntimeDispatcher.OnReturn. Two routines make an indirect call through an 8-byte record; the
 * others read, reset or walk fixed-offset fields of an object addressed by slot 4, or build stack
 * buffers and pass them to helper routines. Slots 16–22 are saved as 128-bit values in the frame
 * before use and restored before return.
 */
#nullable disable
#pragma warning disable CS8600, CS8601, CS8602, CS8603, CS8604, CS8605, CS8618, CS8625, CS8629, SA1312

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls a routine chosen from a record at the address in slot 4. Halfword +0 is added to the
    /// word at +8 to form the callee's slot 4, and halfword +2 picks the target. A negative +2
    /// means the word at +4 is the target itself. Otherwise an 8-byte entry is read from the table
    /// whose address is stored at (word +8 + halfword +4); the entry's halfword 0 is added to the
    /// adjustment and its word 4 is the target.
    /// </summary>
    public static void sub_002DFA00(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, before the stack pointer or
        // any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x002DFA00, ctx, ram)) return;
        // 32-byte frame: only the 8-byte entry copy at +0 and the saved return address at +16 are
        // used.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0), ctx->GetU64(31));
        // The halfword is sign-extended, so raw values 0x8000 and above count as negative and take
        // the direct-target branch.
        ctx->SetS32(6, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(5) + 2) + 0x0))));
        bool isNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 8) + 0x0)));
        if (!isNegative)
        {
            ctx->SetS32(2, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(5) + 4) + 0x0))));
            // Index times 8, because each table entry is 8 bytes.
            ctx->SetS32(3, ((int)(ctx->GetU32(6)) << 3));
            ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 0) + 0x0)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            // Adding 4294967295 to a uint wraps to subtracting 1, and 4294967288 wraps to
            // subtracting 8, so this pair reads the 8 bytes from r3-8 to r3-1 with no alignment
            // requirement. With index 3, r3 is table+24 and the entry copied is the one at
            // table+16, which is entry index minus one.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(3) + 4294967295) + 0x0));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(3) + 4294967288) + 0x0));
            // The entry is parked at sp+0..7 so its halves can be read back separately: the word
            // at sp+4 becomes the target, and the halfword at sp+0 becomes the extra adjustment
            // below.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 7) + 0x0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(29) + 0) + 0x0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4) + 0x0)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 4) + 0x0)));
        }
        // Repeats the sign test on slot 6, which neither branch writes, so this choice always
        // matches the first one.
        bool isStillNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(5) + 0) + 0x0))));
        if (!isStillNegative)
        {
            ctx->SetS32(2, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29) + 0) + 0x0))));
            // In this case the callee's object is word +8 + halfword +0 + entry halfword. In the
            // negative case slot 2 simply takes halfword +0, which was just loaded into slot 4.
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint target = ctx->GetU32(3);
        // 3013224 is 0x2DFA68, an address inside this routine's range, stored as the return
        // address the callee will use.
        ctx->SetU64(31, 3013224uL);
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Slot 31 was overwritten for the call, so the caller's return address is reloaded from
        // sp+16 before returning.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch as sub_002DFA00, with each working slot shifted by one: the
    /// record address is in slot 6, the index in slot 7 and the base word in slot 8. Slot 5 is
    /// never written here, so the caller's slot 5 reaches the target unchanged. The stored return
    /// address is 3013344 (0x2DFAE0).
    /// </summary>
    public static void sub_002DFA78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFA78, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0), ctx->GetU64(31));
        ctx->SetS32(7, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 2) + 0x0))));
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 8) + 0x0)));
        if (!isNegative)
        {
            ctx->SetS32(2, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 4) + 0x0))));
            ctx->SetS32(3, ((int)(ctx->GetU32(7)) << 3));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 0) + 0x0)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(3) + 4294967295) + 0x0));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(3) + 4294967288) + 0x0));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 7) + 0x0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(29) + 0) + 0x0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4) + 0x0)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 4) + 0x0)));
        }
        bool isStillNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 0) + 0x0))));
        if (!isStillNegative)
        {
            ctx->SetS32(2, ((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29) + 0) + 0x0))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 3013344uL);
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in slot 2 the 32-bit word at offset 420 of the object addressed by slot 4, with no
    /// frame.
    /// </summary>
    public static void sub_002DFAF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFAF8, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 420) + 0x0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 128 and then runs sub_002DFB08, which lowers it by 176, so that
    /// routine's frame starts 48 bytes below this caller's stack pointer instead of 176. The call
    /// is the last step here.
    /// </summary>
    public static void sub_002DFB00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFB00, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        sub_002DFB08(ctx, ram);
    }

    /// <summary>
    /// Takes an object in slot 4, a flag in slot 5, three values in slots 6, 7 and 8, and an option
    /// in slot 9. A non-zero flag has sub_003D6990 handle each value with its own 16-byte stack
    /// buffer at sp, sp+16 and sp+32. sub_00306610 is then called with one of two argument sets
    /// picked by the option. A zero flag makes a single sub_00306610 call instead. Every path ends
    /// with sub_002E04C8(object, 0).
    /// </summary>
    public static void sub_002DFB08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFB08, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 144) + 0x0), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 112) + 0x0), ctx->GetVec(19));
        // Arguments move into saved slots 17 and 19–22 because slots 4–9 are rewritten as
        // arguments for each call below.
        ctx->SetU64(17, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 96) + 0x0), ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 80) + 0x0), ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 64) + 0x0), ctx->GetVec(22));
        ctx->SetU64(21, (ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 160) + 0x0), ctx->GetVec(16));
        ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 128) + 0x0), ctx->GetVec(18));
        bool isArgumentZero = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 48) + 0x0), ctx->GetU64(31));
        if (!isArgumentZero)
        {
            // Slot 16 ends as 0x4D0000 - 1008 and is the second argument to all three sub_003D6990
            // calls. As a saved slot it keeps that value across each call.
            ctx->SetS32(16, 5046272);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(16, ctx->GetS32(16) + -1008);
            ctx->SetU64(31, 3013464uL);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // The value argument here is the caller's slot 6, which nothing has written before
            // this point.
            sub_003D6990(ctx, ram);
            ctx->SetS32(18, (ctx->GetS32(29) + 16));
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 3013484uL);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003D6990(ctx, ram);
            // The third buffer, sp+32..sp+47, ends where the saved return address at sp+48 begins,
            // so each buffer has exactly 16 bytes of room.
            ctx->SetS32(17, (ctx->GetS32(29) + 32));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 3013504uL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003D6990(ctx, ram);
            bool isOptionZero = ctx->GetU64(21) == ctx->GetU64(0);
            // A non-zero option passes the first buffer in slot 9, 0x4D0000 - 984 in both slots 10
            // and 11, and 0x4D0000 - 1000 in slot 5. A zero option passes sp+16, sp+32 and sp in
            // slots 9–11 and 0x4D0000 - 976 in slot 5. Slot 4 is the word at 0x520000 + 22284 in
            // every call.
            ctx->SetS32(10, 5046272);
            if (!isOptionZero)
            {
                ctx->SetS32(2, 5373952);
                ctx->SetS32(10, ctx->GetS32(10) + -984);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 22284) + 0x0)));
                ctx->SetS32(5, ctx->GetS32(5) + -1000);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                // Slot 8 is 3 in each call that fills slots 9–11, and 0 in the zero-flag call,
                // which fills none of them.
                ctx->SetS32(8, 3);
                ctx->SetU64(9, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 3013556uL);
                ctx->SetU64(11, (ctx->GetU64(10) + ctx->GetU64(0)));
                sub_00306610(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetS32(16, 5373952);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 22284) + 0x0)));
                ctx->SetS32(5, ctx->GetS32(5) + -976);
                ctx->SetU64(9, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(10, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(8, 3);
                ctx->SetU64(31, 3013608uL);
                ctx->SetU64(11, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00306610(ctx, ram);
                // Signed compare of the caller's slot 6, kept in slot 22. With slot 6 = 5 the
                // result is 0, so the block below runs; with slot 6 = 2 the result is 1 and the
                // block is skipped.
                ctx->SetU64(2, ((ulong)(ctx->GetS64(22) < 3 ? 1 : 0)));
                bool isBelowLimit = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (!isBelowLimit)
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(5, 1);
                    // Slot 2 was just set to 1, so 1 is stored at object+140 before sub_002DFE40
                    // runs with slot 5 = 1.
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(19) + 140) + 0x0), ctx->GetU32(2));
                    ctx->SetU64(31, 3013640uL);
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_002DFE40(ctx, ram);
                    ctx->SetU64(31, 3013648uL);
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_002C1D10(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(10, 5046272);
                    ctx->SetS32(11, 5046272);
                    // Slot 16, set to 0x520000 at the start of this branch and saved across the
                    // two calls, is again the base for the same global word.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 22284) + 0x0)));
                    ctx->SetS32(5, ctx->GetS32(5) + -1000);
                    ctx->SetS32(10, ctx->GetS32(10) + -968);
                    ctx->SetS32(11, ctx->GetS32(11) + -984);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(8, 3);
                    ctx->SetU64(31, 3013696uL);
                    ctx->SetU64(9, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00306610(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                }
            }
        }
        else
        {
            ctx->SetS32(2, 5373952);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 22284) + 0x0)));
            ctx->SetS32(5, ctx->GetS32(5) + -960);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3013736uL);
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00306610(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        }
        // All three paths meet here with slot 4 set from slot 19, the object; sub_002E04C8 then
        // runs with slot 5 = 0.
        ctx->SetU64(31, 3013748uL);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_002E04C8(ctx, ram);
        // Restores slots 16–22 and the return address from the offsets they were saved at in the
        // prologue, then releases the 176-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 160) + 0x0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 144) + 0x0)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 128) + 0x0)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 112) + 0x0)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96) + 0x0)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80) + 0x0)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64) + 0x0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 48) + 0x0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Checks words of the object in slot 4, starting with +352. If +352 is zero, +364 is checked;
    /// if that is also zero, the routine returns with slot 2 = 0. Otherwise the word at +356
    /// decides between calling sub_002C28A0 (non-zero) and storing 1 at +360 (zero). Next, the slot
    /// 2 value from sub_00177FC8 goes to sub_00178030. If that returns non-zero,
    /// sub_00177F18(value, 0, 0) runs, and a non-zero result from it is passed to sub_00176698.
    /// </summary>
    public static void sub_002DFCA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFCA0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 0) + 0x0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 352) + 0x0)));
        // proceed becomes false only when both +352 and +364 are zero.
        bool proceed = true;
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 356) + 0x0)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 364) + 0x0)));
            bool isUnset = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0)));
            if (isUnset)
            {
                proceed = false;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 356) + 0x0)));
            }
        }
        if (proceed)
        {
            bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Slot 2 is set to 1 after the test, so the store at +360 below writes 1.
            ctx->SetS32(2, 1);
            if (!isClear)
            {
                ctx->SetU64(31, 3013848uL);
                sub_002C28A0(ctx, ram);
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 360) + 0x0), ctx->GetU32(2));
            }
            ctx->SetU64(31, 3013868uL);
            sub_00177FC8(ctx, ram);
            // The value from sub_00177FC8 is held in saved slot 16 so it survives sub_00178030 and
            // can be passed again to sub_00177F18.
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3013880uL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00178030(ctx, ram);
            bool isMissing = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!isMissing)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3013900uL);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00177F18(ctx, ram);
                bool isNotFound = ctx->GetU64(2) == ctx->GetU64(0);
                // Slot 16 was overwritten above, so every path reloads the caller's value from
                // sp+16 before the epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0)));
                if (!isNotFound)
                {
                    ctx->SetU64(31, 3013916uL);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00176698(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0)));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16) + 0x0)));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0) + 0x0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets fields of the object in slot 4. Word +240 gets the address object+144, and words
    /// +136, +140, +244..+268, +272..+300 and +336 are set to zero. Slot 2 is left as 0 by the
    /// final loop comparison.
    /// </summary>
    public static void sub_002DFD30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFD30, ctx, ram)) return;
        ctx->SetS32(2, (ctx->GetS32(4) + 144));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 272) + 0x0), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 240) + 0x0), ctx->GetU32(2));
        ctx->SetS32(5, 1);
        // Slot 3 starts at +276 and steps by 4; each pass clears the word it points to and the
        // word 32 bytes earlier (4294967264 wraps to -32). Slot 5 becomes 2, 3, …, 8, and the loop
        // stops after the pass that makes it 8. That gives 7 passes, clearing +276..+300 and
        // +244..+268.
        ctx->SetS32(3, (ctx->GetS32(4) + 276));
        bool hasMore;
        do
        {
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3) + 4294967264) + 0x0), ctx->GetU32(0));
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3) + 0x0) + 0x0), ctx->GetU32(0));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(5) < 8 ? 1 : 0)));
            hasMore = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
        }
        while (hasMore);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 140) + 0x0), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 336) + 0x0), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 136) + 0x0), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks twelve words of the array at object+372, for the object in slot 4, passing each one to
    /// sub_0047C954. If the word at object+0 is non-zero, each array word also goes to
    /// sub_0027BA38, together with the word at object+12 and the address object+72. Slot 19 starts
    /// at 11 and is decremented before the sign test, so the body runs 12 times. Over those passes
    /// slot 20 goes from 0 to 11 and slot 16 walks +372..+416.
    /// </summary>
    public static void sub_002DFD70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFD70, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 128) + 0x0), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 144) + 0x0), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 112) + 0x0), ctx->GetVec(18));
        ctx->SetS32(16, (ctx->GetS32(17) + 372));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 96) + 0x0), ctx->GetVec(19));
        ctx->SetS32(18, (ctx->GetS32(29) + 16));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 80) + 0x0), ctx->GetVec(20));
        ctx->SetS32(19, 11);
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 64) + 0x0), ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 48) + 0x0), ctx->GetVec(22));
        ctx->SetS32(21, 5046272);
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 32) + 0x0), ctx->GetU64(31));
        ctx->SetS32(22, 5046272);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        while (true)
        {
            // Each pass calls sub_0047C954 with the buffer at sp and 0x4D0000 - 816, then
            // sub_003D6990 with sp+16, 0x4D0000 - 808 and the pass number, then sub_0047C538 with
            // sp and sp+16.
            ctx->SetU64(31, 3014080uL);
            ctx->SetS32(5, (ctx->GetS32(22) + -816));
            sub_0047C954(ctx, ram);
            ctx->SetS32(19, (ctx->GetS32(19) + -1));
            // The pass number is copied from slot 20 before the increment below, so the first pass
            // uses 0.
            ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(21) + -808));
            ctx->SetU64(31, 3014104uL);
            ctx->SetS32(20, (ctx->GetS32(20) + 1));
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3014116uL);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0047C538(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 0x0) + 0x0)));
            ctx->SetU64(31, 3014128uL);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0047C954(ctx, ram);
            // Slot 5 carried sp into the call, so the array word is read again here for
            // sub_0027BA38.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 0x0) + 0x0)));
            ctx->SetS32(6, (ctx->GetS32(17) + 72));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 0x0) + 0x0)));
            bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // Advancing now is safe because slot 16 is a saved slot and keeps its value across
            // sub_0027BA38.
            ctx->SetS32(16, (ctx->GetS32(16) + 4));
            if (!isEmpty)
            {
                ctx->SetU64(31, 3014156uL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 12) + 0x0)));
                sub_0027BA38(ctx, ram);
            }
            // Exits once slot 19 has gone from 0 to -1, after the twelfth pass.
            if (ctx->GetS64(19) < 0) break;
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 144) + 0x0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 128) + 0x0)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 112) + 0x0)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96) + 0x0)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80) + 0x0)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64) + 0x0)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48) + 0x0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 32) + 0x0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
