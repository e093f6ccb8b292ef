/*
 * Compares two objects whose addresses arrive in registers 4 and 5 and leaves a signed result in
 * register 2, using the MIPS register conventions that the code follows: register 29 is the stack
 * pointer, 31 the return address and 0 reads as zero. Identical addresses give 0. Otherwise, for
 * each object, a chain of loads and calls to sub_00250DE8, sub_00250DE0 and an indirect function
 * produces a value. The two objects are then compared in up to three stages, and the first stage
 * that tells them apart sets the result. Every exit goes through Epilogue, which restores the
 * saved registers and hands control back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_002B72E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped and nothing is pushed, so
        // the stack is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x002B72E8, ctx, ram)) return;
        // Opens a 112-byte frame. Registers 16 to 21 are saved as full 128-bit values at offsets
        // 16 to 96, and the return address is saved at offset 0; Epilogue reads them back from the
        // same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        // Adding register 0 copies the value. The first object is kept in register 19 and the
        // second in register 20 because later calls overwrite registers 4 and 5.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
        bool cond_0 = ctx->GetU64(19) != ctx->GetU64(20);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (ulong)ctx->GetU64(31));
        if (!cond_0)
        {
            // Both arguments are the same address, so the result is 0. Register 16 is reloaded on
            // each path here because Epilogue does not restore it.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            Epilogue(ctx, ram);
            return;
        }
        // 5308416 + 19760 gives 5328176, a fixed base address. The word at base+372 is followed to
        // a pointer, and the word at that pointer +1424 is passed to sub_00250DE8.
        ctx->SetS32(18, 5308416);
        ctx->SetS32(18, ctx->GetS32(18) + 19760);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 372))));
        // Register 31 is given the address execution returns to after the call, as a MIPS
        // jump-and-link would set it.
        ctx->SetU64(31, 0x002B7330);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1424))));
        sub_00250DE8(ctx, ram);
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
        // The record that register 17 points to holds a signed 16-bit adjustment at +104 and a
        // function address at +108. The adjustment is added to register 17, which then becomes the
        // first argument of the indirect call.
        ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 104))));
        ctx->SetS32(16, ctx->GetS32(16) + 104);
        ctx->SetU64(31, 0x002B734C);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        sub_00250DE0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        uint call_r_0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002B735C);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(call_r_0, ctx, ram);
        // The indirect call's result for the first object is kept in register 21.
        ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 372))));
        ctx->SetU64(31, 0x002B736C);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1424))));
        sub_00250DE8(ctx, ram);
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
        ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 104))));
        ctx->SetS32(16, ctx->GetS32(16) + 104);
        ctx->SetU64(31, 0x002B7388);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        sub_00250DE0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        uint call_r_1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002B7398);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(call_r_1, ctx, ram);
        // The matching result for the second object goes to register 6.
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
        // An unsigned "0 < x" is 1 exactly when x is nonzero. This turns the words at +24 of each
        // object's +4 record into 0/1 flags.
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) < ctx->GetU64(4) ? 1 : 0));
        bool cond_2 = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) < ctx->GetU64(5) ? 1 : 0));
        // Stage one, on the +24 flags. If only the first flag is set, the result is -1. If only
        // the second is set, the result is 1. If both flags match, the code falls through to stage
        // two.
        if (cond_2)
        {
            bool cond_3 = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (!cond_3)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                Epilogue(ctx, ram);
                return;
            }
        }
        if (cond_2 || ctx->GetU64(5) != ctx->GetU64(0))
        {
            bool cond_4 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (cond_4)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                Epilogue(ctx, ram);
                return;
            }
        }
        // Stage two applies the same rule to the indirect-call results in registers 21 and 6.
        bool cond_5 = ctx->GetU64(21) != ctx->GetU64(0);
        if (cond_5)
        {
            bool cond_6 = ctx->GetU64(6) != ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (!cond_6)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                Epilogue(ctx, ram);
                return;
            }
        }
        if (cond_5 || ctx->GetU64(6) != ctx->GetU64(0))
        {
            bool cond_7 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            // When both indirect-call results are nonzero, the result is the signed halfword at +4
            // of the first object's record minus that of the second. For example, 7 and 3 give 4.
            if (!cond_7)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
                ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4))));
                ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
                ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            Epilogue(ctx, ram);
            return;
        }
        // Stage three runs only when both indirect-call results are zero. sub_00261C50 is applied
        // to the field at +12 of each object, and the two results are passed to sub_003DFC70.
        ctx->SetU64(31, 0x002B7428);
        ctx->SetS32(4, ctx->GetS32(19) + 12);
        sub_00261C50(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002B7434);
        ctx->SetS32(4, ctx->GetS32(20) + 12);
        sub_00261C50(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002B7440);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003DFC70(ctx, ram);
        bool cond_9 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        // A nonzero result from sub_003DFC70 is returned as it is. Register 16 was already
        // restored on the line above, and that reload leaves register 2 untouched.
        if (cond_9)
        {
            Epilogue(ctx, ram);
            return;
        }
        // Otherwise the same comparison is repeated on the fields at +16, and its result is
        // returned whether or not it is zero.
        ctx->SetU64(31, 0x002B7450);
        ctx->SetS32(4, ctx->GetS32(19) + 16);
        sub_00261C50(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002B745C);
        ctx->SetS32(4, ctx->GetS32(20) + 16);
        sub_00261C50(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002B7468);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003DFC70(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        Epilogue(ctx, ram);

        // Restores registers 17 to 21 and 31 from the frame, releases the 112 bytes, and passes
        // the restored return address to the dispatcher. Register 2 is never touched here, so the
        // result survives.
        static void Epilogue(CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
