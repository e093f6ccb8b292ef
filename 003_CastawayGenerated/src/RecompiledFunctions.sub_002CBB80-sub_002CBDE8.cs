/*
 * Two recompiled guest routines work on one object whose address arrives in register 4 and is then
 * held in a saved register. Both select the same element: the word at object+324 indexes a word
 * array whose base is at object+356 and whose count is at object+360, and 0 is used when the base
 * is null or the index is out of range. The first routine drives that element through table calls,
 * resets the areas at object+364 and object+380, then walks their four slots. The second fills a
 * buffer sized from the count. Before every call, register 31 is loaded with the guest return
 * address.
 */
#pragma warning disable CS0162, CS0168, CS0219

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions. Each function corresponds to a single MIPS function
/// and operates directly on CpuContext with inlined arithmetic.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4. Its results go to memory. The word at object+336 ends as 1
    /// only when the element's first table call returns nonzero. Otherwise it ends as 0.
    /// </summary>
    public static void sub_002CBB80(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this routine's own guest address. When it returns true, the whole
        // body is skipped before any frame exists.
        if (RuntimeDispatcher.CheckEntry(2931584, ctx, ram)) return;
        // Opens a 160-byte frame on the guest stack in register 29. Registers 16 to 22 are saved
        // as 128-bit values and register 31 as 64 bits. The epilogue reads them back from the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // Adding register 0, which always reads as zero, makes this a plain copy. Register 17
        // holds the object for the rest of the routine.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(17) + 356);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 356));
        // Element lookup. A null array base at object+356 goes straight to the zero case.
        var b = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324));
        if (!b) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            // Unsigned compare of the index against the count. For example, index 2 with count 3
            // gives 1 and loads the word at base+8. Index 3 gives 0, so register 20 becomes 0.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
            var c = ctx->GetU64(2) == ctx->GetU64(0);
            // The byte offset index*4 is formed before the range result is tested, but it is only
            // used when the test passes.
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            if (!c) {
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                const int d = 1;
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (d != 0) goto L0;
            }
        }
        // Reached when the base is null or the index is out of range.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        L0:;
        var e = ctx->GetU64(20) == ctx->GetU64(0);
        // Clears object+336 before the element is tested. It stays 0 unless the first table call
        // below returns nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336, ctx->GetU32(0));
        if (!e) {
            // Table call pattern used throughout. The word at element+4 points to a table whose
            // entries hold a signed 16-bit offset, which is added to the element to form register
            // 4. The 32-bit target address sits four bytes after that offset. This call uses the
            // entry at +56 and passes the stack area at register 29 in register 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            var f = ctx->GetU32(2);
            ctx->SetU64(31, 2931704);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
            var g = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 becomes 1 only after the result has been tested, so object+336 receives 1
            // rather than the call's result.
            ctx->SetS32(2, 1);
            if (!g) {
                ctx->SetS32(3, 5046272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(3) + 3880);
                // The word at object+0 gates the follow-up call. When it is zero, control goes to
                // L2, which only sets register 18.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // The first three words of the stack area handed to the table call are passed on
                // in registers 6 to 8.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                var h = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                if (h) goto L2;
                // sub_00272CE8 runs only when both object+0 and object+32 are nonzero. Register 9
                // gets object+124 and register 10 gets 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                var i = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(17) + 380);
                if (i) goto L3;
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                ctx->SetU64(31, 2931768);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00272CE8(ctx, ram);
                const int j = 1;
                // Register 18 is set to object+380 on every path into L3 or L4, because the reset
                // calls after them take it as their address.
                ctx->SetS32(18, ctx->GetS32(17) + 380);
                if (j != 0) goto L3;
            }
            // When the entry at +56 returned zero, the entry at +64 is called instead, with the
            // stack area at offset 16 as register 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
            var k = ctx->GetU32(2);
            ctx->SetU64(31, 2931800);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(k, ctx, ram);
            var l = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!l) {
                // On a nonzero result, the word at stack offset 16 becomes register 6. Otherwise
                // the element's first word is used.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, ctx->GetS32(2) + 3560);
                const int m = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (m != 0) goto L1;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(2) + 3560);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            L1:;
            var n = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(17) + 380);
            if (n) goto L3;
            // sub_0027A1D0 needs object+0 and object+28 both nonzero. When only object+28 is zero,
            // register 5 is zeroed and control joins at L4 in the same state L3 would produce.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                goto L4;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
            ctx->SetU64(31, 2931868);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
            const int o = 1;
            ctx->SetS32(18, ctx->GetS32(17) + 380);
            if (o != 0) goto L3;
        }
        // No element. object+336 is written 0 again, and sub_00279D80's result becomes register 6
        // for the same gated sub_0027A1D0 call.
        ctx->SetU64(31, 2931884);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336, ctx->GetU32(0));
        sub_00279D80(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, 5046272);
        var p = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3560);
        if (!p) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            var q = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(17) + 380);
            if (q) goto L3;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
            ctx->SetU64(31, 2931928);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        L2:;
        ctx->SetS32(18, ctx->GetS32(17) + 380);
        // L2, L3 and L4 are join points. Together they ensure register 18 is object+380 and
        // register 5 is 0 before the reset calls.
        L3:;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        L4:;
        // sub_0047C480 is called on object+380 and then on object+364, each time with register 5 =
        // 0 and register 6 = 16.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2931948);
        ctx->SetS32(6, 16);
        sub_0047C480(ctx, ram);
        // Register 16 keeps object+364 so it can be handed to the table call below as register 6.
        ctx->SetS32(16, ctx->GetS32(17) + 364);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2931968);
        ctx->SetS32(6, 16);
        sub_0047C480(ctx, ram);
        var r = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        if (!r) {
            // Table entry at +48 receives object+380 in register 5 and object+364 in register 6.
            // Register 16 is reset to 0 to serve as the pass counter.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            // Register 21 holds object+148, which is passed to sub_002E8688 on every pass.
            ctx->SetS32(21, ctx->GetS32(17) + 148);
            var s = ctx->GetU32(2);
            ctx->SetU64(31, 2932012);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(s, ctx, ram);
            ctx->SetS32(3, 5046272);
            // Register 22 is the base of a word table that is indexed by the slot values at
            // object+364.
            ctx->SetS32(22, ctx->GetS32(3) + 11080);
            bool v;
            // Four passes. Register 16 counts 0 to 3, while registers 18 and 19 step through the
            // words at object+380 and object+364 in parallel.
            do
            {
                ctx->SetU64(31, 2932032);
                sub_00279D80(ctx, ram);
                // The word stored at stack offset 16 is normally sub_00279D80's result. When this
                // pass's object+380 slot is nonzero, it is instead the table word chosen by the
                // object+364 slot. For example, slot value 3 reads the word at register 22 plus
                // 12.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                var t = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                if (!t) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(22));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2932076);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                // sub_002E8688 gets object+148 and the pass number. Its result becomes register 5
                // for the gated sub_0027A1D0 call.
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                var u = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (!u) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        // Each branch adds one to register 16, so the counter rises exactly once
                        // per pass.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        goto L5;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    ctx->SetU64(31, 2932116);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                L5:;
                ctx->SetS32(19, ctx->GetS32(19) + 4);
                // Signed compare. The loop ends after the pass in which register 16 reaches 4.
                ctx->SetU64(2, ctx->GetS64(16) < 4L ? 1UL : 0UL);
                v = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(18) + 4);
            } while (v);
            // After the four passes, the entry at +160 is called with register 5 = 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164));
            var w = ctx->GetU32(3);
            ctx->SetU64(31, 2932160);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(w, ctx, ram);
        }
        // Restores the saved registers from their entry offsets, pops the 160-byte frame, and
        // hands the return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4. Returns in register 2 either the buffer from sub_00344028 or
    /// 0 when the count at object+360 is zero.
    /// </summary>
    public static void sub_002CBDE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2932200, ctx, ram)) return;
        // Registers 16 to 23 and 30 are saved as 128-bit values. Register 31 is saved at the
        // bottom of the 160-byte frame.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetS32(20, ctx->GetS32(19) + 356);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // Register 20 is object+356, so this reads the count at object+360 into register 18.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        var b = !(ctx->GetU64(18) == ctx->GetU64(0));
        // Register 4 becomes count*4, the argument to sub_00344028. For example, a count of 5
        // gives 20.
        ctx->SetS32(4, (int)ctx->GetU32(18) << 2);
        if (!b) {
            const int c = 1;
            // Zero count. Register 2 is set to 0 and the routine returns without calling anything.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (c != 0) goto L1;
        }
        ctx->SetU64(31, 2932280);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        // Register 21 keeps sub_00344028's result, which is the value returned. It is first passed
        // to sub_0047C954 together with a fixed address.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -2176);
        ctx->SetU64(31, 2932300);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_0047C954(ctx, ram);
        // Signed test. A count with its top bit set skips the loop, but the buffer is still
        // returned.
        var d = ctx->GetS64(18) <= 0L;
        // Register 17 is a write cursor that starts at the buffer.
        ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
        if (!d) {
            ctx->SetS32(30, 4849664);
            ctx->SetS32(23, 5046272);
            ctx->SetS32(22, 5046272);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 356));
            while (true)
            {
                // Same element lookup as sub_002CBB80. The index comes from object+324 on every
                // pass, not from the counter in register 16.
                var e = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 324));
                if (!e) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
                    var f = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                    if (!f) {
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        const int g = 1;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        if (g != 0) goto L0;
                    }
                }
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                L0:;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                // Calls the table entry at +40 on the element. Its result in register 2 is
                // compared next.
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                var h = ctx->GetU32(2);
                ctx->SetU64(31, 2932388);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(h, ctx, ram);
                // The unsigned add wraps, so the address is register 30 minus 25936. The word read
                // there is compared signed against the call's result.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 4294941360u)));
                ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                var i = ctx->GetU64(3) == ctx->GetU64(0);
                // Nothing is written unless that word is less than the result. Register 5 then
                // picks one of two fixed addresses: the first for passes 0 to 9, the second from
                // pass 10 on. For example, pass 3 uses base+3896 and pass 12 uses base+3904.
                ctx->SetU64(2, ctx->GetS64(16) < 10L ? 1UL : 0UL);
                if (!i) {
                    var j = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(23) + 3896);
                    if (!j) {
                        ctx->SetS32(5, ctx->GetS32(22) + 3904);
                    }
                    // sub_003D6990 gets the cursor, that address and the pass number. The cursor
                    // is then advanced by whatever sub_0047CA6C returns for it.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2932428);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(31, 2932436);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                }
                // The loop continues while the signed pass counter is below the count. The array
                // base is re-read for each pass.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 356));
            }
        }
        // Returns the buffer address in register 2.
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        L1:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
