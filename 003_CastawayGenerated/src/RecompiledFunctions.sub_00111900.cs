/*
 * Computes a small code for the record at $a0+$a1 and stores it at that record's offset 32, by
 * running PS2 MIPS instructions against a register context and a RAM buffer. A call through a
 * function pointer reached from $a1 yields a value. If that value is non-zero, sub_001E06F8 is
 * tried with argument 6, then 2, and sub_001E0680 turns a hit into a selector kept in $s2.
 * Selectors 2 to 7 index a six-entry address table whose entry chooses one of three inline paths
 * or an indirect jump; selectors of 8 or more store 0. Callee-saved $s0–$s2, $ra, $f20 and $f21
 * live in an 80-byte frame and are restored before returning through the dispatcher.
 */
using System.Numerics;
using Castaway.Core;

using u8 = byte;
using u16 = ushort;
using u32 = uint;
using u64 = ulong;
using u128 = System.Numerics.Vector4;
using i8 = sbyte;
using i16 = short;
using i32 = int;
using i64 = long;
using r32 = float;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in $a0 (register 4) and $a1 (register 5). $a1 is also a base pointer,
        /// since its offset 80 is read. The sum $a0+$a1 becomes $s1, and every later access at
        /// offsets 4, 28, 32 and 68 goes through that record.
        /// </summary>
        public static unsafe void sub_00111900(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the method returns before touching $sp, so none of
            // the frame setup or stores below run.
            if (RuntimeDispatcher.CheckEntry(0x00111900u, ctx, ram)) return;
            // sub_00111900

            // 0x00111900: addiu $sp, $sp, -0x0050
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // 0x00111904: sq $s1, 0x0020($sp)
            Ps2Memory.Write128(ctx, ram, ((u32)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
            // 0x00111908: sq $s2, 0x0010($sp)
            Ps2Memory.Write128(ctx, ram, ((u32)(ctx->GetU32(29) + 16)), ctx->GetVec(18));
            // 0x0011190C: daddu $s1, $a0, $a1
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x00111910: sq $s0, 0x0030($sp)
            Ps2Memory.Write128(ctx, ram, ((u32)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
            // 0x00111914: addiu $s2, $zero, -0x0001
            ctx->SetS32(18, -1);
            // 0x00111918: sd $ra, 0x0000($sp)
            Ps2Memory.Write64(ctx, ram, ((u32)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
            // 0x0011191C: swc1 $f21, 0x0048($sp)
            Ps2Memory.Write32(ctx, ram, ((u32)(ctx->GetU32(29) + 72)), ctx->GetFpuBits(21));
            // 0x00111920: swc1 $f20, 0x0040($sp)
            Ps2Memory.Write32(ctx, ram, ((u32)(ctx->GetU32(29) + 64)), ctx->GetFpuBits(20));
            // 0x00111924: sw $s2, 0x001C($s1)
            Ps2Memory.Write32(ctx, ram, ((u32)(ctx->GetU32(17) + 28)), ctx->GetU32(18));
            // 0x00111928: lw $v1, 0x0050($a1)
            ctx->SetS32(3, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(5) + 80))));
            // 0x0011192C: lh $a0, 0x0010($v1)
            ctx->SetS32(4, (i32)(i16)Ps2Memory.Read16(ctx, ram, ((u32)(ctx->GetU32(3) + 16))));
            // 0x00111930: lw $v0, 0x0014($v1)
            ctx->SetS32(2, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(3) + 20))));
            // 0x00111934: jalr $v0
            {
                // The target is captured before $ra changes. $ra gets 0x0011193C, eight bytes past
                // the jalr at 0x00111934, so the callee returns past the delay slot.
                u32 __target = ctx->GetU32(2); ctx->SetU64(31, 0x0011193Cul);
                // This delay-slot step must run before the call. The callee receives $a0 = $a1
                // plus the signed halfword at offset 16 of the block pointed to by [$a1+80]. For
                // example, $a1 = 0x00500000 with a halfword of -8 gives 0x004FFFF8.
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // The callee's result comes back in $v0 and is copied to $s0 so it survives the
                // later calls.
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            }
            // 0x00111938: daddu $s0, $v0, $zero
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

            // A zero result skips both lookups. $s2 stays -1 and [$s1+28] keeps the -1 written in
            // the prologue, so the selector test below fails and offset 32 is left unchanged.
            bool handleIsZero = ctx->GetU64(16) == ctx->GetU64(0);
            // $a1 is loaded on both paths, mirroring a delay slot; only the non-zero path uses it,
            // as the second argument of sub_001E06F8.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!handleIsZero)
            {
                // The first lookup passes the word at [$s1+68], the value in $s0, and 6.
                ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 68))));
                ctx->SetU64(31, 0x00111954ul);
                ctx->SetS32(6, 6);
                sub_001E06F8(ctx, ram);
                // A return of -1, compared against $s2 which still holds -1, counts as a miss. The
                // result is written to [$s1+28] either way, so a miss leaves -1 there.
                bool firstMissed = ctx->GetU64(2) == ctx->GetU64(18);
                Ps2Memory.Write32(ctx, ram, ((u32)(ctx->GetU32(17) + 28)), ctx->GetU32(2));
                bool secondMissed = false;
                // Only on a miss is the lookup repeated, with 2 as the third argument, and its
                // result again overwrites [$s1+28].
                if (firstMissed)
                {
                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 68))));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0011196Cul);
                    ctx->SetS32(6, 2);
                    sub_001E06F8(ctx, ram);
                    secondMissed = ctx->GetU64(2) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, ((u32)(ctx->GetU32(17) + 28)), ctx->GetU32(2));
                }
                // secondMissed stays false when the first lookup hit, so this block runs if either
                // attempt succeeded. It passes the stored result from [$s1+28] as the third
                // argument, and sub_001E0680's return becomes the selector in $s2. If both
                // attempts miss, $s2 keeps -1.
                if (!secondMissed)
                {
                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 68))));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00111984ul);
                    ctx->SetS32(6, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 28))));
                    sub_001E0680(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }

            // This is a signed 64-bit compare. A selector of -1, 0 or 1 takes the short exit with
            // offset 32 unchanged; $s2 = 4, for example, gives $v0 = 0 and continues.
            ctx->SetU64(2, (ctx->GetS64(18) < 2L) ? 1ul : 0ul);
            bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            // $s0 is reloaded here, ahead of the branch, because the epilogue does not restore it.
            // The handler paths that overwrite $s0 reload it again after the switch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((u32)(ctx->GetU32(29) + 48))));
            if (!belowTwo)
            {
                // A -1 still sitting at [$s1+28] blocks every write to offset 32.
                ctx->SetS32(3, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 28))));
                ctx->SetS32(2, -1);
                bool slotUnset = ctx->GetU64(3) == ctx->GetU64(2);
                // The selector is rebased so that 2 becomes table index 0. This runs before the -1
                // test, mirroring a delay slot.
                ctx->SetS32(3, ctx->GetS32(18) + -2);
                if (!slotUnset)
                {
                    // The unsigned compare against 6 accepts indices 0 to 5, that is, selectors 2
                    // to 7. Selector 8 gives index 6 and reaches the else branch, which stores 0.
                    ctx->SetU64(2, (ctx->GetU64(3) < (3ul * 2)) ? 1ul : 0ul);
                    bool inTable = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 0x00490000);
                    if (inTable)
                    {
                        // Each table entry is a 4-byte address starting at 0x00490000 + 30816 =
                        // 0x00497860. Selector 5 gives index 3 and byte offset 12, so the entry is
                        // read from 0x0049786C.
                        ctx->SetS32(3, (i32)((u32)ctx->GetU32(3) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + 30816);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(3) + 0))));
                        u32 __target = ctx->GetU32(4);
                        // The loaded address is matched against three targets handled inline; any
                        // other value leaves through JumpIndirect.
                        switch (__target)
                        {
                            case 0x001119D0u:
                            {
                                // The first target yields code 1 without any further calls.
                                ctx->SetS32(2, 1);
                                break;
                            }
                            case 0x001119D8u:
                            {
                                ctx->SetU64(31, 0x001119E0ul);
                                ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 4))));
                                sub_0010C888(ctx, ram);
                                // A non-zero return from sub_0010C888, given the object pointer at
                                // [$s1+4], ends this path with code 1. $v0 = 1 is loaded before
                                // the test, so it is already in place.
                                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, 1);
                                if (!busy)
                                {
                                    // $s0 now holds the object pointer from [$s1+4]. Its word at
                                    // offset 144 is the argument to every check that follows,
                                    // which is why $s0 must be reloaded from the frame after the
                                    // switch.
                                    ctx->SetS32(16, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 4))));
                                    ctx->SetU64(31, 0x001119F4ul);
                                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                    sub_001DD860(ctx, ram);
                                    // Each guard here leaves $v0 at 0 when it trips: a non-zero
                                    // sub_001DD860 result, the word at [$s0+1972] equal to 1, or a
                                    // non-zero sub_001DD520 or sub_001DD478 result. Only when all
                                    // guards pass is the float pick run.
                                    bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!firstSet)
                                    {
                                        ctx->SetS32(3, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 1972))));
                                        ctx->SetS32(2, 1);
                                        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!isOne)
                                        {
                                            ctx->SetU64(31, 0x00111A14ul);
                                            ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                            sub_001DD520(ctx, ram);
                                            bool secondSet = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!secondSet)
                                            {
                                                ctx->SetU64(31, 0x00111A24ul);
                                                ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                sub_001DD478(ctx, ram);
                                                bool thirdSet = ctx->GetU64(2) != ctx->GetU64(0);
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!thirdSet)
                                                {
                                                    ctx->SetS32(2, 0x00490000);
                                                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                    // $f21 takes the raw 32-bit pattern at 0x00490000 +
                                                    // 30996 = 0x00497914 as the threshold for the last
                                                    // comparison.
                                                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(2) + 30996))));
                                                    ctx->SetU64(31, 0x00111A40ul);
                                                    ctx->SetS32(5, 5);
                                                    // sub_001DCA68 returns a float in $f0 for the key in
                                                    // $a1. The value for key 5 is kept in $f20, and $s2
                                                    // = 5 is the provisional pick.
                                                    sub_001DCA68(ctx, ram);
                                                    ctx->SetS32(18, 5);
                                                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                                    ctx->SetU64(31, 0x00111A54ul);
                                                    ctx->SetS32(5, 9);
                                                    sub_001DCA68(ctx, ram);
                                                    // $f0 now holds the value for key 9. If it is less
                                                    // than or equal to the key-5 value, key 9 wins, ties
                                                    // included, and is queried again so that $f20 and
                                                    // $s2 take its value and 9.
                                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                                                    bool useSecond = ctx->Cop1Condition;
                                                    // $a1 = 9 is set on both sides of the branch,
                                                    // mirroring a delay slot; only the taken branch uses
                                                    // it.
                                                    ctx->SetS32(5, 9);
                                                    if (useSecond)
                                                    {
                                                        ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                        ctx->SetU64(31, 0x00111A70ul);
                                                        ctx->SetS32(18, 9);
                                                        sub_001DCA68(ctx, ram);
                                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                                    }
                                                    // If the threshold is at most the chosen value, the
                                                    // pick drops to 0. With key 5 = 2.0, key 9 = 3.0 and
                                                    // threshold 1.5, $s2 stays 5, then 1.5 <= 2.0 zeroes
                                                    // it; a threshold of 2.5 would keep 5.
                                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[20]);
                                                    if (ctx->Cop1Condition)
                                                    {
                                                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                                    }
                                                    // $v0 ends as 0, 5 or 9.
                                                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                                }
                                            }
                                        }
                                    }
                                    // Any zero outcome, from a tripped guard or a dropped pick,
                                    // becomes code 2; a surviving pick of 5 or 9 becomes 1.
                                    bool resultZero = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, 1);
                                    if (resultZero)
                                    {
                                        ctx->SetS32(2, 2);
                                    }
                                }
                                break;
                            }
                            // This target repeats the same guards and float pick as the previous
                            // case. It differs in how a zero outcome is mapped, and can also
                            // produce code 3.
                            case 0x00111A98u:
                            {
                                ctx->SetU64(31, 0x00111AA0ul);
                                ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 4))));
                                sub_0010C888(ctx, ram);
                                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, 1);
                                if (!busy)
                                {
                                    ctx->SetS32(16, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 4))));
                                    ctx->SetU64(31, 0x00111AB4ul);
                                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                    sub_001DD860(ctx, ram);
                                    bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!firstSet)
                                    {
                                        ctx->SetS32(3, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 1972))));
                                        ctx->SetS32(2, 1);
                                        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!isOne)
                                        {
                                            ctx->SetU64(31, 0x00111AD4ul);
                                            ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                            sub_001DD520(ctx, ram);
                                            bool secondSet = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!secondSet)
                                            {
                                                ctx->SetU64(31, 0x00111AE4ul);
                                                ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                sub_001DD478(ctx, ram);
                                                bool thirdSet = ctx->GetU64(2) != ctx->GetU64(0);
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!thirdSet)
                                                {
                                                    // The same threshold address 0x00497914 is read as
                                                    // in the previous case.
                                                    ctx->SetS32(2, 0x00490000);
                                                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(2) + 30996))));
                                                    ctx->SetU64(31, 0x00111B00ul);
                                                    ctx->SetS32(5, 5);
                                                    sub_001DCA68(ctx, ram);
                                                    ctx->SetS32(18, 5);
                                                    ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                                    ctx->SetU64(31, 0x00111B14ul);
                                                    ctx->SetS32(5, 9);
                                                    sub_001DCA68(ctx, ram);
                                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                                                    bool useSecond = ctx->Cop1Condition;
                                                    ctx->SetS32(5, 9);
                                                    if (useSecond)
                                                    {
                                                        ctx->SetS32(4, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(16) + 144))));
                                                        ctx->SetU64(31, 0x00111B30ul);
                                                        ctx->SetS32(18, 9);
                                                        sub_001DCA68(ctx, ram);
                                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                                    }
                                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[20]);
                                                    if (ctx->Cop1Condition)
                                                    {
                                                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                                    }
                                                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                                }
                                            }
                                        }
                                    }
                                    // A surviving pick gives code 1. A zero outcome goes on to
                                    // inspect the word at offset 156 of the object at [$s1+4].
                                    bool resultSet = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, 1);
                                    if (!resultSet)
                                    {
                                        ctx->SetS32(3, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 4))));
                                        ctx->SetS32(2, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(3) + 156))));
                                        // The XOR with 1 is zero only when that word equals 1,
                                        // which gives code 3 directly. $a0 is cleared first to
                                        // serve as the match flag.
                                        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                                        bool flagWasOne = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!flagWasOne)
                                        {
                                            ctx->SetS32(3, (i32)Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(17) + 68))));
                                            // Otherwise the signed halfword at offset 1352 of the
                                            // pointer at [$s1+68] is read. A value of 0 or 3 sets
                                            // the flag.
                                            ctx->SetS32(2, (i32)(i16)Ps2Memory.Read16(ctx, ram, ((u32)(ctx->GetU32(3) + 1352))));
                                            bool kindZero = ctx->GetU64(2) == ctx->GetU64(0);
                                            // Shifting left 16 and then arithmetically right 16
                                            // sign-extends the low halfword again. The lh already
                                            // did this, so 3 stays 3 and -1 stays -1.
                                            ctx->SetS32(3, (i32)((u32)ctx->GetU32(2) << 16));
                                            if (kindZero)
                                            {
                                                ctx->SetS32(4, 1);
                                            }
                                            else
                                            {
                                                ctx->SetS32(3, ctx->GetS32(3) >> 16);
                                                ctx->SetS32(2, 3);
                                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                                {
                                                    ctx->SetS32(4, 1);
                                                }
                                            }
                                            bool matched = ctx->GetU64(4) != ctx->GetU64(0);
                                            // $v0 defaults to 2 and is raised to 3 only when the
                                            // flag in $a0 was set.
                                            ctx->SetS32(2, 2);
                                            if (matched)
                                            {
                                                ctx->SetS32(2, 3);
                                            }
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, 3);
                                        }
                                    }
                                }
                                break;
                            }
                            default:
                                // Unrecognised table entries hand control to the dispatcher and
                                // return at once. This skips the store at offset 32 and the frame
                                // restore below, while the 80-byte frame is still allocated.
                                RuntimeDispatcher.JumpIndirect(__target, ctx, ram);
                                return;
                        }
                        // The code chosen by the matched case (1, 2 or 3) is written to offset 32
                        // of the record.
                        Ps2Memory.Write32(ctx, ram, ((u32)(ctx->GetU32(17) + 32)), ctx->GetU32(2));
                    }
                    else
                    {
                        // Selectors 8 and above store 0.
                        Ps2Memory.Write32(ctx, ram, ((u32)(ctx->GetU32(17) + 32)), ctx->GetU32(0));
                    }
                    // This restores $s0, which both handler cases replaced with the object
                    // pointer.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((u32)(ctx->GetU32(29) + 48))));
                }
            }

            // The epilogue reloads from the prologue's slots: $s1 at +32, $s2 at +16, the 64-bit
            // $ra at +0, $f21 at +72 and $f20 at +64. $s0 was already restored on every path that
            // reaches here.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((u32)(ctx->GetU32(29) + 32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((u32)(ctx->GetU32(29) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((u32)(ctx->GetU32(29) + 0))));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(29) + 72))));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((u32)(ctx->GetU32(29) + 64))));
            // This releases the 80 bytes taken at entry, so $sp matches the caller's value.
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // The restored $ra is reported to the dispatcher as the return target.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
