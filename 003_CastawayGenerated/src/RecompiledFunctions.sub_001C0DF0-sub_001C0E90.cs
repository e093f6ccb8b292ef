/*
 * Two recompiled guest routines each work on a record addressed by register 4, with 32-bit fields
 * from offset 0 to 68. sub_001C0DF0 fills such a record in place from registers 6, 7, 3 and FPU
 * register 0, zeroes the rest and returns the record address in register 2. sub_001C0E90 walks a
 * record field by field, passing register 5 on as the first argument to sub_001B7508, sub_001B71B8
 * or sub_001B7348 with each field's address and a count; its register 6 level decides which fields
 * are visited and which are adjusted locally instead. Both move the stack pointer in register 29
 * and finish by handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Statically recompiled C# versions of PS2 functions.
    /// Each method takes CpuContext* and byte* ram as parameters.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // sub_001c0df0: 0 calls
        public static unsafe void sub_001C0DF0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, so nothing below runs and
            // the record is left untouched.
            if (RuntimeDispatcher.CheckEntry(0x001c0df0, ctx, ram)) return;

            // Opens a 64-byte frame; the same amount is added back just before returning, so
            // register 29 is balanced on exit.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(6));
            // Register 5 is lowered by 32736 before it is stored to the frame slot at offset 0.
            ctx->SetS32(5, ctx->GetS32(5) + -32736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetFpuBits(0));
            // Register 2 is set to -1 only to supply the 0xFFFF halfword written to offset 0
            // further down.
            ctx->SetS32(2, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            // Register 0 is the MIPS zero register, so each store of register 0 clears a word;
            // here offsets 4, 8 and 12 are cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(3));
            // Stores the low 16 bits of register 2 (0xFFFF) into the record's first halfword.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(2)));
            // Copies the record address into register 2 as the return value, using the add-zero
            // idiom for a move.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            // Offsets 28 to 40 and 16 to 24 are cleared, and 48, 52 and 56 all take the register 3
            // value, so every word from 4 to 68 is written.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_001c0e90: calls sub_001B7508, sub_001B71B8 and sub_001B7348
        public static unsafe void sub_001C0E90(CpuContext* ctx, byte* ram)
        {
            // As in sub_001C0DF0, a true result from CheckEntry skips the routine entirely.
            if (RuntimeDispatcher.CheckEntry(0x001c0e90, ctx, ram)) return;

            // Builds an 80-byte frame holding the full 128-bit registers 16 to 18 and the 64-bit
            // return address; all are restored at the end because the calls below may change them.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            // Register 18 keeps the level from register 6, register 16 the record from register 4,
            // and register 17 the value from register 5 that each call receives as its first
            // argument.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // The comparison result lives in register 2, which every call may overwrite with its
            // return value, so the flag is recomputed after calls before the next branch tests it.
            ctx->SetU64(2, ctx->GetS64(18) < 3L ? 1UL : 0UL);
            bool belowThree = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));

            if (belowThree)
            {
                // Each call follows one pattern: register 4 takes the passed-on value, register 5
                // a field address, register 6 a count, and register 31 the guest address after the
                // call, as a jal would.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 4);
                ctx->SetU64(31, 0x001c0ec8ul);
                ctx->SetS32(6, 1);
                sub_001B7508(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetU64(31, 0x001c0ed8ul);
                ctx->SetS32(6, 1);
                sub_001B7508(ctx, ram);

                // For level 1 or 2 field 12 is handed to sub_001B7508 directly; for level 0 or
                // below it is converted locally instead.
                bool notPositive = ctx->GetS64(18) <= 0L;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!notPositive)
                {
                    ctx->SetS32(5, ctx->GetS32(16) + 12);
                    ctx->SetU64(31, 0x001c0eecul);
                    ctx->SetS32(6, 1);
                    sub_001B7508(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    // The float at field 12 is truncated to an integer, its low halfword is put in
                    // the frame slot at offset 0, and that slot's address is passed to
                    // sub_001B71B8.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(2, (int)(ctx->GetFpuBits(1)));
                    ctx->SetU64(31, 0x001c0f10ul);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(2)));
                    sub_001B71B8(ctx, ram);

                    // Reads back the halfword the call left in the slot, sign-extends it and
                    // stores it as a float into field 12; a slot value of -3 gives -3.0.
                    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }

                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001c0f34ul);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);

                // At level 0 or 1 the second sub_001B71B8 call is skipped; otherwise a zeroed
                // halfword at frame offset 2 is passed. ORing 2 into the 16-byte-aligned stack
                // pointer equals adding 2.
                ctx->SetU64(2, ctx->GetS64(18) < 2L ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                }
                else
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)(ctx->GetU32(0)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) | 2ul);
                    ctx->SetU64(31, 0x001c0f54ul);
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                }

                // When the word at offset 12 of the register 17 target is zero, fields 28 to 40
                // are cleared. Register 2 is then set for the level-8 test, which always passes at
                // these levels.
                bool nonZero = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(18) < 8L ? 1UL : 0UL);
                if (!nonZero)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
                }
            }
            else
            {
                // Level 3 and above visits fields in a fixed order: field 0, then 4, 8 and 12,
                // then 28 with a count of 3, and 40. Each later block adds fields only once the
                // level reaches 4, 5 or 7.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001c0f84ul);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 4);
                ctx->SetU64(31, 0x001c0f94ul);
                ctx->SetS32(6, 1);
                sub_001B7508(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetU64(31, 0x001c0fa4ul);
                ctx->SetS32(6, 1);
                sub_001B7508(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 12);
                ctx->SetU64(31, 0x001c0fb4ul);
                ctx->SetS32(6, 1);
                sub_001B7508(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 28);
                ctx->SetU64(31, 0x001c0fc4ul);
                ctx->SetS32(6, 3);
                sub_001B7348(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 40);
                ctx->SetU64(31, 0x001c0fd4ul);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);

                // Both flags are computed up front. If the block runs, the level-5 flag is
                // recomputed because the call may change register 2.
                ctx->SetU64(2, ctx->GetS64(18) < 4L ? 1UL : 0UL);
                bool belowFour = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(18) < 5L ? 1UL : 0UL);
                if (!belowFour)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 44);
                    ctx->SetU64(31, 0x001c0ff0ul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                    ctx->SetU64(2, ctx->GetS64(18) < 5L ? 1UL : 0UL);
                }

                bool belowFive = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(18) < 7L ? 1UL : 0UL);
                if (!belowFive)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 48);
                    ctx->SetU64(31, 0x001c100cul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);

                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 52);
                    ctx->SetU64(31, 0x001c101cul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);

                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 56);
                    ctx->SetU64(31, 0x001c102cul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);

                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 16);
                    ctx->SetU64(31, 0x001c103cul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);

                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 20);
                    ctx->SetU64(31, 0x001c104cul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                    ctx->SetU64(2, ctx->GetS64(18) < 7L ? 1UL : 0UL);
                }

                bool belowSeven = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(18) < 8L ? 1UL : 0UL);
                if (!belowSeven)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 60);
                    ctx->SetU64(31, 0x001c1068ul);
                    ctx->SetS32(6, 1);
                    sub_001B7508(ctx, ram);
                    ctx->SetU64(2, ctx->GetS64(18) < 8L ? 1UL : 0UL);
                }
            }

            // Only level 8 and above reaches sub_001B7348 for field 24; lower levels skip it.
            bool belowEight = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(18) < 9L ? 1UL : 0UL);
            if (!belowEight)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 24);
                ctx->SetU64(31, 0x001c1084ul);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetU64(2, ctx->GetS64(18) < 9L ? 1UL : 0UL);
            }

            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Below level 9, field 40 is treated as a bit set. If bit 9 is set it is cleared
                // and -3 is stored at field 64. Otherwise, if bit 10 is set it is cleared and -1
                // is stored. For example, 0x600 becomes 0x400 with -3, and 0x400 becomes 0 with
                // -1.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40)));
                ctx->SetU64(2, ctx->GetU64(4) & 512ul);
                bool bit9Clear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -513);
                bool store = true;
                if (!bit9Clear)
                {
                    ctx->SetS32(3, -3);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(4) & 1024ul);
                    bool bit10Clear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -1025);
                    if (bit10Clear)
                    {
                        // With both bits clear neither field 40 nor field 64 is written.
                        store = false;
                    }
                    else
                    {
                        ctx->SetS32(3, -1);
                    }
                }

                if (store)
                {
                    // Register 2 holds the complement mask (-513 or -1025), so the AND clears only
                    // the tested bit.
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(2));
                }
                ctx->SetU64(2, ctx->GetS64(18) < 10L ? 1UL : 0UL);
            }
            else
            {
                // At level 9 and above field 64 goes to sub_001B7348 instead of being derived from
                // the bit tests.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 64);
                ctx->SetU64(31, 0x001c10a0ul);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetU64(2, ctx->GetS64(18) < 10L ? 1UL : 0UL);
            }

            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Below level 10, the float at field 60 is multiplied by the constant whose bit
                // pattern is moved through register 1. The integers at fields 48, 52 and 56 are
                // shifted left by 4, so 3 becomes 48.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                ctx->SetS32(1, 0x3D800000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(2));
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(4));
                // Register 16 is restored separately in each branch, because both still need the
                // record address before this point.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            else
            {
                // At level 10 and above field 68 goes to sub_001B7348 and no scaling is done.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 68);
                ctx->SetU64(31, 0x001c10f4ul);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }

            // Restores registers 17, 18 and 31 from the frame and releases the 80 bytes; OnReturn
            // then continues at the restored return address.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
