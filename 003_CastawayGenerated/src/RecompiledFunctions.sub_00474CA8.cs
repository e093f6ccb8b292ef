/*
 * Recomputes size-derived fields in a guest structure and fills nine records in it, working only
 * through the emulated registers in ctx and the guest memory in ram. The argument in register 4
 * points to a small cache whose word at offset 64 gives the structure to update. Two sizes at
 * structure offsets 308 and 312 are rounded up to multiples of 16 (or 32). When the rounded pair
 * equals the two words cached at the argument, nothing else is done. Otherwise the cache is
 * refreshed, sub_0046CF28 and then three sub_0046CF38 calls produce three values, and these values
 * plus the rounded sizes are written into records 104 bytes apart from offset 504 to 1336.
 */
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All arguments and results pass through ctx registers. Register 4 holds the pointer argument,
    /// register 29 acts as the stack pointer, and register 31 holds the return target handed to
    /// OnReturn.
    /// </summary>
    public static unsafe void sub_00474CA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the body is skipped before any
        // register or stack change.
        if (RuntimeDispatcher.CheckEntry(4672680u, ctx, ram)) return;
        // Opens a 128-byte frame; the eight 64-bit saves below use offsets 0 to 112 of it, and the
        // +128 at the end must stay paired with this.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        // Adding register 0, used here as a zero source, makes this a plain copy of the argument
        // into a saved register that survives the calls.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        // Register 18 becomes the structure pointer read from the cache at offset 64; every later
        // field offset is relative to it.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 64)));
        // Field 2136 selects the setup path; it stays in register 5 and is tested again after the
        // rounding below.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 2136)));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 308)));
        }
        else
        {
            // With field 2136 zero, defaults 3, 1, 5, 1, 1, 1 go into fields 388, 396, 340, 332,
            // 336 and 408. Setting 332 to 1 matches the 16-unit rounding this path then uses for
            // field 312.
            ctx->SetS32(2, 1);
            ctx->SetS32(3, 3);
            ctx->SetS32(4, 5);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 388, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 396, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 340, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 332, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 336, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 408, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 308)));
        }
        // (n + 15) >> 4 counts 16-unit blocks rounded up: 100 gives 115 >> 4 = 7, and 112 also
        // gives 7. The shift is arithmetic, so a negative field stays negative.
        ctx->SetS32(2, (ctx->GetS32(2) + 15));
        ctx->SetS32(2, (ctx->GetS32(2) >> 4));
        // Register 5 has not changed, so this repeats the field 2136 test.
        bool o_5 = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 316, ctx->GetU32(2));
        if (!o_5)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 332)));
            // Field 332 is tested before register 2 is reused for field 312.
            bool o_11 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 312)));
            if (o_11)
            {
                ctx->SetS32(2, (ctx->GetS32(2) + 15));
                ctx->SetS32(2, (ctx->GetS32(2) >> 4));
            }
            else
            {
                // With field 332 zero, the size is rounded up to a multiple of 32 but expressed in
                // 16-unit blocks, so the count is always even: 100 gives 131 >> 5 = 4, then 8,
                // where the other rule gives 7.
                ctx->SetS32(2, (ctx->GetS32(2) + 31));
                ctx->SetS32(2, (ctx->GetS32(2) >> 5));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 1));
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 312)));
            ctx->SetS32(2, (ctx->GetS32(2) + 15));
            ctx->SetS32(2, (ctx->GetS32(2) >> 4));
        }
        // Field 320 gets the block count for 312. Register 21 becomes that count × 16, and
        // register 20 does the same for the 308 count re-read from field 316.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 320, ctx->GetU32(2));
        ctx->SetS32(21, (int)((uint)ctx->GetU32(2) << 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
        ctx->SetS32(20, (int)((uint)ctx->GetU32(2) << 4));
        // The rounded sizes are compared with the words cached at argument offsets 0 and 4. o_31
        // becomes true, skipping the rest of the work, only when both match. 384 goes into
        // register 22 on either path.
        bool o_29 = !((ctx->GetU64(20) == ctx->GetU64(3)));
        ctx->SetS32(22, 384);
        bool o_31 = false;
        if (!o_29)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
            o_31 = (ctx->GetU64(21) == ctx->GetU64(2));
            // On the matching path register 31 is reloaded from its save slot, which still holds
            // the value saved at entry.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        }
        if (!o_31)
        {
            // Register 17 points at the sub-block at structure offset 280, which every call below
            // receives.
            ctx->SetS32(17, (ctx->GetS32(18) + 280));
            {
                // The full 64-bit product is split into sign-extended 32-bit halves in LO and HI,
                // and the destination keeps the low half.
                long _m = (long)ctx->GetS32(21) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(16, (int)_m);
            }
            // The cache is updated before the calls, so a later call with the same rounded sizes
            // takes the early exit.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19)), ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(21));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            {
                // Register 16 becomes size20 × size21 × 384, truncated to 32 bits, then shifted
                // right logically by 8. Example: 64 and 32 give 12288, then 786432, then 3072.
                long _m = (long)ctx->GetS32(20) * (long)ctx->GetS32(16);
                ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(16, (int)_m);
            }
            ctx->SetU64(31, (4672904u));
            ctx->SetS32(16, (int)((uint)ctx->GetU32(16) >> 8));
            sub_0046CF28(ctx, ram);
            // Each sub_0046CF38 call gets the structure, the offset-280 pointer, the register 16
            // count and 64 in register 7, all set again before every call. The results in register
            // 2 go to fields 268, 272 and 276.
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (4672924u));
            ctx->SetS32(7, 64);
            sub_0046CF38(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 268, ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (4672948u));
            ctx->SetS32(7, 64);
            sub_0046CF38(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 272, ctx->GetU32(2));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, (4672972u));
            ctx->SetS32(7, 64);
            sub_0046CF38(ctx, ram);
            ctx->SetU64(8, (ctx->GetU64(2) + ctx->GetU64(0)));
            // Field 2172 picks the write-out. 0 stores the three results masked and tagged, 1
            // stores them unchanged, and any other value stores no record addresses, though the
            // size words below are still written.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 2172)));
            bool o_49 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 276, ctx->GetU32(8));
            if (!o_49)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                ctx->SetS32(2, (268369920));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                // 268369920 | 65535 gives the mask 0x0FFFFFFF, which keeps the low 28 bits; ORing
                // with 536870912 then sets bit 29.
                ctx->SetU64(2, (ctx->GetU64(2) | 65535ul));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 268)));
                // Field 276 was already given the unmasked third result; only the record copies
                // are masked.
                ctx->SetU64(8, (ctx->GetU64(8) & ctx->GetU64(2)));
                {
                    // Register 6 is the product of the two cached sizes.
                    long _m = (long)ctx->GetS32(6) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(6, (int)_m);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 272)));
                ctx->SetU64(5, (ctx->GetU64(5) & ctx->GetU64(2)));
                ctx->SetS32(7, -1);
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                ctx->SetS32(4, 536870912);
                ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(4)));
                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
                // This divides by 512 toward zero: 511 is added only when the product is negative,
                // then it is shifted right by 9. Example: 2048 gives 4, and 4 × 384 = 1536 is the
                // offset.
                ctx->SetU64(7, (ulong)(((ctx->GetS64(7) < ctx->GetS64(6)) ? 1 : 0)));
                ctx->SetS32(2, (ctx->GetS32(6) + 511));
                if ((ctx->GetU64(7) != 0))
                {
                    ctx->SetU64(2, (ctx->GetU64(6)));
                }
                ctx->SetU64(8, (ctx->GetU64(8) | ctx->GetU64(4)));
                ctx->SetS32(2, (ctx->GetS32(2) >> 9));
                // Each result goes unchanged into two records' first word (268 into 504 and 816,
                // 272 into 608 and 920, the third into 712 and 1024) and with the offset added
                // into 1128, 1232 or 1336.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 504, ctx->GetU32(5));
                {
                    long _m = (long)ctx->GetS32(2) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(2, (int)_m);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 608, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 816, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 920, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 712, ctx->GetU32(8));
                ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1128, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1232, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1336, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1024, ctx->GetU32(8));
                // Register 6 is the first rounded size divided by 16, used as each record's +12
                // word.
                ctx->SetS32(6, (ctx->GetS32(20) >> 4));
            }
            else
            {
                ctx->SetS32(2, 1);
                // Only the value 1 selects the unmasked write-out.
                bool o_99 = !((ctx->GetU64(3) == ctx->GetU64(2)));
                ctx->SetS32(6, (ctx->GetS32(20) >> 4));
                if (!o_99)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                    ctx->SetS32(4, -1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 268)));
                    {
                        long _m = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(3, (int)_m);
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 272)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 504, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 608, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 816, ctx->GetU32(6));
                    // This is the same division toward zero as in the masked path, applied to the
                    // product in register 3.
                    ctx->SetU64(4, (ulong)(((ctx->GetS64(4) < ctx->GetS64(3)) ? 1 : 0)));
                    ctx->SetS32(2, (ctx->GetS32(3) + 511));
                    if ((ctx->GetU64(4) != 0))
                    {
                        ctx->SetU64(2, (ctx->GetU64(3)));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 920, ctx->GetU32(5));
                    ctx->SetS32(2, (ctx->GetS32(2) >> 9));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 712, ctx->GetU32(8));
                    {
                        long _m = (long)ctx->GetS32(2) * (long)ctx->GetS32(22);
                        ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(2, (int)_m);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1024, ctx->GetU32(8));
                    ctx->SetS32(3, (ctx->GetS32(8) + ctx->GetS32(2)));
                    ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(2)));
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1128, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1232, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1336, ctx->GetU32(3));
                    ctx->SetS32(6, (ctx->GetS32(20) >> 4));
                }
            }
            // Records sit 104 bytes apart. Each gets register 20 at +4, register 20 / 16 at +12,
            // and a second size at +8 with its value / 16 at +16.
            ctx->SetS32(2, (ctx->GetS32(18) + 504));
            ctx->SetS32(7, (ctx->GetS32(21) >> 4));
            // Adding the sign bit before the shifts makes halving round toward zero, so register 4
            // becomes register 21 / 2. Register 10 is (r21 + sign) >> 5, which for non-negative
            // sizes is that half / 16. Example: 32 gives 16 and 1.
            ctx->SetS32(4, (int)((uint)ctx->GetU32(21) >> 31));
            // The records at 504, 608 and 712 get the full second size and its / 16; the six from
            // 816 to 1336 get the halved one.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(7));
            ctx->SetS32(3, (ctx->GetS32(18) + 608));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(20));
            ctx->SetS32(4, (ctx->GetS32(21) + ctx->GetS32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(21));
            ctx->SetS32(10, (ctx->GetS32(4) >> 5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(6));
            ctx->SetS32(4, (ctx->GetS32(4) >> 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(7));
            ctx->SetS32(2, (ctx->GetS32(18) + 712));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(20));
            ctx->SetS32(5, (ctx->GetS32(18) + 816));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(21));
            ctx->SetS32(8, (ctx->GetS32(18) + 1128));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(6));
            ctx->SetS32(9, (ctx->GetS32(18) + 1232));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(7));
            ctx->SetS32(3, (ctx->GetS32(18) + 920));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(20));
            ctx->SetS32(7, (ctx->GetS32(18) + 1024));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16, ctx->GetU32(10));
            ctx->SetS32(2, (ctx->GetS32(18) + 1336));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 16, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 16, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 16, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(6));
            // The calls set register 31, so it is restored from its save slot before the epilogue.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        }
        // Saved registers come back from the slots used at entry, the frame is released, and
        // control passes to OnReturn with register 31.
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
