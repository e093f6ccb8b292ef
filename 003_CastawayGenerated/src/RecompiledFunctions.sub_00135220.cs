/*
 * Runs one routine against the shared CPU context and guest RAM. It takes three arguments in
 * registers 4, 5 and 6, saves registers 16–19 and 31 in a 128-byte stack frame, and restores them
 * before returning through the dispatcher. It first gets a value in register 16. That value comes
 * from an indirect call when the word at offset 16 of the first argument is nonzero; if that call
 * is skipped or yields zero, the routine fills a stack record from the first argument and passes
 * it through three more indirect calls. It then loads FPU registers 12–15 and calls sub_00402D30
 * and sub_00402E40 on the second argument. Last, it makes two indirect calls through the table
 * reached from offset 156 of the second argument.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_00135220(CpuContext* ctx, byte* ram) {
        // When the dispatcher's entry check returns true the whole body is skipped, frame setup
        // included.
        if (RuntimeDispatcher.CheckEntry(0x00135220, ctx, ram)) { return; }
        // Register 29 serves as the stack pointer. Offsets 0–43 of the reserved 128 bytes hold the
        // record built in the else branch, and offsets 48–127 hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Adding register 0, which reads as zero under the MIPS register convention, makes each of
        // these a plain copy. Register 16 starts at zero, and registers 17, 18 and 19 keep the
        // three arguments.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(2, 4849664);
            // The object pointer comes from offset 1832 of the fixed base 4849664. Its first word
            // points to a table whose entry holds a signed 16-bit adjustment, with the call target
            // four bytes later.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
            uint targetFunctionId_32 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013526C);
            // The adjustment is added to the object pointer to form the argument in register 4.
            // Register 31 is set beforehand to the address where execution continues after the
            // call.
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFunctionId_32, ctx, ram);
            // The result in register 2 becomes register 16. A zero result sends control to the
            // else branch exactly as if no call had been made.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        if (ctx->GetU64(16) != ctx->GetU64(0)) {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 488));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // The guard only skips the store when the word is already zero, so either way it
                // ends as zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
            }
            // Sets defaults in the stack record: offsets 0 and 4 get 64, 8 gets 3, 24 and 28 get
            // 1, and 32 to 43 are zeroed. All of these except offset 8 are overwritten below.
            ctx->SetS32(3, 64);
            ctx->SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
            ctx->SetS32(2, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(4));
            ctx->SetS32(16, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            // The unaligned left/right load and store pairs, together with the word at 40, copy
            // the 12 zeroed bytes at offsets 32–43 down to offsets 12–23. Those fields therefore
            // end up zero.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
            // XOR with 16, then the unsigned test against zero, gives a flag. It is 0 when the
            // word at offset 8 of the first argument equals 16 and 1 otherwise; for example 16
            // gives 0, and 20 gives 20^16 = 4, which yields 1.
            ctx->SetU64(2, ctx->GetU64(2) ^ 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 19);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(8));
            // In the final record, the first argument's words at 0 and 4 go to offsets 0 and 4,
            // the flag goes to 24, and zero goes to 28.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
            // Register 16 now holds the fixed base, so these three calls go through the same
            // object at base + 1832, using table slots 64, 408 and 224.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68));
            uint targetFunctionId_33 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0013532C);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFunctionId_33, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 408));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 412));
            uint targetFunctionId_34 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00135344);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFunctionId_34, ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
            // The last call receives the stack record's address in register 5, and its result
            // replaces register 16.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
            uint targetFunctionId_35 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00135360);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFunctionId_35, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Both branches load the word at offset 488 of the first argument into FPU register 12
            // before the shared tail.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 488));
        }
        // Register 1 builds three 32-bit bit patterns that are moved unchanged into FPU registers
        // 13, 14 and 15. The second pattern combines an upper part with 52429 ORed into its low
        // bits.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(13, ctx->GetU32(1));
        ctx->SetS32(1, 1028390912);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetS32(1, 1084227584);
        ctx->SetFpuBits(15, ctx->GetU32(1));
        ctx->SetU64(31, 0x0013538C);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00402D30(ctx, ram);
        // The table reached through offset 156 of the second argument supplies the target at slot
        // 52. That target receives the value from register 16 and the constant 5.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, 5);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        uint targetFunctionId_36 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001353A8);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetFunctionId_36, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_00402E40 receives the second argument plus pointers to offsets 452, 464 and 476 of
        // the first argument, which are twelve bytes apart.
        ctx->SetS32(7, ctx->GetS32(17) + 476);
        ctx->SetS32(5, ctx->GetS32(17) + 452);
        ctx->SetU64(31, 0x001353BC);
        ctx->SetS32(6, ctx->GetS32(17) + 464);
        sub_00402E40(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
        // Slot 20 of the same table is called with the third argument, which register 19 has kept
        // across the earlier calls.
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
        uint targetFunctionId_37 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001353D4);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetFunctionId_37, ctx, ram);
        // Restores the saved registers and frame using the same offsets as the prologue, then
        // hands control to the return address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
