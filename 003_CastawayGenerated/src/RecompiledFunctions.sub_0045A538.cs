/*
 * Rebuilds float records in the guest object addressed by register 4 whenever the word at its
 * offset 116 is nonzero, and clears that word afterwards. From point P (offsets 0..8) and point Q
 * (24..32) it derives E, which is Q plus half the unit direction from P to Q, the vector V = E -
 * P, values at offsets 48..68, and four-float records (normal x, y, z, then w) at offsets 128,
 * 144, 160 and optionally 176 and 192. The word at offset 104 picks a flat variant with z zeroed
 * or a full 3-D variant built from cross products. All work passes through ctx registers, guest
 * RAM and a 176-byte stack frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object address, register 29 the stack pointer and register 31 the
    /// return address, following the MIPS register numbering the guest code uses, and register 0 is
    /// the MIPS zero register. Nothing is returned through C#: every result is written into guest
    /// RAM, and on the normal path control is handed back through RuntimeDispatcher.OnReturn.
    /// </summary>
    public static unsafe void sub_0045A538(CpuContext* ctx, byte* ram)
    {
        // 4564280 is 0x45A538, the same number as the hex suffix in the method name. When
        // CheckEntry returns true the method exits before the stack pointer is touched, so neither
        // the frame reserve nor the OnReturn call at the end runs on that path.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(4564280u, ctx, ram))
        {
            return;
        }
        // Register 2 receives the gating word from offset 116. Every GetU64(2) == GetU64(0) test
        // in this method asks whether register 2 is zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116u));
        // A zero word skips all of the work: the frame is only reserved and released, and the
        // object, including offset 116, is left unchanged.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Both branches subtract the same 176, so the single add after the if/else returns the
            // stack pointer to its value on entry.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
        }
        else
        {
            // The frame must be reserved before any sp-relative scratch store below. The highest
            // scratch slot used is sp+168, whose four bytes end at sp+172, inside the 176 bytes.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // LoadDoubleLeft at +7 and LoadDoubleRight at +0 together fill register 2 with the 8
            // bytes at offsets 0 to 7, with no 8-byte alignment needed. The Read32 at +8 fetches
            // the last 4 bytes of the 12-byte vector P. Every vector copy in this method uses this
            // 8+4 pattern.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            // The matching store pair writes those 8 bytes at offsets 36 to 43, and the word goes
            // to 44. Offsets 36, 40 and 44 therefore hold a copy of P, taken before any other
            // field changes.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 43u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 36u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(3));
            // Register 2 is reused for the word at offset 104, which decides between the flat and
            // the full variant. Here a zero value replaces the copied z at offset 44 with zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0));
            // Register 2 now points at Q, the vector at offsets 24, 28 and 32. Q.x is read
            // directly from offset 24, and Q.y and Q.z are read through this pointer.
            ctx->SetS32(2, ctx->GetS32(4) + 24);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // D = Q - P, one component per line; for P = (0,0,0) and Q = (2,0,0), D = (2,0,0). The
            // x, y and z results sit in F0, F1 and F2, so the stores below go to 84, 88 and 80 in
            // the order y, z, x.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
            // Moves D from the staging slot at sp+80..88 into sp+0..8 with the 8+4 byte copy.
            // Registers 7 and 8 only carry the bytes.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 87u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 80u);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(8));
            // F4, F5 and F3 take D.x, D.y and D.z, and F1 becomes sqrt(x² + y² + z²), which is 2
            // for D = (2,0,0).
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // F15 gets the bits of register 0, which are the bits of +0.0. It remains the zero
            // reference for every equality test and every zero component stored later in the
            // method.
            ctx->SetFpuBits(15, ctx->GetU32(0));
            // Scaling runs only when the length is not equal to zero, so the reciprocal is never
            // taken of zero. Otherwise sp+0..8 keeps D unscaled.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[15]);
            if (!ctx->Cop1Condition)
            {
                // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0, so F0 = 1/length
                // and the three products scale D to unit length. For example, one half times
                // (2,0,0) is (1,0,0).
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                // F1, F2 and F0 now hold z, x and y, which is why they are written to sp+8, sp+0
                // and sp+4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            }
            // 1056964608 is the bit pattern of 0.5. F17 keeps it to the end of the method as the
            // factor that halves the values read from offsets 72 and 76.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(17, ctx->GetU32(1));
            // The direction is read back from sp+0..8, because the branch above may or may not
            // have rewritten it. Each component is then halved in F0, F4 and F2.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[17]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[17]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
            // E = Q + 0.5·dir is assembled in the staging slot: x here, then z and y after the
            // next loads. For Q = (2,0,0) and dir = (1,0,0), E = (2.5,0,0). Meanwhile F6, F5 and
            // F3 pick up P.x, P.y and P.z for the subtraction that follows.
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            // Register 2 reloads offset 104 for the z test below. None of the float work between
            // here and that test touches register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
            // E is copied to sp+64..72. Nothing later writes those slots, so E stays a fixed input
            // for every stage of both variants.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 64u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(7));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            // V = E - P, using P.x, P.y and P.z from F6, F5 and F3; for E = (2.5,0,0) and P = 0, V
            // = (2.5,0,0). V replaces the direction at sp+0..8 after the staging copy.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80u);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
            // In the flat case (offset 104 zero), V.z is forced to 0.0, matching the earlier
            // clearing at offset 44. From here on that variant works only in x and y.
            if (ctx->GetU64(2) == ctx->GetU64(0)) Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(15));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Register 3 points at the record at offset 144. V is stored as its x, y and z, and
            // 1.0 as its w, making this the first of the four-float records the method fills.
            ctx->SetS32(3, ctx->GetS32(4) + 144);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // 1065353216 again gives 1.0. F16 keeps it as the w written into each record and as
            // the numerator of each reciprocal.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(16, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetFpuBits(3));
            ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
            // F6 = V.x read back from the record, F5 = x², F2 = x² + y² + z², and F4 = sqrt of
            // that plus 1.0. The 1.0 is w², so F4 is the length of the whole record: sqrt(7.25),
            // about 2.693, for V = (2.5,0,0). F5 and F6 stay live for both variant branches.
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            ctx->F[2] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
            ctx->F[4] = Ps2Float.Add(ctx->F[2], ctx->F[16]);
            ctx->F[4] = Ps2Float.Sqrt(ctx->F[4]);
            // Reads the floats at offsets 72, 76, 80 and 84. F0 = 0.5·Ps2Float.Max(value76,
            // value72), while F2 and F3 keep value80 and value84 for the sums below.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u));
            ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
            ctx->F[1] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
            // Offsets 52, 56 and 68 are set to 0.0 on every nonzero-flag call, whichever variant
            // follows.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetFpuBits(15));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68u, ctx->GetFpuBits(15));
            // Offset 64 = F4 + value80 + value84, offset 60 = 0.5·max + value80 + value84, and
            // offset 48 = -(offset 60). For example, 72 = 2, 76 = 4, 80 = 1 and 84 = 0.5 give 60 =
            // 3.5, 48 = -3.5 and 64 = F4 + 1.5.
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetFpuBits(15));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetFpuBits(1));
            ctx->F[2] = Ps2Float.Neg(ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(2));
            // Register 2, last loaded from offset 104 just above, chooses the flat variant (zero,
            // this block) or the full variant (nonzero, the else block). Both variants fill the
            // records at 128, 144 and 160.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Flat variant. F0 = y² of the record at 144 plus F5 = x², then square-rooted.
                // This is the length in x and y alone, since z was already cleared.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[15]);
                // A zero length leaves x and y as stored. Both paths end with F1 = -F4, the
                // negated record length from before normalization.
                if (ctx->Cop1Condition)
                {
                    // F1 = -F4 on this path as well, so offset 156 receives the same value whether
                    // or not scaling happened.
                    ctx->F[1] = Ps2Float.Neg(ctx->F[4]);
                }
                else
                {
                    // F2 = 1/length. The x still held in F6 and the y re-read from memory are
                    // scaled and written back, so (2.5, 0) becomes (1, 0).
                    ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                    ctx->F[1] = Ps2Float.Neg(ctx->F[4]);
                }
                // w is set to 1.0 and z to 0.0, then w is overwritten with F1 = -F4. The record at
                // 144 therefore ends as (nx, ny, 0, -F4), which is (1, 0, 0, -2.693) in the
                // running example.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(15));
                // Register 2 now points at the record at offset 128, which is filled from points
                // derived from the record at 144.
                ctx->SetS32(2, ctx->GetS32(4) + 128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 156u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                // The normal n of the record at 144 is copied to sp+0..8. The copy loads through
                // register 3, which drops its pointer to offset 144; register 3 is set again
                // before its next use as an address.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 151u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 144u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
                // F0 = h = 0.5·value72. T = (n.y, -n.x, 0), the normal turned a quarter turn in
                // x-y, is stored at sp+16..24. A = P - h·T is staged with P.z as its z. For n =
                // (1,0,0) and h = 1, T = (0,-1,0) and A = (0,1,0).
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(15));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(15));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
                // A goes to sp+32..40. Then F0 = h2 = 0.5·value76, and B = E - h2·T is staged and
                // copied to sp+48..56. With value76 = 4, h2 = 2 and B = (2.5, 2, 0).
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(2));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 80u);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(8));
                // d = A - B is moved to sp+0..8, and its z is overwritten with 0.0 immediately
                // after the copy. The example gives d = (-2.5, -1, 0).
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(15));
                // The record at 128 is set to (d.y, -d.x, 0, 1), the x-y perpendicular of the edge
                // from B to A; the example gives (-1, 2.5, 0, 1). The same x and -d.x also go to
                // sp+0 and sp+4.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(15));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(16));
                // F0 = sqrt(x² + y²) of that record, using F3 = x and F1 = y² from just above. In
                // the example this is sqrt(7.25).
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[15]);
                // A zero length only rewrites z as 0.0. Otherwise x and y are multiplied by
                // 1/length, giving about (-0.371, 0.928) in the example. w is set to 1.0 after
                // either path.
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(15));
                }
                else
                {
                    // F2 = 1/length. The scaled x goes back to offset 128, the scaled y to 132,
                    // and z is rewritten as 0.0.
                    ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(15));
                }
                // Register 3 points at the record at offset 160.
                ctx->SetS32(3, ctx->GetS32(4) + 160);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(16));
                // A - P is staged and copied to sp+0..8, while F12, F10 and F11 take the normal of
                // the record at 128. The example has A - P = (0,1,0).
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[9]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(2));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                // With h in F0, P + h·T is formed in F7, F8 and F9 and copied to sp+32..40 as A',
                // replacing A. Meanwhile dot(A - P, normal) accumulates in F3 and F1. The example
                // gives A' = (0,-1,0) and a dot of about 0.928.
                ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[4]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[12]);
                ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[0]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(4));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(6));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[17]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(9));
                ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                // This copy loads through register 2, so the pointer to offset 128 is dropped. The
                // flat variant makes no further stores through register 2.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
                // F5 = h2. B' = E + h2·T is built next and replaces B at sp+48..56; it is (2.5,
                // -2, 0) in the example.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                // w of the record at 128 = -dot(A - P, normal), about -0.928 in the example. This
                // gives normal·(A - P) + w = 0, so the plane passes through A when points are
                // measured from P.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetFpuBits(1));
                ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(4));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                // d = B' - A' goes to sp+0..8 with z cleared. The order is B' minus A', not A
                // minus B as for the first edge. The example gives (2.5, -1, 0).
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 80u);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(15));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                // The record at 160 becomes (d.y, -d.x, 0, 1), here (-1, -2.5, 0, 1). Its x is
                // also kept at sp+0 and -d.x at sp+4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 160u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(15));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                // Takes the length over x and y. The same zero rule as for the record at 128
                // follows, and w becomes 1.0 on either path.
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[15]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(15));
                }
                else
                {
                    ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 160u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(15));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                // A' - P is formed and staged to sp+0..8, then dotted with the normal of the
                // record at 160. The negated result becomes w at offset 172. Example: (0,-1,0)
                // dotted with about (-0.371, -0.928, 0) gives 0.928, so w ≈ -0.928.
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 172u, ctx->GetFpuBits(1));
            }
            else
            {
                // Full variant. Register 3 still points at offset 144, since only the flat variant
                // reassigns it. F0 = x² (from F5) + y² + z² of V, then square-rooted: the 3-D
                // length.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[15]);
                // A zero length leaves V unscaled. Otherwise x, y and z are multiplied by
                // 1/length, with x taken from F6. Both paths store w = 1.0.
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                }
                else
                {
                    ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                }
                // Register 5 points at a vector K at offsets 12, 16 and 20, used later as 5·K.
                // Register 2 points at the record at 128.
                ctx->SetS32(5, ctx->GetS32(4) + 12);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, ctx->GetS32(4) + 128);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                // F0 accumulates dot(E, n) from E at sp+64..72 and the normal n at 144. F3 = h and
                // F5 = h2 are prepared alongside, while F6, F4 and F1 take P.x, P.y and P.z.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[17]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[17]);
                // 1084227584 is the bit pattern of 5.0. F18 keeps that factor for K.
                ctx->SetS32(1, 1084227584);
                ctx->SetFpuBits(18, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                // w of the record at 144 = -dot(E, n), measured from the origin rather than from
                // P. For E = (2.5,0,0) and n = (1,0,0) this is -2.5, where the flat variant stores
                // -F4 instead.
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 156u, ctx->GetFpuBits(0));
                // n is copied to sp+0..8. P.z from F1 is stored at sp+88, so the staged point A
                // takes P's z.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 151u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 144u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                // T = (n.y, -n.x, 0) goes to sp+16..24. A = P - h·T is staged and then copied to
                // sp+32..40; it is (0,1,0) in the example.
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(15));
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(15));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(2));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 80u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(6));
                // B = E - h2·T is formed and copied to sp+48..56, while F6 = value12 is loaded for
                // the first 5·K component.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(5));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                // F6 = 5·K.x, the first of the three 5·K components that are added to A below.
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[18]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 80u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(6));
                // C = A + 5·K is formed in F9, F12 and F13 and staged at sp+80..88. u = B - A is
                // kept at sp+144..152 and w = B - C at sp+160..168.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[18]);
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[18]);
                ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->F[9] = Ps2Float.Add(ctx->F[10], ctx->F[6]);
                ctx->F[12] = Ps2Float.Add(ctx->F[11], ctx->F[3]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[13] = Ps2Float.Add(ctx->F[14], ctx->F[4]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[5] = Ps2Float.Sub(ctx->F[1], ctx->F[9]);
                ctx->F[7] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(6));
                ctx->F[8] = Ps2Float.Sub(ctx->F[2], ctx->F[13]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[10]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(4));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[11]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(9));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[14]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
                // Computes the cross product u × w: x = u.y·w.z - u.z·w.y, y = u.z·w.x - u.x·w.z,
                // z = u.x·w.y - u.y·w.x, staged at sp+128..136. With K = (0,0,1), A = (0,1,0) and
                // B = (2.5,2,0), C = (0,1,5), u = (2.5,1,0), w = (2.5,1,-5), giving (-5, 12.5, 0).
                ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(0));
                ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(2));
                ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[8]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(13));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(5));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(7));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(8));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
                // The cross product is copied into x, y and z of the record at 128. The copy goes
                // through register 3, which is reset to an address a few steps later.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 135u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 128u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, ctx->GetU32(6));
                // Takes the 3-D length of the record at 128. A zero length leaves it unscaled;
                // otherwise each component is divided by the length, turning (-5, 12.5, 0) into
                // about (-0.371, 0.928, 0). w is 1.0 either way until replaced below.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[15]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(16));
                }
                else
                {
                    // F2 = 1/length. The scaled x is written first to offset 128, and the scaled y
                    // and z through register 2.
                    ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(16));
                }
                // Register 3 points at the record at 160. w of the record at 128 = -dot(A,
                // normal), using A itself rather than A - P. Here (0,1,0) dotted with the example
                // normal is 0.928, so w ≈ -0.928.
                ctx->SetS32(3, ctx->GetS32(4) + 160);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
                // Builds the mirror points. With h in F1, A' = P + h·T is staged at sp+96..104 and
                // copied to sp+32..40. The h·T products also pass through sp+112..120.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[17]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(0));
                ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(3));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[17]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(6));
                // With h2 in F2, B' = E + h2·T is staged and copied to sp+48..56. The example
                // gives A' = (0,-1,0) and B' = (2.5,-2,0).
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(6));
                // C' = A' + 5·K is staged and copied to sp+80..88; it is (0,-1,5) in the example.
                // The 5·K products also go to sp+112..120.
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[18]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[18]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[18]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(5));
                // The record at 160 gets u × w for u = A' - B' (kept at sp+112..120) and w = A' -
                // C' (kept at sp+128..136), using the same formulas as the record at 128. Example
                // u = (-2.5,1,0) and w = (0,0,-5) give (-5, -12.5, 0). The x, z and y results in
                // F5, F1 and F2 go to sp+96, 104 and 100.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[6], ctx->F[2]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[7]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(1));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(3));
                ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(2));
                ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(4));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(6));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[7]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 96u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                // The cross product is stored as x, y and z of the record at 160, then normalized
                // by its 3-D length under the same zero rule. It becomes about (-0.371, -0.928, 0)
                // in the example, with w = 1.0 until replaced.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 167u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 160u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 168u, ctx->GetU32(2));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[15]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                }
                else
                {
                    ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 160u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                }
                // w of the record at 160 = -dot(B', normal), using B' from sp+48..56 where the
                // record at 128 used A. Here (2.5,-2,0) dotted with the example normal is 0.928,
                // so w ≈ -0.928.
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
                // Register 2 becomes 1 when the word at offset 108, compared as signed, is below
                // 4, and 0 otherwise. The records at 176 and 192 are built only on 0: a value of 3
                // skips them, and 4 or more builds them.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108u));
                ctx->SetU64(2, ctx->GetS64(2) < 4L ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Register 2 points at the record at 176. A = P - h·T and B = E - h2·T are
                    // rebuilt at sp+32 and sp+48, because the steps above left A' and B' in those
                    // slots.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                    ctx->SetS32(2, ctx->GetS32(4) + 176);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
                    ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
                    ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(3));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[17]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(8));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(3));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96u);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(7));
                    // d = A - B is staged to sp+0..8, while x of the record at 176 is set to 0.0
                    // ahead of its y and z. In the example d = (-2.5,-1,0).
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 176u, ctx->GetFpuBits(15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 96u);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                    // The record at 176 becomes (0, d.z, -d.x, 1), and the same three values go to
                    // sp+0..8. For d = (-2.5,-1,0) that is (0, 0, 2.5, 1).
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(16));
                    // Takes the length over all three components. x reads back as the 0.0 stored
                    // above, so only d.z² and d.x² contribute. The example gives 2.5, which the
                    // nonzero path scales to (0, 0, 1).
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[15]);
                    // A zero length leaves the record unscaled, and w is 1.0 on both paths.
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(16));
                    }
                    else
                    {
                        ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 176u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(16));
                    }
                    // Register 3 points at the record at 192. A - P is staged and copied to
                    // sp+0..8, and A' = P + h·T to sp+32..40, while dot(A - P, normal) builds in
                    // F3 and F1.
                    ctx->SetS32(3, ctx->GetS32(4) + 192);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[9]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 96u);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[4]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[12]);
                    ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[0]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                    ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(0));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(6));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[17]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(9));
                    ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
                    // B' = E + h2·T is built from F5 = h2 and the T components, then staged and
                    // copied to sp+48..56.
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    // w of the record at 176 = -dot(A - P, normal), the same relative-to-P form
                    // the flat variant uses. In the example (0,1,0)·(0,0,1) is 0, so w is 0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 188u, ctx->GetFpuBits(1));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(3));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 96u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                    // x of the record at 192 is preset to 0.0, ahead of its y and z.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 192u, ctx->GetFpuBits(15));
                    // d' = B' - A' is staged to sp+0..8; it is (2.5, -1, 0) in the example.
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(8));
                    // The record at 192 becomes (0, d'.z, -d'.x, 1), which is (0, 0, -2.5, 1) in
                    // the example. The same three values go to sp+0..8.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                    // Uses the same length and zero rule as the record at 176. The example scales
                    // to (0, 0, -1).
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[15]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                    }
                    else
                    {
                        ctx->F[2] = Ps2Float.Div(ctx->F[16], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 192u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(16));
                    }
                    // w of the record at 192 = -dot(A' - P, normal). In the example
                    // (0,-1,0)·(0,0,-1) gives 0.
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96u);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 204u, ctx->GetFpuBits(1));
                }
            }
            // Clears the gating word at offset 116, so the next call takes the short path unless a
            // nonzero value is stored there again. This write happens only on the nonzero path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116u, ctx->GetU32(0));
        }
        // Releases the 176-byte frame reserved in whichever branch ran.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Passes the return address in register 31 to RuntimeDispatcher.OnReturn before the C#
        // return. No step in this method writes register 31, so it holds the value it had on
        // entry.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
