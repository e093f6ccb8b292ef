/*
 * Two guest routines that work on a shared CpuContext and guest RAM, with registers read and
 * written through ctx and memory through Ps2Memory. Each routine first lets
 * RuntimeDispatcher.CheckEntry decide whether the body runs. It then opens a stack frame by moving
 * register 29 down, saves the registers it reuses plus register 31, and restores them in the same
 * slots before passing register 31 to OnReturn. Most indirect calls follow one pattern: read a
 * table pointer at object+80, read a signed 16-bit offset and a target word from a pair of
 * adjacent table slots, put object+offset in register 4, and call the target through CallIndirect.
 * sub_0015D380 stores two fixed words, calls sub_00254590, runs a chain of table calls on linked
 * objects and finally sets bit 128 in word +228 of every object along a +316 link chain.
 * sub_0015D5E8 holds a word at base+9404 at 1 while it makes its table calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // Function sub_0015D380 at 0x15d380
    public static void sub_0015D380(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has already dealt with this address, so the body is
        // skipped before the frame or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x15D380u, ctx, ram)) return;
        // This is a 96-byte frame. Register 31 is saved at +0, and registers 20, 19, 18, 17 and 16
        // are saved as 128-bit values at +16, +32, +48, +64 and +80. The epilogue reads back
        // exactly these slots.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        // Incoming arguments in registers 4, 6 and 5 are copied into saved registers 17, 16 and 20
        // through an add with register 0. This must happen first, because registers 4, 6 and 5 are
        // overwritten a few lines below.
        ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetU64(16, ((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        // The unsigned add wraps modulo 2^32, so this reads 22884 bytes below register 2: 5308416
        // + 4294944412 gives 5285532. That word becomes the first argument of sub_00254590, and
        // 1079 is the second.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944412u))));
        ctx->SetS32(6, 4784128);
        ctx->SetS32(2, 1);
        ctx->SetU64(20, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetS32(5, 1079);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Registers 3 and 6 hold the same base 4784128. The value 1 goes to base+8368 and the
        // saved sixth argument goes to base+8372, both before the call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8368), (uint)ctx->GetU64(2));
        // Before each direct or indirect call, register 31 is loaded with a return address
        // constant, which the callee passes on to OnReturn when it finishes.
        ctx->SetU64(31, 1430476uL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8372), (uint)ctx->GetU64(16));
        sub_00254590(ctx, ram);
        // The zero test on the saved sixth argument is taken right after the call, before register
        // 19 takes the call's result from register 2. If that argument is zero, all the object
        // work is skipped and control goes to L0.
        var cond = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(19, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        if (!(cond))
        {
            // The pointer at object+232 leads to a signed halfword at +20. If that halfword is
            // zero, only register 4 is set and the single-pass path below runs. Otherwise the
            // nested block runs and always leaves through L1.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 232))));
            ctx->SetS32(3, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
            if (ctx->GetU64(3) == ctx->GetU64(0)) { ctx->SetU64(4, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0)))); } else {
                // This is the table-call pattern with slots 24/28: register 4 becomes
                // object+offset. For example, an object at 4096 with offset -16 is called with
                // 4080.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80))));
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));
                var s69 = ctx->GetU32(2);
                ctx->SetU64(31, 1430520uL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(s69, ctx, ram);
                // Register 18 becomes the word at result+320 when that word is nonzero, and
                // otherwise the call result itself. Register 16 then walks the chain from that
                // object.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 320))));
                ctx->SetU64(18, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                if (ctx->GetU64(3) != 0uL) { ctx->SetU64(18, ((ulong)ctx->GetU64(3))); }
                var cond70 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(16, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                if (!(cond70))
                {
                    ctx->SetU64(4, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    // Each pass calls sub_00179750 with register 4 set to the saved first argument
                    // and register 5 set to sub_00254590's result. A result is stored at
                    // first-argument+4 only while that word is still zero, so the first one is
                    // kept. The loop follows the +316 links and stops at a zero link.
                    bool __doWhileContinue = false;
                    do
                    {
                        __doWhileContinue = false;
                        ctx->SetU64(31, 1430552uL);
                        ctx->SetU64(5, ((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                        sub_00179750(ctx, ram);
                        ctx->SetU64(3, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                        var cond72 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (cond72) { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), (uint)ctx->GetU64(3)); }
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 316))));
                        __doWhileContinue = !(ctx->GetU64(16) == ctx->GetU64(0));
                        // Register 4 is set again after every pass because the call may change it.
                        // The code after the loop also relies on it.
                        ctx->SetU64(4, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    } while (__doWhileContinue);
                    var cond73 = ctx->GetU64(18) == ctx->GetU64(0);
                    // Register 5 is cleared from register 0 for the slot 352/356 table call on the
                    // chain's head object in register 18.
                    ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    if (!(cond73))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80))));
                        ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 352))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 356))));
                        var s74 = ctx->GetU32(3);
                        ctx->SetU64(31, 1430608uL);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(s74, ctx, ram);
                    }
                }
                // If the word stored at first-argument+4 is nonzero, its table slots 248/252 are
                // called with register 5 = 1. A zero word skips the call.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                var cond75 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (!(cond75))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 80))));
                    ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252))));
                    var s76 = ctx->GetU32(3);
                    ctx->SetU64(31, 1430640uL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(s76, ctx, ram);
                }
                // sub_00179828 receives the first argument, the object stored at first-argument+4,
                // and the chain head in register 18.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetU64(4, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                ctx->SetU64(31, 1430656uL);
                ctx->SetU64(6, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                sub_00179828(ctx, ram);
                // The object at first-argument+4 is called through slots 304/308 with the saved
                // third argument, 1, and two copies of register 0. A zero result jumps to L0. Both
                // L0 and the end of this block leave register 3 holding the word at
                // first-argument+4.
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                ctx->SetS32(6, 1);
                ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80))));
                ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 304))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 308))));
                var s77 = ctx->GetU32(2);
                ctx->SetU64(31, 1430696uL);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(s77, ctx, ram);
                var cond78 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                if (cond78) goto L0;
                // A nonzero result from the 304/308 call leads to a second call with the same
                // arguments through slots 312/316.
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetS32(6, 1);
                ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80))));
                ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 312))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 316))));
                var s79 = ctx->GetU32(3);
                ctx->SetU64(31, 1430740uL);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(s79, ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                if (true) goto L1;
            }
            // On this path sub_00179750 runs once and its result is stored at first-argument+4
            // unconditionally, unlike the loop above. The 352/356 table call then goes to the
            // object in register 16.
            ctx->SetU64(31, 1430756uL);
            ctx->SetU64(5, ((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
            sub_00179750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), (uint)ctx->GetU64(2));
            ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80))));
            ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 352))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 356))));
            var s80 = ctx->GetU32(3);
            ctx->SetU64(31, 1430784uL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(s80, ctx, ram);
            // These are the same guarded 248/252 call and argument setup as on the other path.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
            var cond81 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 1);
            if (!(cond81))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 80))));
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252))));
                var s82 = ctx->GetU32(3);
                ctx->SetU64(31, 1430816uL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(s82, ctx, ram);
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
            ctx->SetU64(5, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
            ctx->SetS32(6, 1);
            ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            // The value of register 0 is stored into words +336, +344 and +340 of the object at
            // first-argument+4. This happens before the 304/308 call on that object.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 336), (uint)ctx->GetU64(0));
            ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 344), (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 340), (uint)ctx->GetU64(0));
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80))));
            ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 304))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 308))));
            var s83 = ctx->GetU32(2);
            ctx->SetU64(31, 1430872uL);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(s83, ctx, ram);
            var cond84 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
            // As on the other path, the 312/316 call only follows a nonzero 304/308 result.
            if (!(cond84))
            {
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetS32(6, 1);
                ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80))));
                ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 312))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 316))));
                var s85 = ctx->GetU32(3);
                ctx->SetU64(31, 1430916uL);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(s85, ctx, ram);
            }
        }
        L0: ;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        L1: ;
        // The walk starts at the object named in its own +320 word when that word is nonzero, and
        // otherwise at the object itself.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 320))));
        if (ctx->GetU64(2) != 0uL) { ctx->SetU64(3, ((ulong)ctx->GetU64(2))); }
        var cond86 = ctx->GetU64(3) == ctx->GetU64(0);
        // -129 has every bit set except the one worth 128. AND with this mask followed by OR 128
        // leaves the other bits unchanged and sets bit 128. For example, a flag word of 5 becomes
        // 133.
        ctx->SetS32(4, -129);
        if (!(cond86))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 228))));
            while (true)
            {
                ctx->SetU64(2, ((ulong)(ctx->GetU64(2) & ctx->GetU64(4))));
                ctx->SetU64(2, ((ulong)(ctx->GetU64(2) | 128uL)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 228), (uint)ctx->GetU64(2));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 316))));
                // The loop follows the +316 links and ends when it reaches a zero link.
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 228))));
            }
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        // The final call, sub_00248940, gets 138 in register 4 and the signed halfword at +192 of
        // the object at first-argument+4 in register 5.
        ctx->SetS32(4, 138);
        ctx->SetU64(31, 1430984uL);
        ctx->SetS32(5, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 192))));
        sub_00248940(ctx, ram);
        // Registers are restored from the same slots they were saved to. Register 29 is then moved
        // back by 96, and the restored register 31 is passed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function sub_0015D5E8 at 0x15d5e8
    public static void sub_0015D5E8(CpuContext* ctx, byte* ram)
    {
        // Early exit happens before the frame is built, as in sub_0015D380.
        if (RuntimeDispatcher.CheckEntry(0x15D5E8u, ctx, ram)) return;
        // This is a 112-byte frame. Register 31 is at +0, and registers 21, 20, 19, 16, 17 and 18
        // are saved at +16, +32, +48, +96, +80 and +64. Arguments 4, 5 and 6 are moved into
        // registers 19, 20 and 18.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        ctx->SetU64(18, ((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetU64(19, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19))));
        // If the word at the first argument's address is zero, the routine does nothing but save
        // and restore.
        var cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        if (!(cond))
        {
            // The object at first-argument+4 is called through slots 304/308. Register 5 still
            // holds the untouched second argument, and registers 6 to 8 hold 1 and two copies of
            // register 0.
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
            ctx->SetS32(6, 1);
            ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80))));
            ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 304))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 308))));
            var s37 = ctx->GetU32(2);
            ctx->SetU64(31, 1431104uL);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(s37, ctx, ram);
            var cond38 = ctx->GetU64(2) == ctx->GetU64(0);
            // The base is loaded into register 2 only after the result test has been captured,
            // because register 2 held that result. Register 21 keeps the base so that L0 can clear
            // base+9404.
            ctx->SetS32(2, 4784128);
            if (!(cond38))
            {
                ctx->SetS32(4, 1);
                // If the word at third-argument+4 is zero, control takes the 312/316 call path on
                // the first-argument object instead of the sub_00255750 path.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
                ctx->SetU64(21, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                var cond39 = ctx->GetU64(3) == ctx->GetU64(0);
                // Base+9404 holds 1 from here until the store at L0, so it covers the table calls
                // in between.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 9404), (uint)ctx->GetU64(4));
                if (!(cond39))
                {
                    // Register 17 is the object at the first argument's address. Register 16 is
                    // moved to its table+312, so the halfword offset sits at register 16 and the
                    // target at register 16 + 4. sub_00255750 gets the word at object+180 and the
                    // halfword at the third argument.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19))));
                    ctx->SetS32(5, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(18))));
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 180))));
                    ctx->SetS32(2, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 312))));
                    ctx->SetS32(16, ctx->GetS32(16) + 312);
                    ctx->SetU64(31, 1431164uL);
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                    sub_00255750(ctx, ram);
                    // The target is read only after sub_00255750 returns. The call gets the
                    // offset-adjusted object, the second argument, 1, sub_00255750's result, and
                    // the halfword at third-argument+2.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                    ctx->SetU64(4, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    ctx->SetS32(8, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 2))));
                    ctx->SetU64(7, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetU64(5, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                    var s40 = ctx->GetU32(3);
                    ctx->SetU64(31, 1431192uL);
                    ctx->SetS32(6, 1);
                    RuntimeDispatcher.CallIndirect(s40, ctx, ram);
                    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                    if (true) goto L0;
                }
                // On this path the 312/316 call goes to the object at the first argument's
                // address, with registers 7 and 8 copied from register 0.
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19))));
                ctx->SetU64(5, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                ctx->SetS32(6, 1);
                ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80))));
                ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 312))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 316))));
                var s41 = ctx->GetU32(3);
                ctx->SetU64(31, 1431240uL);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(s41, ctx, ram);
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                L0: ;
                var cond42 = ctx->GetU64(9) == ctx->GetU64(0);
                // The flag at base+9404 is set back from register 0 before the last call. If the
                // word at first-argument+4 is nonzero, that object gets a 312/316 table call.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 9404), (uint)ctx->GetU64(0));
                if (!(cond42))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80))));
                    ctx->SetU64(5, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 312))));
                    ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 316))));
                    var s43 = ctx->GetU32(2);
                    ctx->SetU64(31, 1431288uL);
                    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(s43, ctx, ram);
                }
            }
        }
        // The epilogue mirrors the prologue slots. Register 29 is moved back by 112 before
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
