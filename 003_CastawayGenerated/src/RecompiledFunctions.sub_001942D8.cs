/*
 * Walks a two-level table reached through the word at offset 380 of the first argument. For each
 * inner element whose word at offset 12 equals the second argument, it releases and replaces a
 * slot in a 16-byte record array that starts at the word at offset 372. The outer entries array is
 * the word at offset 76 of that table and its count is the word at offset 80. Each 32-byte outer
 * entry holds an element pointer and, at offset 4, an element count; elements are 132 bytes apart.
 * Registers 16 to 23 and 30 and the return address are kept in a 160-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001942D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001942d8U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 380));
        // Register 30 keeps the second argument, the value each element is compared with, and
        // register 23 keeps the third argument, which is passed on to sub_004127D8.
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 18 walks the 16-byte records and is never reset between outer entries, so
            // records follow the flattened sequence of inner elements. For example, with 3
            // elements in entry 0 and 2 in entry 1, entry 1's second element uses the record at
            // offset 64.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 372));
            if (!(ctx->GetS64(2) <= 0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 380));
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(5) << (int)5)));
                do
                {
                    ctx->SetS32(21, ctx->GetS32(5) + 1);
                    // The entries array and both counts are re-read from memory on every pass, so
                    // any change the callees make to them is picked up.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(ctx->GetS64(3) <= 0))
                    {
                        // Register 22 holds 0x590000; subtracting 6384 below gives 0x58E710, the
                        // first argument to sub_004127D8.
                        ctx->SetS32(22, 5832704);
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                            if (!(ctx->GetU64(3) == ctx->GetU64(30)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            }
                            else
                            {
                                // On a match, the record's old word at offset 4 goes to
                                // sub_004525B8. Then sub_004127D8 is called with the third
                                // argument and two zero arguments, and its result is stored back
                                // in that word.
                                ctx->SetU64(31, 0x0019436CUL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                                sub_004525B8(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(22) + -6384);
                                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00194380UL);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_004127D8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(18, ctx->GetS32(18) + 16);
                            // Both loops compare as signed. The guards before each loop skip a
                            // count of zero or less, and each do-while exits once the index
                            // reaches the freshly read count.
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                            ctx->SetS32(19, ctx->GetS32(19) + 132);
                        }
                        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 380));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
                    ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(5) << (int)5)));
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
