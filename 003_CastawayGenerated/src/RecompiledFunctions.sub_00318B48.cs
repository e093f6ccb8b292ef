/*
 * Returns in register 2 a value from 0 to 8, chosen from the results of a series of bit tests on
 * objects built in its own stack frame. It builds several pairs of stack objects from its first
 * argument and from a word read from guest memory. Two chains of sub_001E2BA0 tests then fold
 * their outcomes into a mask in register 20, and a table lookup maps that mask to the result. All
 * working state lives in CpuContext registers and in a 560-byte frame in guest RAM at register 29.
 * Registers 16–23, 30 and 31 are saved there on entry and restored before OnReturn, and each
 * callee is entered with register 31 set to a fixed return address.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5 and are kept in 18 and 23 across the calls; register 2
    /// holds the result on a normal exit.
    /// </summary>
    public static void sub_00318B48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled entry at this address, nothing here runs and no
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x318B48, ctx, ram)) return;
        // Reserves 560 bytes; offsets below 400 hold the local objects built below, and 400–559
        // hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -560);
        ctx->SetS32(2, 5308416);
        // Full 128-bit saves keep the upper halves of the saved registers, which the matching
        // Read128 calls put back.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(18));
        ctx->SetS32(17, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(23));
        ctx->SetS32(17, ctx->GetS32(17) + 1961);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(19));
        // Adding register 0, which always reads as zero, is a plain copy: the first argument goes
        // to 18 and the second to 23.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        // The 32-bit add wraps, so the constant subtracts 22880 from 5308416; the word read there
        // stays in register 19 as the second argument of every sub_001C5470 call.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(20));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464, ctx->GetVec(21));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448, ctx->GetVec(22));
        // Register 20 collects mask bits and register 21 the outcome of each check chain; both
        // start at zero.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 400, ctx->GetU64(31));
        ctx->SetU64(31, 3247012);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        // Four pairs follow: sub_00248D10 fills a slot at sp+0, +80, +160 or +240 from register 18
        // and an address offset from 5308416+1961, then sub_001C5470 builds the object 16 bytes
        // above it from register 19 and that slot.
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3247028);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        ctx->SetS32(6, ctx->GetS32(17) + -9);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3247048);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        // Register 30 keeps sp+80 for the later sub_00248C08 and sub_001C5470 calls and for the
        // final cleanup.
        ctx->SetU64(30, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3247072);
        // Register 22 keeps sp+96, copied from register 4 before the call can change it.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        ctx->SetS32(6, ctx->GetS32(17) + 6);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3247092);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3247108);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 240);
        ctx->SetS32(6, ctx->GetS32(17) + 9);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3247128);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 256);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // Register 17 no longer needs its base address, so it now keeps sp+256.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 3247148);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 3247160);
        ctx->SetS32(5, 2);
        // First chain: a nonzero register 2 from sub_001E2BA0 stops the chain; the tests in order
        // are (second argument, 2), (sp+96, 32), (sp+256, 16), (sp+96, 4).
        sub_001E2BA0(ctx, ram);
        bool flag2Set = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 4 is loaded before the test and is used only when the next check runs.
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        if (!flag2Set)
        {
            ctx->SetU64(31, 3247176);
            ctx->SetS32(5, 32);
            sub_001E2BA0(ctx, ram);
            bool flag32Set = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!flag32Set)
            {
                ctx->SetU64(31, 3247192);
                ctx->SetS32(5, 16);
                sub_001E2BA0(ctx, ram);
                bool flag16Set = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                if (!flag16Set)
                {
                    ctx->SetU64(31, 3247208);
                    ctx->SetS32(5, 4);
                    sub_001E2BA0(ctx, ram);
                    // Register 21 becomes 1 only when all four calls returned zero; any earlier
                    // nonzero result leaves it 0.
                    ctx->SetU64(21, (ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                }
            }
        }
        // True when register 21 is 0, so the block below runs only when every check in the chain
        // returned zero.
        bool noneMatched = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 320);
        if (!noneMatched)
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 3247232);
            ctx->SetS32(5, 2);
            sub_001E2BA0(ctx, ram);
            bool flag2Clear = ctx->GetU64(2) == ctx->GetU64(0);
            // The mask becomes 8, or 2 when sub_001E2BA0(sp+16, 2) returns nonzero; if the block
            // is skipped the mask stays 0.
            ctx->SetS32(20, 8);
            if (!flag2Clear)
            {
                ctx->SetS32(20, 2);
            }
            ctx->SetS32(16, ctx->GetS32(29) + 320);
        }
        // A fifth slot at sp+320 is filled from register 18 and 5308416+1955, passed with sp+80 to
        // sub_00248C08, then finished with 2 right away; register 21 is cleared for the second
        // chain.
        ctx->SetS32(6, 5308416);
        ctx->SetS32(6, ctx->GetS32(6) + 1955);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3247272);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3247284);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3247296);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 336);
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3247316);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sp+336 is built from register 19 and sp+80, handed with sp+96 to sub_001E2B48, then
        // finished at once with 2.
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 3247328);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3247340);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 3247352);
        ctx->SetS32(5, 8);
        // Second chain, same form: (second argument, 8), (sp+176, 32), (sp+96, 16), (sp+96, 4).
        sub_001E2BA0(ctx, ram);
        bool flag8Set = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        if (!flag8Set)
        {
            ctx->SetU64(31, 3247368);
            ctx->SetS32(5, 32);
            sub_001E2BA0(ctx, ram);
            bool secondFlag32Set = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            if (!secondFlag32Set)
            {
                ctx->SetU64(31, 3247384);
                ctx->SetS32(5, 16);
                sub_001E2BA0(ctx, ram);
                bool secondFlag16Set = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                if (!secondFlag16Set)
                {
                    ctx->SetU64(31, 3247400);
                    ctx->SetS32(5, 4);
                    sub_001E2BA0(ctx, ram);
                    // As in the first chain, register 21 is 1 only if all four calls returned
                    // zero.
                    ctx->SetU64(21, (ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                }
            }
        }
        bool secondNoneMatched = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        if (!secondNoneMatched)
        {
            ctx->SetU64(31, 3247420);
            ctx->SetS32(5, 8);
            sub_001E2BA0(ctx, ram);
            // A zero result ORs 4 into the mask and a nonzero one ORs 1, so the mask ends as one
            // of 0, 1, 2, 3, 4, 6, 8, 9 or 12.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(20, ctx->GetU64(20) | 4);
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(20) | 1);
            }
        }
        // Register 3 is the mask minus 1; a zero mask skips the table, so the unsigned wrap of 0 −
        // 1 is never used as an index.
        bool modeIsZero = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(20) + -1);
        bool tableHit = false;
        if (!modeIsZero)
        {
            ctx->SetU64(2, (ctx->GetU64(3) < 12UL ? 1UL : 0UL));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5111808);
            if (!outOfRange)
            {
                // Index times 4 is a byte offset into a table of 32-bit addresses at
                // 5111808−28032; for a mask of 12 the index is 11 and the entry at offset 44 is
                // read.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -28032);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Each known table entry maps to a result from 1 to 8; entry 3247540, a zero mask
                // or an index of 12 or more leaves the result at 0.
                switch (ctx->GetU32(4))
                {
                    case 3247476: ctx->SetS32(16, 1); tableHit = true; break;
                    case 3247484: ctx->SetS32(16, 7); tableHit = true; break;
                    case 3247492: ctx->SetS32(16, 8); tableHit = true; break;
                    case 3247500: ctx->SetS32(16, 2); tableHit = true; break;
                    case 3247508: ctx->SetS32(16, 3); tableHit = true; break;
                    case 3247516: ctx->SetS32(16, 6); tableHit = true; break;
                    case 3247524: ctx->SetS32(16, 4); tableHit = true; break;
                    case 3247532: ctx->SetS32(16, 5); tableHit = true; break;
                    case 3247540: break;
                    // An entry matching none of these transfers control through the dispatcher and
                    // returns at once, leaving the frame and saved registers as they are.
                    default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                }
            }
        }
        if (!tableHit)
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Finishing calls run in reverse order of building: each sub_001C5470 object gets
        // sub_001E2B20 with 2, and each sub_00248D10 slot gets sub_00248BE0 with 2.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3247556);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 240);
        ctx->SetU64(31, 3247568);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 3247580);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 3247592);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 3247604);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 3247616);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 3247628);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3247640);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // The result is copied to register 2 before the restores, which put register 16 back to
        // its value at entry.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 400));
        // The frame is released only after every saved register has been read back from it.
        ctx->SetS32(29, ctx->GetS32(29) + 560);
        // Control returns through the dispatcher to the address in the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
