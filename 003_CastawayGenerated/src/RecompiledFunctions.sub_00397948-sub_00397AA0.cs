/*
 * Two routines work on a CPU register context and byte-addressed RAM. Arguments arrive in
 * registers 4 to 6, a result leaves in register 2, register 29 serves as the stack pointer and
 * register 31 as the return address. Each routine first offers its entry address to
 * RuntimeDispatcher.CheckEntry, then reserves a frame, saves the registers it reuses, calls other
 * sub_ routines on the same ctx and ram, restores those registers and passes register 31 to
 * RuntimeDispatcher.OnReturn. Before each call, register 31 is set to the address just after that
 * call.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns its first argument (register 4) in register 2 on every path, after storing into the
    /// word it points to either the word sub_00397648 left at frame offset 0 or, when that word is
    /// zero, a newly built 24-byte-request record.
    /// </summary>
    public static unsafe void sub_00397948(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped, so no frame is made and no
        // register is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x397948u, ctx, ram)) return;
        // block_00397948
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        // The 128-byte frame holds full 128-bit copies of registers 16 to 20 and the 64-bit return
        // address, all reloaded at the same offsets before returning.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // The three arguments are moved into saved registers 17, 18 and 19 because the calls below
        // reuse registers 4 to 6.
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetU64(31, 0x397978ul);
        // The frame base is passed as the output area; the word the callee leaves at offset 0
        // decides which branch runs.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00397648(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
        bool b = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!b)
        {
            ctx->SetU64(31, 0x39798cul);
            // The found word is stored through the first argument before any other call touches
            // it.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0u), ctx->GetU32(2));
            sub_00399D88(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
            bool c = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!c)
            {
                ctx->SetU64(31, 0x3979a0ul);
                // The pattern repeats throughout: sub_00399D98 is called on a held word, and only
                // when it returns zero in register 2 is sub_00399DA8 called on the same word,
                // reloaded from the frame.
                sub_00399D98(ctx, ram);
                bool d = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (!d)
                {
                    ctx->SetU64(31, 0x3979b0ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                    sub_00399DA8(ctx, ram);
                    ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
                }
            }
        }
        else
        {
            // Register 20 keeps this fixed base so the same word can be read again before the
            // second sub_003AD6B8 call.
            ctx->SetS32(20, (5439488));
            ctx->SetS32(5, (24));
            ctx->SetU64(31, 0x3979c8ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294940952u)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The returned pointer gets offset 0 cleared, offsets 4 onward handed to sub_003642B0
            // with the third argument, then offsets 8 = 1 and 12, 16, 20 = 0.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(0));
            ctx->SetU64(31, 0x3979dcul);
            ctx->SetS32(4, (ctx->GetS32(16) + 4));
            sub_003642B0(ctx, ram);
            ctx->SetS32(3, (1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(0));
            bool f = (ctx->GetU64(16) == ctx->GetU64(0));
            // The new record is parked at frame offset 16 so it survives the calls that follow and
            // can be reloaded later.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU32(16));
            if (!f)
            {
                ctx->SetU64(31, 0x397a00ul);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00399D88(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294940952u)));
            ctx->SetU64(31, 0x397a0cul);
            ctx->SetS32(5, (8));
            // The second request uses size argument 8; the result is linked in front of the list
            // whose head word the second argument points to.
            sub_003AD6B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
            // Pushing works as next = old head, then head = new node; for example, with head
            // pointing at node A, the new node's offset 4 becomes A and the head becomes the new
            // node.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0u), ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
            bool g = (ctx->GetU64(4) == ctx->GetU64(0));
            // The first argument now receives the new record instead of the zero word.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0u), ctx->GetU32(4));
            if (!g)
            {
                ctx->SetU64(31, 0x397a34ul);
                sub_00399D88(ctx, ram);
            }
            // The record slot and the offset-0 slot are each checked separately, so both go
            // through the sub_00399D98/sub_00399DA8 pair when nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
            }
            else
            {
                ctx->SetU64(31, 0x397a48ul);
                sub_00399D98(ctx, ram);
                bool h = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                if (!h)
                {
                    ctx->SetU64(31, 0x397a58ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
                    sub_00399DA8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                }
            }
            bool i = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!i)
            {
                ctx->SetU64(31, 0x397a6cul);
                sub_00399D98(ctx, ram);
                bool j = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (!j)
                {
                    ctx->SetU64(31, 0x397a7cul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                    sub_00399DA8(ctx, ram);
                    ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
                }
            }
        }
        // Restores mirror the saves exactly; register 2 already holds the first argument at this
        // point.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 if the table has no entries or every step left a nonzero word at
    /// frame offset 0, and returns 0 as soon as one step leaves zero. The second argument points to
    /// a word whose object links at offset 16 to a count at offset 40 and an entry array at offset
    /// 44.
    /// </summary>
    public static unsafe void sub_00397AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x397aa0u, ctx, ram)) return;
        // block_00397AA0
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        // Register 16 is the loop index, starting at 0.
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 16u)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 40u)));
        // The count is compared as signed, so zero or a negative value skips the loop and leaves
        // the result 1.
        bool b = (ctx->GetS64(4) <= 0L);
        ctx->SetS32(19, (1));
        if (!b)
        {
            ctx->SetS32(21, (5439488));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
            while (true)
            {
                // Entries are 16 bytes apart; for index 2 the offset is 32, added to the array
                // base read from offset 44.
                ctx->SetS32(6, (ctx->GetS32(16) << 4));
                ctx->SetS32(4, (ctx->GetS32(29) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 16u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44u)));
                ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(3)));
                ctx->SetU64(31, 0x397b04ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u)));
                // The entry's first word and frame offset 16 go to sub_003B5168, which fills that
                // slot for sub_003978A0 to use with the first argument.
                sub_003B5168(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x397b14ul);
                ctx->SetS32(6, (ctx->GetS32(29) + 16));
                sub_003978A0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                bool c = (ctx->GetU64(4) == ctx->GetU64(0));
                // Register 18 records whether the offset-0 word was zero before sub_00399D98 or
                // sub_00399DA8 run, so those calls cannot change the exit decision.
                ctx->SetU64(18, ((ctx->GetU64(4) < 1UL) ? 1UL : 0UL));
                if (!c)
                {
                    ctx->SetU64(31, 0x397b28ul);
                    sub_00399D98(ctx, ram);
                    bool d = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
                    if (!d)
                    {
                        ctx->SetU64(31, 0x397b38ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                        sub_00399DA8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
                    }
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
                }
                // The halfword at the slot's pointer is decremented and written back, with only
                // its low 16 bits tested: 1 becomes 0 and triggers the call below, while 0 becomes
                // 0xFFFF and does not.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 0u)));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                ctx->SetU64(3, (ctx->GetU64(2) & 65535UL));
                bool e = (ctx->GetU64(3) != ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0u), (ushort)(ctx->GetU32(2) & 0xFFFFu));
                if (!e)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4294940952u)));
                    ctx->SetU64(31, 0x397b60ul);
                    // The extra argument is the halfword at offset 4 plus 9; for example, 7 gives
                    // 16.
                    ctx->SetS32(6, (ctx->GetS32(6) + 9));
                    sub_003AD7F8(ctx, ram);
                }
                // A zero offset-0 word ends the loop at once with result 0, skipping the index
                // increment.
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
                }
                else
                {
                    ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                    break;
                }
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                // The count is reread through the second argument on each pass, so a changed count
                // is honoured on the next test.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 40u)));
                ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(2)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
            }
        }
        // After the loop, the current head word from the second argument gets the same
        // sub_00399D98/sub_00399DA8 pair when it is nonzero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
        bool g = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
        if (!g)
        {
            ctx->SetU64(31, 0x397b9cul);
            sub_00399D98(ctx, ram);
            bool h = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!h)
            {
                ctx->SetU64(31, 0x397bacul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
                sub_00399DA8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        // The 144-byte frame is released only after the six 128-bit registers and the return
        // address are reloaded.
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
