/*
 * Advances a float counter kept in the object passed in register 4 and turns it into a value that
 * swings between two table entries over an 800-step cycle. The work runs only when a global word
 * is zero. The value and a companion scale go through three calls that fill a work area on the
 * stack. Two calls through a function table reached from the object in register 5 follow, then a
 * final call with the pointer at offset 1512 of the first object. Registers 29 and 31 serve as
 * stack pointer and return address, and callees take arguments in registers 4 to 6.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers 4, 5 and 6 and are kept in 18, 19 and 20 across the whole
        /// body. Registers 16-20, 31 and float registers 20-21 are saved in the frame and restored
        /// before returning, so callers see them unchanged.
        /// </summary>
        public static unsafe void sub_00337028(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the method returns immediately,
            // before any frame is allocated, so nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(3371048u, ctx, ram)) return;
            // Allocates a 480-byte frame; the same amount is added back just before returning, and
            // every stack offset used below (0 to 472) lies inside it.
            ctx->SetS32(29, ctx->GetS32(29) + -480);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(19));
            // Adding register 0, which the code treats as zero, is a plain register copy.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            // This global word gates the whole body: if it is nonzero, c0 is true and control goes
            // straight to the restore sequence.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20660u));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 472u, ctx->GetFpuBits(21));
            bool c0 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetFpuBits(20));
            if (!c0)
            {
                ctx->SetS32(3, 4849664);
                // The float at offset 1516 of the first argument is a counter; it is advanced by
                // the global step read next and written back before the branch on register 7.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1516u));
                // The uint offset wraps around, so this reads the float 572 bytes below the
                // address in register 3.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));
                ctx->SetS32(2, 5373952);
                ctx->SetS32(3, ctx->GetS32(2) + 21344);
                // Three consecutive floats from this global become a default vector at sp+0..8.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21344u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(6, ctx->GetS32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
                // Register 7 is the caller's fourth argument; when it is zero, the counter is
                // reset and the default vector is replaced.
                bool c1 = !(ctx->GetU64(7) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1516u, ctx->GetFpuBits(0));
                if (!c1)
                {
                    // Builds a vector at sp+16: zero first, then the same constant in the next two
                    // words; zero is also stored into the counter.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1516u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
                    // The unaligned left/right pair moves 8 bytes from sp+16 through register 2 to
                    // sp+0, and the word at sp+24 follows separately, copying the 12-byte vector.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                }
                // Scales the counter by a float constant and truncates it to an int in register 2
                // for the modulo below.
                ctx->SetS32(1, 1148846080);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(4, 800);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1516u));
                // Break is raised only when the divisor register is zero; here it holds 800.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                int d0 = ctx->GetS32(2);
                int d1 = ctx->GetS32(4);
                // Division follows signed 32-bit rules. A zero divisor leaves LO at 1 or -1 and HI
                // at the dividend. int.MinValue / -1 gives LO as int.MinValue sign-extended and HI
                // 0. Otherwise C# truncating / and % supply quotient and remainder.
                if (d1 == 0)
                {
                    ctx->LO = (ulong)(d0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)d0;
                }
                else if (d0 == int.MinValue && d1 == -1)
                {
                    ctx->LO = 18446744071562067968UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(d0 / d1);
                    ctx->HI = (ulong)(d0 % d1);
                }
                // Only the remainder is used, so phase = ticks % 800; a negative tick count gives
                // a negative phase, which counts as the first half.
                ctx->SetU64(5, ctx->HI);
                // Registers 9 and 8 choose the start and end table entries. For a phase up to 400
                // they stay 0 and 1; above 400 they swap to 1 and 0. Example: ticks 1234 gives
                // phase 434, which is not below 401, so 9=1 and 8=0.
                ctx->SetU64(3, ((ctx->GetS64(5) < 401L) ? 1UL : 0UL));
                bool c2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(8, 1);
                if (!c2)
                {
                    ctx->SetS32(9, 1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // The phase is reduced again modulo 400 to get the position inside the current
                // half; 434 gives 34, and exactly 400 gives 0 with the first-half selection.
                ctx->SetS32(2, 400);
                // Float constants are built from integer bit patterns: an upper half, then an OR
                // of the lower 16 bits, moved unchanged into a float register.
                ctx->SetS32(1, 981663744);
                ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
                ctx->SetFpuBits(6, ctx->GetU32(1));
                int d2 = ctx->GetS32(5);
                int d3 = ctx->GetS32(2);
                if (d3 == 0)
                {
                    ctx->LO = (ulong)(d2 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)d2;
                }
                else if (d2 == int.MinValue && d3 == -1)
                {
                    ctx->LO = 18446744071562067968UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(d2 / d3);
                    ctx->HI = (ulong)(d2 % d3);
                }
                ctx->SetS32(1, 1075838976);
                ctx->SetFpuBits(5, ctx->GetU32(1));
                ctx->SetS32(1, -1073741824);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(1, 1077936128);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                // Indexes are scaled by 4 to address words in the two-float table copied to sp+16,
                // which overwrites the vector built there earlier.
                ctx->SetS32(2, (int)ctx->GetU32(9) << 2);
                // Register 7 now takes the pointer at offset 1512 of the first argument; its word
                // at +24 decides below whether a scale is applied.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1512u));
                ctx->SetS32(3, (int)ctx->GetU32(8) << 2);
                ctx->SetS32(4, 5111808);
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                ctx->SetS32(11, ctx->GetS32(4) + -27208);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
                // F2-F4 is the distance from the start entry to the end entry.
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->SetU64(5, ctx->HI);
                ctx->SetFpuBits(0, ctx->GetU32(5));
                // The remainder becomes a float and is multiplied by two constants to give t. F1
                // then becomes (c·t + d)·t², using the constants loaded into F1 and F3, times the
                // distance. F20 = start + F1, a cubic blend from one entry toward the other.
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                // When the word at +24 of the object in register 7 is nonzero, the blended value
                // is multiplied by the float at +152, and F21 takes that float instead of the
                // constant set just above.
                bool c3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->F[20] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                if (!c3)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 152u));
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                    ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                }
                // Each call below first sets register 31 to the address execution resumes at.
                // Register 16 keeps the work area at sp+32 as the first argument for all three
                // calls.
                ctx->SetS32(16, ctx->GetS32(29) + 32);
                ctx->SetU64(31, 3371488UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                global::Castaway.Generated.RecompiledFunctions.sub_003DB680(ctx, ram);
                // The second argument is a three-float vector at sp+96 holding (F20, F20, F21).
                ctx->SetS32(17, ctx->GetS32(29) + 96);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(21));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
                ctx->SetU64(31, 3371516UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                global::Castaway.Generated.RecompiledFunctions.sub_003DB740(ctx, ram);
                // For the third call, the vector at sp+96 is refilled from the three floats at the
                // third argument, with the last one raised by a float constant.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                ctx->SetU64(31, 3371568UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(1));
                global::Castaway.Generated.RecompiledFunctions.sub_003DBDE0(ctx, ram);
                // Reads a signed 16-bit value and a function address from offsets 240 and 244 of
                // the pointer at +96 of the second argument. The 16-bit value is added to that
                // argument to form the first parameter; sp+32 is the second and 1 the third.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244u));
                uint f0 = ctx->GetU32(2);
                ctx->SetU64(31, 3371596UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(f0, ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 224);
                // sp+112 stays in register 5 as the block passed to the second indirect call; the
                // words cleared below and at sp+352..356 lie above it.
                ctx->SetS32(5, ctx->GetS32(29) + 112);
                ctx->SetS32(3, -1);
                ctx->SetS32(2, 3);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                while (true)
                {
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        break;
                    }
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                }
                // Clears the words at +12 and +28 of four 32-byte steps from sp+224, eight words
                // in all (sp+236 to sp+348 in steps of 16). Register 3 counts from 3 down to -1,
                // ending after four passes.
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(3, 3);
                ctx->SetS32(4, -1);
                bool c4;
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
                    c4 = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(2, ctx->GetS32(2) + 32);
                } while (c4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 356u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
                // Copies the 12-byte vector at sp+0 to sp+112 with the same unaligned 8-byte move
                // plus a word.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 119u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 112u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(4));
                // The second indirect call uses the entry at offsets 368 and 372 of the same
                // table, again adding the 16-bit value to the second argument, and passes sp+112
                // in register 5.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
                uint f1 = ctx->GetU32(3);
                ctx->SetU64(31, 3371732UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(f1, ctx, ram);
                // The final call passes the pointer at offset 1512 of the first argument and the
                // second argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1512u));
                ctx->SetU64(31, 3371744UL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                global::Castaway.Generated.RecompiledFunctions.sub_00453E38(ctx, ram);
            }
            // Restores the saved registers from the same frame offsets used on entry; this runs on
            // both paths, including the skip taken when the gate word was nonzero.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 472u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 464u));
            // Pops the frame and returns through the dispatcher with the return address restored
            // from the frame.
            ctx->SetS32(29, ctx->GetS32(29) + 480);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
