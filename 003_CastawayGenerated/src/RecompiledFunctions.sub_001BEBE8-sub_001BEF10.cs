/*
 * Two routines work on a block of memory whose address arrives in register 4, and keep all their
 * state in the emulated registers of the CpuContext and in the ram byte array. sub_001BEBE8 passes
 * fields of that block, stack copies and a few global values one at a time to sub_001B71B8 and
 * sub_001B7348, each time together with a second address taken from register 5. After several of
 * these calls it re-reads the word at offset 12 of that second address to choose a path, then
 * adjusts counters and calls sub_001E0C50. sub_001BEF10 runs sub_001BF1B8 between paired
 * sub_00262AD0 and sub_00262AE0 calls, creates a shared global object the first time it is needed,
 * and returns the result of sub_001BF1B8 in register 2. Each routine saves the registers it reuses
 * in its own stack frame and restores them before handing control back through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001BEBE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns at once, before it has reserved a
        // frame or changed any register.
        if (RuntimeDispatcher.CheckEntry(0x001BEBE8u, ctx, ram)) return;
        // Reserves a 192-byte frame. Registers 16 to 21 are saved as 128-bit values at offsets 96
        // to 176 and the return address at offset 80, and all of them are reloaded at the end
        // before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        // Adding register 0, which the code treats as zero, copies a register. Register 16 keeps
        // the block from argument 4, register 17 the second address from argument 5, and register
        // 21 argument 6, which is compared against 101 and 64 further down.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        // Sets up sub_001B71B8(second address, block + 56, 48), so the call receives the 48 bytes
        // at offsets 56 to 103 of the block.
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(6, 48);
        // The word at +152 is cleared and the word at +208 is set to 1 before the call; +208 is
        // cleared again near the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetU32(2));
        // The halfwords at +90, +134 and +106 are read into registers 19, 18 and 20 before the
        // call, so their values from before the call can be written back afterwards.
        ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 90u));
        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 134u));
        // Register 31 receives the address where execution resumes, which the callee sees as its
        // return address. The same step comes before every call below.
        ctx->SetU64(31, 0x001BEC3Cu);
        ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 106u));
        sub_001B71B8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // A nonzero word at offset 12 of the second address skips the table copy and the
        // sub_001E3348 step. In that case only +106 is put back.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 106u, (ushort)ctx->GetU32(20));
        }
        else
        {
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 72u));
            ctx->SetS32(2, 1997);
            // The comparison with 1997 is taken before register 2 is reused as the table base.
            bool branchToken1 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 4915200);
            // When +72 holds 1997, six halfwords from a fixed table (base 4915200, offsets 26416
            // to 26426) overwrite +72, +70, +58, +56, +66 and +68.
            if (!branchToken1)
            {
                ctx->SetS32(3, 4915200);
                ctx->SetS32(4, 4915200);
                ctx->SetS32(5, 4915200);
                ctx->SetZ32(8, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 26416u));
                ctx->SetS32(6, 4915200);
                ctx->SetZ32(9, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26418u));
                ctx->SetS32(7, 4915200);
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26420u));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 26422u));
                ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 26424u));
                ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 26426u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(8));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 70u, (ushort)ctx->GetU32(9));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 58u, (ushort)ctx->GetU32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 56u, (ushort)ctx->GetU32(3));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 66u, (ushort)ctx->GetU32(4));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 68u, (ushort)ctx->GetU32(5));
            }
            ctx->SetU64(31, 0x001BECA4u);
            // sub_001E3348 receives the frame base. The word it leaves at frame offset 0 is copied
            // into +204.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E3348(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // +106 is restored on every branch of this block. +134 and the masked +90 are restored
            // only when offset 12 is still zero after this second check.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 106u, (ushort)ctx->GetU32(20));
            }
            else
            {
                // Keeps only bit 1 of the saved +90 and then sets bit 0. For example, a saved 6
                // becomes 2 | 1 = 3, and a saved 0 becomes 1.
                ctx->SetU64(2, ctx->GetU64(19) & 2ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 134u, (ushort)ctx->GetU32(18));
                ctx->SetU64(2, ctx->GetU64(2) | 1ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90u, (ushort)ctx->GetU32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 106u, (ushort)ctx->GetU32(20));
            }
        }
        ctx->SetS32(2, 5832704);
        ctx->SetS32(3, 2);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // In 32-bit address arithmetic the large offset wraps around, so this reads the word 6416
        // bytes below 5832704. Its low 16 bits go to +86, and the constant 2 goes to +80.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294960880u));
        ctx->SetS32(5, ctx->GetS32(16) + 156);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 80u, (ushort)ctx->GetU32(3));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x001BECF0u);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 86u, (ushort)ctx->GetU32(7));
        sub_001B7348(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // When offset 12 is zero after sub_001B7348(second address, block + 156, 1), the word at
        // +156 is set to 1. Either way, register 2 then holds the halfword at +196.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 196u));
        }
        else
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 196u));
        }
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetS32(6, 1);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The halfword at +196 is staged at frame offset 16 for sub_001B71B8. It is read back
        // sign-extended and stored as a full word at +196.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(2));
        ctx->SetU64(31, 0x001BED20u);
        // Register 18 becomes 1 when argument 6, compared as a signed value, is below 101. Being
        // callee-saved, it still holds this flag for the three later branches.
        ctx->SetU64(18, (ulong)(ctx->GetS64(21) < 101L ? 1 : 0));
        sub_001B71B8(ctx, ram);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
        ctx->SetU64(31, 0x001BED34u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
        // sub_001E0E98 receives the block and its word at +184 before that word is passed to
        // sub_001B7348.
        sub_001E0E98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 184);
        ctx->SetU64(31, 0x001BED44u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        bool branchToken2 = ctx->GetU64(18) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // When argument 6 is 101 or more, a zero word at frame offset 64 is passed on. When it is
        // below 101, a zero word at offset 72 is passed later instead.
        if (!branchToken2)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 0x001BED5Cu);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetS32(5, ctx->GetS32(16) + 188);
        ctx->SetU64(31, 0x001BED6Cu);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(31, 0x001BED74u);
        // The value returned by sub_00262AD0 is staged at frame offset 68, passed to sub_001B7348,
        // and then reloaded as the argument of sub_00262AE0.
        sub_00262AD0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(29) + 68);
        ctx->SetU64(31, 0x001BED88u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(31, 0x001BED90u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        sub_00262AE0(ctx, ram);
        bool branchToken3 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!branchToken3)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(29) + 72);
            ctx->SetU64(31, 0x001BEDA8u);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
        }
        // Fields +172, +180 and +176 are passed in that order, one word each.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 172);
        ctx->SetU64(31, 0x001BEDB8u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 180);
        ctx->SetU64(31, 0x001BEDC8u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 176);
        ctx->SetU64(31, 0x001BEDD8u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176u));
        ctx->SetS32(3, 10000);
        // Divides the word at +176 by 10000 with the semantics of the LO/HI pair: quotient in LO
        // and remainder in HI. A zero divisor leaves LO at 1 or -1 and HI at the dividend. The
        // int.MinValue / -1 case is pinned so that no .NET overflow exception is raised.
        if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetS32(5, 10000);
        var divToken4A = (int)(ctx->GetS64(4));
        var divToken4B = (int)(ctx->GetS64(3));
        if (divToken4B == 0) { ctx->LO = (ulong)(divToken4A < 0 ? 1L : -1L); ctx->HI = (ulong)(int)(divToken4A); }
        else if (divToken4A == int.MinValue && divToken4B == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0; }
        else { ctx->LO = (ulong)(divToken4A / divToken4B); ctx->HI = (ulong)(divToken4A % divToken4B); }
        ctx->SetS32(6, 10000);
        ctx->SetS32(7, 10000);
        ctx->SetU64(2, ctx->HI);
        ctx->SetU64(4, ctx->LO);
        // Remainder to +126 and quotient to +128, each cut to 16 bits. For example, 123456 gives
        // 3456 at +126 and 12 at +128.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 126u, (ushort)ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 128u, (ushort)ctx->GetU32(4));
        { var divToken19A = (int)(ctx->GetS64(2));
        var divToken19B = (int)(ctx->GetS64(3));
        if (divToken19B == 0) { ctx->LO = (ulong)(divToken19A < 0 ? 1L : -1L); ctx->HI = (ulong)(int)(divToken19A); }
        else if (divToken19A == int.MinValue && divToken19B == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0; }
        else { ctx->LO = (ulong)(divToken19A / divToken19B); ctx->HI = (ulong)(divToken19A % divToken19B); } }
        ctx->SetU64(5, ctx->HI);
        ctx->SetU64(2, ctx->LO);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 122u, (ushort)ctx->GetU32(5));
        bool branchToken5 = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 124u, (ushort)ctx->GetU32(2));
        // This block runs only when the flag from argument 6 < 101 is set. The flag was read
        // before register 18 is reused as the loop counter.
        if (!branchToken5)
        {
            ctx->SetS32(5, ctx->GetS32(29) + 76);
            ctx->SetS32(2, 1);
            // Register 19 now keeps the address of the word 1 at frame offset 76, which is passed
            // again on every pass through the loop.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x001BEE40u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(2));
            sub_001B7348(ctx, ram);
            ctx->SetS32(18, 4);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x001BEE54u);
            ctx->SetS32(6, 8);
            sub_001B7348(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            bool branchToken6;
            // The counter starts at 4 and is decremented before the test, so the loop runs five
            // times, for values 3, 2, 1, 0 and -1. Counting the calls before the loop, the 1-word
            // item and the 8-word frame area at offset 32 are each passed six times.
            do
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x001BEE68u);
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                sub_001B7348(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 32);
                ctx->SetU64(31, 0x001BEE78u);
                ctx->SetS32(6, 8);
                sub_001B7348(ctx, ram);
                branchToken6 = ctx->GetS64(18) >= 0;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            while (branchToken6);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // If offset 12 is nonzero at this point, only +208 is cleared and the counter and table
        // updates are skipped.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetU32(0));
        }
        else
        {
            // When argument 6 is below 64, the counter at +92 is cleared outright.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 64L ? 1 : 0));
            bool keepCounter = false;
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 92u, (ushort)ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 92u));
                ctx->SetS32(2, ctx->GetS32(2) + 3);
                // Adding 3 and comparing unsigned against 4 accepts only values of +92 from -3 to
                // 0. For example, -1 gives 2, which is kept; 1 gives 4 and -4 gives a negative
                // sum, and both are reset to zero.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 4ul ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 92u));
                    keepCounter = true;
                }
                else
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 92u, (ushort)ctx->GetU32(0));
                }
            }
            // On every path +88 ends up equal to the value now held at +92, whether that value was
            // kept or zeroed. The write of zero just before it is then overwritten.
            if (!keepCounter)
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88u, (ushort)ctx->GetU32(0));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 92u));
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001BEEC4u);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88u, (ushort)ctx->GetU32(2));
            sub_001E0C50(ctx, ram);
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4784128);
            // Fields +116 and +114 are refreshed from a global word (base 4784128, offset 10264)
            // and a global table halfword (base 4915200, offset 26374). After that, +160 and +208
            // are cleared.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10264u));
            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 26374u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 116u, (ushort)ctx->GetU32(5));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 114u, (ushort)ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetU32(0));
        }
        // sub_001E0C50 runs with the block on every path, once more after the one inside the
        // zero-offset-12 branch.
        ctx->SetU64(31, 0x001BEEECu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E0C50(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Returns through the restored return address, with register 29 back at its value on
        // entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001BEF10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001BEF10u, ctx, ram)) return;
        // Reserves an 80-byte frame that saves registers 16 to 18 and the return address. Register
        // 17 keeps the block passed in register 4.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x001BEF2Cu);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 16 keeps the value sub_00262AD0 returns on entry, and field +188 is handed to
        // sub_00262AE0 while sub_001BF1B8 runs.
        sub_00262AD0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
        ctx->SetU64(31, 0x001BEF38u);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00262AE0(ctx, ram);
        ctx->SetU64(31, 0x001BEF40u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001BF1B8(ctx, ram);
        ctx->SetU64(31, 0x001BEF48u);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // After sub_001BF1B8, whatever sub_00262AD0 now returns is stored into +188, and the value
        // saved on entry is passed back to sub_00262AE0. Register 18 keeps the result of
        // sub_001BF1B8.
        sub_00262AD0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetU32(2));
        ctx->SetU64(31, 0x001BEF54u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00262AE0(ctx, ram);
        // Two words at frame offsets 0 and 4 are zeroed. They keep those zeros unless sub_001BF480
        // changes them, and they are later read as the last two arguments of sub_001E0968.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        bool branchToken7 = ctx->GetU64(18) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // Only a nonzero result from sub_001BF1B8 increments the counter at +156 and calls
        // sub_001BF480(block, 2, frame + 0, frame | 4).
        if (branchToken7)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            // OR-ing 4 into the stack pointer gives the address of the second zeroed word when bit
            // 2 of the stack pointer is clear.
            ctx->SetU64(7, ctx->GetU64(29) | 4ul);
            ctx->SetU64(31, 0x001BEF80u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(2));
            sub_001BF480(ctx, ram);
        }
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 1);
        // The large offset wraps in 32-bit addition, so this reads the word 22912 bytes below
        // 5308416, and its word at +168 becomes the first argument of sub_001A2180.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
        // Register 16 is reused as a global base. Its earlier value was consumed at the second
        // sub_00262AE0 call.
        ctx->SetS32(16, 4784128);
        ctx->SetU64(31, 0x001BEF98u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 168u));
        sub_001A2180(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9128u));
        // While the global word at 4784128 + 9128 is zero, it is filled from sub_001B3138, applied
        // to the result of sub_003C03B0(24156). Later calls find it nonzero and reuse the stored
        // word.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001BEFACu);
            ctx->SetS32(4, 24156);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x001BEFB4u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001B3138(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9128u, ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x001BEFC0u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9128u));
        sub_001B4B58(ctx, ram);
        ctx->SetS32(2, 5308416);
        // sub_00254F90 receives the global word 22908 bytes below 5308416, and the result of
        // sub_001BF1B8 with its lowest bit flipped. A nonzero reply clears +160.
        ctx->SetU64(5, ctx->GetU64(18) ^ 1ul);
        ctx->SetU64(31, 0x001BEFD0u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        sub_00254F90(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(0));
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001BEFE8u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        sub_001E0968(ctx, ram);
        // Register 2 is set back to the result of sub_001BF1B8, which is the routine's return
        // value, just before the saved registers are reloaded.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
