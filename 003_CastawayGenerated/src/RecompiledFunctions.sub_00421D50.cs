/*
 * Looks up or fills one of four 144-byte entries in a table held in the object passed in register
 * 4, and returns a status in register 2. It first makes an indirect call through the object's
 * table. It then builds a 128-byte buffer at the base of the stack frame from the string in
 * register 5 and searches the entries for one whose two key words and buffer match. A match
 * increments that entry's counter and returns 1. Otherwise it takes a free entry, obtains a handle
 * by one of two paths chosen by the first key word, and records buffer, keys, handle and counter 1
 * in it.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6 and the result leaves in register 2, with register
    /// 29 as the stack pointer and register 31 as the return address. Register 0 is read as zero
    /// throughout, so "x + reg0" is a plain register copy.
    /// </summary>
    public static void sub_00421D50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame is built and
        // without running OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x00421D50u, ctx, ram))
            return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -272);
        // Saves registers 16–22 (128 bits each) and 31 (64 bits) in the top of the 272-byte frame,
        // so offsets 0–143 stay free for the buffer and two output words. Every exit restores them
        // at L_00423408 or L_0042340C.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 256u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208u, (*ctx).GetVec(19));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 240u, (*ctx).GetVec(17));
        (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 224u, (*ctx).GetVec(18));
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(22));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 208u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 212u));
        // The first word of the object in register 19 points to a table. The halfword at +208,
        // sign-extended, is added to the object pointer to form the first argument, and the word
        // at +212 is the call target.
        uint target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 4332952ul);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The condition is captured before register 2 is reassigned because that assignment runs
        // on both paths. A zero result falls through to L_00423408 and returns 0.
        var branchCond = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!branchCond)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
            // A zero word at object+4 skips the whole block and reaches L_00423400, which returns
            // 0.
            var branchCond_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 47);
            if (!branchCond_1)
            {
                (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                // Only the first byte of the string in register 16 is tested, sign-extended,
                // against the value 47.
                var branchCond_2 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                if (!branchCond_2)
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 4332996ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // When the byte equals 47, only sub_0047C954(buffer, string) fills the buffer
                    // before the search starts.
                    sub_0047C954(ctx, ram);
                    // The assignment between a dslot flag and its goto always runs before the
                    // jump, and the flag is always 1, so the goto is always taken.
                    var dslot = 1;
                    (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (dslot != 0) goto L_0x00423084;
                }
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4333016ul);
                (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                // For any other first byte, sub_004352C8(object, buffer, argument 6) runs first.
                // sub_0047C538 is then called twice on the buffer, with a fixed address and then
                // with the string.
                sub_004352C8(ctx, ram);
                (*ctx).SetS32(5, 5242880);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4333032ul);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 11088);
                sub_0047C538(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4333044ul);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                sub_0047C538(ctx, ram);
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // The table holds four entries of 144 bytes starting at object+3044. Each entry is
                // a 128-byte buffer followed by words at +128, +132, +136 (counter) and +140
                // (handle). Register 18 is the index, register 21 the byte offset, register 17 the
                // entry start and register 16 the entry's +128 word.
                L_0x00423084:
                (*ctx).SetS32(22, 1);
                (*ctx).SetS32(17, (*ctx).GetS32(19) + 3044);
                (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(16, (*ctx).GetS32(19) + 3172);
                bool doWhileCond;
                do
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
                    var branchCond_3 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Register 4 ends as 1 only when the entry's +128 and +132 words both equal
                    // the two words at register 20; any difference leaves it 0.
                    if (!branchCond_3)
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                        (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
                        (*ctx).SetU64(3, (*ctx).GetU64(3) ^ (*ctx).GetU64(2));
                        if ((*ctx).GetU64(3) != 0ul)
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(0));
                        }
                    }
                    var branchCond_4 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    if (!branchCond_4)
                    {
                        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 4333120ul);
                        (*ctx).SetS32(6, 128);
                        // Only entries whose keys matched reach this call with (entry, buffer,
                        // 128). A zero result jumps to L_004232E0, with register 4 already set to
                        // object+3180, which is entry 0's counter.
                        sub_0047CBB0(ctx, ram);
                        var branchCond_5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(4, (*ctx).GetS32(19) + 3180);
                        if (branchCond_5)
                            goto L_004232E0;
                    }
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 144);
                    (*ctx).SetS32(21, (*ctx).GetS32(21) + 144);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(18) < 4L ? 1 : 0));
                    // The loop runs while the index is below 4. Register 16 is advanced after the
                    // condition is captured, so every pass steps all three pointers by 144.
                    doWhileCond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 144);
                } while (doWhileCond);
                (*ctx).SetU64(31, 4333160ul);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // No entry matched. sub_00435928(object) runs, then sub_00425090(object, first key
                // word). A result of -6 is retried exactly once.
                sub_00435928(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
                (*ctx).SetU64(31, 4333172ul);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                sub_00425090(ctx, ram);
                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, -6);
                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                {
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
                    (*ctx).SetU64(31, 4333200ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    sub_00425090(ctx, ram);
                    (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                }
                // A result of zero or below is returned as it is. A positive result goes on with
                // register 2 holding entry 0's counter.
                if ((*ctx).GetS64(3) > 0L)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 3180u));
                }
                else
                {
                    var dslot_1 = 1;
                    (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    if (dslot_1 != 0) goto L_00423408;
                }
                var branchCond_6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Scans for the first entry whose counter is zero, leaving its index in register
                // 18, or 4 if every counter is nonzero. For example, counters 3, 1, 0 stop the
                // scan with register 18 = 2. A zero counter in entry 0 skips the scan and leaves
                // 0.
                if (!branchCond_6)
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(19) + 3180);
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                    do
                    {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(18) < 4L ? 1 : 0));
                        var branchCond_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 144);
                        if (branchCond_7)
                            break;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            break;
                        (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                    } while (true);
                }
                (*ctx).SetS32(2, 4);
                // With no free entry the method returns 0.
                var branchCond_8 = (*ctx).GetU64(18) == (*ctx).GetU64(2);
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (branchCond_8)
                    goto L_00423408;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
                (*ctx).SetU64(2, (*ctx).GetU64(4) ^ 2ul);
                // A first key word of exactly 2 takes the path below. Any other value goes to
                // L_004231C4 with register 6 already pointing at the buffer.
                var branchCond_9 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                if (branchCond_9)
                    goto L_004231C4;
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(16, (*ctx).GetS32(2) + 4528);
                (*ctx).SetU64(31, 4333308ul);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // sub_003DA158 and then sub_003DA180 are called on the same fixed address. A zero
                // from either returns -1.
                sub_003DA158(ctx, ram);
                var branchCond_10 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, -1);
                if (branchCond_10)
                {
                    goto L_00423408;
                }
                (*ctx).SetU64(31, 4333324ul);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003DA180(ctx, ram);
                var branchCond_11 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(7, 5242880);
                if (!branchCond_11)
                {
                    var dslot_2 = 1;
                    (*ctx).SetS32(2, -1);
                    if (dslot_2 != 0) goto L_00423408;
                }
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(7, (*ctx).GetS32(7) + 11120);
                (*ctx).SetS32(5, (*ctx).GetS32(29) + 128);
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetS32(8, 1);
                (*ctx).SetS32(9, int.MinValue);
                (*ctx).SetU64(31, 4333372ul);
                (*ctx).SetU64(10, (*ctx).GetU64(0) | 33943ul);
                // The call gets the fixed address, frame+128 as an output slot, the buffer, a
                // second fixed address, 1, int.MinValue and 33943. The word at frame+128 is loaded
                // into register 17 on both outcomes. A zero result returns 0 through L_00423400.
                sub_003C6858(ctx, ram);
                var branchCond_12 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 128u));
                if (branchCond_12)
                    goto L_004231F8;
            }
            // Shared exit for the "return 0" cases, also reached from the error mapping below.
            L_00423400:
            var dslot_3 = 1;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (dslot_3 != 0) goto L_00423408;
            // Indirect call on the handle in register 17. Its word at +40 points to a table whose
            // halfword at +56 adjusts the handle pointer and whose word at +60 is the target. The
            // fill step then follows with register 16 = 144.
            L_004231F8:
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 56u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 60u));
            uint target_1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4333408ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
            var dslot_4 = 1;
            (*ctx).SetS32(16, 144);
            if (dslot_4 != 0) goto L_00423214;
            L_004231C4:
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4333428ul);
            (*ctx).SetS32(7, 3);
            // Called with (first key word, 0, buffer, 3). The result is stored at frame+132 and
            // passed by address to sub_00476DA0(0, 0, &frame+132), which may rewrite it before it
            // is reread.
            sub_00476760(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132u, (*ctx).GetU32(2));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4333448ul);
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 132);
            sub_00476DA0(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 132u));
            // A non-negative handle fills the free entry. Negative values are mapped as follows:
            // -5, -7, -8, -101, -120 and -121 return 0; -4 returns -7; -3 returns -3; -2 returns
            // -2; any other negative returns -1. For example, -4 passes the -5 test and matches at
            // the -4 test, then L_004233A0 sets -7.
            var branchCond_13 = (*ctx).GetS64(4) >= 0L;
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (branchCond_13)
                goto L_00423360;
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < -6L ? 1 : 0));
            var branchCond_14 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < -8L ? 1 : 0));
            if (!branchCond_14)
            {
                var branchCond_15 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, -120);
                if (branchCond_15)
                    goto L_00423400;
                var branchCond_16 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < -119L ? 1 : 0));
                if (branchCond_16)
                    goto L_00423400;
                var branchCond_17 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, -121);
                if (!branchCond_17)
                {
                    var branchCond_18 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, -1);
                    if (branchCond_18)
                        goto L_00423400;
                    var dslot_5 = 1;
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
                    if (dslot_5 != 0) goto L_0042340C;
                }
                (*ctx).SetS32(2, -101);
                var branchCond_19 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, -1);
                if (branchCond_19)
                    goto L_00423400;
                var dslot_6 = 1;
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
                if (dslot_6 != 0) goto L_0042340C;
            }
            (*ctx).SetS32(2, -3);
            var branchCond_20 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < -2L ? 1 : 0));
            if (!branchCond_20)
            {
                var branchCond_21 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, -5);
                if (!branchCond_21)
                {
                    var branchCond_22 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, -4);
                    if (branchCond_22)
                        goto L_00423400;
                    var branchCond_23 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, -1);
                    if (branchCond_23)
                        goto L_004233A0;
                    var dslot_7 = 1;
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
                    if (dslot_7 != 0) goto L_0042340C;
                }
                (*ctx).SetS32(2, -2);
                var branchCond_24 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
                if (branchCond_24)
                    goto L_0042340C;
                var branchCond_25 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, -1);
                if (branchCond_25)
                    goto L_0042340C;
                var dslot_8 = 1;
                (*ctx).SetS32(2, 1);
                if (dslot_8 != 0) goto L_0042340C;
            }
            var dslot_9 = 1;
            (*ctx).SetS32(2, -3);
            if (dslot_9 != 0) goto L_00423408;
            L_004233A0:
            var dslot_10 = 1;
            (*ctx).SetS32(2, -7);
            if (dslot_10 != 0) goto L_00423408;
            // Match path: increments the counter at object+3180+offset and returns 1. For entry 2
            // the offset is 288, so object+3468 is updated.
            L_004232E0:
            (*ctx).SetS32(2, 1);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(21));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            var dslot_11 = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(3));
            if (dslot_11 != 0) goto L_00423408;
            L_00423360:
            (*ctx).SetS32(16, 144);
            // Fill path: the entry address is object + 3044 + index × 144. For index 3 that is
            // object+3476. HI and LO receive the halves of the product as a side effect.
            L_00423214:
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            long mulResult = (long)(*ctx).GetS32(18) * (long)(*ctx).GetS32(16);
            (*ctx).LO = (ulong)(int)mulResult;
            (*ctx).HI = (ulong)(int)(mulResult >> 32);
            (*ctx).SetS32(16, (int)mulResult);
            (*ctx).SetS32(6, 128);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 3044);
            (*ctx).SetS32(16, (*ctx).GetS32(19) + (*ctx).GetS32(16));
            (*ctx).SetU64(31, 4333676ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Called with (entry, buffer, 128). It writes no key fields; those are stored next.
            sub_0047CD78(ctx, ram);
            // The handle goes to +140. The two key words go to +128 and +132, where the search
            // loop compares them, and the counter at +136 starts at 1, so the free-slot scan now
            // skips this entry. The method returns 1.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 140u, (*ctx).GetU32(17));
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(2, 1);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 128u, (*ctx).GetU32(3));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 136u, (*ctx).GetU32(5));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132u, (*ctx).GetU32(4));
        }
        // Common epilogue: restores the saved registers and return address and releases the
        // 272-byte frame.
        L_00423408:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
        L_0042340C:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 240u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 224u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 272);
        // Control returns through the dispatcher using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
