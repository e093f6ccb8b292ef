/*
 * Two routines that drive the emulated CPU state (registers in CpuContext, memory in ram) under
 * the MIPS register convention: register 29 is the stack pointer, 31 the return address, 4–9 the
 * arguments, 2 the result, and 16–22 are preserved across calls. Each routine saves registers
 * 16–22 and 31 in its own stack frame and calls sub_0014DEA0 as a gate. If the gate returns
 * nonzero, the routine fills a buffer at the stack pointer with sub_001C5470 and asks sub_001E2C70
 * which path to take. One path does a single lookup and update; the other works through two
 * candidate values. On some paths a word counter is incremented in a caller-supplied array,
 * indexed by a returned value, and both paths end with sub_001E2B20(buffer, 2).
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 0 in register 2 when the gate fails. Otherwise it returns 1 if any checked call
        /// of sub_001E4480 or sub_001E30B0 returned a value other than the caller's third argument
        /// (register 6), and 0 if none did.
        /// </summary>
        public static unsafe void sub_0014E118(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this address, the method returns before building a
            // frame or touching any register.
            if (RuntimeDispatcher.CheckEntry(0x14E118u, ctx, ram)) return;
            // Sets up a 272-byte frame. Registers 16–22 are stored as full 128-bit values at
            // offsets 160–256 and register 31 at 144. Offsets 0–143 hold scratch data: a buffer at
            // 0, a second buffer at 64, and two output words at 128 and 132.
            ctx->SetS32(29, ctx->GetS32(29) + -272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
            // Arguments are copied into preserved registers because calls overwrite 4–9: s0 (16)
            // gets argument 6, s2 (18) gets argument 4, s3 (19) gets argument 5, s1 (17) gets
            // register 8 (the counter array base), and s4 (20) gets argument 7. Adding register 0,
            // which reads as zero, is a plain move.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
            // Register 31 is loaded with the resume address before each call, so the callee's
            // OnReturn is given where control continues.
            ctx->SetU64(31, 0x14E154u);
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            // Registers 4–8 are untouched at this point, so the gate receives this method's own
            // arguments.
            sub_0014DEA0(ctx, ram);
            // The test is captured first because the next line overwrites register 2.
            bool found = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 0x510000 /* lui: 5308416 */);
            if (!found)
            {
                // A zero result from the gate becomes this method's return value, and nothing else
                // runs.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // In 32-bit arithmetic 4294944416 is −22880, so this reads the word at 0x510000 −
                // 0x5960 = 0x50A6A0. The same global word is reread later through s6.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u /* lw */));
                // s6 keeps 0x510000 so that the global word above can be reloaded after calls.
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x14E17Cu);
                // s5 is the result flag. It starts at 0 and becomes 1 whenever a checked call
                // returns something other than s0.
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                // Fills the buffer at the stack pointer from the global word and the second
                // argument.
                sub_001C5470(ctx, ram);
                ctx->SetU64(31, 0x14E184u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // A zero result selects the single-lookup path. Any nonzero result selects the
                // two-candidate path.
                sub_001E2C70(ctx, ram);
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                // The single-lookup path replaces register 4 before its call. The two-candidate
                // path keeps it, so sub_00176D20 receives the original first argument.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!busy)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416u /* lw */));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x14E19Cu);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // Called as sub_001E4480(global word, s3, s0). Its result is compared with s0,
                    // the caller's third argument.
                    sub_001E4480(ctx, ram);
                    bool unchanged = ctx->GetU64(2) == ctx->GetU64(16);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!unchanged)
                    {
                        // The byte offset index×4 is computed before the zero check, and index 0
                        // is never counted. For example, a result of 3 increments the word at
                        // s1+12. The flag is still set when the result is 0, as long as it differs
                        // from s0.
                        ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* lw */));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) /* sw */, ctx->GetU32(2));
                        }
                        ctx->SetS32(21, 1);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    }
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // Both output words are cleared before the call, and their values afterwards
                    // choose the cases below.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u /* sw */, ctx->GetU32(0));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u /* sw */, ctx->GetU32(0));
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(8, ctx->GetS32(29) + 128);
                    ctx->SetU64(31, 0x14E1E4u);
                    ctx->SetS32(9, ctx->GetS32(29) + 132);
                    // Called as sub_00176D20(s2, s4, s3, stack pointer, &out0, &out1), with the
                    // two output slots at offsets 128 and 132.
                    sub_00176D20(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u /* lw */));
                    bool hasFirst = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u /* lw */));
                    if (!hasFirst)
                    {
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool hasSecond = ctx->GetU64(6) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (!hasSecond)
                        {
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x14E210u);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001E30B0(ctx, ram);
                            bool firstUnchanged = ctx->GetU64(2) == ctx->GetU64(16);
                            // The first word is reloaded because the call overwrote register 6,
                            // and it becomes the argument of the final call.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u /* lw */));
                            if (!firstUnchanged)
                            {
                                ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    // Same counting rule as the single-lookup path: the slot is at
                                    // s1 + result×4, and index 0 is skipped.
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* lw */));
                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) /* sw */, ctx->GetU32(2));
                                }
                                ctx->SetS32(21, 1);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u /* lw */));
                            }
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        }
                    }
                    ctx->SetU64(31, 0x14E244u);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // Called as sub_001E30B0(stack pointer, s0, candidate). Its result is checked
                    // against s0 just like the other calls.
                    sub_001E30B0(ctx, ram);
                    bool secondUnchanged = ctx->GetU64(2) == ctx->GetU64(16);
                    // s0 is compared before this line, so it can now be reused as the pointer to
                    // the second buffer at stack offset 64. It is set on both branches of the
                    // test.
                    ctx->SetS32(16, ctx->GetS32(29) + 64);
                    if (!secondUnchanged)
                    {
                        ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* lw */));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) /* sw */, ctx->GetU32(2));
                        }
                        ctx->SetS32(21, 1);
                        ctx->SetS32(16, ctx->GetS32(29) + 64);
                    }
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x14E278u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Called as sub_001E2AF0(second buffer, first buffer).
                    sub_001E2AF0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416u /* lw */));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x14E288u);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // Called as sub_001C5910(global word, s3, second buffer).
                    sub_001C5910(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416u /* lw */));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x14E298u);
                    ctx->SetS32(6, 255 /* 0xff */);
                    // sub_001E4480 is called again with 255 as the third argument, and its result
                    // is not used.
                    sub_001E4480(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x14E2A4u);
                ctx->SetS32(5, 2);
                // Both paths past the gate end with sub_001E2B20(buffer, 2).
                sub_001E2B20(ctx, ram);
                // Returns the flag in s5, which is 0 or 1.
                ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            }
            // Restores the preserved registers and the return address from the frame, releases the
            // frame, and gives the restored address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetS32(29, ctx->GetS32(29) + 272);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Uses the same gate and buffer as sub_0014E118, but its counters are increments chosen by
        /// a flag byte in table entries rather than by comparing call results. No return value is
        /// set in register 2, which is left holding whatever the last step put there.
        /// </summary>
        public static unsafe void sub_0014E2D0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the method returns before building a frame.
            if (RuntimeDispatcher.CheckEntry(0x14E2D0u, ctx, ram)) return;
            // Sets up a 256-byte frame. Registers 16–22 are stored at offsets 144–240 and register
            // 31 at 128. Offsets 0 and 64 are used as buffers.
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
            // s2 (18) keeps argument 5, and s5 (21) keeps argument 6, which is the base of the
            // counter array.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
            ctx->SetU64(31, 0x14E304u);
            // The gate is always called with 0 as its third argument. Arguments 4, 5 and 7 pass
            // through unchanged.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0014DEA0(ctx, ram);
            bool missing = ctx->GetU64(2) == ctx->GetU64(0);
            // When the gate returns zero, the method skips to the restore, and register 2 is left
            // holding 0x510000.
            ctx->SetS32(2, 0x510000 /* lui: 5308416 */);
            if (!missing)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // s3 gets the global word at 0x510000 − 22880, the same address read in
                // sub_0014E118.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u /* lw */));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x14E320u);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001C5470(ctx, ram);
                ctx->SetU64(31, 0x14E328u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001E2C70(ctx, ram);
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!busy)
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x14E33Cu);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // Called as sub_001E4390(global word, s2). The result is used as a table
                    // index.
                    sub_001E4390(ctx, ram);
                    ctx->SetS32(3, 0x510000 /* lui: 5308416 */);
                    ctx->SetS32(5, (int)ctx->GetU32(2) << 2);
                    // The word at 0x510000 + 20148 points to a word holding the table base. Each
                    // table entry is a pointer, and the byte at offset 20 of the entry it points
                    // to decides whether that entry counts. For example, index 2 reads the entry
                    // at base+8.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20148u /* lw */));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) /* lw */));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) /* lw */));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 20u /* lbu */));
                    bool inactive = ctx->GetU64(4) == ctx->GetU64(0);
                    // The counter slot s5 + index×4 is computed before the flag byte is tested.
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(21));
                    if (!inactive)
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* lw */));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // Increments the counter, then calls sub_001E4480(global word, s2, 0).
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        ctx->SetU64(31, 0x14E37Cu);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) /* sw */, ctx->GetU32(2));
                        sub_001E4480(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 0x14E38Cu);
                    ctx->SetS32(5, 32 /* 0x20 */);
                    // sub_001E2B78(buffer, 32) picks the candidate pair: a nonzero result gives
                    // (3, 1). Otherwise a second call with 16 gives (4, 2), and that second call's
                    // result is not used.
                    sub_001E2B78(ctx, ram);
                    bool none = ctx->GetU64(2) == ctx->GetU64(0);
                    // s6 is set to 1 before the test and changed to 2 on the fallback path.
                    ctx->SetS32(22, 1);
                    if (!none)
                    {
                        ctx->SetS32(16, 3);
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x14E3A8u);
                        ctx->SetS32(5, 16 /* 0x10 */);
                        sub_001E2B78(ctx, ram);
                        ctx->SetS32(22, 2);
                        ctx->SetS32(16, 4);
                    }
                    ctx->SetS32(2, 0x510000 /* lui: 5308416 */);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20148u /* lw */));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // s1 records whether either candidate's flag byte was nonzero. It starts at 0.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x14E3CCu);
                    // The table base is read once and reused for both candidate lookups.
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* lw */));
                    // sub_001E3090(buffer, s0) maps the first candidate to a table index.
                    sub_001E3090(ctx, ram);
                    ctx->SetS32(5, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) /* lw */));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 20u /* lbu */));
                    bool firstInactive = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(21));
                    if (!firstInactive)
                    {
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* lw */));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(17, 1);
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        ctx->SetU64(31, 0x14E404u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) /* sw */, ctx->GetU32(2));
                        // When the entry's flag byte is set, the counter for that index is
                        // incremented before calling sub_001E30B0(buffer, 0, s0).
                        sub_001E30B0(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x14E410u);
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    // Runs the same lookup for the second candidate in s6.
                    sub_001E3090(ctx, ram);
                    ctx->SetS32(5, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) /* lw */));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 20u /* lbu */));
                    bool secondInactive = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(21));
                    if (!secondInactive)
                    {
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* lw */));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(17, 1);
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        ctx->SetU64(31, 0x14E448u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) /* sw */, ctx->GetU32(2));
                        // Called as sub_001E30B0(buffer, 0, s6) under the same flag-byte condition
                        // as the first candidate.
                        sub_001E30B0(ctx, ram);
                    }
                    // The follow-up work below runs only when at least one candidate's entry had a
                    // nonzero flag byte.
                    bool unchanged = ctx->GetU64(17) == ctx->GetU64(0);
                    // s0 is no longer needed as a candidate, so it becomes the pointer to the
                    // second buffer at stack offset 64.
                    ctx->SetS32(16, ctx->GetS32(29) + 64);
                    if (!unchanged)
                    {
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x14E45Cu);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // Follows the same sequence as sub_0014E118: sub_001E2AF0(second buffer,
                        // buffer), then sub_001C5910(global word, s2, second buffer), then
                        // sub_001E4480(global word, s2, 255).
                        sub_001E2AF0(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x14E46Cu);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001C5910(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x14E47Cu);
                        ctx->SetS32(6, 255 /* 0xff */);
                        sub_001E4480(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x14E488u);
                ctx->SetS32(5, 2);
                // Both paths past the gate end with sub_001E2B20(buffer, 2).
                sub_001E2B20(ctx, ram);
            }
            // Restores the preserved registers and the return address, releases the 256-byte
            // frame, and gives the restored address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
