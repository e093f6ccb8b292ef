/*
 * Two routines that look up a 208-byte record in a table and then read or write a float in it. The
 * table's base pointer is at offset 76 of the object in register 4. The record index comes from
 * one of two places. If register 5 shares a bit with 0x200FF and the record's mask at +56 also
 * shares one, the index is the object's word at offset 8. Otherwise it is the word at offset 64
 * plus 0–8, chosen by which single bit register 5 holds. The record is used only when its word at
 * +196 equals 1. sub_003F3790 returns record+80 divided by (count − 1) in F0; sub_003F3940 clamps
 * F12 to [0,1], multiplies by (count − 1) and stores it at record+80. Stored with F12 = 0.5 and
 * count 5, +80 holds 2.0, and sub_003F3790 returns 2.0 / 4 = 0.5.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object pointer on entry and ends holding the record address or 0.
    /// Register 5 holds the request bits and is overwritten with the record index on the single-bit
    /// path. F0 carries the result, which is 0.0 unless a record is found whose word at +196 is 1.
    /// </summary>
    public static unsafe void sub_003F3790(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once and nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x003F3790, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        // 131072 | 255 builds the mask 0x200FF: the low eight bits plus bit 17. Any of them in
        // register 5 selects the offset-8 path.
        ctx->SetU64(2, ctx->GetU64(2) | 255UL);
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        var c = ctx->GetU64(2) == ctx->GetU64(0);
        // The -1 is the "no record" index that the word read next is compared against.
        ctx->SetS32(2, -1);
        bool found;
        if (!c)
        {
            // The index stays in register 6 because the found branch below multiplies it a second
            // time.
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)8));
            var c2 = ctx->GetU64(6) == ctx->GetU64(2);
            // 208 is the record stride used by every multiply in this method.
            ctx->SetS32(2, 208);
            if (!c2)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)76));
                // The product is truncated to 32 bits and mirrored into LO and HI as a signed
                // multiply leaves them. For example, index 3 gives byte offset 624 from the table
                // base.
                var r = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)r;
                ctx->HI = (ulong)(int)(r >> 32);
                ctx->SetS32(2, (int)r);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // Loads the record's own mask word at +56.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + (uint)56));
            }
            else
            {
                // With index -1 the mask counts as 0, so the test below fails and register 4 is
                // cleared.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The record qualifies only when its mask and the request bits share at least one bit.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            var c3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 208);
            found = !c3;
            if (found)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)76));
                var r2 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)r2;
                ctx->HI = (ulong)(int)(r2 >> 32);
                ctx->SetS32(2, (int)r2);
                // Register 4 now points at the record, replacing the object pointer.
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            }
        }
        else
        {
            // The decode below narrows register 5 with less-than tests and then exact compares.
            // 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 and 65536 map to steps 0–8; any other
            // value leaves step at -1.
            ctx->SetS32(2, 4096);
            var c4 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4097L ? 1 : 0));
            var step = -1;
            if (c4)
            {
                step = 4;
            }
            else
            {
                var c5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 512);
                if (!c5)
                {
                    var c6 = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 513L ? 1 : 0));
                    if (c6)
                    {
                        step = 1;
                    }
                    else
                    {
                        var c7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 256);
                        if (!c7)
                        {
                            var c8 = ctx->GetU64(5) == ctx->GetU64(2);
                            // Register 5 is set to -1 before the match is known. A match rewrites
                            // it from step below, so an unmatched value ends as -1. Example: 2048
                            // fails the 4096 test, passes below 4097, fails below 513, misses
                            // 1024, then matches and gives step 3.
                            ctx->SetS32(5, -1);
                            if (c8) step = 0;
                        }
                        else
                        {
                            ctx->SetS32(2, 1024);
                            var c9 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(2, 2048);
                            if (c9)
                            {
                                step = 2;
                            }
                            else
                            {
                                var c10 = ctx->GetU64(5) == ctx->GetU64(2);
                                ctx->SetS32(5, -1);
                                if (c10) step = 3;
                            }
                        }
                    }
                }
                else
                {
                    ctx->SetS32(2, 16384);
                    var c11 = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 16385L ? 1 : 0));
                    if (c11)
                    {
                        step = 6;
                    }
                    else
                    {
                        var c12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 8192);
                        if (!c12)
                        {
                            var c13 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(5, -1);
                            if (c13) step = 5;
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) | 32768UL);
                            var c14 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(2, 65536);
                            if (c14)
                            {
                                step = 7;
                            }
                            else
                            {
                                var c15 = ctx->GetU64(5) == ctx->GetU64(2);
                                ctx->SetS32(5, -1);
                                if (c15) step = 8;
                            }
                        }
                    }
                }
            }
            // Step 0 uses the word at offset 64 as is; step n adds n to it.
            if (step == 0)
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)64));
            }
            else if (step > 0)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)64));
                ctx->SetS32(5, ctx->GetS32(2) + step);
            }
            ctx->SetS32(2, -1);
            // An index of -1 means no record was selected.
            var c16 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 208);
            found = !c16;
            if (found)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)76));
                // The index from register 5 is scaled by the same 208-byte stride.
                var r3 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)r3;
                ctx->HI = (ulong)(int)(r3 >> 32);
                ctx->SetS32(2, (int)r3);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            }
        }
        if (!found)
        {
            // On a miss, register 4 becomes 0, so the reads below are skipped.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // A null record skips straight to the 0.0 result.
        var c19 = ctx->GetU64(4) == ctx->GetU64(0);
        // The 1 is compared with the record's word at +196.
        ctx->SetS32(2, 1);
        if (!c19)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)196));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // The pointer at record+140 leads to the count word at its offset 24.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)140));
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(4) + (uint)80));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + (uint)24));
                // The count minus 1 is converted from int to float. For example, count 5 becomes
                // 4.0, and 2.0 at +80 yields 0.5.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Div(ctx->F[1], ctx->F[0]);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Clearing the raw bits gives F0 = 0.0 for a null record or a +196 word other than 1.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The record is chosen exactly as in sub_003F3790, except the offset-8 index is kept in
    /// register 7. Register 6 keeps its entry value and later decides whether a global word is
    /// copied. F12 is the input fraction.
    /// </summary>
    public static unsafe void sub_003F3940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F3940, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 255UL);
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        var c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -1);
        bool found;
        if (!c)
        {
            // Register 7 takes the index so that register 6 is not overwritten.
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)8));
            var c2 = ctx->GetU64(7) == ctx->GetU64(2);
            ctx->SetS32(2, 208);
            if (!c2)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)76));
                var r = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)r;
                ctx->HI = (ulong)(int)(r >> 32);
                ctx->SetS32(2, (int)r);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + (uint)56));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            var c3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 208);
            found = !c3;
            // On a match, register 4 becomes the record address; otherwise it is cleared further
            // down.
            if (found)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)76));
                var r2 = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)r2;
                ctx->HI = (ulong)(int)(r2 >> 32);
                ctx->SetS32(2, (int)r2);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            }
        }
        else
        {
            ctx->SetS32(2, 4096);
            var c4 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4097L ? 1 : 0));
            var step = -1;
            if (c4)
            {
                step = 4;
            }
            else
            {
                var c5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 512);
                if (!c5)
                {
                    var c6 = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 513L ? 1 : 0));
                    if (c6)
                    {
                        step = 1;
                    }
                    else
                    {
                        var c7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 256);
                        if (!c7)
                        {
                            var c8 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(5, -1);
                            if (c8) step = 0;
                        }
                        else
                        {
                            ctx->SetS32(2, 1024);
                            var c9 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(2, 2048);
                            if (c9)
                            {
                                step = 2;
                            }
                            else
                            {
                                var c10 = ctx->GetU64(5) == ctx->GetU64(2);
                                ctx->SetS32(5, -1);
                                if (c10) step = 3;
                            }
                        }
                    }
                }
                else
                {
                    ctx->SetS32(2, 16384);
                    var c11 = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 16385L ? 1 : 0));
                    if (c11)
                    {
                        step = 6;
                    }
                    else
                    {
                        var c12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 8192);
                        if (!c12)
                        {
                            var c13 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(5, -1);
                            if (c13) step = 5;
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) | 32768UL);
                            var c14 = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(2, 65536);
                            if (c14)
                            {
                                step = 7;
                            }
                            else
                            {
                                var c15 = ctx->GetU64(5) == ctx->GetU64(2);
                                ctx->SetS32(5, -1);
                                if (c15) step = 8;
                            }
                        }
                    }
                }
            }
            // The index is built from the word at offset 64 in the same way as in sub_003F3790.
            if (step == 0)
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)64));
            }
            else if (step > 0)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)64));
                ctx->SetS32(5, ctx->GetS32(2) + step);
            }
            ctx->SetS32(2, -1);
            var c16 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 208);
            found = !c16;
            if (found)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)76));
                var r3 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)r3;
                ctx->HI = (ulong)(int)(r3 >> 32);
                ctx->SetS32(2, (int)r3);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            }
        }
        // Without a record, register 4 is zero and the method only returns.
        if (!found)
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        var c19 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!c19)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)196));
            // The store runs only when the record's word at +196 equals 1.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // F0 becomes 0.0, so the condition is set when 0.0 <= F12.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[12]);
                // When the condition is false, F12 is replaced by 0.0, as for -0.3.
                if (!ctx->Cop1Condition) { ctx->SetFpuBits(12, ctx->GetFpuBits(0)); }
                else
                {
                    // 1065353216 is the IEEE single bit pattern of 1.0f. Min caps F12 there, so
                    // 1.7 becomes 1.0.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[12] = Min(ctx->F[12], ctx->F[0]);
                }
                // This reads the same count through record+140 that sub_003F3790 divides by.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)140));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + (uint)24));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                // The fraction is scaled by count − 1. For example, F12 = 0.25 with count 9 stores
                // 2.0 at +80.
                ctx->F[0] = Mul(ctx->F[12], ctx->F[0]);
                // Register 6 is tested before the store, and the store happens either way.
                var c20 = ctx->GetU64(6) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(4) + (uint)80, ctx->GetFpuBits(0));
                if (!c20)
                {
                    ctx->SetS32(2, 4849664);
                    // 4849664 − 584 is address 0x49FDB8. The word there is copied into record+72
                    // only when register 6 is nonzero.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) - (uint)584));
                    Write32(ctx, ram, ctx->GetU32(4) + (uint)72, ctx->GetU32(3));
                }
            }
        }
        // Register 4 is left as the record address or 0 when control returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
