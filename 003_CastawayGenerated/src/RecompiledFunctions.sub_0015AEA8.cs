/*
 * Updates the object whose address arrives in register 4, but only when the word at its offset 400
 * is nonzero. In that case, two indirect calls on the offset-400 object and a third on the object
 * itself fill a 128-byte stack frame. Twelve bytes from the frame are then copied into the object
 * at offset 8, and sub_003455A0, sub_00170010 and sub_0017BB38 run on that data. The three floats
 * at offset 452 are then added onto offset 8, and sub_0017BD60 finishes the update. Registers
 * 16–18, 31 and FPU register 20 are saved on entry and restored before OnReturn, and register 2
 * returns 1 after the update or 0 when the offset-400 word is zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0015AEA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once without touching the frame or
        // register 2.
        if (RuntimeDispatcher.CheckEntry(0x0015AEA8u, ctx, ram)) return;
        // Register 29 works as the stack pointer: 128 bytes are reserved, with saves at +48
        // (register 31), +64, +80 and +96 (128-bit registers 18, 17, 16) and +112 (FPU register
        // 20), and the low 48 bytes are scratch for the calls below.
        ctx->SetS32(29, (int)(unchecked(ctx->GetS32(29) + -128)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 18 keeps the object pointer for the whole body, because register 4 is
        // overwritten as the first argument of every call.
        ctx->SetU64(18, ctx->GetU64(4) + 0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400u));
        // Register 0 is compared as the zero value, so b is true when the word at offset 400 is
        // zero and the else branch returns 0.
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 17 points at object+8, the three-float block that later receives the copied
        // frame bytes and the offset-452 increments.
        ctx->SetS32(17, (int)(unchecked(ctx->GetS32(18) + 8)));
        if (!b)
        {
            // The first call runs on the offset-400 object: its table at +80 gives a signed 16-bit
            // adjustment at +176, added to that object pointer to form register 4, and the
            // function address at +180.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
            uint target1 = ctx->GetU32(2);
            // Register 31 is set to the address after the call, so the callee, which ends with
            // OnReturn on register 31, reports that address.
            ctx->SetU64(31, 0x0015AEE4u);
            ctx->SetS32(4, (int)(unchecked(ctx->GetS32(16) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // The second call uses the first call's result as its object, gets the frame base in
            // register 4, and gets that result plus the adjustment read at +448 in register 5.
            ctx->SetU64(4, ctx->GetU64(29) + 0);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 448u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 452u));
            uint target2 = ctx->GetU32(6);
            ctx->SetU64(31, 0x0015AEFCu);
            ctx->SetS32(5, (int)(unchecked(ctx->GetS32(2) + ctx->GetS32(5))));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            // Register 0 writes a zero word to sp+8, which is read back into FPU register 20 and
            // copied to sp+40 before the third call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            ctx->SetS32(5, (int)(unchecked(ctx->GetS32(29) + 32)));
            ctx->SetS32(1, unchecked(0x3D800000));
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            // The integer words at offsets 196 and 200 of the offset-400 object are converted to
            // floats and multiplied by the constant in FPU register 4. The products go to sp+20
            // and sp+16, and the products minus the floats at sp+4 and sp+0 go to sp+36 and sp+32.
            ctx->F[0x00] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->F[0x01] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[0x00] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x04]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
            ctx->F[0x01] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x04]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(20));
            ctx->F[0x02] = Ps2Float.Sub(ctx->F[0x00], ctx->F[0x02]);
            // The third call takes its adjustment (+208) and function (+212) from the table at
            // object+104, with register 5 still holding sp+32 from the earlier setup.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104u));
            ctx->F[0x03] = Ps2Float.Sub(ctx->F[0x01], ctx->F[0x03]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
            uint target3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0015AF64u);
            ctx->SetS32(4, (int)(unchecked(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target3, ctx, ram);
            // The left/right load pair reads the 8 bytes at sp+0..7 whatever their alignment;
            // together with the word at sp+8 they overwrite object+8..19.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 8u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(3));
            // sub_003455A0 receives the word at object+4 and a pointer to object+8.
            ctx->SetU64(5, ctx->GetU64(17) + 0);
            ctx->SetU64(31, 0x0015AF88u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            sub_003455A0(ctx, ram);
            // sub_00170010 gets sp+16 (kept in register 16), the object and object+8; sub_0017BB38
            // then gets the object and the same sp+16 block.
            ctx->SetS32(16, (int)(unchecked(ctx->GetS32(29) + 16)));
            ctx->SetU64(6, ctx->GetU64(17) + 0);
            ctx->SetU64(4, ctx->GetU64(16) + 0);
            ctx->SetU64(31, 0x0015AF9Cu);
            ctx->SetU64(5, ctx->GetU64(18) + 0);
            sub_00170010(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + 0);
            ctx->SetU64(31, 0x0015AFA8u);
            ctx->SetU64(4, ctx->GetU64(18) + 0);
            sub_0017BB38(ctx, ram);
            // Adds the floats at object+452, +456 and +460 to those at +8, +12 and +16 one by one,
            // with register 2 holding object+452 for the later reads.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(2, (int)(unchecked(ctx->GetS32(18) + 452)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 452u));
            ctx->SetU64(4, ctx->GetU64(18) + 0);
            // FPU register 12 carries the value of FPU register 20 into sub_0017BD60, alongside
            // the object in register 4.
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->F[0x00] = Ps2Float.Add(ctx->F[0x00], ctx->F[0x01]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->F[0x00] = Ps2Float.Add(ctx->F[0x00], ctx->F[0x01]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[0x02] = Ps2Float.Add(ctx->F[0x02], ctx->F[0x01]);
            ctx->SetU64(31, 0x0015AFE8u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(2));
            sub_0017BD60(ctx, ram);
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, 0);
        }
        // Restores the saved registers from their entry offsets before releasing the 128 bytes, so
        // the caller gets registers 16–18, 31 and FPU 20 back unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, (int)(unchecked(ctx->GetS32(29) + 128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
