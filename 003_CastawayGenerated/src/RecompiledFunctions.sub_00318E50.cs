/*
 * Builds several paired working values in a 560-byte frame from the arguments in registers 4 and
 * 5. Two chains of sub_001E2BA0 tests then collect flag bits in register 20, and a word table
 * turns those bits into a result code returned in register 2. Each slot filled by sub_00248D10 is
 * later passed to sub_00248BE0 with 2, and each slot filled by sub_001C5470 is passed to
 * sub_001E2B20 with 2. Register 29 holds the frame base: registers 16–23, 30 and 31 are stored at
 * its top and reloaded before OnReturn.
 */
namespace Castaway.Generated;

using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00318E50(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry, the method returns before
        // touching the frame or any register.
        if ((RuntimeDispatcher.CheckEntry(3247696, ctx, ram))) return;
        // Opens a 560-byte frame; the matching +560 at the end must stay in step with this value
        // and with every offset below, the highest being 544 plus 16 bytes.
        ctx->SetS32(29, ((int)(ctx->GetS32(29)) + -560));
        ctx->SetS32(2, 5308416);
        // Saves registers 16–23 and 30 as 128-bit values at sp+416..sp+544, and register 31 at
        // sp+400. The stores are interleaved with setup, but all of them finish before the first
        // call.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 528u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 512u), ctx->GetVec(18));
        ctx->SetS32(17, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 432u), ctx->GetVec(23));
        // Register 17 becomes the base 5308416+1958. The four sub_00248D10 calls use this base
        // plus 0, 6, 15 and -6 as their third argument.
        ctx->SetS32(17, ((int)(ctx->GetS32(17)) + 1958));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 496u), ctx->GetVec(19));
        // Registers 18 and 23 keep the incoming arguments 4 and 5, because registers 4–6 are
        // overwritten before each call.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
        // Adding 4294944416 in 32-bit unsigned arithmetic wraps to 5308416 − 22880 = 5285536. The
        // word read there stays in register 19 as the second argument of every sub_001C5470 call.
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944416u))));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 544u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 480u), ctx->GetVec(20));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 464u), ctx->GetVec(21));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 448u), ctx->GetVec(22));
        // Register 20 starts cleared and only receives values from the two test chains. Register
        // 21 marks whether every test in the first chain returned zero.
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 416u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 400u), ctx->GetU64(31));
        ctx->SetU64(31, 3247788);
        ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
        // This is the first of four pairs. sub_00248D10 fills a slot at sp from register 18 and a
        // base-relative value. sub_001C5470 then fills the slot at sp+16 (kept in register 30)
        // from register 19 and that first slot. The later pairs use sp+80/96, sp+160/176 and
        // sp+240/256.
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 16));
        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(30, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247808);
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ((int)(ctx->GetS32(29)) + 80));
        ctx->SetS32(6, ((int)(ctx->GetS32(17)) + 6));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247828);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 96));
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247844);
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ((int)(ctx->GetS32(29)) + 160));
        ctx->SetS32(6, ((int)(ctx->GetS32(17)) + 15));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247864);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 176));
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247880);
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ((int)(ctx->GetS32(29)) + 240));
        ctx->SetS32(6, (((int)(ctx->GetS32(17)) + -6)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247900);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00248D10(ctx, ram);
        // The fourth pair's slots stay in registers 22 (sp+240) and 17 (sp+256). The test chains
        // and the cleanup pass them again after registers 4–6 have been reused.
        ctx->SetU64(22, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 256));
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247924);
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 3247936);
        ctx->SetS32(5, 2);
        // In the first test chain, sub_001E2BA0 receives the second argument with 2, then sp+256
        // with 1, sp+96 with 32 and sp+256 with 16. The chain stops at the first non-zero result
        // in register 2.
        sub_001E2BA0(ctx, ram);
        bool firstSet = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!firstSet)
        {
            ctx->SetU64(31, 3247952);
            ctx->SetS32(5, 1);
            sub_001E2BA0(ctx, ram);
            bool secondSet = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 96));
            if (!secondSet)
            {
                ctx->SetU64(31, 3247968);
                ctx->SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                bool thirdSet = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!thirdSet)
                {
                    ctx->SetU64(31, 3247984);
                    ctx->SetS32(5, 16);
                    sub_001E2BA0(ctx, ram);
                    // Register 21 becomes 1 only when this last test returns zero, which means all
                    // four returned zero. Any earlier non-zero result leaves it at 0.
                    ctx->SetU64(21, ((ctx->GetU64(2) < 1 ? 1UL : 0UL)));
                }
            }
        }
        bool firstNoMatch = (ctx->GetU64(21) == ctx->GetU64(0));
        ctx->SetS32(16, ((int)(ctx->GetS32(29)) + 320));
        if (!firstNoMatch)
        {
            // When all four returned zero, sp+16 is tested with 2. A zero result sets register 20
            // to 4, and a non-zero result sets it to 1.
            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(31, 3248008);
            ctx->SetS32(5, 2);
            sub_001E2BA0(ctx, ram);
            bool cleared = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(20, 4);
            if (!cleared)
            {
                ctx->SetS32(20, 1);
            }
            ctx->SetS32(16, ((int)(ctx->GetS32(29)) + 320));
        }
        // Builds a fifth slot: sub_00248D10 fills sp+320 from register 18 and 5308416+1955, then
        // sub_00248C08 receives sp+240 and sp+320. Register 21 is cleared here so the second chain
        // starts from 0.
        ctx->SetS32(6, 5308416);
        ctx->SetS32(6, ((int)(ctx->GetS32(6)) + 1955));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248048);
        ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00248D10(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248060);
        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248072);
        ctx->SetS32(5, 2);
        // The sp+320 slot goes to sub_00248BE0 with 2 right after its only other use, so it is
        // absent from the final cleanup.
        sub_00248BE0(ctx, ram);
        ctx->SetS32(16, ((int)(ctx->GetS32(29)) + 336));
        ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248092);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248104);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // sub_001E2B48 receives sp+256 and the new sp+336 slot. sp+336 is then passed to
        // sub_001E2B20 with 2, so it is also finished before the second chain.
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248116);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248128);
        ctx->SetS32(5, 8);
        // The second chain has the same shape as the first. It tests the second argument with 8,
        // then sp+256 with 1, sp+256 with 32 and sp+176 with 16.
        sub_001E2BA0(ctx, ram);
        bool fourthSet = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!fourthSet)
        {
            ctx->SetU64(31, 3248144);
            ctx->SetS32(5, 1);
            sub_001E2BA0(ctx, ram);
            bool fifthSet = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!fifthSet)
            {
                ctx->SetU64(31, 3248160);
                ctx->SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                bool sixthSet = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 176));
                if (!sixthSet)
                {
                    ctx->SetU64(31, 3248176);
                    ctx->SetS32(5, 16);
                    sub_001E2BA0(ctx, ram);
                    ctx->SetU64(21, ((ctx->GetU64(2) < 1 ? 1UL : 0UL)));
                }
            }
        }
        bool secondNoMatch = (ctx->GetU64(21) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
        // When all four returned zero, sp+16 is tested with 8, and either 8 or 2 is ORed into
        // register 20. The two chains contribute disjoint bits: the first gives 0, 1 or 4, and the
        // second gives 0, 2 or 8.
        if (!secondNoMatch)
        {
            ctx->SetU64(31, 3248196);
            ctx->SetS32(5, 8);
            sub_001E2BA0(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(20, (ctx->GetU64(20) | 8));
            }
            else
            {
                ctx->SetU64(20, (ctx->GetU64(20) | 2));
            }
        }
        bool tableHit = false;
        // Register 20 can therefore be 0, 1, 2, 3, 4, 6, 8, 9 or 12. Zero skips the table and
        // yields 0; any other value gives an index of value minus one, so 12 gives index 11.
        bool noFlags = (ctx->GetU64(20) == ctx->GetU64(0));
        ctx->SetS32(3, ((int)(ctx->GetS32(20)) + -1));
        if (!noFlags)
        {
            // This is an unsigned index < 12 check. Since 12 is the largest reachable value, every
            // non-zero flag set passes it.
            ctx->SetU64(2, ((ctx->GetU64(3) < 12 ? 1UL : 0UL)));
            bool outOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5111808);
            if (!outOfRange)
            {
                // The table starts at 5111808 − 27984 = 5083824, and each entry is index × 4
                // bytes. For example, flags 4 give index 3 and read the word at 5083836.
                ctx->SetS32(3, ((int)((ctx->GetU32(3)) << 2)));
                ctx->SetS32(2, ((int)(ctx->GetS32(2)) + -27984));
                ctx->SetS32(3, ((int)(ctx->GetS32(3)) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                // The loaded word is compared with fixed values. Each of eight matching cases sets
                // a result from 1 to 8 in register 16 and marks the hit.
                switch ((ctx->GetU32(4)))
                {
                    case 3248252:
                        ctx->SetS32(16, 1);
                        tableHit = true;
                        break;
                    case 3248260:
                        ctx->SetS32(16, 7);
                        tableHit = true;
                        break;
                    case 3248268:
                        ctx->SetS32(16, 8);
                        tableHit = true;
                        break;
                    case 3248276:
                        ctx->SetS32(16, 2);
                        tableHit = true;
                        break;
                    case 3248284:
                        ctx->SetS32(16, 3);
                        tableHit = true;
                        break;
                    case 3248292:
                        ctx->SetS32(16, 6);
                        tableHit = true;
                        break;
                    case 3248300:
                        ctx->SetS32(16, 4);
                        tableHit = true;
                        break;
                    case 3248308:
                        ctx->SetS32(16, 5);
                        tableHit = true;
                        break;
                    // This value selects no result, so register 16 is cleared below.
                    case 3248316:
                        break;
                    // Any other word goes to RuntimeDispatcher.JumpIndirect, and the method
                    // returns at once without the cleanup and frame restore below.
                    default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
            }
        }
        // Without a hit, register 16 still holds the sp+336 address, so it is cleared to give a
        // result of 0.
        if (!tableHit)
        {
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // Releases the remaining slots in reverse order of creation, alternating between the two
        // release calls. The sub_001C5470 slots (sp+256, sp+176, sp+96, sp+16) go to sub_001E2B20
        // with 2. The sub_00248D10 slots (sp+240, sp+160, sp+80, sp) go to sub_00248BE0 with 2.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248332);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248344);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 176));
        ctx->SetU64(31, 3248356);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 160));
        ctx->SetU64(31, 3248368);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 96));
        ctx->SetU64(31, 3248380);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ((int)(ctx->GetS32(29)) + 80));
        ctx->SetU64(31, 3248392);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248404);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 3248416);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // The result code moves to register 2 before the saved registers are reloaded, because
        // register 16 is one of them.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 528u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 544u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 512u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 496u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 480u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 464u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 448u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 432u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 416u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 400u)));
        // Closes the 560-byte frame and returns through OnReturn with the register 31 value
        // reloaded from sp+400.
        ctx->SetS32(29, ((int)(ctx->GetS32(29)) + 560));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
