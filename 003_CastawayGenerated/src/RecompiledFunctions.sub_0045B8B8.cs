/*
 * Computes five unit normals from points reached through its second and third arguments. For each
 * normal it builds a seven-float plane record in the stack frame: the normal, the negated dot
 * product of the normal with a point, and that point negated. Each record goes to sub_003F5640
 * together with a slot in the first argument's block; the slots are r18+16, +144, +48, +80 and
 * +112, in call order. Intermediate vectors stay in the 336-byte frame because each call may
 * change the temporary and FPU registers, while the arguments stay in r16–r19 and the zero stays
 * in f20. Afterwards two averaged floats go to r18+176, and sub_0045BEF8 is called with r18.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the MIPS numbering kept in CpuContext: r4–r6 carry the three arguments, r29
    /// is the stack pointer, r31 the return address, and r0 reads as zero. Guest memory is reached
    /// only through ram via Ps2Memory, so every pointer below is a guest address, not a host one.
    /// </summary>
    public static unsafe void sub_0045B8B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped: no frame is opened, no register
        // is saved and no memory is written.
        if (RuntimeDispatcher.CheckEntry(0x0045b8b8u, ctx, ram)) {
            return;
        }
        // Opens a 336-byte frame. Layout: +0 u = Q−P, +16 v = R−P, +32 n1, +48…+232 later normals
        // and the five records, +240 r31, +256/+272/+288/+304 r19/r18/r17/r16, +320 f20. The
        // epilogue undoes this with the same offsets and adds 336 back.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        // r16 = second argument (the point P), r18 = first argument (the output block), r17 =
        // third argument (a float array). Adding r0 copies the full 64-bit value; these registers
        // are saved first because they are overwritten here.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU64(31));
        // r19 points at the second point Q, three floats (twelve bytes) into r17. R lies at r17+24
        // and S at r17+36.
        ctx->SetS32(19, ctx->GetS32(17) + 12);
        // The bits of f20 are saved because f20 is set to zero below and used as the compare value
        // in all five length tests.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(20));
        // The left/right unaligned double load pair builds P's first eight bytes in r2 whatever
        // P's alignment. The word at +8 follows, so twelve bytes of P are copied to r18+200…+211.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 207u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 200u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 208u, ctx->GetU32(3));
        // r2 = r17+24 is the address of R; its y and z components are read through it below.
        ctx->SetS32(2, ctx->GetS32(17) + 24);
        // Loads P into f0, f7 and f6 and Q into f3, f5 and f4. u = Q−P is written to r29+0…+8 and
        // v = R−P to r29+16…+24, so the cross products after each call can reread them.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[7]);
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        // Cross product n1 = u × v: x = uy·vz − uz·vy (f5), y = uz·vx − ux·vz (f8), z = ux·vy −
        // uy·vx (f3). They are stored at r29+32, +36 and +40. Example: u = (1,0,0) and v = (0,1,0)
        // give (0,0,1).
        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->F[9] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[2]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[4]);
        // Squares the three components and sums them, so the Sqrt in f1 is the length |n1|.
        ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(8));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[9]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(5));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // f20 = 0.0, taken from r0. It is not reloaded after the calls below, so the later tests
        // rely on it still holding zero.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // Exact equality: only a length of exactly zero skips normalization, and then the
        // components stay in the frame as computed. Both branches end by loading P.x into f3 for
        // the record that follows.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
        if (ctx->Cop1Condition) {
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        } else {
            // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0, so f0 becomes 1/|n1|
            // and each component is multiplied by it. Example: n1 = (0,0,2) has length 2, so f0 =
            // 0.5 and (0,0,1) is stored back.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // r4 = r18+16 is the destination slot passed to sub_003F5640, and r5 = r29+48 is the
        // address of the record built next.
        ctx->SetS32(4, ctx->GetS32(18) + 16);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        // Builds the first record at r29+48: normal at +48…+56, d = −(P·n1) at +60, and −P at
        // +64…+72. Example: n1 = (0,0,1) and P = (3,4,5) give d = −5.
        ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // r31 receives the guest return address for this call. It is overwritten again before
        // every later call and restored from r29+240 at the end.
        ctx->SetU64(31, 4569668ul);
        // d is written last, but before the call, so the record is complete when sub_003F5640
        // reads it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(0));
        sub_003F5640(ctx, ram);
        // All inputs are reread from the frame. n2 = n1 × v: x = n1y·vz − n1z·vy, y = n1z·vx −
        // n1x·vz, z = n1x·vy − n1y·vx. It overwrites r29+48…+56, the first record's normal, which
        // the call has already consumed.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(7));
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // Same zero-length test as for n1, still comparing against f20. A nonzero n2 is scaled to
        // unit length in place at r29+48…+56.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
        if (ctx->Cop1Condition) {
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        } else {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Second record at r29+80 for slot r18+144. It again goes through P: normal at +80…+88, d
        // at +92, −P at +96…+104.
        ctx->SetS32(4, ctx->GetS32(18) + 144);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 4569924ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetFpuBits(0));
        sub_003F5640(ctx, ram);
        // S is read through r2 = r17+36, and w = S−P is written over r29+80…+88 once the second
        // record has been passed on. n3 = n2 × w: x = n2y·wz − n2z·wy, y = n2z·wx − n2x·wz, z =
        // n2x·wy − n2y·wx, at r29+112…+120.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, ctx->GetS32(17) + 36);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[3]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
        ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(4));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(5));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[6]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(7));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[8]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // Zero-length test for n3. Otherwise it is scaled by 1/|n3| and rewritten at r29+112…+120.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
        if (ctx->Cop1Condition) {
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        } else {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Third record at r29+128 for slot r18+48, through P, with d at +140 and −P at +144…+152.
        ctx->SetS32(4, ctx->GetS32(18) + 48);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, ctx->GetS32(29) + 128);
        ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 4570220ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetFpuBits(0));
        sub_003F5640(ctx, ram);
        // e = u − v, which equals Q − R, is written over r29+128…+136. n4 = n1 × e: x = n1y·ez −
        // n1z·ey, y = n1z·ex − n1x·ez, z = n1x·ey − n1y·ex, at r29+160…+168.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(5));
        ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(0));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(1));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[6]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(7));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[8]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(4));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
        if (ctx->Cop1Condition) {
            // In this test both branches load Q.y rather than P.x, because the fourth record goes
            // through Q.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        } else {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        }
        // Fourth record at r29+176 for slot r18+80 uses Q instead of P: d = −(Q·n4) at +188 and −Q
        // at +192…+200.
        ctx->SetS32(4, ctx->GetS32(18) + 80);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(5, ctx->GetS32(29) + 176);
        ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(5));
        ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->SetU64(31, 4570512ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 188u, ctx->GetFpuBits(0));
        sub_003F5640(ctx, ram);
        // n5 = u × n1: x = uy·n1z − uz·n1y, y = uz·n1x − ux·n1z, z = ux·n1y − uy·n1x, written over
        // r29+176…+184 after the fourth call. Example: u = (1,0,0) and n1 = (0,0,1) give (0,−1,0).
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(7));
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // Last zero-length test. Both branches load P.x into f4, because the fifth record goes
        // through P again.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
        if (ctx->Cop1Condition) {
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        } else {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Fifth record at r29+208 for slot r18+112: normal at +208…+216, d = −(P·n5) at +220, −P
        // at +224…+232.
        ctx->SetS32(4, ctx->GetS32(18) + 112);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, ctx->GetS32(29) + 208);
        ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(5));
        ctx->F[8] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[8]);
        ctx->SetU64(31, 4570768ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetFpuBits(0));
        sub_003F5640(ctx, ram);
        // 1056964608 is the IEEE-754 single-precision bit pattern of 0.5, used to halve the sums
        // in the loop.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // r2 walks from Q (r19), r6 from r17+0, and r3 writes from r18+176; each pointer advances
        // four bytes per pass.
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(18) + 176);
        // r4 starts at 1 and is decremented before the test on its 64-bit value, so the body runs
        // exactly twice (r4 = 0, then −1). Result: r18+176 = (r17[0]+Q.x)·0.5 and r18+180 =
        // (r17[4]+Q.y)·0.5. Example: 2.0 and 4.0 give 3.0.
        ctx->SetS32(4, 1);
        do {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, ctx->GetS32(4) + -1);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while (ctx->GetS64(4) >= 0L);
        ctx->SetU64(31, 4570840ul);
        // r4 = r18 is the only argument set here for sub_0045BEF8.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0045BEF8(ctx, ram);
        // Restores r16–r19, r31 and f20 from the offsets used on entry. The add of 336 then
        // releases the frame opened at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        // Return goes through RuntimeDispatcher.OnReturn with the restored r31, the guest address
        // this function was called from.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
