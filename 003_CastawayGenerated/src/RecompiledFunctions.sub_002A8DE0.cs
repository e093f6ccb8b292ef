/*
 * Runs one guest MIPS routine over a CpuContext and guest RAM. It reserves a 0x140-byte stack
 * frame, saves the callee-saved integer, FPU and return-address slots, and reloads them before
 * handing the return address to RuntimeDispatcher.OnReturn. The pointer that arrives in register 4
 * is kept in register 20 and drives the rest. Through it the routine makes an indirect call via a
 * block reached from its +0x84 field, runs a chain of calls on its +0x130 member, and reads the
 * signed word at +0x1B8, which shifts float positions and bounds a per-index loop. Float values go
 * in F12 to sub_003582F0, whose register-2 result is usually passed in register 5 to the
 * sub_0027DA00, sub_0027DB58, sub_0027DCC8 and sub_0027DFB0 calls. A parameter block at sp+0x30 is
 * filled and passed to sub_003045D8 and sub_003448A8, and the sub_003BFC60 result is held at
 * sp+0x3C until sub_003BFF60 receives it at the end.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002A8DE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns before the stack pointer moves, so
        // there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x002A8DE0, ctx, ram)) return;
        // Register 29 is the MIPS stack pointer; this reserves 0x140 bytes, released by the
        // matching add at the end. Each store at sp+0x90 to sp+0x138 saves a register before its
        // first overwrite here, so those stores must stay ahead of the assignments that reuse the
        // same registers.
        ctx->SetS32(29, ctx->GetS32(29) + -0x140);
        // F1 is 320.0f (IEEE bits 0x43A00000); together with F24 = 224.0f it forms the pair stored
        // at sp+0 and sp+4.
        ctx->SetS32(1, 0x43A00000); ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130, ctx->GetFpuBits(24));
        // After the next add, register 5 holds 0x004CBE80 and is not changed before sub_00344060,
        // so that call receives it as its second argument.
        ctx->SetS32(5, 0x004D0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x138, ctx->GetFpuBits(25));
        ctx->SetS32(5, ctx->GetS32(5) + -0x4180);
        // F0 is 368.0f; together with F25 = 200.0f it forms the pair at sp+16 and sp+20, which
        // register 19 points to.
        ctx->SetS32(1, 0x43B80000); ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 0x43600000); ctx->SetFpuBits(24, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(19));
        ctx->SetS32(1, 0x43480000); ctx->SetFpuBits(25, ctx->GetU32(1));
        ctx->SetS32(19, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(17));
        ctx->SetS32(16, 0x004D0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(22));
        // Register 0 reads as zero, so adding it is a plain move: register 20 keeps the incoming
        // first argument for the whole routine.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x128, ctx->GetFpuBits(23));
        // Register 22 takes 0x004D0000 from register 16 before register 16 is reused, and the tail
        // derives 0x004CE5A0 from it again.
        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x110, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(24));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x120, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetFpuBits(25));
        // F21 is 0.5f. The pair at sp+16 is halved and subtracted from the pair at sp+0: 320 -
        // 368*0.5 = 136 goes to sp+0x20, and 224 - 200*0.5 = 124 goes to sp+0x24.
        ctx->SetS32(1, 0x3F000000); ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[21]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // Register 3 is the word at +0x84 of the argument. From the block it points to, the
        // halfword at +0x20 is sign-extended into an offset, and the word at +0x24 becomes the
        // call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x84));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
        ctx->SetS32(1, 0x41400000); ctx->SetFpuBits(23, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetFpuBits(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
        uint hostTarget0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002A8EB0);
        // The indirect call receives register 20 plus that signed offset in register 4, and
        // register 31 is set first so the callee returns to 0x002A8EB0.
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(hostTarget0, ctx, ram);
        ctx->SetU64(31, 0x002A8EB8);
        // The indirect call's result becomes the first argument of sub_00344060.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00344060(ctx, ram);
        // 0x004D0000 - 0x1A60 = 0x004CE5A0 is stored at sp+0x68, which is offset 0x38 of the block
        // at sp+0x30.
        ctx->SetS32(16, ctx->GetS32(16) + -0x1A60);
        // The steps below write 0.5f to sp+0x70 and sp+0x74, then copy those 8 bytes to sp+0x34
        // with the paired unaligned left/right double-word load and store. They then zero the same
        // 8 bytes and copy them again, which clears sp+0x5C through sp+0x63.
        ctx->SetS32(17, ctx->GetS32(29) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, 0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(21));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x77);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x70);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x3B);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x34);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x70, 0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x74, 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x77);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x70);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x5C);
        ctx->SetU64(31, 0x002A8F00);
        sub_003BD250(ctx, ram);
        // The sub_003BD250 result, with 16, 16, 0 and 0 in registers 5 to 8, is passed to
        // sub_003BFC60, whose result is parked at sp+0x3C.
        ctx->SetS32(5, 0x10);
        ctx->SetS32(6, 0x10);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A8F18);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        // Four 1.0f floats fill sp+0x70 through sp+0x7C, two zero words fill sp+0x80 through
        // sp+0x87, and sp+0x54 is cleared.
        ctx->SetS32(1, 0x3F800000); ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(18, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x3C, ctx->GetU32(2));
        ctx->SetS32(16, ctx->GetS32(29) + 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x54, 0);
        // sub_00261C50 receives the argument's address plus 0x14C, and its result goes in register
        // 9.
        ctx->SetS32(4, ctx->GetS32(20) + 0x14C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80, 0);
        ctx->SetU64(31, 0x002A8F50);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x84, 0);
        sub_00261C50(ctx, ram);
        // Arguments to sub_003045D8: register 4 is the sp+0x30 block, 5 is the sp+0x80 zero pair,
        // 6 is the sp+16 pair (368, 200), 7 is the sp+0x70 run of ones, 8 is 0, 9 is the
        // sub_00261C50 result, and F12 is F23 = 12.0f.
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        ctx->SetU64(31, 0x002A8F70);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003045D8(ctx, ram);
        // F20 takes the float at sp+0x60 inside the block and is saved unadjusted at sp+0x14.
        // Register 2 is the signed word at +0x1B8 of the argument.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1B8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetFpuBits(20));
        // Only a positive word shifts F20, by n*34 + 22; for example, n = 2 adds 90.
        if (ctx->GetS64(2) > 0)
        {
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(1, 0x42080000); ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 0x41B00000); ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
        }
        // F12 = F20 + 24.0f goes to sub_003582F0, and the result is stored at +0x198. Then F12 =
        // F20 - n*34, with n re-read from +0x1B8, and that result is stored at +0x19C. For n = 2
        // and v at sp+0x60, the two inputs are v+114 and v+22.
        ctx->SetS32(1, 0x41C00000); ctx->SetFpuBits(12, ctx->GetU32(1));
        // Registers 16 and 18 both hold the argument plus 0x130, the first argument to each
        // sub_0027D call below.
        ctx->SetS32(16, ctx->GetS32(20) + 0x130);
        ctx->SetS32(1, 0x42000000); ctx->SetFpuBits(22, ctx->GetU32(1));
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A8FC8);
        ctx->F[12] = Ps2Float.Add(ctx->F[20], ctx->F[12]);
        sub_003582F0(ctx, ram);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1B8));
        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
        ctx->SetS32(1, 0x42080000); ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x198, ctx->GetU32(2));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetU64(31, 0x002A8FE8);
        ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
        sub_003582F0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x19C, ctx->GetU32(2));
        ctx->SetU64(31, 0x002A8FF4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027D850(ctx, ram);
        // sub_0027DA00 receives 0x004D0000 - 0x3AC0 = 0x004CC540, and sub_0027DB58 then receives
        // 0x68.
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A9004);
        ctx->SetS32(5, ctx->GetS32(5) + -0x3AC0);
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A9010);
        ctx->SetS32(5, 0x68);
        sub_0027DB58(ctx, ram);
        // F12 = 224 - (word at +0x198 + 32) * 0.5. With 100 stored there this gives 224 - 66 =
        // 158, which goes through sub_003582F0 to sub_0027DCC8.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x198));
        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[22]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[21]);
        ctx->SetU64(31, 0x002A9028);
        ctx->F[12] = Ps2Float.Sub(ctx->F[24], ctx->F[12]);
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A9034);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027DCC8(ctx, ram);
        // Adding the sign bit before the arithmetic shift makes the halving round toward zero: 101
        // gives 50 and -3 gives -1. The result 224 minus that half, plus 12.0f, replaces sp+0x24,
        // so 101 yields 186.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x198));
        ctx->SetS32(3, 0xE0);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(2) >>> 31);
        // 0x004D0000 - 0x3B08 = 0x004CC4F8 is the second argument of sub_0027DA00.
        ctx->SetS32(5, ctx->GetS32(5) + -0x3B08);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetFpuBits(0, ctx->GetU32(3));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
        ctx->SetU64(31, 0x002A9070);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetFpuBits(0));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(31, 0x002A9078);
        // Three values go in F12 to sub_003582F0 in turn. The result for sp+0x20 (136) is offset
        // by 16 for sub_0027DB58, the result for the new sp+0x24 is offset by 4 for sub_0027DCC8,
        // and the result for sp+0x10 (368) goes unchanged to sub_0027DFB0.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20));
        sub_003582F0(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(2) + 16);
        ctx->SetU64(31, 0x002A9084);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027DB58(ctx, ram);
        ctx->SetU64(31, 0x002A908C);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24));
        sub_003582F0(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(2) + 4);
        ctx->SetU64(31, 0x002A9098);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 0x002A90A0);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A90AC);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027DFB0(ctx, ram);
        // Register 2 is reloaded from +0x1B8 because the calls above return their values in it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1B8));
        ctx->SetS32(5, 0x004D0000);
        if (ctx->GetS64(2) > 0)
        {
            // With a positive word, F20 = sp+0x24 + sp+0x14 + 16, and sub_0027DA00 receives
            // 0x004CC4E8. While F25 and F22 still hold 200 and 32, the other value is 320 - 200 -
            // 32 + 28 = 116. Both values pass through sub_003582F0, to sub_0027DB58 and then
            // sub_0027DCC8.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14));
            ctx->SetS32(5, ctx->GetS32(5) + -0x3B18);
            ctx->SetS32(1, 0x41800000); ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
            ctx->SetU64(31, 0x002A90DC);
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            sub_0027DA00(ctx, ram);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00));
            ctx->SetS32(1, 0x41E00000); ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[25]);
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[22]);
            ctx->SetU64(31, 0x002A90F8);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A9104);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0027DB58(ctx, ram);
            ctx->SetU64(31, 0x002A910C);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A9118);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0027DCC8(ctx, ram);
            // Register 2 is reloaded again because it held call results, and its value decides
            // whether the loop below runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1B8));
        }
        // Register 16 is the loop index and starts at 0.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetS64(2) > 0)
        {
            ctx->SetS32(2, 0x004A0000);
            ctx->SetS32(21, 0x004D0000);
            // Register 17 walks a table of words starting at 0x00499808 (0x004A0000 - 0x67F8), 4
            // bytes per index, and each word is passed to sub_0027DA00.
            ctx->SetS32(17, ctx->GetS32(2) + -0x67F8);
            ctx->SetS32(19, 0x004D0000);
            bool more;
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 0x002A9144);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002A9150);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_002BDA00 receives the argument and the index. A zero result picks 0x004CC560
                // for sub_0027E2C0, and any other result picks 0x004CC558.
                sub_002BDA00(ctx, ram);
                bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 is set before the branch so both arms pass the +0x130 member.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!isZero)
                {
                    ctx->SetU64(31, 0x002A9160);
                    ctx->SetS32(5, ctx->GetS32(21) + -0x3AA8);
                    sub_0027E2C0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1B8));
                }
                else
                {
                    ctx->SetU64(31, 0x002A9170);
                    ctx->SetS32(5, ctx->GetS32(19) + -0x3AA0);
                    sub_0027E2C0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1B8));
                }
                // The bound is re-read from +0x1B8 on every pass, and the loop continues while the
                // index is below it. With a bound of 3 it visits indices 0, 1 and 2 and the table
                // words at 0x00499808, 0x0049980C and 0x00499810.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? (ulong)1 : 0);
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (more);
        }
        ctx->SetU64(31, 0x002A918C);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_0027D910 receives the +0x130 member after all the calls above.
        sub_0027D910(ctx, ram);
        // 0x004CE5A0 is written back to sp+0x68 before the block at sp+0x30 goes to sub_003448A8.
        ctx->SetS32(2, ctx->GetS32(22) + -0x1A60);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 0x002A919C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68, ctx->GetU32(2));
        sub_003448A8(ctx, ram);
        ctx->SetU64(31, 0x002A91A4);
        // The sub_003BFC60 result saved at sp+0x3C becomes the second argument of sub_003BFF60,
        // with a fresh sub_003BD250 result as the first.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x3C));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A91B0);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Every saved register is reloaded from the same offsets used when it was saved, including
        // register 31 from sp+0x90, and then the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x138));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x130));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x128));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x120));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x118));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110));
        ctx->SetS32(29, ctx->GetS32(29) + 0x140);
        // OnReturn receives the caller's return address, which was just reloaded into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
