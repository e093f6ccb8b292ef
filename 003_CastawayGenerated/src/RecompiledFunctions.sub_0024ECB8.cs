/*
 * Searches a table of 16-byte entries and returns the signed halfword at the start of the first
 * suitable entry, or 0 when none is found. The table comes from sub_00455030, called with a word
 * reached from a fixed address and with a second fixed address. The entry array is the word at
 * offset 4 of the table and the count is the word at offset 12. For each entry, sub_0047CBB0 is
 * called with the first argument and the word at entry offset 4, and only if that returns 0, again
 * with the second argument and the word at offset 8; both calls also pass 100. The first entry
 * where both calls return 0 is chosen.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0024ECB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2419896u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // The arguments are kept in registers 20 and 19 because every call below reuses registers
        // 4 to 6.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) + -27960);
        // The large offset wraps in 32-bit address arithmetic, so the word read lies below the
        // address held in register 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        ctx->SetU64(31, 2419956UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736u));
        sub_00455030(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            bool entryFound = false;
            // A count of 0 skips the loop, and entryFound stays false, so 0 is returned.
            bool jumpCondition0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!jumpCondition0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                while (true)
                {
                    // The index times 16 gives the entry's offset, so index 3 addresses the entry
                    // 48 bytes into the array; the array pointer is read again from offset 4 on
                    // every pass.
                    ctx->SetS32(18, (int)ctx->GetU32(16) << 4);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 100);
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    ctx->SetU64(31, 2420024UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    sub_0047CBB0(ctx, ram);
                    // A nonzero result rejects the entry at once, without the second call.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(6, 100);
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetU64(31, 2420056UL);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        sub_0047CBB0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            // On success, register 2 gets the sign-extended halfword at the
                            // entry's start, and the loop exits with entryFound set so that this
                            // value is not cleared.
                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                            entryFound = true;
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // The index is compared with the count as unsigned values, so the loop ends
                    // after the last entry; a count of 3 tries indices 0, 1 and 2.
                    ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                }
            }
            if (!entryFound)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
