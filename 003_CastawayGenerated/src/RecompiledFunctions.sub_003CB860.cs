/*
 * Blends two records of four floats (16 bytes each) into a destination record. Pointers to the
 * destination, the first source and the second source arrive in a0, a1 and a2, and the blend
 * factor arrives in f12. A factor equal to zero copies the first source, and a factor equal to the
 * constant placed in f21 copies the second. Otherwise the dot product of the two sources picks a
 * path. At or above a fixed threshold, a scaled difference is added to the first source and then
 * divided by its length; below it, sub_0035D8E0 and sub_0035D7F0 supply weights for a weighted
 * sum. The result is staged on the stack, copied out, and v0 returns the destination pointer.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // PS2 R5900 functions lifted to C# code.
    // Function: sub_003CB860 (Address: 0x3CB860)
    public static unsafe void sub_003CB860(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including the frame setup,
        // so nothing below may run and the stack pointer stays untouched.
        if (RuntimeDispatcher.CheckEntry(0x3CB860, ctx, ram)) return;
        // Opens a 144-byte frame. sp+0..47 is scratch for three four-float temporaries, sp+48
        // holds ra, sp+64/80/96 hold s2/s1/s0 as 128-bit values, and sp+112/120/128 hold
        // f20/f21/f22. All of these are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));  // f20
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(22));  // f22
        // Register 0 reads as zero, so f20 holds the all-zero bit pattern. That value is the zero
        // the factor is compared against at the start, and the length is compared against it
        // later.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // The factor is kept in f22 because f12 is reused as the argument register for the calls
        // below, and f22 is one of the registers this function saves and restores.
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));  // f12
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // The equality test is computed early, interleaved with the register saves. The branch at
        // the block below reads it only after s1 has also been set.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[20]);  // c.eq.s
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Adding register 0 is a plain move: s0 keeps the first source pointer. Lines below do the
        // same to keep the destination in s2 and the second source in s1, and these pointers must
        // outlive the calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(21));  // f21
        {
            var cond = !ctx->Cop1Condition; // !fc
            // s1 is set on both arms, before the branch is taken, because it sits between the test
            // and the branch.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            if (!cond) {
                // Each LoadDoubleLeft/LoadDoubleRight pair at offsets +7/+0 assembles one 64-bit
                // value without needing 8-byte alignment. Two pairs move all 16 bytes through r2
                // and r3, and the Store pairs write them to the destination the same way.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8);
            } else {
                // The integer bit pattern is moved unchanged into f21. It serves as the second
                // factor to match here, and later as the numerator of the divisions and the
                // minuend of the factor subtraction.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(21, ctx->GetU32(1));  // f21
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[21]);  // c.eq.s
                if (ctx->Cop1Condition) {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8);
                } else {
                    // Computes the four-term dot product of the two sources into f12, with the
                    // loads interleaved among the multiplies. For example, sources (1,0,0,0) and
                    // (0,1,0,0) give 0, and identical unit-length records give 1.
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // f10
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // f7
                    ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // f11
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // f8
                    ctx->F[0] = Ps2Float.Mul(ctx->F[10], ctx->F[7]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // f9
                    ctx->F[1] = Ps2Float.Mul(ctx->F[11], ctx->F[8]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));  // f5
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // f6
                    ctx->F[3] = Ps2Float.Mul(ctx->F[9], ctx->F[5]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));  // f4
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // The threshold is built in two halves. SetS32 puts 1065287680 (0x3F7F0000) in
                    // the upper half, and OR with 48759 (0xBE77) fills the low 16 bits, giving the
                    // bit pattern 0x3F7FBE77 in f2.
                    ctx->SetS32(1, 1065287680);
                    ctx->SetU64(1, ctx->GetU64(1) | 48759);
                    ctx->SetFpuBits(2, ctx->GetU32(1));  // f2
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // The test is true when the threshold is less than or equal to the dot
                    // product. That case takes the difference path; a smaller dot product takes
                    // the weighted path below.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[12]);  // c.le.s
                    var linear = ctx->Cop1Condition;
                    // a0 is pointed at sp+16 before the branch. The difference path passes it as
                    // the output area to sub_003DB130 and then reads sp+16..28 back.
                    ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                    if (linear) {
                        // Stores the component-wise difference second minus first at sp+32..44, in
                        // order 0,1,2,3. a1 points there, and f12 is reloaded with the factor for
                        // the call.
                        ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
                        ctx->F[3] = Ps2Float.Sub(ctx->F[7], ctx->F[10]);
                        ctx->SetS32(5, ctx->GetS32(29) + 0x20);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[5], ctx->F[9]);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(22));  // f12
                        ctx->F[2] = Ps2Float.Sub(ctx->F[8], ctx->F[11]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(0));  // f0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(3));  // f3
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(1));  // f1
                        // ra is set to the address following the call, so the callee's return
                        // through the dispatcher continues at the right place. Every call in this
                        // function is prepared the same way.
                        ctx->SetU64(31, 0x3CB980ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(2));  // f2
                        sub_003DB130(ctx, ram);
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // f5
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // f0
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // f1
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // f2
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // f3
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // f6
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));  // f7
                        // Adds the first source to the four values sub_003DB130 left at sp+16..28.
                        // The sums go to sp+0..12 and are then copied to the destination.
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));  // f4
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));  // f0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));  // f1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));  // f2
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(5));  // f5
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8);
                        // The copy just written is read back as f5, f6, f7 and f4 for components 0
                        // to 3. Their squares are summed and the square root is taken, giving the
                        // record's length.
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // f5
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));  // f6
                        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));  // f7
                        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));  // f4
                        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        // A length equal to f20's zero avoids the division below. Instead,
                        // sub_003DB108 is called with a0 set to the destination.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);  // c.eq.s
                        if (ctx->Cop1Condition) {
                            ctx->SetU64(31, 0x3CBA30ul);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_003DB108(ctx, ram);
                        } else {
                            // Every component is multiplied by f21 divided by the length, and each
                            // is written back to its own slot: f4 goes to +12, f5 to +0, f6 to +4
                            // and f7 to +8.
                            ctx->F[0] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetFpuBits(1));  // f1
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(2));  // f2
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(3));  // f3
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetFpuBits(0));  // f0
                        }
                    } else {
                        ctx->SetU64(31, 0x3CBA70ul);
                        // f12 still holds the dot product here, so it is the argument. The result
                        // in f0 replaces f20's zero; the saved value of f20 is restored on exit.
                        sub_0035D8E0(ctx, ram);
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));  // f0
                        ctx->SetU64(31, 0x3CBA7Cul);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));  // f20
                        // f12 carries the sub_0035D8E0 result into sub_0035D7F0. The f0 returned
                        // here becomes the divisor of f21 two lines below.
                        sub_0035D7F0(ctx, ram);
                        // The original f21 must be read for f21 minus the factor before the next
                        // line overwrites f21 with its own reciprocal-style quotient. The division
                        // also has to happen before the next call, which returns in f0.
                        ctx->F[12] = Ps2Float.Sub(ctx->F[21], ctx->F[22]);
                        ctx->F[21] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
                        ctx->SetU64(31, 0x3CBA94ul);
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                        sub_0035D7F0(ctx, ram);
                        // The first weight is the call result times the f21 quotient. It scales
                        // all four first-source components into sp+16..28, and meanwhile f12 is
                        // set to the factor times f20 for the third call.
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // f2
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // f3
                        ctx->F[12] = Ps2Float.Mul(ctx->F[22], ctx->F[20]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // f1
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // f4
                        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(2));  // f2
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3));  // f3
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));  // f1
                        ctx->SetU64(31, 0x3CBAD0ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(0));  // f0
                        sub_0035D7F0(ctx, ram);
                        // The second weight is produced the same way and scales the second source.
                        // Each scaled component is added to the matching value at sp+16..28 to
                        // form the result at sp+0..12. The scaled values are also left at
                        // sp+32..44.
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));  // f7
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // f3
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // f5
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));  // f2
                        ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // f6
                        ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // f4
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));  // f1
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));  // f2
                        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(3));  // f3
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(5));  // f5
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(6));  // f6
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(4));  // f4
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));  // f1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(2));  // f2
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));  // f0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(7));  // f7
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8);
                    }
                }
            }
        }

        // v0 returns the destination pointer on every path, including the direct copies.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Restores s0 to s2, ra and f20 to f22 from the slots filled at entry. The stack pointer
        // is then released last so the reads still see the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));  // f22
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));  // f21
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));  // f20
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
