/*
 * Two routines that act on an object through emulated CPU registers and Ps2Memory. Each first lets
 * RuntimeDispatcher.CheckEntry take over the call. Otherwise each opens a stack frame from
 * register 29, saves the registers it reuses, and moves the object pointer from register 4 into
 * register 16. sub_002F6B08 passes the object's fields to a chain of helper routines, rewrites
 * object offset 132 and calls sub_003C0480 when bit 0 of its second argument is set. sub_002F6C78
 * compares its second argument with fixed addresses through sub_0047C808 and, by match, builds an
 * entry through a jump table, sets global words, or fills offsets 140 and 148. Both end with
 * sub_002800F0 feeding sub_002803B0 together with the block at object offset 128.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object pointer in register 4 and a flag word in register 5. The 48-byte frame
        /// keeps register 16 at offset 32, register 17 at 16 and the return address at 0, and the
        /// epilogue reads the same offsets back.
        /// </summary>
        public static void sub_002F6B08(CpuContext* ctx, byte* ram)
        {
            // Check if this function should be intercepted
            if (RuntimeDispatcher.CheckEntry(3107592, ctx, ram)) return; // 0x2F6B08

            // Prologue
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // lui loads the high half of an address and the add below supplies the low half. The
            // result in register 2 is stored at object offset 132 before any helper runs.
            ctx->SetS32(2, 5046272); // lui
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16)); // sq
            ctx->SetS32(2, ctx->GetS32(2) + 25472);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17)); // sq
            // Register 0 is the MIPS zero register, so adding it copies register 4 (the object
            // pointer) into register 16, where it outlives the helper calls.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // This address is replaced by a second one after the helper calls have finished.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132), ctx->GetU32(2));
            // The word at object offset 0 gates the whole helper chain. When it is zero, control
            // skips straight to the shared tail.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
            bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            // The second argument is copied into register 17 so that its bit 0 can still be tested
            // after all the calls.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))); // lw
                // Before each call, register 31 is set to the address that follows the call, which
                // the callee sees as its return address. For example, 3107648 is 3107592 + 56.
                ctx->SetU64(31, 3107648);
                // Each call pairs a pointer field with an embedded block: the word at +4 with the
                // block at +40, then +8 with +56, and +12 with +72.
                ctx->SetS32(5, ctx->GetS32(16) + 40);
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8))); // lw
                ctx->SetU64(31, 3107660);
                ctx->SetS32(5, ctx->GetS32(16) + 56);
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))); // lw
                ctx->SetU64(31, 3107672);
                ctx->SetS32(5, ctx->GetS32(16) + 72);
                sub_0027BB08(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 88);
                // Register 4 starts at zero. It becomes 1 only if the block at offset 88 has a
                // non-zero word at its offset 8 (object +96) or, failing that, at its start (+88).
                // Register 5 is set to the block here so that it reaches sub_002807D8 as the
                // second argument.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8))); // lw
                bool hasFirst = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!hasFirst)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 88))); // lw
                    hasFirst = ctx->GetU64(2) != ctx->GetU64(0);
                }
                if (hasFirst)
                {
                    ctx->SetS32(4, 1);
                }
                bool skipFirst = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 3 is pointed at the offset-104 block on both paths. It is set again
                // after the call because the callee may change register 3.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
                if (!skipFirst)
                {
                    ctx->SetU64(31, 3107724);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16))); // lw
                    sub_002807D8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + 104);
                }
                // The same two-word test is repeated for the block at offset 104 (+112, then
                // +104), with register 5 pointing at that block for sub_0027C518.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8))); // lw
                bool hasSecond = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!hasSecond)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104))); // lw
                    hasSecond = ctx->GetU64(2) != ctx->GetU64(0);
                }
                if (hasSecond)
                {
                    ctx->SetS32(4, 1);
                }
                // From here on, register 4 carries each tested pointer. When the flag is clear,
                // the pointer is loaded straight from offset 24; otherwise sub_0027C518 first runs
                // on the word at offset 20.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))); // lw
                }
                else
                {
                    ctx->SetU64(31, 3107776);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20))); // lw
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))); // lw
                }
                // The words at offsets 24, 28, 32 and 36 each go to their own routine
                // (sub_00280B68, sub_0027A488, sub_0027A7C8, sub_0027B058), but only when
                // non-zero. The word at offset 124 is the second argument. A zero field just moves
                // on to load the next one.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw
                }
                else
                {
                    ctx->SetU64(31, 3107796);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124))); // lw
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw
                }
                else
                {
                    ctx->SetU64(31, 3107816);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124))); // lw
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36))); // lw
                }
                else
                {
                    ctx->SetU64(31, 3107836);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124))); // lw
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36))); // lw
                }
                bool skipLast = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 is given the high address half on every path, including after the
                // call, because the callee may overwrite it and the shared tail needs it as a
                // base.
                ctx->SetS32(2, 5308416); // lui
                if (!skipLast)
                {
                    ctx->SetU64(31, 3107856);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124))); // lw
                    sub_0027B058(ctx, ram);
                    ctx->SetS32(2, 5308416); // lui
                }
            }
            else
            {
                ctx->SetS32(2, 5308416); // lui
            }
            // Shared tail: the global word at that base + 20256 and the constant 48 go to
            // sub_00277398, then the word at object offset 136 goes to sub_00279AB8.
            ctx->SetS32(5, 48);
            ctx->SetU64(31, 3107872);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20256))); // lw
            sub_00277398(ctx, ram);
            ctx->SetU64(31, 3107880);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136))); // lw
            sub_00279AB8(ctx, ram);
            ctx->SetU64(31, 3107888);
            // sub_002800F0 gets whatever registers the previous call left behind. Its result in
            // register 2 becomes the first argument of sub_002803B0, along with the block at
            // object offset 128 and the address built in register 6.
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272); // lui
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 24256);
            ctx->SetU64(31, 3107908);
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            sub_002803B0(ctx, ram);
            // This builds the second address for offset 132 from a high half and a negative low
            // half: 4980736 - 2192 = 4978544.
            ctx->SetS32(2, 4980736); // lui
            // Only bit 0 of the saved second argument matters. With an argument of 3 the bit is
            // set and sub_003C0480 receives the object pointer; with 2 the call is skipped.
            ctx->SetU64(3, ctx->GetU64(17) & 1);
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            bool keepObject = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132), ctx->GetU32(2));
            if (!keepObject)
            {
                ctx->SetU64(31, 3107936);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // The epilogue restores the saved registers from their stack slots, frees the 48 bytes
            // and passes the restored return address to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the object pointer in register 4, a value to compare in register 5 and a third
        /// argument in register 6, and keeps them in registers 16, 17 and 18. The 80-byte frame
        /// saves those registers at offsets 64, 48 and 32 and the return address at 16. Offsets 0
        /// and 4 serve as two local words.
        /// </summary>
        public static void sub_002F6C78(CpuContext* ctx, byte* ram)
        {
            // Check if this function should be intercepted
            if (RuntimeDispatcher.CheckEntry(3107960, ctx, ram)) return; // 0x2F6C78

            // Prologue
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16)); // sq
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17)); // sq
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18)); // sq
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272); // lui
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, 3108004);
            ctx->SetS32(4, ctx->GetS32(4) + 18456);
            // sub_0047C808 gets a fixed address in register 4 and the second argument, still in
            // register 5. A zero result selects this branch; a non-zero result tries the other
            // addresses in the else branch.
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Work happens only while object offset 144 is zero. Once a non-zero entry is
                // stored there, a repeat call on this path does nothing.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144))); // lw
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The word at offset 140 indexes 24-byte records. The multiply fills LO and HI
                    // with the sign-extended low and high 32 bits, and register 2 keeps the low
                    // part. For index 2, the record starts 48 bytes past the table base.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140))); // lw
                    ctx->SetS32(2, 24);
                    ctx->SetS32(3, 5046272); // lui
                    ctx->SetS32(4, 4849664); // lui
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    ctx->SetS32(3, ctx->GetS32(3) + 23752);
                    // 4294944480 is 2^32 minus 22816, so the unsigned sum wraps and the index is
                    // stored at 4849664 - 22816 = 4826848.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294944480, ctx->GetU32(5));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                    // Reads the word at offset 16 of the chosen record. The unsigned test below
                    // treats 16 and above, negative values included, as out of range and takes the
                    // default path.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16))); // lw
                    ctx->SetU64(2, ctx->GetU64(3) < 16 ? 1ul : 0ul); // sltiu
                    bool useDefault = ctx->GetU64(2) == ctx->GetU64(0);
                    // Object offset 148 is cleared before branching. The parsing path of a later
                    // call counts up from this value.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148), ctx->GetU32(0));
                    if (!useDefault)
                    {
                        // An in-range value indexes a table of 4-byte addresses: the value 5 reads
                        // the entry 20 bytes past 5046272 + 24304. The loaded address is matched
                        // against known targets to pick a kind number; for example, 3108100 gives
                        // kind 4.
                        ctx->SetS32(2, 5046272); // lui
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + 24304);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                        uint target = ctx->GetU32(4);
                        int kind = 0;
                        switch (target)
                        {
                            case 3108100: kind = 4; break;
                            // This target builds nothing. It stores 45 into the global word at
                            // 4784128 + 10504 and leaves kind at 0 and useDefault false, so only
                            // the offset-144 check follows.
                            case 3108120:
                                ctx->SetS32(3, 45);
                                ctx->SetS32(2, 4784128);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
                                break;
                            case 3108136: kind = 3; break;
                            case 3108156: kind = 6; break;
                            case 3108176: kind = 7; break;
                            case 3108196: kind = 8; break;
                            case 3108216: kind = 9; break;
                            case 3108236: kind = 10; break;
                            case 3108256: kind = 11; break;
                            case 3108276: kind = 12; break;
                            case 3108296: kind = 13; break;
                            case 3108316: kind = 14; break;
                            case 3108336: kind = 15; break;
                            case 3108356: kind = 17; break;
                            case 3108376: kind = 16; break;
                            // This target falls through to the default setup below.
                            case 3108408: useDefault = true; break;
                            // An unlisted address goes to RuntimeDispatcher.JumpIndirect, and the
                            // method returns at once without running its own register restore or
                            // OnReturn.
                            default:
                                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                return;
                        }
                        if (kind != 0)
                        {
                            // For a kind, register 31 becomes the target plus 8, and sub_003C03B0
                            // is called with 956. Its result goes, with the kind and the object
                            // pointer, to sub_002EFAC0, whose result is stored at offset 144.
                            ctx->SetU64(31, target + 8);
                            ctx->SetS32(4, 956);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, kind);
                            ctx->SetU64(31, 3108400);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002EFAC0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144), ctx->GetU32(2));
                        }
                    }
                    if (useDefault)
                    {
                        // Register 17 is reused as the global base 4784128, since the second
                        // argument is not read again on this path. The word at +10540 is filled
                        // only while it is zero: sub_003C03B0 is called with 140, its result goes
                        // to sub_00273678, and register 2 is then stored there for later calls to
                        // reuse.
                        ctx->SetS32(17, 4784128);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540))); // lw
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, 939786240);
                        }
                        else
                        {
                            ctx->SetU64(31, 3108432);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 3108440);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540, ctx->GetU32(2));
                            ctx->SetS32(5, 939786240);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540))); // lw
                        ctx->SetU64(31, 3108460);
                        // The low 16 bits of 939786240 are zero, so the OR acts as an addition:
                        // 939786240 | 8607 = 939794847.
                        ctx->SetU64(5, ctx->GetU64(5) | 8607);
                        sub_002737C8(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144))); // lw
                    // When offset 144 is non-zero after the steps above, the same sub_002800F0 and
                    // sub_002803B0 pair as in sub_002F6B08 runs, with register 6 built from 24280
                    // instead.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 3108480);
                        sub_002800F0(ctx, ram);
                        ctx->SetS32(6, 5046272); // lui
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(16) + 128);
                        ctx->SetU64(31, 3108500);
                        ctx->SetS32(6, ctx->GetS32(6) + 24280);
                        sub_002803B0(ctx, ram);
                    }
                }
            }
            else
            {
                ctx->SetS32(4, 5046272); // lui
                // Before each further comparison, the saved second argument is copied back into
                // register 5, because sub_0047C808 may change it.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3108520);
                ctx->SetS32(4, ctx->GetS32(4) + 18464);
                sub_0047C808(ctx, ram);
                bool isMatch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5046272); // lui
                if (isMatch)
                {
                    // Register 3 is set to 26 before the test. When the global word equals 1, a
                    // halfword at 4784128 + 10408 is cleared, sub_002A0268 runs with argument 0,
                    // and register 3 becomes 10. Either value lands in the same global word that
                    // the jump-table case sets to 45.
                    ctx->SetS32(2, 5308416); // lui
                    ctx->SetS32(4, 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 19564))); // lw
                    bool isOne = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetS32(3, 26);
                    if (isOne)
                    {
                        ctx->SetS32(2, 4784128);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3108564);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10408, (ushort)ctx->GetU32(0));
                        sub_002A0268(ctx, ram);
                        ctx->SetS32(3, 10);
                    }
                    ctx->SetS32(2, 4784128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3108592);
                    ctx->SetS32(4, ctx->GetS32(4) + 18408);
                    sub_0047C808(ctx, ram);
                    bool isSecondMatch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, 5046272); // lui
                    // A zero result for this address does nothing further; only a non-zero result
                    // goes on to the next two comparisons.
                    if (!isSecondMatch)
                    {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3108612);
                        ctx->SetS32(4, ctx->GetS32(4) + 18440);
                        sub_0047C808(ctx, ram);
                        bool isThirdMatch = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, 5046272); // lui
                        if (isThirdMatch)
                        {
                            // Both local words are cleared first, so any word that sub_003D6C98
                            // leaves untouched reads back as zero. Register 4 passes the third
                            // argument, register 5 a fixed address, register 6 the stack pointer
                            // and register 7 the stack pointer ORed with 4.
                            ctx->SetS32(5, 5046272); // lui
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + 18752);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(0));
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3108652);
                            ctx->SetU64(7, ctx->GetU64(29) | 4);
                            sub_003D6C98(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))); // lw
                            // If the first local word is zero, offset 140 takes the second word as
                            // it is; otherwise 10 is added, so 3 becomes 13.
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140), ctx->GetU32(2));
                            }
                            else
                            {
                                ctx->SetS32(2, (ctx->GetS32(2) + 10));
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140), ctx->GetU32(2));
                            }
                            // The new offset-140 value is copied to the same wrapped global
                            // address (4826848) that the first path stores the index into.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140))); // lw
                            ctx->SetS32(2, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944480, ctx->GetU32(3));
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3108708);
                            ctx->SetS32(4, ctx->GetS32(4) + 18760);
                            sub_0047C808(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // For the last address, sub_003D6C98 gets the address of offset
                                // 148 directly, and the stored value is then incremented, so 4
                                // becomes 5.
                                ctx->SetS32(5, 5046272); // lui
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + 18784);
                                ctx->SetU64(31, 3108736);
                                ctx->SetS32(6, ctx->GetS32(16) + 148);
                                sub_003D6C98(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148))); // lw
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148), ctx->GetU32(3));
                            }
                        }
                    }
                }
            }
            // The epilogue restores registers 16 to 18 and the return address from their slots,
            // frees the 80 bytes and passes the return address to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))); // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
