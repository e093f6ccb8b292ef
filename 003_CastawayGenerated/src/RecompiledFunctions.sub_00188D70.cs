/*
 * Fills a record at the address in register 4 from vectors passed by address in registers 5, 6 and
 * 7 and the float arguments F[12], F[13] and F[14]. It then builds a 64-byte, four-row block at
 * record offset 48 through a chain of helper calls. Vectors are assembled in stack scratch slots
 * and copied into the record as an 8-byte move plus a 4-byte move. The helpers sub_003DB2C8,
 * sub_003DB680, sub_003DB6D0 and sub_003DB618 take pointers in registers 4 to 6, and each
 * sub_003DB2C8 result lands in a stack buffer before it is copied over the block. Registers 16 to
 * 21, register 31 and F[20] to F[23] are saved in the frame and restored before the return through
 * RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 is the stack pointer for a 576-byte frame, registers 4 to 7 carry pointer
    /// arguments, and register 31 holds the return address. Nothing is returned in C#: the results
    /// are the bytes written at the record in register 4 and the state left in ctx.
    /// </summary>
    public static unsafe void sub_00188D70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so nothing is saved, written or
        // restored.
        if (RuntimeDispatcher.CheckEntry(1609072u, ctx, ram))
            return;
        // Allocates the frame. The +576 just before the return must match this, since every saved
        // slot is addressed from register 29.
        ctx->SetS32(29, ctx->GetS32(29) + -576);
        // Adding register 0, which reads as zero, is a plain copy. Register 2 keeps the second
        // argument pointer because register 5 is reused for helper arguments.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        // The 128-bit saves of registers 16 to 21 at offsets 448 to 528 are reloaded at the end,
        // because this function overwrites those registers itself.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496u, ctx->GetVec(18));
        // Register 17 keeps the record base for the whole function. Registers 18, 19 and 20 below
        // point at record offsets 48, 24 and 36.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(17) + 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(17) + 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(17) + 36);
        // F[20] to F[23] are saved in 32-bit slots from 544 to 568 before being repurposed. F[22]
        // and F[23] take copies of F[12] and F[13], which are overwritten further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 568u, ctx->GetFpuBits(23));
        // Register 21 points at a stack buffer at offset 96, which is handed to sub_003DB6D0 and
        // sub_003DB2C8 several times.
        ctx->SetS32(21, ctx->GetS32(29) + 96);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetFpuBits(22));
        ctx->SetFpuBits(23, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 552u, ctx->GetFpuBits(21));
        // The bit pattern 1065353216 is moved into F[20] unchanged. F[20] is the numerator of
        // every division below and is also stored as a plain float in several slots.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Scales the three floats at register 6 by F[14], then adds the floats at register 5, so
        // stack offsets 0..8 hold arg5[i] + arg6[i] * F[14]. Example: 2 + 3 * 0.5 = 3.5.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[14]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[14]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[14]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(5));
        // The Left/Right pair moves the 8 bytes at stack offsets 0..7 into register 3 without
        // needing 8-byte alignment. The next word read adds the third float, so the 12-byte sum
        // vector (P) lands at record offsets 0..11.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
        // Registers 4 and 5 are set here to the offset-96 buffer and the record. Nothing changes
        // them before the call to sub_003DB6D0, so these are that call's first two arguments.
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Rereads the third-argument vector unscaled, negates each component and copies it to
        // record offset 24 with the same 12-byte move. This vector is D below.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 24u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(3));
        // Computes dot(P, D) from record offsets 0..8 and 24..32, then sets F[0] = F[20] / dot.
        // Example: P = (1,0,0) and D = (2,0,0) give dot 2 and F[0] = F[20] / 2.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
        // D scaled by that quotient is written to record offsets 12..23 and is Q below. The z, x,
        // y order matches stack slots 8, 0 and 4.
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 19u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 12u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
        // P is negated in place only after Q exists, because the dot product above needs the
        // unnegated values.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(0));
        // Copies the 12 bytes at the fourth-argument pointer (register 7) to record offsets
        // 36..47. This vector is B below.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 43u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 36u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(3));
        // Builds four 16-byte rows at stack offsets 32..95 from Q and the second-argument vector
        // A. Row i (x, y, z) is Q[i] * A followed by Q[i], with s = F[20] - dot(Q, A) added on the
        // diagonal. Row 3 is -A followed by s - F[20]. Example: Q = (1,0,0) and A = (0.5,0,0) give
        // row 0 starting with 0.5 + s.
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // F[12] and F[13] become -A.x and -A.y here, which is why their incoming values were
        // copied to F[22] and F[23].
        ctx->F[13] = Ps2Float.Neg(ctx->F[6]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->F[12] = Ps2Float.Neg(ctx->F[5]);
        ctx->F[8] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->F[9] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(1));
        ctx->F[11] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[8], ctx->F[9]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(4));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(11));
        ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(12));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(10));
        ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
        ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(5));
        ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[0]);
        ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(8));
        // Row 3's last entry is computed as s - F[20] rather than by negating the dot product, so
        // it carries the rounding of both steps.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(9));
        // Each row is reloaded as a 128-bit value only after all four of its floats are stored.
        // Moving a Read128 above one of those Write32 calls would copy a stale float.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetFpuBits(0));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // Register 18 equals register 17 + 48, so writes through 17 + 48 and through 18 + 16/32/48
        // all fill the single 64-byte block at record offset 48.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // Before each helper call, register 31 is set to the address just past the call. It is
        // restored from the frame before the final OnReturn.
        ctx->SetU64(31, 1609688ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetVec(3));
        sub_003DB6D0(ctx, ram);
        // Points register 16 at stack offset 160. The 16 bytes at stack offset 0 become three zero
        // words and F[20], then sub_003DB680 is called with register 4 = offset 160.
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->SetU64(31, 1609716ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(20));
        sub_003DB680(ctx, ram);
        // Computes C = D × B: C.x = D.y*B.z - D.z*B.y, C.y = D.z*B.x - D.x*B.z, C.z = D.x*B.y -
        // D.y*B.x. Example: D = (1,0,0) and B = (0,1,0) give C = (0,0,1).
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // C is written to stack offsets 160..168 and again to 224..232. The word at 172 is not
        // written here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(4));
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
        // Computes the length of the four floats at 160..172 as sqrt(C.x² + C.y² + C.z² + w²),
        // where w is the word at 172. Example: C = (0,0,3) and w = 4 give 5.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        // F[21] receives register 0's bits, which are all zero, so this compares the length with
        // zero. The same zero is later stored at stack offset 316.
        ctx->SetFpuBits(21, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
        // A zero length leaves the four floats unscaled and skips the division. Otherwise each
        // float is multiplied by F[20] / length. Both branches then load B.x into F[0].
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        }
        else
        {
            ctx->F[3] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        }
        // Lays out four 16-byte rows at stack offsets 160..223: the four floats, B (x, y, z) at
        // 176, D (x, y, z) at 192, and a copy of the 16 bytes at stack offset 0 at 208. The words
        // at 188 and 204 are not set here.
        ctx->SetS32(3, ctx->GetS32(29) + 176);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetS32(5, ctx->GetS32(29) + 192);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(2, ctx->GetS32(29) + 208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetU64(31, 1610032ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
        // sub_003DB618 is called with register 4 pointing at the offset-160 rows.
        sub_003DB618(ctx, ram);
        // sub_003DB2C8 gets register 4 = a stack output at 240, register 5 = the record block and
        // register 6 = the offset-96 buffer. The 64 bytes at 240..303 are then copied over the
        // block.
        ctx->SetS32(4, ctx->GetS32(29) + 240);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1610048ul);
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003DB2C8(ctx, ram);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        // Sets up the next sub_003DB2C8 call: output at 224, the block, and the offset-160 rows.
        // That output overlaps 240..287, so all four reads of the previous result must come before
        // the call.
        ctx->SetS32(4, ctx->GetS32(29) + 224);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(2));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, 1610096ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetVec(3));
        sub_003DB2C8(ctx, ram);
        // The 64 bytes at 224..287 replace the block again. Register 16 is moved to 224 so the
        // same buffer is handed to sub_003DB680 next.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetS32(16, ctx->GetS32(29) + 224);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, 1610140ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetVec(3));
        sub_003DB680(ctx, ram);
        // After sub_003DB680, F[20] / F[22] and F[20] / F[23] (from the saved incoming F[12] and
        // F[13]) go to offsets 224 and 244. These are the first float of row 0 and the second
        // float of row 1. Example: F[12] = 2 stores F[20] / 2 at 224.
        ctx->F[1] = Ps2Float.Div(ctx->F[20], ctx->F[22]);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[23]);
        // sub_003DB2C8 then gets register 4 = offset 304 as output, register 5 = the block and
        // register 6 = the offset-224 buffer.
        ctx->SetS32(4, ctx->GetS32(29) + 304);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 1610188ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetFpuBits(0));
        sub_003DB2C8(ctx, ram);
        // The result at 304..367 is read for the block copy before the writes at 304..316 reuse
        // its first row.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetS32(6, ctx->GetS32(29) + 304);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(2));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetVec(3));
        // F[0] receives the bit pattern 1056964608 unchanged. The row at 304 becomes that value
        // twice, then F[20], then zero. Registers 5 and 6 both point at that row for sub_003DB6D0,
        // with register 4 = the offset-96 buffer.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetVec(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 316u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(20));
        ctx->SetU64(31, 1610260ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetFpuBits(0));
        sub_003DB6D0(ctx, ram);
        // The last sub_003DB2C8 call takes the block and the offset-96 buffer and writes to 368.
        // Its 64 bytes become the final contents of record offsets 48..111.
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1610276ul);
        ctx->SetS32(4, ctx->GetS32(29) + 368);
        sub_003DB2C8(ctx, ram);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetVec(3));
        // Restores registers 16 to 21, register 31 and F[20] to F[23] from the slots used at
        // entry, interleaved with the final block copy. Register 29 is restored last because every
        // restore is addressed through it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetVec(2));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480u));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetVec(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 552u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetS32(29, ctx->GetS32(29) + 576);
        // OnReturn receives the restored register 31 as the address to continue at.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
