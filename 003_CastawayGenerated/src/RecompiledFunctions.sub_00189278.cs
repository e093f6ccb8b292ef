/*
 * Reads two three-float points through the pointers passed in r5 and r6, plus a fourth float after
 * the r6 point, and writes three 64-byte blocks into a region addressed from r4. It forms the
 * vector from the r5 point to the r6 point and scales it by a constant over its length when that
 * length is nonzero. It then builds a second vector from it and a third as their cross product,
 * scaled the same way. Working vectors live in a 384-byte stack frame that also saves the
 * callee-saved vector, FPU and return registers, and the helper calls get pointers into that
 * frame, so each write must land before the call that reads it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00189278(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry, the function returns before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x00189278u, ctx, ram)) return;
            // The frame is 384 bytes: locals use sp+0 to sp+223, r31 is at 224, vector registers
            // 16-22 are at 240-336 and FPU registers 20-22 at 352-368; a new local placed at 224
            // or above would overwrite a saved register.
            ctx->SetS32(29, ctx->GetS32(29) + -384);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
            // Adding register 0, the MIPS zero register, copies the value, so r16 keeps the r6
            // pointer, r17 the r5 pointer and r19 the r4 base across every call below.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(22));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(18));
            // r22 points at the 12-byte vector at sp+16, which later becomes the fourth argument
            // of sub_003DBF90.
            ctx->SetS32(22, ctx->GetS32(29) + 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetFpuBits(20));
            // Computes the r16 point minus the r17 point per component, with the loads interleaved
            // with the subtractions; for example (4,6,1) minus (1,2,1) gives (3,4,0) at sp+16..24.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
            // The unaligned left/right doubleword load and store pair, plus a separate 32-bit
            // word, copies the 12-byte vector from sp+16 to sp+0 without needing 8-byte alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
            // Length is sqrt(x²+y²+z²); the (3,4,0) example gives sqrt(9+16+0) = 5.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // F20 takes register 0's bits and stays as the comparison value for all three length
            // checks; the saved F20 is restored at the end.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
            // When the length equals F20, sp+0 keeps the unscaled difference; both branches then
            // reload F1 with the r17 point's first component, because F1 was overwritten by the
            // length.
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Divides the constant by the length once and multiplies each component by that
            // factor, so with length 5 every component is scaled by the constant/5 before being
            // written back to sp+0..8.
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            // Recomputes the same r16 minus r17 difference from memory into sp+32..40, because the
            // registers holding it were reused.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            // F6 gets a constant built as an upper half with 13107 ORed into its low bits; it
            // scales the result below.
            ctx->SetS32(1, 1072889856);
            ctx->SetU64(1, ctx->GetU64(1) | 13107);
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(3));
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // F2 is the fourth float at r16+12, so the code reads 16 bytes from the r6 pointer.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(22, ctx->GetU32(1));
            // F21 = L × sqrt(F22 − (w/L)²) × F6 / (w + w), where L is the difference length and w
            // the fourth float; both L and w appear as divisors.
            ctx->F[0] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
            ctx->F[21] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
            // r31 receives a fixed link value before each call; the value reloaded from the frame
            // at the end is what OnReturn gets.
            ctx->SetU64(31, 1610764);
            // sub_003DB680 receives sp+48, the start of a 64-byte block at sp+48..111 that the
            // code then patches and copies out.
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            sub_003DB680(ctx, ram);
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Offsets from r19 are built as 131072 ORed with a low half: 131072|32768 = 163840 for
            // r18, 131072|45904 = 176976 for r5 and 131072|45552 = 176624 for r21.
            ctx->SetS32(3, 131072);
            ctx->SetS32(1, -1082130432);
            ctx->SetU64(1, ctx->GetU64(1) | 1);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetU64(3, ctx->GetU64(3) | 32768);
            ctx->SetS32(1, -1073741824);
            ctx->SetU64(1, ctx->GetU64(1) | 1);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(18, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(1, 1266679808);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(5, 131072);
            // Overwrites single floats in the sp+48 block: F21 at 48 and 68, two fixed constants
            // at 88 and 92, a third at 104 and F20 at 108. Each patch comes before the 128-bit
            // read of its quadword.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(21));
            ctx->SetU64(5, ctx->GetU64(5) | 45904);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetFpuBits(0));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(1));
            ctx->SetS32(2, 131072);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
            ctx->SetU64(2, ctx->GetU64(2) | 45552);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(21));
            ctx->SetS32(21, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // Stores three floats at r18+13536..13544: F22 twice and one fixed constant.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 13544u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 13536u, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 13540u, ctx->GetFpuBits(22));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // Copies the patched block as four quadwords: sp+48 to r5+0, sp+64 to r5+16, sp+80 to
            // r5+32 and sp+96 to r5+48.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetVec(6));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, 1610916);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetVec(3));
            // sub_00402EE0 is called with r4 = r19+176624 (set above) and r5 = r19+176976.
            sub_00402EE0(ctx, ram);
            // Reloads y and z of the scaled first vector from sp+4 and sp+8, because the call may
            // have changed the FPU registers.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(20, ctx->GetS32(29) + 32);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[2] = Ps2Float.Neg(ctx->F[0]);
            // Writes (F22, F20, F20) to sp+32..40 and (F20, z, −y) to sp+48..56. The second vector
            // is perpendicular to the first's y and z components.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(22));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(20));
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
            // The length of (0, z, −y) is sqrt(z² + y²); the x component is skipped because it is
            // the F20 value.
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
            // When nonzero, only sp+52 and sp+56 are rescaled by F22/length; both branches reload
            // F2 with z from sp+8 for the cross product.
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            }
            else
            {
            ctx->F[0] = Ps2Float.Div(ctx->F[22], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            }
            // Loads u = sp+0..8 into F0, F3, F2 and v = sp+48..56 into F5, F1, F7.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
            // Forms u × v: x = uy·vz − uz·vy at sp+64, y = uz·vx − ux·vz at sp+68, z = ux·vy −
            // uy·vx at sp+72.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            // Copies the cross product from sp+64 to sp+16 with the same unaligned pair, then
            // measures its length.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
            // The flag is captured before r6 is set from r16, so the move between the compare and
            // the branch does not affect which path runs.
            bool lengthIsZero = ctx->Cop1Condition;
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            if (!lengthIsZero)
            {
                // Scales sp+16..24 by F22/length only when the length is nonzero; otherwise the
                // unscaled cross product stays.
                ctx->F[0] = Ps2Float.Div(ctx->F[22], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            }
            // sub_003DBF90 gets r4 = sp+32, r5 = the r17 point, r6 = the r16 point and r7 = sp+16.
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1611232);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DBF90(ctx, ram);
            // sub_00402DE8 gets r4 = r19+176624 and r5 = sp+32.
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 1611244);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00402DE8(ctx, ram);
            // Stores the address r19 + (131072|46512) = r19+177584 into the word at r18+13856.
            ctx->SetS32(2, 131072);
            ctx->SetS32(1, -1073741824);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(2, ctx->GetU64(2) | 46512);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 13856u, ctx->GetU32(2));
            // F12 and F13 take the same fixed constant and F14 takes F21, alongside r4 = sp+112,
            // r5 = r17, r6 = sp and r7 = sp+16 for sub_00188D70.
            ctx->SetFpuBits(14, ctx->GetFpuBits(21));
            ctx->SetS32(4, ctx->GetS32(29) + 112);
            ctx->SetFpuBits(13, ctx->GetFpuBits(12));
            ctx->SetU64(31, 1611296);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00188D70(ctx, ram);
            ctx->SetS32(4, 131072);
            // Copies sp+160..223 as four quadwords to r19 + (131072|45488) = r19+176560,
            // interleaved with restoring the saved registers from the frame.
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(4, ctx->GetU64(4) | 45488);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetVec(2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(3));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetVec(2));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetVec(3));
            // Releases the 384-byte frame only after every local read is done, then hands the
            // restored r31 to the dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + 384);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
