/*
 * Updates one object whose address arrives in register 4 and stays in register 19, acting directly
 * on the emulated CPU state in ctx and on guest memory in ram. After an entry check it builds a
 * 0x110-byte stack frame, snapshots the object's three-float block at +8, sets the flags at +0x44
 * and +0x48 from four threshold tests and steps the float at +0x18C. Only when the word at
 * 0x00514D30+0x174 is non-zero does it go further: it reads vectors through table-driven indirect
 * calls, snaps a grid cell, updates a ten-entry ring of 0x1C-byte records at +0x70, runs a small
 * state machine at +0x220 and maintains a counted link at +0x238. Helpers take arguments in
 * registers 4 to 6 and f12 and hand results back in register 2 or f0. Each path past the entry
 * check restores the saved registers, frees the frame and hands register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 carries the object pointer in, and it is copied to register 19 as the base
        /// for most field accesses below. Register 29 is the stack pointer and register 31 the
        /// return address. Register 0 is used as zero, both for clearing fields and for register
        /// moves written as "x + r0".
        /// </summary>
        public static unsafe void sub_00163D48(CpuContext* ctx, byte* ram)
        {
            // The dispatcher gets the first chance to handle this address. When CheckEntry returns
            // true nothing below runs, so the frame is never built and OnReturn is not called from
            // here.
            if (RuntimeDispatcher.CheckEntry(0x00163D48, ctx, ram)) return;

            // Adding 0xFFFFFEF0 as a signed int subtracts 0x110, which reserves the frame. The
            // matching add of 0x110 at the end must stay in step with this value, and every save
            // slot (0x60 through 0x103) must fit inside it.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFEF0));

            // Register 3 is set to 0x005B0000 only to serve as the base for the global store a few
            // lines down.
            ctx->SetS32(3, 0x005B0000);

            // Registers 16 to 23 are saved as full 128-bit values at 0x70..0xEF because the body
            // reuses all of them. Register 16 is reloaded from 0xE0 at several points, not only in
            // the closing restore sequence.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000B0u, ctx->GetVec(19));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000E0u, ctx->GetVec(16));

            // Register 19 becomes the object pointer passed in register 4. It must not change
            // before the restore at the end, since every object field offset below is relative to
            // it.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(23));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000D0u, ctx->GetVec(17));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000C0u, ctx->GetVec(18));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0u, ctx->GetVec(20));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090u, ctx->GetVec(21));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080u, ctx->GetVec(22));

            // The return address is saved as 64 bits at sp+0x60 because every call below
            // overwrites register 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetU64(31));

            // Only the low 32 bits of f20, f21 and f22 are kept, at 0xF0, 0xF8 and 0x100. The body
            // reuses them: f20, f21 and f22 in the record loop, and f20 and f21 again in the
            // bounds check.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000100u, ctx->GetFpuBits(22));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F8u, ctx->GetFpuBits(21));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0u, ctx->GetFpuBits(20));

            // The left/right pair reads the eight bytes at object+8..+0xF into register 2.
            // Together with the word at +0x10, this copies a 12-byte block of three floats to
            // +0x14..+0x1F. That snapshot is what the integer cell comparison much later reads
            // back at +0x14 and +0x18.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 0x0000000Fu);

            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 0x00000008u);

            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000010u)));

            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 0x0000001Bu);

            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 0x00000014u);

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000001Cu, ctx->GetU32(4));

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000005Cu)));

            // 0x005B0000 + 0xFFFF8958 wraps in 32 bits to 0x005A8958, so the word at object+0x5C
            // is published to that global address.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFF8958u, ctx->GetU32(2));

            // Both flags at +0x48 and +0x44 are cleared before the threshold tests, so each ends
            // as 1 only if this call's tests set it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000048u, ctx->GetU32(0));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000044u, ctx->GetU32(0));

            ctx->SetU64(31, 0x00163DB4ul);

            // f12 is the float argument and f0 the result of sub_0035D6E8. Register 31 is loaded
            // with the address that follows the call, as it is before every call in this method.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000034u));

            sub_0035D6E8(ctx, ram);

            ctx->SetS32(2, 0x00510000);

            // Register 16 becomes 0x00513978 and register 23 keeps 0x00510000. The float at
            // register 16 + 0x4C is the threshold against which all four sub_0035D6E8 results are
            // compared.
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(2) + 0x00003978)));

            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000004Cu));

            // If the first result is not strictly below the threshold, the +0x38 test is skipped
            // and +0x44 stays 0.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);

            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));

            if (ctx->Cop1Condition)
            {
                ctx->SetU64(31, 0x00163DD8ul);

                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000038u));

                sub_0035D6E8(ctx, ram);

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000004Cu));

                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);

                // Register 2 is loaded with 1 before the test so the store can use it directly.
                // +0x44 becomes 1 only when the values at +0x34 and +0x38 both give results
                // strictly below the threshold.
                ctx->SetS32(2, 1);

                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000044u, ctx->GetU32(2));
                }
            }

            // The +0x3C and +0x40 pair repeats the same two-step test for the flag at +0x48,
            // independently of how +0x44 turned out.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000003Cu));

            ctx->SetU64(31, 0x00163DFCul);

            // Register 16 is rebuilt from register 23 because the calls in between may have
            // changed it. The address is again 0x00513978.
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(23) + 0x00003978)));

            sub_0035D6E8(ctx, ram);

            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000004Cu));

            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            // Both arms end with f1 holding the float at +0x18C, which the comparison against
            // 1000.0 below needs.
            if (unchecked(!ctx->Cop1Condition))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000018Cu));
            }
            else
            {
                ctx->SetU64(31, 0x00163E18ul);

                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000040u));

                sub_0035D6E8(ctx, ram);

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000004Cu));

                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);

                ctx->SetS32(2, 1);

                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000048u, ctx->GetU32(2));
                }

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000018Cu));
            }

            // 0x447A0000 is the IEEE single-precision bit pattern of 1000.0. The value at +0x18C
            // is only increased while it is strictly below that.
            ctx->SetS32(1, unchecked((int)0x447A0000));

            ctx->SetFpuBits(0, ctx->GetU32(1));

            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);

            ctx->SetS32(2, 0x004A0000);

            if (ctx->Cop1Condition)
            {
                // 0x004A0000 + 0xFFFFFDC4 wraps to 0x0049FDC4, and the float there is added to
                // +0x18C. For example, 999.5 plus a step of 1.0 gives 1000.5, after which the
                // value stops growing.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFDC4u));

                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000018Cu, ctx->GetFpuBits(0));
            }

            ctx->SetS32(2, 0x00510000);

            // Register 22 holds 0x00510000 for the rest of the body. Adding 0x4D30 gives
            // 0x00514D30, whose +0x174 word decides whether the main body runs.
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));

            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 0x00004D30)));

            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000174u)));

            // When the word at 0x00514D30+0x174 is zero, control goes straight to the restore
            // sequence. The grid, ring, state and link logic below is then skipped entirely.
            bool hasTarget = ctx->GetU64(17) != ctx->GetU64(0);

            // Register 16 is reloaded here because the non-zero path overwrites it. The zero path
            // goes directly to restoring registers 17 to 23, and that sequence does not reload
            // register 16.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000E0u));

            if (hasTarget)
            {
                // Register 17 holds the pointer from +0x174, and register 16 takes the word at its
                // +0x5F0. Register 18 is set to the stack pointer, so later stores through
                // register 18 land at sp+0..+0xB.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x000005F0u)));

                bool hasController = ctx->GetU64(16) != ctx->GetU64(0);

                ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));

                // refreshTarget starts true. When +0x5F0 is zero, the sequence below therefore
                // runs without the distance check.
                bool refreshTarget = true;

                if (hasController)
                {
                    // This is a table-driven call. The first word at register 16 points to a
                    // table. The table's signed halfword at +0xE0 is added to register 16 to form
                    // argument 4, and its word at +0xE4 is the address handed to CallIndirect.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));

                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));

                    ctx->SetS32(5, 0x00000002);

                    // The halfword is sign-extended, so a stored 0xFFF8 moves the pointer back by
                    // 8.
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x000000E0u)));

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000E4u)));

                    uint branchTarget = ctx->GetU32(2);

                    ctx->SetU64(31, 0x00163E9Cul);

                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));

                    RuntimeDispatcher.CallIndirect(branchTarget, ctx, ram);

                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));

                    // The first call gets selector 2 with buffer sp+0. This second call gets
                    // selector 3 with buffer sp+0x10. The table word is fetched again because
                    // register 3 is reloaded after the first call rather than assumed intact.
                    ctx->SetS32(5, 0x00000003);

                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 0x00000010)));

                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x000000E0u)));

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000E4u)));

                    uint secondTarget = ctx->GetU32(2);

                    ctx->SetU64(31, 0x00163EB8ul);

                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));

                    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);

                    // When the third float of the second buffer (sp+0x18) is larger than that of
                    // the first (sp+8), it replaces it, so sp+8 keeps the larger of the two.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018u));

                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u));

                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008u, ctx->GetFpuBits(1));
                    }

                    // The squared length x*x + y*y + z*z of the vector at sp+0 is compared against
                    // 0.5 (0x3F000000). (0.5, 0.25, 0) gives 0.3125, which is below, so
                    // refreshTarget stays true. (0.5, 0.5, 0.5) gives 0.75, which makes it false.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));

                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));

                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);

                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u));

                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);

                    ctx->SetS32(1, unchecked((int)0x3F000000));

                    ctx->SetFpuBits(3, ctx->GetU32(1));

                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);

                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);

                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);

                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);

                    refreshTarget = ctx->Cop1Condition;

                    // f1 is reloaded with sp+4 because the integer conversion after this if
                    // expects the second float in f1 on both paths.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
                }

                if (refreshTarget)
                {
                    // sub_00253ED0 receives sp+0x20 and the register 17 pointer. sub_00248A48 then
                    // receives sp+0x10 and sp+0x20, and sub_00248BE0 receives sp+0x20 and 2.
                    // Argument registers are rebuilt before each call.
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 0x00000020)));

                    ctx->SetU64(31, 0x00163F14ul);

                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

                    sub_00253ED0(ctx, ram);

                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 0x00000010)));

                    ctx->SetU64(31, 0x00163F20ul);

                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000020)));

                    sub_00248A48(ctx, ram);

                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 0x00000020)));

                    // This copies the 12 bytes at sp+0x10..+0x1B to sp+0..+0xB through register
                    // 18. When this block runs, the vector read later from sp+0 therefore comes
                    // from this sequence.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x00000017u);

                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x00000010u);

                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018u)));

                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 0x00000007u);

                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000008u, ctx->GetU32(8));

                    ctx->SetU64(31, 0x00163F44ul);

                    ctx->SetS32(5, 0x00000002);

                    sub_00248BE0(ctx, ram);

                    // The same table-driven call runs again, with selector 2 and buffer sp+0x10.
                    // Afterwards only its third float (sp+0x18) is copied to sp+8, which leaves
                    // sp+0 and sp+4 from the earlier copy.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));

                    ctx->SetS32(5, 0x00000002);

                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 0x00000010)));

                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x000000E0u)));

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000E4u)));

                    uint refreshCall = ctx->GetU32(2);

                    ctx->SetU64(31, 0x00163F60ul);

                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));

                    RuntimeDispatcher.CallIndirect(refreshCall, ctx, ram);

                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018u));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000008u, ctx->GetFpuBits(0));

                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
                }

                ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 0x00000010)));

                // sub_00175800 receives sp+0x10 in register 4. It also receives the integer forms
                // of the float at sp+4 in register 5 and of the float at sp+0 in register 6, in
                // that order.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));

                ctx->SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));

                ctx->SetS32(5, unchecked((int)ctx->GetFpuBits(2)));

                ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));

                ctx->SetS32(6, unchecked((int)ctx->GetFpuBits(1)));

                ctx->SetU64(31, 0x00163F8Cul);

                // Register 20 is set to object+8, so the three-float comparisons below can reach
                // +0xC and +0x10 as register 20 + 4 and + 8.
                ctx->SetS32(20, unchecked((int)(ctx->GetS32(19) + 0x00000008)));

                sub_00175800(ctx, ram);

                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));

                ctx->SetS32(4, unchecked((int)0xFFFFFFF0));

                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000014u)));

                ctx->SetS32(7, 0x00510000);

                // The words at sp+0x10 and sp+0x14 are rounded down to a multiple of 16 and then
                // given 8 in the low bits, because register 4 holds 0xFFFFFFF0 sign-extended. For
                // example, 37 becomes 32 | 8 = 40, and -5 becomes -16 | 8 = -8.
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));

                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A0u)));

                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));

                ctx->SetU64(3, ctx->GetU64(3) | 0x08ul);

                ctx->SetU64(2, ctx->GetU64(2) | 0x08ul);

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU32(3));

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetU32(2));

                // Register 5 holds the word at +0x1A0, loaded above. Only a zero value enters the
                // bounds test and the possible ring update.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 0x00000020)));

                    ctx->SetS32(2, 0x00510000);

                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                    // 0x00510000 + 0xFFFFA6A0 wraps to 0x0050A6A0, and register 17 takes the word
                    // stored there. That word's +0x10 and +0x14 fields are the limits for the two
                    // signed bytes read from sp+0x20 and sp+0x21 after sub_00248AF0.
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u)));

                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000010)));

                    ctx->SetU64(31, 0x00163FD8ul);

                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_00248AF0(ctx, ram);

                    // Register 16 ends as 1 only when both bytes lie strictly inside their limits:
                    // 0 < b0 < limit0 - 1 and 0 < b1 < limit1 - 1. With a limit of 10, the
                    // accepted range is 1..8. Any failed test leaves keepCleared false, so
                    // register 16 is set to 1 and the XOR turns it into 0.
                    ctx->SetS32(3, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x00000020u)));

                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                    bool keepCleared = false;

                    if (ctx->GetS64(3) > 0L)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000010u)));

                        // (short)0xFFFF is -1, so register 2 becomes the limit minus one, and the
                        // set-less-than yields 1 only when b0 is below that.
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((short)0xFFFF))));

                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0);

                        ctx->SetS32(3, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x00000021u)));

                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(16, 0x00000001);

                            if (ctx->GetS64(3) > 0L)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000014u)));

                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((short)0xFFFF))));

                                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0);

                                keepCleared = ctx->GetU64(2) != ctx->GetU64(0);

                                // Register 16 is zeroed on this path whatever the comparison
                                // gives. If keepCleared is true, it stays 0 and the XOR makes it
                                // 1.
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                    }

                    if (!keepCleared)
                    {
                        ctx->SetS32(16, 0x00000001);
                    }

                    // The XOR flips the low bit, so from here register 16 = 1 means both bytes
                    // passed.
                    ctx->SetU64(16, ctx->GetU64(16) ^ 0x01ul);

                    ctx->SetU64(31, 0x00164024ul);

                    ctx->SetS32(5, 0x00000002);

                    // Register 4 still holds sp+0x20 from the move just after sub_00248AF0, so
                    // sub_00248BE0 gets that buffer with selector 2.
                    sub_00248BE0(ctx, ram);

                    // Registers 20 and 7 are set again after the call. With register 7 =
                    // 0x00510000, the next comparisons can address the global triple at
                    // 0x0050AC38.
                    ctx->SetS32(20, unchecked((int)(ctx->GetS32(19) + 0x00000008)));

                    ctx->SetS32(7, 0x00510000);

                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));

                        bool hasOwner = ctx->GetU64(2) != ctx->GetU64(0);

                        // Register 2 is set to 1 before the test, so when +0x1A8 is non-zero the
                        // store to +0x1A0 writes 1. This block is entered only while +0x1A0 reads
                        // zero.
                        ctx->SetS32(2, 0x00000001);

                        if (hasOwner)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x000001A0u, ctx->GetU32(2));

                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));

                            // 0x00510000 + 0xFFFFAC38 wraps to 0x0050AC38. Register 3 becomes 1
                            // only when the floats at +8, +0xC and +0x10 all compare equal to the
                            // three floats at 0x0050AC38, +4 and +8; any mismatch leaves it 0.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFAC38u));

                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);

                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(7) + unchecked((short)0xAC38))));

                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004u));

                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u));

                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));

                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000008u));

                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetS32(3, 0x00000001);
                                    }
                                }
                            }

                            // Register 6 = 0x1C is the size of one ring record, so record i lives
                            // at object + 0x70 + i * 0x1C.
                            ctx->SetS32(6, 0x0000001C);

                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                // On a match, the vector at sp+0 replaces the three floats at
                                // object+8, and then +0x10 is cleared, so only the first two
                                // components survive.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007u);

                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));

                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u)));

                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 0x0000000Fu);

                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 0x00000008u);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetU32(3));

                                ctx->SetS32(1, unchecked((int)0x3F000000));

                                ctx->SetFpuBits(3, ctx->GetU32(1));

                                ctx->SetS32(5, 0x00000001);

                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));

                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000000Cu));

                                // The new x and y are converted to integers, back to floats, and
                                // increased by 0.5. For x = 3 and y = 7 the record gets (3.5, 7.5,
                                // 0.05), where 0.05 is the bit pattern 0x3D4CCCCD assembled from a
                                // high and a low halfword.
                                ctx->SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));

                                ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(2)));

                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000188u)));

                                ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));

                                ctx->SetS32(4, unchecked((int)ctx->GetFpuBits(0)));

                                ctx->SetS32(1, unchecked((int)0x3D4C0000));

                                ctx->SetU64(1, ctx->GetU64(1) | 0x0000CCCDul);

                                ctx->SetFpuBits(2, ctx->GetU32(1));

                                { long result = unchecked((long)ctx->GetS32(3) * (long)ctx->GetS32(6)); ctx->LO = unchecked((ulong)(int)result); ctx->HI = unchecked((ulong)(int)(result >> 32)); ctx->SetS32(8, (int)result); }

                                // Register 8, computed just above as index * 0x1C, is the record
                                // offset; LO and HI mirror the multiply. For index 3 the offset is
                                // 0x54, so the record is at object+0xC4.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetU32(0));

                                ctx->SetFpuBits(1, ctx->GetU32(2));

                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000038u, ctx->GetFpuBits(2));

                                ctx->SetFpuBits(0, ctx->GetU32(4));

                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);

                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(19))));

                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);

                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 0x00000070)));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetFpuBits(1));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000034u, ctx->GetFpuBits(0));

                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x00000037u);

                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x00000030u);

                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000038u)));

                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 0x00000007u);

                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetU32(2));

                                // The record receives the three floats at +0..+8, 0.5 at +0x10,
                                // and 1 from register 5 at +0x18; +0x14 is then cleared. The +0x84
                                // store below reuses the index and lands on the same record's
                                // +0x14 (0x70 + 0x14 = 0x84), setting it to 1.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000010u, ctx->GetFpuBits(3));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000018u, ctx->GetU32(5));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000014u, ctx->GetU32(0));

                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000188u)));

                                { long result = unchecked((long)ctx->GetS32(2) * (long)ctx->GetS32(6)); ctx->LO = unchecked((ulong)(int)result); ctx->HI = unchecked((ulong)(int)(result >> 32)); ctx->SetS32(3, (int)result); }

                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(19))));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000084u, ctx->GetU32(5));
                            }
                        }
                    }
                }

                // Outside the +0x1A0 block, the object's vector is compared with the global triple
                // at 0x0050AC38 again. Register 7 is 0x00510000 from whichever of the two
                // assignments above ran.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFAC38u));

                ctx->SetS32(2, unchecked((int)(ctx->GetS32(7) + unchecked((short)0xAC38))));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));

                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);

                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));

                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004u));

                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u));

                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));

                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000008u));

                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(3, 0x00000001);
                        }
                    }
                }

                ctx->SetS32(5, 0x0000001C);

                // When the vector equals the triple, object+8 and +0xC become 1.0 (0x3F800000) and
                // +0x10 becomes 0. The current record gets (1.5, 1.5, 0.05), with 0.5 at +0x10, 1
                // at +0x18 and, through the +0x84 store, 1 at +0x14. 0x3FC00000 is the bit pattern
                // of 1.5.
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000188u)));

                    ctx->SetS32(1, unchecked((int)0x3FC00000));

                    ctx->SetFpuBits(2, ctx->GetU32(1));

                    ctx->SetS32(4, 0x00000001);

                    { long result = unchecked((long)ctx->GetS32(3) * (long)ctx->GetS32(5)); ctx->LO = unchecked((ulong)(int)result); ctx->HI = unchecked((ulong)(int)(result >> 32)); ctx->SetS32(2, (int)result); }

                    ctx->SetS32(1, unchecked((int)0x3D4C0000));

                    ctx->SetU64(1, ctx->GetU64(1) | 0x0000CCCDul);

                    ctx->SetFpuBits(0, ctx->GetU32(1));

                    ctx->SetS32(1, unchecked((int)0x3F800000));

                    ctx->SetFpuBits(1, ctx->GetU32(1));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000028u, ctx->GetFpuBits(0));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024u, ctx->GetFpuBits(2));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetFpuBits(2));

                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(19))));

                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 0x00000070)));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000008u, ctx->GetFpuBits(1));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000000Cu, ctx->GetFpuBits(1));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetU32(0));

                    ctx->SetS32(1, unchecked((int)0x3F000000));

                    ctx->SetFpuBits(0, ctx->GetU32(1));

                    // The three floats are staged at sp+0x20..+0x28 and then moved into the record
                    // as one 8-byte left/right pair plus a word. Every 12-byte copy in this method
                    // uses this same pattern.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x00000027u);

                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x00000020u);

                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000028u)));

                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 0x00000007u);

                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetU32(7));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000010u, ctx->GetFpuBits(0));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000018u, ctx->GetU32(4));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000014u, ctx->GetU32(0));

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000188u)));

                    { long result = unchecked((long)ctx->GetS32(2) * (long)ctx->GetS32(5)); ctx->LO = unchecked((ulong)(int)result); ctx->HI = unchecked((ulong)(int)(result >> 32)); ctx->SetS32(3, (int)result); }

                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(19))));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000084u, ctx->GetU32(4));
                }

                // If the pointer at +0x1A8 is non-zero, the word at its +0x1F0 is cleared.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));

                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x000001F0u, ctx->GetU32(0));
                }

                // These values stay fixed through the loop. f22 is 0.0 and f21 is 0.5. Register 21
                // = 0x004A0000 addresses the step float at 0x0049FDC4. Register 16 walks the
                // records from object+0x70, and register 17 counts down from 9.
                ctx->SetFpuBits(22, ctx->GetU32(0));

                ctx->SetS32(21, 0x004A0000);

                ctx->SetS32(1, unchecked((int)0x3F000000));

                ctx->SetFpuBits(21, ctx->GetU32(1));

                ctx->SetS32(18, 0x00590000);

                ctx->SetS32(16, unchecked((int)(ctx->GetS32(19) + 0x00000070)));

                ctx->SetS32(17, 0x00000009);

                bool moreSlots;

                // The body runs exactly ten times: register 17 goes 9, 8, ..., 0, and the tenth
                // decrement makes it -1, which ends the loop. The ten records fill
                // object+0x70..+0x187 and end just where the index word at +0x188 begins.
                do
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000Cu)));

                    bool hasHandle = ctx->GetU64(2) != ctx->GetU64(0);

                    // f20 is loaded on every pass with the same float at 0x0049FDC4 that was added
                    // to +0x18C earlier.
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFFFDC4u));

                    if (!hasHandle)
                    {
                        // A record whose +0xC word is zero gets a value from sub_0040D9C0. The
                        // call receives register 4 = 0x00590000 + (short)0xBF40 = 0x0058BF40 and
                        // register 5 built from 0x96760000 and 0x60EA. Storing the register 2
                        // result back means the call is made only while the word is zero.
                        ctx->SetS32(5, unchecked((int)0x96760000));

                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + unchecked((short)0xBF40))));

                        ctx->SetU64(31, 0x0016426Cul);

                        ctx->SetU64(5, ctx->GetU64(5) | 0x000060EAul);

                        sub_0040D9C0(ctx, ram);

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000Cu, ctx->GetU32(2));
                    }

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000014u)));

                    // A record with +0x14 zero only takes part in the countdown. An active record
                    // has f20 subtracted from its +0x10.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + unchecked((short)0xFFFF))));
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010u));

                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000018u)));

                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010u, ctx->GetFpuBits(0));

                        // If +0x18 is set and the new value is at or below 0.0, 0.5 is added and
                        // +0x18 is cleared, so the top-up happens once per setting of +0x18. With
                        // a step of 0.2, 0.1 becomes -0.1 and then 0.4.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[22]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000018u, ctx->GetU32(0));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010u, ctx->GetFpuBits(0));
                            }
                        }

                        ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + unchecked((short)0xFFFF))));
                    }

                    // The continuation flag is taken before register 16 advances. Both arms above
                    // decrement register 17, so inactive records still count toward the ten.
                    moreSlots = ctx->GetS64(17) >= 0L;

                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 0x0000001C)));
                }
                while (moreSlots);

                // The rest of this block runs only when +4 is non-zero. Register 2 is reset to
                // 0x00514D30 for the global checks.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u)));

                bool hasParent = ctx->GetU64(2) != ctx->GetU64(0);

                ctx->SetS32(2, unchecked((int)(ctx->GetS32(22) + 0x00004D30)));

                if (hasParent)
                {
                    // Register 3 becomes 1 only when the word at 0x00514D30+0x1D0 is non-zero and
                    // the word at its +0x2B0 is non-zero and not 8. The XOR with 8 followed by an
                    // unsigned 0 < x test is an inequality test: 8 ^ 8 = 0 gives 0, while 5 ^ 8 =
                    // 13 gives 1.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000001D0u)));

                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));

                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000002B0u)));

                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));

                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(2) ^ 0x08ul);

                            ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1ul : 0);
                        }

                        ctx->SetS32(3, 0x00000001);

                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }

                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(22) + 0x00004D30)));

                    // Everything up to the +0x194 check below runs only when that test gave 0.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        // A non-zero +0x2C is cleared, and the 12 bytes at +0x20 replace the
                        // vector at +8. The bounds check and the state handling below are then
                        // skipped.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000002Cu)));

                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000002Cu, ctx->GetU32(0));

                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 0x00000027u);

                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 0x00000020u);

                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000028u)));

                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 0x0000000Fu);

                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 0x00000008u);

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetU32(5));
                        }
                        else
                        {
                            // With +0x44 set by the threshold test at the top of the method, the
                            // state word at +0x220 is read directly and the bounds check is
                            // skipped.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000044u)));

                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000220u)));
                            }
                            else
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));

                                // The object's three floats are copied to sp+0x20..+0x28 through
                                // register 20. The code later reads sp+0x20 and sp+0x24 back as
                                // the candidate x and y.
                                ctx->SetS32(18, unchecked((int)(ctx->GetS32(29) + 0x00000020)));

                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u)));

                                ctx->SetS32(16, unchecked((int)(ctx->GetS32(19) + 0x00000034)));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetFpuBits(0));

                                ctx->SetS32(17, 0x00510000);

                                ctx->SetS32(1, unchecked((int)0x3F800000));

                                ctx->SetFpuBits(21, ctx->GetU32(1));

                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004u));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024u, ctx->GetFpuBits(0));

                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000008u));

                                ctx->SetU64(31, 0x00164364ul);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000028u, ctx->GetFpuBits(1));

                                // sub_0030DE78 receives the +4 word in register 4. Its f0 result
                                // becomes the f12 argument of sub_00152700, whose other arguments
                                // are sp+0x20, object+0x34 and the +4 word again.
                                sub_0030DE78(ctx, ram);

                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u)));

                                ctx->SetFpuBits(12, ctx->GetFpuBits(0));

                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

                                ctx->SetU64(31, 0x00164378ul);

                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                                sub_00152700(ctx, ram);

                                ctx->SetU64(31, 0x00164380ul);

                                // sub_001E4380 and sub_001E4378 both receive the word at
                                // 0x0050A6A0 and return integers in register 2. Each result is
                                // converted to float and reduced by 1.0, giving the upper limits
                                // for x (f20) and y (f0).
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFA6A0u)));

                                sub_001E4380(ctx, ram);

                                ctx->SetFpuBits(0, ctx->GetU32(2));

                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFA6A0u)));

                                ctx->SetU64(31, 0x00164398ul);

                                // f20 is reused here as a limit. The record loop no longer needs
                                // it, and the prologue saved the caller's value.
                                ctx->F[20] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);

                                sub_001E4378(ctx, ram);

                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u));

                                ctx->SetFpuBits(0, ctx->GetU32(2));

                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[21]);

                                // Register 2 stays 1 (reject) unless 1.0 <= x <= limitX and 1.0 <=
                                // y <= limitY. If sub_001E4380 returns 64, x must lie in
                                // 1.0..63.0.
                                bool belowMinimum = ctx->Cop1Condition;

                                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);

                                ctx->SetS32(2, 0x00000001);

                                if (!belowMinimum)
                                {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                                    if (!ctx->Cop1Condition)
                                    {
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000024u));

                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[21]);
                                        if (!ctx->Cop1Condition)
                                        {
                                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                            if (!ctx->Cop1Condition)
                                            {
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            }
                                        }
                                    }
                                }

                                // A rejected candidate clears +0x34 and +0x38 and leaves the
                                // vector at +8 unchanged. An accepted one copies sp+0x20..+0x2B
                                // over object+8..+0x13.
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000034u, ctx->GetU32(0));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000038u, ctx->GetU32(0));
                                }
                                else
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x00000027u);

                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x00000020u);

                                    ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000028u)));

                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(19) + 0x0000000Fu);

                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(19) + 0x00000008u);

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetU32(9));
                                }

                                // Both arms of the +0x44 test leave register 3 holding the state
                                // word at +0x220.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000220u)));
                            }

                            ctx->SetS32(16, 0x00000001);

                            // When the state is not 1, 0 becomes 1, and 2 becomes 1 only while
                            // +0x44 is zero. Negative values and values from 3 up are left
                            // unchanged. Register 16 holds the 1 that is stored.
                            bool isMoving = ctx->GetU64(3) == ctx->GetU64(16);

                            // Register 2 = (state < 2) is computed before the branch, so the non-1
                            // path can separate the zero-or-negative case from the two-and-up
                            // case.
                            ctx->SetU64(2, (ctx->GetS64(3) < 0x00000002L) ? 1ul : 0);

                            if (!isMoving)
                            {
                                bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0);

                                ctx->SetS32(2, 0x00000002);

                                if (belowTwo)
                                {
                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000220u, ctx->GetU32(16));
                                    }
                                }
                                else if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000044u)));

                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000220u, ctx->GetU32(16));
                                    }
                                }
                            }
                            else
                            {
                                // In state 1, the difference between the vector at sp+0 and the
                                // object's x and y is formed. When its squared length is at most
                                // 0.0625 (0x3D800000), the third float at sp+8 is copied to
                                // +0x1E4. dx = 0.25 with dy = 0 gives exactly 0.0625 and still
                                // qualifies.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));

                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000000Cu));

                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));

                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));

                                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetFpuBits(0));

                                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetFpuBits(3));

                                ctx->SetS32(1, unchecked((int)0x3D800000));

                                ctx->SetFpuBits(4, ctx->GetU32(1));

                                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetFpuBits(1));

                                ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);

                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);

                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[4]);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024u, ctx->GetFpuBits(2));

                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x000001E4u, ctx->GetFpuBits(0));
                                }

                                // +0x10 moves toward +0x1E4 by the factor at 0x00513978+0x10,
                                // following z += (target - z) * k. For z = 0, target = 2 and k =
                                // 0.25, the result is 0.5.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000010u));

                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(23) + 0x00003978)));

                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001E4u));

                                ctx->SetS32(5, 0x00000003);

                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000010u));

                                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);

                                // sub_0034E4E0 receives the +0x1A8 pointer and 3. Afterwards, the
                                // 12-byte vector at sp+0 is copied to that pointer's
                                // +0x128..+0x133.
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));

                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);

                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);

                                ctx->SetU64(31, 0x001644D0ul);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetFpuBits(1));

                                sub_0034E4E0(ctx, ram);

                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));

                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x00000007u);

                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));

                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u)));

                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0x0000012Fu);

                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0x00000128u);

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000130u, ctx->GetU32(5));

                                // The entry snapshot at +0x14/+0x18 and the current +8/+0xC are
                                // converted to integers and compared pairwise. sameCell is true
                                // only if both pairs match, for example 3.0 against 3.0 and 7.0
                                // against 7.0. In that case register 2 takes +0x30 instead of the
                                // ring index.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000014u));

                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));

                                ctx->SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));

                                ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(2)));

                                ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));

                                ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(0)));

                                bool sameCell = false;

                                if (ctx->GetU64(3) != ctx->GetU64(2))
                                {
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000188u)));
                                }
                                else
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000018u));

                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000000Cu));

                                    ctx->SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));

                                    ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(2)));

                                    ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));

                                    ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(0)));

                                    if (ctx->GetU64(3) == ctx->GetU64(2))
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000030u)));

                                        sameCell = true;
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000188u)));
                                    }
                                }

                                if (!sameCell)
                                {
                                    // On a cell change, the record at the current index has +0x14
                                    // set to 1 (register 16 still holds 1). Every record matching
                                    // the new cell is then marked, and the index moves to a fresh
                                    // record.
                                    ctx->SetS32(3, 0x0000001C);

                                    ctx->SetS32(1, unchecked((int)0x3D4C0000));

                                    ctx->SetU64(1, ctx->GetU64(1) | 0x0000CCCDul);

                                    ctx->SetFpuBits(1, ctx->GetU32(1));

                                    ctx->SetS32(6, 0x00000001);

                                    { long result = unchecked((long)ctx->GetS32(2) * (long)ctx->GetS32(3)); ctx->LO = unchecked((ulong)(int)result); ctx->HI = unchecked((ulong)(int)(result >> 32)); ctx->SetS32(4, (int)result); }

                                    ctx->SetS32(1, unchecked((int)0x3F000000));

                                    ctx->SetFpuBits(2, ctx->GetU32(1));

                                    ctx->SetS32(5, 0x00000009);

                                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + ctx->GetS32(19))));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000084u, ctx->GetU32(16));

                                    // The new cell's x+0.5, y+0.5 and 0.05 end up in f2, f1 and f3
                                    // and are also staged at sp+0x50..+0x58 for the copy into the
                                    // next record.
                                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + 0x00000070)));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000058u, ctx->GetFpuBits(1));

                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000000Cu));

                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));

                                    ctx->SetFpuBits(3, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));

                                    ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(3)));

                                    ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));

                                    ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(0)));

                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000058u));

                                    ctx->SetFpuBits(0, ctx->GetU32(3));

                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

                                    ctx->SetFpuBits(1, ctx->GetU32(2));

                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));

                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);

                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetFpuBits(0));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000054u, ctx->GetFpuBits(1));

                                    ctx->SetFpuBits(2, ctx->GetFpuBits(0));

                                    bool moreCells;

                                    // The scan visits all ten records, with register 5 counting 9
                                    // down to -1 and register 4 stepping by 0x1C. Register 2 is
                                    // rebuilt as the match flag on each pass.
                                    do
                                    {
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u));

                                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);

                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

                                        if (ctx->Cop1Condition)
                                        {
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));

                                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                                            if (ctx->Cop1Condition)
                                            {
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u));

                                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[3]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    ctx->SetS32(2, 0x00000001);
                                                }
                                            }
                                        }

                                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((short)0xFFFF))));

                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            // A matching record gets +0x14 = 1 from register 6 and
                                            // +0x10 = 0.0. Several records can match, and each of
                                            // them is updated.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000014u, ctx->GetU32(6));

                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000010u, ctx->GetU32(0));
                                        }

                                        moreCells = ctx->GetS64(5) >= 0L;

                                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 0x0000001C)));
                                    }
                                    while (moreCells);

                                    // The ring index advances as (index + 1) % 10, so 9 becomes 0.
                                    // The quotient goes to LO and the remainder to HI. C# % keeps
                                    // the dividend's sign, so an index of -3 would give -2.
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000188u)));

                                    ctx->SetS32(6, 0x0000000A);

                                    ctx->SetS32(2, 0x0000001C);

                                    ctx->SetS32(4, 0x0000000A);

                                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 0x00000001)));

                                    // Register 4 was set to 10 just above, so the Break for a zero
                                    // divisor is not reached here. The special cases inside the
                                    // divide block are not reached with a divisor of 10 either.
                                    if (ctx->GetU64(4) == ctx->GetU64(0))
                                    {
                                        RuntimeDispatcher.Break(ctx, ram, 7u);
                                    }

                                    {
                                        int dividend = ctx->GetS32(3);
                                        int divisor = ctx->GetS32(6);
                                        if (divisor == 0) { ctx->LO = unchecked((ulong)(dividend < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)dividend); }
                                        else if (dividend == int.MinValue && divisor == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                                        else { ctx->LO = unchecked((ulong)(dividend / divisor)); ctx->HI = unchecked((ulong)(dividend % divisor)); }
                                    }

                                    ctx->SetS32(1, unchecked((int)0x3F000000));

                                    ctx->SetFpuBits(0, ctx->GetU32(1));

                                    // Register 5 takes the remainder from HI, which is the new
                                    // index.
                                    ctx->SetU64(5, ctx->HI);

                                    { long result = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(2)); ctx->LO = unchecked((ulong)(int)result); ctx->HI = unchecked((ulong)(int)(result >> 32)); ctx->SetS32(3, (int)result); }

                                    // The new index is stored at +0x188, and its record is set to
                                    // the new cell's (x+0.5, y+0.5, 0.05). It gets +0x10 = 0.5,
                                    // and both +0x14 and +0x18 are cleared.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000188u, ctx->GetU32(5));

                                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(19))));

                                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 0x00000070)));

                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x00000057u);

                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x00000050u);

                                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000058u)));

                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0x00000007u);

                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetU32(5));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000010u, ctx->GetFpuBits(0));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000018u, ctx->GetU32(0));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000014u, ctx->GetU32(0));

                                    // Register 2 ends as +0x30 on both paths, so the check below
                                    // sees the same word either way.
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000030u)));
                                }

                                // A non-zero +0x30 sets the state at +0x220 to 2, calls
                                // sub_00164D30 with the object, and then clears +0x30. The state
                                // is written before the call, so the callee sees 2.
                                bool noPendingStop = ctx->GetU64(2) == ctx->GetU64(0);

                                ctx->SetS32(2, 0x00000002);

                                if (!noPendingStop)
                                {
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

                                    ctx->SetU64(31, 0x0016467Cul);

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000220u, ctx->GetU32(2));

                                    sub_00164D30(ctx, ram);

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000030u, ctx->GetU32(0));
                                }
                            }
                        }

                        // When +0x194 is non-zero, +0x190 and +0x194 are both cleared before
                        // sub_0017AB10 runs with the object and the stack pointer.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000194u)));

                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000190u, ctx->GetU32(0));

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000194u, ctx->GetU32(0));

                            ctx->SetU64(31, 0x001646ACul);

                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                            sub_0017AB10(ctx, ram);
                        }
                    }
                }

                // The global test on 0x00514D30+0x1D0 and +0x2B0 is evaluated afresh, because
                // several calls lie between the first evaluation and this one.
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(22) + 0x00004D30)));

                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000001D0u)));

                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));

                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000002B0u)));

                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));

                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(2) ^ 0x08ul);

                        ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1ul : 0);
                    }

                    ctx->SetS32(3, 0x00000001);

                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }

                // There are three ways to reach the link word at +0x238. A false test goes to the
                // +0x1A8 check. A true test with +0x1A8 zero reads +0x238 directly (skipLink). A
                // true test with +0x1A8 non-zero first calls sub_0017ABD8 with the object, that
                // pointer and the stack pointer.
                bool skipLink = false;

                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));
                }
                else
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));

                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000238u)));

                        skipLink = true;
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

                        ctx->SetU64(31, 0x001646FCul);

                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_0017ABD8(ctx, ram);

                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));
                    }
                }

                if (!skipLink)
                {
                    // With +0x1A8 zero the calls are skipped, and +0x238 is read directly.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000238u)));
                    }
                    else
                    {
                        // With a non-zero +0x1A8, sub_0033AA80 gets it together with the object's
                        // first word. sub_0034EA00 gets its +0x164 word and object+0x50, and
                        // sub_001249A0 gets its +0x154 address and 4.
                        ctx->SetU64(31, 0x00164710ul);

                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u)));

                        sub_0033AA80(ctx, ram);

                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));

                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x00000050)));

                        ctx->SetU64(31, 0x00164720ul);

                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000164u)));

                        sub_0034EA00(ctx, ram);

                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000001A8u)));

                        ctx->SetS32(5, 0x00000004);

                        ctx->SetU64(31, 0x00164730ul);

                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 0x00000154)));

                        sub_001249A0(ctx, ram);

                        // Both arms call sub_0017ABE0 with the object and then read +0x238. They
                        // differ only in the return address put in register 31.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x00164740ul);

                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

                            sub_0017ABE0(ctx, ram);

                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000238u)));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00164750ul);

                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

                            sub_0017ABE0(ctx, ram);

                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000238u)));
                        }
                    }
                }

                // On every path into this test, register 2 is the link word from +0x238. Right
                // after, register 2 becomes 0x00510000, which register 17 copies as the base for
                // 0x00514BB0.
                bool hasLink = ctx->GetU64(2) != ctx->GetU64(0);

                ctx->SetS32(2, 0x00510000);

                bool registersRestored = false;

                if (hasLink)
                {
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 0x00004BB0)));

                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000054u)));

                    bool noLinkSource = ctx->GetU64(4) == ctx->GetU64(0);

                    // Register 16 is reloaded here. When the word at 0x00514BB0+0x54 is zero,
                    // nothing else touches register 16, so registersRestored skips the final
                    // reload. The other path reuses register 16 and reloads it at the end.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000E0u));

                    if (noLinkSource)
                    {
                        registersRestored = true;
                    }
                    else
                    {
                        // sub_002BBD00 receives the word at 0x00514BB0+0x54, and its register 2
                        // result is the candidate. A zero candidate goes straight to the link
                        // check. A candidate that differs from 0x00514D30+0x174 is passed to
                        // sub_0032AC78 along with that base.
                        ctx->SetU64(31, 0x00164778ul);

                        sub_002BBD00(ctx, ram);

                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

                        bool noCandidate = ctx->GetU64(5) == ctx->GetU64(0);

                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(22) + 0x00004D30)));

                        if (!noCandidate)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000174u)));

                            if (ctx->GetU64(5) != ctx->GetU64(2))
                            {
                                ctx->SetU64(31, 0x00164798ul);

                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                                sub_0032AC78(ctx, ram);

                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000174u)));

                                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000020)));

                                // If +0x174 is non-zero after that call, its integer words at
                                // +0xC8 and +0xC4 are scaled by 0.0625 into sp+0x20 and sp+0x24,
                                // with sp+0x28 = 0. For example, 160 becomes 10.0.
                                if (ctx->GetU64(4) != ctx->GetU64(0))
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000000C8u));

                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));

                                    ctx->SetS32(1, unchecked((int)0x3D800000));

                                    ctx->SetFpuBits(2, ctx->GetU32(1));

                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000068u)));

                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetFpuBits(1));

                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000000C4u));

                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000028u, ctx->GetU32(0));

                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);

                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024u, ctx->GetFpuBits(0));

                                    // Register 3 holds the word at object+0x68. That table's
                                    // halfword at +0xC8 adjusts the object pointer, and its word
                                    // at +0xCC is the call target, which receives sp+0x20 in
                                    // register 5.
                                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x000000C8u)));

                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000CCu)));

                                    uint linkCallback = ctx->GetU32(2);

                                    ctx->SetU64(31, 0x001647E4ul);

                                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + ctx->GetS32(4))));

                                    RuntimeDispatcher.CallIndirect(linkCallback, ctx, ram);
                                }
                            }
                        }

                        // If +0x238 now reads zero, nothing below runs. Otherwise the link is kept
                        // unless the word at 0x00514D30+0x174 is zero or the counter at +0x23C
                        // reaches zero by this decrement.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000238u)));

                        bool linkCleared = ctx->GetU64(2) == ctx->GetU64(0);

                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(22) + 0x00004D30)));

                        if (!linkCleared)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000174u)));

                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));

                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // With +0x174 zero, register 4 = 1 requests dropping the link
                                // without touching the counter.
                                ctx->SetS32(4, 0x00000001);
                            }
                            else
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000023Cu)));

                                bool expired = ctx->GetS64(2) <= 0L;

                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((short)0xFFFF))));

                                if (!expired)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000023Cu, ctx->GetU32(2));

                                    // The unsigned test (value < 1) is true only for 0. A count of
                                    // 3 becomes 2 and keeps the link, and 1 becomes 0 and drops
                                    // it. A count of 0 or below is left as it is and keeps the
                                    // link.
                                    ctx->SetU64(4, (ctx->GetU64(2) < 0x00000001UL) ? 1ul : 0);
                                }
                            }

                            bool keepLink = ctx->GetU64(4) == ctx->GetU64(0);

                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + 0x00004BB0)));

                            // Dropping the link clears +0x238 and +0x23C and calls sub_002BBCD8
                            // with the word at 0x00514BB0+0x54. Register 17 still holds 0x00510000
                            // for that base.
                            if (!keepLink)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000238u, ctx->GetU32(0));

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000023Cu, ctx->GetU32(0));

                                ctx->SetU64(31, 0x00164830ul);

                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000054u)));

                                sub_002BBCD8(ctx, ram);
                            }
                        }
                    }
                }

                // Register 16 is reloaded only when the block above did not already reload it
                // after its last use.
                if (!registersRestored)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000E0u));
                }
            }

            // The restore mirrors the prologue offset by offset. Register 16 is left out because
            // every path into this point has already reloaded it from 0xE0.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000D0u));

            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0u));

            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0u));

            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0u));

            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));

            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u));

            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));

            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000060u));

            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000100u));

            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F8u));

            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0u));

            // The frame is released only after the last stack read, because all the reloads above
            // address memory through register 29.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 0x00000110)));

            // Control returns through the dispatcher, using the return address just reloaded from
            // sp+0x60.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

            return;
        }
    }
}
