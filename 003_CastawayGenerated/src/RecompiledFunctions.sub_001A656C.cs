/*
 * Works on one entry of a 12-slot ring of 64-byte records inside the structure whose address
 * arrives in register 16. Register 20 picks the entry as an offset counted from the word at +768,
 * and the word at +772 closes the live range. An offset outside that range returns 0 in register
 * 2. Otherwise sub_0024D730 and flag bits at +52 of the entry choose the path: a short one that
 * may hand the entry to sub_002BBD28, or a longer chain through sub_001DC4D8, sub_003260E8,
 * sub_001A6418, sub_002BBC60 and sub_004525B8. Every exit after the range check returns 1.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure address in register 16 and the entry offset in register 20, and returns
    /// its result in register 2; register 29 serves as the stack pointer for the frame slots used
    /// below.
    /// </summary>
    public static unsafe void sub_001A656C(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry point, nothing here runs and no register or
        // memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x001a656c, ctx, ram)) return;
        // Register 19 and the return address are stored before register 19 is reused as the
        // divisor and as a fixed address base.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        do
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772)));
            // Live count is the word at +772 minus the word at +768, so equal words mean an empty
            // range.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            // Unsigned test, so a negative offset in register 20 is seen as huge and fails the
            // range check.
            ctx->SetU64(2, (ulong)((ctx->GetU64(20) < ctx->GetU64(2)) ? 1 : 0));
            bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
            if (!inRange)
            {
                // Zero in register 2 is the only failing result of this method, and it is returned
                // only from here.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                break;
            }
            // Taking the remainder by 12 wraps the position into the ring; the trap below tests
            // register 19, which holds 12 here, so it is not taken.
            ctx->SetS32(19, 12);
            { uint __div_n = ctx->GetU32(2), __div_d = ctx->GetU32(19); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
              else { ctx->LO = (ulong)(int)(__div_n / __div_d);
              ctx->HI = (ulong)(int)(__div_n % __div_d); } }
            if (ctx->GetU64(19) == ctx->GetU64(0))
                RuntimeDispatcher.Break(ctx, ram, 7);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->HI);
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 6));
            // Slot address is base plus remainder times 64; for example with +768 at 10 and offset
            // 3, position 13 gives remainder 1 and the slot at base+64.
            ctx->SetS32(18, ctx->GetS32(16) + ctx->GetS32(3));
            // Register 31 is loaded with a resume address before each call, the same register this
            // method hands to OnReturn at its exit.
            ctx->SetU64(31, (ulong)0x001a65bcu);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // The entry address goes to sub_0024D730 in register 4; a zero result leaves register
            // 17 at zero, and the entry is then not selected.
            sub_0024D730(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52)));
                ctx->SetS32(17, 1);
                // Bit 4 of the word at +52 of the entry: when set, register 17 drops back to zero.
                ctx->SetS32(2, (int)((ctx->GetS32(2)) >> 4));
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (ctx->GetU64(2) != 0)
                    ctx->SetU64(17, ctx->GetU64(0));
            }
            bool isClear = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (!isClear)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52)));
                // Bit 1 of the same word: when clear, the entry is selected outright with register
                // 2 equal to 1.
                ctx->SetS32(2, (int)((ctx->GetS32(2)) >> 1));
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!flagClear)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768)));
                    // With bit 1 set, the entry stays selected only if the range is non-empty and
                    // the entry sits in the slot of the word at +768.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        { uint __div_n = ctx->GetU32(3), __div_d = ctx->GetU32(19); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
                          else { ctx->LO = (ulong)(int)(__div_n / __div_d);
                          ctx->HI = (ulong)(int)(__div_n % __div_d); } }
                        // The remainder was already computed from the divisor still in register
                        // 19; loading 12 here only feeds the trap check.
                        ctx->SetS32(3, 12);
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                            RuntimeDispatcher.Break(ctx, ram, 7);
                        ctx->SetU64(2, ctx->HI);
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        // XOR of the two slot addresses is zero only when they match, which keeps
                        // register 17 at 1.
                        ctx->SetU64(2, ctx->GetU64(18) ^ ctx->GetU64(2));
                        if (ctx->GetU64(2) != 0)
                            ctx->SetU64(17, ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            bool selected = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is loaded with the fixed base before the branch, and only the selected
            // path uses it.
            ctx->SetS32(2, 5308416);
            if (!selected)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 776));
                // A nonzero byte at +776 ends the short path with result 1.
                bool busy = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (busy) break;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                // This second range test is signed and reads the counts afresh, so the entry
                // position is recomputed after it.
                ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2)) ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
                if (outOfRange)
                {
                    ctx->SetS32(2, 1);
                    break;
                }
                ctx->SetS32(2, 12);
                { uint __div_n = ctx->GetU32(3), __div_d = ctx->GetU32(2); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
                  else { ctx->LO = (ulong)(int)(__div_n / __div_d);
                  ctx->HI = (ulong)(int)(__div_n % __div_d); } }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetS32(3, 5308416);
                // A word at a fixed address is read; when zero, the entry is not passed on and the
                // result is still 1.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19460)));
                ctx->SetU64(4, ctx->HI);
                ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 6));
                bool noHandler = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(4));
                if (noHandler)
                {
                    ctx->SetS32(2, 1);
                    break;
                }
                ctx->SetU64(31, (ulong)0x001a668cu);
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                // sub_002BBD28 receives that word in register 4 and the entry slot address in
                // register 5.
                sub_002BBD28(ctx, ram);
                ctx->SetS32(2, 1);
                break;
            }
            // Register 19 now holds a fixed address; its word at +84 gates both clearing the byte
            // at +776 here and the sub_002BBC60 call later.
            ctx->SetS32(19, ctx->GetS32(2) + 19376);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 776, (byte)(ctx->GetU32(0)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 776));
            bool locked = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (locked) break;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768)));
            ctx->SetS32(5, 12);
            if (ctx->GetU64(5) == ctx->GetU64(0))
                RuntimeDispatcher.Break(ctx, ram, 7);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
            { uint __div_n = ctx->GetU32(3), __div_d = ctx->GetU32(5); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
              else { ctx->LO = (ulong)(int)(__div_n / __div_d);
              ctx->HI = (ulong)(int)(__div_n % __div_d); } }
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
            ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetU64(31, (ulong)0x001a66e0u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_001DC4D8 gets the structure in register 4 and the entry slot in register 5; a
            // zero result ends with 1.
            sub_001DC4D8(ctx, ram);
            bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (rejected) break;
            ctx->SetU64(31, (ulong)0x001a66f0u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0024D730(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)0x001a66fcu);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The stack pointer goes to sub_003260E8 as its second argument, and the word at the
            // stack pointer is read afterwards as a second result.
            sub_003260E8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool found = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!found)
            {
                // When sub_003260E8 returns zero and the stack word is also zero, the method
                // returns 1 without further calls.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (empty) break;
            }
            ctx->SetU64(31, (ulong)0x001a671cu);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // sub_001A6418 receives the structure and the original offset; its result is kept in
            // register 16, which the base no longer needs.
            sub_001A6418(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84)));
            bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            if (!inactive)
            {
                ctx->SetU64(31, (ulong)0x001a6734u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0024D628(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)0x001a6750u);
                ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_002BBC60 takes, in order, the word at +84, the entry slot, the sub_0024D628
                // result, the sub_003260E8 result, the stack word and the sub_001A6418 result.
                sub_002BBC60(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            }
            // The stack word, reread after the call, decides whether sub_004525B8 runs; it is
            // passed to it in register 4.
            bool nothingToFree = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (nothingToFree) break;
            ctx->SetU64(31, (ulong)0x001a6764u);
            sub_004525B8(ctx, ram);
            ctx->SetS32(2, 1);
        } while (false);
        // Restores saved registers from the frame at fixed offsets, then moves the stack pointer
        // up by 112 and returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
