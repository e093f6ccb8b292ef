/*
 * Reads a record at the address in register 4 one field at a time from the object in register 5,
 * then fits an array of 52-byte elements to a count read from that same source. Each field read is
 * an indirect call through a table found at [source+40], and each call gets a destination in r5
 * and a width of 1 or 4 in r6. Two counts are staged in stack slots 80 and 84. The first count
 * sizes a buffer returned by sub_003C0418, whose address goes to record+32. The second count
 * either extends the array through sub_0044B570 or trims it, releasing each dropped element's
 * pointer at +36 through sub_003C0540. Finally sub_0043C138 runs once per element; r18, r19 and
 * r21 carry the source, the record and the array header across all calls.
 */
using Castaway.Core;
#pragma warning disable CS0219, CS8981

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in r4 (record) and r5 (source) and nothing is returned; registers 16–21 and
    /// 31 are saved in a 208-byte frame and restored before returning, so callers keep them.
    /// </summary>
    public static void sub_0043C548(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry itself, the method returns before touching the
        // stack pointer or any saved register.
        if (RuntimeDispatcher.CheckEntry(0x43C548u, ctx, ram)) return;
        // Frame layout: bytes 0–51 hold a zeroed element template, 80 and 84 the two counts, 96
        // the return register, and 112–207 six 128-bit saved registers.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + (-208))));
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 160)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(19));
        // Adding register 0, the MIPS zero register, copies a value; r18 keeps the source object
        // because r5 is reused for every destination address.
        ctx->SetU64(18, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(21));
        // r19 keeps the record, and r21 = record+44 is the array header: its begin pointer sits at
        // +0 and its end pointer at +4.
        ctx->SetU64(19, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 192)), ctx->GetVec(16));
        ctx->SetS32(5, ((int)(ctx->GetS32(19) + 20)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(17));
        ctx->SetS32(21, ((int)(ctx->GetS32(19) + 44)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(20));
        // Register 31 is overwritten before every call below, so it is saved here and read back in
        // the epilogue for OnReturn.
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetU64(31));
        // Read pattern repeated for every field: load the table pointer at [r18+40], take the
        // signed halfword at table+24 and add it to r18 to form r4, and take the call target from
        // table+28.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            // The target is copied out of r2 before r4 is rebuilt, because r4 still holds the
            // halfword that becomes the adjustment.
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441488);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // The table is reloaded after each call because r2, r3 and r4 are not kept across it; only
        // r18, r19 and r21 survive.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        // The destinations record+20, +24 and +28 are 4 bytes apart, matching the width of 4 in
        // r6.
        ctx->SetS32(5, ((int)(ctx->GetS32(19) + 24)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441516);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        ctx->SetS32(5, ((int)(ctx->GetS32(19) + 28)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441544);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        // Slot sp+80 is cleared and then used as the destination, so it holds the first count once
        // the call returns.
        ctx->SetS32(5, ((int)(ctx->GetS32(29) + 80)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetU32(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441576);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetU64(31, 4441584);
        // The first count goes to sub_003C0418 in r4. Its result comes back in r2 and is kept at
        // record+32.
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 80)))));
        sub_003C0418(ctx, ram);
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 80)))));
        // The returned address becomes the destination and the same count becomes the width, so
        // the next read fills that buffer.
        ctx->SetU64(5, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(19) + 32)), ctx->GetU32(2));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441616);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        ctx->SetS32(5, ((int)(ctx->GetS32(19) + 36)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441644);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // record+40, +41 and +42 are consecutive bytes, so each of these three reads uses width 1.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        ctx->SetS32(5, ((int)(ctx->GetS32(19) + 40)));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441672);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        ctx->SetS32(5, ((int)(ctx->GetS32(19) + 41)));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441700);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        ctx->SetS32(5, ((int)(ctx->GetS32(19) + 42)));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441728);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(18))) + 40)))));
        // Slot sp+84 is cleared and filled the same way, giving the target element count used by
        // the rest of the method.
        ctx->SetS32(5, ((int)(ctx->GetS32(29) + 84)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 84)), ctx->GetU32(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 24))))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(((ulong)(uint)(ctx->GetU32(3))) + 28)))));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4441760);
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // r5 gets the array's end pointer and r4 its begin pointer, and r2 below is their byte
        // distance.
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(21) + 4)))));
        // The constant is built in two halves, upper 16 bits first and then an OR with 20165
        // (0x4EC5), giving 0xC4EC4EC5.
        ctx->SetS32(3, unchecked((int)0xC4EC0000u));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 44)))));
        ctx->SetU64(3, ((ulong)(ctx->GetU64(3) | 20165)));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 84)))));
        ctx->SetS32(2, ((int)(ctx->GetS32(5) - ctx->GetS32(4))));
        { long p=(long)ctx->GetS32(2)*(long)ctx->GetS32(3); ctx->LO=(ulong)(int)p; ctx->HI=(ulong)(int)(p>>32); ctx->SetS32(2, ((int)p)); }
        ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
        // The unsigned test current < target chooses between the extending branch and the trimming
        // branch, which also covers equal counts.
        ctx->SetU64(3, ((ulong)((ctx->GetU64(2) < ctx->GetU64(6)) ? 1 : 0)));
        // r16 points at sp+36, the +36 field of the template at sp; the code reads it back after
        // the call below.
        ctx->SetS32(16, ((int)(ctx->GetS32(29) + 36)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // The template is cleared piecewise: words at sp+0 to +20, bytes +24 to +33, and the
            // words at +36, +40 and +44.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 36)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetU32(0));
            // sub_0044B570 receives the header in r4, the end pointer in r5, the missing count
            // (target minus current) in r6, and the template address in r7.
            ctx->SetU64(4, ((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(0));
            ctx->SetS32(6, ((int)(ctx->GetS32(6) - ctx->GetS32(2))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(0));
            ctx->SetU64(7, ((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 20)), ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 24)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 25)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 26)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 27)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 28)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 29)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 30)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 31)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29) + 33)), ((byte)(ctx->GetU32(0))));
            ctx->SetU64(31, 4441900);
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4)))));
            sub_0044B570(ctx, ram);
            // After the call, the template's +36 and +40 words are read back. The 4-byte walk
            // between them touches no memory, and only r4, taken from [sp+36] afterwards, is used.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)))));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 36)))));
            ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0)));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 0)))));
            } else {
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
            while (true)
            {
                ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0)));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
            }
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 0)))));
            }
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 84)))));
            // A nonzero word at template+36 is passed to sub_003C0540. r2 is reloaded from sp+84
            // afterwards because the call can change it.
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 4441972);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 84)))));
            }
        }
        else
        {
            // The new end is begin + target×52. For example, target 3 gives begin+156, and r20
            // holds how many bytes lie past it.
            ctx->SetS32(2, 52);
            { long p=(long)ctx->GetS32(6)*(long)ctx->GetS32(2); ctx->LO=(ulong)(int)p; ctx->HI=(ulong)(int)(p>>32); ctx->SetS32(3, ((int)p)); }
            ctx->SetS32(6, ((int)(ctx->GetS32(3) + ctx->GetS32(4))));
            // r17 keeps the old end because r5 and r6 are overwritten inside the loop.
            ctx->SetU64(17, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            ctx->SetU64(2, ((ulong)((ctx->GetU64(6) < ctx->GetU64(17)) ? 1 : 0)));
            ctx->SetS32(20, ((int)(ctx->GetS32(17) - ctx->GetS32(6))));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Each dropped element from the new end to the old end has the words at +36 and
                // +40 read, and a nonzero +36 word goes to sub_003C0540. r16 = element+52 is the
                // next element.
                ctx->SetS32(4, ((int)(ctx->GetS32(6) + 36)));
                bool __doWhile1;
                do
                {
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 36)))));
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4)))));
                    ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0)));
                    ctx->SetS32(16, ((int)(ctx->GetS32(6) + 52)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
                        while (true)
                        {
                            ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0)));
                            if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                            ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
                        }
                    }
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 0)))));
                    ctx->SetU64(6, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 4442084);
                        sub_003C0540(ctx, ram);
                        // r6 is restored from r16 because the call may change it. The loop ends
                        // once r6 reaches the old end, so begin+156 up to begin+260 visits two
                        // elements.
                        ctx->SetU64(6, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    }
                    ctx->SetU64(2, ((ulong)((ctx->GetU64(6) < ctx->GetU64(17)) ? 1 : 0)));
                    __doWhile1 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(4, ((int)(ctx->GetS32(6) + 36)));
                } while (__doWhile1);
            }
            // Subtracting the removed byte count from the end pointer at record+48 moves it to
            // begin + target×52.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(21) + 4)))));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) - ctx->GetS32(20))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(21) + 4)), ctx->GetU32(2));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 84)))));
        }
        // r16 counts iterations and r17 is the byte offset of the current element. A target count
        // of zero or less skips the loop.
        ctx->SetU64(16, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (!((ctx->GetS64(2) <= 0L)))
        {
        ctx->SetU64(17, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        bool __doWhile2;
        do
        {
            // Each pass calls sub_0043C138 with r4 = begin + offset and r5 = source. The begin
            // pointer is reread every pass, and the count is reread from sp+84 for the test.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 44)))));
            ctx->SetU64(5, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
            ctx->SetS32(16, ((int)(ctx->GetS32(16) + 1)));
            ctx->SetU64(31, 4442148);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + ctx->GetS32(17))));
            sub_0043C138(ctx, ram);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 84)))));
            ctx->SetU64(2, ((ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0)));
            __doWhile2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // The offset steps by 52 after the test value is computed, so it points at the next
            // element when the loop repeats.
            ctx->SetS32(17, ((int)(ctx->GetS32(17) + 52)));
        } while (__doWhile2);
        }
        // The saved registers are restored before the stack pointer is raised by the same 208
        // bytes it was lowered by on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 192))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 176))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 160))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 208)));
        // Control goes back to the caller at the return address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
