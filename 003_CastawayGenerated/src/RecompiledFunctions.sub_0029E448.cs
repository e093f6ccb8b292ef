/*
 * Copies fields from a source record (incoming register 5, kept in register 18) into a destination
 * object (incoming register 4, kept in register 17), emulating a MIPS routine on a CpuContext and
 * the ram buffer. Integer fields are stored first and then checked against limits, with a call to
 * sub_002BAE68 on each failed check; the code here carries on after that call. Nonzero source
 * words become 0/1 flags. Slots at destination +284 to +300 and +404 are filled through
 * sub_0025EB10 or sub_00261738, and sub_00261F98 tests them against the field stored at +168.
 * Three optional values are copied and, when nonzero, passed to sub_0027A268; finally three
 * addresses inside the source are stored and saved registers are restored before
 * RuntimeDispatcher.OnReturn.
 */
#nullable disable
#pragma warning disable CS0164
namespace Castaway.Generated;
using Castaway.Core;
public static unsafe partial class RecompiledFunctions {
    // Recompiled from 'FUN_0029e448' @ 0x0029E448
    public static void sub_0029E448(CpuContext* ctx, byte* ram) {
        // The dispatcher is given this routine's own address (0x0029E448 in decimal). When it
        // returns true, nothing below runs, so the stack and registers are left untouched.
        if (RuntimeDispatcher.CheckEntry(2745416U, ctx, ram)) return;
        // Opens a 64-byte frame on register 29. Callee-saved registers 16, 17 and 18 go to +48,
        // +32 and +16 as 128-bit values, and register 31 goes to +0; the epilogue reloads them
        // from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(18));
        // Register 17 keeps the destination pointer and register 18 the source pointer across
        // every call below; adding register 0, which is always zero, is a plain move.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        // Unsigned limit check: source +8 is stored at destination +164 unchanged, and if it is
        // not below 4, sub_002BAE68 is called with a fixed address in register 4 and the offending
        // value still in register 5. Negative values read as huge unsigned ones, so -1 fails just
        // like 4 or 5.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8U)));
        ctx->SetU64(2, (ctx->GetU64(5) < 4UL ? 1UL : 0UL));
        bool isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 164U), ctx->GetU32(5));
        if (!isSet) {
            ctx->SetS32(4, 5046272);
            // Before each call, register 31 gets the address that the MIPS call instruction would
            // have left there, so the callee finds the return address it expects.
            ctx->SetU64(31, 2745472UL);
            ctx->SetS32(4, (ctx->GetS32(4) + -21672));
            sub_002BAE68(ctx, ram);
        }
        // Source +0 goes to destination +168 with the same below-4 unsigned check; several later
        // checks compare against this stored field.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0U)));
        ctx->SetU64(2, (ctx->GetU64(5) < 4UL ? 1UL : 0UL));
        isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 168U), ctx->GetU32(5));
        if (!isSet) {
            ctx->SetS32(4, 5046272);
            ctx->SetU64(31, 2745500UL);
            ctx->SetS32(4, (ctx->GetS32(4) + -21624));
            sub_002BAE68(ctx, ram);
        }
        // Source +12 is stored at destination +176. When +168 is zero this field must equal 1;
        // otherwise sub_002BAE68 is called and the field is overwritten with 1. Example: +168 = 0
        // and source +12 = 3 gives a call and +176 = 1, while with +168 = 2 the value 3 is kept.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12U)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 168U)));
        isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 176U), ctx->GetU32(5));
        if (!isSet) {
            ctx->SetS32(16, 1);
            if (!(ctx->GetU64(5) == ctx->GetU64(16))) {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 2745540UL);
                ctx->SetS32(4, (ctx->GetS32(4) + -21560));
                sub_002BAE68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 176U), ctx->GetU32(16));
            }
        }
        // Source +4 is stored at destination +172 and, only when +168 is nonzero, must be
        // signed-less than it. Example: +168 = 2 and +172 = 2 fails because 2 < 2 is false; +168 =
        // 0 skips the check.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4U)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 168U)));
        bool isZero = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 172U), ctx->GetU32(5));
        if (!isZero) {
            ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(6) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 2745584UL);
                ctx->SetS32(4, (ctx->GetS32(4) + -21480));
                sub_002BAE68(ctx, ram);
            }
        }
        // Re-reads +176 after the possible forced 1, so the below-4 check applies to the final
        // value.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 176U)));
        ctx->SetU64(2, (ctx->GetU64(5) < 4UL ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, 5046272);
            ctx->SetU64(31, 2745612UL);
            ctx->SetS32(4, (ctx->GetS32(4) + -21392));
            sub_002BAE68(ctx, ram);
        }
        // Register 16 is callee-saved, so it holds source +44 across the call to sub_00261F98.
        // Each flag below turns a nonzero source word into 1 and zero into 0; for example, source
        // +16 = 7 stores 1 at +184.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16U)));
        ctx->SetS32(16, (ctx->GetS32(18) + 44));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 184U), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 20U)));
        // Destination +192 is cleared to zero whatever the source holds.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 192U), ctx->GetU32(0));
        ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 188U), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28U)));
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 196U), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 32U)));
        ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 200U), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 36U)));
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        ctx->SetU64(31, 2745688UL);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 204U), ctx->GetU32(2));
        // sub_00261F98 receives source +44 in register 4, and its register 2 result selects how
        // destination +284 is filled.
        sub_00261F98(ctx, ram);
        isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 is set to source +44 ahead of the branch for the nonzero path; the zero path
        // overwrites it.
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // On a zero result, destination +284 and +404 both go through sub_00261738 with the same
        // fixed address. Otherwise +284 goes through sub_0025EB10 with source +44, and only +404
        // gets the fixed address. On both paths register 4 ends at destination +288.
        if (!isSet) {
            ctx->SetS32(16, 5046272);
            ctx->SetS32(4, (ctx->GetS32(17) + 284));
            ctx->SetS32(16, (ctx->GetS32(16) + -28464));
            ctx->SetU64(31, 2745716UL);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            // Register 5 is reloaded from register 16 because registers 4 to 7 are not preserved
            // across calls under the MIPS convention, whereas register 16 is.
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2745728UL);
            ctx->SetS32(4, (ctx->GetS32(17) + 404));
            sub_00261738(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(17) + 288));
        } else {
            ctx->SetU64(31, 2745744UL);
            ctx->SetS32(4, (ctx->GetS32(17) + 284));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, (ctx->GetS32(17) + 404));
            ctx->SetU64(31, 2745760UL);
            ctx->SetS32(5, (ctx->GetS32(5) + -28464));
            sub_00261738(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(17) + 288));
        }
        // Destination +288 and +292 are filled from source +48 and +52 through sub_0025EB10, and
        // then sub_00261F98 tests +292.
        ctx->SetU64(31, 2745772UL);
        ctx->SetS32(5, (ctx->GetS32(18) + 48));
        sub_0025EB10(ctx, ram);
        ctx->SetS32(16, (ctx->GetS32(17) + 292));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2745788UL);
        ctx->SetS32(5, (ctx->GetS32(18) + 52));
        sub_0025EB10(ctx, ram);
        ctx->SetU64(31, 2745796UL);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261F98(ctx, ram);
        isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 296));
        // The slots at +292, +296 and +300 are tested in turn. When sub_00261F98 returns zero for
        // slot n (0, 1, 2), destination +168 must be at most n. Example: +168 = 2 with a zero
        // result for +296 calls sub_002BAE68 because 2 < 2 is false, while the same result for
        // +300 passes.
        if (!isSet) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 168U)));
            bool notPositive = ctx->GetS64(2) <= 0L;
            ctx->SetS32(4, 5046272);
            if (!notPositive) {
                ctx->SetU64(31, 2745824UL);
                ctx->SetS32(4, (ctx->GetS32(4) + -21328));
                sub_002BAE68(ctx, ram);
                // Register 16 is set to +296 again, so the copy that follows targets that slot on
                // both paths.
                ctx->SetS32(16, (ctx->GetS32(17) + 296));
            }
        }
        // Copies source +56 into destination +296, and sub_00261F98 then tests that slot.
        ctx->SetS32(5, (ctx->GetS32(18) + 56));
        ctx->SetU64(31, 2745840UL);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0025EB10(ctx, ram);
        ctx->SetU64(31, 2745848UL);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261F98(ctx, ram);
        isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 300));
        if (!isSet) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 168U)));
            ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1UL : 0UL));
            bool isBelow = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(18) + 60));
            if (!isBelow) {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 2745884UL);
                ctx->SetS32(4, (ctx->GetS32(4) + -21248));
                sub_002BAE68(ctx, ram);
                ctx->SetS32(16, (ctx->GetS32(17) + 300));
            }
        }
        // Copies source +60 into +300. Register 5 already holds this on one path; setting it again
        // covers the other.
        ctx->SetS32(5, (ctx->GetS32(18) + 60));
        ctx->SetU64(31, 2745900UL);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0025EB10(ctx, ram);
        ctx->SetU64(31, 2745908UL);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261F98(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 168U)));
            ctx->SetU64(2, (ctx->GetS64(2) < 3L ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 2745944UL);
                ctx->SetS32(4, (ctx->GetS32(4) + -21168));
                sub_002BAE68(ctx, ram);
            }
        }
        // Both 16-bit fields at +220 and +222 are cleared first and are filled from source +88 and
        // +90 only when source +80 is nonzero; source +80 itself is stored at +208 on every path.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80U)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17) + 220U), (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 208U), ctx->GetU32(6));
        isZero = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17) + 222U), (ushort)ctx->GetU32(0));
        if (!isZero) {
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 90U)));
            ctx->SetS32(2, 5046272);
            ctx->SetS32(5, (ctx->GetS32(2) + -22136));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0U)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17) + 222U), (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 88U)));
            // sub_0027A268 is called only when destination +0 and destination +28 are both
            // nonzero. It gets +28 in register 4, a fixed address in register 5, the copied value
            // in register 6, destination +124 in register 7 and zero in register 8.
            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17) + 220U), (ushort)ctx->GetU32(2));
            if (!isNull) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28U)));
                if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124U)));
                    ctx->SetU64(31, 2746020UL);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A268(ctx, ram);
                }
            }
        }
        // Same pattern for source +64 into destination +212, with a different fixed address in
        // register 5.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 64U)));
        isZero = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 212U), ctx->GetU32(6));
        if (!isZero) {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0U)));
            bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (ctx->GetS32(2) + -22664));
            if (!isNull) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28U)));
                if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124U)));
                    ctx->SetU64(31, 2746072UL);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A268(ctx, ram);
                }
            }
        }
        // Same pattern again for source +72 into destination +216.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72U)));
        isZero = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 216U), ctx->GetU32(6));
        if (!isZero) {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0U)));
            bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (ctx->GetS32(2) + -22648));
            if (!isNull) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28U)));
                if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124U)));
                    ctx->SetU64(31, 2746124UL);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A268(ctx, ram);
                }
            }
        }
        // These store addresses inside the source record, not values read from it: source +92,
        // +108 and +124 go to destination +304, +308 and +312.
        ctx->SetS32(4, (ctx->GetS32(18) + 92));
        ctx->SetS32(3, (ctx->GetS32(18) + 108));
        ctx->SetS32(5, (ctx->GetS32(18) + 124));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 312U), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 304U), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 308U), ctx->GetU32(3));
        // Restores registers 16, 17, 18 and 31 from the frame and pops 64 bytes, so the caller
        // sees its callee-saved registers unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // Returns control through the dispatcher, using the return address just restored into
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
