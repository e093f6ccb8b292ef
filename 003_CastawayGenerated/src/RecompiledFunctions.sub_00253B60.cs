/*
 * Makes an indirect call through a table reached from the object in register 4. Then, only when a
 * halfword flag under that object reads zero, it calls sub_00253FD8 with code 11 on the object and
 * walks an index range. For each index it resolves an item through sub_002537D0 and sub_002457B0,
 * and for each nonzero result it calls sub_00253FD8 with code 11 again. Register 17 holds the
 * object, register 18 the loop bound and register 16 the index. These registers and register 31
 * are saved in the 64-byte frame at entry and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00253B60, 264 bytes
    public static unsafe void sub_00253B60(CpuContext* ctx, byte* ram)
    {
        // The constant equals this routine's address from the header comment; when the check
        // reports true, the whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(2440032u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
        // The signed halfword at +312 of the table found through the word at object+80 is an
        // offset added to the object pointer to form the first argument, and the word at +316 is
        // the call target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316u));
        uint callAddress = ctx->GetU32(3);
        // Register 31 is set to an address inside this routine before each call; the caller's
        // value, saved at +0, is reloaded before OnReturn.
        ctx->SetU64(31, 2440076ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callAddress, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u));
        bool branchTaken20_160_1 = !ctx->GetU64(3).Equals(ctx->GetU64(0));
        // Register 16 is restored here on both paths; the branch below reuses it as the loop
        // index, so it is restored a second time after the loop.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!branchTaken20_160_1)
        {
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, 11);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2440112ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00253FD8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
            ctx->SetS32(3, (int)954400768);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
            ctx->SetU64(3, (ctx->GetU64(3) | 36409ul));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
            // The difference of the words at +244 and +240 is multiplied by the constant built
            // just above; LO and HI take the product's halves, while register 2 keeps the low
            // half, shifts it right arithmetically by 2 and subtracts 1 to give the bound in
            // register 18.
            long prod34 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)prod34;
            ctx->HI = (ulong)(int)(prod34 >> 32);
            ctx->SetS32(2, (int)prod34);
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetS32(18, (ctx->GetS32(2) + -1));
            // The loop is a do-while, so this test keeps it from running once when the bound is
            // zero or negative; with a bound of 3 the index takes 0, 1 and 2.
            bool condLeZero36 = ctx->GetS64(18) <= 0L;
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!condLeZero36)
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                bool branchTaken37_125_1;
                do
                {
                    ctx->SetU64(31, 2440168ul);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_002537D0(ctx, ram);
                    // A zero result from sub_002537D0 is passed on as zero; otherwise the signed
                    // halfword at +4 of the returned address goes with the object to sub_002457B0,
                    // whose result decides whether this index is handled.
                    if (ctx->GetU64(2).Equals(ctx->GetU64(0)))
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetU64(31, 2440188ul);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_002457B0(ctx, ram);
                    }
                    bool branchTaken39_40_1 = ctx->GetU64(2).Equals(ctx->GetU64(0));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!branchTaken39_40_1)
                    {
                        // The same lookup is repeated for the same index, and this second result,
                        // even when zero, becomes the first argument to sub_00253FD8.
                        ctx->SetU64(31, 2440204ul);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_002537D0(ctx, ram);
                        if (ctx->GetU64(2).Equals(ctx->GetU64(0)))
                        {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetU64(31, 2440224ul);
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_002457B0(ctx, ram);
                        }
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, 11);
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2440252ul);
                        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_00253FD8(ctx, ram);
                    }
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1ul : 0ul);
                    branchTaken37_125_1 = !ctx->GetU64(2).Equals(ctx->GetU64(0));
                    // Register 4 is reset to the object on every pass because the call above
                    // replaced it with the lookup result.
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                } while (branchTaken37_125_1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
