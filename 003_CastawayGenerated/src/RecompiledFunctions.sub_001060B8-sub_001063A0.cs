/*
 * Two guest routines run against a MIPS-style register file in ctx and flat guest RAM. Register 29
 * is the stack pointer, 31 the return address and 0 reads as zero; arguments go in 4–7 and results
 * come back in 2, or in F0 for floats. Each routine first lets RuntimeDispatcher.CheckEntry take
 * over the call. Otherwise it opens a stack frame, spills the callee-saved registers it reuses,
 * runs its body, reloads them, pops the frame and hands register 31 to RuntimeDispatcher.OnReturn.
 * sub_001060B8 updates an object field guarded by a flag bit; sub_001063A0 picks a float result
 * for an object.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects an object address in r4 and keeps it in r17. It opens a 384-byte frame, and its
    /// local area starting at sp+16 is kept in r21 and passed to several callees. From two object
    /// fields it chooses a target field (r18) and a bit mask (r19). If that bit is clear in the
    /// word at obj+224, it computes a value, may store it in the target field, and then sets the
    /// bit. Both paths end with the same two calls.
    /// </summary>
    public static void sub_001060B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including frame setup, so this
        // method leaves ctx and RAM untouched.
        if (RuntimeDispatcher.CheckEntry(0x0010_60B8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -384);
        // The spill slots are r17 at +336, r21 at +272, r16 at +352, r18–r20 at +320/+304/+288,
        // r31 at +256 and the F20 bits at +368. The restore block at the end reads the same
        // offsets, so both must change together.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetVec(17));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 272u, (*ctx).GetVec(21));
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 352u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetVec(18));
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 304u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 288u, (*ctx).GetVec(20));
        // r31 must be stored before it is overwritten with the return point of the first call.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 256u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, (ulong)0x0010_60ECu);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 368u, (*ctx).GetFpuBits(20));
        // Called with r4 = sp+16, the local area that r21 keeps for later calls.
        RecompiledFunctions.sub_003ED010(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1972u));
        bool modeIsZero = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 436u));
        // With obj+1972 equal to zero, the value v at obj+436 maps as follows: 3 gives field +340
        // and mask 4; 4 gives +344 and mask 8; 1, 2 or 9 give +324 and mask 2; anything else gives
        // +320 and mask 1. Otherwise 1, 2 or 9 give +332 and mask 0x10000000, and anything else
        // gives +328 and mask 0x08000000.
        if (modeIsZero)
        {
            (*ctx).SetS32(2, 3);
            // Each comparison is taken into a bool before r2 is loaded with the next constant to
            // test.
            bool isThree = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 4);
            if (isThree)
            {
                (*ctx).SetS32(18, (*ctx).GetS32(17) + 340);
                (*ctx).SetS32(19, 4);
            }
            else
            {
                bool isFour = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 1);
                if (isFour)
                {
                    (*ctx).SetS32(18, (*ctx).GetS32(17) + 344);
                    (*ctx).SetS32(19, 8);
                }
                else
                {
                    bool isOne = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 9);
                    bool isOther = false;
                    if (!isOne)
                    {
                        bool isNine = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetS32(2, 2);
                        if (!isNine)
                        {
                            // When v is 2, isOther is false, so the +320 written here is
                            // overwritten with +324 below.
                            isOther = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                            (*ctx).SetS32(18, (*ctx).GetS32(17) + 320);
                        }
                    }
                    if (isOther)
                    {
                        (*ctx).SetS32(19, 1);
                    }
                    else
                    {
                        (*ctx).SetS32(18, (*ctx).GetS32(17) + 324);
                        (*ctx).SetS32(19, 2);
                    }
                }
            }
        }
        else
        {
            (*ctx).SetS32(2, 1);
            bool isOne = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 9);
            bool isOther = false;
            if (!isOne)
            {
                bool isNine = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 2);
                if (!isNine)
                {
                    isOther = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                    (*ctx).SetS32(18, (*ctx).GetS32(17) + 328);
                }
            }
            if (isOther)
            {
                (*ctx).SetS32(19, 134217728);
            }
            else
            {
                (*ctx).SetS32(18, (*ctx).GetS32(17) + 332);
                (*ctx).SetS32(19, 268435456);
            }
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 224u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        // Example: v = 4 in mode zero gives mask 8. If the word at obj+224 is 0x0C, then 0x0C & 8
        // is nonzero and the whole update is skipped. r4 is set to sp+188 on every path because
        // the tail call at the end needs it.
        bool flagSet = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 188);
        if (!flagSet)
        {
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 240);
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 244);
            (*ctx).SetU64(31, (ulong)0x0010_619Cu);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // Called with r4 = obj, r5 = sp+240 and r6 = sp+244. Afterwards the word at sp+240 is
            // used as an address, and the first word there becomes r5 for the lookup.
            RecompiledFunctions.sub_0011ECF0(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 240u));
            (*ctx).SetS32(2, 5767168);
            (*ctx).SetS32(20, (*ctx).GetS32(2) + 21856);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)0x0010_61BCu);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Called with r4 = r20, an address built from two constants, and with r6 = r7 = 0. The
            // result is kept in callee-saved r16, and zero skips everything up to the tail calls.
            RecompiledFunctions.sub_004127D8(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool notFound = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 188);
            // With n = word at r16+24 and d = float at r16+112, the code computes F0 =
            // (n-2)/(n-1). F2 receives the bits of float(n-1), so F20 = (n-1)/d × (n-2)/(n-1). F3
            // is loaded from r0, so it holds zero bits. Example: n = 4 and d = 1.5 give F0 = 2/3
            // and F20 = 2 × 2/3 ≈ 1.333. With n = 2, F20 is 0 and the else branch is taken.
            if (!notFound)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
                (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 112u));
                (*ctx).SetS32(3, (*ctx).GetS32(2) + -2);
                (*ctx).SetFpuBits(3, (*ctx).GetU32(0));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(3));
                (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                (*ctx).SetFpuBits(1, (*ctx).GetU32(2));
                (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                (*ctx).SetFpuBits(2, (*ctx).GetFpuBits(1));
                (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[1]);
                (*ctx).F[20] = Ps2Float.Div((*ctx).F[2], (*ctx).F[4]);
                (*ctx).F[20] = Ps2Float.Mul((*ctx).F[20], (*ctx).F[0]);
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[20], (*ctx).F[3]);
                (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                // This path runs when F20 is nonzero. The r4 value set from r20 just above is
                // replaced by the word at sp+156, which lies inside the local area passed to
                // sub_003ED010.
                if (!(*ctx).Cop1Condition)
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 156u));
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 148u));
                    }
                    else
                    {
                        (*ctx).SetU64(31, (ulong)0x0010_6238u);
                        // A nonzero word at sp+156 is passed to sub_004525B8, and the slot is
                        // cleared before r16 is stored there.
                        RecompiledFunctions.sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetU32(0));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 148u));
                    }
                    (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetU32(16));
                    (*ctx).SetU64(31, (ulong)0x0010_6250u);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 924);
                    // Called with r4 = (word at obj+148) + 924 and r5 = the sp+16 area.
                    // sub_003F1188 receives the same arguments later.
                    RecompiledFunctions.sub_003F0CF8(ctx, ram);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 52u));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 184u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 48u));
                    // The count read through r16+52 and then +48 decides the branch: zero skips
                    // the float update. r5 (word at sp+184, plus 36) is used only by the
                    // non-positive branch.
                    bool hasEntry = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 36);
                    if (hasEntry)
                    {
                        // The sign test uses the sign-extended 64-bit value, so negative counts
                        // take the else branch. The count × 4 indexes a table of 12-byte-spaced
                        // entries, read through r16+80 at a stride of 4.
                        bool isPositive = (*ctx).GetS64(3) > 0L;
                        (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                        if (isPositive)
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80u));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                            // The left/right load pair reads 8 bytes that may be unaligned, and
                            // the following word read completes a 12-byte record.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(2));
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                            // Both branches leave a 12-byte record at sp+0..11, and the float at
                            // sp+4 is then tested.
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(4));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
                            (*ctx).SetS32(4, (*ctx).GetS32(29) + 224);
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2);
                            (*ctx).SetFpuBits(12, (*ctx).GetU32(2));
                            (*ctx).F[12] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(12));
                            (*ctx).SetU64(31, (ulong)0x0010_62B0u);
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                            // Called with r4 = sp+224, r5 = the word at (r5+8) and F12 =
                            // float(n-2). The record it leaves at sp+224 is copied to sp+0 below.
                            RecompiledFunctions.sub_003D2C30(ctx, ram);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 231u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 224u);
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 232u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(3));
                        }
                        (*ctx).SetS32(2, 4784128);
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 7824u));
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
                        // When the constant float at 4784128+7824 is less than the float at sp+4,
                        // the target field gets sp+4 × (constant built in r1) / F20. F20 is
                        // nonzero on this path.
                        if ((*ctx).Cop1Condition)
                        {
                            (*ctx).SetS32(1, 1098907648);
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                            (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
                            (*ctx).F[1] = Ps2Float.Div((*ctx).F[1], (*ctx).F[20]);
                            // r18 is the field chosen by the obj+436 selection, so only that one
                            // field is written.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetFpuBits(1));
                        }
                    }
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 148u));
                    (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, (ulong)0x0010_6314u);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 924);
                    // After this call, the sp+156 slot is released if it holds a value. Either
                    // branch leaves the slot at zero.
                    RecompiledFunctions.sub_003F1188(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 156u));
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetU32(0));
                    }
                    else
                    {
                        (*ctx).SetU64(31, (ulong)0x0010_6328u);
                        RecompiledFunctions.sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetU32(0));
                    }
                }
                else
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, (ulong)0x0010_633Cu);
                    (*ctx).SetS32(6, 1);
                    // This path runs when F20 equals zero. It is called with r4 = r20, r5 = r16
                    // and r6 = 1, and the float update is skipped.
                    RecompiledFunctions.sub_0040DFA0(ctx, ram);
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 224u));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(19));
                // Setting the mask bit makes later calls with the same selection skip the update.
                // The bit is set whether or not F20 was zero, but not when the lookup returned
                // zero.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 224u, (*ctx).GetU32(2));
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 188);
            }
        }
        (*ctx).SetU64(31, (ulong)0x0010_6354u);
        (*ctx).SetS32(5, 2);
        // Called with r4 = sp+188 and r5 = 2 on every path.
        RecompiledFunctions.sub_00124A28(ctx, ram);
        (*ctx).SetU64(31, (ulong)0x0010_635Cu);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 172);
        // Called with r4 = sp+172.
        RecompiledFunctions.sub_003DD8C0(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 156u));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 352u));
        // The slot at sp+156 is released one last time if it is nonzero. r16 is reloaded again
        // after the call, so it ends with its spilled value whichever path runs.
        if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
        {
            (*ctx).SetU64(31, (ulong)0x0010_6370u);
            RecompiledFunctions.sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetU32(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 352u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 304u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 256u));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 368u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 384);
        // r31 now holds the caller's return address reloaded from sp+256.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Expects an object address in r4 and keeps it in r16. It returns a float in F0 chosen from
    /// object fields, table entries and helper results. The frame is 48 bytes: r31 at +0, r16 at
    /// +16 and the F20 bits at +32. F20 serves as the working result and is restored to the
    /// caller's value before return, so only F0 carries the answer.
    /// </summary>
    public static void sub_001063A0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x0010_63A0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 3);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetFpuBits(20));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // r31 must be saved before the calls below overwrite it.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        (*ctx).SetS32(1, (int)0x40C9_0000u);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 4059ul);
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164u));
        // The callback path is taken when the word at obj+164 is 3, or else when the signed byte
        // at obj+1636 is 2. Otherwise r3 becomes the word at obj+196 for the tests below.
        bool usesCallback = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetS32(2, 2);
        if (!usesCallback)
        {
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 1636u));
            usesCallback = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            if (!usesCallback)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196u));
            }
        }
        bool restoreSaved = true;
        if (usesCallback)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 528u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 532u));
            // The word at obj+0 points to a table. The signed halfword at table+528 is added to
            // the object address to form r4, and the word at table+532 is the call target.
            uint jalTarget1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, (ulong)0x0010_63F0u);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(jalTarget1, ctx, ram);
            // A nonzero result yields the float at obj+1728. A zero result leaves F0 with the
            // default built into F20.
            bool noResult = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
            if (!noResult)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1728u));
            }
        }
        else
        {
            (*ctx).SetS32(2, 12);
            // r2 = v - 13 is computed alongside the test for 12. Then an unsigned "< 2" on it
            // accepts only 13 and 14. Example: v = 5 gives -8, which is huge as an unsigned value,
            // so the test fails.
            bool isTwelve = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, (*ctx).GetS32(3) + -13);
            if (isTwelve)
            {
                (*ctx).SetS32(2, (int)0x004A_0000u);
                (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 30940u));
                (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
            }
            else
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 2ul ? 1 : 0));
                bool inRange = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, (int)0x004A_0000u);
                if (inRange)
                {
                    (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 30944u));
                    (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
                }
                else
                {
                    (*ctx).SetU64(31, (ulong)0x0010_6434u);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
                    // The three helpers sub_001DD450, sub_001DD520 and sub_001DD478 each receive
                    // the word at obj+144. They are tried in that order, and the first nonzero
                    // result picks the constant.
                    RecompiledFunctions.sub_001DD450(ctx, ram);
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                        (*ctx).SetS32(1, (int)0x4071_0000u);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 17979ul);
                        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 528u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 532u));
                        uint jalTarget2 = (*ctx).GetU32(2);
                        (*ctx).SetU64(31, (ulong)0x0010_645Cu);
                        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(jalTarget2, ctx, ram);
                        // When the indirect call returns nonzero, F0 is the constant just put in
                        // F20. When it returns zero and obj+164 equals 1, F0 is a different
                        // constant; otherwise F0 stays the same constant.
                        bool handled = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                        (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
                        if (!handled)
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164u));
                            (*ctx).SetS32(2, 1);
                            bool notOne = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
                            // r16 has just been reloaded here, so the common restore below is
                            // skipped. Either way r16 is restored exactly once.
                            restoreSaved = false;
                            if (!notOne)
                            {
                                (*ctx).SetS32(1, (int)0x4134_0000u);
                                (*ctx).SetU64(1, (*ctx).GetU64(1) | 62636ul);
                                (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                                (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
                            }
                        }
                    }
                    else
                    {
                        (*ctx).SetU64(31, (ulong)0x0010_6490u);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
                        // Reached only when sub_001DD450 returned zero.
                        RecompiledFunctions.sub_001DD520(ctx, ram);
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(1, (int)0x4041_0000u);
                            (*ctx).SetU64(1, (*ctx).GetU64(1) | 1276ul);
                            (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
                        }
                        else
                        {
                            (*ctx).SetS32(1, (int)0x40DD_0000u);
                            (*ctx).SetU64(1, (*ctx).GetU64(1) | 11019ul);
                            (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                            (*ctx).SetU64(31, (ulong)0x0010_64C0u);
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
                            // F20 is preset before this call, so a zero result keeps that constant
                            // and a nonzero result replaces it.
                            RecompiledFunctions.sub_001DD478(ctx, ram);
                            bool noMatch = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
                            if (!noMatch)
                            {
                                (*ctx).SetS32(1, (int)0x4071_0000u);
                                (*ctx).SetU64(1, (*ctx).GetU64(1) | 17979ul);
                                (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                                (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(20));
                            }
                        }
                    }
                }
            }
        }
        if (restoreSaved)
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // F20 and r16 have been restored, and F0 carries the result back to the caller.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
