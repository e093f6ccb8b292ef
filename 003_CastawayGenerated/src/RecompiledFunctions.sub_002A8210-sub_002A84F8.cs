/*
 * Four routines work on a CPU register context (ctx) and a RAM byte buffer, and each fills fields
 * at fixed offsets from a base address that arrives in register 4. The first three share one
 * shape. In each step, sub_0034A9E8 is called with the address in register 18 and a key constant
 * in register 5; if register 2 then differs from register 0, the word it points at is loaded and
 * handed, with a field address, to sub_00261738. Afterwards they set words near +136 and call
 * sub_0029C9E0 with the word at register 18 + 492. sub_002A84F8 instead picks one of four branches
 * from register 5, writes a field at +336 plus a slot offset, and passes register 6 on to
 * sub_003DFCA0. Every routine saves registers 16, 17, 18 and 31 in a 64-byte frame below register
 * 29 and restores them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the fields at +180, +188, +192 and +196 of the base block from four lookups, using
    /// keys 5046272 plus -15808, -18376, -18368 and -26608, then sets status words and calls
    /// sub_0029C9E0.
    /// </summary>
    public static unsafe void sub_002A8210(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the whole body is skipped, so
        // neither the stack frame nor any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x002A8210, ctx, ram))
        {
            return;
        }
        // Frame layout: +0 holds the 64-bit register 31, and +16, +32 and +48 hold the 128-bit
        // registers 18, 17 and 16. The epilogue reads the same slots back, so a change to the size
        // or to an offset must be made at both ends.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(18));
        // Register 16 keeps the incoming register-4 base, because register 4 is reused as the
        // argument of every call below, and all later field offsets are taken from it.
        ctx->SetU64(16, (ulong)((ctx->GetS64(4) + ctx->GetS64(0))));
        // 5308416 + 19760 = 5328176. This value stays in register 18 as the first argument of each
        // sub_0034A9E8 call and is also the base for the +492 read at the end.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(5) + -15808);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        // Register 31 gets a new value before each call. The caller's own value was already stored
        // at frame +0, which is why it can be restored for OnReturn.
        ctx->SetU64(31, 2785860);
        // The field address (base + 180) is computed before the call and held in register 17
        // across it, so it can become register 4 for sub_00261738 afterwards.
        ctx->SetS32(17, ctx->GetS32(16) + 180);
        sub_0034A9E8(ctx, ram);
        // Register 5 is first set from register 0 as a default. Only when the lookup leaves
        // register 2 different from register 0 is it replaced by the 32-bit word at the address in
        // register 2.
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2785880);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        // The same lookup-then-store step repeats for +188. Register 5 must be rebuilt from
        // 5046272 because the previous step overwrote it.
        ctx->SetS32(17, ctx->GetS32(16) + 188);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2785900);
        ctx->SetS32(5, ctx->GetS32(5) + -18376);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2785920);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 192);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2785940);
        ctx->SetS32(5, ctx->GetS32(5) + -18368);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2785960);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 196);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2785980);
        ctx->SetS32(5, ctx->GetS32(5) + -26608);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786000);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        // Status words are set: +164 = 1 and +136 = 3, while +168, +140 and +148 take register 0.
        // Register 5 is left pointing at +136 for sub_0029C9E0.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 164), ctx->GetU32(3));
        ctx->SetS32(5, ctx->GetS32(16) + 136);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 136), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 168), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 140), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 148), ctx->GetU32(0));
        ctx->SetU64(31, 2786040);
        // Register 4 receives the word at 5328176 + 492 = 5328668.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 492)));
        sub_0029C9E0(ctx, ram);
        // The saved registers come back from the same frame slots they were stored in, and
        // register 29 is then raised by the 64 it was lowered by.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control passes to OnReturn with the register 31 value just restored from the frame, not
        // with any of the values loaded before the calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// The steps match sub_002A8210 except for the first lookup key and the values loaded into
    /// register 31 before each call.
    /// </summary>
    public static unsafe void sub_002A8310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002A8310, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(16, (ulong)((ctx->GetS64(4) + ctx->GetS64(0))));
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(17));
        // This key (5046272 - 15768) is the only lookup constant that differs from sub_002A8210.
        ctx->SetS32(5, ctx->GetS32(5) + -15768);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786116);
        ctx->SetS32(17, ctx->GetS32(16) + 180);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786136);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 188);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786156);
        ctx->SetS32(5, ctx->GetS32(5) + -18376);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786176);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 192);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786196);
        ctx->SetS32(5, ctx->GetS32(5) + -18368);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786216);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 196);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786236);
        ctx->SetS32(5, ctx->GetS32(5) + -26608);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786256);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 164), ctx->GetU32(3));
        ctx->SetS32(5, ctx->GetS32(16) + 136);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 136), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 168), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 140), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 148), ctx->GetU32(0));
        ctx->SetU64(31, 2786296);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 492)));
        sub_0029C9E0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// This routine follows the same pattern with a first key of 5046272 - 15736. The +196 field
    /// gets a fixed constant instead of a lookup, and the status values differ.
    /// </summary>
    public static unsafe void sub_002A8410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002A8410, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(16, (ulong)((ctx->GetS64(4) + ctx->GetS64(0))));
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(5) + -15736);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786372);
        ctx->SetS32(17, ctx->GetS32(16) + 180);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786392);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 188);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786412);
        ctx->SetS32(5, ctx->GetS32(5) + -18376);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786432);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 192);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786452);
        ctx->SetS32(5, ctx->GetS32(5) + -18368);
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2786472);
        ctx->SetU64(4, (ulong)((ctx->GetS64(17) + ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        // There is no sub_0034A9E8 call here. sub_00261738 receives base + 196 and 5046272 - 28464
        // = 5017808 directly, so the register 2 check does not apply to this field.
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, ctx->GetS32(16) + 196);
        ctx->SetU64(31, 2786488);
        ctx->SetS32(5, ctx->GetS32(5) + -28464);
        sub_00261738(ctx, ram);
        // Unlike the sibling routines, +136 gets 2 and +140 gets 1 here. +164 is still 1, and +168
        // and +148 take register 0.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 2);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 136), ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(16) + 136);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 140), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 164), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 168), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 148), ctx->GetU32(0));
        ctx->SetU64(31, 2786528);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 492)));
        sub_0029C9E0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// The branch is chosen from register 5. The base in register 4 is kept in register 17, and
    /// register 6 is kept in register 18 for the final sub_003DFCA0 call.
    /// </summary>
    public static unsafe void sub_002A84F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002A84F8, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ctx->GetS64(4) + ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetU64(18, (ulong)((ctx->GetS64(6) + ctx->GetS64(0))));
        // isOne compares register 5 with register 2, which was just set to 1.
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        int slot = 1;
        if (!isOne)
        {
            // Register 2 becomes 1 when register 5 is below 2 as a signed value, and 0 otherwise.
            // atLeastTwo then tests that result against register 0.
            ctx->SetU64(2, (ctx->GetS64(5) < 2 ? (ulong)1 : (ulong)0));
            bool atLeastTwo = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            // With register 0 reading zero: r5 = 2 gives a test result of 0, atLeastTwo holds, r5
            // equals the new register 2 and the slot is 2. r5 = 0 gives 1, atLeastTwo fails, r5
            // matches register 0 and the slot is 0. Values such as 3 or -1 match neither and give
            // slot -1.
            bool matched = atLeastTwo
                ? ctx->GetU64(5) == ctx->GetU64(2)
                : ctx->GetU64(5) == ctx->GetU64(0);
            // Register 16 = r5 * 4, computed as a 32-bit shift that drops the top two bits. Only
            // the -1 path keeps it; for example r5 = 3 gives 12, which addresses field base + 348.
            // The other slots overwrite it.
            ctx->SetS32(16, (int)ctx->GetU32(5) << 2);
            if (matched)
            {
                slot = atLeastTwo ? 2 : 0;
            }
            else
            {
                slot = -1;
                // 5046272 is loaded early; the fallback branch adds -28464 to it.
                ctx->SetS32(5, 5046272);
            }
        }
        if (slot == 0)
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -15704);
            ctx->SetU64(31, 2786652);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034A9E8(ctx, ram);
            // Slot 0 targets field base + 336. The address goes into register 16 before
            // sub_00261738, which lets it stand in as that call's register 4.
            ctx->SetS32(16, ctx->GetS32(17) + 336);
            ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2786676);
            ctx->SetU64(4, (ulong)((ctx->GetS64(16) + ctx->GetS64(0))));
            sub_00261738(ctx, ram);
            // Register 16 is cleared from register 0 so that the shared tail's 336 + register 16
            // lands on the same field this branch wrote.
            ctx->SetU64(16, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        }
        else if (slot == 1)
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -15672);
            ctx->SetU64(31, 2786704);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034A9E8(ctx, ram);
            // Slot 1 uses key 5046272 - 15672 and field base + 340.
            ctx->SetS32(16, ctx->GetS32(17) + 340);
            ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2786728);
            ctx->SetU64(4, (ulong)((ctx->GetS64(16) + ctx->GetS64(0))));
            sub_00261738(ctx, ram);
            // 4 makes the tail compute 336 + 4 = 340, the field just written.
            ctx->SetS32(16, 4);
        }
        else if (slot == 2)
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -15640);
            ctx->SetU64(31, 2786756);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034A9E8(ctx, ram);
            // Slot 2 uses key 5046272 - 15640 and field base + 344.
            ctx->SetS32(16, ctx->GetS32(17) + 344);
            ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2786780);
            ctx->SetU64(4, (ulong)((ctx->GetS64(16) + ctx->GetS64(0))));
            sub_00261738(ctx, ram);
            // 8 makes the tail compute 336 + 8 = 344.
            ctx->SetS32(16, 8);
        }
        else
        {
            // In the fallback, 5017808 is written straight into base + 336 + r5 * 4, with no
            // lookup and no register 2 check.
            ctx->SetS32(4, ctx->GetS32(16) + 336);
            ctx->SetS32(5, ctx->GetS32(5) + -28464);
            ctx->SetU64(31, 2786804);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            sub_00261738(ctx, ram);
        }
        // In every branch the tail hands sub_00261C50 the address base + 336 + register 16, which
        // is the same field the branch just filled.
        ctx->SetS32(4, ctx->GetS32(16) + 336);
        ctx->SetU64(31, 2786816);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        sub_00261C50(ctx, ram);
        // Register 4 takes back the original register 6. Register 5 takes the value sub_00261C50
        // left in register 2, and both go to sub_003DFCA0.
        ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
        ctx->SetU64(31, 2786828);
        ctx->SetU64(5, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));
        sub_003DFCA0(ctx, ram);
        // Registers are restored from the frame in the same layout as the prologue, before the
        // return through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
