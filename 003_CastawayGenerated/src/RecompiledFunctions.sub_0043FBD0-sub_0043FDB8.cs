/*
 * Two routines run on an emulated MIPS-style register file (ctx) over a flat memory image (ram),
 * using the usual register roles: r0 reads as zero, r29 is the stack pointer, r31 the return
 * address, r4–r7 the arguments and r2 the result. sub_0043FBD0 loops without end over an object
 * passed in r4. Each pass it calls sub_003DC7E0 for a record, branches on the record's first word,
 * and updates words at offsets 180–236 of the object; it leaves only on type 3. sub_0043FDB8
 * copies a requested number of bytes out of an object's buffered window into a destination, hands
 * any part past the window to sub_004124D8, and returns the count in r2. Each routine saves the
 * callee-saved registers it uses in its own stack frame and reloads them before
 * RuntimeDispatcher.OnReturn resumes at r31.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using Vector128_float = System.Runtime.Intrinsics.Vector128<float>;
using Vector128_int = System.Runtime.Intrinsics.Vector128<int>;
using Vector128_uint = System.Runtime.Intrinsics.Vector128<uint>;
using Vector128_byte = System.Runtime.Intrinsics.Vector128<byte>;
using Vector128_short = System.Runtime.Intrinsics.Vector128<short>;
using Vector128_ushort = System.Runtime.Intrinsics.Vector128<ushort>;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// The object address from r4 stays in r17 for the whole call. Every path that goes back to
    /// L_0043FC68 first reloads r6 from field 236. The only jump to the epilogue is the type-3
    /// case.
    /// </summary>
    public static void sub_0043FBD0(CpuContext* ctx, byte* ram) {
        // If the dispatcher takes this entry, nothing below runs, not even the frame allocation.
        if (RuntimeDispatcher.CheckEntry(4455376u, ctx, ram)) { return; }
        // Reserves a 112-byte frame. The saves below use offsets 16 to 96, and the epilogue reads
        // the same offsets back before adding 112.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // Adding r0 is a plain register copy because r0 reads as zero.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // r19 and r20 hold base values. r19-6408 is passed to sub_00413510 and sub_004135C8 and is
        // read at offset 8. r20+19120 is another argument to sub_00413510.
        ctx->SetS32(19, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(20, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
    // The word at [sp] is zeroed, its address goes in r5 as an out slot, and r18 is read back from
    // it after the call. With field 236 at 0 the XOR passes 1 in r6, and with it at 1 it passes 0.
    L_0043FC68:
        ctx->SetS32(4, ctx->GetS32(17) + 108);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4455444ul);
        ctx->SetU64(6, ctx->GetU64(6) ^ 1ul);
        sub_003DC7E0(ctx, ram);
        // A zero result skips all record handling and goes to the single sub_0043F990 call at the
        // bottom.
        bool _bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!(_bc0)) {
            ctx->SetS32(2, 1);
            // r16 is the record's first word, and the branches below select on it. 1 goes to the
            // block at the end of this branch, 0 to the reset block, and 2 to the drain loop. 3
            // releases the record and returns, and any other value, negative or above 3, goes
            // straight back to the loop head.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            bool _bc18 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(2, (ctx->GetS64(16) < 2L) ? 1ul : 0ul);
            if (!(_bc18)) {
                bool _bc22 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!(_bc22)) {
                    // Type 0 clears field 180 here, and L_0043FD20 clears eleven more words.
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(0));
                        goto L_0043FD20;
                    }
                    {
                        int _is_r0 = 1;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                        if (_is_r0 != 0) { goto L_0043FC68; }
                    }
                }
                // Only values of 2 or more reach this test.
                bool _bc46 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (_bc46) { goto L_0043FDB0; }
                if (!(ctx->GetU64(16) == ctx->GetU64(2))) {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                    goto L_0043FC68;
                }
                // Type 3 passes the record to sub_003C0480 and returns. Only r16 is reloaded here;
                // the epilogue reloads the rest.
                ctx->SetU64(31, 4455516ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                {
                    int _is_r0 = 1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    if (_is_r0 != 0) { goto L_0043FFF0; }
                }
            // Reset block. It clears the words at 184 through 236, including 236, so the next pass
            // sends a flag of 1. Only when the word at (r19-6408)+8 equals the object address does
            // it call sub_004135C8 with that base and the object. Both ways it follows the
            // record's link at offset 16 and goes to L_0043FDDC.
            L_0043FD20:
                ctx->SetS32(4, ctx->GetS32(19) + -6408);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 220u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 224u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 236u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                if (!(ctx->GetU64(17) == ctx->GetU64(2))) {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    goto L_0043FDDC;
                }
                ctx->SetU64(31, 4455592ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_004135C8(ctx, ram);
                {
                    int _is_r0 = 1;
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    if (_is_r0 != 0) { goto L_0043FDDC; }
                }
            }
            // Type 1: the fields are updated only when word 212 is nonzero; otherwise the record
            // is just released. Record word 12 goes to field 180 and word 4 to field 184.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
            bool _bc107 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 248);
            if (!(_bc107)) {
                ctx->SetS32(6, ctx->GetS32(20) + 19120);
                ctx->SetS32(4, ctx->GetS32(19) + -6408);
                ctx->SetU64(31, 4455628ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00413510(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 4455652ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(2));
                // sub_00412A20 gets record words 12 and 4. Its result is stored in both 188 and
                // 196, then sub_00412A50 gets fields 180 and 184.
                sub_00412A20(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetU32(2));
                ctx->SetU64(31, 4455672ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(2));
                sub_00412A50(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(2));
                // Unsigned division of the sub_00412A50 result, also stored in 192, by field 208.
                // For 1000 and 300, LO is 3 and HI is 100. A zero divisor sets LO to all ones and
                // HI to the dividend, then raises break 7 before anything is stored.
                uint _dividend = ctx->GetU32(2);
                uint _divisor = ctx->GetU32(3);
                if (_divisor == 0u) {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = (ulong)(int)_dividend;
                }
                else {
                    ctx->LO = (ulong)(int)(_dividend / _divisor);
                    ctx->HI = (ulong)(int)(_dividend % _divisor);
                }
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetU64(2, ctx->LO);
                ctx->SetU64(4, ctx->HI);
                // The quotient goes to 200 and the remainder to 204.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204u, ctx->GetU32(4));
                // r16 is 1 on this path, so field 236 becomes 1 and the next pass sends a flag of
                // 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 236u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232u, ctx->GetU32(0));
            }
            // The type-1 record is released whether or not word 212 was zero.
            ctx->SetU64(31, 4455724ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            {
                int _is_r0 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                if (_is_r0 != 0) { goto L_0043FC68; }
            }
        // Drain loop: calls sub_0043F990 on the object while field 236 stays nonzero. Type 2
        // enters at L_0043FDB0, so it tests before the first call and makes none if 236 is already
        // zero.
        L_0043FDA4:
            ctx->SetU64(31, 4455744ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0043F990(ctx, ram);
        L_0043FDB0:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                goto L_0043FDA4;
            }
            // The drain loop follows the record's link at offset 16, and a zero link goes back to
            // the loop head.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            if (ctx->GetU64(18) == ctx->GetU64(0)) {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                goto L_0043FC68;
            }
        // Calls sub_003E1F98 on the linked record only when sub_003E2080's result is signed-less
        // than sub_003E2090's. For example, 3 and 5 make the call, while 5 and 5 do not.
        L_0043FDDC:
            ctx->SetU64(31, 4455780ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E2080(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4455792ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E2090(ctx, ram);
            ctx->SetU64(16, (ctx->GetS64(16) < ctx->GetS64(2)) ? 1ul : 0ul);
            if (ctx->GetU64(16) == ctx->GetU64(0)) {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                goto L_0043FC68;
            }
            ctx->SetU64(31, 4455812ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E1F98(ctx, ram);
            {
                int _is_r0 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                if (_is_r0 != 0) { goto L_0043FC68; }
            }
        }
        // After the zero-result call, _is_r0 is 1, so the test never jumps to the epilogue and the
        // goto restarts the loop.
        ctx->SetU64(31, 4455828ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0043F990(ctx, ram);
        {
            int _is_r0 = 1;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
            if (_is_r0 == 0) { goto L_0043FFF0; }
        }
        goto L_0043FC68;
    // Reloads the saved registers from the frame offsets used in the prologue and gives the 112
    // bytes back.
    L_0043FFF0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies up to r6 bytes from the object at r4 into r5 and returns the count in r2. Word 48 is
    /// a byte cursor and words 52+56 give the window's end. Word 64 is a running position that
    /// grows by every byte delivered, and word 44 is passed through to sub_004124D8.
    /// </summary>
    public static void sub_0043FDB8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4455864u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // r16 keeps the object and r17 the requested count. r5, the destination, stays in its
        // argument register and advances during copies.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // A zero count returns 0 at once and leaves every field unchanged.
        bool _bc0 = !(ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(_bc0)) {
            {
                int _is_r0 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_is_r0 != 0) { goto L_0043FED4; }
            }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(17));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(4)) ? 1ul : 0ul);
        bool _bc23 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(4) - ctx->GetS32(6));
        if (!(_bc23)) {
            bool _bc30 = !(ctx->GetU64(8) == ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(17) - ctx->GetS32(8));
            // Empty window: the whole count goes to sub_004124D8 with word 44, the destination,
            // position word 64 and the count. Its r2 becomes the result, word 64 grows by the
            // count, and the cursor stays put.
            if (!(_bc30)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4455964ul);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                sub_004124D8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                {
                    int _is_r0 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(3));
                    if (_is_r0 != 0) { goto L_0043FEA8; }
                }
            }
            // r6 walks the destination and r7 counts bytes. The counter is tested after the
            // increment, so the loop runs exactly r8 times.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            bool _bc49 = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(_bc49)) {
            // The cursor is re-read from field 48 each byte and written back advanced, and field
            // 64 rises by one, so both stay in step with the bytes moved.
            L_0043FF6C:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetU64(4, (ctx->GetU64(7) < ctx->GetU64(8)) ? 1ul : 0ul);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)(ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                bool _bc81 = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(2));
                if (_bc81) { goto L_0043FF6C; }
            }
            // The rest goes to sub_004124D8 with the advanced destination and a position already
            // raised by r8. The result is fixed at r8+r19 and the callee's r2 is unused. Example:
            // cursor 1010, end 1016, count 10 gives 6 copied and 4 passed on, a result of 10.
            bool _bc84 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            if (!(_bc84)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                ctx->SetU64(31, 4456076ul);
                ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(19));
                sub_004124D8(ctx, ram);
            }
            // The position then grows by the rest. When the count exactly fills the window, r19 is
            // 0, no call is made and nothing is added.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
            {
                int _is_r0 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(2));
                if (_is_r0 != 0) { goto L_0043FEA8; }
            }
        }
        // Fast path: copies count bytes from the window with the same per-byte updates to fields
        // 48 and 64. The final counter equals the count and becomes the result.
        bool _bc141 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(_bc141)) {
        L_0043FE94:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            ctx->SetU64(4, (ctx->GetU64(6) < ctx->GetU64(17)) ? 1ul : 0ul);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            bool _bc173 = !(ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(2));
            if (_bc173) { goto L_0043FE94; }
        }
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
    // The zero-count exit jumps past this line to L_0043FED4 with r2 already 0.
    L_0043FEA8:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
    L_0043FED4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
