/*
 * Sets up or undoes a block of fixed-address state in PS2 memory, working on a CpuContext register
 * file and a byte pointer that stands for RAM. sub_00341850 saves the registers it reuses on the
 * MIPS stack, then branches on r5 and r4. Nothing happens unless r5 equals 0xFFFF. A nonzero r4
 * clears tables, fills float records and hands their addresses to other routines. A zero r4 visits
 * the same addresses, mostly in reverse order, and passes them to other routines, usually with r5
 * set to 2. Arguments travel in r4 through r10, results come back in r2, and r31 is loaded before
 * every call, so the order of register writes around each call matters.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Each function corresponds to one MIPS function
/// from the original executable.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads its inputs from r4 and r5. On the normal path it restores r16-r23, r30, r31, f20-f22
    /// and the stack pointer before returning. Scratch registers such as r1-r15 and the other FPU
    /// registers can come back changed.
    /// </summary>
    public static void sub_00341850(CpuContext* ctx, byte* ram)
    {
        // 3414096 is 0x341850, the number in the method's name. When the dispatcher reports true
        // for this entry, the method returns before the stack frame is built, so no register is
        // saved or restored here.
        if (RuntimeDispatcher.CheckEntry(3414096u, ctx, ram))
        {
            // Leaving here also skips the epilogue, which matches the fact that sp was never
            // lowered.
            return;
        }

        // Reserves a 208-byte frame. The 128-bit saves sit at offsets 32-160, r31 at 16 and
        // f20-f22 at 176-192. sp+0..11 is used later as scratch for a three-float copy.
        Addiu(ctx, 29, 29, -208);
        // r0 always reads as zero, so this sets r2 to 0xFFFF (65535), the value r5 must match.
        ctx->SetU64(2, ctx->GetU64(0) | 65535ul);
        // Stores all 128 bits of each callee-saved register so the epilogue can put back exactly
        // what the caller had. The body uses r16-r23 and r30 as long-lived bases across its calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // f20-f22 are saved because the body loads constants into them and reuses those constants
        // in many stores spread across several calls.
        StoreWord(ctx, ram, 29, 192u, ctx->GetFpuBits(22));
        StoreWord(ctx, ram, 29, 184u, ctx->GetFpuBits(21));
        // The comparison reads only r2 and r5, so the store placed after it cannot change the
        // result. If r5 is anything other than 65535, both branches are skipped and the method
        // only saves and restores registers.
        bool modeMatches = ctx->GetU64(5) == ctx->GetU64(2);
        StoreWord(ctx, ram, 29, 176u, ctx->GetFpuBits(20));

        if (modeMatches)
        {
            // r4 chooses the branch: a nonzero value enters the setup branch just below, and zero
            // enters the else branch, which touches the same tables and addresses.
            bool isTeardown = ctx->GetU64(4) == ctx->GetU64(0);
            // Values such as 5308416 (0x510000), 5373952, 5111808, 6029312 and 3407872 are
            // multiples of 65536 that form the upper half of an address. Addiu then adds a signed
            // offset: for example, 5308416 + 6328 = 5314744.
            ctx->SetS32(2, 5308416);
            if (!isTeardown)
            {
                // r18, r20, r21, r23 and r30 get the same base, and r22 gets a second one. These
                // are callee-saved, so they still hold the bases after the calls below. They are
                // later used as r18+14608, r20+14688, r21+14696, r23+18968, r30+19232 and
                // r22-28720.
                ctx->SetS32(18, 5308416);
                Addiu(ctx, 2, 2, 6328);
                ctx->SetS32(20, 5308416);
                // r2 is 5314744 here. Its words at +12 and +16 are cleared, and r3 starts at +30
                // for the halfword loop.
                ClearWord(ctx, ram, 2, 12u);
                Addiu(ctx, 3, 2, 30);
                ClearWord(ctx, ram, 2, 16u);
                ctx->SetS32(21, 5308416);
                ctx->SetS32(23, 5308416);
                ctx->SetS32(30, 5308416);
                ctx->SetS32(22, 6029312);
                // From here r2 serves as the counter, which is why the record address is kept in
                // r3.
                ctx->SetS32(2, 5);
                bool moreHalves;
                // Writes six zero halfwords, from 5314774 down to 5314764 (offsets 30 to 20). The
                // counter runs 5, 4, 3, 2, 1, 0, and the signed test ends the loop once it goes
                // negative. Together with the two words cleared above, offsets 12 through 31 of
                // the record end up zero.
                do
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                    Addiu(ctx, 2, 2, -1);
                    moreHalves = ctx->GetS64(2) >= 0L;
                    Addiu(ctx, 3, 3, -2);
                } while (moreHalves);

                ctx->SetS32(2, 5308416);
                // The block at 5314776 is passed in r4 to sub_003E3F00. r16 keeps that address
                // across the call for the store at +32 below. The else branch stores the same
                // value at the same +32 and passes this block to sub_003E3F68.
                Addiu(ctx, 16, 2, 6360);
                // r31 is set to the address where execution resumes, as a MIPS jump-and-link would
                // do; this happens before every call in this method. The caller's own r31 was
                // saved in the frame and is reloaded before OnReturn.
                ctx->SetU64(31, 3414256ul);
                Move(ctx, 4, 16);
                sub_003E3F00(ctx, ram);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(2, 5308416);
                Addiu(ctx, 3, 5, -18216);
                Addiu(ctx, 2, 2, 6800);
                // Stores 5111808 - 18216 = 5093592 into word +32 of the 5314776 block.
                StoreWord(ctx, ram, 16, 32u, ctx->GetU32(3));
                // r4 = -1 is the stop value. r3 counts down from 59, and the loop ends after the
                // decrement that makes it -1, so it runs 60 times.
                ctx->SetS32(4, -1);
                ClearWord(ctx, ram, 16, 360u);
                Addiu(ctx, 2, 2, 12);
                ClearWord(ctx, ram, 16, 348u);
                ctx->SetS32(3, 59);
                ClearWord(ctx, ram, 16, 356u);
                bool moreSlots;
                // Clears a table of 60 records of 32 bytes starting at 5315216; r2 points 12 bytes
                // into each record. Offsets -12, -8, -4, 0, 4, 8 and 16 from r2 are record words
                // 0, 4, 8, 12, 16, 20 and 28, and word 24 is left as it is. The table ends at
                // 5315216 + 60*32 = 5317136, the same range the else branch walks, where a nonzero
                // word 12 triggers a call.
                do
                {
                    ClearWord(ctx, ram, 2, 0u);
                    Addiu(ctx, 3, 3, -1);
                    ClearWord(ctx, ram, 2, 4u);
                    ClearWord(ctx, ram, 2, 8u);
                    // 4294967284 wraps to -12 when added to the 32-bit base, so this clears the
                    // word 12 bytes below r2.
                    ClearWord(ctx, ram, 2, 4294967284u);
                    ClearWord(ctx, ram, 2, 4294967292u);
                    ClearWord(ctx, ram, 2, 16u);
                    ClearWord(ctx, ram, 2, 4294967288u);
                    moreSlots = ctx->GetU64(3) != ctx->GetU64(4);
                    Addiu(ctx, 2, 2, 32);
                } while (moreSlots);

                ctx->SetS32(2, 349);
                ctx->SetS32(3, -1);
                Addiu(ctx, 2, 2, -1);
                bool moreCount;
                do
                {
                    moreCount = ctx->GetU64(2) != ctx->GetU64(3);
                    Addiu(ctx, 2, 2, -1);
                } while (moreCount);

                // r3 = 5319936. Its words at +3072 and +3076 are cleared on either side of the
                // first calls.
                ctx->SetS32(3, 5308416);
                LoadFloatConst(ctx, 0, 1031798784, 0ul);
                Addiu(ctx, 3, 3, 11520);
                LoadFloatConst(ctx, 1, 1057488896, 0ul);
                ClearWord(ctx, ram, 3, 3072u);
                // The record at 5323024 gets word 0 cleared and three float constants at +4, +8
                // and +12. r17 becomes 1 and is stored as a flag in several places below.
                Addiu(ctx, 2, 18, 14608);
                LoadFloatConst(ctx, 20, 1065353216, 0ul);
                Addiu(ctx, 5, 20, 14688);
                ClearWord(ctx, ram, 18, 14608u);
                Addiu(ctx, 6, 21, 14696);
                StoreWord(ctx, ram, 2, 4u, ctx->GetFpuBits(0));
                ctx->SetS32(17, 1);
                StoreWord(ctx, ram, 2, 8u, ctx->GetFpuBits(1));
                ctx->SetS32(7, 5308416);
                StoreWord(ctx, ram, 2, 12u, ctx->GetFpuBits(20));
                ctx->SetS32(8, 5308416);
                ClearWord(ctx, ram, 20, 14688u);
                ctx->SetS32(2, 5308416);
                ClearWord(ctx, ram, 5, 4u);
                ctx->SetS32(11, 5308416);
                ClearWord(ctx, ram, 21, 14696u);
                Addiu(ctx, 16, 8, 15408);
                ClearWord(ctx, ram, 6, 4u);
                Addiu(ctx, 19, 11, 18816);
                // 4294944520 is 2^32 - 22776, so with base 5308416 the word written is at 5285640,
                // below the base, because the 32-bit address sum wraps.
                StoreWord(ctx, ram, 2, 4294944520u, ctx->GetU32(17));
                Addiu(ctx, 4, 7, 14712);
                ClearWord(ctx, ram, 3, 3076u);
                ctx->SetU64(31, 3414512ul);
                // r18 is loaded with 6029312 before sub_00311800 (r4 = 5323128) and gets its
                // -28680 after the call, giving 6000632. Because r18 is callee-saved, the upper
                // half survives the call.
                ctx->SetS32(18, 6029312);
                sub_00311800(ctx, ram);
                Addiu(ctx, 18, 18, -28680);
                ctx->SetS32(12, 5308416);
                ctx->SetU64(31, 3414528ul);
                Addiu(ctx, 4, 12, 14912);
                // sub_00307C28 receives 5323328 and sub_0011D0E0 receives 5323776. The else branch
                // writes fields in the blocks at 5323328 (+444) and 5323128 (+192).
                sub_00307C28(ctx, ram);
                ctx->SetS32(4, 5308416);
                ctx->SetU64(31, 3414540ul);
                Addiu(ctx, 4, 4, 15360);
                sub_0011D0E0(ctx, ram);
                ctx->SetU64(31, 3414548ul);
                // r16 = 5323824 was set before sub_00311800 and kept through the three calls
                // because it is callee-saved. It is passed to sub_00412130 and then used as the
                // base for the field stores below.
                Move(ctx, 4, 16);
                sub_00412130(ctx, ram);
                ctx->SetS32(13, 5111808);
                ctx->SetS32(2, 5111808);
                Addiu(ctx, 4, 13, -18320);
                ctx->SetS32(3, 24);
                Addiu(ctx, 2, 2, -28640);
                // After sub_00412130 returns, fields +3380, +56, +60 and +68 are set and +3384
                // through +3404 are cleared. The else branch writes the same value back to +3380
                // and clears +68 before calling sub_004121D8 with r5 = 2.
                StoreWord(ctx, ram, 16, 3380u, ctx->GetU32(4));
                Move(ctx, 4, 19);
                StoreWord(ctx, ram, 16, 60u, ctx->GetU32(3));
                StoreWord(ctx, ram, 16, 56u, ctx->GetU32(2));
                ClearWord(ctx, ram, 16, 3384u);
                ClearWord(ctx, ram, 16, 3388u);
                ClearWord(ctx, ram, 16, 3392u);
                ClearWord(ctx, ram, 16, 3396u);
                ClearWord(ctx, ram, 16, 3400u);
                ClearWord(ctx, ram, 16, 3404u);
                ctx->SetU64(31, 3414616ul);
                StoreWord(ctx, ram, 16, 68u, ctx->GetU32(17));
                // r4 still holds r19 = 5327232 from the Move above. The else branch passes the
                // same address to sub_003D9B90 with r5 = 0.
                sub_003D9B50(ctx, ram);
                ctx->SetS32(2, 5111808);
                ctx->SetS32(11, 5111808);
                // r12 = 5095824 is stored at +44 of the two 48-byte records filled below, and the
                // else branch writes it there again.
                Addiu(ctx, 12, 2, -15984);
                LoadFloatConst(ctx, 1, 1066270720, 14564ul);
                Addiu(ctx, 11, 11, -23320);
                ctx->SetS32(3, 5308416);
                // r19 = 5327232 gets 5088488 at +40. The two records start 48 and 96 bytes past
                // it, at 5327280 and 5327328. Each record gets word 0 = 1, floats in +4 to +36,
                // and +20 and +40 cleared.
                StoreWord(ctx, ram, 19, 40u, ctx->GetU32(11));
                Addiu(ctx, 2, 3, 18864);
                StoreWord(ctx, ram, 2, 36u, ctx->GetFpuBits(1));
                ctx->SetS32(11, 5308416);
                LoadFloatConst(ctx, 0, 1050607616, 32870ul);
                ctx->SetS32(4, 5308416);
                StoreWord(ctx, ram, 11, 18912u, ctx->GetU32(17));
                Addiu(ctx, 3, 4, 18912);
                StoreWord(ctx, ram, 3, 36u, ctx->GetFpuBits(0));
                ctx->SetS32(13, 5308416);
                LoadFloatConst(ctx, 7, -1086324736, 0ul);
                ctx->SetS32(4, 6029312);
                LoadFloatConst(ctx, 6, 1041825792, 39322ul);
                ctx->SetS32(5, 3407872);
                LoadFloatConst(ctx, 5, 1063649280, 26214ul);
                ctx->SetS32(6, 3407872);
                StoreWord(ctx, ram, 13, 18864u, ctx->GetU32(17));
                ctx->SetS32(7, 3407872);
                LoadFloatConst(ctx, 9, 1028390912, 52429ul);
                ctx->SetS32(9, 5046272);
                LoadFloatConst(ctx, 10, 1076035584, 13107ul);
                Addiu(ctx, 5, 5, 12528);
                LoadFloatConst(ctx, 8, 1097859072, 0ul);
                Addiu(ctx, 6, 6, 12568);
                LoadFloatConst(ctx, 2, 1069547520, 0ul);
                Addiu(ctx, 7, 7, 12608);
                LoadFloatConst(ctx, 4, -1076232192, 57672ul);
                Addiu(ctx, 9, 9, 26944);
                LoadFloatConst(ctx, 3, 1078788096, 28836ul);
                // Arguments for the first sub_003DF330 call: r4 = 6000672, r5/r6/r7 = three
                // addresses 40 bytes apart above 3407872, r8 = 0, r9 above 5046272, and r10 =
                // 6000632.
                Move(ctx, 10, 18);
                StoreWord(ctx, ram, 2, 4u, ctx->GetFpuBits(6));
                Addiu(ctx, 4, 4, -28640);
                StoreWord(ctx, ram, 2, 8u, ctx->GetFpuBits(7));
                Move(ctx, 8, 0);
                StoreWord(ctx, ram, 2, 32u, ctx->GetFpuBits(5));
                StoreWord(ctx, ram, 3, 44u, ctx->GetU32(12));
                StoreWord(ctx, ram, 3, 4u, ctx->GetFpuBits(2));
                StoreWord(ctx, ram, 3, 8u, ctx->GetFpuBits(4));
                StoreWord(ctx, ram, 3, 12u, ctx->GetFpuBits(9));
                StoreWord(ctx, ram, 3, 24u, ctx->GetFpuBits(10));
                StoreWord(ctx, ram, 3, 28u, ctx->GetFpuBits(8));
                StoreWord(ctx, ram, 3, 32u, ctx->GetFpuBits(3));
                StoreWord(ctx, ram, 3, 16u, ctx->GetFpuBits(20));
                StoreWord(ctx, ram, 2, 44u, ctx->GetU32(12));
                StoreWord(ctx, ram, 2, 12u, ctx->GetFpuBits(9));
                StoreWord(ctx, ram, 2, 24u, ctx->GetFpuBits(10));
                StoreWord(ctx, ram, 2, 28u, ctx->GetFpuBits(8));
                StoreWord(ctx, ram, 2, 16u, ctx->GetFpuBits(20));
                ClearWord(ctx, ram, 2, 20u);
                ClearWord(ctx, ram, 2, 40u);
                ClearWord(ctx, ram, 3, 20u);
                ctx->SetU64(31, 3414928ul);
                ClearWord(ctx, ram, 3, 40u);
                sub_003DF330(ctx, ram);
                // For the second call, r4 takes 6000632, the r10 of the first call, and r10
                // becomes 6029312 - 32600 = 5996712.
                Move(ctx, 4, 18);
                ctx->SetS32(3, 5308416);
                ctx->SetS32(5, 3407872);
                ctx->SetS32(6, 3407872);
                ctx->SetS32(7, 3407872);
                ctx->SetS32(9, 5046272);
                ctx->SetS32(18, 6029312);
                // The first result, still in r2, goes to 5327376, just past the second 48-byte
                // record. It has to be stored before the next call, which overwrites r2.
                StoreWord(ctx, ram, 3, 18960u, ctx->GetU32(2));
                Addiu(ctx, 5, 5, 12240);
                Addiu(ctx, 6, 6, 12280);
                Addiu(ctx, 7, 7, 12320);
                Addiu(ctx, 9, 9, 26928);
                Move(ctx, 8, 0);
                ctx->SetU64(31, 3414988ul);
                Addiu(ctx, 10, 18, -32600);
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5308416);
                LoadFloatConst(ctx, 1, 1061945344, 52429ul);
                Addiu(ctx, 12, 3, 18984);
                LoadFloatConst(ctx, 2, 1072037888, 26214ul);
                LoadFloatConst(ctx, 0, 1059454976, 26214ul);
                ctx->SetS32(3, 5308416);
                // r23 still holds 5308416 from the top of the branch, so r4 = 5327384 and the
                // three floats land at its +0, +4 and +8.
                Addiu(ctx, 4, 23, 18968);
                // The second result goes to 5308416 + 18964, next to the first. The third goes to
                // +19276.
                StoreWord(ctx, ram, 3, 18964u, ctx->GetU32(2));
                StoreWord(ctx, ram, 23, 18968u, ctx->GetFpuBits(1));
                ctx->SetS32(6, -1);
                StoreWord(ctx, ram, 4, 8u, ctx->GetFpuBits(0));
                ctx->SetS32(5, 3);
                StoreWord(ctx, ram, 4, 4u, ctx->GetFpuBits(2));
                Addiu(ctx, 5, 5, -1);
                while (ctx->GetU64(5) != ctx->GetU64(6))
                {
                    Addiu(ctx, 5, 5, -1);
                }

                // r12 = 5327400. The loop runs four times (r3 goes from 3 to -1). It clears +124
                // and +140, then +156 and +172, and so on up to +236 of r12. +240 and +244 are
                // cleared separately below. The same layout is cleared later at 5394904.
                Addiu(ctx, 2, 12, 112);
                ctx->SetS32(3, 3);
                ctx->SetS32(4, -1);
                bool moreEntries;
                do
                {
                    ClearWord(ctx, ram, 2, 12u);
                    Addiu(ctx, 3, 3, -1);
                    ClearWord(ctx, ram, 2, 28u);
                    moreEntries = ctx->GetU64(3) != ctx->GetU64(4);
                    Addiu(ctx, 2, 2, 32);
                } while (moreEntries);

                // Three records 16 bytes apart, at 5327648, 5327664 and 5327680, each get floats
                // at +0, +4 and +8, taken from f1, f20, f2, f22 and f0.
                LoadFloatConst(ctx, 0, 1343553536, 761ul);
                ctx->SetS32(5, 5308416);
                Addiu(ctx, 11, 5, 19264);
                LoadFloatConst(ctx, 1, 1039466496, 49807ul);
                StoreWord(ctx, ram, 11, 8u, ctx->GetFpuBits(0));
                Addiu(ctx, 2, 30, 19232);
                LoadFloatConst(ctx, 20, 1065353216, 0ul);
                ctx->SetS32(4, 5308416);
                ClearWord(ctx, ram, 12, 244u);
                ctx->SetS32(18, 5308416);
                StoreWord(ctx, ram, 30, 19232u, ctx->GetFpuBits(1));
                Addiu(ctx, 3, 4, 19248);
                // f22 and, a little further down, f21 keep these constants for the rest of the
                // branch and appear in many +4 and +8 fields below.
                LoadFloatConst(ctx, 22, 1048576000, 0ul);
                ctx->SetS32(13, 5308416);
                StoreWord(ctx, ram, 2, 4u, ctx->GetFpuBits(1));
                ctx->SetS32(5, 3407872);
                StoreWord(ctx, ram, 2, 8u, ctx->GetFpuBits(20));
                ctx->SetS32(6, 3407872);
                LoadFloatConst(ctx, 2, 1058603008, 39322ul);
                ctx->SetS32(2, 5308416);
                StoreWord(ctx, ram, 18, 19248u, ctx->GetFpuBits(22));
                ctx->SetS32(7, 3407872);
                StoreWord(ctx, ram, 3, 4u, ctx->GetFpuBits(2));
                ctx->SetS32(9, 5046272);
                StoreWord(ctx, ram, 3, 8u, ctx->GetFpuBits(22));
                ctx->SetS32(4, 6029312);
                StoreWord(ctx, ram, 2, 19264u, ctx->GetFpuBits(0));
                Addiu(ctx, 16, 13, 19376);
                ClearWord(ctx, ram, 12, 240u);
                Addiu(ctx, 5, 5, 13976);
                Addiu(ctx, 6, 6, 14016);
                Addiu(ctx, 7, 7, 14056);
                Addiu(ctx, 9, 9, 27120);
                Move(ctx, 8, 0);
                // r10 = 6000592 comes from r22, which was set at the top of the branch and
                // preserved through the calls. The fifth call uses the same r10, and the tenth
                // call passes this value as r4.
                Addiu(ctx, 10, 22, -28720);
                StoreWord(ctx, ram, 11, 4u, ctx->GetFpuBits(0));
                LoadFloatConst(ctx, 21, 1056964608, 0ul);
                ctx->SetU64(31, 3415328ul);
                Addiu(ctx, 4, 4, -28600);
                sub_003DF330(ctx, ram);
                // r17 now becomes -1. It is stored at r16+232 once sub_0034E090 returns.
                ctx->SetS32(17, -1);
                ctx->SetS32(3, 5308416);
                LoadFloatConst(ctx, 0, 1073741824, 0ul);
                StoreWord(ctx, ram, 3, 19280u, ctx->GetFpuBits(21));
                ctx->SetS32(5, 5308416);
                // Builds six 16-byte rows from 5327696 through 5327791 (96 bytes). Row 0 has f21
                // in word 0. Rows 1 and 2 have f1 or f21 in word 1 and f0 in word 2. Row 3 has f1
                // in word 0. Row 4 has f0 in word 2, and row 5 is all zero. The else branch takes
                // the same 96-byte range.
                Addiu(ctx, 3, 3, 19280);
                LoadFloatConst(ctx, 1, -1090519040, 0ul);
                ClearWord(ctx, ram, 3, 4u);
                Addiu(ctx, 4, 16, 4);
                ClearWord(ctx, ram, 3, 8u);
                ctx->SetS32(18, 5308416);
                ClearWord(ctx, ram, 3, 12u);
                Addiu(ctx, 3, 3, 16);
                StoreWord(ctx, ram, 3, 4u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 3, 8u, ctx->GetFpuBits(0));
                ClearWord(ctx, ram, 3, 0u);
                ClearWord(ctx, ram, 3, 12u);
                // The third sub_003DF330 result, still in r2, is stored at 5308416 + 19276 while
                // the rows are being written.
                StoreWord(ctx, ram, 5, 19276u, ctx->GetU32(2));
                Addiu(ctx, 3, 3, 16);
                StoreWord(ctx, ram, 3, 8u, ctx->GetFpuBits(0));
                ctx->SetS32(5, 5308416);
                ClearWord(ctx, ram, 3, 0u);
                StoreWord(ctx, ram, 3, 4u, ctx->GetFpuBits(21));
                ClearWord(ctx, ram, 3, 12u);
                Addiu(ctx, 3, 3, 16);
                StoreWord(ctx, ram, 3, 0u, ctx->GetFpuBits(1));
                ClearWord(ctx, ram, 3, 4u);
                ClearWord(ctx, ram, 3, 8u);
                ClearWord(ctx, ram, 3, 12u);
                Addiu(ctx, 3, 3, 16);
                StoreWord(ctx, ram, 3, 8u, ctx->GetFpuBits(0));
                ClearWord(ctx, ram, 3, 0u);
                ClearWord(ctx, ram, 3, 4u);
                ClearWord(ctx, ram, 3, 12u);
                Addiu(ctx, 3, 3, 16);
                ClearWord(ctx, ram, 3, 12u);
                ClearWord(ctx, ram, 3, 0u);
                ClearWord(ctx, ram, 3, 4u);
                ClearWord(ctx, ram, 3, 8u);
                ctx->SetU64(31, 3415500ul);
                // r16 = 5327792 lies right after the rows. Its word 0 is cleared and sub_0034D5B8
                // gets r16+4. The else branch calls sub_0034D618 with the same r16+4 and r5 = 2.
                ClearWord(ctx, ram, 5, 19376u);
                sub_0034D5B8(ctx, ram);
                ctx->SetS32(3, 1);
                Addiu(ctx, 4, 16, 200);
                // Sets +64, +112 and +116 to 1 and clears the listed words and ranges up to +196.
                // Words not listed, such as +168, keep their contents. All of this happens before
                // sub_0034E090, which receives r16+200.
                StoreWord(ctx, ram, 16, 116u, ctx->GetU32(3));
                StoreWord(ctx, ram, 16, 64u, ctx->GetU32(3));
                StoreWord(ctx, ram, 16, 112u, ctx->GetU32(3));
                ClearWord(ctx, ram, 16, 52u);
                ClearWord(ctx, ram, 16, 56u);
                ClearWord(ctx, ram, 16, 60u);
                ClearWord(ctx, ram, 16, 72u);
                ClearWord(ctx, ram, 16, 80u);
                ClearWord(ctx, ram, 16, 84u);
                ClearWord(ctx, ram, 16, 100u);
                ClearWord(ctx, ram, 16, 104u);
                ClearWord(ctx, ram, 16, 108u);
                // Clears 11 words, +124 through +164.
                for (uint offset = 124u; offset <= 164u; offset += 4u)
                {
                    ClearWord(ctx, ram, 16, offset);
                }
                // Clears 6 words, +172 through +192.
                for (uint offset = 172u; offset <= 192u; offset += 4u)
                {
                    ClearWord(ctx, ram, 16, offset);
                }
                ctx->SetU64(31, 3415632ul);
                ClearWord(ctx, ram, 16, 196u);
                sub_0034E090(ctx, ram);
                // r17 still holds -1 after the call because it is callee-saved.
                StoreWord(ctx, ram, 16, 232u, ctx->GetU32(17));
                ctx->SetS32(6, 5308416);
                // Clears the two word pairs at 5328032 and 5328040 and the five words at
                // r16+212..+228. It then passes 5328048 to sub_0017C920; the else branch calls
                // sub_00193000 on 5328048 with r5 = 2.
                ClearWord(ctx, ram, 6, 19616u);
                Addiu(ctx, 3, 6, 19616);
                ClearWord(ctx, ram, 3, 4u);
                ctx->SetS32(7, 5308416);
                ClearWord(ctx, ram, 7, 19624u);
                Addiu(ctx, 2, 7, 19624);
                ClearWord(ctx, ram, 2, 4u);
                ctx->SetS32(8, 5308416);
                Addiu(ctx, 4, 8, 19632);
                ClearWord(ctx, ram, 16, 212u);
                ClearWord(ctx, ram, 16, 216u);
                ClearWord(ctx, ram, 16, 220u);
                ClearWord(ctx, ram, 16, 224u);
                ctx->SetU64(31, 3415700ul);
                ClearWord(ctx, ram, 16, 228u);
                sub_0017C920(ctx, ram);
                ctx->SetS32(11, 5308416);
                ctx->SetU64(31, 3415712ul);
                Addiu(ctx, 4, 11, 19760);
                // 5328176 goes to sub_00328EC0. The else branch reads the word at its +1144 and
                // passes +1144 to sub_003DE4A8.
                sub_00328EC0(ctx, ram);
                // Fills 17 records of 16 bytes, 5329408 through 5329664 (base offsets 20992 to
                // 21248). Each record gets floats in words 0, 4 and 8, and word 12 is mostly f20.
                // Registers r2-r18 each hold one record address at different times and the stores
                // are interleaved, so check which record a register named at that moment before
                // moving a store.
                ctx->SetS32(12, 5308416);
                ctx->SetS32(4, 5308416);
                Addiu(ctx, 2, 12, 21008);
                Addiu(ctx, 10, 4, 21072);
                LoadFloatConst(ctx, 0, 1051197440, 62915ul);
                ctx->SetS32(12, 5308416);
                Addiu(ctx, 4, 12, 20992);
                ctx->SetS32(13, 5308416);
                ctx->SetS32(3, 5308416);
                LoadFloatConst(ctx, 2, 1043333120, 0ul);
                StoreWord(ctx, ram, 2, 12u, ctx->GetFpuBits(0));
                Addiu(ctx, 5, 13, 21024);
                Addiu(ctx, 9, 3, 21056);
                ctx->SetS32(6, 5308416);
                ctx->SetS32(12, 5308416);
                Addiu(ctx, 3, 6, 21088);
                StoreWord(ctx, ram, 12, 21024u, ctx->GetFpuBits(2));
                ctx->SetS32(13, 5308416);
                StoreWord(ctx, ram, 4, 4u, ctx->GetFpuBits(20));
                Addiu(ctx, 6, 13, 21000);
                ClearWord(ctx, ram, 6, 4u);
                Addiu(ctx, 8, 18, 21040);
                LoadFloatConst(ctx, 4, 1015021568, 0ul);
                ctx->SetS32(11, 5308416);
                Addiu(ctx, 7, 11, 21104);
                LoadFloatConst(ctx, 7, 1051262976, 64487ul);
                ctx->SetS32(18, 5308416);
                ctx->SetS32(6, 5308416);
                StoreWord(ctx, ram, 6, 21008u, ctx->GetFpuBits(4));
                Addiu(ctx, 16, 18, 21120);
                LoadFloatConst(ctx, 5, 1041235968, 0ul);
                ctx->SetS32(11, 5308416);
                LoadFloatConst(ctx, 6, 1053294592, 0ul);
                Addiu(ctx, 17, 11, 21136);
                StoreWord(ctx, ram, 2, 4u, ctx->GetFpuBits(4));
                ctx->SetS32(13, 5308416);
                StoreWord(ctx, ram, 2, 8u, ctx->GetFpuBits(7));
                ctx->SetS32(18, 5308416);
                StoreWord(ctx, ram, 5, 4u, ctx->GetFpuBits(5));
                Addiu(ctx, 11, 13, 21152);
                StoreWord(ctx, ram, 5, 8u, ctx->GetFpuBits(6));
                Addiu(ctx, 15, 18, 21168);
                StoreWord(ctx, ram, 5, 12u, ctx->GetFpuBits(20));
                ctx->SetS32(4, 5308416);
                ctx->SetS32(12, 5308416);
                StoreWord(ctx, ram, 8, 4u, ctx->GetFpuBits(20));
                LoadFloatConst(ctx, 1, 1062993920, 10486ul);
                Addiu(ctx, 14, 4, 21184);
                Addiu(ctx, 13, 12, 21200);
                ctx->SetS32(18, 5308416);
                ctx->SetS32(2, 5308416);
                StoreWord(ctx, ram, 9, 12u, ctx->GetFpuBits(20));
                Addiu(ctx, 6, 18, 21216);
                Addiu(ctx, 12, 2, 21232);
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 5308416);
                StoreWord(ctx, ram, 5, 21072u, ctx->GetFpuBits(1));
                Addiu(ctx, 2, 4, 21248);
                LoadFloatConst(ctx, 9, 1034420224, 42782ul);
                ctx->SetS32(18, 5308416);
                LoadFloatConst(ctx, 8, 1054736384, 57051ul);
                Addiu(ctx, 4, 18, 21280);
                StoreWord(ctx, ram, 10, 12u, ctx->GetFpuBits(20));
                ctx->SetS32(18, 5308416);
                StoreWord(ctx, ram, 3, 4u, ctx->GetFpuBits(9));
                ctx->SetS32(5, 5308416);
                StoreWord(ctx, ram, 3, 8u, ctx->GetFpuBits(8));
                StoreWord(ctx, ram, 3, 12u, ctx->GetFpuBits(20));
                StoreWord(ctx, ram, 18, 21104u, ctx->GetFpuBits(1));
                ctx->SetS32(3, 5308416);
                LoadFloatConst(ctx, 3, 1042481152, 55050ul);
                ctx->SetS32(18, 5308416);
                StoreWord(ctx, ram, 7, 12u, ctx->GetFpuBits(20));
                StoreWord(ctx, ram, 3, 21120u, ctx->GetFpuBits(3));
                ClearWord(ctx, ram, 5, 20992u);
                ctx->SetS32(3, 5308416);
                StoreWord(ctx, ram, 18, 21000u, ctx->GetFpuBits(20));
                ctx->SetS32(5, 5308416);
                ctx->SetS32(18, 5308416);
                StoreWord(ctx, ram, 3, 21040u, ctx->GetFpuBits(20));
                ClearWord(ctx, ram, 5, 21056u);
                ctx->SetS32(3, 5308416);
                ClearWord(ctx, ram, 18, 21088u);
                ctx->SetS32(5, 5308416);
                StoreWord(ctx, ram, 8, 12u, ctx->GetFpuBits(20));
                ctx->SetS32(18, 5308416);
                StoreWord(ctx, ram, 8, 8u, ctx->GetFpuBits(20));
                ClearWord(ctx, ram, 9, 4u);
                ctx->SetS32(8, 5308416);
                ClearWord(ctx, ram, 9, 8u);
                StoreWord(ctx, ram, 10, 4u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 10, 8u, ctx->GetFpuBits(3));
                StoreWord(ctx, ram, 7, 4u, ctx->GetFpuBits(3));
                StoreWord(ctx, ram, 7, 8u, ctx->GetFpuBits(3));
                LoadFloatConst(ctx, 2, 1065156608, 62390ul);
                ctx->SetS32(7, 5308416);
                LoadFloatConst(ctx, 0, 1048707072, 36700ul);
                StoreWord(ctx, ram, 16, 4u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 3, 21216u, ctx->GetFpuBits(2));
                StoreWord(ctx, ram, 5, 21232u, ctx->GetFpuBits(0));
                ctx->SetS32(3, 5308416);
                StoreWord(ctx, ram, 16, 12u, ctx->GetFpuBits(20));
                StoreWord(ctx, ram, 7, 21136u, ctx->GetFpuBits(3));
                StoreWord(ctx, ram, 17, 12u, ctx->GetFpuBits(20));
                StoreWord(ctx, ram, 8, 21152u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 11, 4u, ctx->GetFpuBits(3));
                StoreWord(ctx, ram, 11, 8u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 11, 12u, ctx->GetFpuBits(20));
                LoadFloatConst(ctx, 4, 1061158912, 0ul);
                ctx->SetS32(11, 5308416);
                StoreWord(ctx, ram, 15, 8u, ctx->GetFpuBits(21));
                StoreWord(ctx, ram, 15, 12u, ctx->GetFpuBits(20));
                StoreWord(ctx, ram, 11, 21184u, ctx->GetFpuBits(4));
                StoreWord(ctx, ram, 14, 8u, ctx->GetFpuBits(4));
                StoreWord(ctx, ram, 14, 12u, ctx->GetFpuBits(20));
                LoadFloatConst(ctx, 6, 1061486592, 58196ul);
                LoadFloatConst(ctx, 7, 1048838144, 39846ul);
                StoreWord(ctx, ram, 13, 8u, ctx->GetFpuBits(22));
                StoreWord(ctx, ram, 13, 12u, ctx->GetFpuBits(20));
                LoadFloatConst(ctx, 8, 1058734080, 42467ul);
                LoadFloatConst(ctx, 9, 1065222144, 63963ul);
                StoreWord(ctx, ram, 6, 4u, ctx->GetFpuBits(6));
                StoreWord(ctx, ram, 6, 8u, ctx->GetFpuBits(7));
                StoreWord(ctx, ram, 6, 12u, ctx->GetFpuBits(20));
                StoreWord(ctx, ram, 12, 4u, ctx->GetFpuBits(8));
                StoreWord(ctx, ram, 12, 8u, ctx->GetFpuBits(9));
                StoreWord(ctx, ram, 12, 12u, ctx->GetFpuBits(20));
                LoadFloatConst(ctx, 5, 1055588352, 34079ul);
                ctx->SetS32(12, 5308416);
                LoadFloatConst(ctx, 10, 1059586048, 62915ul);
                StoreWord(ctx, ram, 12, 21248u, ctx->GetFpuBits(5));
                StoreWord(ctx, ram, 2, 4u, ctx->GetFpuBits(10));
                StoreWord(ctx, ram, 2, 8u, ctx->GetFpuBits(5));
                StoreWord(ctx, ram, 3, 21200u, ctx->GetFpuBits(22));
                StoreWord(ctx, ram, 18, 21168u, ctx->GetFpuBits(21));
                StoreWord(ctx, ram, 16, 8u, ctx->GetFpuBits(3));
                StoreWord(ctx, ram, 17, 4u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 17, 8u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 15, 4u, ctx->GetFpuBits(21));
                StoreWord(ctx, ram, 14, 4u, ctx->GetFpuBits(4));
                StoreWord(ctx, ram, 13, 4u, ctx->GetFpuBits(22));
                ctx->SetU64(31, 3416416ul);
                StoreWord(ctx, ram, 2, 12u, ctx->GetFpuBits(20));
                // r4 was last set to 5308416 + 21280 = 5329696. The else branch passes the same
                // address to sub_003DD8C0.
                sub_003DD5D8(ctx, ram);
                // Builds a table of 72 records of 16 bytes at 5329712: words 0, 4 and 8 are
                // cleared and word 12 is set to 1. r2 starts 4 bytes into each record, so
                // 4294967292, which wraps to -4, reaches word 0. The else branch visits these 72
                // records from last to first, passing record+4 each time.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, 1);
                Addiu(ctx, 2, 2, 21296);
                ctx->SetS32(4, -1);
                ctx->SetS32(3, 71);
                Addiu(ctx, 2, 2, 4);
                bool moreWideRecords;
                do
                {
                    ClearWord(ctx, ram, 2, 4u);
                    Addiu(ctx, 3, 3, -1);
                    ClearWord(ctx, ram, 2, 0u);
                    StoreWord(ctx, ram, 2, 8u, ctx->GetU32(5));
                    ClearWord(ctx, ram, 2, 4294967292u);
                    moreWideRecords = ctx->GetU64(3) != ctx->GetU64(4);
                    Addiu(ctx, 2, 2, 16);
                } while (moreWideRecords);

                // Builds a table of 40 records of 12 bytes at 5330864 (480 bytes): words 0 and 4
                // are cleared and word 8 is set to 1. The else branch walks it from the last
                // record down.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, 39);
                Addiu(ctx, 2, 2, 22448);
                ctx->SetS32(5, 1);
                ctx->SetS32(4, -1);
                bool moreRecords;
                do
                {
                    ClearWord(ctx, ram, 2, 4u);
                    Addiu(ctx, 3, 3, -1);
                    ClearWord(ctx, ram, 2, 0u);
                    StoreWord(ctx, ram, 2, 8u, ctx->GetU32(5));
                    moreRecords = ctx->GetU64(3) != ctx->GetU64(4);
                    Addiu(ctx, 2, 2, 12);
                } while (moreRecords);

                ctx->SetS32(2, 3968);
                ctx->SetS32(3, -1);
                Addiu(ctx, 2, 2, -1);
                bool moreTicks;
                do
                {
                    moreTicks = ctx->GetU64(2) != ctx->GetU64(3);
                    Addiu(ctx, 2, 2, -1);
                } while (moreTicks);

                // Fourth call: r4 = 6000752, r9 = 5083216, r10 = 5996312. r16 is loaded with
                // 6029312 before the call and becomes 5999784 after it. That value is the fifth
                // call's r4 and the r10 of the four calls after it.
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 3407872);
                ctx->SetS32(6, 3407872);
                ctx->SetS32(7, 3407872);
                ctx->SetS32(9, 5111808);
                ctx->SetS32(10, 5963776);
                Addiu(ctx, 4, 4, -28560);
                Addiu(ctx, 5, 5, 29896);
                Addiu(ctx, 6, 6, 29936);
                Addiu(ctx, 7, 7, 29968);
                Addiu(ctx, 9, 9, -28592);
                Addiu(ctx, 10, 10, 32536);
                Move(ctx, 8, 0);
                ctx->SetU64(31, 3416612ul);
                ctx->SetS32(16, 6029312);
                sub_003DF330(ctx, ram);
                Addiu(ctx, 16, 16, -29528);
                LoadFloatConst(ctx, 1, 1066139648, 52429ul);
                ctx->SetS32(3, 5373952);
                LoadFloatConst(ctx, 0, 1059454976, 26214ul);
                ctx->SetS32(5, 5373952);
                ctx->SetS32(7, 5373952);
                Addiu(ctx, 11, 5, 20920);
                // The fourth result goes to 5394848. The record at 5394856 gets f2, f2 and f0, and
                // the one at 5394872 gets f1, f0 and f0.
                StoreWord(ctx, ram, 7, 20920u, ctx->GetFpuBits(1));
                ctx->SetS32(4, 5373952);
                LoadFloatConst(ctx, 2, 1065353216, 0ul);
                Addiu(ctx, 10, 4, 20904);
                StoreWord(ctx, ram, 3, 20896u, ctx->GetU32(2));
                ctx->SetS32(5, 3407872);
                StoreWord(ctx, ram, 11, 8u, ctx->GetFpuBits(0));
                ctx->SetS32(6, 3407872);
                StoreWord(ctx, ram, 4, 20904u, ctx->GetFpuBits(2));
                ctx->SetS32(7, 3407872);
                StoreWord(ctx, ram, 10, 4u, ctx->GetFpuBits(2));
                ctx->SetS32(9, 5111808);
                StoreWord(ctx, ram, 10, 8u, ctx->GetFpuBits(0));
                Addiu(ctx, 5, 5, 27112);
                StoreWord(ctx, ram, 11, 4u, ctx->GetFpuBits(0));
                Addiu(ctx, 6, 6, 27152);
                Addiu(ctx, 7, 7, 27192);
                Addiu(ctx, 9, 9, -28760);
                Move(ctx, 4, 16);
                Move(ctx, 8, 0);
                ctx->SetU64(31, 3416748ul);
                Addiu(ctx, 10, 22, -28720);
                sub_003DF330(ctx, ram);

                // Calls six to nine follow one pattern. r4 rises by 40 each time (6029312 - 28520
                // up to -28400), r5-r7 move to a new address triple, r9 changes, r8 = 0 and r10 =
                // r16. Each block stores the previous call's r2, so results land at 5373952 +
                // 20932, 20936, 20940 and 20944, and the ninth result goes to 20948.
                ctx->SetS32(3, 5373952);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 3407872);
                ctx->SetS32(6, 3407872);
                ctx->SetS32(7, 3407872);
                ctx->SetS32(9, 5111808);
                Addiu(ctx, 4, 4, -28520);
                Addiu(ctx, 5, 5, 27496);
                Addiu(ctx, 6, 6, 27536);
                Addiu(ctx, 7, 7, 27576);
                Addiu(ctx, 9, 9, -28736);
                StoreWord(ctx, ram, 3, 20932u, ctx->GetU32(2));
                Move(ctx, 8, 0);
                ctx->SetU64(31, 3416808ul);
                Move(ctx, 10, 16);
                sub_003DF330(ctx, ram);

                ctx->SetS32(3, 5373952);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 3407872);
                ctx->SetS32(6, 3407872);
                ctx->SetS32(7, 3407872);
                ctx->SetS32(9, 5111808);
                Addiu(ctx, 4, 4, -28480);
                Addiu(ctx, 5, 5, 27864);
                Addiu(ctx, 6, 6, 27904);
                Addiu(ctx, 7, 7, 27944);
                Addiu(ctx, 9, 9, -28712);
                StoreWord(ctx, ram, 3, 20936u, ctx->GetU32(2));
                Move(ctx, 8, 0);
                ctx->SetU64(31, 3416868ul);
                Move(ctx, 10, 16);
                sub_003DF330(ctx, ram);

                ctx->SetS32(3, 5373952);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 3407872);
                ctx->SetS32(6, 3407872);
                ctx->SetS32(7, 3407872);
                ctx->SetS32(9, 5111808);
                Addiu(ctx, 4, 4, -28440);
                Addiu(ctx, 5, 5, 28232);
                Addiu(ctx, 6, 6, 28272);
                Addiu(ctx, 7, 7, 28312);
                Addiu(ctx, 9, 9, -28680);
                StoreWord(ctx, ram, 3, 20940u, ctx->GetU32(2));
                Move(ctx, 8, 0);
                ctx->SetU64(31, 3416928ul);
                Move(ctx, 10, 16);
                sub_003DF330(ctx, ram);

                ctx->SetS32(3, 5373952);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 3407872);
                ctx->SetS32(6, 3407872);
                ctx->SetS32(7, 3407872);
                ctx->SetS32(9, 5111808);
                // Here the result is stored first. The position within the block does not matter
                // as long as the store comes before the call, which overwrites r2.
                StoreWord(ctx, ram, 3, 20944u, ctx->GetU32(2));
                Addiu(ctx, 4, 4, -28400);
                Addiu(ctx, 5, 5, 28600);
                Addiu(ctx, 6, 6, 28640);
                Addiu(ctx, 7, 7, 28680);
                Addiu(ctx, 9, 9, -28656);
                Move(ctx, 10, 16);
                ctx->SetU64(31, 3416988ul);
                Move(ctx, 8, 0);
                sub_003DF330(ctx, ram);

                ctx->SetS32(3, 5373952);
                ctx->SetS32(4, -1);
                Addiu(ctx, 11, 3, 20952);
                ctx->SetS32(3, 5373952);
                StoreWord(ctx, ram, 3, 20948u, ctx->GetU32(2));
                ctx->SetS32(2, 3);
                Addiu(ctx, 2, 2, -1);
                while (ctx->GetU64(2) != ctx->GetU64(4))
                {
                    Addiu(ctx, 2, 2, -1);
                }

                // Uses the same clear pattern as at 5327400: four passes clear +124/+140 through
                // +220/+236 of 5394904. Its +240 and +244 are cleared below.
                Addiu(ctx, 2, 11, 112);
                ctx->SetS32(3, 3);
                ctx->SetS32(4, -1);
                bool moreSecondEntries;
                do
                {
                    ClearWord(ctx, ram, 2, 12u);
                    Addiu(ctx, 3, 3, -1);
                    ClearWord(ctx, ram, 2, 28u);
                    moreSecondEntries = ctx->GetU64(3) != ctx->GetU64(4);
                    Addiu(ctx, 2, 2, 32);
                } while (moreSecondEntries);

                ctx->SetS32(8, 6029312);
                ctx->SetS32(5, 3407872);
                Addiu(ctx, 10, 8, -32600);
                ctx->SetS32(6, 3407872);
                ctx->SetS32(7, 3407872);
                ctx->SetS32(9, 5046272);
                Addiu(ctx, 5, 5, 13312);
                Addiu(ctx, 6, 6, 13352);
                Addiu(ctx, 7, 7, 13392);
                Addiu(ctx, 9, 9, 27104);
                Move(ctx, 8, 0);
                // Tenth call: r4 = 6000592, the r10 value of calls three and five, and r10 =
                // 5996712, as in call two.
                Addiu(ctx, 4, 22, -28720);
                ClearWord(ctx, ram, 11, 244u);
                ctx->SetS32(18, 5373952);
                ctx->SetU64(31, 3417144ul);
                ClearWord(ctx, ram, 11, 240u);
                sub_003DF330(ctx, ram);
                ctx->SetS32(12, 5373952);
                ctx->SetS32(3, 5373952);
                Addiu(ctx, 10, 12, 21216);
                ctx->SetS32(13, 5373952);
                Addiu(ctx, 12, 3, 21264);
                LoadFloatConst(ctx, 4, 1048576000, 0ul);
                ctx->SetS32(3, 5373952);
                Addiu(ctx, 14, 13, 21232);
                Addiu(ctx, 9, 3, 21328);
                LoadFloatConst(ctx, 1, 1039466496, 49807ul);
                ctx->SetS32(3, 5373952);
                Addiu(ctx, 13, 18, 21248);
                // The tenth result goes to 5373952 + 21212.
                StoreWord(ctx, ram, 3, 21212u, ctx->GetU32(2));
                ctx->SetS32(8, 5373952);
                StoreWord(ctx, ram, 14, 8u, ctx->GetFpuBits(4));
                Addiu(ctx, 7, 8, 21296);
                LoadFloatConst(ctx, 5, -1089273856, 51695ul);
                ctx->SetS32(18, 5373952);
                StoreWord(ctx, ram, 12, 8u, ctx->GetFpuBits(1));
                Addiu(ctx, 8, 18, 21312);
                LoadFloatConst(ctx, 3, 1058603008, 39322ul);
                ctx->SetS32(18, 5373952);
                StoreWord(ctx, ram, 7, 8u, ctx->GetFpuBits(5));
                ctx->SetS32(2, 5373952);
                // Copying r0 gives f0 all-zero bits, which fill many zero float fields below.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->SetS32(3, 5373952);
                StoreWord(ctx, ram, 8, 8u, ctx->GetFpuBits(3));
                ctx->SetS32(11, 5373952);
                LoadFloatConst(ctx, 6, -1070596096, 0ul);
                Addiu(ctx, 5, 11, 21344);
                StoreWord(ctx, ram, 18, 21216u, ctx->GetFpuBits(0));
                ctx->SetS32(4, 5373952);
                StoreWord(ctx, ram, 10, 4u, ctx->GetFpuBits(6));
                ctx->SetS32(18, 5373952);
                StoreWord(ctx, ram, 10, 8u, ctx->GetFpuBits(0));
                Addiu(ctx, 11, 4, 21280);
                LoadFloatConst(ctx, 2, 1065353216, 0ul);
                ctx->SetS32(6, 5111808);
                StoreWord(ctx, ram, 2, 21232u, ctx->GetFpuBits(0));
                Addiu(ctx, 6, 6, -16008);
                StoreWord(ctx, ram, 3, 21248u, ctx->GetFpuBits(0));
                ctx->SetS32(2, 5373952);
                StoreWord(ctx, ram, 13, 8u, ctx->GetFpuBits(2));
                ctx->SetS32(3, 5373952);
                StoreWord(ctx, ram, 2, 21280u, ctx->GetFpuBits(0));
                ctx->SetS32(15, 1);
                StoreWord(ctx, ram, 18, 21264u, ctx->GetFpuBits(1));
                Move(ctx, 4, 5);
                LoadFloatConst(ctx, 7, 1058209792, 51695ul);
                StoreWord(ctx, ram, 11, 8u, ctx->GetFpuBits(0));
                StoreWord(ctx, ram, 3, 21296u, ctx->GetFpuBits(7));
                StoreWord(ctx, ram, 7, 4u, ctx->GetFpuBits(7));
                LoadFloatConst(ctx, 8, 1053556736, 52429ul);
                ctx->SetS32(7, 5373952);
                LoadFloatConst(ctx, 9, 1077936128, 0ul);
                StoreWord(ctx, ram, 7, 21312u, ctx->GetFpuBits(8));
                StoreWord(ctx, ram, 8, 4u, ctx->GetFpuBits(8));
                ctx->SetS32(8, 5373952);
                LoadFloatConst(ctx, 15, 1058930688, 47186ul);
                StoreWord(ctx, ram, 8, 21328u, ctx->GetFpuBits(2));
                LoadFloatConst(ctx, 11, 1050214400, 39322ul);
                LoadFloatConst(ctx, 10, 1056964608, 0ul);
                LoadFloatConst(ctx, 12, 1119092736, 0ul);
                LoadFloatConst(ctx, 13, 1036779520, 52429ul);
                LoadFloatConst(ctx, 14, 1106247680, 0ul);
                StoreWord(ctx, ram, 9, 4u, ctx->GetFpuBits(2));
                StoreWord(ctx, ram, 9, 8u, ctx->GetFpuBits(9));
                // 5095800 (5111808 - 16008) goes to +84 of the record at 5395296. That word is
                // 5373952 + 21428, which the else branch writes with the same value.
                StoreWord(ctx, ram, 5, 84u, ctx->GetU32(6));
                StoreWord(ctx, ram, 5, 20u, ctx->GetFpuBits(15));
                StoreWord(ctx, ram, 5, 24u, ctx->GetFpuBits(11));
                StoreWord(ctx, ram, 5, 28u, ctx->GetFpuBits(10));
                StoreWord(ctx, ram, 5, 32u, ctx->GetFpuBits(9));
                StoreWord(ctx, ram, 5, 36u, ctx->GetFpuBits(12));
                StoreWord(ctx, ram, 5, 40u, ctx->GetFpuBits(13));
                StoreWord(ctx, ram, 5, 44u, ctx->GetFpuBits(14));
                StoreWord(ctx, ram, 14, 4u, ctx->GetFpuBits(0));
                StoreWord(ctx, ram, 13, 4u, ctx->GetFpuBits(0));
                StoreWord(ctx, ram, 12, 4u, ctx->GetFpuBits(1));
                LoadFloatConst(ctx, 16, 1028390912, 52429ul);
                StoreWord(ctx, ram, 11, 4u, ctx->GetFpuBits(2));
                LoadFloatConst(ctx, 2, 1073610752, 47186ul);
                ctx->SetS32(11, 5373952);
                LoadFloatConst(ctx, 3, 1060634624, 20972ul);
                LoadFloatConst(ctx, 1, 1057095680, 36700ul);
                StoreWord(ctx, ram, 5, 48u, ctx->GetFpuBits(16));
                // Three floats are staged on the stack at sp+0..11 and then copied below into the
                // record's first 12 bytes.
                StoreWord(ctx, ram, 29, 0u, ctx->GetFpuBits(1));
                StoreWord(ctx, ram, 29, 4u, ctx->GetFpuBits(2));
                StoreWord(ctx, ram, 29, 8u, ctx->GetFpuBits(3));
                LoadFloatConst(ctx, 4, 1074790400, 0ul);
                LoadFloatConst(ctx, 5, -1090519040, 0ul);
                LoadFloatConst(ctx, 6, -1069547520, 0ul);
                LoadFloatConst(ctx, 7, 1103626240, 0ul);
                LoadFloatConst(ctx, 8, -1055916032, 0ul);
                StoreWord(ctx, ram, 5, 52u, ctx->GetFpuBits(0));
                StoreWord(ctx, ram, 5, 56u, ctx->GetFpuBits(4));
                StoreWord(ctx, ram, 5, 60u, ctx->GetFpuBits(5));
                StoreWord(ctx, ram, 5, 64u, ctx->GetFpuBits(6));
                StoreWord(ctx, ram, 5, 68u, ctx->GetFpuBits(7));
                StoreWord(ctx, ram, 5, 72u, ctx->GetFpuBits(8));
                StoreWord(ctx, ram, 5, 76u, ctx->GetU32(15));
                LoadFloatConst(ctx, 0, -1124794368, 49807ul);
                LoadFloatConst(ctx, 1, 1022689280, 49807ul);
                Addiu(ctx, 2, 11, 21344);
                // LoadDoubleLeft at sp+7 together with LoadDoubleRight at sp+0 is the MIPS
                // unaligned pair that reads the 8 bytes at sp+0 into r12, and the word at sp+8
                // goes to r13. The matching store pair and one word store then write all 12 bytes
                // to r2 = 5395296.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(29));
                ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(2));
                StoreWord(ctx, ram, 2, 8u, ctx->GetU32(13));
                StoreWord(ctx, ram, 5, 12u, ctx->GetFpuBits(0));
                ctx->SetU64(31, 3417752ul);
                StoreWord(ctx, ram, 5, 16u, ctx->GetFpuBits(1));
                // r4 has held 5395296 since the Move from r5, so the whole record is filled before
                // this call.
                sub_0034E700(ctx, ram);

                // Calls sub_00261588 on 55 slots 8 bytes apart, from 5395384 up to 5395816. r31
                // advances by 12 per call; for example, index 54 gives 3417764 + 648 = 3418412.
                // The else branch calls sub_00261698 on the same slots in reverse order.
                for (uint index = 0u; index < 55u; index++)
                {
                    ctx->SetS32(4, 5373952);
                    ctx->SetU64(31, 3417764ul + 12ul * index);
                    Addiu(ctx, 4, 4, 21432 + 8 * (int)index);
                    sub_00261588(ctx, ram);
                }

                ctx->SetS32(3, -1);
                ctx->SetS32(2, 15);
                Addiu(ctx, 2, 2, -1);
                bool moreWaits;
                do
                {
                    moreWaits = ctx->GetU64(2) != ctx->GetU64(3);
                    Addiu(ctx, 2, 2, -1);
                } while (moreWaits);

                ctx->SetS32(4, 5373952);
                ctx->SetU64(31, 3418460ul);
                Addiu(ctx, 4, 4, 22264);
                // sub_0033F180 gets 5396216. Afterwards the three words at 5396224 are cleared
                // through the zero bits in f0.
                sub_0033F180(ctx, ram);
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->SetS32(3, 5373952);
                Addiu(ctx, 2, 3, 22272);
                StoreWord(ctx, ram, 2, 8u, ctx->GetFpuBits(0));
                StoreWord(ctx, ram, 3, 22272u, ctx->GetFpuBits(0));
                StoreWord(ctx, ram, 2, 4u, ctx->GetFpuBits(0));
            }
            else
            {
                // r21, r16, r20 and r19 are loaded in between the calls because they are
                // callee-saved and must still hold 5308416 or 5111808 when used after the run of
                // calls.
                ctx->SetS32(4, 5373952);
                ctx->SetS32(5, 2);
                Addiu(ctx, 4, 4, 21864);
                ctx->SetU64(31, 3418508ul);
                ctx->SetS32(21, 5308416);
                // Each call passes a slot address in r4 and 2 in r5. The first two are 5395816 and
                // 5395808, then 53 more go down to 5395384: the same 55 slots the setup branch
                // gives to sub_00261588.
                sub_00261698(ctx, ram);
                ctx->SetS32(16, 5308416);
                ctx->SetS32(4, 5373952);
                ctx->SetS32(5, 2);
                Addiu(ctx, 4, 4, 21856);
                ctx->SetU64(31, 3418532ul);
                ctx->SetS32(20, 5111808);
                sub_00261698(ctx, ram);
                ctx->SetS32(19, 5111808);
                // Index 0 gives offset 21848, and index 52 gives 21848 - 416 = 21432, the lowest
                // slot.
                for (uint index = 0u; index < 53u; index++)
                {
                    ctx->SetS32(4, 5373952);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 3418552ul + 16ul * index);
                    Addiu(ctx, 4, 4, 21848 - 8 * (int)index);
                    sub_00261698(ctx, ram);
                }

                ctx->SetS32(3, 5111808);
                ctx->SetS32(4, 5373952);
                Addiu(ctx, 3, 3, -16008);
                ctx->SetS32(2, 5308416);
                Addiu(ctx, 2, 2, 22448);
                // A zero start address would skip the walk, and so would an empty range where the
                // end equals the start. The walk calls sub_003DD0C0 with each 12-byte record
                // address, from the last record down to the first at 5330864.
                bool firstTableMissing = ctx->GetU64(2) == ctx->GetU64(0);
                StoreWord(ctx, ram, 4, 21428u, ctx->GetU32(3));
                if (!firstTableMissing)
                {
                    Addiu(ctx, 17, 2, 480);
                    if (ctx->GetU64(17) != ctx->GetU64(2))
                    {
                        Move(ctx, 18, 2);
                        // r17 starts at the last record (start + 468). The loop breaks after the
                        // call on the record equal to r18, the start.
                        Addiu(ctx, 17, 17, -12);
                        while (true)
                        {
                            ctx->SetU64(31, 3419440ul);
                            Move(ctx, 4, 17);
                            sub_003DD0C0(ctx, ram);
                            if (ctx->GetU64(17) == ctx->GetU64(18))
                            {
                                break;
                            }
                            Addiu(ctx, 17, 17, -12);
                        }
                    }
                }

                Addiu(ctx, 2, 16, 21296);
                // Walks the 72 records of 16 bytes at 5329712 in the same way, last first, and
                // each call gets record + 4.
                bool secondTableMissing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 5308416);
                if (!secondTableMissing)
                {
                    Addiu(ctx, 17, 2, 1152);
                    if (ctx->GetU64(17) != ctx->GetU64(2))
                    {
                        Move(ctx, 18, 2);
                        Addiu(ctx, 17, 17, -16);
                        while (true)
                        {
                            ctx->SetU64(31, 3419496ul);
                            Addiu(ctx, 4, 17, 4);
                            sub_003DD0C0(ctx, ram);
                            if (ctx->GetU64(17) == ctx->GetU64(18))
                            {
                                break;
                            }
                            Addiu(ctx, 17, 17, -16);
                        }
                        // r5 is reloaded only when the walk ran, because the calls may change it.
                        // Either way it holds 5308416 for the next address.
                        ctx->SetS32(5, 5308416);
                    }
                }

                ctx->SetU64(31, 3419524ul);
                Addiu(ctx, 4, 5, 21280);
                // sub_003DD8C0 gets 5329696, the address the setup branch gave sub_003DD5D8.
                sub_003DD8C0(ctx, ram);
                ctx->SetS32(6, 5308416);
                Addiu(ctx, 4, 6, 19760);
                // The word at 5328176 + 1144 is read into r5 before r4 is advanced, so
                // sub_003DE4A8 receives both that word and the address it came from.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1144u));
                ctx->SetU64(31, 3419544ul);
                Addiu(ctx, 4, 4, 1144);
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(7, 5308416);
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 3419560ul);
                Addiu(ctx, 4, 7, 19632);
                // sub_00193000 gets 5328048, the block the setup branch passed to sub_0017C920,
                // with r5 = 2.
                sub_00193000(ctx, ram);
                ctx->SetS32(8, 5308416);
                ctx->SetS32(5, 2);
                Addiu(ctx, 4, 8, 19376);
                ctx->SetU64(31, 3419580ul);
                Addiu(ctx, 4, 4, 4);
                // The two Addiu steps give 5327796, the address sub_0034D5B8 received in the setup
                // branch.
                sub_0034D618(ctx, ram);
                ctx->SetS32(11, 5308416);
                Addiu(ctx, 3, 11, 19280);
                // r3 = 5327696 and r2 = r3 + 96 mark the six rows built in the setup branch.
                bool thirdTableMissing = ctx->GetU64(3) == ctx->GetU64(0);
                Addiu(ctx, 2, 3, 96);
                if (!thirdTableMissing)
                {
                    bool tableEmpty = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(12, 5111808);
                    if (!tableEmpty)
                    {
                        Addiu(ctx, 2, 2, -16);
                        bool moreRows;
                        do
                        {
                            moreRows = ctx->GetU64(2) != ctx->GetU64(3);
                            Addiu(ctx, 2, 2, -16);
                        } while (moreRows);
                    }
                }

                ctx->SetS32(12, 5111808);
                ctx->SetS32(18, 5308416);
                Addiu(ctx, 3, 12, -15984);
                ctx->SetS32(13, 5308416);
                Addiu(ctx, 2, 18, 18864);
                ctx->SetS32(5, 5308416);
                Addiu(ctx, 6, 13, 18912);
                // The 48-byte records at 5327280 and 5327328 get 5095824 at +44 again before
                // sub_003D9B90 is called on 5327232 with r5 = 0.
                StoreWord(ctx, ram, 2, 44u, ctx->GetU32(3));
                Addiu(ctx, 4, 5, 18816);
                StoreWord(ctx, ram, 6, 44u, ctx->GetU32(3));
                ctx->SetU64(31, 3419680ul);
                Move(ctx, 5, 0);
                sub_003D9B90(ctx, ram);
                ctx->SetS32(6, 5308416);
                ctx->SetS32(7, 5111808);
                Addiu(ctx, 2, 6, 15408);
                Addiu(ctx, 3, 7, -18320);
                // 5093488 goes back to +3380 of 5323824, and +68 is cleared, before sub_004121D8
                // is called with r5 = 2.
                StoreWord(ctx, ram, 2, 3380u, ctx->GetU32(3));
                Move(ctx, 4, 2);
                ClearWord(ctx, ram, 2, 68u);
                ctx->SetU64(31, 3419716ul);
                ctx->SetS32(5, 2);
                sub_004121D8(ctx, ram);
                ctx->SetS32(8, 5308416);
                // r20 and r19 still hold 5111808 from before the 55 calls. 5093424 goes to 5323328
                // + 444 and 5093400 goes to 5323128 + 192.
                Addiu(ctx, 3, 20, -18384);
                Addiu(ctx, 5, 8, 14912);
                ctx->SetS32(11, 5308416);
                Addiu(ctx, 4, 11, 14712);
                Addiu(ctx, 2, 19, -18408);
                StoreWord(ctx, ram, 5, 444u, ctx->GetU32(3));
                // r21 gives 5315216, the 60-record table cleared in the setup branch. r18 becomes
                // its end (5317136) and r19 its start.
                Addiu(ctx, 6, 21, 6800);
                bool slotTableMissing = ctx->GetU64(6) == ctx->GetU64(0);
                StoreWord(ctx, ram, 4, 192u, ctx->GetU32(2));
                if (!slotTableMissing)
                {
                    Addiu(ctx, 18, 6, 1920);
                    bool slotTableEmpty = ctx->GetU64(18) == ctx->GetU64(6);
                    Move(ctx, 19, 6);
                    if (!slotTableEmpty)
                    {
                        // r17 starts at word 12 of the last record (start + 1932 - 32) and moves
                        // back 32 bytes each pass. r18 steps down with it, and the loop ends when
                        // r18 reaches r19, after 60 passes.
                        Addiu(ctx, 17, 19, 1932);
                        Addiu(ctx, 17, 17, -32);
                        bool moreSlotsToFree;
                        do
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                            bool rangeEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                            Addiu(ctx, 18, 18, -32);
                            if (!rangeEmpty)
                            {
                                Addiu(ctx, 3, 3, 8);
                                while (true)
                                {
                                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    Addiu(ctx, 3, 3, 8);
                                }
                            }

                            // Word 12 is read again and, if nonzero, passed in r4 to sub_003C0540.
                            // Records whose word 12 the setup branch cleared are skipped.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 3419844ul);
                                sub_003C0540(ctx, ram);
                            }

                            moreSlotsToFree = ctx->GetU64(18) != ctx->GetU64(19);
                            Addiu(ctx, 17, 17, -32);
                        } while (moreSlotsToFree);
                    }
                }

                ctx->SetS32(12, 5308416);
                ctx->SetS32(13, 5111808);
                // Stores 5093592 at +32 of 5314776 and calls sub_003E3F68 on that block with r5 =
                // 2. This is the counterpart of the sub_003E3F00 call in the setup branch.
                Addiu(ctx, 4, 12, 6360);
                Addiu(ctx, 2, 13, -18216);
                StoreWord(ctx, ram, 4, 32u, ctx->GetU32(2));
                ctx->SetU64(31, 3419880ul);
                ctx->SetS32(5, 2);
                sub_003E3F68(ctx, ram);
            }
        }

        // Both branches and the r5-mismatch case meet here. The saved registers come back from the
        // offsets they were written to, and sp returns to its value on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        Addiu(ctx, 29, 29, 208);
        // OnReturn gets the caller's restored r31, not any of the return addresses loaded before
        // inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // MIPS add-immediate: the 32-bit signed sum of source and immediate goes to target. For
        // example, 5308416 + 6328 gives 5314744. In C#'s default unchecked context an overflow
        // wraps instead of throwing.
        static void Addiu(CpuContext* c, int target, int source, int immediate)
            => c->SetS32(target, c->GetS32(source) + immediate);

        // Adds r0, which reads as zero, so this copies all 64 bits of source into target.
        static void Move(CpuContext* c, int target, int source)
            => c->SetU64(target, c->GetU64(source) + c->GetU64(0));

        // Writes value at the base register plus offset. The sum is a 32-bit unsigned add, so
        // offsets of 2^31 or more reach below the base; for example, 4294967292 acts as -4.
        static void StoreWord(CpuContext* c, byte* memory, int baseRegister, uint offset, uint value)
            => Ps2Memory.Write32(c, memory, c->GetU32(baseRegister) + offset, value);

        // Writes r0's value, zero, at base + offset.
        static void ClearWord(CpuContext* c, byte* memory, int baseRegister, uint offset)
            => Ps2Memory.Write32(c, memory, c->GetU32(baseRegister) + offset, c->GetU32(0));

        // Builds a 32-bit float bit pattern in r1 and moves it into the FPU register, so every use
        // overwrites r1. upper carries the high 16 bits and lower the low 16. For example,
        // 1066270720 | 14564 = 1066285284, and when lower is 0 the pattern is upper alone.
        static void LoadFloatConst(CpuContext* c, int fpuRegister, int upper, ulong lower)
        {
            c->SetS32(1, upper);
            c->SetU64(1, c->GetU64(1) | lower);
            c->SetFpuBits(fpuRegister, c->GetU32(1));
        }
    }
}
