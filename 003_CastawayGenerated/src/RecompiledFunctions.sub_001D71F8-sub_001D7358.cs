/*
 * Two routines grow a buffer header so it can hold at least a requested number of elements. The
 * header is three pointers: begin at offset 0, end at 4 and capacity end at 8, with offset 12
 * passed on when a new buffer is requested. sub_001D71F8 handles 20-byte elements and sub_001D7358
 * handles 4-byte elements, each taking the header in r4 and the count in r5. If the capacity
 * already covers the count, each only restores its registers. Otherwise it gets a new buffer from
 * sub_001249B0, moves the live elements into it, passes a nonzero old begin to sub_003C0540 and
 * rewrites all three header words. Both keep r16–r20 and r31 in a 96-byte frame and restore them
 * before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reserves room for at least r5 elements of 20 bytes in the header at r4; r4 and r5 are copied
    /// into r16 and r19 so they survive the calls below.
    /// </summary>
    public static unsafe void sub_001D71F8(CpuContext* ctx, byte* ram)
    {
    // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, frame setup
    // included, and no OnReturn is issued.
    if (RuntimeDispatcher.CheckEntry(0x001D71F8u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -96)));  // addiu
    ctx->SetS32(3, unchecked((int)-0x33340000L));  // li
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));  // sq
    ctx->SetU64(3, ctx->GetU64(3) | 0x0000CCCDUL);  // ori
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));  // sq
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));  // sq
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));  // daddu
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));  // sq
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));  // sq
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));  // sd
    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));  // lw
    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(20))));  // subu
    { long _r = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = unchecked((ulong)(int)_r); ctx->HI = unchecked((ulong)(int)(_r >> 32)); ctx->SetS32(2, unchecked((int)_r)); }  // mult
    // Example: begin 0x1000 and capacity end 0x1064 differ by 100; 100 times 0xCCCCCCCD wraps to
    // 20, and 20 >> 2 gives a capacity of 5 elements.
    ctx->SetS32(2, ctx->GetS32(2) >> 2);  // sra
    // Unsigned test capacity < requested; a result of 0 means the buffer is big enough and only
    // the saved registers are restored.
    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(19) ? 1UL : 0UL);  // sltu
    if (ctx->GetU64(2) == ctx->GetU64(0))  // beqz
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));  // lq
    }
    else
    {
    // The zero test on the count is taken before the old end is loaded into r17, because that load
    // runs on both paths.
    bool b_ac0178 = (ctx->GetU64(19) == ctx->GetU64(0));
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));  // lw
    if (!b_ac0178)  // bne
    {
        // Arguments for sub_001249B0: r4 is the header plus 12, r5 the byte size count*20 taken
        // from LO, r6 is 4 and r7 zero; a count of 8 asks for 160 bytes.
        ctx->SetS32(5, unchecked((int)(0 + 20)));  // addiu
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));  // addiu
        { long _r = (long)ctx->GetS32(19) * (long)ctx->GetS32(5); ctx->LO = unchecked((ulong)(int)_r); ctx->HI = unchecked((ulong)(int)(_r >> 32)); }  // mult
        ctx->SetS32(6, unchecked((int)(0 + 4)));  // addiu
        ctx->SetU64(5, ctx->LO);  // mflo
        ctx->SetU64(31, 0x001D7268UL);  // jal
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
        sub_001249B0(ctx, ram);
        // The call's r2 result becomes the new buffer in r18, used as copy destination and new
        // begin.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
    }
    else
    {
        // With a count of zero no call is made and the new buffer pointer is zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
    }
    ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));  // daddu
    bool b_ac01d0 = (ctx->GetU64(2) == ctx->GetU64(17));
    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));  // daddu
    // Each pass moves one 20-byte element from the old range in r2 to the new buffer in r3: two
    // doublewords through left/right loads and stores, which accept unaligned addresses, then one
    // word at offset 16. The loop is skipped when begin equals end, and because it stops only on
    // equality the old byte range has to be a multiple of 20.
    if (!b_ac01d0)  // beq
    {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
        bool b_copy;
        do
        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7U);  // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 0U);  // ldr
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15U);  // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8U);  // ldr
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16U));  // lw
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7U);  // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 0U);  // sdr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15U);  // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8U);  // sdr
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16U, ctx->GetU32(7));  // sw
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 20)));  // addiu
            b_copy = !(ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 20)));  // addiu
        } while (b_copy);  // bne
    }
    // Steps r3 from begin+20 in 20-byte strides while it stays below the old end, reading no
    // memory; r3 and r4 are loaded fresh afterwards.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));  // lw
    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);  // sltu
    bool b_ac03a8 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 20)));  // addiu
    if (!b_ac03a8)  // beqz
    {
        bool b_scan;
        do
        {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);  // sltu
            b_scan = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 20)));  // addiu
        } while (b_scan);  // bnez
    }
    // The 0xCCCCCCCD constant is rebuilt in r17 because r3 was reused above.
    ctx->SetS32(17, unchecked((int)-0x33340000L));  // li
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    bool b_ac0418 = (ctx->GetU64(4) == ctx->GetU64(0));
    ctx->SetU64(17, ctx->GetU64(17) | 0x0000CCCDUL);  // ori
    // A nonzero old begin is passed in r4 to sub_003C0540; a zero begin skips the call.
    if (!b_ac0418)  // beqz
    {
        ctx->SetU64(31, 0x001D7300UL);  // jal
        sub_003C0540(ctx, ram);
    }
    // Begin and end are read from the header again after that call, and r6 = requested*20 is the
    // new capacity in bytes.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    ctx->SetS32(5, unchecked((int)(0 + 20)));  // addiu
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));  // lw
    { long _r = (long)ctx->GetS32(19) * (long)ctx->GetS32(5); ctx->LO = unchecked((ulong)(int)_r); ctx->HI = unchecked((ulong)(int)(_r >> 32)); ctx->SetS32(6, unchecked((int)_r)); }  // mult
    // Offset 0 gets the new buffer, offset 8 the new buffer plus requested*20 and offset 4 the new
    // buffer plus old count*20, so the element count is kept and capacity equals the request.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0U, ctx->GetU32(18));  // sw
    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));  // subu
    { long _r = (long)ctx->GetS32(2) * (long)ctx->GetS32(17); ctx->LO = unchecked((ulong)(int)_r); ctx->HI = unchecked((ulong)(int)(_r >> 32)); ctx->SetS32(2, unchecked((int)_r)); }  // mult
    ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(18))));  // addu
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(4));  // sw
    // Example: an old range of 60 bytes gives 60*0xCCCCCCCD = 12 after wrap, 12 >> 2 = 3 elements,
    // and the new end is the new buffer plus 60.
    ctx->SetS32(2, ctx->GetS32(2) >> 2);  // sra
    { long _r = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); ctx->LO = unchecked((ulong)(int)_r); ctx->HI = unchecked((ulong)(int)(_r >> 32)); ctx->SetS32(3, unchecked((int)_r)); }  // mult
    ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(18))));  // addu
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));  // sw
        // The no-growth path restores r16 in its own branch; both paths then share the restores
        // below.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));  // lq
    }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));  // lq
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));  // lq
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));  // lq
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));  // lq
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));  // ld
    ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 96)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Same growth scheme for 4-byte elements: r4 is the header, r5 the requested count, and
    /// capacity is (capacity end - begin) &gt;&gt; 2 with no division constant.
    /// </summary>
    public static unsafe void sub_001D7358(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x001D7358u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -96)));  // addiu
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));  // sq
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));  // sq
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));  // sq
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));  // sq
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));  // sq
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));  // sd
    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));  // lw
    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(18))));  // subu
    // Example: begin 0x2000 and capacity end 0x2010 give 16 >> 2 = 4; a request of 10 takes the
    // growth path, one of 4 or less changes nothing.
    ctx->SetS32(2, ctx->GetS32(2) >> 2);  // sra
    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL);  // sltu
    if (ctx->GetU64(2) == ctx->GetU64(0))  // beqz
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));  // lq
    }
    else
    {
    // The zero test on the count is captured before the old end is loaded into r20.
    bool b_ac0dc0 = (ctx->GetU64(5) == ctx->GetU64(0));
    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));  // lw
    if (!b_ac0dc0)  // beqz
    {
        // r5 becomes count << 2 bytes and r19 keeps that size across the call as the new capacity
        // in bytes; a count of 10 asks for 40 bytes.
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));  // sll
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));  // addiu
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
        ctx->SetS32(6, unchecked((int)(0 + 4)));  // addiu
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
        ctx->SetU64(31, 0x001D73B8UL);  // jal
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
        sub_001249B0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
    }
    else
    {
        // With a zero count both the new buffer in r17 and the byte size in r19 are zero.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
    }
    // sub_00463750 receives the new buffer in r4, the old begin in r5 and the old byte length end
    // - begin in r6; no element loop is run here.
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // daddu
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
    ctx->SetU64(31, 0x001D73D8UL);  // jal
    ctx->SetS32(6, unchecked((int)(ctx->GetS32(20) - ctx->GetS32(5))));  // subu
    sub_00463750(ctx, ram);
    // Steps r3 from begin+4 in 4-byte strides while below end without touching memory; both
    // branches then reload begin into r4, which held the end.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));  // lw
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);  // sltu
    if (ctx->GetU64(2) == ctx->GetU64(0))  // beqz
    {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    }
    else
    {
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));  // addiu
        bool b_ac0eb8;
        do
        {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);  // sltu
            b_ac0eb8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));  // addiu
        } while (b_ac0eb8);  // bnez
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    }
    // A nonzero old begin is passed to sub_003C0540; either way the end is read back from offset 4
    // afterwards to size the new range.
    if (ctx->GetU64(4) == ctx->GetU64(0))  // beqz
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));  // lw
    }
    else
    {
        ctx->SetU64(31, 0x001D741CUL);  // jal
        sub_003C0540(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));  // lw
    }
    // The new capacity end is the new buffer plus the byte size in r19; the old begin is read
    // before the store that replaces it.
    ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(19))));  // addu
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));  // lw
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(3));  // sw
    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(4))));  // subu
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0U, ctx->GetU32(17));  // sw
    ctx->SetS32(2, ctx->GetS32(2) >> 2);  // sra
    // Shifting right then left by 2 rounds the old byte length down to a multiple of 4, so the new
    // end is the new buffer plus 4 times the old count, e.g. 12 bytes for 3 elements.
    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));  // sll
    ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(2))));  // addu
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));  // sw
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));  // lq
    }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));  // lq
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));  // lq
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));  // lq
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));  // lq
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));  // ld
    ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 96)));  // addiu
        // Control leaves through RuntimeDispatcher.OnReturn with the restored r31, after r16–r20
        // and the 96-byte frame are released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
