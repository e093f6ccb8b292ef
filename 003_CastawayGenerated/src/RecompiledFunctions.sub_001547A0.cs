/*
 * Runs one guest routine against a CPU register context and an emulated RAM buffer. It reserves a
 * 112-byte stack frame, saves registers 16, 17 and 31, and calls sub_00159B48. When that call
 * leaves a nonzero result in register 2, it runs a fixed series of sub_001510C8 and sub_00151660
 * calls on that result and builds a 60-byte record on the stack. The record is then either copied
 * into a slot area at result+108 or handed to sub_00172DC8. Both paths restore the saved
 * registers, release the frame and report the return through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001547A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely: no frame is set up and
        // OnReturn is not reached from this method.
        if (RuntimeDispatcher.CheckEntry(0x001547A0u, ctx, ram)) return;

        // Register 29 serves as the stack pointer for this frame, and the 112 bytes are given back
        // at the end. Offsets 0 to 59 hold the local record, 64 holds the saved return address,
        // and 80 and 96 hold the saved 128-bit registers 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // Register 31 is set to a guest return address before each call. The incoming register 5
        // is copied into 17 because the callee may overwrite 5, and 17 is read again later.
        ctx->SetU64(31, 1394616ul);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00159B48(ctx, ram);
        // The callee's result in register 2 is kept in 16 for the rest of the routine and also
        // passed on in register 4. A zero result takes the short path, which returns 0 in register
        // 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool active = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!active)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Each call below builds a 32-bit constant in register 5 from an upper part set first
            // and a low part ORed in afterwards. Register 4 is reloaded from 16 before every call,
            // since the previous call may have changed 4 and 5.
            ctx->SetS32(5, -266403840);
            ctx->SetU64(31, 1394648ul);
            ctx->SetU64(5, ctx->GetU64(5) | 44476ul);
            sub_001510C8(ctx, ram);

            ctx->SetS32(5, 26542080);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1394664ul);
            ctx->SetU64(5, ctx->GetU64(5) | 2706ul);
            sub_001510C8(ctx, ram);

            ctx->SetS32(5, 1668022272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1394680ul);
            ctx->SetU64(5, ctx->GetU64(5) | 38080ul);
            sub_00151660(ctx, ram);

            ctx->SetS32(5, -690880512);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1394696ul);
            ctx->SetU64(5, ctx->GetU64(5) | 40330ul);
            sub_00151660(ctx, ram);

            ctx->SetS32(5, 39845888);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1394712ul);
            ctx->SetU64(5, ctx->GetU64(5) | 41586ul);
            sub_00151660(ctx, ram);

            ctx->SetS32(5, -1687158784);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1394728ul);
            ctx->SetU64(5, ctx->GetU64(5) | 6569ul);
            sub_00151660(ctx, ram);

            ctx->SetS32(5, 1921777664);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1394744ul);
            ctx->SetU64(5, ctx->GetU64(5) | 35904ul);
            sub_00151660(ctx, ram);

            ctx->SetS32(5, 1021116416);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1394760ul);
            ctx->SetU64(5, ctx->GetU64(5) | 32326ul);
            sub_00151660(ctx, ram);

            // Register 17 still holds the second argument saved before the first call, and its
            // first word is stored into the record at offset 44.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
            ctx->SetS32(7, 5308416);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 1441792);
            ctx->SetS32(2, ctx->GetS32(2) + -27632);
            ctx->SetS32(3, 4096);
            // The word at 5308416-21612 works as a once-only flag. When it is zero, the block
            // below sets it to 1 and writes the same float bits into three words starting at
            // 5308416-21624.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) - 21612u));
            ctx->SetS32(6, 5308416);
            // The record is laid out here: 4096 at +4, the float bits at +36, the loaded word at
            // +44 and a computed value at +40. Zero goes into every other word; +20 and +48 are
            // overwritten further down.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 44u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 40u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 28u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 52u, ctx->GetU32(0));
            bool initialized = ctx->GetU64(5) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 56u, ctx->GetU32(0));
            if (!initialized)
            {
                ctx->SetS32(1, -998637568);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, ctx->GetS32(6) + -21624);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7) - 21612u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) - 21624u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
            }
            // Whether or not the three-word block was just filled, the record's +20 field points
            // at it and +48 is set to 1.
            ctx->SetS32(2, ctx->GetS32(6) + -21624);
            ctx->SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 20u, ctx->GetU32(2));
            // Registers 3 and 17 address a header at result+108. If its word at +4 is below its
            // word at +8, the record is copied inline. Otherwise sub_00172DC8 receives the header
            // in register 4 and the record's stack address in register 6.
            ctx->SetS32(3, ctx->GetS32(16) + 108);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetU32(4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul);
            bool full = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            if (!full)
            {
                // Word result+112, the same word compared above, is taken as the destination and
                // advanced by 60, the record size. For example, a cursor of 1000 with a limit of
                // 1100 places the record at 1000 and leaves 1060.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 112u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 60);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 112u, ctx->GetU32(2));
                // The left/right load and store pairs move the record eight bytes at a time, so
                // the destination does not need 8-byte alignment. The final word at +56 is copied
                // by itself.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(3) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(3) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(3) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(3) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(3) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(3) + 24u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 32u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 47u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 40u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(29) + 55u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29) + 48u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 56u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3) + 32u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(3) + 47u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(3) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(3) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(3) + 48u);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 56u, ctx->GetU32(6));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1395084ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00172DC8(ctx, ram);
            }
            // On both paths, the word at header+4 is read back and the word 60 bytes below it is
            // zeroed. On the inline path this is the first word of the record just copied.
            // Register 2 then returns 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 4u));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) - 60u, ctx->GetU32(0));
        }

        // Register 31 is reloaded from the frame because every call above overwrote it, and the
        // stack pointer is restored by the same 112 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // OnReturn receives the restored return address so that execution continues at the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
