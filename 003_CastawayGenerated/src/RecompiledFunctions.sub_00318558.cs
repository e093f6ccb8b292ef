/*
 * Builds five pairs of stack buffers from the first argument, tests them and the second argument
 * with sub_001E2BA0, and returns a small code in r2. Each pair is filled by sub_00248D10, which
 * gets the argument and an offset into a fixed block, and then by sub_001C5470, which gets the
 * first buffer and a word loaded into r19. Two chains of tests set r21, and r21 decides whether
 * more tests write or OR flags into r20. r20 then indexes a jump table whose entry picks r16.
 * Every buffer is handed back in reverse order, and the saved registers are restored before
 * return.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // sub_00318558 @ 0x00318558
    public static unsafe void sub_00318558(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, so no
        // frame is built and no registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x00318558u, ctx, ram))
        {
            return;
        }
        // Opens a 560-byte frame. The save slots occupy sp+400 to sp+559, and the buffers below
        // them start at sp+0, sp+16, sp+80, sp+96 and onward.
        ctx->SetS32(29, ctx->GetS32(29) + -560);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(18));
        ctx->SetS32(17, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(23));
        // r18 and r23 keep the two incoming arguments, because r4 and r5 are overwritten for every
        // call below.
        ctx->SetU64(18, ctx->GetU64(4) + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(19));
        // r17 becomes a fixed base. Later calls pass r17 plus 12, 18, 6 and 3 as their third
        // argument.
        ctx->SetS32(17, ctx->GetS32(17) + 1955);
        ctx->SetU64(23, ctx->GetU64(5) + (ulong)0);
        // r19 is loaded once and passed as the second argument to every sub_001C5470 call. The
        // 32-bit addition wraps, so the address lies below the value in r2.
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u)));
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(20));
        ctx->SetU64(5, ctx->GetU64(18) + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464, ctx->GetVec(21));
        ctx->SetU64(6, ctx->GetU64(17) + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448, ctx->GetVec(22));
        // r20 collects the flags that select the result, and r21 records whether a test chain
        // ended with all-zero results. Both start at zero.
        ctx->SetU64(20, (ulong)0 + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416, ctx->GetVec(30));
        // The caller's r31 is saved before the first call overwrites it, and it is reloaded at the
        // end for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 400, ctx->GetU64(31));
        // Each call site loads r31 with the address that follows it, as a jump-and-link would,
        // before transferring control.
        ctx->SetU64(31, (ulong)(uint)(0x003185B4u));  // retaddr 0x003185B4
        ctx->SetU64(21, (ulong)0 + (ulong)0);
        // First pair: sub_00248D10 fills sp+0 from the first argument and r17, and sub_001C5470
        // then fills sp+16 from r19 and sp+0.
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(6, ctx->GetU64(29) + (ulong)0);
        // r30 keeps sp+16 for the flag tests and the cleanup that follow.
        ctx->SetU64(30, ctx->GetU64(4) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x003185C8u));  // retaddr 0x003185C8
        ctx->SetU64(5, ctx->GetU64(19) + (ulong)0);
        sub_001C5470(ctx, ram);
        // The remaining pairs step by 80 bytes. Each first buffer is at sp+80k, and its partner is
        // 16 bytes higher. For example, the pair at sp+80 uses sp+96 with block offset 12.
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        ctx->SetU64(5, ctx->GetU64(18) + (ulong)0);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x003185DCu));  // retaddr 0x003185DC
        ctx->SetS32(6, ctx->GetS32(17) + 12);
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x003185ECu));  // retaddr 0x003185EC
        ctx->SetU64(5, ctx->GetU64(19) + (ulong)0);
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        ctx->SetU64(5, ctx->GetU64(18) + (ulong)0);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x00318600u));  // retaddr 0x00318600
        ctx->SetS32(6, ctx->GetS32(17) + 18);
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x00318610u));  // retaddr 0x00318610
        ctx->SetU64(5, ctx->GetU64(19) + (ulong)0);
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 240);
        ctx->SetU64(5, ctx->GetU64(18) + (ulong)0);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x00318624u));  // retaddr 0x00318624
        ctx->SetS32(6, ctx->GetS32(17) + 6);
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 256);
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)0);
        ctx->SetU64(5, ctx->GetU64(19) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x00318638u));  // retaddr 0x00318638
        // r22 keeps sp+256 because the first test chain uses that buffer twice.
        ctx->SetU64(22, ctx->GetU64(4) + (ulong)0);
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 320);
        ctx->SetU64(5, ctx->GetU64(18) + (ulong)0);
        ctx->SetS32(6, ctx->GetS32(17) + 3);
        ctx->SetU64(31, (ulong)(uint)(0x0031864Cu));  // retaddr 0x0031864C
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
        sub_00248D10(ctx, ram);
        // The first argument is no longer needed, so r18 and r17 now hold the last pair's buffers,
        // sp+320 and sp+336, for the tests and cleanup.
        ctx->SetU64(18, ctx->GetU64(16) + (ulong)0);
        ctx->SetS32(4, ctx->GetS32(29) + 336);
        ctx->SetU64(5, ctx->GetU64(19) + (ulong)0);
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x00318664u));  // retaddr 0x00318664
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)0);
        sub_001C5470(ctx, ram);
        // First chain: it tests the second argument with 4, then sp+96 with 32, then sp+256 with
        // 16 and 8. Any nonzero result stops the chain and leaves r21 at 0.
        ctx->SetU64(4, ctx->GetU64(23) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x00318670u));  // retaddr 0x00318670
        ctx->SetS32(5, 4);
        sub_001E2BA0(ctx, ram);
        bool c_008686C4_0 = ctx->GetU64(2) != (ulong)0 + (ulong)0;
        // r4 is set before the branch, so it already holds the argument for the next call in the
        // chain.
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        if (!c_008686C4_0)
        {
            ctx->SetU64(31, (ulong)(uint)(0x00318680u));  // retaddr 0x00318680
            ctx->SetS32(5, 32);
            sub_001E2BA0(ctx, ram);
            bool c_008686D8_0 = ctx->GetU64(2) != (ulong)0 + (ulong)0;
            ctx->SetU64(4, ctx->GetU64(22) + (ulong)0);
            if (!c_008686D8_0)
            {
                ctx->SetU64(31, (ulong)(uint)(0x00318690u));  // retaddr 0x00318690
                ctx->SetS32(5, 16);
                sub_001E2BA0(ctx, ram);
                bool c_008686F0_0 = ctx->GetU64(2) != (ulong)0 + (ulong)0;
                ctx->SetU64(4, ctx->GetU64(22) + (ulong)0);
                if (!c_008686F0_0)
                {
                    ctx->SetU64(31, (ulong)(uint)(0x003186A0u));  // retaddr 0x003186A0
                    ctx->SetS32(5, 8);
                    sub_001E2BA0(ctx, ram);
                    // r21 becomes 1 only when the last call returns 0. That call is reached only
                    // if all earlier calls in the chain returned 0.
                    ctx->SetU64(21, (ulong)(ctx->GetU64(2) < (ulong)1 ? 1 : 0));
                }
            }
        }
        // When the first chain sets r21, sp+16 is tested with 4. A zero result leaves r20 at 8,
        // and a nonzero result sets it to 2.
        bool c_00868704_0 = ctx->GetU64(21) == (ulong)0 + (ulong)0;
        ctx->SetU64(4, ctx->GetU64(30) + (ulong)0);
        if (!c_00868704_0)
        {
            ctx->SetU64(31, (ulong)(uint)(0x003186B4u));  // retaddr 0x003186B4
            ctx->SetS32(5, 4);
            sub_001E2BA0(ctx, ram);
            bool c_00868724_0 = ctx->GetU64(2) == (ulong)0 + (ulong)0;
            ctx->SetS32(20, 8);
            if (!c_00868724_0)
            {
                ctx->SetS32(20, 2);
            }
        }
        ctx->SetU64(4, ctx->GetU64(23) + (ulong)0);
        // r21 is cleared so the second chain decides independently of the first.
        ctx->SetU64(21, (ulong)0 + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x003186D0u));  // retaddr 0x003186D0
        // Second chain: it tests the second argument with 1, then sp+336 with 32, sp+176 with 16
        // and sp+336 with 8, using the same stop-on-nonzero rule.
        ctx->SetS32(5, 1);
        sub_001E2BA0(ctx, ram);
        bool c_0086875C_0 = ctx->GetU64(2) != (ulong)0 + (ulong)0;
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
        if (!c_0086875C_0)
        {
            ctx->SetU64(31, (ulong)(uint)(0x003186E0u));  // retaddr 0x003186E0
            ctx->SetS32(5, 32);
            sub_001E2BA0(ctx, ram);
            bool c_00868774_0 = ctx->GetU64(2) != (ulong)0 + (ulong)0;
            ctx->SetS32(4, ctx->GetS32(29) + 176);
            if (!c_00868774_0)
            {
                ctx->SetU64(31, (ulong)(uint)(0x003186F0u));  // retaddr 0x003186F0
                ctx->SetS32(5, 16);
                sub_001E2BA0(ctx, ram);
                bool c_00868788_0 = ctx->GetU64(2) != (ulong)0 + (ulong)0;
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
                if (!c_00868788_0)
                {
                    ctx->SetU64(31, (ulong)(uint)(0x00318700u));  // retaddr 0x00318700
                    ctx->SetS32(5, 8);
                    sub_001E2BA0(ctx, ram);
                    ctx->SetU64(21, (ulong)(ctx->GetU64(2) < (ulong)1 ? 1 : 0));
                }
            }
        }
        bool c_0086879C_0 = ctx->GetU64(21) == (ulong)0 + (ulong)0;
        ctx->SetU64(4, ctx->GetU64(30) + (ulong)0);
        // When the second chain sets r21, sp+16 is tested with 1. A zero result ORs 4 into r20,
        // and a nonzero result ORs 1, so r20 can reach 12, 9, 6 or 3 on top of the first step.
        if (!c_0086879C_0)
        {
            ctx->SetU64(31, (ulong)(uint)(0x00318714u));  // retaddr 0x00318714
            ctx->SetS32(5, 1);
            sub_001E2BA0(ctx, ram);
            bool c_003187BC_0 = ctx->GetU64(2) != (ulong)0 + (ulong)0;
            if (!c_003187BC_0)
            {
                ctx->SetU64(20, ctx->GetU64(20) | (ulong)4);
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(20) | (ulong)1);
            }
        }
        // An r20 of 0 skips the table, so caseTaken stays false and r16 becomes 0.
        bool c_003187D0_0 = ctx->GetU64(20) == (ulong)0 + (ulong)0;
        ctx->SetS32(3, ctx->GetS32(20) + -1);
        bool caseTaken = false;
        if (!c_003187D0_0)
        {
            // The largest value r20 can take here is 12, so r3 is at most 11 and the unsigned
            // bound of 12 passes whenever r20 is nonzero. For example, r20 = 9 gives r3 = 8.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < (ulong)12 ? 1 : 0));
            bool c_003187E0_0 = ctx->GetU64(2) == (ulong)0 + (ulong)0;
            ctx->SetS32(2, 5111808);
            if (!c_003187E0_0)
            {
                // The index is scaled to a 4-byte table entry. r3 = 8 becomes 32 and is added to
                // the table base in r2.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -28128);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                uint jumpTarget03218800 = ctx->GetU32(4);
                caseTaken = true;
                // The word loaded from the table is a code address. Each known address stands for
                // one block that sets r16 to a value from 1 to 8.
                switch (jumpTarget03218800)
                {
                    case 0x0031874Cu:
                        ctx->SetS32(16, 1);
                        break;
                    case 0x00318754u:
                        ctx->SetS32(16, 7);
                        break;
                    case 0x0031875Cu:
                        ctx->SetS32(16, 8);
                        break;
                    case 0x00318764u:
                        ctx->SetS32(16, 2);
                        break;
                    case 0x0031876Cu:
                        ctx->SetS32(16, 3);
                        break;
                    case 0x00318774u:
                        ctx->SetS32(16, 6);
                        break;
                    case 0x0031877Cu:
                        ctx->SetS32(16, 4);
                        break;
                    case 0x00318784u:
                        ctx->SetS32(16, 5);
                        break;
                    // This table target keeps r16 at 0 by clearing caseTaken.
                    case 0x0031878Cu:
                        caseTaken = false;
                        break;
                    default:
                        // An address outside the listed cases goes to the dispatcher, and this
                        // function returns at once without the restore sequence below.
                        RuntimeDispatcher.JumpIndirect(jumpTarget03218800, ctx, ram);
                        return;
                }
            }
        }
        if (!caseTaken)
        {
            ctx->SetU64(16, (ulong)0 + (ulong)0);
        }
        // Cleanup works in reverse order of setup. Each sub_001C5470 buffer goes to sub_001E2B20,
        // and each sub_00248D10 buffer goes to sub_00248BE0, each with 2 in r5.
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x0031879Cu));  // retaddr 0x0031879C
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x003187A8u));  // retaddr 0x003187A8
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x003187B4u));  // retaddr 0x003187B4
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 240);
        ctx->SetU64(31, (ulong)(uint)(0x003187C0u));  // retaddr 0x003187C0
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, (ulong)(uint)(0x003187CCu));  // retaddr 0x003187CC
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, (ulong)(uint)(0x003187D8u));  // retaddr 0x003187D8
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(31, (ulong)(uint)(0x003187E4u));  // retaddr 0x003187E4
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        ctx->SetU64(31, (ulong)(uint)(0x003187F0u));  // retaddr 0x003187F0
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x003187FCu));  // retaddr 0x003187FC
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)0);
        ctx->SetU64(31, (ulong)(uint)(0x00318808u));  // retaddr 0x00318808
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // The selected code in r16 becomes the return value in r2. This is done before the saved
        // registers, r16 included, are reloaded.
        ctx->SetU64(2, ctx->GetU64(16) + (ulong)0);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 400));
        // Closing the frame restores the caller's stack pointer, so it must come after every
        // reload from the save slots.
        ctx->SetS32(29, ctx->GetS32(29) + 560);
        // Hands the restored return address to the dispatcher to continue in the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;  // ret
    }
}
