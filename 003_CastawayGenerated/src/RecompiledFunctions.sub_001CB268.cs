/*
 * Computes a 0-or-1 result in register 2 for the object passed in register 5, which is kept in
 * register 17, with register 4's value kept in register 18. It first tests bits of a halfword
 * reached through sub_00215868, which is called with register 4 pointing at offset 0x84 of that
 * object. It then consults sub_00253730 and a type halfword, and finishes with either
 * sub_00253FD8, an indirect callback, or sub_00253A98 plus a float compare. Registers 16–18 and
 * the return address are saved in a 64-byte stack frame and restored at label__L1, where every
 * path after the prologue ends.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001CB268(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body, including the
        // frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x001CB268, ctx, ram))
            return;
        
        ctx->SetS32(29, (ctx->GetS32(29) - 0x00000040));
        Ps2Memory.Write128(ctx, ram, 0x00000020 + ctx->GetU32(29), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, 0x00000030 + ctx->GetU32(29), ctx->GetVec(16));
        // Adding register 0, which always reads zero, makes this a plain register copy; the same
        // pattern recurs below.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, 0x00000010 + ctx->GetU32(29), ctx->GetVec(18));
        ctx->SetS32(16, (ctx->GetS32(17) + 0x84));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, 0x00000000 + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 0x00000008);
        ctx->SetU64(31, 0x001CB294);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, 0x00000000 + ctx->GetU32(2)));
        // Shift amount is (0+2)&31 = 2, so for halfword 0x0014 this gives 0x5, and masking with 1
        // yields bit 2 = 1.
        ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) >>> ((int)((ctx->GetU64(0) + 0x0000000000000002))&31)));
        ctx->SetU64(3, (ctx->GetU64(3) & 0x0000000000000001));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Bit 2 chooses the test: when set, the inverse of bit 1 is used; when clear, bit 4 is
        // used.
        if (ctx->GetU64(3) == (ctx->GetU64(0)))
            goto label__L2;
        ctx->SetU64(31, 0x001CB2B0);
        ctx->SetS32(5, 0x00000008);
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, 0x00000000 + ctx->GetU32(2)));
        ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) >>> ((int)((ctx->GetU64(0) + 0x0000000000000001))&31)));
        // Inverting before the shared mask at label__L0 leaves 1 exactly when bit 1 was clear.
        ctx->SetU64(3, (ctx->GetU64(3) ^ 0x0000000000000001));
        if (true)
            goto label__L0;
        label__L2:;
        ctx->SetU64(31, 0x001CB2C8);
        ctx->SetS32(5, 0x00000008);
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, 0x00000000 + ctx->GetU32(2)));
        ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) >>> ((int)((ctx->GetU64(0) + 0x0000000000000004))&31)));
        label__L0:;
        ctx->SetU64(3, (ctx->GetU64(3) & 0x0000000000000001));
        // Register 4 is reloaded with the 0x84 address so the next sub_00215868 call receives it.
        ctx->SetS32(4, (ctx->GetS32(17) + 0x84));
        if (ctx->GetU64(3) == (ctx->GetU64(0)))
            goto label__L3;
        ctx->SetU64(31, 0x001CB2E4);
        ctx->SetS32(5, 0x0000000A);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, 0x00000000 + ctx->GetU32(2)));
        // Preloaded so that a zero signed halfword returns 1; a nonzero halfword falls into
        // label__L3, where register 2 is overwritten.
        ctx->SetS32(2, 0x00000001);
        if (ctx->GetU64(3) == (ctx->GetU64(0)))
            goto label__L1;
        label__L3:;
        ctx->SetU64(31, 0x001CB2F8);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00253730(ctx, ram);
        // Any nonzero result from sub_00253730 returns 1 at once.
        if (ctx->GetU64(2) != (ctx->GetU64(0)))
            goto label__L4;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 0x000000E8 + ctx->GetU32(17)));
        goto label__L5;
        label__L4:;
        ctx->SetS32(2, 1);
        if (true)
            goto label__L1;
        label__L5:;
        ctx->SetS32(4, 0x00000002);
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, 0x00000012 + ctx->GetU32(2)));
        // The comparison is captured before register 4, which holds the constant 2, is reassigned
        // as the next call's argument.
        bool branchTaken = ctx->GetU64(3) == (ctx->GetU64(4));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (branchTaken)
            goto label__L7;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 0x00000050 + ctx->GetU32(18)));
        ctx->SetS32(5, 0x00000005);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001CB32C);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, 0x000000C0 + ctx->GetU32(2)));
        sub_00253FD8(ctx, ram);
        // Unsigned 0 < x turns any nonzero return from sub_00253FD8 into 1 and zero into 0.
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        if (true)
            goto label__L1;
        label__L7:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 0x00000094 + ctx->GetU32(18)));
        if ((ctx->GetU64(2) == (ctx->GetU64(0))))
            goto label__L9;
        ctx->SetS32(2, 1);
        if (true)
            goto label__L1;
        label__L9:;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 0x00000050 + ctx->GetU32(17)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, 0x00000010 + ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 0x00000014 + ctx->GetU32(3)));
        uint jalTarget_48 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001CB354);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        // Calls through the word at offset 0x14 of the record found at offset 0x50, with register
        // 4 set to the object address plus that record's signed halfword at 0x10.
        RuntimeDispatcher.CallIndirect(jalTarget_48, ctx, ram);

        // A zero callback result is returned unchanged as 0.
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
            goto label__L1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 0x00000080 + ctx->GetU32(18)));
        branchTaken = ctx->GetU64(17) == (ctx->GetU64(2));
        ctx->SetS32(2, 1);
        // Register 2 is set to 1 first, so a match with the word at offset 0x80 of the register-18
        // object returns 1.
        if (branchTaken)
            goto label__L1;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, 0x00000050 + ctx->GetU32(18)));
        ctx->SetU64(31, 0x001CB374);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00253A98(ctx, ram);
        ctx->SetS32(1, unchecked((int)0x40400000));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The condition is true when f1, which holds the bits 0x40400000, is less than f0; the
        // result is then 1, otherwise 0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[unchecked((int)1)], ctx->F[unchecked((int)0)]);
        ctx->SetS32(2, 1);
        if (ctx->Cop1Condition)
            goto label__L14;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        label__L14:;
        label__L1:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, 0x00000030 + ctx->GetU32(29) + 0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, 0x00000020 + ctx->GetU32(29) + 0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, 0x00000010 + ctx->GetU32(29) + 0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0x00000000 + ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x00000040));
        // Control returns through the dispatcher using the return address restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
