/*
 * Works out a direction and an end point from two 3-float points in a record, then stores a 0/1
 * flag from a final helper call. The argument in register 4 is kept in register 18 and the one in
 * register 5 in register 16. The record's address is read from the word at register 18. A sideways
 * axis from those points and an angle-like value remapped from a table go to helpers that fill a
 * 4x4 float buffer at sp+0. An offset pushed through that buffer gives a direction from the
 * record's second point; stepping from register 16's position along it gives a point for
 * sub_0018C4E8.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on guest MIPS state: registers 16–18, 31 and FPU registers 20 and 21 are saved and
    /// then restored, and control goes back through RuntimeDispatcher.OnReturn rather than a plain
    /// C# return.
    /// </summary>
    public static unsafe void sub_0030AF80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, nothing below runs and no stack
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x30AF80u, ctx, ram)) return;
        // Allocates a 272-byte frame. Scratch vectors live at sp+0..176, and the caller's values
        // are saved at sp+192..264.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        // Register 0 always reads as zero, so adding it acts as a move: register 18 keeps the
        // first argument and register 16 the second.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetFpuBits(21));
        // Register 4 points at the sp+0 buffer for the first helper call.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        // Register 31 is loaded with a guest return address before each call, as a jal would do.
        // The caller's value saved at sp+192 is restored before the final return.
        ctx->SetU64(31, 3190700ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(20));
        sub_003DB680(ctx, ram);
        // The first word of the first argument is a record address. Offsets 172 and 184 each begin
        // a triple of floats (x at +0, y at +4, z at +8).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, ctx->GetS32(3) + 184);
        ctx->SetS32(4, ctx->GetS32(3) + 172);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 184u));
        // These steps build d = p184 − p172 at sp+64. They also store its XY negation (−dx, −dy,
        // 0) at sp+80, whose z comes from the zero written to sp+88.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->F[4] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[5] = Ps2Float.Neg(ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        ctx->F[3] = Ps2Float.Neg(ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // FPU register 21 becomes 0.0, from the zero word just stored, and both zero-length tests
        // compare against it.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // Stores the XY perpendicular (−dy, dx, 0) at sp+112. For example, p172=(1,2,0) and
        // p184=(4,6,0) give d=(3,4,0), sp+80=(−3,−4,0) and sp+112=(−4,3,0).
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
        // The XY length of d, which is 5 in that example. If it equals zero, the perpendicular is
        // left unscaled.
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
        var fcsr = ctx->Cop1Condition;
        ctx->SetS32(3, 4849664);
        if (!fcsr)
        {
            // 1065353216 is the IEEE-754 bit pattern of 1.0f, so the division yields 1/length. In
            // the example the perpendicular becomes (−0.8, 0.6, 0).
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
        }
        ctx->SetS32(2, 4849664);
        // Registers 2, 3 and 4 share one base. Offsets like 4294946608 wrap around 32 bits (2^32 −
        // 20688), so these reads land just below that base: two range endpoints A, B and two
        // target endpoints C, D.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946608u));
        ctx->SetS32(4, 4849664);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(2, 4849664);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294946612u));
        ctx->SetS32(17, ctx->GetS32(29) + 112);
        // Remaps the float at offset 12 of the second argument as (x − A)/(B − A)·(D − C) + C,
        // then multiplies by the FPU register 20 constant. With A=0, B=10, C=0, D=2 and x=5, the
        // remap gives 1.
        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946656u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294946660u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->SetS32(1, 1015939072);
        // The two halves form one float bit pattern, kept in FPU register 20 so both scaling steps
        // use the same factor.
        ctx->SetU64(1, ctx->GetU64(1) | 64054ul);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
        // Copies the normalized perpendicular from sp+112 to sp+96 and passes that copy in
        // register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(2));
        ctx->SetS32(5, ctx->GetS32(29) + 96);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(0));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[3]);
        ctx->SetU64(31, 3190996ul);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        // Called with register 4 at sp+0, register 5 at the axis copy and FPU register 12 holding
        // the remapped value.
        sub_003C7C98(ctx, ram);
        // The float at offset 16 of the second argument, scaled by the same constant, goes with
        // the sp+0 buffer to the next helper.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3191012ul);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        sub_003DBCF0(ctx, ram);
        // Treats sp+0 as a 4x4 float grid with 16-byte rows and transforms the point at sp+80 with
        // it. For example, x' = v.x·m[0] + v.y·m[16] + v.z·m[32] + m[48], and likewise for the +4
        // and +8 columns. The results go to sp+112..120.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // Registers 2 and 3 are not kept across calls, so the record address is read again here.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->SetS32(3, ctx->GetS32(2) + 172);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->SetS32(4, ctx->GetS32(2) + 184);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
        // The left/right load and store pairs move the 8 unaligned-safe bytes at sp+112 into
        // register 5 and out to sp+80. Register 6 carries the third float, which completes the
        // copy of the transformed point.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 119u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 112u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(6));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        // Adds d back onto p172, which rebuilds the record's second point. The transformed offset
        // is then added to it, giving a point stored at both sp+80 and sp+112.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 184u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Subtracts p184 to get the direction from the second point to the new point, stored at
        // sp+144, and then its full 3D length.
        ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(6));
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(4));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
        // A zero length leaves the direction unscaled. Either way, FPU register 3 ends up holding
        // its x component.
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        }
        else
        {
            // Same 1.0f/length normalization as before, now across all three axes.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        }
        ctx->SetS32(2, ctx->GetS32(29) + 144);
        // Scales the unit direction by the float at offset 12 of the second argument and adds the
        // result to the position at offsets 0, 4 and 8 there. Alongside, it stores the unit
        // direction at sp+128 and the scaled step at sp+160.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(3));
        ctx->SetS32(5, ctx->GetS32(29) + 176);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
        // 1148846080 is loaded as the FPU register 12 argument for the final call.
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(2));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(5));
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(6));
        // Copies the stepped point from sp+144 to sp+112, which register 4 points at. Register 5
        // points at sp+176 and register 6 at the first argument plus 8.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 151u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 144u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(3));
        ctx->SetU64(31, 3191540ul);
        ctx->SetS32(6, ctx->GetS32(18) + 8);
        sub_0018C4E8(ctx, ram);
        // Stores 1 at offset 1888 of the first argument when the helper returns a nonzero register
        // 2, and 0 otherwise. Register 2 is set to 1 only after the test has read it.
        var isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!isZero)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1888u, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1888u, ctx->GetU32(0));
        }
        // Restores the saved registers in mirror order of the saves at entry, so the caller sees
        // registers 16–18, 31 and FPU 20–21 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        // Pops the 272-byte frame and hands control to the dispatcher at the restored return
        // address.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
