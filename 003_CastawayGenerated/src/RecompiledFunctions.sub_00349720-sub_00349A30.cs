/*
 * Implements a group of routines that work on a CpuContext register file and a flat ram buffer.
 * They take arguments in registers 4 to 8, return results in register 2, and use register 29 as a
 * stack pointer into ram. Each routine first asks RuntimeDispatcher.CheckEntry about its own
 * address and skips its body when that returns true. Routines that call others lower register 29,
 * save the registers they will overwrite and register 31 into ram, restore them before raising
 * register 29 again, and end with RuntimeDispatcher.OnReturn on register 31. Calls go either
 * directly or through RuntimeDispatcher.CallIndirect on a function address read from an object's
 * table, with register 31 set to the resume address first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Picks one of two ways to produce a value based on the sign of register 5. It then calls
    /// sub_00202330 with that value and the address of a 64-byte entry, chosen by register 7, from
    /// the array at offset 108 of the object in register 4. Registers 8, 7 and 4 are copied into
    /// 17, 18 and 19 so they survive the intervening calls.
    /// </summary>
    public static unsafe void sub_00349720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349720, ctx, ram)) return;
        // Reserves an 80-byte frame: register 31 goes at offset 0, and registers 19, 18, 17 and 16
        // go at 16, 32, 48 and 64.
        ctx->SetS32(29, (ctx->GetS32(29)) + ((-80)));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(8)) + (ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(7)) + (ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        var c = ((ctx->GetS64(5)) >= (0));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // A negative register 5 takes this branch; zero or positive goes straight to the
        // sub_00251578 call below.
        if (!(c)) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, 5308416);
            ctx->SetS32(5, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (20896))));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Read32(ctx, ram, ((ctx->GetU32(16)) + (4294944428))));
            ctx->SetU64(31, 3446628);
            // A zero word loaded from the global is replaced by 1, taken from register 3, before
            // sub_002517A8 sees it.
            if ((ctx->GetU64(5)) == 0) {
                ctx->SetU64(5, ctx->GetU64(3));
            }
            sub_002517A8(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (0))));
            ctx->SetU64(5, (ctx->GetU64(17)) + (ctx->GetU64(0)));
            // Dispatches through the table whose address is the first word of the object returned
            // by sub_002517A8. The signed halfword at 72 is added to the object address to form
            // register 4, the word at 76 is the target, and the saved register 8 value is the
            // second argument.
            ctx->SetS32(4, (int)((short)Read16(ctx, ram, ((ctx->GetU32(3)) + (72)))));
            ctx->SetS32(6, (int)Read32(ctx, ram, ((ctx->GetU32(3)) + (76))));
            var p_343404 = ctx->GetU32(6);
            ctx->SetU64(31, 3446652);
            ctx->SetS32(4, (ctx->GetS32(2)) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p_343404, ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ((ctx->GetU32(16)) + (4294944428))));
            ctx->SetU64(31, 3446664);
            ctx->SetS32(5, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (0))));
            sub_002515B8(ctx, ram);
            // tmp4 is always 1, so this path always skips the sub_00251578 call and joins at
            // L_34975C with sub_002515B8's result in register 4.
            var tmp4 = 1;
            ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            if ((tmp4) != 0) goto L_34975C;
        }
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 3446684);
        ctx->SetS32(4, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (4294944428))));
        sub_00251578(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        L_34975C:
        ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(19)) + (108))));
        // Shifting by 6 scales the index by 64 bytes, so an index of 3 selects the entry 192 bytes
        // past the array base read from offset 108.
        ctx->SetS32(5, (int)((ctx->GetU32(18)) << 6));
        ctx->SetU64(31, 3446704);
        ctx->SetS32(5, (ctx->GetS32(2)) + (ctx->GetS32(5)));
        sub_00202330(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29)) + (80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Looks up an object through sub_00255750, using two global words and a signed halfword at
    /// offset 62, and checks it with sub_00254090. When both return nonzero, it calls the object's
    /// routine at table offsets 16 and 20 and stores the signed halfword at offset 1376 of that
    /// call's result into offset 168 of the object from register 4.
    /// </summary>
    public static unsafe void sub_003497D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3497d0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)) + ((-48)));
        ctx->SetS32(2, 5308416);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, 5308416);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        ctx->SetS32(6, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (4294944384))));
        ctx->SetS32(4, (int)Read32(ctx, ram, ((ctx->GetU32(3)) + (4294944388))));
        ctx->SetU64(31, 3446780);
        ctx->SetS32(5, (int)((short)Read16(ctx, ram, ((ctx->GetU32(6)) + (62)))));
        sub_00255750(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        // Either zero result ends the routine early; every exit path restores register 16 from the
        // frame itself.
        if ((ctx->GetU64(16)) == ((ctx->GetU64(0)))) {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        } else {
            ctx->SetU64(31, 3446800);
            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            sub_00254090(ctx, ram);
            if ((ctx->GetU64(2)) == ((ctx->GetU64(0)))) {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
            } else {
                ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(16)) + (80))));
                ctx->SetS32(4, (int)((short)Read16(ctx, ram, ((ctx->GetU32(3)) + (16)))));
                ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(3)) + (20))));
                var p_34507c = ctx->GetU32(2);
                ctx->SetU64(31, 3446828);
                ctx->SetS32(4, (ctx->GetS32(16)) + (ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(p_34507c, ctx, ram);
                // The halfword is sign-extended before the 32-bit store, so a halfword with all
                // bits set is stored as -1.
                ctx->SetS32(3, (int)((short)Read16(ctx, ram, ((ctx->GetU32(2)) + (1376)))));
                Write32(ctx, ram, ctx->GetU32(17) + 168, ctx->GetU32(3));
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29)) + (48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises register 29 by 64 and continues into sub_00349850 without its own return. That
    /// routine's 96-byte frame therefore sits 64 bytes higher, and its closing OnReturn serves both
    /// entry points.
    /// </summary>
    public static unsafe void sub_00349848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349848, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)) + (64));
        sub_00349850(ctx, ram);
    }
    /// <summary>
    /// Returns 1 in register 2 when the object at offset 12 of register 5 has a nonzero pointer at
    /// offset 188, and 0 otherwise. With that pointer present, it makes two calls through the table
    /// at offset 816 of it, using adjust/target pairs at 72/76 and 24/28, and passes the second
    /// result with register 5's object to sub_00251380. Without it, it builds a value via
    /// sub_003C03B0 with 820 and sub_0012A998, then hands it to sub_001DA480.
    /// </summary>
    public static unsafe void sub_00349850(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349850, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)) + ((-96)));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(16, (int)Read32(ctx, ram, ((ctx->GetU32(19)) + (12))));
        var c = !((ctx->GetU64(16)) == ((ctx->GetU64(0))));
        ctx->SetS32(20, 1);
        // A zero word at offset 12 jumps straight to the epilogue with 0 in register 2, skipping
        // every call.
        if (!(c)) {
            var tmp2 = 1;
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if ((tmp2) != 0) goto L_3498B0;
        }
        ctx->SetS32(17, (int)Read32(ctx, ram, ((ctx->GetU32(16)) + (188))));
        var d = ((ctx->GetU64(17)) == ((ctx->GetU64(0))));
        ctx->SetU64(5, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        if (!(d)) {
            ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(17)) + (816))));
            ctx->SetS32(4, (int)((short)Read16(ctx, ram, ((ctx->GetU32(2)) + (72)))));
            ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (76))));
            var p_344250 = ctx->GetU32(3);
            ctx->SetU64(31, 3446952);
            ctx->SetS32(4, (ctx->GetS32(17)) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p_344250, ctx, ram);
            goto L_00349910;
        }
        ctx->SetS32(4, 820);
        ctx->SetU64(31, 3446972);
        // Register 20 carries the result, and clearing it here is what makes the no-pointer path
        // return 0.
        ctx->SetU64(20, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 3446984);
        ctx->SetU64(5, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        sub_0012A998(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 3446996);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        sub_001DA480(ctx, ram);
        L_00349910:
        var e = ((ctx->GetU64(17)) == ((ctx->GetU64(0))));
        ctx->SetU64(2, (ctx->GetU64(20)) + (ctx->GetU64(0)));
        if (!(e)) {
            ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(17)) + (816))));
            ctx->SetS32(4, (int)((short)Read16(ctx, ram, ((ctx->GetU32(3)) + (24)))));
            ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(3)) + (28))));
            var p_3446dc = ctx->GetU32(2);
            ctx->SetU64(31, 3447024);
            ctx->SetS32(4, (ctx->GetS32(17)) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p_3446dc, ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(19)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 3447036);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            sub_00251380(ctx, ram);
            // Register 2 is reloaded from register 20 because the calls above overwrite it.
            ctx->SetU64(2, (ctx->GetU64(20)) + (ctx->GetU64(0)));
        }
        L_3498B0:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29)) + (96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Scans the 64-byte entries in the array at offset 108 of register 4, up to the count at
    /// global offset 10180, looking for a nonzero word at offset 52. If none is found, including
    /// when the count is zero, it returns 1. Otherwise it calls sub_00326A90 when entry register 5
    /// is nonzero, or sub_00327608 when it is zero, passing the object and entry register 6, and
    /// returns their result.
    /// </summary>
    public static unsafe void sub_00349920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349920, ctx, ram)) return;
        ctx->SetU64(10, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        ctx->SetS32(29, (ctx->GetS32(29)) + ((-16)));
        ctx->SetU64(5, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(9, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        var c = ((ctx->GetU64(10)) == ((ctx->GetU64(0))));
        ctx->SetS32(6, 4784128);
        // With a nonzero flag and an index below the count (signed comparison), the indexed entry
        // is checked first. A zero word at its offset 52 returns 0 at once; a nonzero one falls
        // through to the full scan.
        if (!(c)) {
            ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(6)) + (10180))));
            ctx->SetU64(2, ((ctx->GetS64(5)) < (ctx->GetS64(2))) ? 1 : 0);
            var d = ((ctx->GetU64(2)) == ((ctx->GetU64(0))));
            ctx->SetS32(3, (int)((ctx->GetU32(5)) << 6));
            if (!(d)) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(9)) + (108))));
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(2)));
                ctx->SetS32(4, (int)Read32(ctx, ram, ((ctx->GetU32(3)) + (52))));
                var e = ((ctx->GetU64(4)) == ((ctx->GetU64(0))));
                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                if (e) {
                    goto L_003499E0;
                }
            }
        }
        ctx->SetU64(4, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(6)) + (10180))));
        var f = ((ctx->GetU64(2)) == ((ctx->GetU64(0))));
        ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        // Register 7 records whether a nonzero entry was found; it stays 0 when the count is 0.
        if (!(f)) {
            ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(9)) + (108))));
            ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(3)) + (52))));
            var g = !((ctx->GetU64(2)) == ((ctx->GetU64(0))));
            ctx->SetU64(8, (ctx->GetU64(3)) + (ctx->GetU64(0)));
            if (!(g)) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(6)) + (10180))));
                // Advances register 4 from entry 0, comparing it unsigned against the count, which
                // is reloaded each pass because register 2 doubles as scratch. With count 3 and
                // offset-52 words 0, 0, 5, index 1 is rejected, index 2 breaks out and register 7
                // becomes 1. With words 0, 0, 0 the index reaches 3 and exits with register 7
                // still 0.
                while (true) {
                    ctx->SetS32(4, (ctx->GetS32(4)) + (1));
                    ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(2))) ? 1 : 0);
                    var tmp1 = ((ctx->GetU64(2)) == ((ctx->GetU64(0))));
                    ctx->SetS32(2, (int)((ctx->GetU32(4)) << 6));
                    if (tmp1) {
                        goto L_003499A4;
                    }
                    ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(8)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (52))));
                    var h = ((ctx->GetU64(3)) == ((ctx->GetU64(0))));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(6)) + (10180))));
                    if (!(h)) {
                        break;
                    }
                }
            }
            ctx->SetS32(7, 1);
        }
        L_003499A4:
        var i = ((ctx->GetU64(7)) == ((ctx->GetU64(0))));
        ctx->SetS32(2, 1);
        if (i) {
            goto L_003499E0;
        }
        if (!((ctx->GetU64(10)) == ((ctx->GetU64(0))))) {
            ctx->SetU64(31, 3447236);
            ctx->SetU64(4, (ctx->GetU64(9)) + (ctx->GetU64(0)));
            sub_00326A90(ctx, ram);
            // tmp2 and tmp3 are always 1, so each handler call jumps to the epilogue with register
            // 31 reloaded and the handler's register 2 as the result.
            var tmp2 = 1;
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
            if ((tmp2) != 0) goto L_003499FC;
        }
        ctx->SetU64(31, 3447252);
        ctx->SetU64(4, (ctx->GetU64(9)) + (ctx->GetU64(0)));
        sub_00327608(ctx, ram);
        var tmp3 = 1;
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        if ((tmp3) != 0) goto L_003499FC;
        L_003499E0:
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        L_003499FC:
        ctx->SetS32(29, (ctx->GetS32(29)) + (16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 if the word at offset 228 of register 4 is nonzero, else 0. The
    /// unsigned comparison with zero means any set bit counts, the sign bit included.
    /// </summary>
    public static unsafe void sub_003499E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3499e8, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, ((ctx->GetU32(4)) + (228))));
        ctx->SetU64(2, ((ctx->GetU64(0)) < (ctx->GetU64(2))) ? 1 : 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sets bit (register 5 &amp; 31) in the word at offset 228. For example, register 5 = 35 gives
    /// 35 &amp; 31 = 3, so mask 8 is ORed in and the other bits keep their values.
    /// </summary>
    public static unsafe void sub_003499F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3499f8, ctx, ram)) return;
        ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(4)) + (228))));
        ctx->SetS32(2, 1);
        ctx->SetS32(2, (int)((ctx->GetU32(2)) << (int)((ctx->GetU32(5)) & (31))));
        ctx->SetU64(3, (ctx->GetU64(3)) | (ctx->GetU64(2)));
        Write32(ctx, ram, ctx->GetU32(4) + 228, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears bit (register 5 &amp; 31) in the same word at offset 228 that sub_003499F8 sets.
    /// </summary>
    public static unsafe void sub_00349A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349a10, ctx, ram)) return;
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (int)Read32(ctx, ram, ((ctx->GetU32(4)) + (228))));
        ctx->SetS32(2, (int)((ctx->GetU32(2)) << (int)((ctx->GetU32(5)) & (31))));
        // ORing with register 0, which is zero, leaves the mask as is, so this is its complement.
        // With register 5 = 3, mask 8 becomes every bit except bit 3, and the AND clears only that
        // bit.
        ctx->SetU64(2, ~((ctx->GetU64(0)) | (ctx->GetU64(2))));
        ctx->SetU64(3, (ctx->GetU64(3)) & (ctx->GetU64(2)));
        Write32(ctx, ram, ctx->GetU32(4) + 228, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Zeroes the global word at offset 19504, stores 1 into a word at the bottom of its 32-byte
    /// frame, and calls sub_00264FE0. It passes a global word in register 4, that local word's
    /// address in register 5 and 1 in register 6.
    /// </summary>
    public static unsafe void sub_00349A30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349a30, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, (ctx->GetS32(29)) + ((-32)));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)Read32(ctx, ram, ((ctx->GetU32(2)) + (6708))));
        // Register 5 points at the stack slot written below, so sub_00264FE0 gets the 1 both
        // through that address and in register 6.
        ctx->SetU64(5, (ctx->GetU64(29)) + (ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(3) + 19504, ctx->GetU32(0));
        ctx->SetU64(31, 3447384);
        Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(6));
        sub_00264FE0(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (ctx->GetS32(29)) + (32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
