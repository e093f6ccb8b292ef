/*
 * Two routines work on guest state held in a CpuContext and a flat ram buffer. Registers 4 to 7
 * carry arguments, register 2 carries results, register 29 is the stack pointer and register 31
 * the return address. Register 0 is read as zero, so "x + r0" is a plain copy. sub_001F75F8 makes
 * an indirect call through the object at [r4+12], then searches a two-level table at [r4+312] for
 * an element whose word at +12 equals r5, updates that element and reports through sub_001DFA00.
 * sub_001F77D8 acts only while the word at [r5+12] is zero: it builds a 12-byte record with a data
 * buffer, stores it at [r5+12], and on later failure hands both to sub_003BFF60 and clears that
 * word. Each method saves the registers it reuses in its frame and reloads them before handing r31
 * to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes r4 as the object, r5 as the search key, the low 16 bits of r6 as a signed value and r7
    /// as an extra argument for sub_00262EB8 and sub_00262D98.
    /// </summary>
    public static void sub_001F75F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x001f75f8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -224);
        (*ctx).SetS32(6, (int)(*ctx).GetU32(6) << 16);
        // r16 to r22 are stored as full 128-bit values at sp+112 to sp+208, and r31 at sp+96.
        // Afterwards r16 keeps the r5 key, r18 the r4 object and r21 the r7 argument. r20 holds
        // the low 16 bits of r6, sign-extended by the shift left then arithmetic shift right
        // (0x1FFFF becomes -1).
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(20));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(21));
        (*ctx).SetS32(20, (*ctx).GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192, (*ctx).GetVec(17));
        (*ctx).SetU64(21, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(22));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 96));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 100));
        // The target is read into a local. The object at [r18+12] supplies a signed 16-bit
        // adjustment at +96 and the address to call at +100. The adjustment is added to r18 to
        // form the first argument; for example, -8 with r18 = 0x100000 gives r4 = 0xFFFF8.
        uint pc_2061880 = (*ctx).GetU32(2); /* hoisted */
        (*ctx).SetU64(31, 0x001f7644u); /* return address */
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(pc_2061880, ctx, ram);
        // A zero result from the indirect call selects -49 as the second argument to sub_001DFA00,
        // and any other result selects 0. r4 is r18 in both branches.
        bool callFailed = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        if (!callFailed)
        {
            (*ctx).SetU64(31, 0x001f7654u); /* return address */
            (*ctx).SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            (*ctx).SetU64(31, 0x001f7670u); /* return address */
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        (*ctx).SetU64(31, 0x001f7678u); /* return address */
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // Only a zero result from sub_001DF9F8 enters the table search; any other result goes
        // straight to the register reload and return.
        sub_001DF9F8(ctx, ram);
        // The header at [r18+312] holds begin (+0) and end (+4) pointers over 24-byte outer
        // records. r7 points at sp+80, which receives the found value, and r22 = r18+16 is kept
        // for sub_002607D8 at the end.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 312));
            (*ctx).SetS32(7, (*ctx).GetS32(29) + 80);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(22, (*ctx).GetS32(18) + 16);
            // Carries the found state out of both loops. When true, r6 points at the matching
            // 88-byte element and r2 holds word +16 of its outer record.
            bool matched = false;
            // An empty outer range (begin equals end) skips the search entirely, so nothing
            // matches.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(4))
            {
                (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                // Each outer record has its own begin at +0 and end at +4 over 88-byte inner
                // elements. r5 keeps the outer end pointer, and r6 walks the current record's
                // elements.
                while (true)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
                    // A record whose begin equals its end has no elements and is skipped by
                    // advancing r3 by 24.
                    if ((*ctx).GetU64(6) == (*ctx).GetU64(2))
                    {
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 24);
                    }
                    else
                    {
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12));
                        // The key at +12 is tested before the end check, so a nonempty record
                        // always has its first element examined. For example, begin 0x2000 and end
                        // 0x20B0 examine the elements at 0x2000 and 0x2058.
                        while (true)
                        {
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(16))
                            {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16));
                                matched = true;
                                break;
                            }
                            (*ctx).SetS32(6, (*ctx).GetS32(6) + 88);
                            if ((*ctx).GetU64(6) == (*ctx).GetU64(4))
                            {
                                break;
                            }
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12));
                        }
                        // A match leaves both loops with r3 still on the matching record;
                        // otherwise r3 moves to the next record.
                        if (matched)
                        {
                            break;
                        }
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 24);
                    }
                    // The end test comes after the advance, so the loop stops once r3 steps past
                    // the last record.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(5))
                    {
                        break;
                    }
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                }
            }
            // The word at sp+80 gets the matching record's +16 word, or 0 when nothing matched.
            // r17 holds the element address or 0.
            if (matched)
            {
                (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7), (*ctx).GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7), (*ctx).GetU32(0));
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // With no element found, the else branch calls sub_001DFA00(r18, -99) instead.
            if ((*ctx).GetU64(17) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                // r19 records whether anything changed. It becomes 1 when the element's word at +4
                // differs from the sign-extended r6 value and is overwritten with it.
                bool sameOwner = (*ctx).GetU64(2) == (*ctx).GetU64(20);
                (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!sameOwner)
                {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(20));
                    (*ctx).SetS32(19, 1);
                }
                (*ctx).SetS32(16, (*ctx).GetS32(17) + 16);
                (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x001f7710u); /* return address */
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // sub_00262EB8 gets (r21, element+16). On a nonzero result, sub_00262D98 is called
                // with the same two values in reverse order, and r19 is set to 1.
                sub_00262EB8(ctx, ram);
                bool unchanged = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                if (!unchanged)
                {
                    (*ctx).SetU64(31, 0x001f7720u); /* return address */
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00262D98(ctx, ram);
                    (*ctx).SetS32(19, 1);
                }
                // If nothing changed, or the element's first word is -1, the rest is skipped,
                // including sub_001DFA00, and control reaches sub_002607D8.
                bool nothingChanged = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, -1);
                if (!nothingChanged)
                {
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    bool noId = (*ctx).GetU64(6) == (*ctx).GetU64(2);
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    if (!noId)
                    {
                        (*ctx).SetU64(31, 0x001f7740u); /* return address */
                        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // sub_0024D1E8 gets r18, the frame base sp as an output area, and the
                        // element's first word. Its result stays in r19 and becomes the second
                        // argument of the sub_001DFA00 call below, whether zero or not.
                        sub_0024D1E8(ctx, ram);
                        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        bool lookupFailed = (*ctx).GetU64(19) != (*ctx).GetU64(0);
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        if (!lookupFailed)
                        {
                            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 4));
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x001f775cu); /* return address */
                            // Only on a zero lookup result is the halfword at element+4 copied to
                            // sp+8 and the following chain of calls made.
                            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 8, (ushort)(*ctx).GetU32(2));
                            sub_00262BB0(ctx, ram);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x001f7768u); /* return address */
                            (*ctx).SetS32(16, (*ctx).GetS32(29) + 12);
                            // sub_00262BB0 and sub_00262CD8 both receive element+16. The latter's
                            // result is then passed as the source to sub_0047CD78, with
                            // destination sp+12 and count 63.
                            sub_00262CD8(ctx, ram);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x001f7778u); /* return address */
                            (*ctx).SetS32(6, 63);
                            sub_0047CD78(ctx, ram);
                            // sp+75 is sp+12+63, so the byte directly after the 63-byte span at
                            // sp+12 is zeroed.
                            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 75, (byte)(*ctx).GetU32(0));
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x001f778cu); /* return address */
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                            // The element's first word is read again after the intervening calls
                            // and passed with r18 and sp.
                            sub_001F7CA8(ctx, ram);
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        }
                        (*ctx).SetU64(31, 0x001f7798u); /* return address */
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        sub_001DFA00(ctx, ram);
                    }
                }
            }
            else
            {
                (*ctx).SetU64(31, 0x001f77a8u); /* return address */
                (*ctx).SetS32(5, -99);
                sub_001DFA00(ctx, ram);
            }
            (*ctx).SetU64(31, 0x001f77b0u); /* return address */
            (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            // Runs on every path that entered the table search, with r18+16 kept in r22.
            sub_002607D8(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 224);
        // The registers are reloaded from the same slots they were saved to, and the 224-byte
        // frame is popped before OnReturn receives the reloaded r31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Result in r2: 0 when [r5+12] is already set and on several other paths, -1 when the size or
    /// identity check rejects, and any nonzero result from sub_0024D1E8, sub_002629D8 or
    /// sub_00262920 passed through.
    /// </summary>
    public static void sub_001F77D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x001f77d8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        // r16 to r20 are saved at sp+112 to sp+176 and r31 at sp+96. r17 keeps r7, r18 keeps r5,
        // r19 keeps r4, and r20 keeps r6, which is called indirectly later when nonzero.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12));
        // A nonzero word at [r18+12] returns 0 at once with nothing changed.
        bool alreadyAttached = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        bool s0Restored = false;
        if (!alreadyAttached)
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            (*ctx).SetU64(31, 0x001f7818u); /* return address */
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // r4 is still the caller's value here. sub_0024D1E8 gets it, the frame base sp, and
            // the word at [r18]; any nonzero result is returned as is.
            sub_0024D1E8(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(16) != (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176));
                s0Restored = true;
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
                (*ctx).SetS32(3, 1073741824);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -76);
                (*ctx).SetU64(3, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(2) ? 1 : 0));
                // The size is the word at sp+4 minus 76, kept at sp+80. For example, 100 gives 24,
                // which is accepted, while 0x4000004D gives 0x40000001, which is above 0x40000000
                // and returns -1.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetU32(2));
                bool tooLarge = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, -1);
                if (!tooLarge)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    // The word at sp must equal the r7 argument; otherwise the method returns -1.
                    bool otherOwner = (*ctx).GetU64(2) != (*ctx).GetU64(17);
                    (*ctx).SetS32(2, -1);
                    if (!otherOwner)
                    {
                        (*ctx).SetU64(31, 0x001f7854u); /* return address */
                        sub_003BD250(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 12);
                        (*ctx).SetU64(31, 0x001f7864u); /* return address */
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        // sub_003BFB58 gets the result of sub_003BD250, 12 and 0, and yields the
                        // record r16. The record is filled as: +0 the size, +4 a buffer from a
                        // second sub_003BFB58 call with that size (0 when the size is 0), and +8
                        // the value 1.
                        sub_003BFB58(ctx, ram);
                        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80));
                        bool emptyBuffer = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                        if (!emptyBuffer)
                        {
                            (*ctx).SetU64(31, 0x001f787cu); /* return address */
                            sub_003BD250(ctx, ram);
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80));
                            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x001f788cu); /* return address */
                            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            sub_003BFB58(ctx, ram);
                            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        }
                        else
                        {
                            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                        (*ctx).SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(2));
                        bool noEntry = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                        // The record pointer is stored at [r18+12] even when it is zero; a zero
                        // pointer then returns 0.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 12, (*ctx).GetU32(16));
                        if (!noEntry)
                        {
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                            (*ctx).SetS32(19, (*ctx).GetS32(19) + 16);
                            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x001f78c0u); /* return address */
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + 76);
                            // r19 becomes r4+16 and is reused for sub_00262920. The second
                            // argument is the word at [r18] plus 76.
                            sub_002629D8(ctx, ram);
                            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            bool registerFailed = (*ctx).GetU64(16) != (*ctx).GetU64(0);
                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176));
                            // r16 was already reloaded from sp+176 just above, so a nonzero result
                            // is returned with s0Restored set and no second reload.
                            if (registerFailed)
                            {
                                s0Restored = true;
                            }
                            else
                            {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12));
                                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
                                // The buffer pointer is read back through [r18+12]+4; when it is
                                // zero the method returns 0.
                                bool noData = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                if (!noData)
                                {
                                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 0x001f78e8u); /* return address */
                                    (*ctx).SetS32(6, (*ctx).GetS32(29) + 80);
                                    // The third argument points at the size word at sp+80, not at
                                    // a copy of it.
                                    sub_00262920(ctx, ram);
                                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                    // On a nonzero result the record is undone. If it is still at
                                    // [r18+12] and its +8 word is nonzero, sub_003BFF60 gets the
                                    // buffer, then the record itself, and [r18+12] is cleared. The
                                    // result is then returned.
                                    if ((*ctx).GetU64(16) != (*ctx).GetU64(0))
                                    {
                                        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12));
                                        if ((*ctx).GetU64(17) == (*ctx).GetU64(0))
                                        {
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 12, (*ctx).GetU32(0));
                                        }
                                        else
                                        {
                                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
                                            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                                            {
                                                (*ctx).SetU64(31, 0x001f7914u); /* return address */
                                                sub_003BD250(ctx, ram);
                                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                                                (*ctx).SetU64(31, 0x001f7920u); /* return address */
                                                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                                sub_003BFF60(ctx, ram);
                                            }
                                            (*ctx).SetU64(31, 0x001f7928u); /* return address */
                                            sub_003BD250(ctx, ram);
                                            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                            (*ctx).SetU64(31, 0x001f7934u); /* return address */
                                            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                            sub_003BFF60(ctx, ram);
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 12, (*ctx).GetU32(0));
                                        }
                                        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    }
                                    else
                                    {
                                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 10));
                                        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >>> 4);
                                        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1);
                                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
                                        // The halfword at [r18+10] shifted right by 4, XORed with
                                        // 1 and masked with 1 is 1 only when bit 4 is clear. For
                                        // example, 0x0010 gives 0 and returns 0, while 0x0000
                                        // gives 1 and continues.
                                        bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        if (!flagClear)
                                        {
                                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80));
                                            // With bit 4 clear and r20 nonzero, the callback gets
                                            // the buffer and the size reread from sp+80.
                                            // Afterwards bit 4 (value 16) is set in the halfword
                                            // at [r18+8]. Either way r2 is 0.
                                            if ((*ctx).GetU64(20) != (*ctx).GetU64(0))
                                            {
                                                uint callback = (*ctx).GetU32(20);
                                                (*ctx).SetU64(31, 0x001f7964u); /* return address */
                                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                                RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                                                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 8));
                                                (*ctx).SetU64(2, (*ctx).GetU64(2) | 16);
                                                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(18) + 8, (ushort)(*ctx).GetU32(2));
                                                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                }
                            }
                        }
                        else
                        {
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                    }
                }
            }
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // s0Restored marks the paths that already reloaded r16 from sp+176; every other path
        // reloads it here.
        if (!s0Restored)
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
        // The 192-byte frame is popped before OnReturn receives the reloaded r31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
