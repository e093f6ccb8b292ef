/*
 * Runs one guest routine against a CpuContext register file and a guest RAM buffer, with register
 * 29 as the stack pointer and register 2 carrying each callee's result and, at the end, this
 * routine's own result. It first calls sub_00425170 and, if that returns zero, sub_004242D8, and
 * then reads a mode word through the pointer given as the third argument. When that word is 2 it
 * builds text in a stack buffer and may go through sub_003DA158, sub_003DA180, sub_003C6858 and a
 * call through a table. Otherwise it takes the sub_00476760 / sub_00476DA0 / sub_00476C28 /
 * sub_004768C0 path, whose negative status codes MapResult folds into a few values. Every exit
 * after the stack frame is built goes through Leave.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Takes four inputs in registers 4 to 7 and returns its result in register 2.
/// </summary>
public static unsafe void sub_00424500(CpuContext* ctx, byte* ram)
{
    // 4343040 is this method's own address, 0x00424500, written in decimal; the routine returns at
    // once when the dispatcher reports it has handled this entry.
    if (RuntimeDispatcher.CheckEntry(4343040u, ctx, ram)) return;
    // Reserves a 256-byte frame: the text buffer is at offset 0, three bytes at 128, status words
    // at 144 to 160, and saved registers at 176 to 255.
    ctx->SetS32(29, ctx->GetS32(29) + -256);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
    // Adding register 0, which holds zero, is how a plain copy is written; the four arguments are
    // kept in registers 16 to 19 so they survive the calls below.
    ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
    // The first call gets the original first argument unchanged, but the second and third
    // arguments swapped.
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    // Register 31 is set before each call to a value inside this routine's address range.
    ctx->SetU64(31, 4343092ul);
    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
    sub_00425170(ctx, ram);
    // A nonzero result skips sub_004242D8 and goes straight to reading the mode word at the
    // pointer held in register 17.
    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    }
    else
    {
        // On zero, sub_004242D8 gets all four arguments in their original order.
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 4343120ul);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_004242D8(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // The comparison is made before register 2 takes the callee's result back, so 1 continues
        // and any other result is returned as is.
        bool notOne = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        if (notOne)
        {
            Leave(ctx, ram);
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    }
    // Register 19 now points at the stack text buffer, and the zero byte written at its start
    // empties it before either branch fills it.
    ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
    // XOR with 2 gives zero only when the word equals 2.
    ctx->SetU64(2, ctx->GetU64(2) ^ 2ul);
    bool notTwo = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
    if (!notTwo)
    {
        // The byte after the mode word plus 48 maps 0 to 9 onto the ASCII digits; it overwrites
        // the middle of three bytes copied from 5242880 plus 11096.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(3, 5242880);
        ctx->SetS32(8, ctx->GetS32(3) + 11096);
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1u));
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 2u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 128u, (byte)ctx->GetU32(4));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129u, (byte)ctx->GetU32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 130u, (byte)ctx->GetU32(7));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(2, ctx->GetS32(2) + 48);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129u, (byte)ctx->GetU32(2));
        ctx->SetU64(31, 4343216ul);
        ctx->SetS32(5, ctx->GetS32(5) + 11104);
        // sub_0047C954 gets the buffer and the data at 5242880 plus 11104; then sub_0047C538 runs
        // twice, with the first argument plus 8 and with the three bytes at offset 128.
        sub_0047C954(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(18) + 8);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4343232ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C538(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(29) + 128);
        ctx->SetU64(31, 4343244ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047C538(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    }
    else
    {
        // Otherwise only sub_0047C954 runs on the buffer, with the first argument plus 8.
        ctx->SetS32(16, ctx->GetS32(18) + 8);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4343268ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C954(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    }
    // Both branches meet with register 5 holding the first argument plus 8, so sub_0047C538 gets
    // it here in either case.
    ctx->SetU64(31, 4343280ul);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    sub_0047C538(ctx, ram);
    // The mode word is read again; while it is still 2, the digit bytes are rebuilt and appended,
    // and a third read decides whether the sub_003DA158 path runs.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    ctx->SetU64(3, ctx->GetU64(3) ^ 2ul);
    if (ctx->GetU64(3) == ctx->GetU64(0))
    {
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, 5242880);
        ctx->SetS32(7, ctx->GetS32(2) + 11096);
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1u));
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 2u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 128u, (byte)ctx->GetU32(4));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129u, (byte)ctx->GetU32(5));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 130u, (byte)ctx->GetU32(6));
        ctx->SetS32(3, ctx->GetS32(3) + 48);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129u, (byte)ctx->GetU32(3));
        ctx->SetU64(31, 4343352ul);
        ctx->SetS32(5, ctx->GetS32(29) + 128);
        sub_0047C538(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(3, ctx->GetU64(3) ^ 2ul);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Register 16 now holds 5439488 plus 4528, the first input of each of the next four
            // calls.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(16, ctx->GetS32(2) + 4528);
            ctx->SetU64(31, 4343384ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DA158(ctx, ram);
            // If either check returns zero, the routine returns -1.
            bool unavailable = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (unavailable)
            {
                Leave(ctx, ram);
                return;
            }
            ctx->SetU64(31, 4343400ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DA180(ctx, ram);
            bool ready = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(29) + 144);
            if (!ready)
            {
                ctx->SetS32(2, -1);
                Leave(ctx, ram);
                return;
            }
            // sub_003C6858 gets seven inputs: the fixed address, the slot at 144 (whose word is
            // later used as a pointer), the text buffer, 5242880 plus 11136, 1, int.MinValue and
            // 33943. A zero result falls through to return 0.
            ctx->SetS32(7, 5242880);
            ctx->SetS32(7, ctx->GetS32(7) + 11136);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(8, 1);
            ctx->SetS32(9, int.MinValue);
            ctx->SetU64(31, 4343452ul);
            ctx->SetU64(10, ctx->GetU64(0) | 33943ul);
            sub_003C6858(ctx, ram);
            bool failed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!failed)
            {
                // The target comes from a table: the word at offset 40 of the object points at an
                // entry; its signed halfword at 32 is added to the object address and its word at
                // 36 is the function. The call gets that adjusted address, a pointer to the word 1
                // at offset 148, and 4.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, (uint)ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(29) + 148);
                ctx->SetS32(6, 4);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                uint fnAddr0 = ctx->GetU32(2);
                ctx->SetU64(31, 4343496ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(fnAddr0, ctx, ram);
                // The indirect call's result replaces the word at 148, and sub_003DA0A8 then gets
                // the fixed address and the slot at 144; the routine returns 1 only if the stored
                // result is 4, otherwise 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, (uint)ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4343512ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DA0A8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
                ctx->SetS32(2, 4);
                bool complete = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 1);
                if (complete)
                {
                    Leave(ctx, ram);
                    return;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Leave(ctx, ram);
            return;
        }
    }
    // Reached when the mode word is not 2 at the first or third read: sub_00476760 gets the mode
    // word, 0, the text buffer and 515.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 4343552ul);
    ctx->SetS32(7, 515);
    sub_00476760(ctx, ram);
    // Each sub_00476DA0 call gets two zeros and a pointer to a status slot, and the slot is read
    // back from memory afterwards, so the call may replace it.
    ctx->SetS32(17, ctx->GetS32(29) + 152);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, (uint)ctx->GetU32(2));
    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 4343576ul);
    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
    sub_00476DA0(ctx, ram);
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
    ctx->SetS32(2, 1);
    // A negative value ends here through MapResult; for example -4 returns -7.
    if (ctx->GetS64(16) < 0L)
    {
        ctx->SetS32(2, MapResult(ctx->GetS64(16)));
        Leave(ctx, ram);
        return;
    }
    // The value in register 16 is then passed to sub_00476C28, with the word 1 at offset 156 and
    // 4, and to sub_004768C0; their results go to offsets 152 and 160, each followed by a
    // sub_00476DA0 call on that slot.
    ctx->SetS32(5, ctx->GetS32(29) + 156);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, (uint)ctx->GetU32(2));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 4343768ul);
    ctx->SetS32(6, 4);
    sub_00476C28(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, (uint)ctx->GetU32(2));
    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 4343788ul);
    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
    sub_00476DA0(ctx, ram);
    ctx->SetU64(31, 4343796ul);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_004768C0(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, (uint)ctx->GetU32(2));
    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 4343816ul);
    ctx->SetS32(6, ctx->GetS32(29) + 160);
    sub_00476DA0(ctx, ram);
    // The routine returns 0 when the word at 152 is zero and maps it when it is negative. A
    // positive word defers to the word at 160, which gives 1 when not negative and its mapped
    // value otherwise; for example, 3 and -2 return -2.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
    {
        if (!(ctx->GetS64(3) < 0L))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        }
        ctx->SetS32(2, ctx->GetS64(3) >= 0L ? 1 : MapResult(ctx->GetS64(3)));
    }
    Leave(ctx, ram);

    // Folds a status into 1, 0, -1, -2, -3 or -7. Zero gives 1; -2 and -3 pass through; -4 gives
    // -7; -5, -7, -8, -101, -120 and -121 give 0; every other value, positive ones included, gives
    // -1.
    static int MapResult(long code)
    {
        if (code < -6L)
        {
            if (!(code < -8L) || code == -120L) return 0;
            if (code < -119L) return code == -121L ? 0 : -1;
            return code == -101L ? 0 : -1;
        }
        if (code == -3L) return -3;
        if (code < -2L)
        {
            if (code == -5L) return 0;
            return code == -4L ? -7 : -1;
        }
        if (code == -2L) return -2;
        return code != 0L ? -1 : 1;
    }

    // Restores registers 16 to 19 and 31 from fixed offsets off register 29 and frees the 256
    // bytes, so register 29 must still hold the value set at entry.
    static unsafe void Leave(CpuContext* ctx, byte* ram)
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // The dispatcher gets the restored register 31 as the place where execution resumes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
}
