/*
 * Runs one routine on the emulated CPU state, taking an object pointer in register 4. It first
 * calls a function through the object's pointer table and returns 0 in register 2 if that call
 * returns zero. Otherwise it makes two calls through the table of the object held at a fixed
 * global word. It then calls sub_003E1F98 on the part at offset 36 up to twice, each time only
 * while sub_003E2080 returns less than sub_003E2090. After a chain of helper calls it sets two
 * words to 1 and returns 1. Registers 16 to 18 and 31 are kept in a 64-byte stack frame so the
 * caller gets them back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003E2C50(CpuContext* ctx, byte* ram) {
        // When the dispatcher's entry check returns true the routine does nothing else, not even
        // build its frame.
        if (RuntimeDispatcher.CheckEntry(0x003e2c50u, ctx, ram)) return;
        // Reserves 64 bytes below register 29, used as the stack pointer; the saves fill offsets 0
        // to 63 and the matching add at the end releases them.
        ctx->SetS32(29, unchecked((int)(uint)(ctx->GetS32(29) + -64)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Register 0 acts as zero in these sums, so this copies the object pointer into register
        // 17, which is saved and so outlives the calls below.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each table entry used here is a signed 16-bit offset followed by a function address; the
        // offset is added to the object pointer to form the argument in register 4, here from the
        // entry at 160/164.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 160u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 164u))));
        uint target_1 = ctx->GetU32(2);
        // Register 31 gets the address to resume at after each call; the caller's value was saved
        // at offset 0 and is restored at the end.
        ctx->SetU64(31, 0x3e2c7cu);
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        bool branch_cond_31 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, unchecked((int)0x4a0000u));
        // A zero result from the first call skips all the work and the routine returns 0.
        if (!branch_cond_31) {
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        } else {
            ctx->SetS32(5, unchecked((int)0x580000u));
            // The global word at 0x4a0000 + 1656 holds an object pointer; that object is called
            // through its entry at 32/36 with the fixed address 0x580000 - 19736 as second
            // argument.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1656u))));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -19736));
            ctx->SetS32(18, unchecked(ctx->GetS32(17) + 36));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 36u))));
            uint target_3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x3e2cb0u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_3, ctx, ram);
            // The global is read again because register 6 is not kept across the call; the same
            // entry is then called with the first object's pointer plus 16.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1656u))));
            ctx->SetS32(5, unchecked(ctx->GetS32(17) + 16));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 36u))));
            uint target_4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x3e2cccu);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_4, ctx, ram);
            ctx->SetU64(31, 0x3e2cd4u);
            // Register 18 holds object + 36 for these helpers; sub_003E2080's result waits in
            // register 16 while sub_003E2090 runs.
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003E2080(ctx, ram);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x3e2ce0u);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003E2090(ctx, ram);
            // Signed compare: results 3 and 5 give 1, so sub_003E1F98 runs; equal results, or a
            // first result of 5 against 3, skip it.
            ctx->SetU64(16, unchecked((ctx->GetS64(16) < ctx->GetS64(2)) ? 1UL : 0UL));
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                ctx->SetU64(31, 0x3e2cf4u);
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003E1F98(ctx, ram);
            }
            // The same check runs a second time, so sub_003E1F98 runs at most twice in all.
            ctx->SetU64(31, 0x3e2cfcu);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003E2080(ctx, ram);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x3e2d08u);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003E2090(ctx, ram);
            ctx->SetU64(16, unchecked((ctx->GetS64(16) < ctx->GetS64(2)) ? 1UL : 0UL));
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                ctx->SetU64(31, 0x3e2d1cu);
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003E1F98(ctx, ram);
            }
            // Entry 96/100 of the object's own table is called and its result in register 2 is
            // passed to sub_003E9338.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 96u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 100u))));
            uint target_20 = ctx->GetU32(2);
            ctx->SetU64(31, 0x3e2d30u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_20, ctx, ram);
            ctx->SetU64(31, 0x3e2d38u);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003E9338(ctx, ram);
            ctx->SetU64(31, 0x3e2d40u);
            sub_003E92B8(ctx, ram);
            ctx->SetU64(31, 0x3e2d48u);
            // Each of these four helpers takes the object pointer in register 4.
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003E4498(ctx, ram);
            ctx->SetU64(31, 0x3e2d50u);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003E44A0(ctx, ram);
            ctx->SetU64(31, 0x3e2d58u);
            sub_003DF2F8(ctx, ram);
            ctx->SetU64(31, 0x3e2d60u);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003E44A8(ctx, ram);
            ctx->SetU64(31, 0x3e2d68u);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003E44B0(ctx, ram);
            // Stores 1 at object + 4 and at the global word 0x530000 + 4768, and returns 1 in
            // register 2.
            ctx->SetS32(3, unchecked(1));
            ctx->SetS32(4, unchecked((int)0x530000u));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetU32(3));
            ctx->SetS32(2, unchecked(1));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4768u), ctx->GetU32(3));
        }
        // Restores the saved registers from the offsets they were written to, then releases the
        // frame before handing register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(uint)(ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
