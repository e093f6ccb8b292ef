/*
 * Advances one step a record whose address arrives in register 4, scaled by the float argument in
 * f12, which is kept in f23 for the whole routine. When the word at +1852 is zero, the routine
 * calls sub_00345C80, clears +1704, sets +1852 to 1 and does nothing else. Otherwise it calls
 * sub_00350598 four times to get factors and passes the addresses of +1820 and +1788 to
 * sub_0033FE00. It then moves the floats at +1832, +1836 and +1840 toward targets at +1800, +1804
 * and +1808, wrapping the last two into a fixed range. After that it may clear +1876/+1880 and
 * call a chain of routines, or set +1884 from a distance test. Finally it stores in +1704 how far
 * the pair at +1820/+1824 moved, divided by the argument. All state lives in emulated RAM and in
 * CpuContext registers, and register 29 is the stack pointer for a 176-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0030C0E8(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this routine's own address, the same value as in its name. When
            // it returns true the body is skipped before any frame is built, so nothing needs
            // restoring.
            if (RuntimeDispatcher.CheckEntry(3195112u, ctx, ram))
                return;
            // Reserves a 176-byte frame. The body overwrites registers 16–20 (all 128 bits), 31
            // and f20–f23, so they are stored in the frame, and the block at L15 reloads each one
            // from the same offset. Offsets 0–36 hold locals.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(23));
            // Register 0 reads as zero throughout, so adding it copies the record pointer from
            // register 4 into register 16. Every later field access goes through register 16
            // because register 4 is reused for call arguments.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
            // The word at +1852 chooses the path: zero selects the setup branch below, and any
            // other value selects the full update.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1852u));
            bool branchTaken_bd0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The argument is moved into f23 before the branch, on both paths; this is why the
            // caller's f23 was saved in the frame first and is restored at the end.
            ctx->SetFpuBits(23, ctx->GetFpuBits(12));
            if (!branchTaken_bd0)
            {
                // Register 31 is loaded with a fixed value before each call. The entry value saved
                // in the frame is what OnReturn finally receives.
                ctx->SetU64(31, 3195180ul);
                sub_00345C80(ctx, ram);
                // Setup path: after sub_00345C80, +1704 is cleared and +1852 becomes 1, so the
                // next call on the same record takes the full update. Control then jumps straight
                // to the restore block.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1704u, ctx->GetU32(0));
                int delaySlotTaken_bdc = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1852u, ctx->GetU32(2));
                if (delaySlotTaken_bdc != 0) goto L15;
            }
            // The floats at +1820 and +1824 are copied to stack offsets 0 and 4 before any call
            // runs. The final distance at L14 compares the values then present against these
            // copies.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1820u));
            // Registers 17 and 20 both hold the address of +1820, and registers 18 and 19 both
            // hold the address of +1788. Registers 17 and 18 become arguments to sub_0033FE00.
            // Registers 19 and 20 survive until L12, where offsets +4 and +8 from them reach
            // +1792/+1796 and +1824/+1828.
            ctx->SetS32(17, ctx->GetS32(16) + 1820);
            // The word at offset 0 of the record points to a second record. That pointer is read
            // again before each factor request rather than held in a register.
            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(18, ctx->GetS32(16) + 1788);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            // First factor request: registers 4 and 5 point at offsets +8 and +12 of the second
            // record.
            ctx->SetS32(4, ctx->GetS32(6) + 8);
            ctx->SetS32(5, ctx->GetS32(6) + 12);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            // When the word at +440 of the second record equals 1, f12 and f13 come from its
            // floats at +48 and +52; any other value selects +32 and +36. The same choice is made
            // before every sub_00350598 call.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 440u));
            bool branchTaken_bfc = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
            if (!branchTaken_bfc)
            {
                int delaySlotTaken_c00 = 1;
                // The +32 load happens before the jump, so f12 already holds the non-1 choice when
                // control reaches L0.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
                if (delaySlotTaken_c00 != 0) goto L0;
            }
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
        L0:
            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 440u));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u));
            }
            else
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            }
            ctx->SetU64(31, 3195296ul);
            // f14 carries the +1800 float into sub_00350598 for this call and each of the three
            // later ones. The result comes back in f0.
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            sub_00350598(ctx, ram);
            // The factor just returned becomes f12 for sub_0033FE00. The argument goes in f13, and
            // the addresses of +1820 and +1788 go in registers 4 and 5.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3195316ul);
            ctx->SetFpuBits(13, ctx->GetFpuBits(23));
            sub_0033FE00(ctx, ram);
            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 440u));
            // Second factor request, using offsets +24 and +28 of the second record. Its result,
            // kept in f20, scales the step for +1832.
            ctx->SetS32(4, ctx->GetS32(6) + 24);
            bool branchTaken_c94 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(5, ctx->GetS32(6) + 28);
            if (!branchTaken_c94)
            {
                int delaySlotTaken_c9c = 1;
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
                if (delaySlotTaken_c9c != 0) goto L1;
            }
            // On the flag-equals-1 path the pointer, the constant 1 and the flag are loaded again
            // before L1. This matches the register state the other path already holds at L1.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 440u));
        L1:
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u));
            }
            else
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            }
            ctx->SetU64(31, 3195384ul);
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            sub_00350598(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            // f22 is the remaining gap, target +1800 minus current +1832. The result of
            // sub_0035D6E8 on that gap is compared against a constant built from two 16-bit halves
            // in register 1.
            ctx->F[22] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 3195408ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D6E8(ctx, ram);
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // When the compared value is not above the constant, the current value is set to the
            // target. Otherwise a partial step is added.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            }
            else
            {
                // The step is gap × factor × argument; for example, a gap of 10, a factor of 0.25
                // and an argument of 2 give a step of 5. sub_0035D6E8 is then applied to both the
                // step and the gap. When the gap's result is the smaller, the step is replaced by
                // the gap itself, so the value ends exactly at the target.
                ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[20]);
                ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                ctx->SetU64(31, 3195456ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                sub_0035D6E8(ctx, ram);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetU64(31, 3195468ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                sub_0035D6E8(ctx, ram);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(21, ctx->GetFpuBits(22));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
            }
            // The updated value is stored back in both branches; f0 holds either the target or the
            // current value plus the step.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1832u, ctx->GetFpuBits(0));
            // Before stepping, +1836 is brought within a window of its target +1804. If it exceeds
            // the target by more than the constant in f3, the constant later placed in f0 is
            // subtracted. If the target exceeds it by more than f3, that constant is added. Only
            // when one of the two tests passes is +1836 rewritten here.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1804u));
            ctx->SetS32(1, 1127481344);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                // Here f0 becomes target minus current for the second test, so the window check
                // covers both directions.
                ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
            }
            else
            {
                ctx->SetS32(1, 1135869952);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                int delaySlotTaken_d78 = 1;
                // The subtraction happens before the jump to L2, so the shifted value is the one
                // stored there.
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                if (delaySlotTaken_d78 != 0) goto L2;
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                // No shift is needed: the pointer for the next request is loaded, and the store at
                // L2 is skipped.
                ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                goto L3;
            }
            ctx->SetS32(1, 1135869952);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        L2:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1836u, ctx->GetFpuBits(0));
            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        L3:
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 440u));
            // Third factor request, using offsets +16 and +20 of the second record. It scales the
            // step for +1836 toward target +1804 in the same way as the +1832 step above.
            ctx->SetS32(4, ctx->GetS32(6) + 16);
            bool branchTaken_d9c = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(5, ctx->GetS32(6) + 20);
            if (!branchTaken_d9c)
            {
                int delaySlotTaken_da4 = 1;
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
                if (delaySlotTaken_da4 != 0) goto L4;
            }
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
        L4:
            ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 440u));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u));
            }
            else
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            }
            ctx->SetU64(31, 3195652ul);
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            sub_00350598(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1804u));
            ctx->F[22] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 3195676ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D6E8(ctx, ram);
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1804u));
            }
            else
            {
                ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[20]);
                ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                ctx->SetU64(31, 3195724ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                sub_0035D6E8(ctx, ram);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetU64(31, 3195736ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                sub_0035D6E8(ctx, ram);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(21, ctx->GetFpuBits(22));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
            }
            // After stepping, +1836 is wrapped. A value above the constant in f2 has that constant
            // subtracted, and a value below zero has it added. A value in between is not stored a
            // second time.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1836u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836u));
            ctx->SetS32(1, 1135869952);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                int delaySlotTaken_e10 = 1;
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                if (delaySlotTaken_e10 != 0) goto L5;
            }
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1840u));
                goto L6;
            }
            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        L5:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1836u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1840u));
        L6:
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1808u));
            ctx->SetS32(1, 1127481344);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
            }
            else
            {
                ctx->SetS32(1, 1135869952);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                int delaySlotTaken_dc4 = 1;
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                if (delaySlotTaken_dc4 != 0) goto L7;
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                goto L8;
            }
            ctx->SetS32(1, 1135869952);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        L7:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1840u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        L8:
            ctx->SetS32(4, 1);
            // Register 6 gets a copy of the pointer for the flag test and the float loads.
            // Register 7 holds the +16 address and is moved into register 4 just before the call.
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 440u));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(2) + 16);
            bool branchTaken_df0 = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetS32(5, ctx->GetS32(2) + 20);
            if (!branchTaken_df0)
            {
                int delaySlotTaken_df8 = 1;
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
                if (delaySlotTaken_df8 != 0) goto L9;
            }
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
        L9:
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 440u));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u));
            }
            else
            {
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            }
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            ctx->SetU64(31, 3195996ul);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            sub_00350598(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1840u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1808u));
            ctx->F[22] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 3196020ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_0035D6E8(ctx, ram);
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1808u));
            }
            else
            {
                ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[20]);
                ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                ctx->SetU64(31, 3196068ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                sub_0035D6E8(ctx, ram);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetU64(31, 3196080ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                sub_0035D6E8(ctx, ram);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(21, ctx->GetFpuBits(22));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1840u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1840u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1840u));
            ctx->SetS32(1, 1135869952);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                int delaySlotTaken_e5c = 1;
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                if (delaySlotTaken_e5c != 0) goto L10;
            }
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                // The words at +1876 and +1880 decide the next stage. If either is nonzero, the
                // gap between +1832 and +1800 is tested. If both are zero, control goes to the
                // distance test at L12 with the +1788 float already in f3.
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1876u));
                goto L11;
            }
            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        L10:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1840u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1876u));
        L11:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
            }
            else
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1880u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1788u));
                    goto L12;
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
            }
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            ctx->SetU64(31, 3196220ul);
            // The gap +1832 minus +1800 goes through sub_0035D6E8 and is compared against a
            // second, different two-part constant. A result not below that constant skips straight
            // to L13.
            ctx->F[12] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
            sub_0035D6E8(ctx, ram);
            ctx->SetS32(1, 953221120);
            ctx->SetU64(1, ctx->GetU64(1) | 46871ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool branchTaken_e98 = !ctx->Cop1Condition;
            // The upper part of an absolute address is placed in register 2 before the branch.
            // Only the fall-through path uses it, adding 20224 to read the word passed to
            // sub_003464F0.
            ctx->SetS32(2, 5308416);
            if (branchTaken_e98)
            {
                goto L13;
            }
            // The words at +1876 and +1880 are both cleared once the gap falls below the constant.
            // The next call therefore takes the L12 path unless they are set again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1876u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1880u, ctx->GetU32(0));
            ctx->SetU64(31, 3196268ul);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20224u));
            sub_003464F0(ctx, ram);
            // A zero result from sub_003464F0 ends the chain. f0 is loaded with +1820 here, and
            // L13 is bypassed because it would load the same value.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1820u));
                goto L14;
            }
            ctx->SetU64(31, 3196284ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003E9E98(ctx, ram);
            // A zero result from sub_003E9E98 also ends the chain, via L13. A nonzero result is
            // copied into register 4 for sub_003E9798.
            bool branchTaken_ec4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (branchTaken_ec4)
            {
                goto L13;
            }
            // A constant float built from two halves is written to offset +4 of the object
            // returned by sub_003E9E98. Register 5 is cleared before sub_003E9798 is called with
            // that object.
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3196316ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            sub_003E9798(ctx, ram);
            int delaySlotTaken_eec = 1;
            // The +1820 load comes before the jump, so L14 sees the same f0 that L13 would have
            // given.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1820u));
            if (delaySlotTaken_eec != 0) goto L14;
        L12:
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1820u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
            ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[4]);
            ctx->SetU64(31, 3196392ul);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
            sub_0035D6E8(ctx, ram);
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // A result below the same constant used in the gap tests stores 0 in +1884; any other
            // result stores 1.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool branchTaken_f9c = !ctx->Cop1Condition;
            ctx->SetS32(2, 1);
            if (!branchTaken_f9c)
            {
                int delaySlotTaken_fa4 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1884u, ctx->GetU32(0));
                if (delaySlotTaken_fa4 != 0) goto L13;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1884u, ctx->GetU32(2));
        L13:
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1820u));
        L14:
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1824u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            ctx->F[2] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[23]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1704u, ctx->GetFpuBits(0));
        L15:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
