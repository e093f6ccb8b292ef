/*
 * Works on a CPU register context and emulated RAM. It saves registers into a 0x120-byte stack
 * frame, then finds an object through the global pointer at 0x514D30+0x1B0. After that it makes
 * two rounds of the same call pattern. Each round first calls a function read from the table at
 * the selected object's +0x4C, then one read from the table at (r18+0x60)+0x19C, passing pointers
 * to float pairs built on the stack. Between the rounds it calls three fixed routines on the
 * object at r19+0x1C. Registers 18–22 and f20 carry values across those calls, so the prologue
 * saves them and the epilogue restores them.
 */
#pragma warning disable CS8981
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_0026B8C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the routine returns at
        // once, before any register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x0026B8C0, ctx, ram)) return;
        // 0xFFFFFEE0 is -0x120, so this opens a 288-byte frame. Every saved slot and scratch block
        // below is addressed from this new r29.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFEE0u)));
        ctx->SetS32(2, unchecked((int)(0x00510000u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000A0u)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000E0u)), ctx->GetVec(18));
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000D0u)), ctx->GetVec(19));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(0x00004D30u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000100u)), ctx->GetVec(16));
        // Register 0 is the zero register, so "x + reg 0" is a plain copy. Incoming r4 is kept in
        // r19 and incoming r5 in r18 for the rest of the routine.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000F0u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000C0u)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000B0u)), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000090u)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000110u)), ctx->GetFpuBits(20));
        // Loads the object pointer stored at 0x514D30+0x1B0. Its +0x14 word is the first candidate
        // for the target object.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x000001B0u)))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000014u)))));
        var alt_y = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // r7 becomes the +0x14 word when it is nonzero. Otherwise it becomes the +0x14 word of the
        // object pointed to by +0x18. It stays 0 when that +0x18 pointer is also null.
        if (!(alt_y))
        {
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000018u)))));
            var alt_y_0 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(alt_y_0))
            {
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000014u)))));
            }
        }
        // The selected object's +0x4C word points to a table. The signed halfword at table+0x10 is
        // added to r7 to form the first argument. The word at table+0x14 is the function to call,
        // with r5 = r18 and r6 = 0.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(0x0000004Cu)))));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 1065353216 is 0x3F800000, the IEEE single-precision bit pattern of 1.0. f20 holds it for
        // the many 1.0 stores that follow.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x00000010u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x00000014u)))));
        var fn_addr = ctx->GetU32(2);
        // r31 receives a return link inside this routine (2537796 is 0x26B944, entry+0x84). Each
        // later call sets its own link the same way.
        ctx->SetU64(31, 2537796ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fn_addr, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(0x00000060u)))));
        ctx->SetS32(16, ctx->GetS32(29) + unchecked((int)(0x00000020u)));
        ctx->SetS32(17, ctx->GetS32(29) + unchecked((int)(0x00000030u)));
        ctx->SetS32(2, ctx->GetS32(29) + unchecked((int)(0x00000040u)));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x00000198u)))));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // These stores build four float pairs on the stack: sp+0x20 = (0,0), sp+0x30 = (1,1),
        // sp+0x40 = (0,1) and sp+0x50 = (1,0). r5–r8 point at them in that order.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x00000004u)), ctx->GetU32(0));
        ctx->SetS32(9, unchecked((int)(0x00510000u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000020u)), ctx->GetU32(0));
        ctx->SetS32(8, ctx->GetS32(29) + unchecked((int)(0x00000050u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(0x00000004u)), ctx->GetFpuBits(20));
        // r9 = 0x510000 + 0x5240 = 0x515240, a fixed global address passed as the fifth pointer in
        // this first round only.
        ctx->SetS32(9, ctx->GetS32(9) + unchecked((int)(0x00005240u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000030u)), ctx->GetFpuBits(20));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000040u)), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000004u)), ctx->GetFpuBits(20));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000054u)), ctx->GetU32(0));
        // r20 and r21 keep sp+0x20 and sp+0x30 so the second round can refill and pass the same
        // blocks after calls overwrite r5 and r6.
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000050u)), ctx->GetFpuBits(20));
        ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x0000019Cu)))));
        var fn_addr_0 = ctx->GetU32(2);
        ctx->SetU64(31, 2537896ul);
        // f12 is loaded from sp+0x54, just written as 0, so the float argument is 0.0.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000054u))));
        RuntimeDispatcher.CallIndirect(fn_addr_0, ctx, ram);
        // Calls sub_004537F8 with the object at r19+0x1C and r18. That word is reloaded before
        // each later use because the calls overwrite r4.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)(0x0000001Cu)))));
        ctx->SetU64(31, 2537908ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_004537F8(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)(0x0000001Cu)))));
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        // 1103101952 is 0x41C00000, i.e. 24.0. So sub_00440560 receives f12 = 24.0, f13 = 1.0 and
        // r5 = 1.
        ctx->SetS32(1, 1103101952);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 2537932ul);
        ctx->SetS32(5, 1);
        sub_00440560(ctx, ram);
        // Fills sp+0x20..0x2C with four 1.0 words. These are then copied one by one into the
        // object at (r19+0x1C)+0x60..0x6C.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000020u)), ctx->GetFpuBits(20));
        ctx->SetS32(12, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x00000004u)), ctx->GetFpuBits(20));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x0000000Cu)), ctx->GetFpuBits(20));
        ctx->SetS32(6, ctx->GetS32(19) + unchecked((int)(0x00000020u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x00000008u)), ctx->GetFpuBits(20));
        ctx->SetS32(7, 1);
        // f3 = 0x3F000000 = 0.5. f2 is built in two steps, 0x3ECC0000 | 0xCCCD = 0x3ECCCCCD, about
        // 0.4.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)(0x0000001Cu)))));
        ctx->SetS32(9, 2);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000020u))));
        ctx->SetS32(10, 2);
        ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)(0x00000060u)));
        ctx->SetS32(1, 1053556736);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x00000060u)), ctx->GetFpuBits(0));
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x00000004u))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000004u)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x00000008u))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000008u)), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x0000000Cu))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x0000000Cu)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000020u)), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x00000004u)), ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000020u))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)(0x0000001Cu)))));
        // Just before sub_00442278, stack words sp+0x00, +0x08 and +0x10 are set to 0 and sp+0x18
        // to 1. The register arguments are r5 = r18, r6 = r19+0x20, r7 = 1, r8 = sp+0x30, r9 = r10
        // = 2, r11 = 0 and r12 = 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000018u)), ctx->GetU32(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000030u)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000000u)), ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(0x00000004u))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000008u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000034u)), ctx->GetFpuBits(0));
        ctx->SetU64(31, 2538088ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000010u)), ctx->GetU32(0));
        sub_00442278(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(22) + unchecked((int)(0x00004D30u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x000001B0u)))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000014u)))));
        // Same object selection as the first round, written the other way around. r7 first takes
        // r4 and is replaced only when r4 is zero.
        var alt_n_0 = !((ctx->GetU64(4) == ctx->GetU64(0)));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(alt_n_0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000018u)))));
            var alt_y_1 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(alt_y_1))
            {
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000014u)))));
            }
        }
        // Repeats the first indirect call through the table at +0x4C with r5 = r18 and r6 = 0.
        // Unlike the first round, f20 is not reloaded beforehand.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(0x0000004Cu)))));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x00000010u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x00000014u)))));
        var fn_addr_1 = ctx->GetU32(2);
        ctx->SetU64(31, 2538152ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fn_addr_1, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(0x00000060u)))));
        ctx->SetS32(2, ctx->GetS32(29) + unchecked((int)(0x00000060u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)(0x0000004Cu))));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x00000198u)))));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // The second round refills sp+0x20 = (0,0) and sp+0x30 = (1,1). It uses sp+0x60 = (0,1),
        // sp+0x70 = (1,0) and a four-word block at sp+0x80 = (0,0,0,1−f1) where the first round
        // used the fixed global.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(0x00000004u)), ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000020u)), ctx->GetU32(0));
        ctx->SetS32(8, ctx->GetS32(29) + unchecked((int)(0x00000070u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(0x00000004u)), ctx->GetFpuBits(0));
        ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000030u)), ctx->GetFpuBits(0));
        ctx->SetS32(9, ctx->GetS32(29) + unchecked((int)(0x00000080u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000060u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(0x00000004u)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000074u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x0000008Cu)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000070u)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000080u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000084u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000088u)), ctx->GetU32(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(0x0000019Cu)))));
        var fn_addr_2 = ctx->GetU32(2);
        ctx->SetU64(31, 2538264ul);
        // As in the first round, f12 is loaded from a slot just zeroed (sp+0x74), so the float
        // argument is 0.0.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000074u))));
        RuntimeDispatcher.CallIndirect(fn_addr_2, ctx, ram);
        // Restores the registers from the same frame offsets they were saved to at entry. r31
        // comes back from sp+0x90, undoing the link values set before each call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000100u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000F0u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000E0u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000D0u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000C0u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000B0u))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x000000A0u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000090u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(0x00000110u))));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0x00000120u)));
        // The frame is released before OnReturn receives the restored r31, so the caller sees its
        // own stack pointer and return link.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
