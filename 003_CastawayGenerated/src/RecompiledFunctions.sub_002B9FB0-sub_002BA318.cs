/*
 * Six recompiled MIPS routines run on an emulated CPU context and guest RAM, each ending by
 * passing its $ra to RuntimeDispatcher.OnReturn; register 29 is $sp, 31 is $ra, 4 to 8 carry call
 * arguments, 2 holds results and 16 to 18 are callee-saved registers spilled as 128-bit values.
 * Four routines take an object pointer in $a0 and share word fields of that object at +136 to +168
 * and +196. sub_002BA170 writes +148, +156 and +196, which sub_002BA038 later reads and updates.
 * sub_002BA170 and sub_002BA290 use +140 and +144 as flags that are set to 1 after their call
 * sequences run, so the sequences are not repeated while the flags stay set. Those sequences, and
 * one branch of sub_002BA038, work on the 32 bytes at the bottom of the stack frame, starting with
 * sub_0027CA40 and ending with sub_0027CA60 with $a1 = 2.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
#pragma warning disable CS0164, CS0219

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled MIPS from (0x002B9FB0-0x002BA02C)</summary>
    public static void sub_002B9FB0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the recompiled body is skipped and the routine returns at
        // once; every routine here starts with this check for its own guest address.
        if (RuntimeDispatcher.CheckEntry(0x002B9FB0u, ctx, ram)) return;
        // 002B9FB0 addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);

        // $s0 and $s1 are spilled as full 128-bit values because EE general registers are 128 bits
        // wide; they are reloaded from the same offsets before returning.
        Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        // Save $ra
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $ra is loaded with the guest address just past each call because the callee ends by
        // handing $ra to OnReturn; this routine's own return address stays saved at $sp+0.
        ctx->SetU64(31, 0x002B9FC8u);
        ctx->SetS32(4, 8192);
        sub_00344028(ctx, ram);

        // $s0 keeps the first sub_00344028 result across the later calls, and a zero halfword is
        // stored at that address before any of them run.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Write16(ctx, ram, ctx->GetU32(16), (ushort)(ctx->GetU32(0)));
        ctx->SetU64(31, 0x002B9FD8u);
        // $a0 is reloaded from $s0 before every call because argument registers are not preserved
        // across calls.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);

        ctx->SetU64(31, 0x002B9FE0u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);

        ctx->SetU64(31, 0x002B9FE8u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);

        ctx->SetU64(31, 0x002B9FF0u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);

        // The argument for the second sub_00344028 call comes from the last sub_003DFC40 result as
        // (v0 + 1) << 1, so a result of 10 gives $a0 = 22.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x002B9FFCu);
        ctx->SetS32(4, (int)(ctx->GetU32(2)) << 1);
        sub_00344028(ctx, ram);

        // $s1 keeps the second result; sub_003DFCA0 receives it in $a0 with the first result in
        // $a1, and the first result alone then goes to sub_00344060.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BA00Cu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);

        ctx->SetU64(31, 0x002BA014u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00344060(ctx, ram);

        // The second sub_00344028 result is returned in $v0.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Restore $ra
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from (0x002BA030-0x002BA034)</summary>
    public static void sub_002BA030(CpuContext* ctx, byte* ram)
    {
        // Empty routine that only returns through $ra.
        if (RuntimeDispatcher.CheckEntry(0x002BA030u, ctx, ram)) return;
        // 002BA030 jr $ra
        // 002BA034 nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from (0x002BA038-0x002BA16C)</summary>
    public static void sub_002BA038(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA038u, ctx, ram)) return;
        // 002BA038 addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);

        Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        // $s0 holds the object pointer until the blending branch reuses it for the computed
        // integer.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Save $ra
        Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 136u));
        // A zero word at +136 skips all work; only $s0 is reloaded here because the shared tail
        // reloads $s1 and $ra.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        }
        else
        {
            // A zero word at +148 also skips all work; sub_002BA170 sets this field to 1.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 148u));
            bool __tmp = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if (!__tmp)
            {
                ctx->SetS32(5, 4);
                ctx->SetU64(31, 0x002BA070u);
                // The first argument is built from a high part plus an offset in the lui/addiu
                // pattern and matches the argument sub_002BA170 passes, with the same $a1 of 4.
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                sub_0034B390(ctx, ram);

                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 196u));
                // The new sub_0034B390 result is compared with the value recorded at +196; +156 is
                // loaded before the branch so both paths start with it in $v0.
                bool __tmp_1 = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 156u));
                if (!__tmp_1)
                {
                    // On a change, the low bit of +156 is flipped: 0 becomes 1 and calls
                    // sub_002BA448, 1 becomes 0 and calls sub_002BA4B8; the new result is then
                    // stored at +196, so the flip happens once per change.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                    bool __tmp_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));
                    if (!__tmp_2)
                    {
                        ctx->SetU64(31, 0x002BA094u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002BA448(ctx, ram);
                        Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(17));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002BA0A4u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002BA4B8(ctx, ram);
                        Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(17));
                    }

                    // +156 is read again after the call so the test below uses the value now in
                    // memory rather than the one written before the call.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 156u));
                }

                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // While +156 is nonzero, the counter at +152 is converted to float and
                    // multiplied by a constant built in $at, the product is compared with a second
                    // constant in $f2, and the counter is stored back increased by one.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 152u));
                    ctx->SetS32(1, 965804032);
                    ctx->SetU64(1, ctx->GetU64(1) | 41652ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt( ctx->F[2],  ctx->F[3] );
                    bool __tmp_3 = !ctx->Cop1Condition;
                    Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(2));
                    // Once the product exceeds the $f2 constant, +156 is cleared and sub_002BA4B8
                    // runs, the same call the flip path makes when +156 becomes 0; the counter at
                    // +152 is left as it is.
                    if (!__tmp_3)
                    {
                        Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
                        ctx->SetU64(31, 0x002BA0FCu);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002BA4B8(ctx, ram);
                    }
                    else
                    {
                        // Otherwise the product t in $f3 weights two new constants: ($f2 − t)
                        // times the second plus t times the first, and the sum is converted to an
                        // integer.
                        ctx->F[1] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                        ctx->SetS32(1, -993525760);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(1, 1142947840);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                        // The object pointer in $s0 is overwritten; nothing later in this routine
                        // uses it, and the caller's $s0 is reloaded from the stack.
                        ctx->SetS32(16, (int)ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x002BA134u);
                        // $sp itself is passed as the scratch area, whose 32 bytes lie below the
                        // saved $ra at +0x20.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_0027CA40(ctx, ram);

                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + -24976);
                        ctx->SetS32(7, 24);
                        ctx->SetU64(31, 0x002BA14Cu);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_0027CC10 receives the scratch area, a constant address, the weighted
                        // integer and 24.
                        sub_0027CC10(ctx, ram);

                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002BA158u);
                        ctx->SetS32(5, 2);
                        sub_0027CA60(ctx, ram);
                    }
                }
            }

            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        }

        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // Restore $ra
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from (0x002BA170-0x002BA28C)</summary>
    public static void sub_002BA170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA170u, ctx, ram)) return;
        // The 96-byte frame holds $s0, $s1 and $s2 at +0x50, +0x40 and +0x30 and $ra at +0x20,
        // with the low 32 bytes used as scratch.
        ctx->SetS32(29, ctx->GetS32(29) + -96);

        ctx->SetS32(5, 4);
        Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        ctx->SetS32(18, 1);
        // Save $ra
        Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(31));
        ctx->SetS32(16, 5308416);
        // Sets the fields sub_002BA038 reads: +148 = 1 lets its work run and +156 = 0 means its
        // first flip calls sub_002BA448.
        Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(18));
        ctx->SetS32(4, ctx->GetS32(16) + 19760);
        ctx->SetU64(31, 0x002BA1A4u);
        Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(0));
        sub_0034B390(ctx, ram);

        // The sub_0034B390 result is stored at +196 as 0 or 1; sub_002BA038 compares its later raw
        // results with this value, so a later result of 1 after storing 1 causes no flip.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(0));
        }
        else
        {
            Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(18));
        }

        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 140u));
        // A nonzero +140 or +144 skips the sequence; both are set to 1 at its end, so it runs only
        // while both are zero.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 144u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            }
            else
            {
                // $s0 still holds the high part set before sub_0034B390, so the word at that base
                // + 19760 + 496 becomes $a0 for sub_00277070, with 49 in $a1.
                ctx->SetS32(2, ctx->GetS32(16) + 19760);
                ctx->SetS32(5, 49);
                ctx->SetU64(31, 0x002BA1D8u);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 496u));
                sub_00277070(ctx, ram);

                ctx->SetU64(31, 0x002BA1E0u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027CA40(ctx, ram);

                ctx->SetU64(31, 0x002BA1E8u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027D850(ctx, ram);

                // $s0 now holds a second address that survives the following calls and is passed
                // again as $a1 to sub_00275C98; sub_002BA290 passes the same address.
                ctx->SetS32(16, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + -24960);
                ctx->SetU64(31, 0x002BA1FCu);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027DA00(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BA208u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027E2A0(ctx, ram);

                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BA218u);
                ctx->SetS32(5, ctx->GetS32(5) + -25128);
                sub_0027DA00(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BA224u);
                ctx->SetS32(5, 119);
                sub_0027E418(ctx, ram);

                ctx->SetU64(31, 0x002BA22Cu);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027D910(ctx, ram);

                ctx->SetS32(8, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_00275C98 takes five arguments, the fifth in register 8: the scratch area,
                // the address in $s0, 250, 0 and another constant address.
                ctx->SetS32(6, 250);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) + -25232);
                ctx->SetU64(31, 0x002BA248u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00275C98(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BA254u);
                ctx->SetS32(5, 255);
                sub_00276218(ctx, ram);

                ctx->SetU64(31, 0x002BA25Cu);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027D190(ctx, ram);

                ctx->SetS32(2, 1);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // Both flags are set after the sequence and before the closing sub_0027CA60 call.
                Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(2));
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x002BA274u);
                Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(2));
                sub_0027CA60(ctx, ram);

                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            }
        }

        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // Restore $ra
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from (0x002BA290-0x002BA314)</summary>
    public static void sub_002BA290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA290u, ctx, ram)) return;
        // 002BA290 addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);

        Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Save $ra
        Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002BA2A8u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0027CA40(ctx, ram);

        // The extra sequence runs only when +140 is set and +144 is clear; every other case goes
        // straight to sub_0027CA60.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 140u));
        bool __tmp = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!__tmp)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 144u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Same call shape as in sub_002BA170, but with a different fifth address and $a1 =
                // 0 for sub_00276218 instead of 255.
                ctx->SetS32(5, 5046272);
                ctx->SetS32(8, 5046272);
                ctx->SetS32(8, ctx->GetS32(8) + -25208);
                ctx->SetS32(6, 250);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BA2DCu);
                ctx->SetS32(5, ctx->GetS32(5) + -24960);
                sub_00275C98(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BA2E8u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00276218(ctx, ram);

                ctx->SetU64(31, 0x002BA2F0u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027D190(ctx, ram);

                ctx->SetS32(2, 1);
                // Setting +144 keeps this sequence and the one in sub_002BA170 from running again
                // while it stays set.
                Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
        }

        // $a0 already points at the scratch area on both paths before this call.
        ctx->SetU64(31, 0x002BA304u);
        ctx->SetS32(5, 2);
        sub_0027CA60(ctx, ram);

        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // Restore $ra
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from 0x002BA318</summary>
    public static void sub_002BA318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA318u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        // Save $ra
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at +164 selects the path: 0 or 1 takes the indirect-call branch, with 1 calling
        // sub_002BA388 first, and any other value only clears +160.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 164u));
        bool __tmp = ctx->GetU64(3) == ctx->GetU64(0);
        // $v0 = 1 is what the short path stores at +164; the long path overwrites $v0 and loads 1
        // again before the shared store.
        ctx->SetS32(2, 1);
        if (!__tmp && ctx->GetU64(3) != ctx->GetU64(2))
        {
            Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
        }
        else
        {
            if (!__tmp)
            {
                ctx->SetU64(31, 0x002BA344u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002BA388(ctx, ram);
            }

            ctx->SetS32(2, 4849664);
            ctx->SetS32(5, 5767168);
            // A global word gives an object pointer whose first word points at a record with a
            // signed 16-bit adjustment at +40 and a function address at +44; the adjustment is
            // added to the object pointer to form $a0.
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 1656u));
            ctx->SetS32(5, ctx->GetS32(5) + -19736);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 40u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 44u));
            uint __target = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BA368u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // CallIndirect dispatches to the guest address read from memory; $ra is set beforehand
            // so the callee returns to 0x002BA368.
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);

            // The callee's float result in $f0 is stored as raw bits at +168.
            Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetFpuBits(0));
            ctx->SetS32(2, 1);
            Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
        }

        // Every path leaves +164 = 1 and +160 = 0, so a first call with +164 = 0 makes the
        // indirect call, and later calls with +164 = 1 also call sub_002BA388 first.
        Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(2));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Restore $ra
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
