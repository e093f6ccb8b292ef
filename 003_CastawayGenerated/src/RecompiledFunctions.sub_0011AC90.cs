/*
 * Computes distances and an angle value between three points, and works once per object: register
 * 4 holds the object pointer, and the body runs only while the word at object offset 680 is zero,
 * which it then sets to 1. Three calls to sub_00404290 fill stack buffers at sp+0, sp+64 and
 * sp+128 from the words at object offsets 640, 644 and 648. The floats at byte 48 of those buffers
 * serve as points A, B and C. |A−B| and |B−C| go to offsets 652 and 656, a law-of-cosines value at
 * B goes through sub_0035D8E0 into offset 660, and 12 bytes from sub_003DB168 land at offset 668.
 * A 352-byte stack frame keeps registers 16 to 19 and the return address, and is restored on both
 * paths.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0011AC90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry, the method returns before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0011AC90, ctx, ram)) return;
        // Register 29 is the stack pointer. The frame spans sp+0 to sp+351: scratch buffers sit
        // below 272, and saved registers sit from 272 up.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -352)));
        // Registers 16 to 19 are overwritten below but must look unchanged to the caller. Their
        // full 128-bit values are saved here and reloaded in the epilogue.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(19));
        // Register 0 is the hardwired zero register, so adding it is a plain copy: register 18
        // keeps the object pointer for the whole body.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 680)));
        // A nonzero word at offset 680 means the values were already computed, so only the
        // epilogue runs.
        bool skip = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 19 keeps the second argument. It is passed again as the first argument of every
        // later call.
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!skip)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 640)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // Each call is preceded by loading register 31 with the address after the call site,
            // because the callee hands that value to RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, (ulong)0x0011ACC8);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00404290(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 644)));
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 64)));
            ctx->SetU64(31, (ulong)0x0011ACD8);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00404290(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 648)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x0011ACE8);
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 128)));
            sub_00404290(ctx, ram);
            // Register 3 points at the float row at sp+48 (point A), register 16 at sp+112 (point
            // B), and register 2 at sp+176 (point C).
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(29) + 48)));
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 112)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 208)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(29) + 176)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 224)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
            // Each difference is taken component by component from the words at +0, +4, +8 and +12
            // of two rows. Only the first three enter the squared sums below.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 240)));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[5]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 212), ctx->GetFpuBits(1));
            // F0 becomes A.x−B.x. The A−B vector's first three components end up at sp+192, sp+196
            // and sp+200, where the later squared-length pass reads them back.
            ctx->F[0] = Ps2Float.Sub(ctx->F[9], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 216), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 220), ctx->GetFpuBits(2));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetFpuBits(0));
            // F6 builds |A−B|² as (A.x−B.x)² + (A.y−B.y)² + (A.z−B.z)². For example, A=(3,4,0) and
            // B=(0,0,0) give 25.
            ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetFpuBits(0));
            // F3 becomes B.x−C.x and F9 becomes A.x−C.x. These seed the B−C vector at sp+208 and
            // the A−C vector at sp+224.
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            ctx->F[9] = Ps2Float.Sub(ctx->F[9], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196), ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 200), ctx->GetFpuBits(1));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[1]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetFpuBits(3));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 228), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 232), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 236), ctx->GetFpuBits(2));
            // F8 and F7 hold the y and z of B−C, completing the B−C vector at sp+208 to sp+216 and
            // feeding |B−C| below.
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 212), ctx->GetFpuBits(8));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 216), ctx->GetFpuBits(7));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetFpuBits(9));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 252), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 244), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 248), ctx->GetFpuBits(1));
            // Register 6 still points at sp+240, so this copies the y and z of A−C into sp+228 and
            // sp+232. The A−C vector is then complete at sp+224.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 228), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 232), ctx->GetFpuBits(1));
            // F6 becomes |A−B| (5 in the example above) and is stored at offset 652. F3 becomes
            // |B−C| and is stored at offset 656 a few steps later.
            ctx->F[6] = Ps2Float.Sqrt(ctx->F[6]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 652), ctx->GetFpuBits(6));
            ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
            ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 640)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 656), ctx->GetFpuBits(3));
            ctx->SetU64(31, (ulong)0x0011AE48);
            // The next six calls pair each of the words at 640, 644 and 648 with two object areas.
            // sub_00404290 writes to offsets 256, 320 and 384, and sub_003F4548 to offsets 448,
            // 512 and 576.
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(18) + 256)));
            sub_00404290(ctx, ram);
            // Register 17 keeps the pointer to offset 448, which is passed again to sub_003DB168.
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(18) + 448)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 640)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x0011AE5C);
            ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003F4548(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 644)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x0011AE6C);
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(18) + 320)));
            sub_00404290(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 644)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x0011AE7C);
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(18) + 512)));
            sub_003F4548(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 648)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x0011AE8C);
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(18) + 384)));
            sub_00404290(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 648)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x0011AE9C);
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(18) + 576)));
            sub_003F4548(ctx, ram);
            // The squared lengths are recomputed from the saved vectors: F12=|A−B|², F1=|B−C|²,
            // F0=|A−C|². F2 and F3 reload the two stored lengths.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 196)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[12]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 212)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 216)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[2]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 228)));
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 232)));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 652)));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 656)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[7]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
            // Doubling F2 and multiplying it by F3 gives 2·|A−B|·|B−C|, the law-of-cosines
            // denominator.
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            // F12 ends as (|A−B|²+|B−C|²−|A−C|²)/(2|A−B||B−C|), the cosine of the angle at B
            // between A and C. For example, A=(1,0,0), B=(0,0,0) and C=(0,1,0) give (1+1−2)/2 = 0.
            // If A or C coincides with B, the divisor is zero.
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
            ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[2]);
            ctx->SetU64(31, (ulong)0x0011AF20);
            // The float input is left in F12 for sub_0035D8E0, and its float result is read back
            // from F0.
            RecompiledFunctions.sub_0035D8E0(ctx, ram);
            // Loading the upper half and ORing in the low bits builds a 32-bit float constant in
            // register 1. It is then moved into F1 without conversion.
            ctx->SetS32(1, unchecked((int)0x40490000));
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 4059));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 256)));
            // Offset 660 receives the constant minus the value returned by sub_0035D8E0.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->SetU64(31, (ulong)0x0011AF44);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 660), ctx->GetFpuBits(1));
            // sub_003DB168 gets a result buffer at sp+256, the object area at offset 448, and the
            // row buffer at sp+112.
            RecompiledFunctions.sub_003DB168(ctx, ram);
            // The four result words are copied to sp+240 to sp+252, overwriting the A−C data that
            // is no longer needed.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
            ctx->SetS32(2, unchecked((int)0x00000001));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 260)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 264)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 268)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 244), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 248), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 252), ctx->GetFpuBits(2));
            // The left/right doubleword pair reads the 8 bytes at sp+240 into register 3 without
            // an alignment requirement. The word at sp+248 goes to register 4.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 247));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 240));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 248)));
            // The same pair writes those 8 bytes to offsets 668 to 675, which need not be 8-byte
            // aligned. The word at 676 completes a 12-byte copy of the first three result words.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(18) + 675));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(18) + 668));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 676), ctx->GetU32(4));
            // Setting the gate word to 1 makes later calls on the same object skip the body until
            // something clears it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 680), ctx->GetU32(2));
        }
        // Registers 16 to 19 and the return address are reloaded before the stack pointer is
        // raised by the same 352 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 352)));
        // Control goes back through the dispatcher to the return address restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
