/*
 * Clears one 32-byte record for the object whose address arrives in register 4, holding that
 * address in register 17 throughout. It marks the object's entry in a static byte table, then
 * finds the record by the object's index. A non-minus-one handle at record offset 20 is passed to
 * two helper calls and reset to -1. The record's end pointer is then reset to its start and offset
 * 24 is zeroed. A global value is copied into the object and, if non-zero, handed to one more
 * helper.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00163C68(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00163C68, ctx, ram)) return;

        // This opens a 64-byte stack frame in register 29. Registers 16 to 18 are saved as 128-bit
        // values and the return address in register 31 as 64 bits, all restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);

        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(3, 4784128);

        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);

        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));

        ctx->SetS32(5, 1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8160)));

        ctx->SetS32(18, -1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // This stores 1 in a table entry found from a fixed base plus the object's index (the word
        // at its offset 0).
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 368), (byte)ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // Records are 32 bytes each, so index 3 gives offset 96 into the table read through two
        // loads.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 5));
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));

        bool handleUnset = ctx->GetU64(3) == ctx->GetU64(18);
        ctx->SetS32(2, 4849664);

        if (!handleUnset)
        {
        ctx->SetU64(31, 0x00163CC8);

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1664)));
        sub_004111C0(ctx, ram);

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
        ctx->SetU64(31, 0x00163CD4);

        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00462E08(ctx, ram);

        // The handle is set to -1 only after the helpers have used it.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(18));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));

        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL);

        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) - ctx->GetS32(4));

        if (inRange)
        {
        ctx->SetS32(4, ctx->GetS32(4) + 12);
        do
        {
        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL);

        ctx->SetS32(4, ctx->GetS32(4) + 12);
        } while ((ctx->GetU64(2) != ctx->GetU64(0)));
        }

        ctx->SetS32(2, 5308416);

        // Subtracting end minus start from end leaves the start value, so offset 4 becomes equal
        // to offset 0.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -22864)));

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 424), ctx->GetU32(4));

        // The last helper runs only for a non-zero global, with register 5 set to 3.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
        ctx->SetU64(31, 0x00163D2C);

        ctx->SetS32(5, 3);
        sub_0034E4E0(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));

        ctx->SetS32(29, ctx->GetS32(29) + 64);

        // Control passes on through the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
