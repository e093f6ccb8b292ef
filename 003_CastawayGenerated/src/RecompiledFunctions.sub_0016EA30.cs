/*
 * Takes an object pointer in r4 and runs one MIPS-style routine on the emulated CpuContext
 * registers and byte RAM, with r29 as the stack pointer and r0 as the zero source for moves. It
 * divides two pairs of the object's floats, passes the quotients to sub_0034A460, and copies that
 * call's 12-byte output from sp+16 into the object at 144..155. When sub_0034A420 returns nonzero,
 * it builds a start point and two bound corners on the stack and narrows an interval over three
 * axes along the sp+16 vector. If every axis passes, it writes start + vector * interval end into
 * the object at 112..123.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0016EA30(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including frame setup, register
        // saves and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x0016EA30, ctx, ram)) return;
        // The 320-byte frame holds call arguments at sp+0/4, the vector at sp+16..24, bound
        // corners at sp+64 and sp+76, scratch triples at sp+96 and sp+112, and saved registers
        // from sp+160 upward.
        ctx->SetS32(29, ctx->GetS32(29) + -320); // L0016EA30
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256U, ctx->GetVec(17));
        // r5 points at sp+0, where the two quotients are stored just before the first call.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240U, ctx->GetVec(18));
        // r17 (sp+16) is also passed in r6 as the output area. It is read back after the call and
        // later serves as the per-axis vector.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetVec(20));
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetVec(16));
        // r20 keeps the incoming object pointer for the whole body. Every write to the caller's
        // object goes through it.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetVec(19));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(21));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312U, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304U, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296U, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288U, ctx->GetFpuBits(20));
        // The quotients are [372]/[292] and [376]/[296]. They are interleaved with the loads, so
        // each divisor must be loaded before its Div.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 372U));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 292U));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 376U));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 296U));
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        // Before each call, r31 is set to the address after that call site. The caller's own r31
        // was saved at sp+160 and is restored at the end.
        ctx->SetU64(31, 0x0016EAA4UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
        sub_0034A460(ctx, ram);
        // The LoadDoubleLeft/Right pair at +23 and +16 reads the eight bytes sp+16..23 into r2
        // whatever their alignment. Together with the word at +24, this moves three floats. The
        // same 12-byte copy idiom recurs below.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16U);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 151U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(20) + 144U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 152U, ctx->GetU32(3));
        ctx->SetU64(31, 0x0016EAC4UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0034A420(ctx, ram);
        // The branch test is taken before r16 is set, and r16 is set on both paths. A zero result
        // skips straight to the register restore, leaving object bytes 112..123 untouched.
        bool branchTaken_0016EA90 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, 5308416);
        if (!branchTaken_0016EA90)
        {
        // Three floats at the returned pointer +640..648 go to sp+32..40. They are later copied to
        // sp+96 as the per-axis start values.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 640U));
        ctx->SetS32(2, ctx->GetS32(2) + 640);
        // The integer is moved into f1 as a raw bit pattern, not converted. f1 is stored at
        // sp+144, which the success path overwrites with the final interval end.
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetFpuBits(0));
        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
        // Adding 4294944416U wraps modulo 2^32, so this reads the word 22880 bytes below r16. The
        // same word is passed in r4 to both sub_001E4380 and sub_001E4378.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416U)));
        // r21 starts at 0 and counts the axes processed by the loop.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetFpuBits(0));
        // f22 gets all bits clear, a float zero. It fills the stack triples and is the limit the
        // interval end is checked against.
        ctx->SetFpuBits(22, ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x0016EB10UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40U, ctx->GetFpuBits(0));
        sub_001E4380(ctx, ram);
        // The upper half is loaded first and the low 16 bits are ORed in to form a 32-bit pattern
        // for f23, the threshold each axis's helper result is compared against.
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        ctx->SetFpuBits(20, ctx->GetU32(2));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416U)));
        ctx->SetU64(31, 0x0016EB34UL);
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
        sub_001E4378(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 376U)));
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(3, 4784128);
        ctx->SetS32(22, ctx->GetS32(29) + 144);
        // r2 = word at ([r18+376]) + 60. It is then turned into a table address: (value - 1) << 2
        // plus 4784128 + 8176. For example, a value of 3 gives an offset of 8, the third 4-byte
        // entry.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60U)));
        ctx->SetS32(3, ctx->GetS32(3) + 8176);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetFpuBits(22));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[21]);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100U, ctx->GetFpuBits(22));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetFpuBits(22));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, 4915200);
        // The zero triple at sp+96 is copied to sp+76 and then to sp+64, so both corners start
        // cleared before individual components are set.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96U);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 83U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 76U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetU32(3));
        ctx->SetS32(18, ctx->GetS32(29) + 76);
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 2596U));
        ctx->SetS32(17, ctx->GetS32(29) + 96);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
        ctx->SetS32(16, ctx->GetS32(29) + 64);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 83U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 76U);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetU32(2));
        // sp+64 becomes (0, 0, table entry) and, below, sp+76 becomes (f20, f1, f20). These are
        // the two bound corners tested per axis.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetFpuBits(0));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100U, ctx->GetFpuBits(22));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96U);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 71U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 64U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100U, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetFpuBits(20));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96U);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 83U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 76U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetU32(7));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2600U));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36U));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40U));
        // The start point at sp+96..104 is the three floats saved from the returned pointer +640.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100U, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetFpuBits(2));
        // Each pass handles one axis. r19 walks the vector at sp+16, r17 the start point, r16 the
        // first corner and r18 the second, each advancing four bytes.
        do
        {
        ctx->SetU64(31, 0x0016EC28UL);
        // f12 carries the vector component into sub_0035D6E8, and its f0 result is compared with
        // f23 to choose the path.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0U));
        sub_0035D6E8(ctx, ram);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[23]);
        if (!ctx->Cop1Condition)
        {
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        }
        else
        {
        // On this path, the start value must lie between the first and second corner, inclusive.
        // Being below the first exits at once, and being above the second exits after the shared
        // counter step. No swap is done here, so corner order matters.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
        goto L_0016ED24;
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0U));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        goto L_0016EC9C;
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0U));
        // Each corner gives t = (corner - start) / component. For example, start 2, corners 0 and
        // 10, component 4 give -0.5 and 2.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0U));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->F[3] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
        // The swap leaves f3 as the smaller t and f1 as the larger. With component -4, the values
        // 0.5 and -2 become -2 and 0.5. f0 is copied first and serves as the swap temporary.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[3]);
        bool swapBounds = ctx->Cop1Condition;
        ctx->SetFpuBits(0, ctx->GetFpuBits(3));
        if (swapBounds)
        {
        ctx->SetFpuBits(3, ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
        }
        // The interval begin f21 is raised to the smaller t and the end f20 is lowered to the
        // larger t. The loop exits once the end drops below zero or below the begin.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[3]);
        if (ctx->Cop1Condition)
        {
        ctx->SetFpuBits(21, ctx->GetFpuBits(3));
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
        if (ctx->Cop1Condition)
        {
        ctx->SetFpuBits(20, ctx->GetFpuBits(1));
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
        if (ctx->Cop1Condition)
        {
        goto L_0016ED24;
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
        L_0016EC9C:;
        bool branchTaken_0016EC9C = ctx->Cop1Condition;
        // The counter is incremented before the exit test, on both the threshold path and the
        // interval path.
        ctx->SetS32(21, ctx->GetS32(21) + 1);
        if (branchTaken_0016EC9C)
        {
        goto L_0016ED24;
        }
        ctx->SetS32(18, ctx->GetS32(18) + 4);
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        // r2 = (counter < 3), which the while condition tests, so at most three axes run.
        ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 3L ? 1 : 0));
        ctx->SetS32(19, ctx->GetS32(19) + 4);
        }
        while (ctx->GetU64(2) != ctx->GetU64(0));
        // r22 is sp+144, which now receives the final interval end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0U, ctx->GetFpuBits(20));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U));
        // The result is start + vector * f20. For example, start (1, 2, 3), vector (0, 0, 2) and
        // f20 = 1.5 give (1, 2, 6), placed at sp+112 and copied to sp+48.
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100U));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104U));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132U, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116U, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120U, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136U, ctx->GetFpuBits(5));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112U);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56U, ctx->GetU32(7));
        // Reached both by falling through after the loop and by every early exit. Copies the 12
        // bytes at sp+48..59 into object bytes 112..123.
        L_0016ED24:;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48U);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 119U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(20) + 112U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 120U, ctx->GetU32(5));
        }
        // Saved vector, r31 and FPU registers are reloaded from the same offsets used at entry
        // before the frame is released. Control then passes to OnReturn with the restored r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312U));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304U));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288U));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
