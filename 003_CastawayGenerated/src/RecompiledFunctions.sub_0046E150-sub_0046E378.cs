/*
 * Three routines that operate on state blocks in emulated memory through a CpuContext register
 * file and Ps2Memory accessors. The first two read or update fields of a block pointed to by
 * register 5 and write values to fixed addresses in the 0x1000xxxx range. The third advances a bit
 * reader whose buffer, bit count, byte pointer and bounds all live in a block pointed to by
 * register 4. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip its body, and
 * every path that runs the body ends with OnReturn on the address in register 31. Before
 * returning, the first two set bit 16 of Cop0[12] on every exit path.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 5 points at a block: offset 0 is a counter incremented on each call that runs the
    /// body, 4 receives 1 on the early exit, 8 holds a total in units, 12 an address, and 16 a
    /// chunk count. Each call either takes the early exit, sends one 1023-unit chunk, or sends the
    /// final shorter chunk.
    /// </summary>
    public static unsafe void sub_0046E150(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, none of the register or memory writes below take place.
        if (RuntimeDispatcher.CheckEntry(0x46E150u, ctx, ram)) return;
        ctx->SetS32(2, (int)((0x10000000UL + 0)));
        ctx->SetS32(3, (int)(8));
        // 0x1000E010 receives 8 here; sub_0046E298 writes 16 to the same address.
        ctx->SetU64(2, ((ctx->GetU64(2)) | 0xE010UL));
        ctx->SetU64(9, ((ctx->GetU64(5)) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetS32(4, (int)((0x10000000UL + 0)));
        ctx->SetU64(4, ((ctx->GetU64(4)) | 0xB020UL));
        // The counter at offset 0 is incremented before the checks below, so calls that take the
        // early exit still advance it.
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)))));
        ctx->SetS32(2, (int)((ctx->GetS32(2)) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));
        // Work continues only if the word at 0x1000B020 equals register 0 and bit 8 (mask 256) of
        // the word at 0x1000B000 also equals register 0; otherwise the early exit is taken.
        bool branchTaken0 = !((((ctx->GetU64(3)) == (ctx->GetU64(0)))));
        ctx->SetS32(2, 1);
        bool branchTaken1 = false;
        if (!branchTaken0)
        {
            ctx->SetS32(2, (int)((0x10000000UL + 0)));
            ctx->SetU64(2, ((ctx->GetU64(2)) | 0xB000UL));
            ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
            ctx->SetU64(3, ((ctx->GetU64(3)) & ((256 + 0))));
            branchTaken1 = ((((ctx->GetU64(3)) == (ctx->GetU64(0)))));
            ctx->SetS32(2, 1);
        }
        if (!branchTaken1)
        {
            // Early exit: register 2 still holds the 1 set just before the test, and that 1 is
            // stored at offset 4 of the block.
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(9)) + ((uint)(4))), ctx->GetU32(2));
            ref uint cop0_12_0 = ref ctx->Cop0[12];
            cop0_12_0 = ((cop0_12_0) | ((((1 << 16) + 0))));
            ctx->SetU64(2, ((ctx->GetU64(0)) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9)) + ((uint)(16)))))));
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)))));
        // The limit is chunk count minus one, compared signed against the counter; with count 4,
        // counters 0 to 2 send full chunks and counter 3 sends the final one.
        ctx->SetS32(3, (int)((ctx->GetS32(3)) + -1));
        ctx->SetU64(2, ((((ctx->GetS64(2) < ctx->GetS64(3))) ? 1UL : 0UL) + 0));
        bool branchTaken2 = ((((ctx->GetU64(2)) == (ctx->GetU64(0)))));
        ctx->SetS32(2, (int)((0x10000000UL + 0)));
        if (!branchTaken2)
        {
            ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9)) + ((uint)(12)))))));
            ctx->SetU64(2, ((ctx->GetU64(2)) | 0xB010UL));
            // 0xFFC0 is 65536 − 64, which equals 1023 << 6, the same scaling the final chunk
            // applies to its remaining units.
            ctx->SetU64(4, ((ctx->GetU64(0)) | (((1 << 16) + -64))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(5, (int)((256 + 0)));
            ctx->SetS32(1, (int)((0x10010000UL + 0)));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(1)) + 0xFFFFB020u), ctx->GetU32(4));
            ctx->SetS32(3, (int)((0x10000000UL + 0)));
            ctx->SetS32(2, (int)(0x70000000));
            ctx->SetS32(1, (int)((0x10010000UL + 0)));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(1)) + 0xFFFFB000u), ctx->GetU32(5));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 0x2000UL));
            // 0x70000000 | 1023 gives 0x700003FF, the full-chunk form of the value the final
            // branch builds from its remaining units.
            ctx->SetU64(2, ((ctx->GetU64(2)) | ((1023 + 0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(4, (int)((983040 + 0)));
            ctx->SetU64(4, ((ctx->GetU64(4)) | 0xFC00UL));
            ctx->SetS32(3, (int)(0x0FFF0000));
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9)) + ((uint)(12)))))));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 0xFFFFUL));
            // 0xF0000 | 0xFC00 is 0xFFC00, that is 1023 << 10, so the address at offset 12 moves
            // by 1024 per unit sent.
            ctx->SetS32(2, (int)((((ctx->GetS32(2)) + (ctx->GetS32(4)))) + ((int)(0))));
            // Masking with 0x0FFFFFFF keeps the low 28 bits; for example 0x00100000 + 0xFFC00
            // stores 0x001FFC00.
            ctx->SetU64(2, ((ctx->GetU64(2)) & (ctx->GetU64(3))));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(9)) + ((uint)(12))), ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)))));
            // The final chunk is sent only when the counter equals count − 1 exactly; a counter
            // beyond that skips every write and falls through to the common exit.
            bool branchTaken4 = !((((ctx->GetU64(2)) == (ctx->GetU64(3)))));
            ctx->SetS32(8, (int)((256 + 0)));
            if (!branchTaken4)
            {
                ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)))));
                ctx->SetS32(4, (int)((0x10000000UL + 0)));
                ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9)) + ((uint)(8)))))));
                ctx->SetU64(4, ((ctx->GetU64(4)) | 0xB010UL));
                // Shifting left by 10 and then subtracting the counter gives counter × 1023, the
                // units already sent in full chunks.
                ctx->SetS32(2, (int)(((uint)(ctx->GetS32(5))) << 10));
                ctx->SetS32(6, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9)) + ((uint)(12)))))));
                ctx->SetS32(2, (int)((((ctx->GetS32(2)) - (ctx->GetS32(5)))) + ((int)(0))));
                // Example: total 5000 at offset 8 and counter 3 leave 5000 − 3069 = 1931 remaining
                // units.
                ctx->SetS32(3, (int)((((ctx->GetS32(3)) - (ctx->GetS32(2)))) + ((int)(0))));
                ctx->SetS32(5, (int)((0x10000000UL + 0)));
                // Offset 8 is overwritten with the remainder, so the original total is no longer
                // held in the block after this call.
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(9))) + ((uint)(8)), ctx->GetU32(3));
                ctx->SetS32(7, (int)(1879048192));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
                ctx->SetU64(5, ((ctx->GetU64(5)) | 0x2000UL));
                ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9))) + ((uint)(8))))));
                // The remainder is scaled by << 6 as in the full-chunk case; 1931 becomes 123584
                // for 0x1000B020.
                ctx->SetS32(2, (int)(((uint)(ctx->GetS32(2))) << 6));
                ctx->SetS32(1, (int)((0x10010000UL + 0)));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(1)) + 0xFFFFB020u), ctx->GetU32(2));
                ctx->SetS32(1, (int)((0x10010000UL + 0)));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(1)) + 0xFFFFB000u), ctx->GetU32(8));
                ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9))) + ((uint)(8))))));
                // Register 7 holds 0x70000000, so 0x10002000 receives 0x70000000 | remainder, e.g.
                // 0x7000078B for 1931.
                ctx->SetU64(2, ((ctx->GetU64(2)) | (ctx->GetU64(7))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            }
        }
        // Common exit for both send paths and for an over-limit counter: the same Cop0[12] bit is
        // set and register 2 gets register 0 + register 0.
        ref uint cop0_12_1 = ref ctx->Cop0[12];
        cop0_12_1 = ((cop0_12_1) | ((((1 << 16) + 0))));
        ctx->SetU64(2, ((ctx->GetU64(0)) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 5 (copied to 6) points at a block with a remaining count at offset 0 and an address
    /// at offset 4. Each call sends at most 0xFFFF units, advancing the address and reducing the
    /// count, until the count reaches zero.
    /// </summary>
    public static unsafe void sub_0046E298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46E298u, ctx, ram)) return;
        ctx->SetS32(2, (int)((0x10000000UL + 0)));
        ctx->SetS32(3, (int)(16));
        ctx->SetU64(2, ((ctx->GetU64(2)) | 0xE010UL));
        ctx->SetU64(6, ((ctx->GetU64(5)) + ctx->GetU64(0)));
        // Writes 16 to 0x1000E010, where sub_0046E150 writes 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
        bool branchTaken0 = !((((ctx->GetU64(2)) == (ctx->GetU64(0)))));
        ctx->SetU64(7, ((ctx->GetU64(0)) | 0xFFFFUL));
        // A count equal to register 0 returns with register 2 set to 1, unlike the other exits,
        // which set it from register 0.
        if (!branchTaken0)
        {
            ref uint cop0_12_0 = ref ctx->Cop0[12];
            cop0_12_0 = ((cop0_12_0) | ((((1 << 16) + 0))));
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The unsigned test picks the full-chunk path only when the count exceeds 0xFFFF; exactly
        // 0xFFFF goes to the final path.
        ctx->SetU64(2, ((ctx->GetU64(7) < ctx->GetU64(2)) ? 1UL : 0UL));
        bool branchTaken1 = ((((ctx->GetU64(2)) == (ctx->GetU64(0)))));
        ctx->SetS32(3, (int)((0x10000000UL + 0)));
        if (!branchTaken1)
        {
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(4)))))));
            ctx->SetS32(2, (int)((0x10000000UL + 0)));
            ctx->SetU64(2, ((ctx->GetU64(2)) | 0xB410UL));
            // The address goes to 0x1000B410, the chunk size 0xFFFF to 0x1000B420, and 257 to
            // 0x1000B400, in that order.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 0xB420UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
            ctx->SetS32(2, (int)((0x10000000UL + 0)));
            ctx->SetU64(2, ((ctx->GetU64(2)) | 0xB400UL));
            ctx->SetS32(3, (int)(257));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(5, (int)((983040 + 0)));
            // 0xF0000 | 0xFFF0 is 0xFFFF0, which is 16 × 0xFFFF, so the address advances by 16 per
            // unit.
            ctx->SetU64(5, ((ctx->GetU64(5)) | 0xFFF0UL));
            ctx->SetS32(4, (int)(0x0FFF0000));
            ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(4)))))));
            ctx->SetU64(4, ((ctx->GetU64(4)) | 0xFFFFUL));
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
            ctx->SetS32(3, (int)((((ctx->GetS32(3)) + (ctx->GetS32(5)))) + ((int)(0))));
            // Example: count 0x20000 and address 0x100000 become count 0x10001 and address
            // 0x1FFFF0, masked to 28 bits.
            ctx->SetU64(3, ((ctx->GetU64(3)) & (ctx->GetU64(4))));
            ctx->SetS32(2, (int)((((ctx->GetS32(2)) - (ctx->GetS32(7)))) + ((int)(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(4))), ctx->GetU32(3));
        }
        else
        {
            // Final path: the whole remaining count goes to 0x1000B420 in place of 0xFFFF, and the
            // address is not advanced.
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(4)))))));
            ctx->SetS32(2, (int)((0x10000000UL + 0)));
            ctx->SetU64(2, ((ctx->GetU64(2)) | 0xB410UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 0xB420UL));
            ctx->SetS32(2, (int)((0x10000000UL + 0)));
            ctx->SetS32(5, (int)(257));
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
            ctx->SetU64(2, ((ctx->GetU64(2)) | 0xB400UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            // Storing register 0 into the count makes the next call take the zero-count return.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
        }
        // Both send paths leave through this exit with register 2 taken from register 0.
        ref uint cop0_12_1 = ref ctx->Cop0[12];
        cop0_12_1 = ((cop0_12_1) | ((((1 << 16) + 0))));
        ctx->SetU64(2, ((ctx->GetU64(0)) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 (copied to 6) points at a reader block: offset 0 is a 64-bit buffer whose valid
    /// bits are left-aligned, 8 is a 64-bit position, 20 is a byte pointer, 24 is the valid-bit
    /// count, 28 is the wrap-to address and 32 is the end address. The routine discards 56 bits,
    /// then 40 bits, then 24 bits at a time while the buffer's top bit is 1, refilling between
    /// steps, and returns 1 in register 2.
    /// </summary>
    public static unsafe void sub_0046E378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46E378u, ctx, ram)) return;
        ctx->SetU64(6, ((ctx->GetU64(4)) + ctx->GetU64(0)));
        ctx->SetU64(2, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24)))))));
        // Shifting left by 56 drops the top 56 bits; the count at offset 24 is lowered to match.
        ctx->SetU64(2, ((ctx->GetU64(2)) << 56));
        ctx->SetS32(3, (int)((ctx->GetS32(3)) + -56));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(2));
        // A refill runs only when fewer than 57 bits remain (signed test), and it stops once 57 to
        // 64 are valid, which is at least as many as any single skip below consumes.
        ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
        bool branchTaken0 = ((((ctx->GetU64(4)) == (ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24))), ctx->GetU32(3));
        if (!branchTaken0)
        {
            ctx->SetS32(8, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(32)))))));
            ctx->SetU64(9, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(6)) + ((uint)(8))))));
            bool branchTaken2;
            do
            {
                ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20)))))));
                ctx->SetS32(2, (int)(56));
                ctx->SetS32(7, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24)))))));
                // Each byte is shifted left by 56 − count so it lands just below the existing
                // bits; with 40 valid bits the shift is 16, filling bits 16 to 23.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (int)((((ctx->GetS32(2)) - (ctx->GetS32(7)))) + ((int)(0))));
                ctx->SetU64(4, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
                ctx->SetU64(3, ((ctx->GetU64(3)) << ((int)((ctx->GetU32(2)) & ((uint)(63))))));
                ctx->SetS32(5, (int)((((ctx->GetS32(5)) + 1) + ((int)(0)))));
                ctx->SetU64(4, ((ctx->GetU64(4)) | (ctx->GetU64(3))));
                // The pointer is compared unsigned to the end address; on reaching it, the pointer
                // is reset to the value at offset 28.
                ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(4));
                bool branchTaken1 = ((((ctx->GetU64(2)) == (ctx->GetU64(0)))));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20))), ctx->GetU32(5));
                if (branchTaken1)
                {
                    ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(28)))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20))), ctx->GetU32(2));
                }
                // Example: a count of 8 grows 8, 16, … 64 over seven bytes and stops, since 64 is
                // not below 57.
                ctx->SetS32(2, (int)((ctx->GetS32(7)) + 8));
                ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                branchTaken2 = ((((ctx->GetU64(3)) == (ctx->GetU64(0)))));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24))), ctx->GetU32(2));
            } while (!branchTaken2);
            ctx->SetU64(2, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
        }
        else
        {
            ctx->SetU64(9, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(6)) + ((uint)(8))))));
            ctx->SetU64(2, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
        }
        ctx->SetS64(5, (ctx->GetS64(9)) + ((long)(56)));
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24)))))));
        // The second skip drops 40 bits, with the same refill rule.
        ctx->SetU64(2, ((ctx->GetU64(2)) << 40));
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(6))) + ((uint)(8)), ctx->GetU64(5));
        ctx->SetS32(3, (int)((ctx->GetS32(3)) + -40));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(2));
        ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
        bool branchTaken3 = ((((ctx->GetU64(4)) == (ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24))), ctx->GetU32(3));
        if (!branchTaken3)
        {
            ctx->SetS32(8, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(32)))))));
            ctx->SetU64(9, ((ctx->GetU64(5)) + ctx->GetU64(0)));
            bool branchTaken5;
            do
            {
                ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20)))))));
                ctx->SetS32(2, (int)(56));
                ctx->SetS32(7, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24)))))));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (int)((((ctx->GetS32(2)) - (ctx->GetS32(7)))) + ((int)(0))));
                ctx->SetU64(4, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
                ctx->SetU64(3, ((ctx->GetU64(3)) << ((int)((ctx->GetU32(2)) & ((uint)(63))))));
                ctx->SetS32(5, (int)((((ctx->GetS32(5)) + 1) + ((int)(0)))));
                ctx->SetU64(4, ((ctx->GetU64(4)) | (ctx->GetU64(3))));
                ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(4));
                bool branchTaken4 = ((((ctx->GetU64(2)) == (ctx->GetU64(0)))));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20))), ctx->GetU32(5));
                if (branchTaken4)
                {
                    ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(28)))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20))), ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)((ctx->GetS32(7)) + 8));
                ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                branchTaken5 = ((((ctx->GetU64(3)) == (ctx->GetU64(0)))));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24))), ctx->GetU32(2));
            } while (!branchTaken5);
            // The position grows by 40 more, for 96 across both fixed skips.
            ctx->SetS64(2, ((ctx->GetS64(9)) + ((long)(40))));
        }
        else
        {
            ctx->SetU64(9, ((ctx->GetU64(5)) + ctx->GetU64(0)));
            ctx->SetS64(2, ((ctx->GetS64(9)) + ((long)(40))));
        }
        ctx->SetU64(4, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(6))) + ((uint)(8)), ctx->GetU64(2));
        ctx->SetS32(3, 1);
        // The top bit of the buffer is compared with 1; only when it is 1 does the 24-bit skipping
        // loop run.
        ctx->SetU64(2, ((ctx->GetU64(4)) >> 63));
        bool branchTaken6 = !((((ctx->GetU64(2)) == (ctx->GetU64(3)))));
        ctx->SetS32(10, (int)(56));
        if (!branchTaken6)
        {
            ctx->SetS32(11, 1);
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24)))))));
            while (true)
            {
                // Each pass discards 24 bits, including the top bit just tested, and refills if
                // fewer than 57 bits remain.
                ctx->SetU64(3, ((ctx->GetU64(4)) << 24));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(3));
                ctx->SetS32(2, (int)((((ctx->GetS32(2)) + -24) + ((int)(0)))));
                ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                bool branchTaken7 = ((((ctx->GetU64(3)) == (ctx->GetU64(0)))));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24))), ctx->GetU32(2));
                if (!branchTaken7)
                {
                    ctx->SetS32(8, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(32)))))));
                    ctx->SetU64(9, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(6)) + ((uint)(8))))));
                    bool branchTaken9;
                    do
                    {
                        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20)))))));
                        ctx->SetS32(7, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24)))))));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(5, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
                        ctx->SetS32(2, (int)((((ctx->GetS32(10)) - (ctx->GetS32(7)))) + ((int)(0))));
                        ctx->SetU64(4, ((ctx->GetU64(4)) << ((int)((ctx->GetU32(2)) & ((uint)(63))))));
                        ctx->SetS32(3, (int)((ctx->GetS32(3)) + 1));
                        ctx->SetU64(5, ((ctx->GetU64(5)) | (ctx->GetU64(4))));
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(8)) ? 1UL : 0UL));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(5));
                        bool branchTaken8 = ((((ctx->GetU64(2)) == (ctx->GetU64(0)))));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20))), ctx->GetU32(3));
                        if (branchTaken8)
                        {
                            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(28)))))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(20))), ctx->GetU32(2));
                        }
                        ctx->SetS32(2, (int)((ctx->GetS32(7)) + 8));
                        ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                        branchTaken9 = ((((ctx->GetU64(3)) == (ctx->GetU64(0)))));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24))), ctx->GetU32(2));
                    } while (!branchTaken9);
                    ctx->SetU64(2, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
                }
                else
                {
                    ctx->SetU64(9, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(6)) + ((uint)(8))))));
                    ctx->SetU64(2, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(6))));
                }
                // The position grows by 24 for each skipped group.
                ctx->SetS64(3, (ctx->GetS64(9)) + ((long)(24)));
                Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(6))) + ((uint)(8)), ctx->GetU64(3));
                ctx->SetU64(4, ((ctx->GetU64(2)) + ctx->GetU64(0)));
                ctx->SetU64(3, ((ctx->GetU64(4)) >> 63));
                // The loop stops at the first group whose leading bit is not 1; that group stays
                // in the buffer unconsumed.
                if (!((ctx->GetU64(3)) == (ctx->GetU64(11)))) break;
                ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + ((uint)(24)))))));
            }
        }
        // Register 2 is 1 on return regardless of how many groups were skipped.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
