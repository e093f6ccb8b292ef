/*
 * Calls entries of a function table reached through the word at offset 12 of the pointer in
 * register 4. Bits 1 and 0 of register 6 pick which entries run, and register 2 returns the result
 * of the last call made. Each entry is a signed 16-bit adjustment, added to that pointer to form
 * the callee's first argument, followed four bytes later by the target address. Registers 16 to 18
 * and 31 are saved in a 64-byte frame and restored on every exit path.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DFA90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DFA90u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // After each call the pointer, the register 5 argument and the flags are read again from
        // registers 16 to 18, because this code rebuilds registers 4 and 5 before each call.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // With bit 1 set, a probe through the entries at offsets 32 and 24 runs before the main
        // sequence; with bit 1 clear, control goes straight to the main sequence. For example,
        // flags 2 run the probe and flags 1 do not.
        ctx->SetU64(2, ctx->GetU64(18) & 2ul);
        bool t0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool skipResult = false;
        bool restored = false;
        if (!t0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            uint vCallTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1964748ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vCallTarget, ctx, ram);
            // Any first result other than -40 is returned unchanged; only -40 goes on to the entry
            // at offset 24.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, -40);
            bool t1 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (t1)
            {
                skipResult = true;
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint vCallTarget_r001 = ctx->GetU32(2);
                ctx->SetU64(31, 1964788ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(vCallTarget_r001, ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // A nonzero result is returned at once. Register 16 is restored here and restored
                // is set, so the shared restore below is skipped. A zero result falls into the
                // main sequence.
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    restored = true;
                }
            }
        }
        // Runs when bit 1 is clear, or when the probe got -40 and then 0.
        if (!skipResult && !restored)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint vCallTarget_r002 = ctx->GetU32(2);
            ctx->SetU64(31, 1964824ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vCallTarget_r002, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result from the offset 40 entry is returned as is; the flag bit briefly held
            // in register 2 is overwritten with that result below.
            bool t2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(18) & 1ul);
            if (!t2)
            {
                bool t3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // With bit 0 set, the offset 24 entry is tried: a nonzero result is returned,
                // otherwise the offset 40 entry runs again and its result is returned. With bit 0
                // clear, the first offset 40 result stands.
                if (!t3)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint vCallTarget_r003 = ctx->GetU32(2);
                    ctx->SetU64(31, 1964864ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(vCallTarget_r003, ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    bool t4 = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (t4)
                    {
                        skipResult = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                        uint vCallTarget_r004 = ctx->GetU32(2);
                        ctx->SetU64(31, 1964900ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(vCallTarget_r004, ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                }
            }
            // Copies the last result into register 2. For example, flags 0 with the offset 40
            // entry returning 7 end with 7.
            if (!skipResult)
            {
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            }
        }
        if (!restored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Drops the 64-byte frame, then returns through the dispatcher to the address restored
        // into register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
