using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using m128 = System.Runtime.Intrinsics.Vector128<float>;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tests the point at r5 against four edges of a vertex list at r4 and returns 1 in r2 only if
    /// the point lies strictly on the negative side of every edge normal. Otherwise it returns 0.
    /// </summary>
    public static void sub_0045E054(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0045E054, ctx, ram))
        {
            return;
        }

        // 0045e054: daddiu $r29, $r29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        // 0045e058: or $r7, $r6, $r0
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        // 0045e05c: or $r3, $r0, $r0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // The loop can end in two ways: found means an edge rejected the point, and e means the
        // counter test asked for another pass.
        bool e;
        bool found = false;
        // Each pass handles one edge: r6 is its start vertex and r7 its end vertex. Vertices are
        // 12 bytes apart (x, y, z floats), and r3 counts the passes from 1 to 4.
        do
        {
        // 0045e060: addiu $r2, $r3, 1
        ctx->SetS32(2, ctx->GetS32(3) + 1);
        // 0045e078: or $r3, $r2, $r0
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // 0045e07c: andi $r2, $r2, 3
        ctx->SetU64(2, ctx->GetU64(2) & 3UL);
        // 0045e080: beq $r2, $r0, 48
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0045e074: daddiu $r7, $r7, 12
        ctx->SetS32(7, ctx->GetS32(7) + 12);
        // On the fourth pass r3 is 4 and 4 & 3 is 0, so r7 goes back to the first vertex at r4 and
        // closes the outline. On earlier passes r7 is r6 + 12.
        if (!b)
        {
        // 0045e084: or $r7, $r4, $r0
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // 0045e064: lwc1 $f0, 0($r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        // 0045e06c: lwc1 $f2, 0($r7)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
        // 0045e070: lwc1 $f1, 4($r6)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        // 0045e088: sub.s $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        // 0045e08c: lwc1 $f4, 4($r7)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        // 0045e090: lwc1 $f0, 8($r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        // 0045e094: lwc1 $f3, 8($r7)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        // 0045e098: sub.s $f4, $f4, $f1
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
        // 0045e09c: neg.s $f5, $f2
        ctx->F[5] = Ps2Float.Neg(ctx->F[2]);
        // 0045e0ac: sw $r0, 24($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        // 0045e0a0: sub.s $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        // 0045e0a4: swc1 $f2, 0($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        // 0045e0a8: mul.s $f1, $f4, $f4
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // Slot 24 was just written as zero bits, so f7 holds 0.0f. It is both the zero-length test
        // value and the threshold for the side test.
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        // 0045e0b0: mul.s $f0, $f5, $f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // 0045e0b4: swc1 $f4, 4($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(4));
        // 0045e0b8: swc1 $f3, 8($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        // 0045e0bc: swc1 $f4, 16($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(4));
        // 0045e0c0: add.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // 0045e0c4: swc1 $f5, 20($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(5));
        // 0045e0c8: sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // 0045e0cc: c.eq.s $f1, $f7
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[7]);
        // 0045e0f0: bc1tl 192
        if (ctx->Cop1Condition)
        {
        // 0045e0f4: lwc1 $f0, 0($r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        }
        else
        {
        // The normal (dy, -dx) is scaled by f8 over its length, and f8 is whatever the caller left
        // there. A positive f8 only rescales every dot product, so it never changes the result.
        // When the length is 0 this step is skipped, the normal stays (0, 0) and the dot is 0.
        ctx->F[0] = Ps2Float.Div(ctx->F[8], ctx->F[1]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        // Slots 16 and 20 now hold the scaled normal, and slot 24 keeps its z at 0. The side test
        // therefore uses only x and y.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        // 0045e0f4: lwc1 $f0, 0($r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        }
        // 0045e14c: lwc1 $f1, 4($r6)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        // 0045e1f0: lwc1 $f6, 4($r5)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // 0045e1f4: lwc1 $f5, 0($r5)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        // 0045e1f8: sub.s $f6, $f6, $f1
        ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[1]);
        // 0045e1fc: lwc1 $f4, 8($r5)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        // 0045e200: sub.s $f5, $f5, $f0
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
        // 0045e204: lwc1 $f2, 8($r6)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        // 0045e208: lwc1 $f0, 16($r29)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        // 0045e20c: lwc1 $f3, 20($r29)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        // 0045e210: sub.s $f4, $f4, $f2
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
        // 0045e214: mul.s $f0, $f0, $f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        // 0045e218: lwc1 $f1, 24($r29)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        // 0045e21c: mul.s $f3, $f3, $f6
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
        // 0045e224: swc1 $f5, 32($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(5));
        // 0045e220: mul.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        // 0045e228: swc1 $f6, 36($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(6));
        // 0045e22c: add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // 0045e230: add.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 0045e234: c.le.s $f7, $f0
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[7], ctx->F[0]);
        // 0045e238: bc1fl 144
        bool c = !ctx->Cop1Condition;
        // 0045e23c: swc1 $f4, 40($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(4));
        // 0 <= dot means the point is on the edge line or past it, so a point lying exactly on an
        // edge counts as outside. A zero-length edge also lands here because its dot is 0.
        if (!c)
        {
        // The first edge that rejects the point ends the routine with 0, so later edges are not
        // examined.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        found = true;
        break;
        }
        // 0045e246: sltiu $r2, $r3, 4
        ctx->SetU64(2, (ctx->GetS64(3) < 4L) ? 1UL : 0UL);
        // 0045e24a: bne $r2, $r0, -264
        e = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0045e24e: daddiu $r6, $r6, 12
        ctx->SetS32(6, ctx->GetS32(6) + 12);
        }
        while (e);
        // A normal loop exit leaves r2 = 0 from the last sltiu. It must be overwritten here so
        // that passing all four edges returns 1.
        if (!found)
        {
        // 0045e250: addiu $r2, $r0, 1
        ctx->SetS32(2, 1);
        }
        // 0045e258: daddiu $r29, $r29, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // 0045e25c: jr $r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This entry starts the walk at r4 and sets f13 to 0x3F800000, which is 1.0f. The normals are
    /// then unit length, so each push lands exactly on the edge line.
    /// </summary>
    public static void sub_0045E180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0045E180, ctx, ram))
        {
            return;
        }

        // 0045e184: daddiu $r6, $r4, 0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 0045e188: lui $r1, 16256
        ctx->SetS32(1, 1065353216);
        // 0045e18c: mtc1 $r1, $f13
        ctx->SetFpuBits(13, ctx->GetU32(1));
        // The next routine starts at the instruction right after this one, so control passes
        // straight into it with r6 and f13 already set.
        sub_0045E18C(ctx, ram);
    }

    /// <summary>
    /// Moves the point at r5 back across every edge it lies on or beyond, then returns in r2
    /// whether any edge did so.
    /// </summary>
    public static void sub_0045E18C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0045E18C, ctx, ram))
        {
            return;
        }

        // 0045e18c: daddiu $r29, $r29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        // 0045e190: or $r8, $r0, $r0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // 0045e194: or $r7, $r6, $r0
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        // 0045e198: or $r3, $r0, $r0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // r8 is the "moved" flag that is returned. It starts at 0 and is never cleared inside the
        // loop.
        bool d;
        do
        {
        // 0045e19c: addiu $r2, $r3, 1
        ctx->SetS32(2, ctx->GetS32(3) + 1);
        // 0045e1b4: or $r3, $r2, $r0
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // 0045e1b8: andi $r2, $r2, 3
        ctx->SetU64(2, ctx->GetU64(2) & 3UL);
        // 0045e1bc: beq $r2, $r0, 48
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0045e1b0: daddiu $r7, $r7, 12
        ctx->SetS32(7, ctx->GetS32(7) + 12);
        // Same wrap as above: on the fourth pass r7 returns to r4.
        if (!b)
        {
        // 0045e1c0: or $r7, $r4, $r0
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // 0045e1a0: lwc1 $f0, 0($r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        // 0045e1a8: lwc1 $f2, 0($r7)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
        // 0045e1ac: lwc1 $f1, 4($r6)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        // 0045e1c4: sub.s $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        // 0045e1c8: lwc1 $f4, 4($r7)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        // 0045e1cc: lwc1 $f0, 8($r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        // 0045e1d0: lwc1 $f3, 8($r7)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        // 0045e1d4: sub.s $f4, $f4, $f1
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
        // 0045e1d8: neg.s $f5, $f2
        ctx->F[5] = Ps2Float.Neg(ctx->F[2]);
        // 0045e1e8: sw $r0, 24($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        // 0045e1dc: sub.s $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        // 0045e1e0: swc1 $f2, 0($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        // 0045e1e4: mul.s $f1, $f4, $f4
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // Slot 24 was just zeroed, so f12 is 0.0f.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        // 0045e1ec: mul.s $f0, $f5, $f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // 0045e1f0: swc1 $f4, 4($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(4));
        // 0045e1f4: swc1 $f3, 8($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        // 0045e1f8: swc1 $f4, 16($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(4));
        // 0045e1fc: add.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // 0045e200: swc1 $f5, 20($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(5));
        // 0045e204: sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // 0045e208: c.eq.s $f1, $f12
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[12]);
        // 0045e22c: bc1tl 192
        if (ctx->Cop1Condition)
        {
        // 0045e230: lwc1 $f2, 0($r6)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        }
        else
        {
        // With f13 = 1.0 from the entry above, the normal becomes unit length. For example, an
        // edge from (0,0) to (2,0) gives dx = 2, dy = 0 and normal (0, -1).
        ctx->F[0] = Ps2Float.Div(ctx->F[13], ctx->F[1]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        // 0045e230: lwc1 $f2, 0($r6)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        }
        // The point is re-read from r5 on each edge. A push made for one edge is written back
        // before the next edge is tested, so the order of the edges affects the final position.
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // 0045e2fc: lwc1 $f3, 4($r6)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        // 0045e310: lwc1 $f10, 0($r5)
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        // 0045e31c: sub.s $f3, $f11, $f3
        ctx->F[3] = Ps2Float.Sub(ctx->F[11], ctx->F[3]);
        // 0045e314: lwc1 $f9, 8($r5)
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        // 0045e330: sub.s $f2, $f10, $f2
        ctx->F[2] = Ps2Float.Sub(ctx->F[10], ctx->F[2]);
        // 0045e334: lwc1 $f0, 8($r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        // 0045e338: lwc1 $f7, 16($r29)
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        // 0045e33c: lwc1 $f8, 20($r29)
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        // 0045e320: sub.s $f0, $f9, $f0
        ctx->F[0] = Ps2Float.Sub(ctx->F[9], ctx->F[0]);
        // 0045e324: mul.s $f1, $f7, $f2
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
        // 0045e328: lwc1 $f6, 24($r29)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        // 0045e340: mul.s $f5, $f8, $f3
        ctx->F[5] = Ps2Float.Mul(ctx->F[8], ctx->F[3]);
        // 0045e344: swc1 $f2, 32($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
        // 0045e348: mul.s $f4, $f6, $f0
        ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        // 0045e350: swc1 $f0, 40($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));
        // 0045e34c: add.s $f1, $f1, $f5
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        // 0045e364: add.s $f0, $f1, $f4
        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        // 0045e368: c.le.s $f12, $f0
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
        // 0045e36c: bc1fl 332
        bool c = !ctx->Cop1Condition;
        // 0045e370: swc1 $f3, 36($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(3));
        // The point is moved by -dot along the normal, and z does not change because the normal's
        // z is 0. For example, with normal (0, -1) and start vertex (0, 0), the point (1, -0.5)
        // has dot 0.5 and moves to (1, 0). A dot of exactly 0 still sets r8 to 1, even though
        // nothing moves.
        if (!c)
        {
        // 0045e3f0: neg.s $f0, $f0
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        // 0045e3f4: addiu $r8, $r0, 1
        ctx->SetS32(8, 1);
        // 0045e3f8: mul.s $f1, $f6, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        // 0045e3fc: mul.s $f2, $f7, $f0
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
        // 0045e400: mul.s $f0, $f8, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
        // 0045e404: swc1 $f1, 56($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(1));
        // 0045e408: add.s $f4, $f9, $f1
        ctx->F[4] = Ps2Float.Add(ctx->F[9], ctx->F[1]);
        // 0045e40c: add.s $f3, $f10, $f2
        ctx->F[3] = Ps2Float.Add(ctx->F[10], ctx->F[2]);
        // 0045e410: swc1 $f2, 48($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(2));
        // 0045e414: add.s $f1, $f11, $f0
        ctx->F[1] = Ps2Float.Add(ctx->F[11], ctx->F[0]);
        // 0045e418: swc1 $f0, 52($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
        // 0045e41c: swc1 $f4, 8($r5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(4));
        // 0045e420: swc1 $f3, 0($r5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetFpuBits(3));
        // 0045e424: swc1 $f1, 4($r5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(1));
        }
        // Continue while r3 < 4, which gives four edges in total. r6 advances to the next start
        // vertex.
        ctx->SetU64(2, (ctx->GetS64(3) < 4L) ? 1UL : 0UL);
        d = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 12);
        }
        while (d);
        // Returns 1 if any edge met 0 <= dot, and 0 otherwise.
        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
        // 0045e45c: daddiu $r29, $r29, 64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // 0045e460: jr $r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
