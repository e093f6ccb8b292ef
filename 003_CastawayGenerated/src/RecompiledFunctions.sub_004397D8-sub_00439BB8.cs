/*
 * Each method carries out one routine on a CpuContext register file and a byte RAM image using
 * MIPS conventions. Register 29 is the stack pointer, 31 the return address, 4 to 9 carry
 * arguments and 2 the result; register 0 reads as zero, so x + r0 is a plain copy. Every method
 * first asks RuntimeDispatcher.CheckEntry whether to skip its body, and all but sub_00439A08 save
 * the registers they reuse on the stack, restore them at the end and pass the return address to
 * RuntimeDispatcher.OnReturn. Most wrap their work between sub_003DC988, called on the object in
 * register 4 with -1 in register 5, and sub_003DC9A8 on the same object. sub_00439A10 and
 * sub_00439BB8 share a lookup that turns an index into a 260-byte entry of a table described by
 * the words at offsets 24 and 28 of that object.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the object from register 4 in register 17 and the other two arguments in 18 and 16 so
    /// they survive the first call, then passes them on to sub_00468E10 as its first two arguments.
    /// Returns 1 when that call yields 0 and 0 otherwise.
    /// </summary>
    public static void sub_004397D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no stack or register
        // changes happen here.
        if (RuntimeDispatcher.CheckEntry(0x004397D8, ctx, ram)) return;
        // Reserves 64 bytes: the return address at offset 0 and the three 16-byte register saves
        // at 16, 32 and 48, which the epilogue reads back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32)), ctx->GetVec(17));
        ctx->SetU64(18, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (48)), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        // Register 5 is built in two steps, this one and the OR below, leaving all 32 low bits
        // set, i.e. -1, as the second argument of sub_003DC988.
        ctx->SetS32(5, -65536);
        ctx->SetU64(16, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 gets the address just past the call site; callees store it
        // and hand it to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, (ulong)(0x00439804));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x00439810));
        ctx->SetU64(4, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        sub_00468E10(ctx, ram);
        // The result of sub_00468E10 is held in register 16 so it outlives the sub_003DC9A8 call.
        ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x0043981C));
        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
        sub_003DC9A8(ctx, ram);
        // An unsigned compare against 1 is true only for 0, so a result of 0 returns 1 and any
        // other result, e.g. 5, returns 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 1) ? 1 : 0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Register 29 is back at its entry value here, and the restored return address tells the
        // dispatcher where to continue.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_004397D8 but with four pass-through arguments: the original registers 5 to 8
    /// are parked in 20, 18, 16 and 17 and handed to sub_004683B0 shifted down one slot, into 4 to
    /// 7.
    /// </summary>
    public static void sub_00439838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00439838, ctx, ram)) return;
        // Uses a 96-byte frame, with the return address at 0 and five 16-byte saves at 16 through
        // 80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32)), ctx->GetVec(19));
        ctx->SetU64(20, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (80)), ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (64)), ctx->GetVec(17));
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (48)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(8)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        ctx->SetU64(16, (ctx->GetU64(7)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x00439874));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(6, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(17)) + (ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x00439888));
        ctx->SetU64(4, (ctx->GetU64(20)) + (ctx->GetU64(0)));
        sub_004683B0(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x00439894));
        ctx->SetU64(4, (ctx->GetU64(19)) + (ctx->GetU64(0)));
        sub_003DC9A8(ctx, ram);
        // Applies the same zero test as sub_004397D8, returning 1 only when sub_004683B0 returned
        // 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 1) ? 1 : 0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (64))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (80))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (48))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs sub_0046AB10 between the two calls on the object in register 4 and returns that call's
    /// result unchanged.
    /// </summary>
    public static void sub_004398B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004398B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(17));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(0x004398D8));
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        sub_003DC988(ctx, ram);
        ctx->SetU64(31, (ulong)(0x004398E0));
        // No argument registers are loaded between the first call and this one.
        sub_0046AB10(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x004398EC));
        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
        sub_003DC9A8(ctx, ram);
        // Copies the saved result back into register 2 after sub_003DC9A8, which may have changed
        // it.
        ctx->SetU64(2, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Has the same shape as sub_004398B8 with sub_0046AC78 as the inner call, except that the
    /// result is discarded and 1 is returned.
    /// </summary>
    public static void sub_00439908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00439908, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(16));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(0x00439924));
        ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        sub_003DC988(ctx, ram);
        ctx->SetU64(31, (ulong)(0x0043992C));
        sub_0046AC78(ctx, ram);
        ctx->SetU64(31, (ulong)(0x00439934));
        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        sub_003DC9A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        // Register 2 is set only after the last call, so the return value is 1 whatever the
        // callees left there.
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows sub_004397D8's layout: the register 5 and 6 arguments go to sub_00468FF0, and the
    /// method returns 1 regardless of that call's result.
    /// </summary>
    public static void sub_00439948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00439948, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32)), ctx->GetVec(17));
        ctx->SetU64(18, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (48)), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        ctx->SetS32(5, -65536);
        ctx->SetU64(16, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(0x00439974));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x00439980));
        ctx->SetU64(4, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        sub_00468FF0(ctx, ram);
        ctx->SetU64(31, (ulong)(0x00439988));
        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
        sub_003DC9A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (48))));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Identical to sub_00439948 except that the inner call is sub_00469140.
    /// </summary>
    public static void sub_004399A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004399A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32)), ctx->GetVec(17));
        ctx->SetU64(18, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (48)), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        ctx->SetS32(5, -65536);
        ctx->SetU64(16, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(0x004399D4));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x004399E0));
        ctx->SetU64(4, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        sub_00469140(ctx, ram);
        ctx->SetU64(31, (ulong)(0x004399E8));
        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
        sub_003DC9A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (48))));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 112 and continues into sub_00439A10 without a return of its own.
    /// With stack pointer S on entry, sub_00439A10 builds its 160-byte frame at S+112-160 = S-48
    /// and finishes with register 29 at S+112.
    /// </summary>
    public static void sub_00439A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00439A08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // OnReturn is issued by sub_00439A10, so nothing follows this call.
        sub_00439A10(ctx, ram);
    }

    /// <summary>
    /// Takes the object in 4, an index in 5, a value in 6 that is later offset by the running
    /// total, a count in 7, a pointer to a status word in 8 and a flag in 9. They are moved into
    /// saved registers 19, 22, 30, 21, 18 and 23 so they outlive the calls.
    /// </summary>
    public static void sub_00439A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00439A10, ctx, ram)) return;
        // Uses a 160-byte frame holding the return address at 0 and nine 16-byte saves from 16 to
        // 144.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (112)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (96)), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(8)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (64)), ctx->GetVec(21));
        ctx->SetU64(19, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (48)), ctx->GetVec(22));
        ctx->SetU64(21, (ctx->GetU64(7)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32)), ctx->GetVec(23));
        ctx->SetU64(22, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(30));
        ctx->SetU64(23, (ctx->GetU64(9)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (144)), ctx->GetVec(16));
        ctx->SetU64(30, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (128)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (80)), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The flag in register 23 decides whether the object is passed to sub_003DC988 here and to
        // sub_003DC9A8 on each way out.
        if (!((ctx->GetU64(23)) == (ctx->GetU64(0))))
        {
            ctx->SetS32(5, -65536);
            ctx->SetU64(31, (ulong)(0x00439A64));
            ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
            sub_003DC988(ctx, ram);
        }
        // The status word is cleared before any lookup, so the loop below starts from 0 and stops
        // when it reads a nonzero value.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18))), ctx->GetU32(0));
        bool inRange = false;
        // Index 0 is treated like an out-of-range index, leaving register 20 at 0.
        if (!((ctx->GetU64(22)) == (ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19)) + (28)))));
            // This is an unsigned compare against the count at object+28, so a negative index,
            // seen as a large unsigned number, also fails.
            ctx->SetU64(2, (ulong)((ctx->GetU64(22) < ctx->GetU64(2)) ? 1 : 0));
            inRange = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            // 0x104 (260) is the entry size used by the multiply below; it is loaded whether or
            // not the index is in range.
            ctx->SetS32(2, 0x104);
        }
        if (inRange)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19)) + (24)))));
            // Entry address = table base at object+24 + index*260; for example, base 0x1000 and
            // index 3 give 0x1000 + 780 = 0x130C. The product is also split into LO and HI as a
            // 32-bit multiply would do.
            long product = (long)(ctx->GetS32(22)) * ctx->GetS32(2);
            ctx->LO = (ulong)((int)product);
            ctx->HI = (ulong)((int)(product >> 32));
            ctx->SetS32(2, (int)(product));
            ctx->SetS32(20, ctx->GetS32(3) + ctx->GetS32(2));
        }
        else
        {
            ctx->SetU64(20, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        }
        bool active = false;
        // An entry counts as active only if it exists and its word at offset 60 is nonzero.
        if (!((ctx->GetU64(20)) == (ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + (60)))));
            active = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        }
        if (!active)
        {
            // For an inactive or missing entry the method returns 0, first handing the object to
            // sub_003DC9A8 when the flag is set.
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!((ctx->GetU64(23)) == (ctx->GetU64(0))))
            {
                ctx->SetU64(31, (ulong)(0x00439AB4));
                ctx->SetU64(4, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            }
        }
        else
        {
            // Register 4 points at offset 188 of the entry, the value passed to sub_003DC988 here
            // and to sub_003DC9A8 later; when the flag is 0 it is overwritten unused at the next
            // step.
            ctx->SetS32(4, ctx->GetS32(20) + 188);
            if (!((ctx->GetU64(23)) == (ctx->GetU64(0))))
            {
                ctx->SetS32(5, -65536);
                ctx->SetU64(31, (ulong)(0x00439AD0));
                ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
                sub_003DC988(ctx, ram);
            }
            // The first sub_00430418 call gets the object, the index, the register-30 value, the
            // full count, the status pointer and 0 as its sixth argument.
            ctx->SetU64(4, (ctx->GetU64(19)) + (ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(22)) + (ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(30)) + (ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(21)) + (ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x00439AEC));
            ctx->SetU64(9, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            sub_00430418(ctx, ram);
            // Register 16 keeps the running total, and the loop runs only while that total is
            // below the count in register 21, compared unsigned.
            ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(21)) ? 1 : 0));
            if (!((ctx->GetU64(2)) == (ctx->GetU64(0))))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18))))));
                // A nonzero status read right after the first call skips the loop.
                bool cancelled = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(17, ctx->GetS32(20) + 188);
                if (!cancelled)
                {
                    // Each pass hands offset 188 to sub_003DC9A8, calls sub_003E1ED0 on the word
                    // at entry offset 248 with -1, passes offset 188 to sub_003DC988 again, then
                    // asks sub_00430418 for the remainder.
                    do
                    {
                        ctx->SetU64(31, (ulong)(0x00439B10));
                        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                        sub_003DC9A8(ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + (248)))));
                        ctx->SetS32(5, -65536);
                        ctx->SetU64(31, (ulong)(0x00439B20));
                        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
                        sub_003E1ED0(ctx, ram);
                        ctx->SetS32(5, -65536);
                        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(0x00439B30));
                        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
                        sub_003DC988(ctx, ram);
                        // Advances the register-30 value by the total so far and shrinks the count
                        // by it; with a count of 100 and 40 done, the call gets value+40 and 60.
                        ctx->SetS32(6, ctx->GetS32(30) + ctx->GetS32(16));
                        ctx->SetS32(7, ctx->GetS32(21) - ctx->GetS32(16));
                        ctx->SetU64(4, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(22)) + (ctx->GetU64(0)));
                        ctx->SetU64(8, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(0x00439B4C));
                        ctx->SetU64(9, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                        sub_00430418(ctx, ram);
                        // Adds this call's result; reaching the count ends the loop, e.g. 40 then
                        // 60 makes 100, which is not below 100.
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(21)) ? 1 : 0));
                        if (((ctx->GetU64(2)) == (ctx->GetU64(0)))) break;
                        // Otherwise the status word is reread, and a nonzero value stops the loop.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18))))));
                    }
                    while (((ctx->GetU64(2)) == (ctx->GetU64(0))));
                }
            }
            // The total is the return value; with the flag set it is copied again after the two
            // sub_003DC9A8 calls, because register 2 may change across them.
            ctx->SetU64(2, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            if (!((ctx->GetU64(23)) == (ctx->GetU64(0))))
            {
                ctx->SetU64(31, (ulong)(0x00439B78));
                // Offset 188 is handed to sub_003DC9A8 before the object, the reverse of the order
                // in which they went to sub_003DC988.
                ctx->SetS32(4, ctx->GetS32(20) + 188);
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(31, (ulong)(0x00439B80));
                ctx->SetU64(4, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            }
        }
        // The epilogue restores all nine saved registers and the return address from the offsets
        // written at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (144))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (128))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (112))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (96))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (80))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (64))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (48))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up an entry from the object in register 4 and the index in register 5 with the same
    /// rule as sub_00439A10, passes the entry address or 0 to sub_004306D8, and brackets that call
    /// with sub_003DC988 and sub_003DC9A8 on the object.
    /// </summary>
    public static void sub_00439BB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00439BB8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32)), ctx->GetVec(16));
        // The index is copied to register 16 before register 5 is reused for the -1 argument.
        ctx->SetU64(16, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(17));
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        ctx->SetS32(5, -65536);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(0x00439BDC));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535));
        sub_003DC988(ctx, ram);
        // Register 4 starts at 0 and stays 0 for index 0 or for an index not below the count at
        // object+28, so sub_004306D8 receives 0 in those cases.
        ctx->SetU64(4, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if (!((ctx->GetU64(16)) == (ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (28)))));
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0));
            bool inRange = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetS32(2, 0x104);
            if (inRange)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (24)))));
                // For example, base 0x2000 and index 2 give 0x2000 + 520 = 0x2208.
                long product = (long)(ctx->GetS32(16)) * ctx->GetS32(2);
                ctx->LO = (ulong)((int)product);
                ctx->HI = (ulong)((int)(product >> 32));
                ctx->SetS32(2, (int)(product));
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            }
        }
        ctx->SetU64(31, (ulong)(0x00439C08));
        sub_004306D8(ctx, ram);
        ctx->SetU64(31, (ulong)(0x00439C10));
        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
        // Register 2 is not set after this call, so the method returns whatever the callees left
        // there.
        sub_003DC9A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
