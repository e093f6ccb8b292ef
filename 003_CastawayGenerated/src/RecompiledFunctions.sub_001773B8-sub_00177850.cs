using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Clears an 8-byte field of the record at r4, chosen by r5. A value of 7 clears bytes 0x34 to
    /// 0x3b, 8 clears bytes 0x3c to 0x43, and any other value writes nothing to the record.
    /// </summary>
    public static unsafe void sub_001773B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001773B8u, ctx, ram)) return;
        ctx->SetU64(2, 0x0007u);              // 001773B8  ADDIU r2, r0, 0x0007
        bool notSeven = ctx->GetU64(5) != ctx->GetU64(2);  // 001773BC  BNE r5, r2, 0x177410
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // 001773C0  ADDIU r29, r29, -0x10
        if (!notSeven)
        {
            // The 16-byte frame is only scratch. Two zero words build a doubleword that the
            // LDL/LDR pair reads back and the SDL/SDR pair stores with no alignment requirement on
            // the target.
            Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));  // 001773C4  SW r0, 0x4(r29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // 001773C8  SW r0, 0x0(r29)
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);  // 001773CC  LDL r2, 0x7(r29)
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));  // 001773D0  LDR r2, 0x0(r29)
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 59u);  // 001773D4  SDL r2, 0x3b(r4)
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 52u);  // 001773D8  SDR r2, 0x34(r4)
        }
        else
        {
            ctx->SetU64(2, 0x0008u);              // 00177410  ADDIU r2, r0, 0x0008
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));  // 0017741C  SW r0, 0x4(r29)
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // 00177420  SW r0, 0x0(r29)
                LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);  // 00177424  LDL r2, 0x7(r29)
                LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));  // 00177428  LDR r2, 0x0(r29)
                StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 67u);  // 0017742C  SDL r2, 0x43(r4)
                StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 60u);  // 00177430  SDR r2, 0x3c(r4)
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // 001773DC  ADDIU r29, r29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Uses the same selection as sub_001773B8, but each 4-byte half of the chosen field gets the
    /// raw bits of f12, so the float is stored twice side by side.
    /// </summary>
    public static unsafe void sub_00177410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177410u, ctx, ram)) return;
        ctx->SetS32(2, 7);
        bool notSeven = ctx->GetU64(5) != ctx->GetU64(2);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        if (!notSeven)
        {
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(12));
            Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(12));
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 59u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 52u);
        }
        else
        {
            ctx->SetS32(2, 8);
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(12));
                Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(12));
                LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 67u);
                StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 60u);
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Zeroes +0x3c to +0x43, then copies those bytes to +0x34 to +0x3b so both fields end up zero.
    /// It then sets the words at +0x44 and +0x48 to 1, and r2 returns 1.
    /// </summary>
    public static unsafe void sub_00177468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177468u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // 00177468  ADDIU r29, r29, -0x10
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));  // 0017746C  SW r0, 0x4(r29)
        ctx->SetU64(2, 0x0001u);              // 00177470  ADDIU r2, r0, 0x0001
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // 00177474  SW r0, 0x0(r29)
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);  // 00177478  LDL r3, 0x7(r29)
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));  // 0017747C  LDR r3, 0x0(r29)
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 67u);  // 00177480  SDL r3, 0x43(r4)
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 60u);  // 00177484  SDR r3, 0x3c(r4)
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 67u);  // 00177488  LDL r3, 0x43(r4)
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 60u);  // 0017748C  LDR r3, 0x3c(r4)
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 59u);  // 00177490  SDL r3, 0x3b(r4)
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 52u);  // 00177494  SDR r3, 0x34(r4)
        Write32(ctx, ram, ctx->GetU32(4) + 68u, ctx->GetU32(2));  // 00177498  SW r2, 0x44(r4)
        Write32(ctx, ram, ctx->GetU32(4) + 72u, ctx->GetU32(2));  // 0017749C  SW r2, 0x48(r4)
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // 001774A4  ADDIU r29, r29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Returns a value in f0. It is computed from sub_00308258 only when the result of sub_00346758
    /// is nonzero.
    /// </summary>
    public static unsafe void sub_001774A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001774A8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // 001774A8  ADDIU r29, r29, -0x10
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // 001774AC  SD r31, 0x0(r29)
        ctx->SetU64(31, 0x001774B8u);
        sub_00346710(ctx, ram);  // JAL 0x346710
        ctx->SetU64(31, 0x001774C0u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // DADDU r4, r2, r0
        sub_00346758(ctx, ram);  // JAL 0x346758
        bool nonZero = ctx->GetU64(2) != ctx->GetU64(0);
        // r31 is reloaded here because both calls overwrote it. The nonzero path reloads it again
        // after its own call.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));  // LD r31, 0x0(r29)
        if (!nonZero)
        {
            // With a zero result from sub_00346758 this returns +0.0f in f0, and sub_00308258 is
            // not called.
            ctx->SetFpuBits(0, ctx->GetU32(0));  // MTC1 r0, f0
        }
        else
        {
            ctx->SetU64(31, 0x001774DCu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // DADDU r4, r2, r0
            sub_00308258(ctx, ram);  // JAL 0x308258
            ctx->SetS32(1, 0x3F260000);  // LUI r1, 0x3f26
            ctx->SetU64(1, ctx->GetU64(1) | 0x6666u);  // ORI r1, r1, 0x6666
            ctx->SetFpuBits(1, ctx->GetU32(1));  // MTC1 r1, f1
            ctx->SetS32(1, 0x3EB30000);  // LUI r1, 0x3eb3
            ctx->SetU64(1, ctx->GetU64(1) | 0x3333u);  // ORI r1, r1, 0x3333
            ctx->SetFpuBits(2, ctx->GetU32(1));  // MTC1 r1, f2
            // f0 is the value left by sub_00308258. The two constants are IEEE single bits for
            // about 0.65 and 0.35, so the result is f0*0.65 + 0.35: an input of 0 gives 0.35 and
            // an input of 1 gives 1.0.
            ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);  // MUL.S f0, f0, f1
            ctx->F[0] = Add(ctx->F[0], ctx->F[2]);  // ADD.S f0, f0, f2
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));  // LD r31, 0x0(r29)
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // ADDIU r29, r29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // JR r31
    }

    /// <summary>
    /// Calls sub_0034D0D8 with r4 set to the caller's r5 and r5 set to the word at the caller's r4.
    /// </summary>
    public static unsafe void sub_00177508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177508u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // 00177508  ADDIU r29, r29, -0x10
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // 0017750C  DADDU r2, r4, r0
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // 00177510  SD r31, 0x0(r29)
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));  // 00177514  DADDU r4, r5, r0
        ctx->SetU64(31, 0x00177520u);
        // The load goes through r2 because r4 has already been replaced by r5.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));  // 00177518  LW r5, 0x0(r2)
        sub_0034D0D8(ctx, ram);  // 0017751C  JAL 0x34d0d8
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));  // 00177524  LD r31, 0x0(r29)
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // 0017752C  ADDIU r29, r29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Returns the address of field +0x8 of the record at r4. No memory is touched.
    /// </summary>
    public static unsafe void sub_00177530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177530u, ctx, ram)) return;
        ctx->SetS32(2, ctx->GetS32(4) + 8);  // 00177530  ADDIU r2, r4, 0x0008
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // 00177534  JR r31
    }

    /// <summary>
    /// Copies 12 bytes from r5 into +0x20 to +0x2b of the record at r4 and sets the word at +0x2c
    /// to 1. Only the first 8 source bytes go through the unaligned load pair, and r2 returns 1.
    /// </summary>
    public static unsafe void sub_00177538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177538u, ctx, ram)) return;
        ctx->SetU64(2, 0x0001u);              // 00177538  ADDIU r2, r0, 0x0001
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);  // 0017753C  LDL r3, 0x7(r5)
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5));  // 00177540  LDR r3, 0x0(r5)
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(5) + 8u));  // 00177544  LW r6, 0x8(r5)
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 39u);  // 00177548  SDL r3, 0x27(r4)
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 32u);  // 0017754C  SDR r3, 0x20(r4)
        Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(6));  // 00177550  SW r6, 0x28(r4)
        Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(2));  // 00177554  SW r2, 0x2c(r4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // 00177558  JR r31
    }

    /// <summary>
    /// Returns 1 when the word at +0x44 or +0x48 is nonzero, and 0 otherwise. +0x48 is read only
    /// when +0x44 is zero, and sub_00177468 sets both words to 1.
    /// </summary>
    public static unsafe void sub_00177560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177560u, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 68u));  // 00177560  LW r2, 0x44(r4)
        bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // DADDU r3, r0, r0
        if (!isSet)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 72u));  // LW r2, 0x48(r4)
            isSet = ctx->GetU64(2) != ctx->GetU64(0);
        }
        if (isSet)
        {
            ctx->SetS32(3, 1);                   // ADDIU r3, r0, 0x0001
        }
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));  // DADDU r2, r3, r0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // JR r31
    }

    /// <summary>
    /// Stores r5 as the word at +0x60 of the record at r4.
    /// </summary>
    public static unsafe void sub_00177590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177590u, ctx, ram)) return;
        Write32(ctx, ram, ctx->GetU32(4) + 96u, ctx->GetU32(5));  // 00177590  SW r5, 0x60(r4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // 00177594  JR r31
    }

    /// <summary>
    /// Releases the id held at +0x14 of the record at r4, then sets the word at +0x4 equal to the
    /// word at +0x0 and zeroes +0x18.
    /// </summary>
    public static unsafe void sub_00177678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177678u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // 00177678  ADDIU r29, r29, -0x30
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));  // 0017767C  SQ r16, 0x20(r29)
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));  // 00177680  SQ r17, 0x10(r29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // 00177684  DADDU r16, r4, r0
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // 00177688  SD r31, 0x0(r29)
        ctx->SetS32(17, -1);                 // 0017768C  ADDIU r17, r0, -0x0001
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 20u));  // 00177690  LW r2, 0x14(r16)
        // -1 at +0x14 marks an entry with nothing to release. It is written back after the
        // release, so a second call skips the release.
        bool unused = ctx->GetU64(2) == ctx->GetU64(17);  // 00177694  BEQ r2, r17, 0x1776c4
        ctx->SetS32(2, 0x004A0000);          // 00177698  LUI r2, 0x4a
        if (!unused)
        {
            ctx->SetU64(31, 0x001776A4u);
            // r2 still holds 0x004A0000 here, so this reads the global word at 0x004A0680.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1664u));  // 0017769C  LW r4, 0x680(r2)
            sub_004111C0(ctx, ram);  // 001776A0  JAL 0x4111c0
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 20u));  // 001776A8  LW r5, 0x14(r16)
            ctx->SetU64(31, 0x001776B0u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // DADDU r4, r2, r0
            sub_00462E08(ctx, ram);  // JAL 0x462e08
            Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(17));  // SW r17, 0x14(r16)
        }
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));  // LW r4, 0x4(r16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));  // LW r3, 0x0(r16)
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);  // SLT r2, r3, r4
        bool notLess = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(3));  // SUBU r5, r4, r3
        if (!notLess)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 12); // ADDIU r3, r3, 0x000C
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);  // SLT r2, r3, r4
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 12); // ADDIU r3, r3, 0x000C
            }
        }
        // r5 holds end minus start, and the stepping loop changes neither r4 nor r5, so this
        // always yields the original start. Storing it at +0x4 makes end equal start. For example,
        // start 0x1000 and end 0x1024 give r5 0x24 and r2 0x1000.
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));  // 001776F0  SUBU r2, r4, r5
        Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));  // 001776F4  SW r0, 0x18(r16)
        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));  // 001776F8  SW r2, 0x4(r16)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));  // 00177700  LQ r16, 0x20(r29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));  // 00177704  LQ r17, 0x10(r29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));  // 00177708  LD r31, 0x0(r29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // 00177710  ADDIU r29, r29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // 00177714  JR r31
    }

    /// <summary>
    /// Fills entry r5 of the 32-byte table at *r4. It sets +0x18 from r6, clears +0x1c and stores
    /// the id from sub_00462CF0 at +0x14, then calls two routines for each element of two arrays.
    /// r7 and r8 give the count and pointer of the first array, r9 and r10 those of the second, and
    /// r11 is a pointer passed on to sub_00462CF0.
    /// </summary>
    public static unsafe void sub_00177718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177718u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);  // 00177718  ADDIU r29, r29, -0x80
        ctx->SetS32(5, (int)ctx->GetU32(5) << 5);  // 0017771C  SLL r5, r5, 5
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));  // 00177720  SQ r16, 0x70(r29)
        ctx->SetS32(2, 0x004A0000);          // 00177724  LUI r2, 0x4a
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));  // 00177728  SQ r17, 0x60(r29)
        // r16 to r22 are saved because they must survive the calls below. They carry the counts,
        // array pointers, handle and entry address through both loops.
        ctx->SetU64(16, ctx->GetU64(11) + ctx->GetU64(0));  // 0017772C  DADDU r16, r11, r0
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));  // 00177730  SQ r18, 0x50(r29)
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));  // 00177734  DADDU r17, r7, r0
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));  // 00177738  SQ r19, 0x40(r29)
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));  // 0017773C  SQ r20, 0x30(r29)
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));  // 00177740  SQ r21, 0x20(r29)
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));  // 00177744  DADDU r20, r8, r0
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));  // 00177748  SQ r22, 0x10(r29)
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));  // 0017774C  DADDU r21, r9, r0
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // 00177750  SD r31, 0x0(r29)
        ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));  // 00177754  DADDU r22, r10, r0
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));  // 00177758  LW r3, 0x0(r4)
        // 0x004A0000 + 0x680 addresses the global word passed to sub_004111C0. Its result in r2 is
        // kept in r19 as the first argument of every sub_00462 call here.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1664u));  // 0017775C  LW r4, 0x680(r2)
        // Entries are 32 bytes wide because r5 was shifted left by 5, so index 3 lands at table
        // base + 96. The table base is the word at r4.
        ctx->SetS32(18, ctx->GetS32(5) + ctx->GetS32(3));  // 00177768  ADDU r18, r5, r3
        Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetU32(0));  // 0017776C  SW r0, 0x1c(r18)
        ctx->SetU64(31, 0x00177770u);
        Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(6));  // SW r6, 0x18(r18)
        sub_004111C0(ctx, ram);  // JAL 0x4111c0
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // DADDU r6, r16, r0
        bool hasName = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // DADDU r19, r2, r0
        // A null r11 is replaced by the address 0x004B0000 - 0x60 = 0x004AFFA0.
        if (!hasName)
        {
            ctx->SetS32(2, 0x004B0000);          // LUI r2, 0x4b
            ctx->SetS32(6, ctx->GetS32(2) + -96);  // ADDIU r6, r2, -0x0060
        }
        // The frame is 0x80 bytes, so sp+0x80 is the caller's sp+0. That slot holds the first
        // argument passed on the stack, after the eight in r4 to r11, and it goes to sub_00462CF0
        // as its fourth argument.
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 128u));  // LW r7, 0x80(r29)
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // DADDU r4, r19, r0
        ctx->SetU64(31, 0x00177794u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // DADDU r5, r0, r0
        sub_00462CF0(ctx, ram);  // JAL 0x462cf0
        // The count is tested as a signed 64-bit value, so zero or a negative count skips the
        // loop. A positive count runs exactly that many passes, because the decrement comes before
        // the zero test.
        bool noFirstEntries = ctx->GetS64(17) <= 0L;
        // The id returned by sub_00462CF0 is kept at entry +0x14. sub_00177850 for the same index
        // passes it to sub_00462E08 and then writes -1 back.
        Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));  // SW r2, 0x14(r18)
        if (!noFirstEntries)
        {
            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));  // DADDU r16, r20, r0
            // Each first-array element is 8 bytes: a word at +0 and a word at +4. The +4 word for
            // the next element is loaded at the bottom of the loop, after r16 has advanced.
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));  // LW r5, 0x4(r16)
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // DADDU r4, r18, r0
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));  // LW r6, 0x0(r16)
                ctx->SetU64(31, 0x001777B8u);
                ctx->SetS32(17, ctx->GetS32(17) + -1);  // ADDIU r17, r17, -0x0001
                sub_0014F4C0(ctx, ram);  // JAL 0x14f4c0
                // Reloaded because r6 is an argument register and the call may change it. The same
                // word goes to sub_00462EE8 as the third argument.
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));  // LW r6, 0x0(r16)
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // DADDU r4, r19, r0
                // Entry +0x14 is re-read each pass for the same reason. The loop relies on r18 and
                // r19 surviving the calls.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 20u));  // LW r5, 0x14(r18)
                ctx->SetU64(31, 0x001777CCu);
                ctx->SetS32(16, ctx->GetS32(16) + 8);  // ADDIU r16, r16, 0x0008
                sub_00462EE8(ctx, ram);  // JAL 0x462ee8
                if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));  // LW r5, 0x4(r16)
            }
        }
        bool noSecondEntries = ctx->GetS64(21) <= 0L;
        ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));  // DADDU r16, r22, r0
        if (!noSecondEntries)
        {
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));  // DADDU r17, r21, r0
            ctx->SetS32(20, 0x000F0000);         // LUI r20, 0xf
            // Each second-array element is 8 bytes: signed halfwords at +0 and +2 and a word at
            // +4.
            ctx->SetS32(6, (int)(short)Read16(ctx, ram, ctx->GetU32(16)));  // LH r6, 0x0(r16)
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // DADDU r4, r18, r0
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));  // LW r5, 0x4(r16)
                ctx->SetS32(17, ctx->GetS32(17) + -1);  // ADDIU r17, r17, -0x0001
                ctx->SetU64(31, 0x001777FCu);
                ctx->SetS32(7, (int)(short)Read16(ctx, ram, ctx->GetU32(16) + 2u));  // LH r7, 0x2(r16)
                sub_0014F740(ctx, ram);  // JAL 0x14f740
                ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(16)));  // LH r2, 0x0(r16)
                // The third argument of sub_00462EE8 is 0x00F00000 when the halfword at +0 is
                // nonzero and 0x000F0000 when it is zero. r20 can hold the latter because the
                // first-array pointer is no longer needed.
                ctx->SetS32(6, 0x00F00000);          // LUI r6, 0xf0
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 20u));  // LW r5, 0x14(r18)
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // DADDU r4, r19, r0
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(6, ctx->GetU64(20));     // DADDU r6, r20, r0
                }
                ctx->SetU64(31, 0x00177818u);
                ctx->SetS32(16, ctx->GetS32(16) + 8);  // ADDIU r16, r16, 0x0008
                sub_00462EE8(ctx, ram);  // JAL 0x462ee8
                if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                ctx->SetS32(6, (int)(short)Read16(ctx, ram, ctx->GetU32(16)));  // LH r6, 0x0(r16)
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 112u));  // LQ r16, 0x70(r29)
        // Always returns 1, whatever the callees returned.
        ctx->SetS32(2, 1);                   // ADDIU r2, r0, 0x0001
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 96u));  // LQ r17, 0x60(r29)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 80u));  // LQ r18, 0x50(r29)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 64u));  // LQ r19, 0x40(r29)
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 48u));  // LQ r20, 0x30(r29)
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 32u));  // LQ r21, 0x20(r29)
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 16u));  // LQ r22, 0x10(r29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));  // LD r31, 0x0(r29)
        ctx->SetS32(29, ctx->GetS32(29) + 128);  // ADDIU r29, r29, 0x80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // JR r31
    }

    /// <summary>
    /// Performs the same release and reset as sub_00177678, but on entry r5 of the 32-byte table at
    /// *r4, the entry that sub_00177718 fills.
    /// </summary>
    public static unsafe void sub_00177850(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00177850u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // 00177850  ADDIU r29, r29, -0x30
        ctx->SetS32(5, (int)ctx->GetU32(5) << 5);  // 00177854  SLL r5, r5, 5
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));  // 00177858  SQ r16, 0x20(r29)
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));  // 0017785C  SQ r17, 0x10(r29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // 00177860  SD r31, 0x0(r29)
        ctx->SetS32(17, -1);                 // 00177864  ADDIU r17, r0, -0x0001
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));  // 00177868  LW r3, 0x0(r4)
        ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(3));  // 00177870  ADDU r16, r5, r3
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 20u));  // 00177874  LW r2, 0x14(r16)
        bool unused = ctx->GetU64(2) == ctx->GetU64(17);  // 00177878  BEQ r2, r17, 0x1778ac
        ctx->SetS32(2, 0x004A0000);          // 0017787C  LUI r2, 0x4a
        if (!unused)
        {
            ctx->SetU64(31, 0x00177884u);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1664u));  // 00177880  LW r4, 0x680(r2)
            sub_004111C0(ctx, ram);  // JAL 0x4111c0
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 20u));  // LW r5, 0x14(r16)
            ctx->SetU64(31, 0x00177890u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // DADDU r4, r2, r0
            sub_00462E08(ctx, ram);  // JAL 0x462e08
            Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(17));  // SW r17, 0x14(r16)
        }
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));  // LW r4, 0x4(r16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));  // LW r3, 0x0(r16)
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);  // SLT r2, r3, r4
        bool notLess = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(3));  // SUBU r5, r4, r3
        if (!notLess)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 12); // ADDIU r3, r3, 0x000C
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);  // SLT r2, r3, r4
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 12); // ADDIU r3, r3, 0x000C
            }
        }
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));  // 001778D8  SUBU r2, r4, r5
        Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));  // 001778DC  SW r0, 0x18(r16)
        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));  // 001778E0  SW r2, 0x4(r16)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));  // 001778E8  LQ r16, 0x20(r29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));  // 001778EC  LQ r17, 0x10(r29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));  // 001778F0  LD r31, 0x0(r29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // 001778F8  ADDIU r29, r29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // 001778FC  JR r31
    }
}
