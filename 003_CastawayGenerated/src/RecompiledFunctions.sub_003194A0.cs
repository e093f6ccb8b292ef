/*
 * Builds pairs of temporary objects on the stack from the first incoming argument. It tests
 * several of them through sub_001E2BA0 to build a small bit code in r21, maps that code through a
 * table to a value in r16, releases every object, and returns that value in register 2. Guest
 * registers live in ctx and guest memory in ram. Register 29 is the stack pointer, 31 the return
 * link and 0 reads as zero; registers 4 to 6 carry call arguments and 2 carries results. Each
 * sub_00248D10 object at sp + 80k is passed to a sub_001C5470 partner written 16 bytes higher, and
 * the releases at the end undo them in reverse order.
 */
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003194A0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this guest address returns true, the body is
        // skipped and nothing below changes registers or memory.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003194A0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -640);
        (*ctx).SetS32(2, 5308416);
        // Reserves a 640-byte frame and saves registers 16 to 23 and 30 as 128-bit values and 31
        // as 64 bits, from sp+480 to sp+624. Each save comes before that register's first write
        // here; for example r17 is saved before it takes 5308416, and r31 before it takes the
        // first link value. Moving a save below that write would store the new value instead of
        // the caller's, and the epilogue reads back the same offsets.
        Write128(ctx, ram, (*ctx).GetU32(29) + 608u, (*ctx).GetVec(17));
        Write128(ctx, ram, (*ctx).GetU32(29) + 576u, (*ctx).GetVec(19));
        (*ctx).SetS32(17, 5308416);
        Write128(ctx, ram, (*ctx).GetU32(29) + 560u, (*ctx).GetVec(20));
        (*ctx).SetS32(17, (*ctx).GetS32(17) + 1958);
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(20, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 4294944416u));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 624u, (*ctx).GetVec(16));
        Write128(ctx, ram, (*ctx).GetU32(29) + 592u, (*ctx).GetVec(18));
        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 544u, (*ctx).GetVec(21));
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 528u, (*ctx).GetVec(22));
        (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 512u, (*ctx).GetVec(23));
        Write128(ctx, ram, (*ctx).GetU32(29) + 496u, (*ctx).GetVec(30));
        Write64(ctx, ram, (*ctx).GetU32(29) + 480u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x003194F8ul);
        (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Arguments are r4 = sp as destination, r5 = r19 (the incoming first argument) and r6 =
        // 5308416 + 1958. r20 was loaded from 5308416 + 4294944416, which wraps in 32-bit unsigned
        // addition to 5285536. r21 and r22 start at zero because the tests below only set or OR
        // values into them.
        sub_00248D10(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319508ul);
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // Partner at sp+16: r5 is the word held in r20 and r6 points at the object just written at
        // sp. The same pairing repeats at sp+80/96, 160/176, 240/256 and 320/336, with r17 moved
        // by -6, +12, +15 and -3 for each sub_00248D10 call.
        sub_001C5470(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 80);
        (*ctx).SetS32(6, (*ctx).GetS32(17) + -6);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0031951Cul);
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_00248D10(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 96);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0031952Cul);
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        sub_001C5470(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 160);
        (*ctx).SetS32(6, (*ctx).GetS32(17) + 12);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319540ul);
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_00248D10(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 176);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319554ul);
        (*ctx).SetU64(23, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // r23 was given sp+176 just before this call, and r18 is given sp+256 below, so the tests
        // can still reach those objects after r4 is overwritten.
        sub_001C5470(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 240);
        (*ctx).SetS32(6, (*ctx).GetS32(17) + 15);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319568ul);
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_00248D10(ctx, ram);
        (*ctx).SetS32(18, (*ctx).GetS32(29) + 256);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0031957Cul);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        sub_001C5470(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 320);
        (*ctx).SetS32(6, (*ctx).GetS32(17) + -3);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319590ul);
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_00248D10(ctx, ram);
        (*ctx).SetU64(30, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 336);
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x003195A8ul);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // After this pair, r30 and r16 hold sp+320 and r17 holds sp+336; the offset r17 carried is
        // no longer needed.
        sub_001C5470(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x003195B4ul);
        (*ctx).SetS32(5, 16);
        // First test chain: sp+256 with 16, and only if that returns zero, sp+256 with 4 (r4 is
        // set before the branch), then sp+336 with 32. r22 becomes 1 only when all three return
        // zero; any nonzero result leaves it at 0.
        sub_001E2BA0(ctx, ram);
        bool c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 256);
        if (!c)
        {
            (*ctx).SetU64(31, 0x003195C4ul);
            (*ctx).SetS32(5, 4);
            sub_001E2BA0(ctx, ram);
            bool d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if (!d)
            {
                (*ctx).SetU64(31, 0x003195D4ul);
                (*ctx).SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                (*ctx).SetU64(22, (ulong)((*ctx).GetU64(2) < 1ul ? 1 : 0));
            }
        }
        // With r22 set, sp+16 is tested with 32, and if that returns zero, sp+256 with 2. r21
        // becomes 8 when both return zero and 2 otherwise. With r22 clear, r21 stays 0. Both paths
        // leave r16 = sp+400.
        if ((*ctx).GetU64(22) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 400);
        }
        else
        {
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
            (*ctx).SetU64(31, 0x003195ECul);
            (*ctx).SetS32(5, 32);
            sub_001E2BA0(ctx, ram);
            bool e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(21, 2);
            if (!e)
            {
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 256);
                (*ctx).SetU64(31, 0x00319600ul);
                (*ctx).SetS32(5, 2);
                sub_001E2BA0(ctx, ram);
                bool f = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(21, 2);
                if (!f)
                {
                    (*ctx).SetS32(21, 8);
                }
            }
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 400);
        }
        (*ctx).SetS32(6, 5308416);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 1961);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319628ul);
        (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // r22 is cleared so the second chain starts from 0. A seventh object at sp+400, built from
        // r19 and 5308416 + 1961, is passed with sp+320 to sub_00248C08 and then released right
        // away with code 2.
        sub_00248D10(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319634ul);
        (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0));
        sub_00248C08(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319640ul);
        (*ctx).SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 416);
        (*ctx).SetU64(6, (*ctx).GetU64(30) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319654ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // A partner at sp+416, built from r20 and sp+320, is handed with sp+336 to sub_001E2B48
        // and released with sub_001E2B20 and code 2, so neither of these temporaries outlives this
        // block.
        sub_001C5470(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319660ul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_001E2B48(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0031966Cul);
        (*ctx).SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319678ul);
        (*ctx).SetS32(5, 16);
        // Second chain, same shape as the first: sp+176 with 16, then sp+176 with 8, then sp+336
        // with 32. r22 is 1 only if all three return zero.
        sub_001E2BA0(ctx, ram);
        bool g = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
        if (!g)
        {
            (*ctx).SetU64(31, 0x00319688ul);
            (*ctx).SetS32(5, 8);
            sub_001E2BA0(ctx, ram);
            bool h = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if (!h)
            {
                (*ctx).SetU64(31, 0x00319698ul);
                (*ctx).SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                (*ctx).SetU64(22, (ulong)((*ctx).GetU64(2) < 1ul ? 1 : 0));
            }
        }
        // With r22 set, sp+96 is tested with 32: a nonzero result ORs 1 into r21. A zero result
        // leads to a test of sp+176 with 1, which ORs 1 when nonzero and 4 when zero. With r22
        // clear, r21 keeps its value from the first chain.
        bool i = (*ctx).GetU64(22) != (*ctx).GetU64(0);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 96);
        if (i)
        {
            (*ctx).SetU64(31, 0x003196ACul);
            (*ctx).SetS32(5, 32);
            sub_001E2BA0(ctx, ram);
            bool j = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (j)
            {
                (*ctx).SetU64(21, (*ctx).GetU64(21) | 1ul);
            }
            else
            {
                (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003196C0ul);
                (*ctx).SetS32(5, 1);
                sub_001E2BA0(ctx, ram);
                bool k = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                if (!k)
                {
                    (*ctx).SetU64(21, (*ctx).GetU64(21) | 4ul);
                }
                else
                {
                    (*ctx).SetU64(21, (*ctx).GetU64(21) | 1ul);
                }
            }
        }
        // Reachable r21 values are 0, 1, 2, 3, 4, 6, 8, 9 and 12. Zero skips the table and gives
        // 0. Otherwise r3 = r21 - 1 must be below 12 unsigned, which every reachable nonzero value
        // meets; a zero r21 would also fail this check because r3 would wrap to a huge value.
        bool l = (*ctx).GetU64(21) != (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(21) + -1);
        bool m = false;
        if (l)
        {
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 12ul ? 1 : 0));
            m = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5111808);
        }
        // The table word is read at 5111808 - 27888 + 4 × (r21 - 1) = 5083920 + 4 × (r21 - 1); for
        // r21 = 3 that is 5083928. The switch maps each of the nine known entries to a fixed r16
        // of 1, 7, 8, 2, 3, 6, 4, 5 or 0.
        if (m)
        {
            (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -27888);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(3)));
            uint _switchVal = (*ctx).GetU32(4);
            switch (_switchVal)
            {
                case 0x003196F8u: (*ctx).SetS32(16, 1); break;
                case 0x00319700u: (*ctx).SetS32(16, 7); break;
                case 0x00319708u: (*ctx).SetS32(16, 8); break;
                case 0x00319710u: (*ctx).SetS32(16, 2); break;
                case 0x00319718u: (*ctx).SetS32(16, 3); break;
                case 0x00319720u: (*ctx).SetS32(16, 6); break;
                case 0x00319728u: (*ctx).SetS32(16, 4); break;
                case 0x00319730u: (*ctx).SetS32(16, 5); break;
                case 0x00319738u: (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0)); break;
                // An unlisted entry hands control to the dispatcher at that guest address and
                // returns at once, without the releases and register restores below.
                default:
                    Castaway.Core.RuntimeDispatcher.JumpIndirect(_switchVal, ctx, ram);
                    return;
            }
        }
        else
        {
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319748ul);
        (*ctx).SetS32(5, 2);
        // Releases the objects in reverse order of creation, from sp+336 down to sp, each with
        // code 2. Partners from sub_001C5470 go through sub_001E2B20, and objects from
        // sub_00248D10 go through sub_00248BE0.
        sub_001E2B20(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319754ul);
        (*ctx).SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 256);
        (*ctx).SetU64(31, 0x00319760ul);
        (*ctx).SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 240);
        (*ctx).SetU64(31, 0x0031976Cul);
        (*ctx).SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x00319778ul);
        (*ctx).SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 160);
        (*ctx).SetU64(31, 0x00319784ul);
        (*ctx).SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 96);
        (*ctx).SetU64(31, 0x00319790ul);
        (*ctx).SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 80);
        (*ctx).SetU64(31, 0x0031979Cul);
        (*ctx).SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
        (*ctx).SetU64(31, 0x003197A8ul);
        (*ctx).SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x003197B4ul);
        (*ctx).SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 608u));
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 624u));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 592u));
        (*ctx).SetVec(19, Read128(ctx, ram, (*ctx).GetU32(29) + 576u));
        (*ctx).SetVec(20, Read128(ctx, ram, (*ctx).GetU32(29) + 560u));
        (*ctx).SetVec(21, Read128(ctx, ram, (*ctx).GetU32(29) + 544u));
        (*ctx).SetVec(22, Read128(ctx, ram, (*ctx).GetU32(29) + 528u));
        (*ctx).SetVec(23, Read128(ctx, ram, (*ctx).GetU32(29) + 512u));
        (*ctx).SetVec(30, Read128(ctx, ram, (*ctx).GetU32(29) + 496u));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 480u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 640);
        // By this point r2 holds the value from r16, registers 16 to 23, 30 and 31 are reloaded
        // from the frame and sp is raised by 640; control then goes to the reloaded return
        // address.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
