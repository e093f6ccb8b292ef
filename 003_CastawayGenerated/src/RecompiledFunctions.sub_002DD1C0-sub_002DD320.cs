/*
 * Two guest routines that run on a shared CpuContext and guest RAM. Each one saves the 128-bit
 * registers 16 and 17 and the return address in a 48-byte frame below register 29, and works on
 * the object passed in register 4. Each restores that frame before handing the guest return
 * address to RuntimeDispatcher.OnReturn. sub_002DD1C0 rewrites two fields of an object, passes its
 * sub-objects to a chain of helpers, and may pass the object itself to sub_003C0480. sub_002DD320
 * compares its second argument against several values through sub_0047C808, then either sets a
 * flag field or forwards to a lazily created shared instance. Before each call, register 31 is set
 * to the guest address that follows the call site.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002DD1C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body is skipped,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002DD1C0u, ctx, ram)) return;
        // Frame layout: the return address is at sp+0, register 17 at sp+16 and register 16 at
        // sp+32. The epilogue reads the same offsets, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // From here on, register 16 holds the object (first argument) and register 17 the second
        // argument. Registers 4 and 5 are reused for each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 14504);
        ctx->SetS32(3, ctx->GetS32(3) + 13128);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(2));
        // The word at offset 0 of the object decides whether the helper block runs. Offsets 132
        // and 136 are overwritten first in either case.
        bool c = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        if (!c)
        {
            // Each of the first three helpers gets the word at offset 4, 8 or 12 in register 4,
            // and the address obj+40, obj+56 or obj+72 in register 5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x002DD204ul);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 0x002DD210ul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x002DD21Cul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 4 becomes a 0/1 flag that is set when either the word at offset 96 or the
            // one at 88 is non-zero. Example: if [obj+96]=0 and [obj+88]=5, the flag is 1, so
            // sub_002807D8 runs with register 5 = obj+88.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool bne0 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bne0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                bne0 = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (bne0)
                ctx->SetS32(4, 1);
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!isZero)
            {
                ctx->SetU64(31, 0x002DD250ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                sub_002807D8(ctx, ram);
                // Register 3 is recomputed because the call may change it.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // The same two-word test on offsets 112 and 104 gates sub_0027C518, which gets the
            // word at offset 20 and the address obj+104.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bne0 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bne0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
                bne0 = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (bne0)
                ctx->SetS32(4, 1);
            // Both branches leave the word at offset 24 in register 4, so the next test sees it
            // either way. The same load-ahead feeds the tests on offsets 28, 32 and 36.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 0x002DD284ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            // Each of the four trailing helpers runs only when its word (offset 24, 28, 32 or 36)
            // is non-zero. It receives that word, plus the word at offset 124 as the second
            // argument.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            else
            {
                ctx->SetU64(31, 0x002DD298ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            else
            {
                ctx->SetU64(31, 0x002DD2ACul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            else
            {
                ctx->SetU64(31, 0x002DD2C0ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            bool eq = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is set again after the call because the callee may overwrite it. Both
            // outer paths reach the shared tail with the same register 2.
            ctx->SetS32(2, 5308416);
            if (!eq)
            {
                ctx->SetU64(31, 0x002DD2D4ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 5308416);
            }
        }
        else
        {
            ctx->SetS32(2, 5308416);
        }
        // This tail runs whether or not the word at offset 0 was zero. sub_00277398 gets the word
        // at guest address 5308416 + 20256 and the value 26, then sub_00279AB8 gets the word at
        // offset 140.
        ctx->SetS32(5, 26);
        ctx->SetU64(31, 0x002DD2E4ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        sub_00277398(ctx, ram);
        ctx->SetU64(31, 0x002DD2ECul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        sub_00279AB8(ctx, ram);
        ctx->SetS32(2, 4980736);
        // Only bit 0 of the second argument matters here. For example, 3 has bit 0 set, so
        // sub_003C0480 is called with the object, while 2 skips the call. Offset 132 is
        // overwritten with a different constant before this test.
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        var x3_v = ctx->GetU64(3);
        var x0_v = ctx->GetU64(0);
        bool isZero2 = x3_v == x0_v;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        if (!isZero2)
        {
            ctx->SetU64(31, 0x002DD308ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores from the offsets the prologue used, pops the 48 bytes and resumes at the saved
        // guest return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares the second argument against values built from one constant base through
    /// sub_0047C808, with a zero return selecting a branch. It then updates either the object in
    /// the first argument or a shared instance.
    /// </summary>
    public static void sub_002DD320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DD320u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 17 keeps the object and register 16 the second argument. On the path where the
        // first result is zero, register 16 is reassigned to a base value, and the argument is not
        // read again.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002DD344ul);
        ctx->SetS32(4, ctx->GetS32(4) + 11936);
        // Register 5 still holds the caller's second argument, so this first comparison uses it
        // directly.
        sub_0047C808(ctx, ram);
        bool bne0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (!bne0)
        {
            // The word at base + 10540 caches an instance. When it is zero, sub_003C03B0 is called
            // with 140, its result goes to sub_00273678, and that return is stored back so later
            // calls reuse it.
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            if (isZero)
            {
                ctx->SetU64(31, 0x002DD364ul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002DD36Cul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
            }
            // The cached instance is passed to sub_002737C8 together with -1434255360 OR'd with
            // 2694.
            ctx->SetS32(5, -1434255360);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            ctx->SetU64(31, 0x002DD380ul);
            ctx->SetU64(5, ctx->GetU64(5) | 2694ul);
            sub_002737C8(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002DD394ul);
            ctx->SetS32(4, ctx->GetS32(4) + 11952);
            sub_0047C808(ctx, ram);
            // A non-zero result continues down a chain of comparisons at base offsets 11960,
            // 12008, 11976 and 11992. A zero result stores 1 at offset 148 of the object.
            bool bne1 = ctx->GetU64(2) != ctx->GetU64(0);
            if (bne1)
            {
                ctx->SetS32(4, 5046272);
                // Register 5 is reloaded before each call because the callee may overwrite it.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002DD3B4ul);
                ctx->SetS32(4, ctx->GetS32(4) + 11960);
                sub_0047C808(ctx, ram);
                bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (!isZero)
                {
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(31, 0x002DD3C8ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 12008);
                    sub_0047C808(ctx, ram);
                    isZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!isZero)
                    {
                        ctx->SetS32(4, 5046272);
                        ctx->SetU64(31, 0x002DD3DCul);
                        ctx->SetS32(4, ctx->GetS32(4) + 11976);
                        sub_0047C808(ctx, ram);
                        isZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!isZero)
                        {
                            ctx->SetS32(4, 5046272);
                            ctx->SetU64(31, 0x002DD3F0ul);
                            ctx->SetS32(4, ctx->GetS32(4) + 11992);
                            sub_0047C808(ctx, ram);
                            // Offset 152 is cleared only when the four earlier chain comparisons
                            // all return non-zero and this last one returns zero. A zero result
                            // from any earlier comparison in the chain leaves the object
                            // unchanged.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(0));
                            }
                        }
                    }
                }
            }
            else
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(2));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
