/*
 * Three routines that work on a CPU register context and emulated RAM. Each reserves a stack frame
 * through register 29, saves the registers it must preserve, calls other routines with the return
 * address in register 31, and hands that address to RuntimeDispatcher.OnReturn at the end.
 * sub_0014A118 calls sub_001415E0 with fixed arguments. sub_0014A138 copies two tables onto its
 * stack, runs a chain of setup calls and two indirect calls on the object passed in register 4,
 * and fills several of its fields. sub_0014A2E8 takes such an object, scales a pair of integers,
 * checks two signed bytes against bounds, may rewrite the 12 bytes at offset 8, and returns 1 or 0
 * in register 2; both object routines share offsets 116, 124, 132 and 136 and the 12-byte source
 * at 5308416 - 21568.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
#pragma warning disable CS0164,CS8625
namespace Castaway.Generated;


public static partial class RecompiledFunctions
{
    public static unsafe void sub_0014A118(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it has taken over the entry at this address, which
        // matches the method name, the method returns at once without touching the stack.
        if (RuntimeDispatcher.CheckEntry(1351960u, ctx, ram)) return;
        // Reserves a 16-byte frame; only its first 8 bytes are used, to hold the caller's return
        // address.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // Register 0 reads as zero, so adding it to itself clears register 4; the same idiom
        // copies one register to another throughout these methods.
        ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
        // Register 31 gets the address just past this call site before the call, so the callee's
        // return comes back here.
        ctx->SetU64(31, 1351980u);
        // ORing 65535 into zero leaves exactly 65535 in register 5.
        ctx->SetU64(5, unchecked((ctx->GetU64(0) | 65535ul)));
        sub_001415E0(ctx, ram);
        // The caller's return address is reloaded before the frame is released, because the load
        // is addressed through register 29.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_0014A138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1351992u, ctx, ram)) return;
        // Reserves 160 bytes: offset 0 takes one extra word for sub_00177718, 16–55 and 64–95 hold
        // copied tables, 96 the return address and 112–159 registers 16–18.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
        ctx->SetS32(2, 4915200);
        // Registers 16–18 are saved at full 128-bit width because this method overwrites them and
        // restores them before returning; the saves are interleaved with unrelated setup.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+144, ctx->GetVec(16));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(17));
        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+96, ctx->GetU64(31));
        // Register 18 keeps the incoming object pointer for the whole method, since register 4 is
        // reused below for loads and arguments.
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(8, unchecked(ctx->GetS32(2) + -1240));
        // Each left/right pair reads one 8-byte value from a possibly unaligned address; this
        // block copies 40 bytes from 4915200 - 1240 to the frame at offset 16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8)+0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8)+15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8)+8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(8)+23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(8)+16);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29)+23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29)+16);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29)+31);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29)+24);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29)+39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29)+32);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8)+31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8)+24);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8)+39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8)+32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29)+47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29)+40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29)+55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29)+48);
        // The same technique copies 32 bytes from 4915200 - 1200 to the frame at offset 64;
        // register 17 then points at this copy.
        ctx->SetS32(6, unchecked(ctx->GetS32(3) + -1200));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6)+0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(6)+15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(6)+8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(6)+23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(6)+16);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29)+71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)+64);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29)+79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29)+72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29)+87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29)+80);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6)+31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6)+24);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29)+95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)+88);
        ctx->SetU64(31, 1352188u);
        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 64));
        // The result of sub_00178010 in register 2 becomes the first argument to sub_00177718.
        sub_00178010(ctx, ram);
        ctx->SetS32(3, 90);
        ctx->SetS32(11, 4915200);
        // Arguments for sub_00177718: 90 in the word at the frame bottom, register 8 at the
        // 40-byte copy, register 10 at the 32-byte copy, register 6 at the object, and 5 and 4 in
        // registers 7 and 9.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetU32(3));
        ctx->SetU64(8, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(7, 5);
        ctx->SetU64(10, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetS32(9, 4);
        ctx->SetS32(11, unchecked(ctx->GetS32(11) + -1168));
        ctx->SetU64(31, 1352236u);
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00177718(ctx, ram);
        ctx->SetU64(31, 1352244u);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00176578(ctx, ram);
        // Clears offset 116; sub_0014A2E8 sets it to 1 when sub_00178268 returns zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+116, ctx->GetU32(0));
        // Copies 12 bytes (an 8-byte pair plus one word) from 5308416 - 21568 into object offsets
        // 8–19; sub_0014A2E8 later compares those offsets against this same source.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, unchecked(ctx->GetS32(2) + -21568));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4)+0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18)+15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18)+8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+16, ctx->GetU32(8));
        ctx->SetS32(3, 5308416);
        // The global word at 5308416 + 20132 goes to offset 124; sub_0014A2E8 reads through it,
        // and the zero test below uses it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+20132));
        // Through the pointer at offset 104, the signed halfword at 128 is added to the object
        // address to form register 4, and the word at 132 is the call target.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+104));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+124, ctx->GetU32(2));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)+128)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+132));
        uint hostCallAddr_11 = ctx->GetU32(2);
        ctx->SetU64(31, 1352312u);
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(hostCallAddr_11, ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 1);
        // Adding 4294944432 wraps in 32-bit arithmetic, so this reads the word 22864 bytes below
        // 5308416; it is stored at offset 132, which sub_0014A2E8 tests for zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4294944432));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+132, ctx->GetU32(3));
        // Through the pointer at offset 356 of that object, the words at 32 and 36 are both set to
        // 1, re-reading the pointer from offset 132 between the stores.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+356));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+32, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+132));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+356));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+36, ctx->GetU32(5));
        // A second dispatch through the same table, this time with the halfword at 136 and the
        // target at 140.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+104));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+136)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+140));
        uint hostCallAddr_25 = ctx->GetU32(2);
        ctx->SetU64(31, 1352368u);
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(hostCallAddr_25, ctx, ram);
        // Offset 120 is cleared only after both indirect calls have run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+120, ctx->GetU32(0));
        ctx->SetU64(31, 1352380u);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00176250(ctx, ram);
        // A zero word at offset 124 skips sub_00175F28.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+124));
        bool label_39_taken_32 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is restored on both paths; after sub_00175F28 it is reloaded because that
        // call may have changed it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
        if (!label_39_taken_32)
        {
        ctx->SetU64(31, 1352400u);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00175F28(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
        }
        // Restores the remaining saved registers and the return address, then releases the
        // 160-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_0014A2E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1352424u, ctx, ram)) return;
        // Reserves 144 bytes: 0–11 hold a 12-byte triple, 16–23 a copied pair, 32 and 48 buffers
        // for callees, 64 the return address and 80–143 registers 16–19.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -144));
        // A fixed float bit pattern goes through register 1 into F2, the scale factor for both
        // multiplies below.
        ctx->SetS32(1, 1031798784);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(19));
        // Register 17 keeps the object pointer; register 4 then points at the buffer at 32 for
        // sub_00175800.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(16));
        ctx->SetS32(4, unchecked(ctx->GetS32(29) + 32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(18));
        // Register 19 holds the return value: 1 unless sub_00178268 returns nonzero.
        ctx->SetS32(19, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+64, ctx->GetU64(31));
        // Copies 8 bytes from offset 196 of the object referenced by offset 124 into the frame at
        // 16, and zeroes the word at 8 that completes the triple.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+124));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2)+203);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2)+196);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29)+23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29)+16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(0));
        // Each integer is converted to float, multiplied by F2 and converted back; the scaled
        // integers become arguments in registers 5 and 6, while the scaled floats are stored at
        // frame offsets 4 (first) and 0 (second).
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+16));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+20));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(0));
        ctx->SetU64(31, 1352544u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetFpuBits(1));
        sub_00175800(ctx, ram);
        // Both returned words at 32 and 36 get their low four bits replaced by 8: for example 37 &
        // -16 = 32, then 32 | 8 = 40.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetS32(4, -16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+36));
        ctx->SetU64(3, unchecked((ctx->GetU64(3) & ctx->GetU64(4))));
        // A zero word at offset 136 skips the bounds test and the triple comparison, going
        // straight to sub_00178268.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+136));
        bool label_69_taken_168 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(2, unchecked((ctx->GetU64(2) & ctx->GetU64(4))));
        ctx->SetU64(3, unchecked((ctx->GetU64(3) | 8ul)));
        ctx->SetU64(2, unchecked((ctx->GetU64(2) | 8ul)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+32, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+36, ctx->GetU32(2));
        if (!label_69_taken_168)
        {
        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 48));
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // Register 18 gets the pointer 22880 bytes below 5308416 (the addend wraps); its words at
        // 16 and 20 bound the two bytes tested below.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294944416));
        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 32));
        ctx->SetU64(31, 1352616u);
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_00248AF0 is given the buffer at 48, the buffer at 32 and zero; the first two bytes
        // at 48 are then read as signed values.
        sub_00248AF0(ctx, ram);
        // Register 16 ends as 1 only when 0 < byte0 < limit16 - 1 and 0 < byte1 < limit20 - 1;
        // every other path yields 0. With limit16 = 10, byte0 = 8 passes but 9 fails.
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)+48));
        bool label_84_taken_49 = ctx->GetS64(3) <= 0L;
        // Register 4 is set to the buffer at 48 before register 16 is reused as the flag, so
        // sub_00248BE0 receives that buffer, with 2 in register 5.
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (!label_84_taken_49)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
        bool label_81_taken_127 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)+49));
        if (!label_81_taken_127)
        {
        // The flag is stored inverted: 0 here becomes 1 after the XOR at the label, and 1 becomes
        // 0.
        bool label_84_taken_38 = ctx->GetS64(3) <= 0L;
        ctx->SetS32(16, 1);
        if (label_84_taken_38)
        {
        goto label_84;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+20));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
        bool label_84_taken_86 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (label_84_taken_86)
        {
        goto label_84;
        }
        }
        }
        // Reached by every failed check, so the XOR turns this 1 into 0.
        ctx->SetS32(16, 1);
        label_84:
        ctx->SetU64(16, unchecked((ctx->GetU64(16) ^ 1ul)));
        ctx->SetU64(31, 1352692u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // When the flag is 1 and offset 132 is nonzero, offset 136 is set to 1 and the floats at
        // offsets 8, 12 and 16 are compared one by one with the 12-byte source at 5308416 - 21568.
        bool label_105_taken_21 = ctx->GetU64(16) == ctx->GetU64(0);
        if (!label_105_taken_21)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+132));
        bool label_104_taken_56 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!label_104_taken_56)
        {
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+136, ctx->GetU32(2));
        ctx->SetS32(4, unchecked(ctx->GetS32(3) + -21568));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+8));
        ctx->SetS32(2, unchecked(ctx->GetS32(17) + 8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+4294945728));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        bool label_103_taken_158 = !ctx->Cop1Condition;
        // Register 3 starts at 0 and becomes 1 only if all three floats are equal; the first
        // mismatch ends the chain.
        ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!label_103_taken_158)
        {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+8));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
        ctx->SetS32(3, 1);
        }
        }
        }
        // On a full match the frame triple at 0–11 is copied into offsets 8–19, and then the word
        // at 16 is stored as zero.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)+0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17)+15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17)+8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+16, ctx->GetU32(0));
        }
        }
        }
        }
        // sub_00178268 receives the frame address; a nonzero result makes the method return 0 and
        // leaves the object unchanged.
        ctx->SetU64(31, 1352844u);
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00178268(ctx, ram);
        bool label_109_taken_34 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (label_109_taken_34)
        {
        ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
        // On a zero result, offset 116 is set to 1, the frame triple is copied into offsets 8–19,
        // offset 44 is cleared, and the return value stays 1.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+116, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29)+0);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17)+15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17)+8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+16, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+44, ctx->GetU32(0));
        }
        // Moves the 1-or-0 result into register 2 before the saved registers 16–19 are reloaded.
        ctx->SetU64(2, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+64));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
