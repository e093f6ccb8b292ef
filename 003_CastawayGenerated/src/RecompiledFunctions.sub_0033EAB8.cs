/*
 * Runs one routine against an emulated MIPS register file and RAM. It builds a 3280-byte stack
 * frame, saves the callee-saved registers, and keeps incoming arguments 4, 5 and 7 in registers
 * 18, 21 and 19 for later calls. Twice it resolves a pointer through a two-step sub_00455140
 * lookup with a fixed fallback address, and feeds the word it points to into calls on stack
 * buffers. Flags in registers 22 and 30 choose which sub_003DFED0 and sub_0033E870 call sequences
 * run. These flags are set from a lookup result and a remainder by 12. All saved registers are
 * reloaded before the frame is released and control passes to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0033EAB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, so no frame
        // is built and no register is saved.
        if (RuntimeDispatcher.CheckEntry(0x0033EAB8u, ctx, ram)) { return; }
        // Register 29 is the stack pointer; the frame is 3280 bytes and is released by the
        // matching add before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -3280);
        ctx->SetS32(6, 256);
        // Registers 16 to 23 and 30 are saved as full 128-bit values at offsets 3136 to 3264, and
        // register 31 as 64 bits at 3120; the epilogue reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3232u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3184u, ctx->GetVec(21));
        // Incoming arguments are copied into saved registers because every call below overwrites
        // registers 4 to 7; adding register 0, which reads as zero, is a plain move.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3216u, ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3248u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3200u, ctx->GetVec(20));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3264u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3168u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3152u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3136u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 3120u, ctx->GetU64(31));
        // Before each call, register 31 gets the address just after the call site, as a MIPS jal
        // would, so the callee's return has a target.
        ctx->SetU64(31, 0x0033EB00u);
        // The first sub_002631B0 call gets the frame base, register 29 with bit 3 set, and 256.
        // The later call at stack offsets 528 and 536 repeats this shape.
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        sub_002631B0(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, 5111808);
        ctx->SetS32(20, ctx->GetS32(2) + -24184);
        // The test is taken before register 17 is set; a zero key address in register 20 skips
        // both lookups and goes straight to the fallback word.
        var _cond0 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(3) + 19760);
        if (!_cond0) {
            // The word at register 17 plus 408 is reloaded before each lookup call because
            // register 4 does not survive a call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(31, 0x0033EB24u);
            ctx->SetS32(5, ctx->GetS32(5) + -25464);
            sub_00455030(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EB38u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00455140(ctx, ram);
            // A nonzero result from the first sub_00455140 lookup is dereferenced and used
            // directly, skipping the second key.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                goto L1;
            }
            ctx->SetS32(6, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EB54u);
            ctx->SetS32(6, ctx->GetS32(6) + -25448);
            sub_00455140(ctx, ram);
            // If the second lookup also returns zero, the fallback address is used instead.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 5439488);
                goto L0;
            }
            var _v18 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (_v18 != 0) { goto L1; }
        }
        ctx->SetS32(2, 5439488);
    L0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294939816u));
    L1:
        var _cond = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 17 stays zero when the resolved pointer is null; otherwise it holds the word it
        // points to.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond) {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetS32(4, ctx->GetS32(29) + 528);
        ctx->SetS32(5, ctx->GetS32(29) + 536);
        ctx->SetS32(6, 256);
        ctx->SetU64(31, 0x0033EB8Cu);
        ctx->SetS32(16, 5373952);
        sub_002631B0(ctx, ram);
        ctx->SetS32(22, 1);
        ctx->SetS32(4, ctx->GetS32(29) + 528);
        ctx->SetS32(6, -1);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033EBA4u);
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_00263210 receives the stack buffer at offset 528, the resolved word and -1.
        sub_00263210(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033EBB0u);
        ctx->SetS32(5, ctx->GetS32(29) + 528);
        // sub_002633D8 is passed the frame base and the buffer at offset 528, which were both
        // prepared by sub_002631B0.
        sub_002633D8(ctx, ram);
        ctx->SetU64(31, 0x0033EBB8u);
        ctx->SetS32(4, ctx->GetS32(16) + 21456);
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033EBC8u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The value from sub_00261C50 becomes the second argument to sub_00263650, together with
        // the frame base and zero.
        sub_00263650(ctx, ram);
        ctx->SetS32(3, -1);
        // The comparison is captured before register 2 is overwritten by the divisor 12. A result
        // of -1 skips the whole block and leaves register 22 at 1, register 30 at 0 and register
        // 18 at the caller's value.
        var _cond1 = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(2, 12);
        if (!_cond1) {
            // Register 3 becomes 1 when the caller's value, taken as signed, is below 12.
            ctx->SetU64(3, ctx->GetS64(18) < 12L ? 1ul : 0ul);
            var _local0 = ctx->GetS32(18);
            var _local1 = ctx->GetS32(2);
            // These branches follow MIPS DIV results for a zero divisor and for int.MinValue
            // divided by -1, so C# never throws. The normal branch uses C# truncation, which makes
            // the remainder of a negative dividend negative.
            if (_local1 == 0) {
                ctx->LO = (ulong)(_local0 < 0 ? 1L : -1L);
                ctx->HI = (ulong)_local0;
            }
            else if (_local0 == int.MinValue && _local1 == -1) {
                ctx->LO = 0xFFFFFFFF80000000ul;
                ctx->HI = 0;
            }
            else {
                ctx->LO = (ulong)(_local0 / _local1);
                ctx->HI = (ulong)(_local0 % _local1);
            }
            // Register 30 becomes 1 unless the value is below 12, so 7 gives 0 and 25 gives 1.
            ctx->SetU64(30, ctx->GetU64(22) + ctx->GetU64(0));
            if (ctx->GetU64(3) != 0) {
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Register 18 becomes the remainder by 12, or 12 when the remainder is zero. For
            // example, 25 gives 1, 24 gives 12 and 7 gives 7.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // This mirrors the MIPS divide-by-zero trap on the divisor register; with register 2
            // holding 12, it does not fire here.
            if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 0x7u); }
            // Clearing register 22 records that the division path ran, and the later branches test
            // this.
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->HI);
            if (ctx->GetU64(4) != 0) {
                ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            }
        }
        ctx->SetS32(16, 5439488);
        ctx->SetU64(31, 0x0033EC08u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00263200(ctx, ram);
        // Register 20 is set to 5439488 minus 27448, the buffer passed as the second argument to
        // each sub_003DFED0 call.
        ctx->SetS32(20, ctx->GetS32(16) + -27448);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, 32);
        ctx->SetS32(7, 2);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // Adding 4294939848 wraps to minus 27448, so this stores a zero halfword at the start of
        // the register 20 buffer.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294939848u, (ushort)(ctx->GetU32(0)));
        ctx->SetU64(31, 0x0033EC28u);
        // Register 23 keeps this base because register 16 is overwritten inside the branches
        // below.
        ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFED0(ctx, ram);
        ctx->SetU64(31, 0x0033EC30u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00263310(ctx, ram);
        ctx->SetS32(4, 5373952);
        // The sub_00263310 result is kept in register 17 because the next call overwrites register
        // 2.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033EC40u);
        ctx->SetS32(4, ctx->GetS32(4) + 21448);
        sub_00261C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033EC54u);
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_0033E870 takes the sub_00263310 result, the sub_00261C50 result, the register 20
        // buffer and the saved fourth argument.
        sub_0033E870(ctx, ram);
        // The flag is read before the halfword store; a zero in register 22 means the division
        // path ran.
        var _cond2 = !(ctx->GetU64(22) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294939848u, (ushort)(ctx->GetU32(0)));
        // On the division path, sub_003DFED0 gets the reduced value in register 18 with 32 and 0.
        // The other path passes 2 and uses a different sub_00261C50 offset.
        if (!_cond2) {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(6, 32);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EC70u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFED0(ctx, ram);
            ctx->SetU64(31, 0x0033EC78u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00263310(ctx, ram);
            ctx->SetS32(4, 5373952);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EC88u);
            ctx->SetS32(4, ctx->GetS32(4) + 21432);
            sub_00261C50(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EC9Cu);
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0033E870(ctx, ram);
            var _v21 = 1;
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Register 4 is loaded with the saved fourth argument for the sub_00263310 call at L2.
            // Control then skips the alternative sequence.
            if (_v21 != 0) { goto L2; }
        }
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, 32);
        ctx->SetS32(7, 2);
        ctx->SetU64(31, 0x0033ECB8u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFED0(ctx, ram);
        ctx->SetU64(31, 0x0033ECC0u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00263310(ctx, ram);
        ctx->SetS32(4, 5373952);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033ECD0u);
        ctx->SetS32(4, ctx->GetS32(4) + 21440);
        sub_00261C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033ECE4u);
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0033E870(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    L2:
        ctx->SetU64(31, 0x0033ECF0u);
        // Register 23 holds the same base as register 16 did, so this clears the same halfword
        // again.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(23) + 4294939848u, (ushort)(ctx->GetU32(0)));
        sub_00263310(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, 5373952);
        // Register 17 is rebuilt because it was overwritten by the earlier sub_00263310 result.
        ctx->SetS32(17, ctx->GetS32(3) + 19760);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033ED08u);
        ctx->SetS32(4, ctx->GetS32(4) + 21520);
        sub_00261C50(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 5111808);
        ctx->SetS32(18, ctx->GetS32(2) + -24168);
        // This is the same two-step lookup as before, but with key 5111808 minus 24168.
        var _cond3 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(5, 5111808);
        if (!_cond3) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetU64(31, 0x0033ED28u);
            ctx->SetS32(5, ctx->GetS32(5) + -25464);
            sub_00455030(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033ED3Cu);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00455140(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                goto L4;
            }
            ctx->SetS32(6, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033ED58u);
            ctx->SetS32(6, ctx->GetS32(6) + -25448);
            sub_00455140(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 5439488);
                goto L3;
            }
            var _v20 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (_v20 != 0) { goto L4; }
        }
        ctx->SetS32(2, 5439488);
    L3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294939816u));
    L4:
        var _cond4 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 defaults to zero when the second resolved pointer is null.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond4) {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033ED8Cu);
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_0033E870 gets the sub_00263310 result, the sub_00261C50 result for offset 21520, the
        // resolved word and the saved fourth argument.
        sub_0033E870(ctx, ram);
        var _cond5 = !(ctx->GetU64(22) == ctx->GetU64(0));
        // Register 16 is restored on each path because the branches below overwrite it before they
        // reach L5.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3264u));
        if (!_cond5) {
            // Register 30 is nonzero only on the division path when the value was at least 12;
            // each case passes a different fixed third argument to sub_0033E870.
            if (!(ctx->GetU64(30) == ctx->GetU64(0))) {
                ctx->SetU64(31, 0x0033EDA4u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00263310(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 5373952);
                ctx->SetU64(31, 0x0033EDB4u);
                ctx->SetS32(4, ctx->GetS32(2) + 21456);
                sub_00261C50(ctx, ram);
                ctx->SetS32(6, 5111808);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + -24152);
                ctx->SetU64(31, 0x0033EDCCu);
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0033E870(ctx, ram);
                var _v19 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3264u));
                if (_v19 != 0) { goto L5; }
            }
            ctx->SetU64(31, 0x0033EDDCu);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00263310(ctx, ram);
            ctx->SetS32(3, 5373952);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EDECu);
            ctx->SetS32(4, ctx->GetS32(3) + 21456);
            sub_00261C50(ctx, ram);
            ctx->SetS32(6, 5111808);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + -24144);
            ctx->SetU64(31, 0x0033EE04u);
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0033E870(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3264u));
        }
    L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3248u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3232u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3216u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3200u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3184u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3168u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3152u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3136u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 3120u));
        // Adding 3280 releases the frame and gives the caller back its stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + 3280);
        // Control returns through the dispatcher using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
