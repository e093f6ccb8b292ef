/*
 * Runs a guest routine over a CpuContext and emulated RAM. It first looks up a result through
 * sub_00177FC8 and sub_00177F18, then copies a three-word record from the object returned by
 * sub_00177530. Next it reads two signed bytes from the buffer at sp+16, which is passed to
 * sub_00248B50, and range-checks them against limits read through a pointer at a fixed address.
 * Register 2 ends as 0 when the lookup yields zero, or when both bytes are in range and a byte
 * found via sub_00248DB8/sub_00248DC0 has its 0x10 bit clear; otherwise it ends as 1. Registers
 * 16–18 and 31 are saved on entry and restored before OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0030D450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0030D450, ctx, ram)) return;
        // Reserves a 96-byte frame: offsets 0–11 hold the copied record, 16 onward the byte
        // buffer, and 32–95 the saved registers, which the epilogue reloads from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Register 31 is set to the guest address after each call before making it, so the
        // callee's own return dispatch continues here; the same pattern repeats before every call
        // below.
        ctx->SetU64(31, 0x0030D46CUL);
        sub_00177FC8(ctx, ram);
        // Adding register 0, which always reads zero, copies a value: the first result becomes
        // argument 4, with 0 and -1 as arguments 5 and 6.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0030D47CUL);
        ctx->SetS32(6, -1);
        sub_00177F18(ctx, ram);
        // A zero result from sub_00177F18 skips everything else and returns 0 in register 2.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x0030D494UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00177530(ctx, ram);
            // The three words at the returned pointer are moved to sp+0, sp+4 and sp+8 through FPU
            // registers, so their bits are copied unchanged.
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            // Register 18 is callee-saved, so it keeps the sp+16 buffer address across the calls
            // below for reuse as the sub_00248BE0 argument.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(13));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(12));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetU64(31, 0x0030D4BCUL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            sub_00248B50(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
            bool firstNonPositive = ctx->GetS64(3) <= 0L;
            // Register 4 becomes the word stored 22880 bytes below the constant address in
            // register 2; its fields at 16, 20 and 32 are used below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22880u));
            bool keepResult = false;
            if (!firstNonPositive)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // A byte passes only when 0 < value < limit-1; for example, with a limit word of
                // 10, values 1 through 8 pass, while 0 and 9 fail.
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                bool firstOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                // The second byte is loaded even if the first check failed, but it is compared
                // only inside the nested branch.
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
                if (!firstOutOfRange)
                {
                    bool secondNonPositive = ctx->GetS64(3) <= 0L;
                    ctx->SetS32(2, 1);
                    if (!secondNonPositive)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                        bool secondInRange = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 2 becomes 0 only when both bytes pass; every other path sets it
                        // to 1, so 0 selects the flag lookup below.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        keepResult = secondInRange;
                    }
                }
            }
            if (!keepResult)
            {
                ctx->SetS32(2, 1);
            }

            bool finished = false;
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
                ctx->SetU64(31, 0x0030D514UL);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_00248DB8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0030D520UL);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_00248DC0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                // The sub_00248DB8 result times 4 indexes a word table at offset 12 of the object
                // at offset 32; adding the sub_00248DC0 result to that word gives the byte whose
                // 0x10 bit is tested.
                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 16UL);
                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!flagSet)
                {
                    ctx->SetU64(31, 0x0030D54CUL);
                    ctx->SetS32(5, 2);
                    // With the bit clear, the routine calls sub_00248BE0(buffer, 2) and returns 0;
                    // out-of-range bytes or a set bit make the same call below but return 1.
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    finished = true;
                }
            }
            if (!finished)
            {
                ctx->SetU64(31, 0x0030D55CUL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        // Reloads the saved registers from the prologue offsets, then releases the frame and
        // dispatches through the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
