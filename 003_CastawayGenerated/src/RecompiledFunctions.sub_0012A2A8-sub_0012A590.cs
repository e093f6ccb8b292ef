/*
 * Three routines run code for an emulated MIPS CPU. They read and write registers through
 * CpuContext and memory through Ps2Memory, with register 29 as the stack pointer, register 31 as
 * the return address and register 0 as the zero value. Each one starts with
 * RuntimeDispatcher.CheckEntry for its own address and stops if that returns true. It then saves
 * the registers it reuses in a stack frame and reloads them before handing the saved return
 * address to OnReturn. sub_0012A2A8 and sub_0012A590 both end by passing sub_00141AF0's result,
 * together with the caller's register 4, to sub_003DE540, and they return that register 4 value.
 * sub_0012A4B0 chooses between sub_0024DE80 and sub_0024DED8 from the results of lookups.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes four register arguments. Register 4 is kept in 17 and returned in register 2. Register
    /// 5 is kept in 19 and selects between two addresses and two record offsets. Register 6 is kept
    /// in 18 and used as a slot index. Only the low byte of register 7 is kept, in 20, as an
    /// element index.
    /// </summary>
    public static unsafe void sub_0012A2A8(CpuContext* ctx, byte* ram)
    {
        // Entry address 1221288 is 0x0012A2A8. A true result ends the method before any register
        // or memory is changed.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(1221288u, ctx, ram))
            return;
        // Opens a 128-byte frame. Offsets 32 to 112 hold full 128-bit copies of registers 16 to
        // 21, and offset 16 holds the 64-bit return address; all of them are reloaded at the end.
        // The argument copies are mixed in with the stores, but each argument register is read
        // before anything overwrites it.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(20, (ctx->GetU64(7) & 255ul));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Before every call, register 31 gets the address just past that call site, so the callee
        // sees the return address the guest expects. Only the value saved at offset 16 is used on
        // exit.
        ctx->SetU64(31, 1221344ul);
        // sub_003DE498 receives the frame base in register 4. The same block at offset 0 is later
        // passed to sub_00141AF0 and sub_003DE4A8, and its first word is read.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DE498(ctx, ram);
        // Register 21 keeps 5308416, so the address 5308416 + 19760 = 5328176 can be rebuilt after
        // calls. The word at 5328176 + 424 is loaded into register 16.
        ctx->SetS32(2, 5308416);
        ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) + 19760));
        ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424u));
        // When that word is zero, sub_004127D8 is called with fixed arguments (5832704 - 9800 =
        // 5822904, 707395584 | 62569, 0, 0), and its register 2 result is used in its place. The
        // result is not stored back here, so a later read of the same word can be zero again.
        if ((ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 707395584);
            ctx->SetS32(4, (ctx->GetS32(4) + -9800));
            ctx->SetU64(5, (ctx->GetU64(5) | 62569ul));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 1221396ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // Both arms set register 5 before the join, so the shared code only adds an offset:
            // 4915200 - 26656 = 4888544 becomes the second argument to sub_00455030.
            ctx->SetS32(5, 4915200);
        }
        else
            ctx->SetS32(5, 4915200);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1221416ul);
        ctx->SetS32(5, (ctx->GetS32(5) + -26656));
        sub_00455030(ctx, ram);
        // The result of sub_00455030 becomes the second argument of sub_00455140. Register 19
        // picks the third argument: 4887512 when nonzero, 4888568 when zero.
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        if ((ctx->GetU64(19) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(6, (ctx->GetS32(2) + -27688));
        }
        else
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(6, (ctx->GetS32(2) + -26632));
        }
        ctx->SetU64(31, 1221452ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00455140(ctx, ram);
        // Register 16 now holds sub_00455140's result. It is used below as the base of an array of
        // word pointers starting at offset 52.
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The slot index is cut to its low byte and kept in register 18. Slot n is read at base +
        // 52 + 4n, so slot 2 is at base + 60.
        ctx->SetU64(2, (ctx->GetU64(18) & 255ul));
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, ((int)ctx->GetU32(2) << 2));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(16)));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
        // A null slot pointer counts as zero elements. Otherwise the count is the low byte of the
        // word just before the pointed-to data, because adding 4294967292u wraps the 32-bit
        // address to pointer - 4.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        else
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        ctx->SetU64(2, (ctx->GetU64(2) & 255ul));
        // Register 2 becomes 1 only when the element index in register 20 is below that count;
        // both values are at most 255. For example, index 3 against a count of 5 gives 1, while
        // index 5 gives 0 and leads to the no-entry path.
        ctx->SetU64(2, ((ctx->GetU64(20) < ctx->GetU64(2)) ? 1UL : 0UL));
        bool hasEntry = false;
        // With an in-range index, the fixed word (or the sub_004127D8 fallback) is fetched again,
        // because the earlier copy in register 16 was overwritten by sub_00455140's result.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
            ctx->SetS32(2, (ctx->GetS32(21) + 19760));
        else
        {
            ctx->SetS32(2, (ctx->GetS32(21) + 19760));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424u));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5832704);
                ctx->SetS32(5, 707395584);
                ctx->SetS32(4, (ctx->GetS32(4) + -9800));
                ctx->SetU64(5, (ctx->GetU64(5) | 62569ul));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 1221544ul);
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_004127D8(ctx, ram);
                ctx->SetS32(5, 4915200);
            }
            else
                ctx->SetS32(5, 4915200);
            // Register 2 holds either the loaded word or sub_004127D8's result. It becomes the
            // first argument to sub_00455030, with 4915200 - 26688 = 4888512 as the second.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1221560ul);
            ctx->SetS32(5, (ctx->GetS32(5) + -26688));
            sub_00455030(ctx, ram);
            // hasEntry ends up true only when all three hold: sub_00455030 returned nonzero, the
            // word at its offset 12 is nonzero, and the word at its offset 4 is nonzero. Register
            // 3 keeps that offset-4 word for the hasEntry branch.
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                }
                else
                    ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Register 2 is set to 4915200 so the hasEntry branch can derive its first fixed
            // address from it.
            ctx->SetS32(2, 4915200);
            hasEntry = (ctx->GetU64(3) != ctx->GetU64(0));
        }
        // Both branches end with the same four calls. The hasEntry branch first calls
        // sub_003D1FB8, which also gets the frame base in register 4.
        if (!hasEntry)
        {
            // Without an entry, sub_00141AF0 runs on the stack block, and its result goes with
            // register 17 to sub_003DE540. Then the word at the frame base and the block itself go
            // to sub_003DE4A8.
            ctx->SetU64(31, 1221600ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00141AF0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1221612ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DE540(ctx, ram);
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 1221624ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DE4A8(ctx, ram);
        }
        else
        {
            // Register 7 is set to 4915200 - 26488 = 4888712, which later moves to register 5 as
            // the second argument of sub_003D1FB8.
            ctx->SetS32(7, (ctx->GetS32(2) + -26488));
            // Register 19 selects which word of the record pointed to by (register 3 + 4) becomes
            // register 10: offset 0 when register 19 is nonzero, offset 4 when it is zero.
            if ((ctx->GetU64(19) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(10, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(10, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            }
            // The loads are interleaved. Register 7 gets word 0 of element register 20 in the slot
            // array; elements are 16 bytes, so index 3 is at +48. Register 8 gets the word at (the
            // word at +4 of the object at offset 368 of register 3's target) + 8 × slot. Register
            // 9 is 4915200 - 26472. Register 6 takes register 10.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, ((int)ctx->GetU32(18) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetS32(5, ((int)ctx->GetU32(20) << 4));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 368u));
            ctx->SetS32(6, ((int)ctx->GetU32(18) << 3));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            ctx->SetS32(9, 4915200);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(9, (ctx->GetS32(9) + -26472));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(6)));
            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(6, (ctx->GetU64(10) + ctx->GetU64(0)));
            // sub_003D1FB8 receives six arguments, in registers 4 to 9, with the frame base first.
            ctx->SetU64(31, 1221732ul);
            ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_003D1FB8(ctx, ram);
            ctx->SetU64(31, 1221740ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00141AF0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1221752ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DE540(ctx, ram);
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 1221764ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DE4A8(ctx, ram);
        }
        // Register 2 returns the caller's register 4 value. It is set before the reloads, which do
        // not touch it.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* exit 0x0012A2A8 */
        return;
    }
    /// <summary>
    /// The result depends on two words at 5308416 + 19376 = 5327792, at offsets 72 and 76, and on
    /// what sub_0027BD20 returns.
    /// </summary>
    public static unsafe void sub_0012A4B0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(1221808u, ctx, ram))
            return;
        // Opens a 48-byte frame: the return address is at offset 0, and registers 17 and 16 are at
        // 16 and 32. Register 17 keeps 5308416 so the base 5327792 can be rebuilt after the call.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(3, 5308416);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (ctx->GetS32(3) + 19376));
        // The first lookup runs when the word at offset 76 is nonzero, or, if it is zero, when the
        // word at offset 72 is nonzero. If both are zero, register 16 stays 0.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        bool firstLookup = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!firstLookup)
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
            firstLookup = (ctx->GetU64(2) != ctx->GetU64(0));
        }
        if (firstLookup)
        {
            // sub_0027BD20 is given 4915200 - 28696 = 4886504, and its register 2 result decides
            // register 16.
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, 1221872ul);
            ctx->SetS32(4, (ctx->GetS32(4) + -28696));
            sub_0027BD20(ctx, ram);
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            // Register 16 becomes 1 for a result of 0 or of 6 to 9. Negative results, 1 to 5, and
            // 10 or more leave it 0. For example, 7 is not below 6 but is below 10, so it sets the
            // flag.
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
                ctx->SetS32(16, 1);
            else
            {
                ctx->SetU64(2, ((ctx->GetS64(3) < 10L) ? 1UL : 0UL));
                if ((!((ctx->GetS64(3) < 0L))))
                {
                    bool belowTen = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetU64(2, ((ctx->GetS64(3) < 6L) ? 1UL : 0UL));
                    if (belowTen && (ctx->GetU64(2) == ctx->GetU64(0)))
                        ctx->SetS32(16, 1);
                }
            }
        }
        // Register 3 is rebuilt from register 17 because the call may have replaced it. The second
        // check runs only while register 16 is still 0.
        ctx->SetS32(3, (ctx->GetS32(17) + 19376));
        bool positive = false;
        if ((ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            bool secondLookup = (ctx->GetU64(2) != ctx->GetU64(0));
            // Register 4 starts at 0, so when both words are zero, register 2 becomes 0 << 16 and
            // the value tested is 0.
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!secondLookup)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
                secondLookup = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, ((int)ctx->GetU32(4) << 16));
            }
            if (secondLookup)
            {
                // The second lookup calls sub_0027BD20 with 4915200 - 26464 = 4888736.
                ctx->SetS32(4, 4915200);
                ctx->SetU64(31, 1221952ul);
                ctx->SetS32(4, (ctx->GetS32(4) + -26464));
                sub_0027BD20(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                // Shifting left and then arithmetic right by 16 sign-extends the low 16 bits. Only
                // a result whose low half is 1 to 32767 counts as positive; 0x1FFFF, for example,
                // becomes -1.
                ctx->SetS32(2, ((int)ctx->GetU32(4) << 16));
            }
            ctx->SetS32(4, (ctx->GetS32(2) >> 16));
            positive = (ctx->GetS64(4) > 0L);
        }
        // If register 16 is set or the second result is not positive, control goes straight to
        // sub_0024DE80. Otherwise sub_0024DED8 runs first, and sub_0024DE80 runs only when that
        // returns zero in register 2.
        if (!positive)
        {
            ctx->SetU64(31, 1221980ul);
            sub_0024DE80(ctx, ram);
            // Register 16 is reloaded from offset 32 after each call. Whichever callee ran last
            // leaves its register 2 as this routine's result, since the epilogue does not change
            // register 2.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 1221996ul);
            sub_0024DED8(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 1222012ul);
                sub_0024DE80(ctx, ram);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
        }
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* exit 0x0012A4B0 */
        return;
    }
    /// <summary>
    /// Takes a destination in register 4, kept in 17 and returned in register 2, and an index in
    /// register 5, kept in 16.
    /// </summary>
    public static unsafe void sub_0012A590(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(1222032u, ctx, ram))
            return;
        // Opens a 64-byte frame: the return address is at 16, registers 17 and 16 are at 32 and
        // 48, and a work block at offset 0 is passed by address to several calls.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(5, 4915200);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // sub_003DE540 first receives the work block and 4915200 - 28976 = 4886224.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 1222072ul);
        ctx->SetS32(5, (ctx->GetS32(5) + -28976));
        sub_003DE540(ctx, ram);
        // The unsigned test sends indexes 0 to 6 through the table. Any other value, including one
        // that would be negative as signed, goes to the tail without a sub_003DE5E0 call.
        ctx->SetU64(2, ((ctx->GetU64(16) < 7ul) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
            ctx->SetS32(2, 4915200);
        else
        {
            ctx->SetS32(2, 4915200);
            // The table at 4915200 - 26368 = 4888832 holds one word per index, so index 2 reads
            // 4888840.
            ctx->SetS32(3, ((int)ctx->GetU32(16) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + -26368));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Each table word is a code address. The seven case labels are addresses of blocks
            // inside this routine, and each block calls sub_003DE5E0 with the work block and its
            // own fixed address, from 4888752 for the first case to 4888816 for the last.
            switch (ctx->GetU32(4))
            {
                case 1222108u:
                    ctx->SetS32(5, 4915200);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1222124ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + -26448));
                    sub_003DE5E0(ctx, ram);
                    break;
                case 1222132u:
                    ctx->SetS32(5, 4915200);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1222148ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + -26440));
                    sub_003DE5E0(ctx, ram);
                    break;
                case 1222156u:
                    ctx->SetS32(5, 4915200);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1222172ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + -26432));
                    sub_003DE5E0(ctx, ram);
                    break;
                case 1222180u:
                    ctx->SetS32(5, 4915200);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1222196ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + -26416));
                    sub_003DE5E0(ctx, ram);
                    break;
                case 1222204u:
                    ctx->SetS32(5, 4915200);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1222220ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + -26408));
                    sub_003DE5E0(ctx, ram);
                    break;
                case 1222228u:
                    ctx->SetS32(5, 4915200);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1222244ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + -26400));
                    sub_003DE5E0(ctx, ram);
                    break;
                case 1222252u:
                    ctx->SetS32(5, 4915200);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1222268ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + -26384));
                    sub_003DE5E0(ctx, ram);
                    break;
                default:
                    // A table word that matches no case goes to JumpIndirect, and the method
                    // returns at once, skipping its tail calls and epilogue.
                    Castaway.Core.RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        // Every index that reaches this point, in range or not, runs the same tail as the no-entry
        // path of sub_0012A2A8.
        ctx->SetU64(31, 1222276ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00141AF0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 1222288ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003DE540(ctx, ram);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, 1222300ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DE4A8(ctx, ram);
        // Register 2 returns the destination pointer that came in register 4, before the frame is
        // released.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* exit 0x0012A590 */
        return;
    }
}
