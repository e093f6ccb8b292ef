/*
 * Continues only if sub_002525C0 returns 1; any other result is returned unchanged. A stack buffer
 * at the frame base goes to sub_0034D840, then, with the register-4 argument, to sub_003399E0. A
 * result other than 1 from sub_003399E0 makes the return value -4. Otherwise sub_0020E2D8's result
 * is returned, and the 144-byte buffer is copied to the address stored at 5308416 + 20264 only
 * when that result is 1. Either way, an indirect call on the object at 4849664 + 16160 precedes
 * the return.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function sub_0033C638 @ 0x0033C638
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
    public static void sub_0033C638(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped and register 2 is
        // left as it was.
        if (RuntimeDispatcher.CheckEntry(0x0033C638, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // The 208-byte frame holds the buffer at offsets 0 to 143, the return address at 144, and
        // registers 18, 17 and 16 at 160 to 192. The register-4 argument is moved to register 17
        // so it outlives the calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));

        ctx->SetU64(31, 0x0033c650UL + 8);
        // Register 18 holds 1, the value sub_002525C0 and sub_0020E2D8 must each return for the
        // function to go on.
        ctx->SetS32(18, 1);
        sub_002525C0(ctx, ram);

        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool notReady = ctx->GetU64(16) != ctx->GetU64(18);
        // Register 2 is set to sub_002525C0's own result so the early exit returns it unchanged.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));

        if (!notReady)
        {
            ctx->SetU64(31, 0x0033c664UL + 8);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0034D840(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033c670UL + 8);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003399E0(ctx, ram);

            // XOR with 1 leaves zero only when sub_003399E0 returned 1. Register 16 is preset to
            // -4, the result for any other value.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            bool notMatched = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, -4);

            if (!notMatched)
            {
                ctx->SetS32(2, 4784128);
                ctx->SetU64(31, 0x0033c688UL + 8);
                // sub_0020E2D8 receives the word at 4784128 + 9400, and its result, kept in
                // register 16, becomes the return value.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400));
                sub_0020E2D8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // Registers 8 and 5 are loaded here, and again in the -4 branch below, because the
                // shared call reads 4784128 + 9812 and 4849664 + 16160 through them.
                ctx->SetS32(8, 4784128);
                bool skipCopy = ctx->GetU64(16) != ctx->GetU64(18);
                ctx->SetS32(5, 4849664);

                if (!skipCopy)
                {
                    // The destination is the word stored at 5308416 + 20264; its low three bits
                    // choose the copy loop.
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20264));
                    ctx->SetU64(2, ctx->GetU64(3) & 7UL);
                    bool aligned = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    // A destination off an 8-byte boundary, for example one ending in 4, is
                    // written with left/right partial-double stores. The source buffer is read the
                    // same way.
                    if (!aligned)
                    {
                        // Copies 32 bytes per pass and stops when the source pointer reaches frame
                        // base + 128, so it runs four passes, 128 bytes.
                        ctx->SetS32(2, ctx->GetS32(29) + 128);
                        bool more;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 15);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 8);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 31);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 24);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 31);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 24);
                            ctx->SetS32(4, ctx->GetS32(4) + 32);
                            // The stop test uses the source pointer just advanced; the destination
                            // is advanced after it, keeping both in step.
                            more = ctx->GetU64(4) != ctx->GetU64(2);
                            ctx->SetS32(3, ctx->GetS32(3) + 32);
                        } while (more);
                    }
                    else
                    {
                        // The same four 32-byte passes, using plain 64-bit reads and writes.
                        ctx->SetS32(2, ctx->GetS32(29) + 128);
                        bool more;
                        do
                        {
                            ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4)));
                            ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8));
                            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16));
                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(6));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU64(7));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU64(9));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 24, ctx->GetU64(10));
                            ctx->SetS32(4, ctx->GetS32(4) + 32);
                            more = ctx->GetU64(4) != ctx->GetU64(2);
                            ctx->SetS32(3, ctx->GetS32(3) + 32);
                        } while (more);
                    }

                    // The last 16 bytes, offsets 128 to 143, are copied with partial-double
                    // accesses on both paths, making 144 bytes in total.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8);
                }
            }
            else
            {
                ctx->SetS32(8, 4784128);
                ctx->SetS32(5, 4849664);
            }

            // Shared call after either outcome of sub_003399E0. It uses the table entry at 48/52,
            // the word at 4784128 + 9812 as second argument, and the register-4 argument as third.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16160));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 9812));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52)));

            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x0033c780UL + 8);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            // The result is -4, or sub_0020E2D8's result whether or not the copy ran.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }

        // Restores registers 16 to 18 and 31 and releases the 208-byte frame; on the early exit
        // register 2 still holds sub_002525C0's result.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(29, ctx->GetS32(29) + 208);

        // Epilogue
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
