/*
 * Runs one translated guest routine against the CPU register context and emulated RAM. Registers
 * 29 and 31 act as stack pointer and return address. The routine sets up a 96-byte frame, calls
 * several other translated functions, writes flags into fixed RAM blocks, then restores the saved
 * registers. Each call is preceded by loading register 31 with the guest return address.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0026CEE8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true, the routine returns before any frame is built or any
        // register changes.
        if (RuntimeDispatcher.CheckEntry(0x0026CEE8u, ctx, ram)) return;
        // Reserves 96 bytes; offsets 0 to 95 hold register 31 and registers 16 to 20, and are read
        // back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Register 17 becomes 5308416 + 19760 = 5328176, the base for the later reads at offsets
        // 1208, 364 and 456.
        ctx->SetS32(17, ctx->GetS32(3) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1208u));
        // sub_00349688 runs only when the word at register 17 + 1208 is zero. Its argument is
        // 5308416 + 19376, the same address later kept in register 18.
        bool tmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(20, 5308416);
        if (!tmp0)
        {
            ctx->SetU64(31, 2543392ul);
            ctx->SetS32(4, ctx->GetS32(20) + 19376);
            sub_00349688(ctx, ram);
        }
        ctx->SetS32(16, 4849664);
        ctx->SetS32(18, ctx->GetS32(20) + 19376);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        ctx->SetS32(19, 1);
        ctx->SetU64(31, 2543416ul);
        // Register 0 reads as zero, so this clears the word at register 18 + 144.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 144u, ctx->GetU32(0));
        sub_00411180(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 364u));
        ctx->SetS32(2, 5373952);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 2543440ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 932u, ctx->GetU32(0));
        sub_00345080(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        ctx->SetU64(31, 2543452ul);
        // Adding register 0 to itself passes zero as the second argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00411170(ctx, ram);
        ctx->SetU64(31, 2543460ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 456u));
        sub_00463AF0(ctx, ram);
        // The word is read again because the calls above may have changed it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1208u));
        bool tmp1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 19 holds 1, and this store happens whether or not the branch below is taken.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 19376u, ctx->GetU32(19));
        if (!tmp1)
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
            // sub_002083E8 runs only if the word at 4784128 + 9400 is nonzero; both paths then
            // load the word at register 18 + 92.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92u));
            }
            else
            {
                ctx->SetU64(31, 2543496ul);
                sub_002083E8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92u));
            }
            bool tmp2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4784128);
            // If that word is zero, sub_003C03B0 is called with 344. Its result in register 2 is
            // passed to sub_002C8660, and that call's result is stored at register 18 + 92.
            if (!tmp2)
            {
                ctx->SetU64(31, 2543516ul);
                ctx->SetS32(4, 344);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2543524ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002C8660(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92u, ctx->GetU32(2));
                ctx->SetS32(2, 4784128);
            }
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500u));
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8484u, ctx->GetU32(19));
            bool tmp3 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8488u, ctx->GetU32(19));
            // The word at 4784128 + 10500 is used as a pointer only when it is nonzero.
            if (!tmp3)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 136u, ctx->GetU32(19));
            }
        }
        // Restores the saved registers from the same offsets they were written to. It then
        // releases the frame and passes register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
