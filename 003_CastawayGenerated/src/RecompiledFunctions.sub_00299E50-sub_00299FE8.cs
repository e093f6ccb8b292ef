/*
 * Two routines that run on a MIPS-style register file (CpuContext) and an emulated RAM buffer,
 * following the usual MIPS convention: register 29 is the stack pointer, 31 the return link, 0
 * always reads as zero, 4 to 7 carry arguments and 2 carries a result. Each first asks
 * RuntimeDispatcher.CheckEntry whether to run at all. If it runs, it saves its callee registers
 * and register 31 on the emulated stack, works through a chain of sub_ calls, restores them and
 * hands register 31 to RuntimeDispatcher.OnReturn. sub_00299E50 walks fields of the record whose
 * address arrives in register 4, calling a routine for each field that is nonzero, then makes
 * three fixed calls and one optional call chosen by bit 0 of register 5. sub_00299FE8 gets an
 * address from sub_00344028, tests register 5 against a series of fixed values until a test call
 * returns zero, passes that address to the matching calls, and returns it in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the record address, kept in register 16 for the whole call; register 5
    /// holds flags, kept in register 17, of which only bit 0 is read.
    /// </summary>
    public static void sub_00299E50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before any stack frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x00299E50u, ctx, ram))
        {
            return;
        }

        // Opens a 48-byte frame: 128-bit copies of registers 16 and 17 go at offsets 32 and 16,
        // and the 64-bit return link at offset 0; the epilogue reads them back from the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Adding register 0 is a plain copy, since register 0 reads as zero; the same idiom recurs
        // throughout both methods.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Both values are finished here and stored into the record at offsets 136 and 132; offset
        // 132 is overwritten again near the end with a different value.
        ctx->SetS32(2, ctx->GetS32(2) + -7312);
        ctx->SetS32(3, ctx->GetS32(3) + -7288);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The word at offset 148 is loaded straight into register 4, so when it is nonzero it is
        // already the argument for sub_00279AB8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(2));
        // The test is taken before the next store so that the store runs on both paths; the later
        // booleans are captured the same way before the register they test is reused.
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        if (!b)
        {
            ctx->SetU64(31, 2727568u);
            sub_00279AB8(ctx, ram);
            // The field is cleared after the call, so a second run does not pass the same word to
            // sub_00279AB8 again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        // The comparison must be captured now because register 2 is immediately replaced by the
        // base for the global read at offset 20256.
        bool c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!c)
        {
            // Only whether offset 140 is nonzero matters; its value is not passed, and the call
            // gets 39 in register 5 plus the word read from the global location.
            ctx->SetS32(5, 39);
            ctx->SetU64(31, 2727596u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
            sub_00277398(ctx, ram);
        }
        // A zero word at offset 0 skips the whole field chain; register 4 is preset to record+376
        // so the call after the block gets the same argument either way.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool d = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 376);
        if (!d)
        {
            // Three calls in a row take the words at offsets 4, 8 and 12 in register 4 and the
            // record addresses +40, +56 and +72 in register 5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2727620u);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2727632u);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2727644u);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes a flag that is 1 when the word at record+96 (88 plus 8) or
            // record+88 is nonzero; offset 88 is read only when 96 is zero. For example 96=0 and
            // 88=7 sets the flag, and both zero leaves it 0.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool e = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 holds record+88 ahead of the possible call, so sub_002807D8 receives the
            // word at offset 16 together with this address.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!e)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool f = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!f)
            {
                ctx->SetU64(31, 2727696u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                sub_002807D8(ctx, ram);
                // Register 3 is set again after the call, since the callee may change it, and the
                // second test needs record+104 in it.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // Same two-word test, now on record+112 then record+104, guarding sub_0027C518 with
            // the word at offset 20 and record+104.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool g = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!g)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            // From here each step tests the word loaded by the step before: offsets 24, 28, 32 and
            // 36 each guard one call, and the next word is loaded on both paths so the chain
            // continues whether or not the call ran.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 2727748u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            else
            {
                // This call and the two after it take the word at offset 124 as their second
                // argument, read again before each call rather than held in a register.
                ctx->SetU64(31, 2727768u);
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
                ctx->SetU64(31, 2727788u);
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
                ctx->SetU64(31, 2727808u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            // Whichever path is taken, register 4 ends as record+376 for the first unconditional
            // call.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 376);
            }
            else
            {
                ctx->SetU64(31, 2727828u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 376);
            }
        }
        // These three calls always run, each with 2 in register 5, on record+376, record+216 and
        // record+212 in that order.
        ctx->SetU64(31, 2727840u);
        ctx->SetS32(5, 2);
        sub_0027CA60(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 216);
        ctx->SetU64(31, 2727852u);
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 212);
        ctx->SetU64(31, 2727864u);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // The value built here replaces what was stored at offset 132 on entry.
        ctx->SetS32(2, 4980736);
        // Only bit 0 of the flags is tested: flags 3 lead to sub_003C0480 with the record address,
        // flags 2 do not.
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool h = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        if (!h)
        {
            ctx->SetU64(31, 2727892u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }

        // Restores registers 16, 17 and 31 from the prologue offsets and releases the 48-byte
        // frame; OnReturn then receives the restored return link.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Register 4 is a record address kept in register 18, and register 5 an input value kept in
    /// register 16; register 2 returns the value produced by sub_00344028.
    /// </summary>
    public static void sub_00299FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00299FE8u, ctx, ram))
        {
            return;
        }

        // Opens a 128-byte frame with registers 18, 16 and 17 at offsets 80, 112 and 96 and the
        // return link at 64; offsets 0 to 43 and 48 to 55 serve as scratch further down.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sub_00344028 receives 32; its result is kept in register 17, passed as the first
        // argument to every later output call and finally returned.
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(31, 2727948u);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // A zero byte is written at that address before any test, so it is set even when no branch
        // matches.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -24816);
        ctx->SetU64(31, 2727972u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Each test passes a fixed value in register 4 and the input in register 5; a zero result
        // selects that branch and any other result moves on to the next test, so at most one
        // branch's calls run.
        sub_0047C808(ctx, ram);
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The base is reloaded after each call because the callee may change register 4; the next
        // offset is added to it on whichever path follows.
        ctx->SetS32(4, 5046272);
        if (!b)
        {
            // The word at record+152 is compared with 4: equal selects the value at base-24984 for
            // sub_003D6990, anything else the value at base-23968.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
            ctx->SetS32(2, 4);
            bool c = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(5, 5046272);
            if (!c)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2728012u);
                ctx->SetS32(5, ctx->GetS32(5) + -24984);
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2728032u);
                ctx->SetS32(5, ctx->GetS32(5) + -23968);
                sub_003D6990(ctx, ram);
            }
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -23960);
            ctx->SetU64(31, 2728056u);
            // sub_0047CBB0 gets a third argument, 14 here and 12 in the next test.
            ctx->SetS32(6, 14);
            sub_0047CBB0(ctx, ram);
            bool d = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!d)
            {
                // The stack slot at offset 48 is preset to -1 and its address passed to
                // sub_003D6C98; whatever that slot holds afterwards is used as an index.
                ctx->SetS32(2, -1);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, ctx->GetS32(5) + -23944);
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2728092u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                sub_003D6C98(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetS32(7, 10);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The index is scaled by 4 and added to the record, so the word read is
                // record+160+4*index; index 2 reads record+168, and a slot still holding -1 reads
                // record+156.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(5, ctx->GetS32(5) + -23920);
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160u));
                // Signed clamp to at most 10: a word of 15 is replaced by 10 from register 7,
                // while 7 or any negative value passes unchanged.
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 11L ? 1 : 0));
                ctx->SetU64(31, 2728136u);
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(6, ctx->GetU64(7));
                }
                // The clamped value is the third argument, after the output address and the value
                // at base-23920.
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -23912);
                ctx->SetU64(31, 2728160u);
                ctx->SetS32(6, 12);
                sub_0047CBB0(ctx, ram);
                bool e = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!e)
                {
                    // Same -1 preset, here in the slot at offset 52; the index is read back only
                    // after sub_002E8BA8 has returned.
                    ctx->SetS32(2, -1);
                    ctx->SetS32(5, 5046272);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -23896);
                    ctx->SetU64(31, 2728196u);
                    ctx->SetS32(6, ctx->GetS32(29) + 52);
                    sub_003D6C98(ctx, ram);
                    ctx->SetU64(31, 2728204u);
                    sub_002E8BA8(ctx, ram);
                    // The result of sub_002E8BA8 decides how the word at record+188+4*index is
                    // used: nonzero maps it through a table, zero passes it straight to
                    // sub_003D6990.
                    bool f = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    if (!f)
                    {
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(5, ctx->GetS32(5) + -24984);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetU64(31, 2728240ul);
                        // The word goes into register 16, replacing the input value, so it
                        // survives the call to sub_0047C954; register 16 is restored on exit
                        // anyway.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
                        sub_0047C954(ctx, ram);
                        // Unsigned test, so only values 0 to 10 go on; a negative word compares as
                        // a huge number and nothing further is called.
                        ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 11ul ? 1 : 0));
                        bool g = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 5046272);
                        if (!g)
                        {
                            ctx->SetS32(3, (int)(ctx->GetU32(16) << 2));
                            ctx->SetS32(7, ctx->GetS32(2) + -23880);
                            // Copies 44 bytes (11 words) from base-23880 to stack offsets 0 to 43
                            // through unaligned doubleword pairs and one word, forming a table
                            // that the value then indexes.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 15u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 8u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 23u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 16u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 31u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 24u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 39u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 32u);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(6));
                            // Reads table entry value*4 on the stack; a value of 3 reads offset 12
                            // and passes that entry as the third argument.
                            ctx->SetS32(7, ctx->GetS32(29) + ctx->GetS32(3));
                            ctx->SetS32(5, 5046272);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2728372u);
                            ctx->SetS32(5, ctx->GetS32(5) + -23920);
                            sub_003D6990(ctx, ram);
                        }
                    }
                    else
                    {
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(5, ctx->GetS32(5) + -23920);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetU64(31, 2728408ul);
                        // Here the word from record+188+4*index is passed directly, without the
                        // range test or the table.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
                        sub_003D6990(ctx, ram);
                    }
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2728428ul);
                    ctx->SetS32(4, ctx->GetS32(4) + -24688);
                    sub_0047C808(ctx, ram);
                    bool h = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5046272);
                    if (!h)
                    {
                        // The global word at 5308416+20132 goes to sub_001DD550; a nonzero result
                        // picks base-23968 and zero picks base-24984 for sub_0047C954.
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(31, 2728448ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
                        sub_001DD550(ctx, ram);
                        bool i = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 5046272);
                        if (!i)
                        {
                            ctx->SetS32(5, ctx->GetS32(2) + -23968);
                        }
                        else
                        {
                            ctx->SetS32(2, 5046272);
                            ctx->SetS32(5, ctx->GetS32(2) + -24984);
                        }
                        ctx->SetU64(31, 2728480ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0047C954(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2728500u);
                        ctx->SetS32(4, ctx->GetS32(4) + -24840);
                        sub_0047C808(ctx, ram);
                        bool k = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, 5046272);
                        if (!k)
                        {
                            // The word at record+368 becomes 1 when it is zero and 0 otherwise
                            // (unsigned less than 1), so 0 gives 1 and 5 gives 0.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 368u));
                            ctx->SetS32(5, 5046272);
                            ctx->SetS32(5, ctx->GetS32(5) + -27088);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2728532ul);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(6) < 1ul ? 1 : 0));
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2728552u);
                            ctx->SetS32(4, ctx->GetS32(4) + -24856);
                            sub_0047C808(ctx, ram);
                            bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // Register 2 is set to 1 on both paths but stored only when the last
                            // test returns zero, writing 1 into record+140; when that test is
                            // nonzero no further call runs.
                            ctx->SetS32(2, 1);
                            if (!l)
                            {
                                ctx->SetS32(5, 5046272);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140u, ctx->GetU32(2));
                                ctx->SetS32(5, ctx->GetS32(5) + -27072);
                                ctx->SetU64(31, 2728580u);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0047C954(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        // Runs on every path, including when no test matched, with the output address in register
        // 4; that address is then copied to register 2 as the result.
        ctx->SetU64(31, 2728588u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // Restores registers 16, 17 and 18 and the return link from the prologue offsets before
        // the 128-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
