/*
 * Builds a strip of four-record groups along the line between two 3D points and hands each group
 * to a function reached through the second argument. The first argument (register 4) is the object
 * the two points are derived from, through two calls to sub_00248A48 and one to sub_0031BE28. The
 * second argument (register 5, spilled to sp+80) is the target that sub_004094E8 and the per-step
 * indirect call work on. Both points are shifted sideways by a small multiple of the xy
 * perpendicular of their direction, and the distance between them sets the step count. Register 2
 * returns the truncated absolute x difference of the unshifted points, or their y difference when
 * the x values are equal.
 */
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5; register 29 is the stack pointer and register 31 the
    /// return address handed to OnReturn on exit. Scratch data lives in the stack frame: point A at
    /// sp+0..11, point B at sp+16..27, a perpendicular pair at sp+32..39, a direction vector at
    /// sp+64..72, the return value at sp+84, and the loop counter at sp+88.
    /// </summary>
    public static unsafe void sub_0031C930(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body, including the frame setup, is skipped.
        if (CheckEntry(0x31C930, ctx, ram)) return;
        // Opens a 432-byte frame; every save slot used below lies between sp+224 and sp+419, and
        // the matching add at the end must use the same size.
        ctx->SetS32(29, ctx->GetS32(29) + -432);
        // Saved registers 16-23 and 30 are used across the calls and the loop below (the record
        // base, the record addresses and the step count), so the caller's values are stored here
        // and restored before returning.
        Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy: register 17 keeps the first
        // argument for later reads at +32 and +36.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The second argument is spilled to sp+80 because register 5 is reused for call arguments
        // and mode tests.
        Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(5));
        Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 224, ctx->GetU64(31));
        // FPU registers 20-24 are overwritten later: 21 and 22 hold the per-step increments, and
        // 20, 23 and 24 hold constants. Their caller values are saved here and reloaded in the
        // epilogue.
        Write32(ctx, ram, ctx->GetU32(29) + 416, ctx->GetFpuBits(24));
        Write32(ctx, ram, ctx->GetU32(29) + 408, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(29) + 400, ctx->GetFpuBits(22));
        Write32(ctx, ram, ctx->GetU32(29) + 392, ctx->GetFpuBits(21));
        // The resume address goes into register 31 before each direct call, since each function
        // hands register 31 to OnReturn on exit.
        ctx->SetU64(31, 0x31C984);
        Write32(ctx, ram, ctx->GetU32(29) + 384, ctx->GetFpuBits(20));
        // First call gets the stack base (sp+0) and the first argument; the point read back later
        // from sp+0..8 is called A.
        sub_00248A48(ctx, ram);
        // Register 16 temporarily holds sp+16, the slot for point B, and is later replaced by the
        // sub_004094E8 result.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        // Second call gets sp+16 and the address 3 bytes past the first argument.
        ctx->SetS32(5, ctx->GetS32(17) + 3);
        ctx->SetU64(31, 0x31C994);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248A48(ctx, ram);
        // sub_0031BE28 receives the two words at +32 and +36 of the first argument, then the
        // addresses of A and B in registers 6 and 7. The same two words select the flip mode
        // below.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 32));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 36));
        ctx->SetU64(31, 0x31C9A8);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0031BE28(ctx, ram);
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 16));
        // The return value depends on this test: unequal x values give |Ax − Bx|, equal ones give
        // |Ay − By|. Both branches leave Ay in FPU 3 and By in FPU 1, which the y difference below
        // relies on.
        ctx->Cop1Condition = ctx->F[1].CompareEq(ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
        ctx->F[0] = ctx->F[1].Sub(ctx->F[0]);
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 20));
        }
        else
        {
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
        ctx->F[0] = ctx->F[0].Sub(ctx->F[1]);
        }
        // Example: Ax = 2, Bx = 5 gives |−3| = 3, so sp+84 holds 3; with Ax = Bx = 5, Ay = 1 and
        // By = 7 it holds 6.
        ctx->F[0] = ctx->F[0].Abs();
        ctx->SetFpuBits(2, (uint)ctx->F[0].CvtWS());
        Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(2));
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 16));
        // Forms the B − A difference (dx, dy, dz), stores it at sp+64..72, and sums its squares
        // for the segment length.
        ctx->F[5] = ctx->F[1].Sub(ctx->F[3]);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[4] = ctx->F[2].Sub(ctx->F[0]);
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->F[2] = ctx->F[5].Mul(ctx->F[5]);
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(5));
        ctx->F[3] = ctx->F[3].Sub(ctx->F[1]);
        ctx->F[0] = ctx->F[4].Mul(ctx->F[4]);
        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(4));
        ctx->F[1] = ctx->F[3].Mul(ctx->F[3]);
        Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(3));
        ctx->F[0] = ctx->F[0].Add(ctx->F[2]);
        ctx->F[1] = ctx->F[0].Add(ctx->F[1]);
        // Example: dx = 3, dy = 4, dz = 0 gives length 5.
        ctx->F[1] = ctx->F[1].Sqrt();
        // Register 0 supplies the bit pattern of 0.0f for the zero-length test.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = ctx->F[1].CompareEq(ctx->F[0]);
        bool zeroLength = ctx->Cop1Condition;
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 64));
        // Normalizing only for nonzero length avoids a division by zero. For a zero-length segment
        // all three differences are already zero and are left as they are.
        if (!zeroLength)
        {
        // 1065353216 is the IEEE-754 bit pattern of 1.0f, so FPU 0 becomes 1/length. Example:
        // length 5 gives 0.2, and the direction becomes (0.6, 0.8, 0).
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[0] = ctx->F[0].Div(ctx->F[1]);
        ctx->F[1] = ctx->F[3].Mul(ctx->F[0]);
        ctx->F[2] = ctx->F[4].Mul(ctx->F[0]);
        ctx->F[0] = ctx->F[5].Mul(ctx->F[0]);
        Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(2));
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 64));
        }
        // Copies the direction to sp+48..56, and stores the xy perpendicular (−dy, dx) at
        // sp+32..36. With direction (0.6, 0.8) the perpendicular is (−0.8, 0.6).
        ctx->SetS32(2, ctx->GetS32(29) + 64);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 32));
        ctx->SetS32(5, 2);
        Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4));
        Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
        ctx->F[0] = ctx->F[0].Neg();
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 8));
        Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(2));
        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        // The perpendicular is negated when word +32 of the first argument is 2 or 4. When it is
        // neither, the perpendicular is negated when word +36 is 1 or 2, and left unchanged
        // otherwise.
        bool modeIsTwo = ctx->GetU64(3) == ctx->GetU64(5);
        Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(1));
        bool applyFlip = true;
        bool reloadOffset = true;
        if (!modeIsTwo)
        {
        ctx->SetS32(2, 4);
        bool modeIsFour = ctx->GetU64(3) == ctx->GetU64(2);
        // Register 2 is set to 1 after the mode-4 test, so the comparison with word +36 below
        // tests for 1, while register 5 still holds 2.
        ctx->SetS32(2, 1);
        if (!modeIsFour)
        {
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 36));
        bool secondModeIsOne = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 32));
        // For the mode-1 case FPU 0 already holds sp+32, so the reload in the flip block can be
        // skipped.
        if (secondModeIsOne) reloadOffset = false;
        else if (!(ctx->GetU64(4) == ctx->GetU64(5))) applyFlip = false;
        }
        }
        if (applyFlip)
        {
        // Negates both perpendicular components, e.g. (−0.8, 0.6) becomes (0.8, −0.6), and writes
        // them to sp+48..55.
        if (reloadOffset) ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->F[0] = ctx->F[0].Neg();
        ctx->F[1] = ctx->F[1].Neg();
        Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
        // The unaligned left/right doubleword load and store pair moves those 8 bytes from sp+48
        // to sp+32, replacing the perpendicular with its negation.
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        }
        // The two-step build gives the float whose bits are 0x3D23D70A, about 0.04. That scale
        // shrinks the perpendicular to a small sideways offset.
        ctx->SetS32(1, 1025703936);
        ctx->SetU64(1, ctx->GetU64(1) | 0xD70A);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->F[0] = ctx->F[0].Mul(ctx->F[2]);
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->F[5] = ctx->F[5].Mul(ctx->F[2]);
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(7, Read32(ctx, ram, ctx->GetU32(29) + 20));
        // Adds the same xy offset to both A and B and writes the shifted points back to sp+0 and
        // sp+16. The z values are not shifted.
        ctx->F[1] = ctx->F[1].Add(ctx->F[0]);
        ctx->F[6] = ctx->F[6].Add(ctx->F[0]);
        ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[3] = ctx->F[3].Add(ctx->F[5]);
        ctx->SetFpuBits(9, Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->F[7] = ctx->F[7].Add(ctx->F[5]);
        Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(1));
        ctx->F[1] = ctx->F[1].Sub(ctx->F[6]);
        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
        ctx->F[4] = ctx->F[4].Sub(ctx->F[9]);
        ctx->F[2] = ctx->F[3].Sub(ctx->F[7]);
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(5));
        // Length of the shifted segment from its squared x, y and z differences. It is truncated
        // to an integer and becomes the step count in register 21.
        ctx->F[0] = ctx->F[1].Mul(ctx->F[1]);
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(6));
        ctx->F[8] = ctx->F[4].Mul(ctx->F[4]);
        Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(7));
        ctx->F[3] = ctx->F[2].Mul(ctx->F[2]);
        Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(2));
        Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(4));
        ctx->F[0] = ctx->F[0].Add(ctx->F[3]);
        ctx->F[0] = ctx->F[0].Add(ctx->F[8]);
        ctx->F[0] = ctx->F[0].Sqrt();
        ctx->SetFpuBits(1, (uint)ctx->F[0].CvtWS());
        ctx->SetS32(21, (int)ctx->GetFpuBits(1));
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(5, 320);
        ctx->SetS32(6, 16);
        // A count that converts to 0 or less is replaced by 1 (from register 3), so the later
        // division by the count never uses zero.
        ctx->SetU64(2, (ctx->GetS64(0) < ctx->GetS64(21)) ? 1UL : 0UL);
        ctx->SetU64(31, 0x31CBA4);
        if (ctx->GetU64(2) == 0)
        {
        ctx->SetU64(21, ctx->GetU64(3));
        }
        // Called with the second argument, 320 and 16. The address it returns in register 2
        // becomes the record base in register 16. 320 is exactly the span of the four 80-byte
        // records written per step.
        sub_004094E8(ctx, ram);
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(3, ctx->GetU32(21));
        ctx->F[3] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(3)));
        ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->F[1] = ctx->F[1].Sub(ctx->F[4]);
        ctx->F[0] = ctx->F[0].Sub(ctx->F[2]);
        // Per-step x and y increments: the shifted B − A difference divided by the count. Example:
        // x going from 0 to 3 over 5 steps gives 0.6 per step.
        ctx->F[22] = ctx->F[1].Div(ctx->F[3]);
        ctx->F[21] = ctx->F[0].Div(ctx->F[3]);
        bool noSteps = ctx->GetS64(21) <= 0;
        // Register 3 is the step index, starting at 0. The loop body runs once for each index
        // below the count.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noSteps)
        {
        // Each record is 80 bytes (five 16-byte groups) at base +0, +80, +160 and +240. These
        // registers hold addresses inside those records that the loop reuses.
        ctx->SetS32(2, ctx->GetS32(16) + 176);
        ctx->SetS32(4, ctx->GetS32(16) + 256);
        ctx->SetS32(11, ctx->GetS32(16) + 112);
        ctx->SetS32(10, ctx->GetS32(16) + 192);
        ctx->SetS32(9, ctx->GetS32(16) + 272);
        // Bit patterns for 3.0f (FPU 24), 1.0f (FPU 20) and −1.0f (FPU 23). They sit in saved FPU
        // registers so they survive the indirect calls.
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(24, ctx->GetU32(1));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(22, 128);
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        ctx->SetS32(20, ctx->GetS32(16) + 80);
        // Record addresses base+176 and base+256 are kept on the stack because registers 2 and 4
        // are reused as scratch inside the loop.
        Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
        ctx->SetS32(14, ctx->GetS32(16) + 16);
        Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(4));
        ctx->SetS32(17, ctx->GetS32(16) + 32);
        ctx->SetS32(13, ctx->GetS32(16) + 48);
        ctx->SetS32(12, ctx->GetS32(16) + 64);
        ctx->SetS32(19, ctx->GetS32(16) + 160);
        ctx->SetS32(18, ctx->GetS32(16) + 240);
        // Registers 8, 30 and 23 duplicate the addresses in registers 11, 10 and 9 for the copy
        // steps.
        ctx->SetU64(8, ctx->GetU64(11) + ctx->GetU64(0));
        ctx->SetU64(30, ctx->GetU64(10) + ctx->GetU64(0));
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        bool moreSteps;
        do
        {
        ctx->SetFpuBits(2, ctx->GetU32(3));
        // Converts the step index to float for the position. The index is then incremented and
        // spilled to sp+88, because register 3 becomes a copy pointer below.
        ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
        ctx->SetS32(2, 127);
        Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(16) + 96);
        // Record 0 header: the words at base+16..31 become 0, 127, 0, 128, and base+48..63 all
        // become 128.
        Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(22));
        ctx->F[3] = ctx->F[21].Mul(ctx->F[2]);
        Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(22));
        ctx->F[2] = ctx->F[22].Mul(ctx->F[2]);
        Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(22));
        ctx->SetS32(5, 3);
        Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(22));
        ctx->SetS32(3, ctx->GetS32(16) + 16);
        Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(22));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 4));
        // Record 0 position is (Ax + i·stepX, Ay + i·stepY, 3.0, 1.0). Its x, y, z and w are also
        // written into record 1's first group.
        ctx->F[0] = ctx->F[0].Add(ctx->F[2]);
        Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(24));
        ctx->F[1] = ctx->F[1].Add(ctx->F[3]);
        Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
        Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 8));
        Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 12));
        Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetFpuBits(1));
        bool moreWords1;
        // Copies four words: the counter starts at 3 and the loop ends after it reaches −1
        // (3→2→1→0→−1). Here base+16..31 goes to base+96..111.
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        ctx->SetS32(2, -1);
        moreWords1 = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords1);
        // Record 1 takes record 0's third group (base+32..47) into base+112..127. Two copy loops
        // then move base+48..63 and base+64..79 into base+128..159.
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 32));
        ctx->SetS32(4, ctx->GetS32(20) + 48);
        ctx->SetS32(5, 3);
        ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(20) + 32, ctx->GetFpuBits(0));
        ctx->SetS32(6, ctx->GetS32(20) + 64);
        ctx->SetS32(7, -1);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 4));
        Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 8));
        Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 12));
        Write32(ctx, ram, ctx->GetU32(8) + 12, ctx->GetFpuBits(0));
        bool moreWords2;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords2 = !(ctx->GetU64(5) == ctx->GetU64(7));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords2);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(5, 3);
        ctx->SetU64(3, ctx->GetU64(12) + ctx->GetU64(0));
        ctx->SetS32(6, -1);
        bool moreWords3;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords3 = !(ctx->GetU64(5) == ctx->GetU64(6));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords3);
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(5, 3);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
        // Record 1 position is the next point along the line, (x + stepX, y + stepY, 3.0, 1.0).
        ctx->F[1] = ctx->F[1].Add(ctx->F[22]);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 96));
        ctx->F[0] = ctx->F[0].Add(ctx->F[21]);
        ctx->SetS32(6, -1);
        Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetFpuBits(24));
        Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetFpuBits(20));
        // Record 2 is built from record 0 the same way into base+160..239. Its position is then
        // reset at 381-384.
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 4));
        Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 8));
        Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 12));
        Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetFpuBits(1));
        bool moreWords4;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords4 = !(ctx->GetU64(5) == ctx->GetU64(6));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords4);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 32));
        ctx->SetS32(4, ctx->GetS32(19) + 48);
        ctx->SetS32(5, 3);
        ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(19) + 32, ctx->GetFpuBits(0));
        ctx->SetS32(6, ctx->GetS32(19) + 64);
        ctx->SetS32(7, -1);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 4));
        Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 8));
        Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 12));
        Write32(ctx, ram, ctx->GetU32(30) + 12, ctx->GetFpuBits(0));
        bool moreWords5;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords5 = !(ctx->GetU64(5) == ctx->GetU64(7));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords5);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(5, 3);
        ctx->SetU64(3, ctx->GetU64(12) + ctx->GetU64(0));
        ctx->SetS32(6, -1);
        bool moreWords6;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords6 = !(ctx->GetU64(5) == ctx->GetU64(6));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords6);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(5, 3);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 92));
        ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(6, -1);
        // Record 2 position is (x, y, 0.0, 1.0). Register 0 provides the 0.0f bit pattern.
        Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetFpuBits(20));
        // Record 3 is built from record 0 into base+240..319, which ends exactly at the 320 bytes
        // passed to sub_004094E8.
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 4));
        Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 8));
        Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 12));
        Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetFpuBits(1));
        bool moreWords7;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords7 = !(ctx->GetU64(5) == ctx->GetU64(6));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords7);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 32));
        ctx->SetS32(4, ctx->GetS32(18) + 48);
        ctx->SetS32(5, 3);
        ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetFpuBits(0));
        ctx->SetS32(6, ctx->GetS32(18) + 64);
        ctx->SetS32(7, -1);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 4));
        Write32(ctx, ram, ctx->GetU32(23) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 8));
        Write32(ctx, ram, ctx->GetU32(23) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 12));
        Write32(ctx, ram, ctx->GetU32(23) + 12, ctx->GetFpuBits(0));
        bool moreWords8;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords8 = !(ctx->GetU64(5) == ctx->GetU64(7));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords8);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(5, 3);
        ctx->SetU64(3, ctx->GetU64(12) + ctx->GetU64(0));
        ctx->SetS32(6, -1);
        bool moreWords9;
        do
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        moreWords9 = !(ctx->GetU64(5) == ctx->GetU64(6));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (moreWords9);
        // Record 3 position is the next point at z 0.0: (x + stepX, y + stepY, 0.0, 1.0), read
        // back from record 1.
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 84));
        ctx->SetS32(6, 4);
        Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetFpuBits(20));
        // These writes come after all the copies, so they set the final third groups: record 0 (1,
        // −1, 0, 0), record 1 (1, 0, 0, 0), record 2 (0, −1, 0, 0), record 3 (0, 0, 0, 0).
        Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetFpuBits(20));
        Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetFpuBits(20));
        Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 12, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 4, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(10) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 12, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 272, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetU32(0));
        // The call target comes from the word at +96 of the second argument. At that address, the
        // sign-extended halfword at +24 is added to the second argument to form register 4, and
        // the word at +28 is the target. Example: a halfword of 0xFFF8 gives the second argument
        // minus 8.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 96));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 24));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 28));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 80));
        // Registers 8-14 hold record addresses needed in later steps, and the indirect call may
        // change them, so they are stored to sp+112..223 and reloaded right after it.
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(8));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(9));
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(10));
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(11));
        Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(12));
        Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(13));
        uint drawTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x31CFB8);
        Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(14));
        // The indirect call gets the adjusted pointer, the record base in register 5, and the
        // count 4 in register 6.
        CallIndirect(drawTarget, ctx, ram);
        // Reloads the incremented step index spilled at sp+88 and continues while it is below the
        // step count.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 88));
        ctx->SetVec(8, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(21)) ? 1UL : 0UL);
        ctx->SetVec(9, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(10, Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(11, Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(12, Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(13, Read128(ctx, ram, ctx->GetU32(29) + 192));
        moreSteps = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(14, Read128(ctx, ram, ctx->GetU32(29) + 208));
        } while (moreSteps);
        }
        // The return value is the integer absolute difference stored at sp+84 before any shifting.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetFpuBits(24, Read32(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 408));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 392));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 384));
        // Releases the 432-byte frame after every saved register has been reloaded from it.
        ctx->SetS32(29, ctx->GetS32(29) + 432);
        OnReturn(ctx, ctx->GetU32(31));
    }
}
