/*
 * Computes a floating-point distance between two 32-bit integer pairs, one taken from each of two
 * guest objects passed in a0 and a1, working on the guest register file by the MIPS calling
 * convention. For each object it copies eight bytes from offset 0xC4 into the stack frame and
 * walks a chain through sub_00215868 and sub_00253640 to find a record. It then looks up an entry
 * through sub_00255750 and adds 8 to both words of the copied pair when that entry's halfword at
 * 0x12 is not 2. Finally it squares and sums the coordinate differences and, when the sum is
 * positive, refines a square-root estimate in F[0], which is the result. Saved registers and ra
 * are spilled on entry and reloaded before returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00212C08(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this guest address the body is skipped entirely, so
        // nothing below runs and no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x00212C08u, ctx, ram)) return;
        // Opens a 0x70-byte frame (0xFFFFFF90 is minus 0x70); the matching add at the end must use
        // the same size or the caller's stack pointer drifts.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF90u))));
        // Callee-saved s0 to s3 are spilled as full 128-bit values and ra as 64 bits, interleaved
        // with the argument moves; s1 and s3 take a0 and a1, so each object pointer survives the
        // calls below.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x50u))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x30u))), ctx->GetVec(19));
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x60u))), ctx->GetVec(16));
        ctx->SetU64(19, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x40u))), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x20u))), ctx->GetU64(31));
        // The left/right pair at +0xCB and +0xC4 reads the eight bytes at offsets 0xC4..0xCB
        // whatever their alignment, and the store pair writes them to sp+0..7, where they are
        // later read back as two 32-bit words at sp+0 and sp+4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(17) + unchecked((int)0xCBu))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(17) + unchecked((int)0xC4u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x07u))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x00u))));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        // Each pass calls sub_00215868 on cursor+0x84 with 14 and tests the signed halfword at the
        // pointer it returns; the loop ends when that halfword is nonzero or when sub_00253640,
        // given the cursor, returns zero. s2 keeps the last cursor+0x84 for the lookup after the
        // loop.
        while (true)
        {
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + unchecked((int)0x84u))));
            ctx->SetS32(5, unchecked((int)0x0000000Eu));
            // ra is loaded with the guest return address the call would link, since the callee
            // returns through it.
            ctx->SetU64(31, unchecked((ulong)0x00212C70u));
            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
            {
                var __cond_tmp = ctx->GetU64(3) == ctx->GetU64(0);
                // v0 is cleared before the branch so that, when the halfword is nonzero and
                // sub_00253640 is skipped, the break test below sees zero and ends the walk.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                if (__cond_tmp)
                {
                    ctx->SetU64(31, unchecked((ulong)0x00212C84u));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_00253640(ctx, ram);
                }
            }
            if (((ctx->GetU64(2) == ctx->GetU64(0)))) break;
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + unchecked((int)0x84u))));
            ctx->SetU64(31, unchecked((ulong)0x00212C48u));
            ctx->SetS32(5, unchecked((int)0x0000000Eu));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
            // In this second probe a nonzero halfword sets the cursor to zero, while a zero
            // halfword advances the cursor to whatever sub_00253640 returns for it.
            if (!((ctx->GetU64(3) == ctx->GetU64(0))))
            {
                ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            }
            else
            {
                ctx->SetU64(31, unchecked((ulong)0x00212C5Cu));
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                sub_00253640(ctx, ram);
                ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            }
        }
        // A further sub_00215868 call, on the saved s2 with 26, yields a pointer whose signed
        // halfword becomes a1; a0 is the word at object+0xB4, and sub_00255750 is called with
        // both.
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetU64(31, unchecked((ulong)0x00212C98u));
        ctx->SetS32(5, unchecked((int)0x0000001Au));
        sub_00215868(ctx, ram);
        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
        ctx->SetU64(31, unchecked((ulong)0x00212CA4u));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + unchecked((int)0xB4u))))));
        sub_00255750(ctx, ram);
        // A zero result falls back to the object's own word at +0xE8; otherwise the word at +0xE8
        // of the returned pointer is used. Either way v0 then points at the record whose halfword
        // at +0x12 is tested.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + unchecked((int)0xE8u))))));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0xE8u))))));
        }
        ctx->SetS32(4, unchecked((int)0x00000002u));
        ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0x12u))))));
        {
            var __cond_tmp = ctx->GetU64(3) == ctx->GetU64(4);
            // The word at sp+0 is loaded before the branch, so it is read on both paths.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29))))));
            // When the record's halfword is anything but 2, both words of the copied pair get 8
            // added, e.g. (100, 40) becomes (108, 48); when it is 2 the pair stays as copied.
            if (!__cond_tmp)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x4u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)0x8u))));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + unchecked((int)0x8u))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x4u))), ctx->GetU32(3));
            }
        }
        // The same sequence repeats for the second object in s3, copying its eight bytes to
        // sp+0x10..0x17; s1 is reused for the saved cursor+0x84, overwriting the first object
        // pointer.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(19) + unchecked((int)0xCBu))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(19) + unchecked((int)0xC4u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x17u))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x10u))));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
        while (true)
        {
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + unchecked((int)0x84u))));
            ctx->SetS32(5, unchecked((int)0x0000000Eu));
            ctx->SetU64(31, unchecked((ulong)0x00212D20u));
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
            {
                var __cond_tmp = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                if (__cond_tmp)
                {
                    ctx->SetU64(31, unchecked((ulong)0x00212D34u));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_00253640(ctx, ram);
                }
            }
            if (((ctx->GetU64(2) == ctx->GetU64(0)))) break;
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + unchecked((int)0x84u))));
            ctx->SetU64(31, unchecked((ulong)0x00212CF8u));
            ctx->SetS32(5, unchecked((int)0x0000000Eu));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
            if (!((ctx->GetU64(3) == ctx->GetU64(0))))
            {
                ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            }
            else
            {
                ctx->SetU64(31, unchecked((ulong)0x00212D0Cu));
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                sub_00253640(ctx, ram);
                ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            }
        }
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetU64(31, unchecked((ulong)0x00212D48u));
        ctx->SetS32(5, unchecked((int)0x0000001Au));
        sub_00215868(ctx, ram);
        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
        ctx->SetU64(31, unchecked((ulong)0x00212D54u));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + unchecked((int)0xB4u))))));
        sub_00255750(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + unchecked((int)0xE8u))))));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0xE8u))))));
        }
        ctx->SetS32(4, unchecked((int)0x00000002u));
        ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0x12u))))));
        {
            // Applies the same not-2 rule to the second pair at sp+0x10 and sp+0x14.
            var __cond_tmp = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x10u))))));
            if (!__cond_tmp)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x14u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)0x8u))));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + unchecked((int)0x8u))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x10u))), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x14u))), ctx->GetU32(3));
            }
        }
        // The first pair (x1, y1) sits at sp+0 and sp+4 and the second (x2, y2) at sp+0x10 and
        // sp+0x14, all read as signed words.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29))))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x10u))))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x4u))))));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x14u))))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(4))));
        {
            // The full 64-bit product goes to LO and HI as a mult would leave it, but v0 keeps
            // only the low 32 bits, so a difference beyond about 46340 in magnitude wraps.
            long __mult_tmp = unchecked((long)ctx->GetS32(2) * (long)ctx->GetS32(2));
            ctx->LO = unchecked((ulong)(unchecked((int)__mult_tmp)));
            ctx->HI = unchecked((ulong)(unchecked((int)(__mult_tmp >> 32))));
        }
        ctx->SetS32(2, unchecked((int)unchecked((ctx->GetS32(2) * ctx->GetS32(2)))));
        // F[0] takes the bits of register 0, that is 0.0f, serving both as the comparison
        // threshold and as the result when the refinement is skipped.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) - ctx->GetS32(5))));
        {
            long __mult_tmp = unchecked((long)ctx->GetS32(3) * (long)ctx->GetS32(3));
            ctx->LO = unchecked((ulong)(unchecked((int)__mult_tmp)));
            ctx->HI = unchecked((ulong)(unchecked((int)(__mult_tmp >> 32))));
        }
        ctx->SetS32(3, unchecked((int)unchecked((ctx->GetS32(3) * ctx->GetS32(3)))));
        // v0 now holds dx² + dy²; for example pairs (10, 20) and (13, 24) give 9 + 16 = 25.
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
        ctx->SetFpuBits(4, ctx->GetU32(2));
        (ctx->F[4]) = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(4)));
        // A sum that is zero, or negative after wrapping, leaves F[0] at 0.0 and skips the
        // refinement.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]);
        {
            var __cond_tmp = ctx->Cop1Condition;
            // s0 is restored ahead of the branch so it is reloaded on both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x60u)))));
            if (!__cond_tmp)
            {
                // The lui/ori pair assembles a single-precision constant c; 0x3F800000 and
                // 0x3F000000 are the IEEE bit patterns of 1.0 and 0.5.
                ctx->SetS32(1, unchecked((int)0x3D4C0000u));
                ctx->SetU64(1, unchecked((ulong)(unchecked((ulong)(ctx->GetU64(1) | unchecked((ulong)0xCCCDul))))));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, unchecked((int)0x3F800000u));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                (ctx->F[0]) = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                // The starting guess is S*c + 1.0 for the squared distance S in F[4]; two steps of
                // x = (x + S/x) * 0.5 follow, Heron's update, so F[0] moves toward the square root
                // of S, e.g. toward 5 for S = 25.
                ctx->SetS32(1, unchecked((int)0x3F000000u));
                ctx->SetFpuBits(3, ctx->GetU32(1));
                (ctx->F[0]) = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                (ctx->F[1]) = Ps2Float.Div(ctx->F[4], ctx->F[0]);
                (ctx->F[0]) = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                (ctx->F[0]) = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                (ctx->F[1]) = Ps2Float.Div(ctx->F[4], ctx->F[0]);
                (ctx->F[0]) = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                (ctx->F[0]) = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            }
        }
        // The remaining saved registers and ra are reloaded from the offsets they were spilled to,
        // the frame is popped, and control returns to the guest address in ra with the result left
        // in F[0].
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x50u)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x40u)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x30u)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0x20u)))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0x70u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
