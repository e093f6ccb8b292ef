/*
 * Computes a three-float result for one entry of a sequence and writes it as 12 bytes to a
 * caller-given address. Entry records are fetched through sub_003D34E8 into stack buffers at sp+0,
 * sp+32 and sp+64, and the entry count is read from the word at offset 24 of the object in r4.
 * That count and the requested index select a case: first entry, last entry or interior entry. The
 * first and last cases use a plain neighbour difference when the count is 2, and otherwise blend
 * that difference with the result of a nested call to this same routine. Inputs arrive in r4–r7
 * and the result leaves only through memory; registers 16–21 and r31 are saved in the frame and
 * restored on every path before OnReturn.
 */
#nullable disable
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs: r4 addresses the sequence object, r5 is a flag that only matters in the interior
    /// case, r6 is the entry index and r7 is the destination for the 12-byte result.
    /// </summary>
    public static unsafe void sub_003D3AF8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
        // nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x3D3AF8, ctx, ram)) return;
        // Reserves a 336-byte frame; the matching +336 at the end must stay in step, and every
        // stack offset used below falls inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(17));
        // Inputs are moved into saved registers so they survive the calls that follow: r16 holds
        // the object, r18 the index, r20 the flag and r21 the destination.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(18));
        // r17 points at the buffer at sp+32 that receives the requested entry; records read here
        // are used as floats at +0, +4 and +8, an integer at +12 and, in the interior case, a
        // float at +16.
        ctx->SetS32(17, ctx->GetS32(29) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224, ctx->GetU64(31));
        // Argument set-up for sub_003D34E8(object, index, sp+32); r4 still holds the object from
        // entry, so only r5 and r6 are loaded.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3D3B38);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D34E8(ctx, ram);
        // True means the result sits at sp+96..107 and the shared tail copies it out; the blend
        // paths copy their own result from sp+112 and clear this flag.
        bool storeFromStack = true;
        // Index 0 has a neighbour on only one side, entry 1, which is fetched into sp+64.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetS32(18, ctx->GetS32(29) + 64);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x3D3B54);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003D34E8(ctx, ram);
            // The count is read again after the call; a count of exactly 2 selects the plain
            // difference, anything else the blend.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(2, 2);
            bool branchTaken = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!branchTaken)
            {
                // Count-2 case: result = entry1 − entry0 per component at +0, +4 and +8; for
                // example (1,2,3) and (4,6,8) give (3,4,5), stored at sp+96..104 for the shared
                // copy.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(0));
            }
            else
            {
                // Recurse with flag 0, index 1 and destination sp+96, so the nested result lands
                // in this frame; r4 was reset to the object before the branch. For counts of 3 or
                // more, index 1 is interior in the nested call, so the recursion goes only one
                // level.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x3D3BA8);
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                // r16, r17 and r18 still hold their values after this call because the callee
                // saves and restores registers 16–21.
                sub_003D3AF8(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                // Two constants are loaded as raw bit patterns through r1 into FPU registers 0 and
                // 2; call them K1 and K2. K1 scales the neighbour difference and K2 scales the
                // nested result.
                ctx->SetS32(1, 1069547520);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                // Builds, per component, K1·(entry1 − entry0) − K2·nested; the final values are
                // stored at sp+112, sp+116 and sp+120.
                ctx->F[9] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(1));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(3));
                ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(4));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(8));
                ctx->F[1] = Ps2Float.Sub(ctx->F[9], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Sub(ctx->F[0], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(5));
                // The left/right pair at +7 and +0 loads the 8 bytes at sp+112 into r2 whatever
                // their alignment, and the store pair writes them to the destination the same way;
                // the third word goes through r3 to destination+8.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetU32(3));
                // r16 is restored here because this path skips the shared tail.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
                storeFromStack = false;
            }
        }
        else
        {
            // r2 = count − 1, the last valid index. Index 0 was tested first, so it never reaches
            // this comparison.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(2, ctx->GetS32(5) + -1);
            // Index equal to count − 1 selects the last-entry case, which looks back at the entry
            // before it.
            bool branchTaken2 = ctx->GetU64(18) != ctx->GetU64(2);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            if (!branchTaken2)
            {
                // The previous entry, index count − 2, is fetched into sp+0, and r18 keeps that
                // index for a possible nested call.
                ctx->SetS32(18, ctx->GetS32(5) + -2);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3D3C7C);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D34E8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                ctx->SetS32(2, 2);
                bool branchTaken3 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!branchTaken3)
                {
                    // Count-2 case: result = current − previous, meaning the sp+32 buffer minus
                    // the sp+0 buffer per component, stored at sp+96..104.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(2));
                }
                else
                {
                    // Recurse with flag 1 and index count − 2 into sp+96; for counts of 3 or more
                    // that index is neither 0 nor count − 1, so the nested call takes the interior
                    // case.
                    ctx->SetS32(5, 1);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3D3CD0);
                    ctx->SetS32(7, ctx->GetS32(29) + 96);
                    sub_003D3AF8(ctx, ram);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    // Same blend as the first-entry case but with the backward difference:
                    // K1·(current − previous) − K2·nested, placed at sp+112..120 and copied to the
                    // destination below.
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    // The same two raw constants as in the first-entry blend, here in FPU
                    // registers 1 (K1) and 0 (K2).
                    ctx->SetS32(1, 1069547520);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[5]);
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                    ctx->F[9] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                    ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(3));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[8], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(2));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180, ctx->GetFpuBits(4));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[9], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetFpuBits(8));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(9));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200, ctx->GetFpuBits(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetU32(3));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
                    storeFromStack = false;
                }
            }
            else
            {
                // Interior case: index − 1 is fetched into sp+0, since r6 already points at sp,
                // and index + 1 into sp+64; r19 keeps the sp+64 pointer for later reads.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3D3D90);
                ctx->SetS32(5, ctx->GetS32(18) + -1);
                sub_003D34E8(ctx, ram);
                ctx->SetS32(19, ctx->GetS32(29) + 64);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(18) + 1);
                ctx->SetU64(31, 0x3D3DA4);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003D34E8(ctx, ram);
                // Reads the integers at offset 12 of the previous, current and next records; r3 =
                // current − previous and r2 = next − current.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
                ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
                // The flag from the caller picks the numerator: 0 selects the earlier interval
                // (current − previous), nonzero the later one (next − current).
                bool branchTaken4 = ctx->GetU64(20) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
                if (!branchTaken4)
                {
                    ctx->SetFpuBits(10, ctx->GetU32(3));
                    ctx->F[10] = Ps2Float.CvtSW((int)ctx->GetFpuBits(10));
                    // In both arms r2 becomes next − previous, which serves as the denominator.
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                }
                else
                {
                    ctx->SetFpuBits(10, ctx->GetU32(2));
                    ctx->F[10] = Ps2Float.CvtSW((int)ctx->GetFpuBits(10));
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                }
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                ctx->SetFpuBits(4, ctx->GetU32(2));
                ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                // F10 = interval / span. For example, with integers 0, 10 and 30 in previous,
                // current and next, flag 0 gives 10/30 and flag 1 gives 20/30. If previous and
                // next hold equal integers the divisor is zero, and the result depends on
                // Ps2Float.Div.
                ctx->F[10] = Ps2Float.Div(ctx->F[10], ctx->F[4]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                // t is the float at offset 16 of the current record; with the constant K loaded
                // next, (K + t) weights the backward difference and (K − t) weights the forward
                // one.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[1]);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(5));
                ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(3));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                // Scales the backward difference current − previous, component by component, by (K
                // + t).
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(6));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                // The forward difference next − current is taken from the sp+64 and sp+32 buffers
                // and scaled by (K − t).
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[7]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[8]);
                ctx->F[9] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216, ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[7]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetFpuBits(1));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[9]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(9));
                ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, ctx->GetFpuBits(2));
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(0));
                // The sum of the two weighted differences is multiplied by F10 and stored at
                // sp+96..104 as the result for the shared copy.
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[10]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(3));
                ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(4));
                ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[10]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(2));
                ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[10]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(0));
            }
        }
        // Shared tail for the count-2 and interior cases: copy the 12 bytes at sp+96 to the
        // destination and restore r16.
        if (storeFromStack)
        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        }
        // The remaining saved registers and r31 are restored on every path before the frame is
        // popped.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        // Control leaves through OnReturn with the r31 value restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
