/*
 * Compares the value in register 5 against up to six constants in turn with sub_0047C808, and runs
 * the block of the first one whose call leaves zero in register 2; register 4 holds an object
 * pointer whose fields those blocks read and update. Copies of both arguments are kept in
 * registers 18 and 16 so they survive the nested calls. The blocks step a three-value state in
 * field 228, check global flags before calling helpers, set fields 212/216 or 560, or fill two
 * stack buffers. Several paths share a word at 4784128 + 10540 that is created on first use. Every
 * exit goes through the local Return helpers, which undo the 1120-byte frame and hand register 31
 * to RuntimeDispatcher.OnReturn.
 */
#pragma warning disable CS8981

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0029F198(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine leaves at once, before any frame is pushed, so
        // nothing needs restoring on that path.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2748824u, ctx, ram)) return;
        // Frame layout: register 31 (64-bit) at 1024, vector registers 20, 19, 18, 17, 16 at 1040
        // to 1104; offsets 0 and 512 hold the two buffers used in the second block.
        ctx->SetS32(29, ctx->GetS32(29) + -1120);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 1072u, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 1104u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 4 is reused for the comparison constant only after its value was copied to
        // register 18.
        ctx->SetS32(4, 5046272);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 1088u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 1056u, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 1040u, ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 1024u, ctx->GetU64(31));
        // Before each call, register 31 is loaded with a constant; the callee's own return path
        // receives it, as this routine's does in ReturnRestoringS2.
        ctx->SetU64(31, 2748872ul);
        ctx->SetS32(4, ctx->GetS32(4) + -20976);
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 5308416);
            // A nonzero word at 5308416 + 20980 makes this block do nothing; the third block
            // checks the same word.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20980u));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
                ReturnRestoringS1(ctx, ram);
                return;
            }
            ctx->SetU64(31, 2748904ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BBA00(ctx, ram);
            // Field 228 holds a state that this block moves 0 → 1 → 2 → 0; for example state 0
            // with a nonzero field 152 becomes 1, state 1 with a nonzero field 156 becomes 2, and
            // state 2 always becomes 0.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 228u));
            ctx->SetS32(2, 1);
            bool stateIsOne = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 2 becomes 1 for any signed state below 2, so negative states take the same
            // path as 0; it is computed before the equality test is used.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
            if (stateIsOne)
            {
                // The field 156 value stays in register 4 and is the argument to sub_002E6F90,
                // since nothing between here and the call changes register 4.
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 156u));
                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (noTarget)
                {
                    ReturnRestoringS0(ctx, ram);
                    return;
                }
                ctx->SetS32(16, 4784128);
                ctx->SetU64(31, 2748972ul);
                // The state is written as 2 before sub_002E6F90 runs, so that call already sees
                // the new state.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 228u, ctx->GetU32(2));
                sub_002E6F90(ctx, ram);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
                // The word at 4784128 + 10540 is shared by several blocks; when zero, it is built
                // by calling sub_003C03B0 with 140, passing that result to sub_00273678, and
                // storing what that returns.
                bool haveHelper = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, 6553600);
                if (!haveHelper)
                {
                    ctx->SetU64(31, 2748992ul);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2749000ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(5, 6553600);
                }
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
                ctx->SetU64(31, 2749020ul);
                ctx->SetU64(5, ctx->GetU64(5) | 44053ul);
                sub_002737C8(ctx, ram);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
                ReturnRestoringS1(ctx, ram);
                return;
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 152u));
            }
            else
            {
                ctx->SetS32(2, 2);
                bool stateIsTwo = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(16, 4784128);
                if (stateIsTwo)
                {
                    // Storing register 0 resets the state to 0, completing the cycle.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 228u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 2749052ul);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2749060ul);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00273678(ctx, ram);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    }
                    // Same shared-word and sub_002737C8 sequence as the state-1 path, with a
                    // different constant in register 5.
                    ctx->SetS32(5, -1443233792);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
                    ctx->SetU64(31, 2749080ul);
                    ctx->SetU64(5, ctx->GetU64(5) | 22524ul);
                    sub_002737C8(ctx, ram);
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
                    ReturnRestoringS1(ctx, ram);
                    return;
                }
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 152u));
            }
            bool noSource = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (noSource)
            {
                ReturnRestoringS0(ctx, ram);
                return;
            }
            ctx->SetS32(16, 4784128);
            ctx->SetU64(31, 2749108ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 228u, ctx->GetU32(2));
            sub_002AB9F0(ctx, ram);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2749128ul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2749136ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
            }
            // This path passes a third constant to sub_002737C8, so each state change sends its
            // own value.
            ctx->SetS32(5, -852230144);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
            ctx->SetU64(31, 2749156ul);
            ctx->SetU64(5, ctx->GetU64(5) | 43996ul);
            sub_002737C8(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            ReturnRestoringS1(ctx, ram);
            return;
        }
        // Each further comparison passes the copied argument in register 16 as the second operand,
        // since register 5 was not kept across the earlier call.
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2749176ul);
        ctx->SetS32(4, ctx->GetS32(4) + -20960);
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, 5308416);
            ctx->SetS32(16, ctx->GetS32(3) + 19760);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 1220u));
            // A nonzero word at base + 1220 ends the block without any effect.
            bool busy = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            if (busy)
            {
                ReturnRestoringS0(ctx, ram);
                return;
            }
            // When the pointer at base + 492 is set, its fields 140 and 136 must both be zero for
            // the block to continue.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 492u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 140u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
                    ReturnRestoringS1(ctx, ram);
                    return;
                }
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 136u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
                    ReturnRestoringS1(ctx, ram);
                    return;
                }
                ctx->SetS32(4, 5046272);
            }
            // sub_0027BD98 gets a constant in register 4 and zero in register 5, then sub_0034ABB0
            // gets the base; a zero result from the latter skips the buffer work.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2749256ul);
            ctx->SetS32(4, ctx->GetS32(4) + -22376);
            sub_0027BD98(ctx, ram);
            ctx->SetU64(31, 2749264ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0034ABB0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, ctx->GetS32(20) + 19760);
            }
            else
            {
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 232u));
                // Register 2 is loaded with 5308416 just before the read below, so that read uses
                // 5308416 and not the returned pointer; the large unsigned offset wraps to 22868
                // below it.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294944428u));
                ctx->SetU64(31, 2749292ul);
                // The third argument to sub_002515B8 is word 28 of the structure reached through
                // field 232 of the pointer returned by sub_0034ABB0.
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 28u));
                sub_002515B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // Each 512-byte buffer begins with a zero halfword, so a buffer whose fill call is
                // skipped is passed to sub_0027BDE0 holding that zero.
                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
                bool noEntry = ctx->GetU64(16) == ctx->GetU64(0);
                Castaway.Core.Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 512u, (ushort)ctx->GetU32(0));
                if (!noEntry)
                {
                    ctx->SetU64(31, 2749316ul);
                    // The same field 12 value is given both to sub_001D9F78 and to sub_001DA068;
                    // it is read again because the first call may change register 4.
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12u));
                    sub_001D9F78(ctx, ram);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12u));
                    ctx->SetU64(31, 2749328ul);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001DA068(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2749340ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // A buffer is filled only when sub_00261F98 returns nonzero for the matching
                    // value: sub_00261C50's result goes to sub_003DFCA0 with the buffer address in
                    // register 4.
                    sub_00261F98(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 2749356ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2749368ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                    }
                    ctx->SetU64(31, 2749376ul);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00261F98(ctx, ram);
                    bool noSecondName = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)ctx->GetS32(29) + 512);
                    if (!noSecondName)
                    {
                        ctx->SetU64(31, 2749392ul);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2749404ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                    }
                    // sub_0027BDE0 runs once per buffer, each time with its own constant in
                    // register 4 and the buffer in register 5.
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2749420ul);
                    ctx->SetS32(4, ctx->GetS32(4) + -20856);
                    sub_0027BDE0(ctx, ram);
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2749436ul);
                    ctx->SetS32(4, ctx->GetS32(4) + -20832);
                    sub_0027BDE0(ctx, ram);
                }
                ctx->SetS32(2, (int)ctx->GetS32(20) + 19760);
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 464u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 176u));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 688u));
                bool noKind = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 ends as 1 only when field 688 is nonzero and not 8, since XOR with 8
                // gives zero just for 8; for example 3 gives 11, so the field 716 test applies,
                // while 8 skips it.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noKind)
                {
                    ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 176u));
                }
                else
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 716u));
                    bool blocked = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 16 is restored before the branch so that both outcomes can leave
                    // through ReturnRestoringS1.
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
                    if (blocked)
                    {
                        ReturnRestoringS1(ctx, ram);
                        return;
                    }
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 176u));
                }
            }
            // In every path reaching here register 4 holds field 176 of the object; zero ends the
            // block.
            bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            if (noOwner)
            {
                ReturnRestoringS1(ctx, ram);
                return;
            }
            ctx->SetU64(31, 2749512ul);
            // The field 176 value stays in register 4 as the argument to sub_002E7988; a nonzero
            // result ends the block.
            sub_002E7988(ctx, ram);
            bool rejected = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            if (rejected)
            {
                ReturnRestoringS1(ctx, ram);
                return;
            }
            ctx->SetS32(5, 4784128);
            ctx->SetS32(2, 4784128);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 10508u));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 10504u));
            // Only when the words at 4784128 + 10504 and + 10508 are equal is 26 written to the
            // first of them.
            bool differs = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1088u));
            if (!differs)
            {
                ctx->SetS32(2, 26);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10504u, ctx->GetU32(2));
            }
            ReturnRestoringS2(ctx, ram);
            return;
        }
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2749568ul);
        ctx->SetS32(4, ctx->GetS32(4) + -20944);
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20980u));
            bool locked = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            if (locked)
            {
                ReturnRestoringS1(ctx, ram);
                return;
            }
            // Field 160 must be nonzero and field 220 nonzero before sub_00296668 is called, with
            // field 160 still in register 4 as its argument.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 160u));
            bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1088u));
            if (noHandle)
            {
                ReturnRestoringS2(ctx, ram);
                return;
            }
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 220u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ReturnRestoringS2(ctx, ram);
                return;
            }
            ctx->SetU64(31, 2749624ul);
            sub_00296668(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            ReturnRestoringS1(ctx, ram);
            return;
        }
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2749644ul);
        ctx->SetS32(4, ctx->GetS32(4) + -20928);
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 212u));
            // Field 216 is cleared and field 212 set to 1 only while field 212 is zero, so a
            // second match leaves both fields unchanged.
            bool alreadySet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            if (!alreadySet)
            {
                ctx->SetS32(2, 1);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 216u, ctx->GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212u, ctx->GetU32(2));
            }
            ReturnRestoringS1(ctx, ram);
            return;
        }
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2749692ul);
        ctx->SetS32(4, ctx->GetS32(4) + -20912);
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 5308416);
            // Register 17 holds the same base as the second block and keeps it across the calls
            // below.
            ctx->SetS32(17, (int)ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 376u));
            bool noItem = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(16, 4784128);
            if (noItem)
            {
                ReturnRestoringS0(ctx, ram);
                return;
            }
            // On the path that builds the shared word, it is read back from memory after the
            // store, so both paths pass sub_002737C8 the stored value.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
            }
            else
            {
                ctx->SetU64(31, 2749740ul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2749748ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10540u));
            }
            ctx->SetS32(5, 6553600);
            ctx->SetU64(31, 2749768ul);
            ctx->SetU64(5, ctx->GetU64(5) | 44053ul);
            sub_002737C8(ctx, ram);
            ctx->SetU64(31, 2749776ul);
            // Field 376 is read again for sub_003476F0 because the calls above may have
            // overwritten registers 3 and 4.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 376u));
            sub_003476F0(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            ReturnRestoringS1(ctx, ram);
            return;
        }
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2749796ul);
        ctx->SetS32(4, ctx->GetS32(4) + -20816);
        sub_0047C808(ctx, ram);
        // A nonzero result means none of the six constants matched, and the routine returns
        // without changes.
        bool noMatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
        if (noMatch)
        {
            ReturnRestoringS1(ctx, ram);
            return;
        }
        ctx->SetS32(2, 1);
        // On the last match, field 560 of the object is set to 1.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 560u, ctx->GetU32(2));
        ReturnRestoringS0(ctx, ram);

        // Restores register 16 and continues into ReturnRestoringS1; exits that have already
        // restored 16 call ReturnRestoringS1 directly.
        static void ReturnRestoringS0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1104u));
            ReturnRestoringS1(ctx, ram);
        }

        // Restores register 17 and then continues into ReturnRestoringS2, so each helper adds one
        // more restore to the next.
        static void ReturnRestoringS1(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1088u));
            ReturnRestoringS2(ctx, ram);
        }

        // Restores registers 18 to 20 and 31 from the offsets used on entry, pops the 1120-byte
        // frame, and passes the restored register 31 to OnReturn.
        static void ReturnRestoringS2(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1072u));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1056u));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 1040u));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 1024u));
            ctx->SetS32(29, ctx->GetS32(29) + 1120);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
