/*
 * These routines keep state at fixed offsets of a structure passed in register 4, and in one word
 * at offset 23632 from a fixed base. They work on CpuContext registers by number and use Ps2Memory
 * reads and writes on ram; adding register 0, which they treat as zero, acts as a plain copy.
 * Routines that make calls reserve a frame below register 29, save there the registers they change
 * plus register 31, and restore them before handing register 31 to RuntimeDispatcher.OnReturn.
 * sub_00344D18 fills an 8-byte-per-entry table at offset 940, indexed by the word at offset 1020,
 * and sub_00344E98 reads the current entry back. sub_00344D18, sub_00344DD8 and sub_00344E38 all
 * need a nonzero word at offset 932 and a nonzero result from sub_00344EC8. sub_00344F68 and
 * sub_00344FF8 set and clear the single word at offset 23632.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// When the word at offset 848 of the structure in register 4 is nonzero, this calls
    /// sub_003618F0 once and sub_00362EF0 five times with argument 500, then zeroes that word. A
    /// second call therefore does nothing until the word is set again.
    /// </summary>
    public static void sub_00344C08(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry means the dispatcher has taken over this address, so the
        // whole body is skipped, including frame setup and OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x344C08, ctx, ram)) return;
        // The frame is 32 bytes: register 16 is saved as a full 128-bit value at +16 and register
        // 31 at +0, and both are read back in the same places before returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 16 keeps the structure pointer across the calls below, because register 4 is
        // reused for arguments.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 848)));
        // Only the base is loaded here. Inside the branch 28192 is added, so sub_003618F0 receives
        // 5046272 + 28192 in register 5 and 5046272 + 25992 in register 4.
        ctx->SetS32(5, (int)5046272);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)5046272);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 28192));
            // Register 31 is set before every call because the callee ends by passing register 31
            // to OnReturn.
            ctx->SetU64(31, (ulong)(3427380));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 25992));
            sub_003618F0(ctx, ram);
            ctx->SetU64(31, (ulong)(3427388));
            ctx->SetS32(4, (int)500);
            sub_00362EF0(ctx, ram);
            ctx->SetU64(31, (ulong)(3427396));
            ctx->SetS32(4, (int)500);
            sub_00362EF0(ctx, ram);
            ctx->SetU64(31, (ulong)(3427404));
            ctx->SetS32(4, (int)500);
            sub_00362EF0(ctx, ram);
            ctx->SetU64(31, (ulong)(3427412));
            ctx->SetS32(4, (int)500);
            sub_00362EF0(ctx, ram);
            ctx->SetU64(31, (ulong)(3427420));
            ctx->SetS32(4, (int)500);
            sub_00362EF0(ctx, ram);
            // Zeroing the word after the calls makes the routine run its calls once per nonzero
            // value.
            Write32(ctx, ram, (ctx->GetU32(16) + 848), ctx->GetU32(0));
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This zeroes the word at offset 0 of the structure in register 4, then runs sub_00344C78 with
    /// the registers unchanged. It has no frame or OnReturn of its own, because the return happens
    /// inside sub_00344C78.
    /// </summary>
    public static void sub_00344C70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344C70, ctx, ram)) return;
        Write32(ctx, ram, (ctx->GetU32(4) + 0), ctx->GetU32(0));
        sub_00344C78(ctx, ram);
        return;
    }

    /// <summary>
    /// This runs two passes, numbered 0 and 1. Each pass checks the word at offset 1664 of a fixed
    /// base through sub_00411188 and sub_004111B8, then may call sub_00306DF8 with the structure, a
    /// value and the pass number. The value is 0 when sub_004111B8 returns the pass number;
    /// otherwise it is the structure's word at offset 936, and the call is skipped when that word
    /// is -1.
    /// </summary>
    public static void sub_00344C78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344C78, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        // Register 16 is the pass counter, 17 the structure pointer, 18 the fixed base and 19 the
        // -1 sentinel. All four were saved in the frame, so their callers' values come back at the
        // end.
        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetS32(18, (int)4849664);
        Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(19, (int)-1);
        while (true)
        {
            ctx->SetU64(31, (ulong)(3427496));
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(18) + 1664)));
            // A zero result from sub_00411188 sends this pass straight to the word at offset 936.
            sub_00411188(ctx, ram);
            bool handled = false;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(17) + 936)));
            }
            else
            {
                ctx->SetU64(31, (ulong)(3427512));
                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(18) + 1664)));
                sub_004111B8(ctx, ram);
                // For example, if sub_004111B8 returns 0 on pass 0, sub_00306DF8 is called with
                // value 0. If it returns 1 on pass 0, the pass falls back to offset 936.
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(17) + 936)));
                }
                else
                {
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3427536));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00306DF8(ctx, ram);
                    // Setting handled stops the fallback call below from also running in the same
                    // pass.
                    handled = true;
                }
            }
            if (!handled)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // Any value other than -1, including 0, is passed on in register 5, with the pass
                // number in register 6.
                if (ctx->GetU64(5) != ctx->GetU64(19))
                {
                    ctx->SetU64(31, (ulong)(3427560));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00306DF8(ctx, ram);
                }
            }
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
            // This is a signed test on the counter, so the loop stops after pass 1.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 2) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This records an entry in the table at offset 940 of the structure in register 4 and returns,
    /// in register 2, the value sub_00462CF0 gave, or 0. Each entry is two words: the returned
    /// value first, then the caller's second argument at 944 + 8 × index.
    /// </summary>
    public static void sub_00344D18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344D18, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(20));
        // Register 18 holds the structure and register 20 the second argument, so both survive the
        // calls.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(19));
        Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(18) + 932)));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // A zero word at offset 932 returns 0 and writes nothing.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // The word at offset 1020 is the current index. Only values below 10 proceed;
            // otherwise register 19, the result, stays 0.
            ctx->SetS32(17, (int)Read32(ctx, ram, (ctx->GetU32(18) + 1020)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(17) < 10) ? 1 : 0));
            ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, (ulong)(3427684));
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                // The result of sub_00344EC8 becomes sub_00462CF0's first argument. If that result
                // is zero, nothing is written and 0 is returned.
                sub_00344EC8(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // Index times 8 gives the entry's offset from 940, because each entry is two
                // words.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(17) << 3));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(18) + 940));
                    ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                    ctx->SetS32(7, (int)(ctx->GetS32(17) + 1));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                    // If the current entry's first word is nonzero, the index advances by one. For
                    // example, index 3 with a used entry becomes 4, and the writes below land at
                    // offsets 972 and 976.
                    if (ctx->GetU64(3) != 0)
                    {
                        ctx->SetU64(17, (ulong)(ctx->GetU64(7)));
                    }
                    // The index is stored before the call, so sub_00344E98 later reads the entry
                    // filled here.
                    Write32(ctx, ram, (ctx->GetU32(18) + 1020), ctx->GetU32(17));
                    ctx->SetU64(31, (ulong)(3427736));
                    ctx->SetS32(7, (int)100);
                    // Arguments are: register 4, the sub_00344EC8 result; register 5, zero;
                    // register 6, the caller's second argument; register 7, the value 100.
                    sub_00462CF0(ctx, ram);
                    // The entry's offset is recomputed from the stored index because registers 3
                    // and 2 were overwritten by the call.
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(17) << 3));
                    ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
                    ctx->SetS32(3, (int)(ctx->GetS32(18) + ctx->GetS32(3)));
                    Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(19));
                    Write32(ctx, ram, (ctx->GetU32(3) + 944), ctx->GetU32(20));
                }
            }
            // The returned value is 0 unless an entry was written, in which case it is
            // sub_00462CF0's result.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// When the word at offset 932 of the structure is nonzero, the third argument is below 59 and
    /// sub_00344EC8 returns nonzero, this calls sub_00462EE8. It passes sub_00344EC8's result first
    /// and the caller's second and third arguments unchanged.
    /// </summary>
    public static void sub_00344DD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344DD8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 932)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // The compare is signed, so negative third arguments pass and 59 or more does not.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 59) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, (ulong)(3427852));
                sub_00344EC8(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3427872));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00462EE8(ctx, ram);
                }
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This makes the same checks in the same order as sub_00344DD8; only the final callee,
    /// sub_00462F38, differs.
    /// </summary>
    public static void sub_00344E38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344E38, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 932)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 59) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, (ulong)(3427948));
                sub_00344EC8(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3427968));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00462F38(ctx, ram);
                }
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This leaf routine has no frame. It returns the first word of the table entry at 940 + 8 ×
    /// index, with the index read from offset 1020. For example, index 2 reads offset 956, which is
    /// the value sub_00344D18 stored there.
    /// </summary>
    public static void sub_00344E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344E98, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 932)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // A zero word at offset 932 returns -65536 OR 65535, a value whose low 32 bits are all
            // ones.
            ctx->SetS32(2, (int)-65536);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 65535));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(4) + 1020)));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 3));
        ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 940)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This returns 0 or the result of sub_00411190, which it calls with the word at offset 1664 of
    /// a fixed base and a second value chosen from sub_004111B8 or sub_004111F0. It does not read
    /// its incoming register 4.
    /// </summary>
    public static void sub_00344EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344EC8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(16, (int)4849664);
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 4 is not kept across calls, so this word is read again before each call that
        // needs it.
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 1664)));
        Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(3428072));
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00411188(ctx, ram);
        bool lookUp = true;
        // If sub_00411188 returns nonzero, sub_004111B8's result becomes the second argument with
        // no further checks.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, (ulong)(3428088));
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 1664)));
            sub_004111B8(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 1664)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(31, (ulong)(3428108));
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 1664)));
            // Otherwise sub_004111F0 decides: -1 returns 0; 0 is used as the second argument; 1 is
            // used only when the word at offset 19440 of another fixed base is zero; any other
            // value returns 0. For example, 1 with that word set returns 0 without calling
            // sub_00411190.
            sub_004111F0(ctx, ram);
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)-1);
            bool isMinusOne = ctx->GetU64(5) == ctx->GetU64(2);
            // Register 2 is set to 0 from register 17 before each early exit, so those paths
            // return 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            if (isMinusOne)
            {
                lookUp = false;
            }
            else
            {
                bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)1);
                if (!isZero)
                {
                    bool isOther = ctx->GetU64(5) != ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    if (isOther)
                    {
                        lookUp = false;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)5308416);
                        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 19440)));
                        bool isSet = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        if (isSet)
                        {
                            lookUp = false;
                        }
                    }
                }
            }
            if (lookUp)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 1664)));
            }
        }
        if (lookUp)
        {
            ctx->SetU64(31, (ulong)(3428168));
            // Register 4 carries the word and register 5 the chosen value.
            sub_00411190(ctx, ram);
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// If register 5 is zero, this returns 0 at once. Otherwise it passes register 5 to
    /// sub_00344400, then checks the word at offset 23632 of a fixed base. If that word is empty,
    /// it stores the value there and returns 0; if not, it returns the word already there and
    /// leaves it unchanged.
    /// </summary>
    public static void sub_00344F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344F68, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, (ulong)(3428228));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_00344400 runs before the word is examined, so it is called whether the word
            // turns out empty or occupied.
            sub_00344400(ctx, ram);
            ctx->SetS32(3, (int)5373952);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 23632)));
            // On the empty path the value is stored and register 5 stays 0, so the result below is
            // 0.
            bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            if (isEmpty)
            {
                Write32(ctx, ram, (ctx->GetU32(6) + 23632), ctx->GetU32(16));
            }
            else
            {
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                while (true)
                {
                    bool pastEnd = ctx->GetS64(5) > 0;
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(5) << 2));
                    if (pastEnd) break;
                    ctx->SetS32(2, (int)(ctx->GetS32(6) + 23632));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0)));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        Write32(ctx, ram, (ctx->GetU32(3) + 0), ctx->GetU32(16));
                        break;
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                }
            }
            // On the occupied path register 5 arrives here as 1, so the slot at register 5 − 1 is
            // read, which is the word at offset 23632 itself.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
                ctx->SetS32(3, (int)(ctx->GetS32(6) + 23632));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This leaf routine compares register 5 with the word at offset 23632 of the fixed base. On a
    /// match it zeroes that word and returns 1; otherwise it writes nothing and returns 0. Together
    /// with sub_00344F68 this sets and releases one word.
    /// </summary>
    public static void sub_00344FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344FF8, ctx, ram)) return;
        ctx->SetS32(2, (int)5373952);
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 23632)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // On a mismatch the scan starts with register 6 at 1, so its first test ends it with found
        // false, and register 7, the result, stays 0.
        bool isFirst = ctx->GetU64(5) == ctx->GetU64(3);
        ctx->SetU64(6, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        bool found = true;
        if (!isFirst)
        {
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
            while (true)
            {
                bool pastEnd = ctx->GetS64(6) > 0;
                ctx->SetS32(2, (int)(ctx->GetS32(8) + 23632));
                if (pastEnd)
                {
                    found = false;
                    break;
                }
                ctx->SetS32(3, (int)((uint)ctx->GetS32(6) << 2));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0)));
                if (ctx->GetU64(5) == ctx->GetU64(4)) break;
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
            }
        }
        if (found)
        {
            ctx->SetS32(7, (int)1);
        }
        if (ctx->GetU64(7) != ctx->GetU64(0))
        {
            if (ctx->GetS64(6) < 0)
            {
                ctx->SetS32(2, (int)5373952);
                ctx->SetS32(3, (int)((uint)ctx->GetS32(6) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 23632));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 4)));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                    Write32(ctx, ram, (ctx->GetU32(3) + 0), ctx->GetU32(2));
                    more = ctx->GetS64(6) < 0;
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                }
                while (more);
            }
            // The matched word is cleared by storing register 0, which lets sub_00344F68 fill it
            // again.
            Write32(ctx, ram, (ctx->GetU32(8) + 23632), ctx->GetU32(0));
        }
        // Register 7 is the result: 1 after a clear, 0 otherwise.
        ctx->SetU64(2, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
