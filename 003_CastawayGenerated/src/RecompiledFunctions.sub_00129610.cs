/*
 * Updates a timed blend between pairs of points for the object whose pointer arrives in register 4
 * and is kept in register 18. A countdown at offset 48 is first reduced by the float argument in
 * F12, and while it stays positive nothing else happens. Otherwise, if progress at offset 44 is
 * below 1.0, it advances by F12 divided by the float at offset 160. If progress has reached 1.0,
 * three routines are called, and a nonzero float result from the last one sets a new factor at
 * offset 52. Either factor is capped at 1.0, eased, and used to interpolate two float triples into
 * offsets 20 and 32, and a shared tail restores the registers saved on entry.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00129610(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the method returns at once, before
            // any frame is allocated, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x00129610u, ctx, ram)) return;
            // Reserves a 144-byte frame on the stack pointer (register 29). Offsets 0 to 56 are
            // vector scratch, 64 holds the return address, 80 to 112 hold the three 128-bit saves,
            // and 128 and 136 hold the two float registers; the tail reads each save back from the
            // same offset.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetFpuBits(20));
            // Adding register 0, which holds zero under the MIPS convention, makes this a plain
            // copy: the object pointer moves into register 18 so it survives the calls below.
            ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetFpuBits(21));
            // F20 takes the bits of register 0, i.e. 0.0f, and serves as the zero constant for
            // every comparison and clamp below.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            // Loads the countdown at offset 48; only a positive value is reduced, so a countdown
            // already at or below zero goes straight to the blend logic.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 48)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
            bool stillCounting = false;
            if (!ctx->Cop1Condition)
            {
                // Preloads the progress at offset 44 into F1 for the 1.0 test below.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44)));
            }
            else
            {
                // Subtracts F12 from the countdown. Example: 0.5 minus 0.2 leaves 0.3, still
                // positive, so only the shared tail runs; 0.1 minus 0.2 gives -0.1, which ends the
                // countdown.
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                stillCounting = ctx->Cop1Condition;
                // The reduced value is stored even when negative; the next branch then overwrites
                // it with 0.0, so the field never stays below zero after this call.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 48), ctx->GetFpuBits(0));
                if (!stillCounting)
                {
                    // A finished countdown is clamped to 0.0 and the progress is read as on the
                    // other path, so both reach the blend with F1 holding offset 44.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 48), ctx->GetFpuBits(20));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44)));
                }
            }

            // Tracks whether register 16 still needs restoring in the tail; each branch that
            // restores it itself clears the flag.
            bool reloadSaved = true;
            if (!stillCounting)
            {
                // 1065353216 is the IEEE-754 bit pattern of 1.0f; in F21 it becomes the upper
                // clamp bound and the completion threshold.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                // belowOne is true when progress at offset 44 is less than 1.0, selecting the
                // progress path; otherwise the completed path with its three calls runs.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[1]);
                bool belowOne = !ctx->Cop1Condition;
                // The code reads offset 1664 of this base both before and after a call, relying on
                // register 16, saved on entry, keeping its value across calls.
                ctx->SetS32(16, 4849664);
                if (!belowOne)
                {
                    // Completed path: copies the word at offset 56 to offset 60 and fetches the
                    // pointer at offset 4, whose field at 36 is kept in register 17 for the third
                    // call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 56)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 60), ctx->GetU32(2));
                    // Register 31 receives the return address the callee expects under the MIPS
                    // call convention before each call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664)));
                    ctx->SetU64(31, 1218200uL);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
                    sub_004111B8(ctx, ram);
                    // The argument is read again because argument registers are not preserved
                    // across the previous call; the first call's result, in register 2, becomes
                    // the second argument.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664)));
                    ctx->SetU64(31, 1218212uL);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00411190(ctx, ram);
                    // The second call's result becomes the first argument of the third, with
                    // register 17's saved field as the fourth and 1 in both the second and third.
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 1218232uL);
                    ctx->SetS32(6, 1);
                    sub_004629A8(ctx, ram);
                    // The third call's float result comes back in F0; exactly zero skips the
                    // interpolation, any other value drives a new blend factor.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                    bool isZero = ctx->Cop1Condition;
                    ctx->SetS32(2, 5308416);
                    if (!isZero)
                    {
                        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                        ctx->SetS32(2, 4849664);
                        // 4294966724u wraps in 32-bit arithmetic, so this reads the float 572
                        // bytes below the base in register 2.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724u)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 52)));
                        // Builds t = field52 + (−2·result)·scale, with scale being the float just
                        // loaded. Example: result 0.25, scale 0.5 and field 0.6 give −0.5, then
                        // −0.25, then 0.35.
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
                        bool negative = !ctx->Cop1Condition;
                        // The unclamped sum is written to offset 52 first; the clamped value
                        // overwrites it before the interpolation, so the field ends in [0, 1].
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 52), ctx->GetFpuBits(0));
                        // Clamps t into [0, 1]: non-negative values are capped at 1.0 by Min,
                        // negatives become 0.0.
                        if (!negative)
                        {
                            ctx->F[0] = Ps2Float.Min(ctx->F[0], ctx->F[21]);
                        }
                        else
                        {
                            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
                        }

                        // -1073741824 and 1077936128 are the bit patterns of −2.0f and 3.0f.
                        // Repeated multiplication by t yields −2t³ and 3t², and their sum s = 3t²
                        // − 2t³ eases from 0 at t = 0 to 1 at t = 1 with zero slope at both ends.
                        // Example: t = 0.5 gives 0.75 − 0.25 = 0.5; t = 0.25 gives 0.15625.
                        ctx->SetS32(1, -1073741824);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->SetS32(3, (int)(ctx->GetS32(18) + 88));
                        ctx->SetS32(1, 1077936128);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(2, (int)(ctx->GetS32(18) + 112));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 52), ctx->GetFpuBits(0));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        // First segment: start A is the floats at offsets 88, 92, 96 and end B
                        // those at 112, 116, 120; the differences B − A are formed in F0, F3 and
                        // F4.
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 88)));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                        ctx->SetS32(7, (int)(ctx->GetS32(18) + 136));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                        ctx->SetS32(4, 5308416);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->SetS32(2, (int)(ctx->GetS32(18) + 124));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 112)));
                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
                        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
                        // Register 4 becomes the first argument of the final call: the base
                        // constant minus 22032.
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -22032));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                        ctx->SetS32(6, (int)(ctx->GetS32(18) + 32));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[7]);
                        // Raw differences go to stack offsets 32 to 40 and the differences scaled
                        // by s to 16 to 24; only the sums at offsets 0 to 8 are read back.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetFpuBits(4));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(1));
                        // Each result is A + s·(B − A), so s = 0 gives A and s = 1 gives B.
                        // Example: A.x = 2, B.x = 6, s = 0.5 gives 2 + 0.5·4 = 4.
                        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(4));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(7));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                        // The left/right doubleword load pair at +7 and +0 reads the eight bytes
                        // holding x and y with no alignment requirement. The store pair writes
                        // them the same way to offsets 20 to 27, and z is copied as a word to
                        // offset 28.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 27u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 20u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 28), ctx->GetU32(8));
                        // Second segment, same pattern: start C at offsets 136, 140, 144, end D at
                        // 124, 128, 132, with raw differences parked at stack offsets 48 to 56.
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8)));
                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 136)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 124)));
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetFpuBits(3));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ctx->GetFpuBits(1));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(2));
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                        // The second result lands at stack offsets 0 to 8, overwriting the first,
                        // which is why the first was already copied into the object.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(5));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 39u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 32u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 40), ctx->GetU32(3));
                        // The final call gets base minus 22032 in register 4, object+20 in
                        // register 5 and object+32 in register 6, which was set earlier and not
                        // overwritten since.
                        ctx->SetU64(31, 1218640uL);
                        ctx->SetS32(5, (int)(ctx->GetS32(18) + 20));
                        sub_00145580(ctx, ram);
                        // Register 16 is restored after its last use as a base, and reloadSaved is
                        // cleared so the tail does not read it again.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                        reloadSaved = false;
                    }
                    else
                    {
                        // Zero-result path: reads a word at offset 20840 of the base constant. A
                        // nonzero word leads to a different final routine; a zero word ends the
                        // call with only the copy to offset 60 and the three calls done.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20840)));
                        bool noTarget = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(4, 5308416);
                        if (!noTarget)
                        {
                            ctx->SetS32(6, (int)(ctx->GetS32(18) + 32));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + -22032));
                            ctx->SetU64(31, 1218676uL);
                            ctx->SetS32(5, (int)(ctx->GetS32(18) + 20));
                            // Points at offsets 20 and 32 are passed as they stand, since this
                            // path does not recompute them.
                            sub_00145548(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                            reloadSaved = false;
                        }
                    }
                }
                else
                {
                    // Progress path: adds F12 divided by the float at offset 160. Example:
                    // progress 0.9, F12 0.2 and 1.0 at offset 160 give 1.1, which exceeds 1.0 and
                    // is replaced by 1.0.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 160)));
                    ctx->F[0] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                    // The sum is stored first and overwritten with 1.0 only when it exceeds 1.0,
                    // so the cap is from above only; the reload picks up whichever value was kept.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 44), ctx->GetFpuBits(0));
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 44), ctx->GetFpuBits(21));
                    }

                    // t is the stored progress itself, eased with the same 3t² − 2t³ curve as on
                    // the completed path.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44)));
                    ctx->SetS32(3, (int)(ctx->GetS32(18) + 88));
                    ctx->SetS32(1, -1073741824);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetS32(2, (int)(ctx->GetS32(18) + 100));
                    ctx->SetS32(1, 1077936128);
                    ctx->SetFpuBits(5, ctx->GetU32(1));
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + 136));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                    // Here the first segment ends at offsets 100, 104, 108 instead of 112 to 120,
                    // while the start stays at 88, 92, 96; the result again goes to offsets 20 to
                    // 31.
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 88)));
                    ctx->SetS32(2, (int)(ctx->GetS32(18) + 148));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 100)));
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[8]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetFpuBits(4));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetFpuBits(3));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
                    ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(3));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(6));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(18) + 27u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(18) + 20u);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 28), ctx->GetU32(10));
                    // The second segment runs from offsets 136 to 144 toward 148 to 156 instead of
                    // 124 to 132, and its result goes to offsets 32 to 43.
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 136)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 148)));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetFpuBits(3));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetFpuBits(1));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(2));
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(5));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 32u);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 40), ctx->GetU32(7));
                    // The capped progress is re-read; at 1.0 or more the blend counts as finished.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44)));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
                    bool notFinished = !ctx->Cop1Condition;
                    // Register 16 is restored on both outcomes, but only the unfinished case
                    // clears reloadSaved, so on completion the tail reads the same saved value
                    // again.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                    if (notFinished)
                    {
                        reloadSaved = false;
                    }
                    else
                    {
                        // At completion s is 1, so the points at offsets 20 and 32 equal the end
                        // points; copying them to offsets 88 to 99 and 136 to 147 makes them the
                        // start points of a later blend.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(18) + 27u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(18) + 20u);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(18) + 95u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(18) + 88u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 96), ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 32u);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 143u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 136u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 144), ctx->GetU32(6));
                    }
                }
            }

            // Reached when the countdown is still running, when the zero-result path finds a zero
            // word, or when the progress path completes.
            if (reloadSaved)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            }

            // Restores the remaining saved registers from their entry offsets; the return address
            // must be reloaded because the calls above overwrote register 31.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            // Releases the 144-byte frame, then passes the restored return address to the
            // dispatcher's return hook.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
