/*
 * Fills in a large object whose address arrives in a0 (r4) and is kept in r23, then returns that
 * same address in r2. First it zeroes and seeds dozens of fields. It runs helpers on embedded
 * areas at r23+136, +144, +256, +300..316, +404 and +596, and builds five 16-byte records at
 * r23+40..119 from constant 8-byte templates. Next it fetches nine shared instances from a global
 * table at 4784128+10520..12100, creating any that are still zero, and copies their pointers into
 * r23+4..36. Long runs of calls, each gated on the word at r23+0, then pass those instances,
 * constant addresses and the records to sub_0027B380, sub_0027B660, sub_0027BA38, sub_0027ADE8 and
 * sub_0027A1D0. Later steps choose a mode from the caller's second argument, clamp two floats of
 * an object reached through a global pointer and bump a global counter, with r16..r23 and r30
 * carrying values across the calls before the 240-byte frame is popped.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>Function at 0x002AE6E8</summary>
        public static unsafe void sub_002AE6E8(CpuContext* ctx, byte* ram)
        {
            // Hands RuntimeDispatcher this function's own entry address, 2811624 being 0x002AE6E8
            // in decimal; when CheckEntry reports true the whole body is skipped, so no frame is
            // opened and no register or memory is touched here.
            if (RuntimeDispatcher.CheckEntry(2811624u, ctx, ram)) return;
            // Opens a 240-byte frame on the guest stack held in r29. Offsets 16..55 are scratch
            // for the records built below, 80..87 hold the return address, and 96..239 hold the
            // saved 128-bit registers r30 and r16..r23.
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            // r3 becomes 5046272 and two steps later 5046272 - 7800 = 5038472, the value stored at
            // r23+132 just before the first sub_002E8568 call.
            ctx->SetS32(3, 5046272);
            // Each callee-saved register is stored in the frame, as its full 128-bit value, before
            // the function first overwrites it; r17 is saved here because it receives a1 right
            // after, and r23 is saved just before it receives a0.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
            ctx->SetS32(3, ctx->GetS32(3) + -7800);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
            // Adding r0, which always reads as zero in the MIPS register file, makes these plain
            // moves: r17 keeps the caller's second argument and r23 the first. r23 is the object
            // being filled for the rest of the function, and the second argument is later stored
            // at r23+156 where it selects the mode near the end.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
            // a1 for the first sub_002E8568 call is built in two steps: 5046272 - 20496 = 5025776.
            ctx->SetS32(5, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
            ctx->SetS32(5, ctx->GetS32(5) + -20496);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
            // a0 = r23+136 for the first sub_002E8568 call. The same address is later held in r20
            // and walked as a counted list by the first loop near the end.
            ctx->SetS32(4, ctx->GetS32(23) + 136);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
            // a2 = 25 and a3 = 2 complete the first sub_002E8568 argument list; r18 = 1 set
            // between them is the value later stored into several flag words such as r23+244,
            // r23+248, r23+276, r23+784, r23+828 and r23+832.
            ctx->SetS32(6, 25);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
            ctx->SetS32(7, 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
            ctx->SetS32(18, 1);
            // The 64-bit return address is saved at sp+80 and reloaded only in the epilogue; every
            // SetU64(31, ...) below overwrites r31 before a call, so without this save the
            // function could not return to its caller.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // r16, r19, r20, r21 and r22 now point at r23+256, +300, +308, +312 and +316. Being
            // callee-saved, they stay valid across the helper calls that follow and are used as
            // arguments without being recomputed.
            ctx->SetS32(16, ctx->GetS32(23) + 256);
            // Clears r23+0 through r23+24. The word at r23+0 is later set to 1 and re-read before
            // every gated call in the long runs below, so it starts at zero while the object is
            // being built.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0));
            ctx->SetS32(19, ctx->GetS32(23) + 300);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetU32(0));
            ctx->SetS32(20, ctx->GetS32(23) + 308);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetU32(0));
            ctx->SetS32(21, ctx->GetS32(23) + 312);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 12u, ctx->GetU32(0));
            ctx->SetS32(22, ctx->GetS32(23) + 316);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 24u, ctx->GetU32(0));
            // The words cleared at +40/+48, +56/+64, +72/+80, +88/+96 and +104/+112 are the starts
            // of the two doublewords of each 16-byte record slot that the five record builds below
            // fill.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 48u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 56u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 80u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 72u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 96u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 88u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 112u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 104u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 120u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 128u, ctx->GetU32(0));
            // The return address 2811812, 188 bytes past the entry address, is loaded before the
            // last store of the group, following branch-delay ordering; the store of 5038472 at
            // r23+132 still completes before sub_002E8568 runs.
            ctx->SetU64(31, 2811812ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 132u, ctx->GetU32(3));
            // First helper call: sub_002E8568(r23+136, 5025776, 25, 2).
            sub_002E8568(ctx, ram);
            // Second sub_002E8568 call: a0 = r23+144, a1 = 5046272 - 20440 = 5025832, a2 = 4, a3 =
            // 1. r23+144 is later held in r30 and walked by the second counted loop.
            ctx->SetS32(5, 5046272);
            ctx->SetS32(6, 4);
            ctx->SetS32(7, 1);
            ctx->SetS32(5, ctx->GetS32(5) + -20440);
            ctx->SetU64(31, 2811836ul);
            ctx->SetS32(4, ctx->GetS32(23) + 144);
            sub_002E8568(ctx, ram);
            // Sets r23+164 = 2 and r23+156 = the caller's second argument from r17. r2 = 5046272 -
            // 6512 = 5039760 is kept for the store into the sub-area at r23+256+144.
            ctx->SetS32(3, 2);
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 164u, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + -6512);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 156u, ctx->GetU32(17));
            // r5 = -1 is stored later at r16+24, that is r23+280. a0 = r19 = r23+300 is loaded
            // here for the first sub_00261588 call.
            ctx->SetS32(5, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 160u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Clears the run of words from r23+168 to r23+208, which includes the slots that later
            // receive the array count (+168), the array base (+172) and the values at +176 and
            // +180.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 168u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 172u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 176u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 180u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 184u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 188u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 192u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 196u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 200u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 204u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 208u, ctx->GetU32(0));
            // r23+244 and r23+248 start as 1 and r23+252 as 0; both branches of the mode choice
            // near the end set r23+248 back to 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 244u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 248u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 252u, ctx->GetU32(0));
            // Seeds the area at r23+256 (r16): +144 gets 5039760, +20 gets 1, +24 gets -1, and +0
            // and +4..+40 are cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 256u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
            // The return address is set before the store of -1 at r16+24, which still happens
            // before the call.
            ctx->SetU64(31, 2811976ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(5));
            // sub_00261588 is applied in turn to r23+300, +304, +308, +312 and +316. Only a0
            // changes between the five calls; it is taken from r19..r22, except +304, which is
            // computed directly from r23.
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2811984ul);
            ctx->SetS32(4, ctx->GetS32(23) + 304);
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2811992ul);
            // For +308, +312 and +316 the pointers come from r20, r21 and r22, which hold their
            // values across each sub_00261588 call as callee-saved registers.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2812000ul);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2812008ul);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            // Clears the halfwords at r16+90 and r16+88 and the words at r16+64..84, so
            // r23+320..r23+347 end up zero apart from what the calls above may have written.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90u, (ushort)(ctx->GetU32(0)));
            // r17 is reused for 5046272 - 28464 = 5017808, the a1 passed to every sub_00261738
            // call; the caller's second argument it held is already stored at r23+156.
            ctx->SetS32(17, 5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
            ctx->SetS32(17, ctx->GetS32(17) + -28464);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88u, (ushort)(ctx->GetU32(0)));
            // Clears r23+348, +356, +364, +372, +380 and +388 before the sub_00261738 calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 356u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 348u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 372u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 364u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 388u, ctx->GetU32(0));
            ctx->SetU64(31, 2812084ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 380u, ctx->GetU32(0));
            // sub_00261738(a0, 5017808) for a0 = r23+300, then +308, +312 and +316. a1 is copied
            // from r17 again before each call because r5 is not preserved across calls under the
            // MIPS convention, while r17 is.
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2812096ul);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2812108ul);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2812120ul);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(31, 2812128ul);
            // sub_00272230 receives r23+404.
            ctx->SetS32(4, ctx->GetS32(23) + 404);
            sub_00272230(ctx, ram);
            // Clears r23+564, +568 and +572 and three words of the block at r23+580, the last two
            // through r2 = r23+580, then passes r23+596 to sub_002DBF38.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 564u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(23) + 580);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 568u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(23) + 596);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 572u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 580u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            ctx->SetU64(31, 2812164ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            sub_002DBF38(ctx, ram);
            // First of five record builds. r16 = 2883584 - 1688 = 2881896 will fill sp+28, and 8
            // bytes at 5046272 - 11864 = 5034408 are copied to sp+32.
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(16, ctx->GetS32(2) + -1688);
            ctx->SetS32(4, 102);
            ctx->SetS32(7, ctx->GetS32(3) + -11864);
            // The left/right load pair reads 8 bytes whatever the alignment of the source, and the
            // matching store pair writes them to sp+32..39 the same way.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            // r17 now points at the template copy at sp+32. It is the a1 for sub_00463750 in this
            // build and in the third, fourth and fifth builds.
            ctx->SetS32(17, ctx->GetS32(29) + 32);
            // Seeds the block r23+772..840: +780 = 102, +784, +828 and +832 = 1, the rest zero.
            // Later steps store the sub_00411190 result at +772, the sub_0034A580 result at +836,
            // mode values at +780, +820 and +824, and saved floats at +792..816.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 780u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 832u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 772u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 776u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 784u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 788u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 792u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 804u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 808u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 812u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 816u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 820u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 824u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 828u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 836u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 840u, ctx->GetU32(0));
            // Each record is 16 bytes at sp+16: the 8 bytes at sp+16..23 are passed to
            // sub_00463750 as a0 = sp+16, a1 = the template and a2 = 8, then r23 goes to sp+24 and
            // a build constant to sp+28. When r23 is zero the call is skipped and only the word at
            // sp+16 is cleared.
            bool b = ctx->GetU64(23) == ctx->GetU64(0);
            // The object pointer is stored at sp+24 before the branch, so it is in the record on
            // both paths.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(23));
            if(!b) {
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2812292ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                // On both paths sp+28 receives the build constant, here 2881896 from r16.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(16));
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(16));
            }
            // Second build. r18 takes the constant 2883584 - 1568 = 2882016.
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(18, ctx->GetS32(2) + -1568);
            // The finished first record at sp+16..31 is moved as two doublewords through r8 and r4
            // into r23+40..55. Each later build starts by moving the previous record in the same
            // way.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(23) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(23) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 48u);
            // Here the template from 5046272 - 11856 = 5034416 is copied to sp+48, and a1 = sp+48
            // is set before the branch and not changed afterwards, so this build reads its
            // template from sp+48 rather than sp+32.
            ctx->SetS32(5, ctx->GetS32(29) + 48);
            ctx->SetS32(6, ctx->GetS32(3) + -11856);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48u);
            // r16 now holds sp+16, the a0 for the remaining sub_00463750 calls, and the build
            // constant moves to r18.
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            bool d = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(23));
            if(!d) {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2812400ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            }
            // Third build: the second record goes to r23+56..71, the constant is 2883584 - 1448 =
            // 2882136, and the template comes from 5046272 - 11848 = 5034424.
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(18, ctx->GetS32(2) + -1448);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(23) + 63u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(23) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(23) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(23) + 64u);
            ctx->SetS32(2, ctx->GetS32(3) + -11848);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
            // Same gate as before: with r23 nonzero, sub_00463750(sp+16, sp+32, 8) runs; otherwise
            // only sp+16 is cleared.
            bool f = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(23));
            if(!f) {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2812504ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            }
            // Fourth build: the third record goes to r23+72..87, the constant is 2883584 - 1328 =
            // 2882256, and the template comes from 5046272 - 11840 = 5034432.
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(18, ctx->GetS32(2) + -1328);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 79u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 72u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(23) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(23) + 80u);
            ctx->SetS32(5, ctx->GetS32(3) + -11840);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
            bool h = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(23));
            if(!h) {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2812608ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            }
            // Fifth build: the fourth record goes to r23+88..103, the constant is 2883584 - 1208 =
            // 2882376, and the template comes from 5046272 - 28408 = 5017864. The build constants
            // rise by 120 from one build to the next.
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 2883584);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(23) + 95u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(23) + 88u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(23) + 103u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(23) + 96u);
            ctx->SetS32(18, ctx->GetS32(2) + -1208);
            ctx->SetS32(8, ctx->GetS32(3) + -28408);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
            bool j = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(23));
            if(!j) {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2812712ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            }
            // r2 and r17 both become 5046272. r17 keeps it as the base for the later address r17 -
            // 11832, and r16 = 4784128 becomes the base of the global table of shared instances.
            ctx->SetS32(2, 5046272);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(16, 4784128);
            // The fifth record goes to r23+104..119. The records at r23+40, +56, +72 and +88 are
            // later passed as a2 alongside the instances in r23+4, +8, +12 and +16.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(23) + 111u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(23) + 104u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 119u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 112u);
            // r23+124 = 5046272 - 11832 = 5034440; this word is passed as a3 to sub_002806D8,
            // sub_0027ADE8 and sub_0027A1D0 further down.
            ctx->SetS32(2, ctx->GetS32(2) + -11832);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 124u, ctx->GetU32(2));
            // Lazy creation of the first shared instance. The word at 4784128 + 10544 = 4794672 is
            // read. Only when it is zero is sub_003C03B0 called with 16, its r2 passed to
            // sub_0027B220, and sub_0027B220's r2 stored back into the table, so each later run
            // finds it set and skips creation.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
            if(!(ctx->GetU64(3) == ctx->GetU64(0))) {
                // The nonzero path only restores r16. Both paths leave r3 holding the table word,
                // which is stored into r23+4 once the next table read has been done.
                ctx->SetS32(16, 4784128);
            }
            else
            {
                ctx->SetU64(31, 2812800ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2812808ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B220(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
                ctx->SetS32(16, 4784128);
            }

            // Second instance, same pattern: table word +10548, created through sub_003C03B0(16)
            // and sub_0027B500, copied to r23+8. The store of the previous instance into r23+4
            // sits between this read and its test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
            bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetU32(3));
            if(!l) {
                ctx->SetU64(31, 2812840ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2812848ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
            ctx->SetS32(16, 4784128);
            // Third instance: table word +10552, sub_003C03B0(16) then sub_0027B8D8, copied to
            // r23+12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
            bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetU32(3));
            if(!m) {
                ctx->SetU64(31, 2812880ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2812888ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
            ctx->SetS32(16, 4784128);
            // Fourth instance: table word +12096, sub_003C03B0(16) then sub_00280568, copied to
            // r23+16. The table offsets are not in field order; in full they map 10544 to r23+4,
            // 10548 to +8, 10552 to +12, 12096 to +16, 10560 to +20, 12100 to +24, 10520 to +28,
            // 10524 to +32 and 10540 to +36.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
            bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 12u, ctx->GetU32(3));
            if(!n) {
                ctx->SetU64(31, 2812920ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2812928ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
            ctx->SetS32(16, 4784128);
            // Fifth instance: table word +10560, sub_003C03B0(16) then sub_0027C2A8, copied to
            // r23+20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
            bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 16u, ctx->GetU32(3));
            if(!o) {
                ctx->SetU64(31, 2812960ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2812968ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
            ctx->SetS32(16, 4784128);
            // Sixth instance: table word +12100, sub_003C03B0(16) then sub_00280950, copied to
            // r23+24.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
            bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 20u, ctx->GetU32(3));
            if(!p) {
                ctx->SetU64(31, 2813000ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2813008ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
            ctx->SetS32(16, 4784128);
            // Seventh instance: table word +10520, sub_003C03B0 is called with 20 this time, then
            // sub_0027A020, and the result goes to r23+28. This is the instance every sub_0027A1D0
            // call below receives as a0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
            bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 24u, ctx->GetU32(3));
            if(!q) {
                ctx->SetU64(31, 2813040ul);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2813048ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
            ctx->SetS32(16, 4784128);
            // Eighth instance: table word +10524, sub_003C03B0(32) then sub_00272B68, copied to
            // r23+32.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
            bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 28u, ctx->GetU32(3));
            if(!r) {
                ctx->SetU64(31, 2813080ul);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2813088ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
            ctx->SetS32(16, 4784128);
            // Ninth instance: table word +10540, sub_003C03B0(140) then sub_00273678, copied to
            // r23+36. This is the instance sub_0027ADE8 receives.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32u, ctx->GetU32(3));
            if(!s) {
                ctx->SetU64(31, 2813120ul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2813128ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            // r23+0 = 1 opens every gate below. Each gate reads the word from memory again rather
            // than keeping it in a register, so a change made to it by any call takes effect at
            // the next gate.
            ctx->SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(4));
            // r2 = 5308416 + 19376 = 5327792, the base of a global block; its +196 word is set to
            // 1 and its +192 word is tested.
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 36u, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + 19376);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 196u, ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
            bool t = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            // When +192 is nonzero, sp+16 and sp+20 are cleared and sp+24 = 4915200 + 2888 =
            // 4918088, just before the sub_004127D8 call.
            if(!t) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 2888);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
            }
            // sub_004127D8 gets a0 = 5832704 - 30144 = 5802560, a1 = 2016411648 | 58496 =
            // 2016470144 and a2 = a3 = 0. The OR acts as an addition because the low 16 bits of
            // 2016411648 are zero.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 2016411648);
            ctx->SetS32(4, ctx->GetS32(4) + -30144);
            ctx->SetU64(5, ctx->GetU64(5) | 58496ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2813220ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            // A nonzero result from sub_004127D8 is passed to sub_004525B8. a0 = r23+212 is
            // prepared on both paths and computed again after that call, because r4 was
            // overwritten with the result.
            bool u = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(23) + 212);
            if(!u) {
                ctx->SetU64(31, 2813236ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_004525B8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(23) + 212);
            }
            // sub_0047C480 is called with (r23+212, 0, 16) and then with (r23+228, 0, 16).
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2813252ul);
            ctx->SetS32(6, 16);
            sub_0047C480(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(23) + 228);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2813268ul);
            ctx->SetS32(6, 16);
            sub_0047C480(ctx, ram);
            // 5308416 + 19760 = 5328176 is a second global block. If its +376 word is nonzero,
            // sub_00347680 is called with it and its r2 becomes a1; otherwise a1 = 5046272 - 28864
            // = 5017408.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(3, ctx->GetS32(3) + 19760);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 376u));
            bool v = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if(!v) {
                ctx->SetU64(31, 2813296ul);
                sub_00347680(ctx, ram);
                ctx->SetS32(7, 5308416);
            } else {
                ctx->SetS32(2, ctx->GetS32(2) + -28864);
                ctx->SetS32(7, 5308416);
            }
            // sub_0034A580 gets a0 = 5328176 and the a1 chosen above, and its r2 is stored at
            // r23+836 just before sub_002E92C8 is called.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2813324ul);
            ctx->SetS32(4, ctx->GetS32(7) + 19760);
            sub_0034A580(ctx, ram);
            ctx->SetU64(31, 2813332ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 836u, ctx->GetU32(2));
            sub_002E92C8(ctx, ram);
            // If r23+0 is still set, the next lines decide whether to call sub_002806D8 using r3 =
            // r23+88 and r4 as a 0/1 flag.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool x = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(23) + 88);
            if(!x) {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // The word at r23+96 is tested first and the one at r23+88 only when it is zero;
                // either being nonzero sets r4 to 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                bool y = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                if(!y) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 88u));
                }
                if(!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(4, 1);
                }
                bool z = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, 75);
                if(!z) {
                    // The call is sub_002806D8(r23+16 instance, 75, r23+88 record, r23+124 word);
                    // a2 comes from r6, set to r23+88 before the test.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16u));
                    ctx->SetU64(31, 2813396ul);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    sub_002806D8(ctx, ram);
                }
            }
            // r20 and r30 get back the list addresses r23+136 and r23+144 for the loops below.
            // r18, r19, r21 and r22 take 5046272 as bases for later constant addresses, and r16 =
            // 4849664 addresses a global word at +1664.
            ctx->SetS32(16, 4849664);
            ctx->SetS32(20, ctx->GetS32(23) + 136);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
            ctx->SetS32(30, ctx->GetS32(23) + 144);
            ctx->SetS32(18, 5046272);
            ctx->SetU64(31, 2813424ul);
            ctx->SetS32(19, 5046272);
            // sub_004111B8 and then sub_00411190 both take the word at 4849664 + 1664 = 4851328 as
            // a0. The second also gets the first one's r2 as a1, and its own result is stored at
            // r23+772.
            sub_004111B8(ctx, ram);
            ctx->SetS32(21, 5046272);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2813444ul);
            ctx->SetS32(22, 5046272);
            sub_00411190(ctx, ram);
            // sub_00279B18 gets r17 - 11832 = 5034440, the same address stored at r23+124, and its
            // result is stored at r23+152.
            ctx->SetS32(4, ctx->GetS32(17) + -11832);
            ctx->SetU64(31, 2813456ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 772u, ctx->GetU32(2));
            sub_00279B18(ctx, ram);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 152u, ctx->GetU32(2));
            // The offset 4294944412 wraps to -22884 as an unsigned 32-bit add, so this reads the
            // global word at 5308416 - 22884 = 5285532. When that word is zero the array step is
            // skipped and r2 is just loaded from r23+0 for the next gate.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412u));
            if(ctx->GetU64(17) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            } else {
                // Builds an array of pointers. sub_00254538 gives a count n, stored at r23+168;
                // sub_003C0418 receives n shifted left by 2, i.e. n * 4 (for n = 3 it gets 12),
                // and its result is stored at r23+172 as the array base.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2813488ul);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00254538(ctx, ram);
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetU64(31, 2813500ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 168u, ctx->GetU32(2));
                sub_003C0418(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 172u, ctx->GetU32(2));
                // sub_0021B880(list, previous) is called with previous = 0 first, and each nonzero
                // result is stored at base + 4 * i, with i counting from 0 in r16. The loop ends
                // only when sub_0021B880 returns zero: results p, q, 0 leave p at base and q at
                // base + 4.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                while(true)
                {
                    ctx->SetU64(31, 2813536ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0021B880(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    if(ctx->GetU64(5) == ctx->GetU64(0)) {
                        break;
                    }
                    // The base is read from r23+172 on every pass because r3 is not preserved
                    // across the call; r16 survives it and keeps the index.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 172u));
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
            // From here to the list walks, each block reads r23+0 and, only when it is nonzero,
            // calls a helper with a0 = a shared instance, a1 = 5046272 plus a negative offset, and
            // a2 = the matching record. This block and the next three pair the r23+8 instance with
            // the r23+56 record through sub_0027B660, starting with a1 = 5046272 - 11816 =
            // 5034456.
            bool ab = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(18) + -11816);
            if(!ab) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2813572ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            // Second sub_0027B660 call, a1 = 5046272 - 11784 = 5034488. The taken path ends by
            // reading r23+0 again.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ac = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(19) + -11784);
            if(!ac) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2813596ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
            // This gate reuses r2 without a new read: on the skipped path r2 already holds the
            // zero it tested, and the taken path read r23+0 again after the call. a1 = 5046272 -
            // 11768 = 5034504.
            bool ad = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(21) + -11768);
            if(!ad) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2813620ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            // Fourth r23+8 / r23+56 call, a1 = 5046272 - 11760 = 5034512.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ae = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(22) + -11760);
            if(!ae) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2813644ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            // Five sub_0027B380 calls pair the r23+4 instance with the r23+40 record, with a1 =
            // 5034528, 5034544, 5034560, 5034576 and 5034592 (offsets -11744 to -11680 in steps of
            // 16). The register holding 5046272 rotates among r3, r4, r6, r7 and r8, each reloaded
            // right before it is used.
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool af = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -11744);
            if(!af) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2813672ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ag = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -11728);
            if(!ag) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2813700ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ah = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -11712);
            if(!ah) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2813728ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ai = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -11696);
            if(!ai) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2813756ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool aj = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -11680);
            if(!aj) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2813784ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            // Four sub_0027BA38 calls pair the r23+12 instance with the r23+72 record, with a1
            // running from 5046272 - 11664 = 5034608 up to 5034656 in steps of 16.
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ak = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -11664);
            if(!ak) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2813812ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool al = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -11648);
            if(!al) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2813840ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool am = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -11632);
            if(!am) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2813868ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool an = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -11616);
            if(!an) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2813896ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            // Four sub_0027ADE8 calls follow, each needing both r23+0 and the r23+36 instance to
            // be nonzero. a1 = 5046272 - 19040 = 5027232 here, then 5027256, 5027272 and 5027288;
            // a3 is the word at r23+124.
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ao = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -19040);
            // ap is true only when r23+0 was set but r23+36 was zero. Then no call ran and r2
            // still holds the nonzero r23+0 value, so the read below is skipped; on every other
            // path r23+0 is read again and r8 reloaded with the base for the next a1.
            bool ap = false;
            if(!ao) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36u));
                ap = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(8, 5046272);
                if(!ap) {
                    // a2 is built from an upper half and an OR of the low 16 bits. The upper value
                    // has zero low bits, so -1819213824 | 18569 gives -1819195255.
                    ctx->SetS32(6, -1819213824);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    ctx->SetU64(31, 2813940ul);
                    ctx->SetU64(6, ctx->GetU64(6) | 18569ul);
                    sub_0027ADE8(ctx, ram);
                }
            }
            if(!ap) {
                ctx->SetS32(8, 5046272);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
            bool aq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -19016);
            // Second sub_0027ADE8 call, same gating with ar. r3 carries the base for a1 = 5027256,
            // and a2 = 6553600 | 44053 = 6597653.
            bool ar = false;
            if(!aq) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36u));
                ar = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, 5046272);
                if(!ar) {
                    ctx->SetS32(6, 6553600);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    ctx->SetU64(31, 2813984ul);
                    ctx->SetU64(6, ctx->GetU64(6) | 44053ul);
                    sub_0027ADE8(ctx, ram);
                }
            }
            // r3 is loaded with the base on every path, so the a1 computation after this block
            // does not depend on which path ran.
            if(!ar) {
                ctx->SetS32(3, 5046272);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool @as = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19000);
            // Third sub_0027ADE8 call: noFlags plays the role ap and ar play above, a1 = 5027272
            // and a2 = 927662080 | 56554 = 927718634.
            bool noFlags = false;
            if(!@as) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36u));
                noFlags = ctx->GetU64(4) == ctx->GetU64(0);
                if(!noFlags) {
                    ctx->SetS32(6, 927662080);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    ctx->SetU64(31, 2814028ul);
                    ctx->SetU64(6, ctx->GetU64(6) | 56554ul);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(4, 5046272);
            // r23+0 is read again unless noFlags is true, in which case r2 still holds the nonzero
            // value read for this gate; r4 already holds the base on both paths.
            if(!noFlags) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
            // Fourth sub_0027ADE8 call: a1 = 5027288, a2 = 716111872 | 62296 = 716174168. The
            // block after this one reads r23+0 itself, so no read follows here.
            bool at = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -18984);
            if(!at) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36u));
                bool au = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 716111872);
                if(!au) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    ctx->SetU64(31, 2814068ul);
                    ctx->SetU64(6, ctx->GetU64(6) | 62296ul);
                    sub_0027ADE8(ctx, ram);
                }
            }
            // A run of 26 sub_0027B380 calls pairs the r23+4 instance with the r23+40 record. Each
            // block reads r23+0 before testing it; here a1 = 5046272 - 20336 = 5025936.
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool av = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -20336);
            if(!av) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814096ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            // The a1 offsets in this run are not sorted: this one is -20224, giving 5026048, and
            // the next is -20304.
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool aw = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -20224);
            if(!aw) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814124ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ax = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -20304);
            if(!ax) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814152ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ay = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -20104);
            if(!ay) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814180ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool az = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -20088);
            if(!az) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814208ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            // a1 = 5046272 - 11600 = 5034672. This offset, and -11576 and -11560 further on, lie
            // just above the earlier -11744..-11616 group, while the other calls of this run use
            // offsets between -20336 and -19864.
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ba = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -11600);
            if(!ba) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814236ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bb = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -20320);
            if(!bb) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814264ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -19944);
            if(!bc) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814292ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19928);
            if(!bd) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814320ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool be = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -20176);
            if(!be) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814348ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bf = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -20200);
            if(!bf) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814376ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            // a1 = 5046272 - 20240 = 5026032; the pattern of test, a0 from r23+4 and a2 = r23+40
            // is the same in every block of the run.
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bg = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -20240);
            if(!bg) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814404ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bh = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -20288);
            if(!bh) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814432ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bi = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -20264);
            if(!bi) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814460ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bj = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -20152);
            if(!bj) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814488ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bk = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -20128);
            if(!bk) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814516ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bl = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -19968);
            if(!bl) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814544ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bm = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -20064);
            if(!bm) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814572ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bn = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -20040);
            if(!bn) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814600ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bo = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -20016);
            if(!bo) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814628ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bp = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -19992);
            if(!bp) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814656ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            // a1 = 5046272 - 11576 = 5034696.
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -11576);
            if(!bq) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814684ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool br = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -11560);
            if(!br) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814712ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bs = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19896);
            if(!bs) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814740ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bt = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -19880);
            if(!bt) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814768ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            // Last sub_0027B380 call of the run, a1 = 5046272 - 19864 = 5026408.
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bu = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -19864);
            if(!bu) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(31, 2814796ul);
                ctx->SetS32(6, ctx->GetS32(23) + 40);
                sub_0027B380(ctx, ram);
            }
            // Twelve sub_0027B660 calls follow, pairing the r23+8 instance with the r23+56 record;
            // their a1 offsets lie between -19768 and -19584, here -19736 giving 5026536.
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bv = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -19736);
            if(!bv) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2814824ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bw = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -19720);
            if(!bw) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2814852ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bx = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19752);
            if(!bx) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2814880ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool by = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -19680);
            if(!by) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2814908ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool bz = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -19640);
            if(!bz) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2814936ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ca = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -19704);
            if(!ca) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2814964ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cb = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -19656);
            if(!cb) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2814992ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            // a1 = 5046272 - 19768 = 5026504, the lowest offset of this run, placed in the middle
            // of it.
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19768);
            if(!cc) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2815020ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -19624);
            if(!cd) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2815048ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ce = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -19616);
            if(!ce) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2815076ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cf = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -19600);
            if(!cf) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2815104ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cg = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -19584);
            if(!cg) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->SetU64(31, 2815132ul);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
            // Thirteen sub_0027BA38 calls pair the r23+12 instance with the r23+72 record; their
            // a1 offsets lie between -19448 and -19216, here -19232 giving 5027040.
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19232);
            if(!ch) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815160ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ci = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -19328);
            if(!ci) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815188ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cj = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -19304);
            if(!cj) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815216ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ck = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -19280);
            if(!ck) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815244ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cl = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -19256);
            if(!cl) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815272ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cm = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19384);
            if(!cm) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815300ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cn = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -19360);
            if(!cn) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815328ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool co = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -19344);
            if(!co) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815356ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cp = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -19416);
            if(!cp) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815384ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -19400);
            if(!cq) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815412ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cr = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + -19216);
            if(!cr) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815440ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cs = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(4) + -19432);
            if(!cs) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815468ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            // Last sub_0027BA38 call, a1 = 5046272 - 19448 = 5026824.
            ctx->SetS32(6, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool ct = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(6) + -19448);
            if(!ct) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12u));
                ctx->SetU64(31, 2815496ul);
                ctx->SetS32(6, ctx->GetS32(23) + 72);
                sub_0027BA38(ctx, ram);
            }
            // First counted walk over the area at r23+136 held in r20. The count is the word at
            // r20+4 and is tested first, so a zero count skips the loop. The index r16 starts at
            // 0, and a1 carries it into sub_002E8688(r20, i).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
            bool cu = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if(!cu) {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                bool cv;
                do
                {
                    ctx->SetU64(31, 2815520ul);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_002E8688(ctx, ram);
                    // The item returned by sub_002E8688 becomes a1 for sub_0027A1D0, which runs
                    // only when r23+0 and the r23+28 instance are both nonzero. The other
                    // arguments are a0 = the r23+28 instance, a2 = -1617756160 | 65396 =
                    // -1617690764, a3 = the r23+124 word and r8 = 0.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                    if(ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    } else {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28u));
                        if(ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        } else {
                            ctx->SetS32(6, -1617756160);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                            ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                            ctx->SetU64(31, 2815568ul);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        }
                    }
                    // The count at r20+4 is read again on every path and compared unsigned after
                    // the increment, so the loop runs while i < count: with count 3 it visits 0, 1
                    // and 2 and stops when i reaches 3. A count changed by any of the calls takes
                    // effect at the next test.
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2)) ? 1UL : 0UL);
                    cv = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while(cv);
            }
            // One more sub_0027A1D0 call, with the same a2 and gates, but with a1 = 5046272 -
            // 18880 = 5027392 instead of a list item.
            ctx->SetS32(7, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cw = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(7) + -18880);
            if(!cw) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28u));
                if(!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    ctx->SetS32(6, -1617756160);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                    ctx->SetU64(31, 2815636ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Second walk, the same as the first but over r30 = r23+144 and its count at r30+4. It
            // is written as while(true) with a break, and the exit test comes before a1 is set
            // from the new index.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
            bool cx = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if(!cx) {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                while(true)
                {
                    ctx->SetU64(31, 2815664ul);
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                    if(ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                    } else {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28u));
                        if(ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                        } else {
                            ctx->SetS32(6, -1617756160);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                            ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                            ctx->SetU64(31, 2815712ul);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                        }
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2)) ? 1UL : 0UL);
                    if(ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            // After both walks, sub_0027A1D0 is called with a1 = 5046272 - 18848 = 5027424 and a
            // different a2, 1738276864 | 12098 = 1738288962, again only when r23+0 and r23+28 are
            // nonzero.
            ctx->SetS32(8, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            bool cy = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(8) + -18848);
            if(!cy) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28u));
                bool cz = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 1738276864);
                if(!cz) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    ctx->SetU64(6, ctx->GetU64(6) | 12098ul);
                    ctx->SetU64(31, 2815776ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Sets r23+180 = 19 and r23+176 = 5046272 - 4864 = 5041408. The mode choice below
            // either writes these same values again or replaces them with 10 and 5042296.
            ctx->SetS32(4, 5046272);
            ctx->SetS32(2, 19);
            ctx->SetS32(3, ctx->GetS32(4) + -4864);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 180u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 176u, ctx->GetU32(3));
            // sub_00277070 gets a0 = the word at 5328176 + 496 and a1 = 71.
            ctx->SetS32(5, 5308416);
            ctx->SetS32(6, ctx->GetS32(5) + 19760);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 496u));
            ctx->SetU64(31, 2815816ul);
            ctx->SetS32(5, 71);
            sub_00277070(ctx, ram);
            // sub_003C03B0 is called with 216 and its r2 is passed to sub_00296958 with a1 = 0;
            // sub_00296958's result is stored at r23+576.
            ctx->SetU64(31, 2815824ul);
            ctx->SetS32(4, 216);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2815836ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00296958(ctx, ram);
            // Another sub_0027A1D0 call gated on r23+0 and r23+28, with a1 = 5046272 - 11544 =
            // 5034728 and a2 = 1738288962. r5 is computed before the gate, so it is set on either
            // path.
            ctx->SetS32(6, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            ctx->SetS32(5, ctx->GetS32(6) + -11544);
            bool da = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 576u, ctx->GetU32(2));
            if(!da) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28u));
                bool db = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 1738276864);
                if(!db) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
                    ctx->SetU64(6, ctx->GetU64(6) | 12098ul);
                    ctx->SetU64(31, 2815884ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Mode choice from the caller's second argument saved at r23+156. dd ends false only
            // when that word equals 1, the value put in r2 for the compare; 0 leaves dd true
            // without comparing, and any other value also gives true.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 156u));
            bool dc = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            bool dd = true;
            if(!dc) {
                dd = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 4849664);
            }
            // Mode 1 path: r23+248 = 0, r23+780 = 100, r23+820 = the word at 4849664 - 26540 =
            // 4823124 (4294940756 wraps to -26540), r23+180 = 19, r23+176 = 5041408, then
            // sub_002C01F0(r23).
            if(!dd) {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(7, 5046272);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940756u));
                ctx->SetS32(6, ctx->GetS32(7) + -4864);
                ctx->SetS32(3, 100);
                ctx->SetS32(2, 19);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 248u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 780u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 820u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 180u, ctx->GetU32(2));
                ctx->SetU64(31, 2815956ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 176u, ctx->GetU32(6));
                sub_002C01F0(ctx, ram);
                ctx->SetS32(3, 5308416);
            } else {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(3, 600);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940752u));
                ctx->SetS32(4, 5046272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 248u, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + -11528);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 780u, ctx->GetU32(3));
                ctx->SetU64(31, 2816000ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 820u, ctx->GetU32(5));
                // sub_00279B18(5046272 - 11528 = 5034744); its r2 is not touched by the stores
                // that follow and is written to r23+824.
                sub_00279B18(ctx, ram);
                ctx->SetS32(4, 10);
                ctx->SetS32(3, 5046272);
                ctx->SetS32(3, ctx->GetS32(3) + -3976);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 180u, ctx->GetU32(4));
                ctx->SetS32(6, 10);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 176u, ctx->GetU32(3));
                ctx->SetU64(31, 2816040ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 824u, ctx->GetU32(2));
                // sub_002B5128(r23, 5042296, 10), the same 10 and 5042296 just stored at r23+180
                // and r23+176.
                sub_002B5128(ctx, ram);
                // sub_00277070 runs again on the word at 5328176 + 496, now with 48 instead of 71.
                // Then sub_002800F0's r2 becomes a0 for sub_00280418, with a1 = r23+128 and a2 =
                // 5046272 - 11520 = 5034752.
                ctx->SetS32(8, 5308416);
                ctx->SetS32(5, 48);
                ctx->SetS32(3, ctx->GetS32(8) + 19760);
                ctx->SetU64(31, 2816060ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 496u));
                sub_00277070(ctx, ram);
                ctx->SetU64(31, 2816068ul);
                sub_002800F0(ctx, ram);
                ctx->SetS32(6, 5046272);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + -11520);
                ctx->SetU64(31, 2816088ul);
                ctx->SetS32(5, ctx->GetS32(23) + 128);
                sub_00280418(ctx, ram);
                // Both paths end with r3 = 5308416, so the next step can form 5327792 from it.
                ctx->SetS32(3, 5308416);
            }
            // Reads a pointer from 5327792 + 208 into r17; the whole float block is skipped when
            // it is zero.
            ctx->SetS32(2, ctx->GetS32(3) + 19376);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 208u));
            if(!(ctx->GetU64(17) == ctx->GetU64(0))) {
                // Copies the words at +1780, +1800 and +1808 of the object r17 points to into
                // r23+792, +796 and +800. The float registers f3, f12 and f2 receive constant bit
                // patterns through r1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1780u));
                ctx->SetS32(1, 1090519040);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 792u, ctx->GetU32(2));
                ctx->SetS32(1, 1101004800);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
                // r16 = the pointer stored in the first word of that object. Its float words +32,
                // +36, +56 and +60 are first copied to r23+804..816 and then overwritten: +32 with
                // f3, +36 and +56 with f12, +60 with f2.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 796u, ctx->GetFpuBits(1));
                ctx->SetS32(1, 1114636288);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 800u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 804u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 808u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 812u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 816u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetFpuBits(12));
                // Checks the float at r17+1800 against f3 and f12. Below f3, f12 is set to f3 and
                // sub_00308B58(r17) is called; above f12, the same call runs with f12 unchanged;
                // otherwise no call is made. Under the MIPS convention f12 is the first float
                // argument, so the bound reaches the callee there.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                if(ctx->Cop1Condition) {
                    ctx->SetFpuBits(12, ctx->GetFpuBits(3));
                    ctx->SetU64(31, 2816240ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00308B58(ctx, ram);
                    // All three paths end with f1 = the float at r17+1808, which the next
                    // comparison uses.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u));
                } else {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                    if(!ctx->Cop1Condition) {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u));
                    } else {
                        ctx->SetU64(31, 2816272ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00308B58(ctx, ram);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u));
                    }
                }

                // Keeps r17+1808 between the values now at r16+56 and r16+60, just set from f12
                // and f2. A value below the first is raised to it; otherwise a value above the
                // second is lowered to it; a value in between is left as it is.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if(ctx->Cop1Condition) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1808u, ctx->GetFpuBits(0));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if(ctx->Cop1Condition) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1808u, ctx->GetFpuBits(0));
                    }
                }
            }
            // sub_00178598 is called with no new arguments set. When it returns nonzero and the
            // word at 5328176 + 464 is nonzero, that word is passed to sub_0030ED20.
            ctx->SetU64(31, 2816324ul);
            sub_00178598(ctx, ram);
            bool dg = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if(!dg) {
                ctx->SetS32(2, ctx->GetS32(4) + 19760);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
                bool dh = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, 5308416);
                if(!dh) {
                    ctx->SetU64(31, 2816356ul);
                    sub_0030ED20(ctx, ram);
                }
            }
            // When the word at 5327792 + 84 is nonzero, the global counter at 4849664 - 26644 =
            // 4823020 (4294940652 wraps to -26644) is incremented. Only while the counter is still
            // 0 and the pointer at 5308416 - 22912 = 5285504 is nonzero does the object it points
            // to get word +152 cleared and bit 0 set in halfword +90. With counter 0 that step
            // runs and 1 is stored; the next call sees 1, skips it and stores 2.
            ctx->SetS32(5, 5308416);
            ctx->SetS32(2, ctx->GetS32(5) + 19376);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            bool di = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if(!di) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940652u));
                bool dj = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                bool dk = false;
                if(!dj) {
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                    dk = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294940652u));
                    if(!dk) {
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 152u, ctx->GetU32(0));
                        ctx->SetU64(2, ctx->GetU64(2) | 1ul);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 90u, (ushort)(ctx->GetU32(2)));
                    }
                }
                // The counter is read again except when it was 0 and the pointer was zero, where
                // r2 already holds it from the read just above. On every other path the read is
                // needed because the halfword update overwrote r2.
                if(!dk) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294940652u));
                }
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940652u, ctx->GetU32(2));
            }
            // Returns the object address in r2, restores r16..r23 and r30 as full 128-bit values
            // and r31 from the frame, pops the 240 bytes and hands the restored return address to
            // RuntimeDispatcher.OnReturn.
            ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, ctx->GetS32(29) + 240);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
