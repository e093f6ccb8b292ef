/*
 * Runs two MIPS routines against a CpuContext register file and a byte array of emulated memory;
 * each takes an object address in $a0. sub_003088C8 updates that object: it repairs two
 * lower/upper float pairs in a record the object points to, stores two helper results, and calls
 * sub_0030E020 with an argument chosen from several flags. It then either dispatches on the
 * object's state word at +0x6F4 through a jump table, or computes a flag at +0x74C and calls
 * sub_003093E8. sub_00308B58 clamps a float argument between one of those same bound pairs, stores
 * it at +0x708, and may store a further result at +0x710. The two methods share the record word
 * +0x1B8: sub_003088C8 can clear it, and sub_00308B58 reads it to pick the bounds.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Keeps the object address in $s1 throughout and, in the first half, the record it points
        /// to at offset 0 in $s0. The 80-byte frame holds $ra at +0x10 and $s2/$s1/$s0 at
        /// +0x20/+0x30/+0x40; the words at +0x0..+0x8 serve as an argument block for sub_00402E40.
        /// </summary>
        public static unsafe void sub_003088C8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
            // nothing is restored.
            if (RuntimeDispatcher.CheckEntry(3180744u, ctx, ram)) { return; }
            // 003088c8: addiu       $sp, $sp, -0x50
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // 003088cc: lui         $at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // 003088d0: mtc1        $at, $f2
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // 003088d4: sq          $s1, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // 003088d8: sq          $s2, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // An addu with $zero is a register move; the object address must live in $s1 because
            // $a0 is overwritten before every call below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // 003088e0: sd          $ra, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // 003088e4: sq          $s0, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // $s0 becomes the first word of the object, a record whose floats at +0x20/+0x24 and
            // +0x30/+0x34 are checked below as lower/upper pairs.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // 003088ec: lwc1        $f0, 0x20($s0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            // 003088f0: lwc1        $f1, 0x24($s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            // 003088f4: add.s       $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // 003088f8: c.lt.s      $f1, $f0
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            // f2 holds bits 0x3F800000, which is 1.0 in IEEE-754, so the branch runs when the
            // upper value is below lower + 1.0. Example: lower 3.0 and upper 2.5 gives 2.5 < 4.0,
            // so the upper value is replaced.
            bool 测试 = !ctx->Cop1Condition;
            // $v0 gets 0x4A0000 whether or not the branch is taken; the load then adds 0xFFFFAF34,
            // which wraps in 32 bits to an address below 0x4A0000.
            ctx->SetS32(2, 4849664);
            if (!测试)
            {
                // Overwrites the upper value at +0x24 with a global float instead of leaving it
                // below lower + 1.0.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946612u));
                // 00308908: swc1        $f0, 0x24($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(0));
            }
            // 0030890c: lwc1        $f0, 0x30($s0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            // 00308910: lwc1        $f1, 0x34($s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
            // 00308914: add.s       $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // 00308918: c.lt.s      $f1, $f0
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            bool 测试_1 = !ctx->Cop1Condition;
            ctx->SetS32(2, 4849664);
            if (!测试_1)
            {
                // Same repair for the +0x30/+0x34 pair, using the global stored 16 bytes above the
                // first one.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946628u));
                // 00308928: swc1        $f0, 0x34($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(0));
            }
            // $ra is set to the resume address before each call so that the callee's
            // RuntimeDispatcher.OnReturn receives the point this method continues from.
            ctx->SetU64(31, 3180860ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 00308934: jal         sub_003454F8
            sub_003454F8(ctx,ram);
            // Stores sub_003454F8's f0 result at record+0xA4; sub_003454D8's result goes to +0xA8.
            // Each call receives the record in $a0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3180872ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003454D8(ctx,ram);
            // 00308948: swc1        $f0, 0xa8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetFpuBits(0));
            // lui and ori build 0x459C4000 in $at, the IEEE-754 pattern for 5000.0, which becomes
            // the threshold in f1.
            ctx->SetS32(1, 1167851520);
            // 00308950: ori         $at, $at, 0x4000
            ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
            // 00308954: mtc1        $at, $f1
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828u));
            // 0030895c: abs.s       $f0, $f0
            ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
            // 00308960: c.lt.s      $f1, $f0
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            bool 测试_2 = !ctx->Cop1Condition;
            // When the absolute value of object+0x724 exceeds 5000.0, the word is zeroed; values
            // up to 5000.0 in magnitude are kept.
            if (!测试_2)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1828u, ctx->GetU32(0));
            }
            // sub_00346048's $v0 result selects the argument passed to sub_0030E020: a nonzero
            // result passes 5, a zero result passes 6.
            ctx->SetU64(31, 3180920ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00346048(ctx,ram);
            bool 测试_3 = ctx->GetU64(2) == ctx->GetU64(0);
            // This is set before the branch so that both arms call sub_0030E020 with the object in
            // $a0.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!测试_3)
            {
                ctx->SetU64(31, 3180936ul);
                ctx->SetS32(5, 5);
                sub_0030E020(ctx,ram);
                // Both arms leave $v0 = 0x510000. It is copied to $s2 so that $s2 + 0x4D30 can
                // rebuild the same global base after later calls overwrite $v0.
                ctx->SetS32(2, 5308416);
            }
            else
            {
                ctx->SetU64(31, 3180952ul);
                ctx->SetS32(5, 6);
                // 00308990: jal         sub_0030E020
                sub_0030E020(ctx,ram);
                ctx->SetS32(2, 5308416);
            }
            // 0030899c: addu        $s2, $v0, $zero
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // 003089a0: addiu       $v0, $v0, 0x4d30
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            // 003089a4: lw          $v0, 0x174($v0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
            // $v0 holds the pointer word at 0x514D30+0x174, and a zero pointer skips this whole
            // block. $a0 = pointer + 132 is computed on both paths.
            bool 测试_4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(2) + 132);
            if (!测试_4)
            {
                // $s0 is reused from here on for word +0x5F0 of the pointed-to structure; the
                // record address is no longer needed.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                ctx->SetU64(31, 3180988ul);
                ctx->SetS32(5, 17);
                // Called with $a0 = pointer + 132 and $a1 = 17; the returned $v0 is read as an
                // address, and the signed 16-bit value there goes to $v1.
                sub_00215868(ctx,ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                bool handled = false;
                // Every outcome that is not handled reloads $v1 from object+0x734, so the halfword
                // acts only as a condition. The call with argument 4 happens only when the
                // halfword, $s0 and ($s0+0x9C == 1) are all nonzero/true.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                }
                else if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
                    // XOR with 1 gives zero exactly when the word equals 1, so the else arm runs
                    // only for that value.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                    bool 测试_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    if (测试_5)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3181036ul);
                        ctx->SetS32(5, 4);
                        sub_0030E020(ctx,ram);
                        ctx->SetS32(2, ctx->GetS32(18) + 19760);
                        // handled skips the test below, so sub_0030E020 is not also called with -1
                        // in the same pass.
                        handled = true;
                    }
                }
                if (!handled)
                {
                    ctx->SetS32(2, 4);
                    // When object+0x734 equals 4, sub_0030E020 is called with -1; any other value
                    // leads to no call.
                    bool 测试_6 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, ctx->GetS32(18) + 19760);
                    if (!测试_6)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3181068ul);
                        ctx->SetS32(5, -1);
                        sub_0030E020(ctx,ram);
                        ctx->SetS32(2, ctx->GetS32(18) + 19760);
                    }
                }
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(18) + 19760);
            }
            // Reads a second pointer at 0x514D30+0x1D0. If it is nonzero and its word +0x2B0 is
            // neither 0 nor 8, sub_003093E8 runs and the method jumps to the epilogue. Otherwise
            // the state handling below runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
            bool finished = false;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, ctx->GetS32(18) + 19760);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 688u));
                bool 测试_7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!测试_7)
                {
                    ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
                    // This yields 1 exactly when the word differs from 8, since (x ^ 8) is nonzero
                    // unsigned only then; for example, 8 gives 0 and 3 gives 1.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                }
                bool 测试_8 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(18) + 19760);
                if (测试_8)
                {
                    ctx->SetU64(31, 3181120ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003093E8(ctx,ram);
                    // $s0 is restored from its slot on each early exit so that every path reaching
                    // the shared epilogue has it back.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    finished = true;
                }
            }
            if (!finished)
            {
                // Re-reads word +0x2B0; a value of 8 skips the state dispatch and loads
                // object+0x754 directly for the flag logic.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688u));
                ctx->SetU64(3, ctx->GetU64(3) ^ 8ul);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1876u));
                }
                else
                {
                    // Clears word +0x1B8 of the record; sub_00308B58 compares that word with 1 to
                    // choose between the two bound pairs.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 440u, ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1780u));
                    // The compare is unsigned, so a state of 6 or more, including any value that
                    // is negative as signed, skips the table and loads object+0x754.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 6ul ? 1 : 0));
                    bool 测试_9 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5046272);
                    if (!测试_9)
                    {
                        // The table slot is 0x4D7020 + state × 4 and holds a code address; for
                        // example, state 2 reads slot 0x4D7028.
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + 28704);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        uint switchValue_10 = ctx->GetU32(4);
                        // Four target addresses, all inside this routine, are handled inline. Any
                        // other target is passed to RuntimeDispatcher.JumpIndirect, and the method
                        // returns at once without running the epilogue below.
                        switch (switchValue_10)
                        {
                            // Passes $a0 = object+0x200, $a1 = object+0x76C, $a2 = object+0x778
                            // and $a3 = $sp, where the stack words are 0, 0 and 1.0. After
                            // sub_00402E40 the method exits without setting +0x74C or calling
                            // sub_003093E8.
                            case 3181196u:
                                ctx->SetS32(1, 1065353216);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->SetS32(6, ctx->GetS32(17) + 1912);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                                ctx->SetS32(4, ctx->GetS32(17) + 512);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                                ctx->SetS32(5, ctx->GetS32(17) + 1900);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                                ctx->SetU64(31, 3181236ul);
                                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00402E40(ctx,ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                                finished = true;
                                break;
                            // The next two targets run sub_00308580 or sub_0030B850 on the object
                            // and then load object+0x754. Target 0x308AD4 lands just past the
                            // second call and only performs the load.
                            case 3181244u:
                                ctx->SetU64(31, 3181252ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00308580(ctx,ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1876u));
                                break;
                            case 3181260u:
                                ctx->SetU64(31, 3181268ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0030B850(ctx,ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1876u));
                                break;
                            case 3181268u:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1876u));
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect(switchValue_10, ctx, ram);
                                return;
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1876u));
                    }
                }
                if (!finished)
                {
                    // A nonzero word at +0x754 or +0x758 clears +0x74C. Otherwise +0x74C becomes 1
                    // if sub_00308BF0, sub_00308DA0 or sub_003091B8 returned nonzero, and 0 if all
                    // three returned 0.
                    bool 测试_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    if (测试_11)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1868u, ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1880u));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1868u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 3181308ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00308BF0(ctx,ram);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3181320ul);
                            // The results are kept in $s2 and $s0 because each call overwrites
                            // $v0; the 0x510000 base in $s2 is not used past this point.
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00308DA0(ctx,ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 3181332ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003091B8(ctx,ram);
                            bool 测试_12 = !(ctx->GetU64(16) == ctx->GetU64(0));
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            // Example: results 0, 0, 0 store 0, while results 0, 2, 0 store 1.
                            if (!测试_12 && ctx->GetU64(2) == ctx->GetU64(0) && ctx->GetU64(18) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1868u, ctx->GetU32(3));
                            }
                            else
                            {
                                ctx->SetS32(3, 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1868u, ctx->GetU32(3));
                            }
                        }
                    }
                    // sub_003093E8 runs on every path that reaches here, and only after +0x74C has
                    // been written.
                    ctx->SetU64(31, 3181372ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003093E8(ctx,ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
            }
            // The epilogue restores $s1, $s2 and $ra and pops 80 bytes; $s0 was already restored
            // on each path leading here.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes the object in $a0 and a float in f12. It stores the float at +0x708 clamped to the
        /// bounds chosen from the record, and, unless state +0x6F4 is 3, stores sub_003099D0's f0
        /// result at +0x710. The 32-byte frame holds $ra at +0 and $s0 at +0x10.
        /// </summary>
        public static unsafe void sub_00308B58(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, so neither +0x708 nor +0x710 is
            // written.
            if (RuntimeDispatcher.CheckEntry(3181400u, ctx, ram)) { return; }
            // 00308b58: addiu       $sp, $sp, -0x20
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // 00308b5c: li          $v1, 0x1
            ctx->SetS32(3, 1);
            // 00308b60: sq          $s0, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // 00308b64: sd          $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 00308b68: addu        $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // 00308b6c: swc1        $f12, 0x708($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1800u, ctx->GetFpuBits(12));
            // 00308b70: lw          $a0, 0x0($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // 00308b74: lw          $v0, 0x1b8($a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440u));
            // A record word +0x1B8 equal to 1 selects the lower bound at +0x30 (f0) and the upper
            // at +0x34 (f1); any other value selects +0x20/+0x24. The same test is repeated for
            // each load.
            bool 测试 = ctx->GetU64(2) == ctx->GetU64(3);
            if (测试)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
            }
            else
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            }
            bool 测试_1 = ctx->GetU64(2) == ctx->GetU64(3);
            if (测试_1)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
            }
            // Reloads the value stored above, so f12 still equals the incoming argument here.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
            bool 测试_2 = !ctx->Cop1Condition;
            ctx->SetS32(3, 1);
            // A value below the lower bound is replaced by the lower bound, re-read through the
            // same +0x1B8 selection. Otherwise it is capped by the upper bound. Example: with
            // bounds 2.0 and 10.0, an input of 1.0 becomes 2.0, 12.0 becomes 10.0, and 5.0 is
            // kept.
            if (!测试_2)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440u));
                bool 测试_3 = ctx->GetU64(2) == ctx->GetU64(3);
                if (测试_3)
                {
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
                }
                else
                {
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
                }
            }
            else
            {
                ctx->F[12] = Ps2Float.Min(ctx->F[12], ctx->F[1]);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1780u));
            ctx->SetS32(2, 3);
            bool 测试_4 = ctx->GetU64(3) == ctx->GetU64(2);
            // The clamped value is written back on both branch outcomes, before the state test
            // takes effect.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1800u, ctx->GetFpuBits(12));
            // A state of 3 skips sub_003099D0 and leaves +0x710 unchanged; any other state
            // recomputes it from the object.
            if (!测试_4)
            {
                ctx->SetU64(31, 3181528ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003099D0(ctx,ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1808u, ctx->GetFpuBits(0));
            }
            // Restores $s0 and $ra and pops the 32-byte frame before returning through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
