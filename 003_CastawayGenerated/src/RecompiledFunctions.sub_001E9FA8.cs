/*
 * Fills four caller-supplied output words, taking its inputs from ctx registers 4 to 10 and
 * reading guest memory through ram. When register 4 is positive, it looks up an object with
 * sub_00255750, builds a three-float record from that object's fields, derives two scaled values
 * from the low bytes of registers 5 and 6, and hands them and the output pointers to sub_001E9A00.
 * Registers 16 to 23, 31 and FPU 20 and 21 are kept in a 192-byte frame and restored at the shared
 * epilogue.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions {
    public static void sub_001E9FA8(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it has handled this entry, the function returns before
        // the stack pointer moves or any register is saved.
        if (RuntimeDispatcher.CheckEntry(2006952u, ctx, ram)) { return; }
        // Register 29 is the stack pointer; saved registers sit at frame offsets 32 to 184, and
        // scratch data sits at offsets 0 to 27.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // Argument registers are copied into the just-saved registers so they survive the calls
        // below: 18, 19, 20 and 23 hold the output pointers from 7, 8, 9 and 10, 17 holds register
        // 4, and 21 and 22 keep only the low byte of 5 and 6, so 0x1FF becomes 0xFF.
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) & 255UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(6) & 255UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(20));
        // The output at register 23 stays zero on both early exits.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
        bool cond0 = ctx->GetS64(17) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0));
        // When register 17 is zero or negative, no lookup happens: the outputs at 18, 19 and 20
        // get 1024, and the function returns 1.
        if (!cond0) { ctx->SetS32(3, (int)1024); ctx->SetS32(2, (int)1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3)); goto L_31138; }
        ctx->SetS32(16, (int)5308416);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1EA030UL);
        // Adding 4294944388 to a uint wraps, so this reads the word 22908 bytes below 0x510000.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944388u));
        sub_00255750(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // For a non-zero object pointer, the eight bytes at offsets 196 to 203 are copied
        // unaligned to the stack. The integers from 200 and 196 become floats at stack offsets 0
        // and 4, and the float at 204 goes to offset 8. All three are scaled by one constant, and
        // register 4 becomes 1 to mark success.
        if (!cond1) { Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 203u); Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 196u); Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u); Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u); ctx->SetS32(1, (int)1031798784); ctx->SetFpuBits(2, ctx->GetU32(1)); ctx->SetS32(2, (int)1); ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); ctx->SetS32(4, (int)1); ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1)); ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2)); ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0)); }
        bool cond2 = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // A zero lookup result leaves register 4 at zero, so the function returns 0 with all
        // outputs zero.
        if (!cond2) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L_31138; }
        // F21 and F20 are the low bytes of registers 5 and 6, converted to float and scaled by one
        // constant; they are later passed in F12 and F13.
        ctx->SetFpuBits(2, ctx->GetU32(21));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetS32(1, (int)1048576000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(3, ctx->GetU32(22));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->F[21] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[20] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        // Copies at offsets 16, 20 and 24 form the record whose address goes to sub_001E9A00.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
        // If F20 is not greater than F21, F20 becomes F21 plus a fixed constant.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[21]);
        bool cond3 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
        if (!cond3) { ctx->SetS32(1, (int)1073741824); ctx->SetFpuBits(0, ctx->GetU32(1)); ctx->F[20] = Ps2Float.Add(ctx->F[21], ctx->F[0]); }
        // The lookup is repeated. Register 21 is cleared and stays zero unless the checks below
        // set it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944388u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1EA104UL);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00255750(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1EA110UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00254090(ctx, ram);
        bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        // A function pointer is read from the table at the object's offset 80, and the signed
        // halfword at table offset 16 is added to the object pointer before the call. A non-zero
        // result whose signed halfword at 1394 is non-zero sets register 21 to the original
        // register 4.
        if (!cond4) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)); ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); uint __tgt = ctx->GetU32(2); ctx->SetU64(31, 0x1EA12CUL); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(__tgt, ctx, ram); bool cond5 = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetFpuBits(12, ctx->GetFpuBits(21)); if (!cond5) { ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1394u)); if (ctx->GetU64(2) != 0UL) { ctx->SetU64(21, ctx->GetU64(17)); } } }
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        // The return value of sub_001E9A00 in register 2 becomes this function's result.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1EA15CUL);
        ctx->SetS32(4, ctx->GetS32(29) + (int)16);
        sub_001E9A00(ctx, ram);
L_31138:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        // The frame is released before OnReturn receives the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + (int)192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
